/*
 * Holds one plan template record as a business item whose attributes live in a hashtable keyed by
 * upper-cased, trimmed "Table-Field" names. GetAttrib and SetAttrib go through that store, and the
 * typed properties, including ObjectGUID and TimeFlag, read and write fixed hr_pf_PfTemplet keys
 * through them. The attribute name list comes from the table schema and is built once, then
 * reused. Check validates the whole item and CheckCell one edited cell, each reporting the first
 * missing required value.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;


namespace  SelsaRo.U8.HR.Performance.BL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PlanTemplateItem : BaseBussinessItem
	{
        /// <summary>
        /// Cache for GetAttribNameList; null until the first call.
        /// </summary>
        private ArrayList m_pArrayList;
        /// <summary>
        /// Attribute store; GetUniqueInstance and SetUniqueInstance normalize its keys, so lookups
        /// ignore case and surrounding spaces.
        /// </summary>
        private Hashtable _TempletAtributes = new Hashtable();

		public PlanTemplateItem()
		{
            
		}

        /// <summary>
        /// Example: " hr_pf_PfTemplet-vRemark " and "HR_PF_PFTEMPLET-VREMARK" reach the same entry;
        /// a missing key returns null.
        /// </summary>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            if (this._TempletAtributes.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                return _TempletAtributes[SigletonObjKey.ToUpper().Trim()];
            else
                return null;
        }
        /// <summary>
        /// Overwrites any value already under the normalized key, so the last set wins; the
        /// hashtable is recreated if it is null.
        /// </summary>
        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            if (this._TempletAtributes == null)
                this._TempletAtributes = new Hashtable();

            if (_TempletAtributes.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                _TempletAtributes.Remove(SigletonObjKey.ToUpper().Trim());
            _TempletAtributes.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }


        /// <summary>
        /// Code is checked before name, so when both are empty only the code message is returned.
        /// </summary>
        public override ResultInfo Check()
        {
            ResultInfo pInfo = new ResultInfo();

            pInfo.ISSuccess = true;
            // A code or name attribute that has not been set counts as empty.
            if (this.vTempletCode == null || this.vTempletCode.Value.Trim() == "")
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "模版编码不能为空";
            }
            else if (this.vTempletName == null || this.vTempletName.Value.Trim() == "")
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "模版名称不能为空";
            }
            return pInfo;
        }
        /// <summary>
        /// Cell names are compared in upper case; cells other than code, name and rCheckType always
        /// pass.
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            ResultInfo pInfo = new ResultInfo();

            pInfo.ISSuccess = true;
            if (CellName.ToUpper() == "hr_pf_PfTemplet-vTempletCode".ToUpper())
            {
                if (CellValue.ToString() == "")
                {
                    pInfo.ISSuccess = false;
                    pInfo.ErrorMessage = "模版编码不能为空";
                }
            }
            else if (CellName.ToUpper() == "hr_pf_PfTemplet-vTempletName".ToUpper())
            {
                if (CellValue.ToString() == "")
                {
                    pInfo.ISSuccess = false;
                    pInfo.ErrorMessage = "模版名称不能为空";
                }
            }

            else if (CellName.ToUpper() == "hr_pf_PfTemplet-rCheckType".ToUpper())
            {
                if (CellValue.ToString() == "")
                {
                    pInfo.ISSuccess = false;
                    pInfo.ErrorMessage = "模版名称不能为空";
                }
            }
            return pInfo;
        }
        /// <summary>
        /// The schema is looked up as "hr_pf_pfTemplet"; because attribute keys are upper-cased,
        /// its TableCode still matches the property keys in any case. The list is cached even when
        /// empty because the schema or its fields are missing, and later calls return that cached
        /// list.
        /// </summary>
        public override ArrayList GetAttribNameList()
        {
            if (m_pArrayList != null)
            {
                return m_pArrayList;
            }

            m_pArrayList = new ArrayList();

            ExtendFieldName pItem;

            SchemaTable pSchema = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_pfTemplet");

            if (pSchema != null)
            {
                SchemaField pFieldSchema;
                ArrayList pList = pSchema.GetFieldSchemas();
                if (pList != null)
                {
                    for (int i = 0; i < pList.Count; i++)
                    {
                        pFieldSchema = (SchemaField)pList[i];
                        if (pFieldSchema != null)
                        {
                            pItem = new ExtendFieldName("", "");
                            pItem.TableCode = pSchema.TableCode;
                            pItem.FieldCode = pFieldSchema.itemCode;
                            m_pArrayList.Add(pItem);
                        }
                    }

                }
            }
            return m_pArrayList;
        }
        /// <summary>
        /// Casts the stored object to ExtendDataType; an unset name gives null, and a stored value
        /// of another type throws.
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            return (ExtendDataType)(GetUniqueInstance(AttribName));
        }
        /// <summary>
        /// Stores any object without a type check and always returns null rather than a BoolEx.
        /// </summary>
        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            SetUniqueInstance(AttribName, Value);
            return null;
        }

        /// <summary>
        /// Reads and writes go to a fixed key, so setting vTempletCode is the same as calling
        /// SetAttrib with "hr_pf_PfTemplet-vTempletCode".
        /// </summary>
        public StringEX vTempletCode
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_PfTemplet-vTempletCode");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-vTempletCode", value);
            }
        }
        public StringEX vTempletName
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_PfTemplet-vTempletName");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-vTempletName", value);
            }
        }
        public StringEX vRemark
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_PfTemplet-vRemark");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-vRemark", value);
            }
        }

        /// <summary>
        /// The primary key lives in the attribute store under the PK_hr_pf_PfTemplet field, so
        /// ObjectGUID is null until that attribute is set.
        /// </summary>
        public override GuidEX ObjectGUID
        {
            get
            {
                return (GuidEX)GetAttrib("hr_pf_PfTemplet-PK_hr_pf_PfTemplet");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-PK_hr_pf_PfTemplet", value);
            }
        }
        /// <summary>
        /// TimeFlag is kept under the row's hrts field in the same store.
        /// </summary>
        public override StringEX TimeFlag
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_PfTemplet-hrts");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-hrts", value);
            }
        }

        public StringEX rCheckType
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_PfTemplet-rCheckType");
            }
            set
            {
                SetAttrib("hr_pf_PfTemplet-rCheckType", value);
            }
        }
	}
}
