// Stand-in for Word's automation interface Bookmarks (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Bookmarks
    {
        Bookmark Item(ref object index);
    }
}
