// Stand-in for Word's automation interface Font (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Font
    {
    }
}
