/*
 * A business item for one record of the "hr_pf_Principal" table keeps every field value in a
 * hashtable keyed by the upper-cased, trimmed field name. The typed properties cast through
 * GetAttrib and store through SetAttrib, which delegate to GetUniqueInstance and
 * SetUniqueInstance. GetAttribNameList reads the table schema once and caches the resulting
 * table/field code pairs. Check and CheckCell accept any input.
 */
#region
using System;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using System.Collections;
using SelsaRo.U8.HR.Common.BussinessLayer;
using System.Runtime.InteropServices; 
#endregion
namespace SelsaRo.U8.HR.Performance.BL
{
    #region Attribute
    [ClassInterface(ClassInterfaceType.AutoDual)]
    #endregion
    public class PrincipalAssignItem : BaseBussinessItem
    {
        #region GCCodeAttribute定义
        /// <summary>
        /// Null until GetAttribNameList first runs, so GetArrayList returns null before that call.
        /// </summary>
        private ArrayList m_pArrayList;//存储schema信息
        private PersistBroker pPersistBroker;
        #endregion

        public PrincipalAssignItem()
		{
		}

        DataExistType m_DataState;
        /// <summary>
        /// Keys are always stored upper-cased and trimmed, so "cpsn_num" and " CPSN_NUM " address
        /// the same entry.
        /// </summary>
        private Hashtable InstanceList = new Hashtable();
        #region [公用方法]
        /// <summary>
        /// No rules are applied here; the result is successful whatever the field values are.
        /// </summary>
        public override ResultInfo Check()
        {
            ResultInfo pInfo = new ResultInfo();
            pInfo.ISSuccess = true;
            return pInfo;
        }

        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            ResultInfo pInfo = new ResultInfo();
            pInfo.ISSuccess = true;
            return pInfo;
        }

        /// <summary>
        /// A name that was never set yields null. A stored value that is not an ExtendDataType
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            return (ExtendDataType)GetUniqueInstance(AttribName);
        }

        public override System.Collections.ArrayList GetAttribNameList()
        {
            #region [返回属性列表]
            // The list is built once per instance, so later schema changes are not picked up.
            if (m_pArrayList != null)
            {
                return m_pArrayList;
            }

            m_pArrayList = new System.Collections.ArrayList();
            ExtendFieldName pExtendFN;
            // If no schema is found, an empty list is cached and returned, and later calls do not
            // retry the lookup.
            SchemaTable pSchemaTable = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_Principal");
            if (pSchemaTable != null)
            {
                SchemaField pSchemaField;
                System.Collections.ArrayList pRecordSchemas = pSchemaTable.GetFieldSchemas();
                if (pRecordSchemas != null)
                {
                    for (int i = 0; i < pRecordSchemas.Count; i++)
                    {

                        pSchemaField = (SchemaField)pRecordSchemas[i];
                        // Null schema entries are skipped, so the list can be shorter than the
                        // schema's field list.
                        if (pSchemaField != null)
                        {
                            pExtendFN = new ExtendFieldName("", "");
                            pExtendFN.TableCode = pSchemaTable.TableCode;
                            pExtendFN.FieldCode = pSchemaField.itemCode;
                            m_pArrayList.Add(pExtendFN);
                        }
                    }
                }
            }

            return m_pArrayList;

            #endregion
        }

        /// <summary>
        /// The value is stored even when the name is not in the schema list, and the return value
        /// is null in every case.
        /// </summary>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            SetUniqueInstance(AttribName, Value);

            return null;
        }
        #endregion
        /// <summary>
        /// Returns the cached list itself, so changes made by a caller alter what GetAttribNameList
        /// later returns.
        /// </summary>
        public ArrayList GetArrayList()
        {
            return m_pArrayList;
        }
        public Hashtable GetInstanceList()
        {
            return InstanceList;
        }
        #region 私有方法
        /// <summary>
        /// A null key throws at ToUpper instead of returning null.
        /// </summary>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            if (InstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                return InstanceList[SigletonObjKey.ToUpper().Trim()];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Remove followed by Add replaces an existing value, because Hashtable.Add throws on a
        /// duplicate key.
        /// </summary>
        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            if (InstanceList == null)
            {
                InstanceList = new Hashtable();
            }
            if (InstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                InstanceList.Remove(SigletonObjKey.ToUpper().Trim());
            }
            InstanceList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }
        #endregion

        #region 属性

        /// <summary>
        /// Each property uses its field name in lower case, and normalization maps it to the same
        /// key. A getter returns null until its value is set.
        /// </summary>
        public StringEX TableID
        {
            get { return (StringEX)GetAttrib("fk_pk_hr_pf_pftable"); }
            set { SetAttrib("fk_pk_hr_pf_pftable", value); }

        }


        public StringEX Principal
        {
            get { return (StringEX)GetAttrib("cpsn_num"); }
            set { SetAttrib("cpsn_num", value); }

        }


        public StringEX CheckObject
        {
            get { return (StringEX)GetAttrib("fk_pk_hr_pf_checkobject"); }
            set { SetAttrib("fk_pk_hr_pf_checkobject", value); }
        }


        public BoolEx BLastLevel
        {
            get { return (BoolEx)GetAttrib("blastlevel"); }
            set { SetAttrib("blastlevel", value); }

        }


        public BoolEx BCanInterview
        {
            get { return (BoolEx)GetAttrib("bcaninterview"); }
            set { SetAttrib("bcaninterview", value); }
        }


        public BoolEx BCanAudit
        {
            get { return (BoolEx)GetAttrib("bcanaudit"); }
            set { SetAttrib("bcanaudit", value); }
        }

        /// <summary>
        /// A setter accepts any object, so storing something other than LongEx only fails later,
        /// when the getter casts it.
        /// </summary>
        public LongEx ILevel
        {
            get { return (LongEx)GetAttrib("ilevel"); }
            set { SetAttrib("ilevel", value); }

        }

        public LongEx IRecordID
        {
            get { return (LongEx)GetAttrib("irecordid"); }
            set { SetAttrib("irecordid", value); }

        }


        public BoolEx Blastflag
        {
            get { return (BoolEx)GetAttrib("blastflag"); }
            set { SetAttrib("blastflag", value); }

        }

        public StringEX TimeFlag
        {
            get { return (StringEX)GetAttrib("hrts"); }
            set { SetAttrib("hrts", value); }
        }

        #endregion




    }
}
