using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.BussinessLayer
{
    /// <summary>The root of the business objects: the key of the object and where it stands against the database.</summary>
    public abstract class BaseBL
    {
        private GuidEX _objectGUID = new GuidEX();
        private DataExistType _dataType = DataExistType.New;

        public virtual GuidEX ObjectGUID
        {
            get { return _objectGUID; }
            set { _objectGUID = value; }
        }

        public virtual DataExistType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
    }
}
