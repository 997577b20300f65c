// Stand-in for Word's automation interface Documents (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Documents
    {
        int Count { get; }
        Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object addToRecentFiles, ref object passwordDocument, ref object passwordTemplate, ref object revert, ref object writePasswordDocument, ref object writePasswordTemplate, ref object format, ref object encoding, ref object visible);
    }
}
