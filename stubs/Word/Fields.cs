// Stand-in for Word's automation interface Fields (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Fields
    {
        int Count { get; }
        Field Item(int index);
    }
}
