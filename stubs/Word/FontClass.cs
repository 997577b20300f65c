// Stand-in for Word's FontClass: a font description a caller fills and hands to a range.
namespace Word
{
    public partial class FontClass : Font
    {
    }
}
