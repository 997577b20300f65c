// Stand-in for Word's automation interface Selection (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Selection
    {
    }
}
