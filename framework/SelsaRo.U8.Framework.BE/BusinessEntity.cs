using System.Data;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>The head of a business document over its typed DataSet (DataObject).</summary>
    public class BusinessEntity : BusinessItem
    {
        private DataSet _dataObject;

        public BusinessEntity(string name, DataSet dataObject)
            : base(name)
        {
            _dataObject = dataObject;
        }

        public DataSet DataObject
        {
            get { return _dataObject; }
        }

        /// <summary>Creation and change stamps of the entity, on its head row.</summary>
        public virtual EntityCommonItem CommonItem
        {
            get { return new EntityCommonItem(_DataSource, null); }
        }

        public override void Dispose()
        {
            base.Dispose();
            _dataObject = null;
        }
    }
}
