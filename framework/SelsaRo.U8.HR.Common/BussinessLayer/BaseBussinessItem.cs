using System.Collections;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.BussinessLayer
{
    /// <summary>
    /// A business item: its attributes (field values keyed "table-field"), its checks and its time
    /// stamp. The instance store keeps values by field: "table-field" and "field" name the same value,
    /// case and surrounding spaces ignored.
    /// </summary>
    public abstract class BaseBussinessItem : BaseBL
    {
        private Hashtable _instances = new Hashtable();
        private StringEX _timeFlag = new StringEX();

        public abstract ExtendDataType GetAttrib(string AttribName);

        public abstract BoolEx SetAttrib(string AttribName, object Value);

        /// <summary>The attributes of the item, as ExtendFieldName.</summary>
        public abstract ArrayList GetAttribNameList();

        public abstract ResultInfo Check();

        public abstract ResultInfo CheckCell(string CellName, object CellValue);

        public virtual StringEX TimeFlag
        {
            get { return _timeFlag; }
            set { _timeFlag = value; }
        }

        public object GetUniqueInstance(string SigletonObjKey)
        {
            return _instances[InstanceKey(SigletonObjKey)];
        }

        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            _instances[InstanceKey(SigletonObjKey)] = Instance;
        }

        private static string InstanceKey(string name)
        {
            return name.Substring(name.LastIndexOf('-') + 1).ToUpper().Trim();
        }

        /// <summary>The fields of a table in the HR data dictionary, as attribute names of this item.</summary>
        public ArrayList GetTableAttribNameList(string TableCode)
        {
            ArrayList names = new ArrayList();
            SchemaTable schema = TableSchemaDataLoader.GetTableSchemaRecord(TableCode);
            if (schema != null)
                foreach (SchemaField field in schema.GetFieldSchemas())
                    names.Add(new ExtendFieldName(schema.TableCode, field.itemCode));
            return names;
        }

        /// <summary>A value of the field's type holding its default; null for a field the dictionary lacks.</summary>
        public ExtendDataType GetDefaultExtendData(string TableCode, string FieldCode)
        {
            SchemaField field = TableSchemaDataLoader.GetFieldSchemaRecord(TableCode, FieldCode);
            return field == null ? null : field.NewValue();
        }
    }
}
