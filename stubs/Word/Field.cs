// Stand-in for Word's automation interface Field (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Field
    {
        Range Result { get; }
    }
}
