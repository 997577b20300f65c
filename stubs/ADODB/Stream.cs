// Stand-in for the ADODB COM library: a text stream (persisted rowsets are written to it and a recordset opened from it).
namespace ADODB
{
    using System.Text;

    public partial class Stream
    {
        private readonly StringBuilder text = new StringBuilder();

        internal string Text { get { return text.ToString(); } }

        /// <summary>
        /// Position counts characters here, where ADO counts bytes, and WriteText appends at the
        /// end rather than at Position.
        /// </summary>
        public int Position { get; set; }

        public void Open(object source, ConnectModeEnum mode, StreamOpenOptionsEnum options, string userName, string password)
        {
            text.Length = 0;
            Position = 0;
        }

        public void WriteText(string data, StreamWriteEnum options = StreamWriteEnum.adWriteChar)
        {
            text.Append(data);
            if (options == StreamWriteEnum.adWriteLine)
                text.Append("\r\n");
            Position = text.Length;
        }

        public string ReadText(int numChars = -1)
        {
            string all = text.ToString();
            string part = numChars < 0 || Position + numChars > all.Length ? all.Substring(Position) : all.Substring(Position, numChars);
            Position += part.Length;
            return part;
        }

        public void Close()
        {
            text.Length = 0;
        }
    }
}
