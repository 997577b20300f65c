/*
 * Holds one company's default details: code, local and English names, a local address and four
 * English address lines, a phone number, and a port with its id, code, name and English name. Each
 * public property only reads and writes its own private field. An object can be filled through the
 * full constructor, or through the empty constructor followed by property sets, as IMCompanyRule
 * does.
 */
namespace SelsaRo.U8.IM.Server.Rule.Items
{
    public class IMCompanyItem
    {
        private string _code;
        private string _name;
        private string _enname;
        private string _addr;
        /// <summary>
        /// The four English address lines are stored separately. IMCompanyRule fills them from
        /// columns cunitaddress1en to cunitaddress4en.
        /// </summary>
        private string _enaddr1;
        private string _enaddr2;
        private string _enaddr3;
        private string _enaddr4;
        private string _unittel;
        /// <summary>
        /// An int, so it is 0 after the empty constructor until set. IMCompanyRule stores -1 when
        /// the port id column is missing or empty.
        /// </summary>
        private int _shipid;
        private string _shipPortCode;
        private string _shipPortName;
        private string _shipPortEnName;

        /// <summary>
        /// Leaves every string field null and _shipid at 0 until the properties are assigned.
        /// </summary>
        public IMCompanyItem() { }

        /// <summary>
        /// Parameters come in the same order as the fields are declared, from code through
        /// shipPortEnName.
        /// </summary>
        public IMCompanyItem(string code, string name, string enname, string addr,
            string enaddr1, string enaddr2, string enaddr3, string enaddr4, string unittel,
            int shipid, string shipPortCode, string shipPortName, string shipPortEnName)
        {
            _code = code;
            _name = name;
            _enname = enname;
            _addr = addr;
            _enaddr1 = enaddr1;
            _enaddr2 = enaddr2;
            _enaddr3 = enaddr3;
            _enaddr4 = enaddr4;
            _unittel = unittel;
            _shipid = shipid;
            _shipPortCode = shipPortCode;
            _shipPortName = shipPortName;
            _shipPortEnName = shipPortEnName;
        }
        /// <summary>
        /// The lower-case property names are the ones IMCompanyRule assigns, so renaming one means
        /// changing that mapping too.
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string enname
        {
            get { return _enname; }
            set { _enname = value; }
        }
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }
        public string enaddr1
        {
            get { return _enaddr1; }
            set { _enaddr1 = value; }
        }
        public string enaddr2
        {
            get { return _enaddr2; }
            set { _enaddr2 = value; }
        }
        public string enaddr3
        {
            get { return _enaddr3; }
            set { _enaddr3 = value; }
        }
        public string enaddr4
        {
            get { return _enaddr4; }
            set { _enaddr4 = value; }
        }
        public string unittel
        {
            get { return _unittel; }
            set { _unittel = value; }
        }
        /// <summary>
        /// Holds a port id number, unlike the port code and names below, which are strings.
        /// </summary>
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        public string shipPortCode
        {
            get { return _shipPortCode; }
            set { _shipPortCode = value; }
        }
        public string shipPortName
        {
            get { return _shipPortName; }
            set { _shipPortName = value; }
        }
        public string shipPortEnName
        {
            get { return _shipPortEnName; }
            set { _shipPortEnName = value; }
        }
    }
}
