// Stand-in for Word's automation interface Document (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Document : _Document
    {
        Application Application { get; }
        Bookmarks Bookmarks { get; }
        Range Content { get; }
        string Name { get; }
        string Path { get; }
        Range Range(ref object start, ref object end);
        void Save();
        bool Saved { get; set; }
    }
}
