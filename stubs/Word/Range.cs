// Stand-in for Word's automation interface Range (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface Range
    {
        void Copy();
        void Cut();
        void Paste();
        int Delete(ref object unit, ref object count);
        int Start { get; set; }
        int End { get; set; }
        Font Font { get; set; }
        void InsertParagraphAfter();
        string Text { get; set; }
        Words Words { get; }
        Fields Fields { get; }
    }
}
