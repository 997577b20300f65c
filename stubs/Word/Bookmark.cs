// Stand-in for Word's automation interface Bookmark (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Bookmark
    {
        Range Range { get; }
    }
}
