// Stand-in for Word's automation interface Application (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }
}
