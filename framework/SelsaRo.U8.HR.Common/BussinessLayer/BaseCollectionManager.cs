using System.Data;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.BussinessLayer
{
    /// <summary>
    /// A manager of the business items of one kind: adds, updates, removes and checks them, and gives
    /// the range of records it covers.
    /// </summary>
    public abstract class BaseCollectionManager : BaseBL
    {
        public abstract ResultInfo Add(BaseBussinessItem NewObject);

        public abstract ResultInfo Update(BaseBussinessItem ModifyedObject);

        public abstract ResultInfo Remove(BaseBussinessItem NewObject);

        public abstract ResultInfo Remove(string ObjectGUID);

        /// <summary>The checks before an item is saved.</summary>
        public abstract ResultInfo Check(BaseBussinessItem NewObject);

        public abstract BaseBussinessItem GetDefaultItem();

        public abstract BaseBussinessItem GetBussinessItem(GuidEX ObjectID);

        public abstract SQLEntity DataRange { get; set; }

        public abstract int ChildCount { get; }

        /// <summary>Gives a new item every field of the table with its default value, and a new state.</summary>
        protected void GetDefaultItemFromSchema(string TableCode, BaseBussinessItem Item)
        {
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(TableCode);
            if (schema != null)
                foreach (SchemaField field in schema.GetFieldSchemas())
                    Item.SetAttrib(schema.TableCode + "-" + field.itemCode, field.NewValue());
            Item.DataType = DataExistType.New;
        }

        /// <summary>Success when no record of the table meets the condition (SQL); the field is the one the check is about.</summary>
        protected ResultInfo NoRepeatInfo(string TableCode, string FieldCode, string Where)
        {
            DataTable data = new PersistBroker().Fill("select count(" + FieldCode + ") from " + TableCode + (Where.Trim().Length > 0 ? " where " + Where : ""));
            ResultInfo info = new ResultInfo(System.Convert.ToInt32(data.Rows[0][0]) == 0);
            if (!info.ISSuccess)
                info.ErrorCode = FieldCode;
            return info;
        }

        protected ResultInfo NoRepeatInfo(string TableCode, string FieldCode, StringEX Where)
        {
            return NoRepeatInfo(TableCode, FieldCode, Where.Value);
        }
    }
}
