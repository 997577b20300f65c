// Stand-in for Word's automation interface Words (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Words
    {
        Range Item(int index);
    }
}
