namespace SelsaRo.U8.HR.Common
{
    /// <summary>
    /// The name of one attribute of a business item: the table and the field it is kept in. Items key
    /// their attributes as "table-field".
    /// </summary>
    public class ExtendFieldName
    {
        private string _tableCode;
        private string _fieldCode;

        public ExtendFieldName(string tableCode, string fieldCode)
        {
            _tableCode = tableCode;
            _fieldCode = fieldCode;
        }

        public string TableCode
        {
            get { return _tableCode; }
            set { _tableCode = value; }
        }

        public string FieldCode
        {
            get { return _fieldCode; }
            set { _fieldCode = value; }
        }

        public override string ToString()
        {
            return _tableCode + "-" + _fieldCode;
        }
    }
}
