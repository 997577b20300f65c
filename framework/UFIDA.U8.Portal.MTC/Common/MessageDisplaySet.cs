namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// A column of the message list: the message property it shows, its caption and width.
    /// </summary>
    public class MessageDisplaySet
    {
        public MessageDisplaySet(string propertyName, string caption, int width)
        {
            PropertyName = propertyName;
            Caption = caption;
            Width = width;
        }

        public string PropertyName { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
    }
}
