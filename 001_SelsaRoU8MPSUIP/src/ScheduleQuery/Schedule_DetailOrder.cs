/*
 * Builds the head and detail XML for one schedule order's detail view. The head XML has a single
 * row carrying FoCode and an empty editprop. The detail XML walks SchOrder.ScheduleItems and sets
 * _CurrentDetailPropertyRow to each index before reading the __detail properties. Those properties
 * all reach the item through _SchDetail, so they depend on that shared row cursor being set first.
 * Each of them returns an empty string when SchOrder is null; otherwise it formats one item field
 * for display and blanks sentinel values such as MinSysDate dates or zero sequence numbers.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using System;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.BizBase;
namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    public abstract class Schedule_DetailOrder : Schedule_Detail
    {
        #region 3.20
        public Schedule_DetailOrder() { }
        #endregion

        #region 隐藏列值
        /// <summary>
        /// The value comes from the head row's SoCode column; there is no separate FoCode column.
        /// </summary>
        public string FoCode { get { return (string)HeadRow[EnumScheduleHead.SoCode]; } }
        /// <summary>
        /// Reads the item at the shared cursor, so it reflects whichever row the detail loop set
        /// last. With SchOrder null, reaching ScheduleItems throws, which is why every property
        /// below checks SchOrder first.
        /// </summary>
        protected ScheduleItem _SchDetail { get { return SchOrder.ScheduleItems[_CurrentDetailPropertyRow]; } }
        #endregion

        #region 已经修改
        protected string __detailDIsReplace
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                // A ReplaceRelFlag that is neither the replace nor the replaced value, including
                // zero, is shown as blank.
                if (_SchDetail.ReplaceRelFlag == (int)EnumMpReplace.替换) return _GetDisplayValue(EnumMpReplace.替换);
                else if (_SchDetail.ReplaceRelFlag == (int)EnumMpReplace.被替换) return _GetDisplayValue(EnumMpReplace.被替换);
                return string.Empty;
            }
        }
        protected string __detailDIsManual
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                // Any value other than true, including false, gives the 否 display value.
                if (_SchDetail.ManualFlag == true) return _GetDisplayValue(EnumMPManual.是);
                return _GetDisplayValue(EnumMPManual.否);
            }
        }
        /// <summary>
        /// Returns the same RefDocCode as __detailDRefDocCode, and the detail XML writes both
        /// columns.
        /// </summary>
        protected string __detailDRefCode
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                return _SchDetail.RefDocCode.ToString();
            }
        }


        protected string __detailDSoSeq
        {
            get
            {

                // A SoSeq of zero is treated as "no sales order line" and shown blank rather than
                // as "0".
                if (object.Equals(SchOrder, null) || _SchDetail.SoSeq == 0) return string.Empty;
                return _SchDetail.SoSeq.ToString();
            }
        }

        protected string __detailDSoDId
        {
            get
            {
                if (object.Equals(SchOrder, null) || _SchDetail.SoSeq == 0) return string.Empty;
                return _SchDetail.SoDId.ToString();
            }
        }
        protected string __detailDRefSeq
        {
            get
            {
                // Likewise, a RefDocSeq of zero is shown blank.
                if (object.Equals(SchOrder, null) || _SchDetail.RefDocSeq == 0) return string.Empty;
                return _SchDetail.RefDocSeq.ToString();
            }
        }

        protected string __GetDetailDFreeProperty(int index)
        {
            if (object.Equals(SchOrder, null)) return string.Empty;
            return _SchDetail.Part.GetFreeItemValue(index);
        }
        protected string __detailDInvCode
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                return _SchDetail.Part.InvCode;
            }
        }
        protected string __detailDPartId
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                return _SchDetail.PartId.ToString();
            }
        }
        protected string __detailDInvName
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                return _SchDetail.Part.Inventory.InvName;
            }
        }
        protected string __detailDInvStd
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                return _SchDetail.Part.Inventory.InvStd;
            }
        }

        protected string __detailDInvAddCode
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                return _SchDetail.Part.Inventory.InvAddCode;
            }
        }
        protected string __detailDComUnitName
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                // Shows the name of the inventory's ComMetricUnit.
                return _SchDetail.Part.Inventory.ComMetricUnit.UnitName;
            }
        }
        protected string __detailDInvAttr
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                // Converts the SupplyType enum to its display text through _GetDisplayValue.
                return _GetDisplayValue(_SchDetail.Part.Inventory.SupplyType);
            }
        }
        /// <summary>
        /// The detail loop passes indexes 1 through 10, so PartFreeItems must accept those values
        /// as indexes.
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            if (SchOrder == null) return string.Empty;
            return _SchDetail.Part.PartFreeItems[index].ToString();
        }
        /// <summary>
        /// The detail loop passes indexes 1 through 16, so InvDefined must accept those values as
        /// indexes.
        /// </summary>
        protected string __GetDetailDInvDefineProperty(int index)
        {
            if (object.Equals(SchOrder, null)) return string.Empty;
            return _SchDetail.Part.Inventory.InvDefined[index].ToString();
        }
        protected string __detailDIsSupply
        {
            get
            {
                if (SchOrder == null) return string.Empty;
                // Any IsSupply value other than true falls to the 需求 display value.
                if (_SchDetail.IsSupply == true) return _GetDisplayValue(EnumSupplyDemand.供给);
                else return _GetDisplayValue(EnumSupplyDemand.需求);
            }
        }
        protected string __detailDDemDate
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // MinSysDate marks an unset date and is shown blank. Other dates are formatted
                // with ToShortDateString, which follows the current culture.
                if (_SchDetail.DemDate == MinSysDate) return string.Empty;
                return _SchDetail.DemDate.ToShortDateString();
            }
        }
        protected string __detailDDemType
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;                
                return _GetDisplayValue(_SchDetail.DemType);
            }
        }
        protected string __detailDRefDocCode
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                return _SchDetail.RefDocCode.ToString();
            }
        }
        protected string __detailDExternalFlag
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // This column carries the raw flag "1" or "0", not a display value, unlike the
                // other boolean columns.
                if (_SchDetail.ExternalFlag == true) return "1";
                else return "0";
            }
        }

        protected string __detailDAuditDate
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // An AuditDate equal to MinSysDate counts as not audited and is shown blank.
                if (_SchDetail.AuditDate == MinSysDate) return string.Empty;
                return _SchDetail.AuditDate.ToShortDateString();
            }
        }
        protected string __detailDQty
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                return _SchDetail.DocQty.ToString();
            }
        }
        protected string __detailDBalQty
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // The range check depends on the numeric order of EnumDemType. Every demand type
                // from 产成品预计毛需求 through 在制投料 inclusive shows NetQty in place of BalQty.
                if (_SchDetail.DemType >= EnumDemType.产成品预计毛需求 && _SchDetail.DemType <= EnumDemType.在制投料)
                {
                    decimal temp = _SchDetail.NetQty;
                    return temp.ToString();
                }

                return _SchDetail.BalQty.ToString();
            }
        }
        protected string __detailDRscDate
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // The date is blanked when unset, or when it equals DemDate for any type except
                // 计划订单. For example, if DemDate and RscDate are the same day and DemType is
                // another type, the cell is blank; for 计划订单 the same dates still show RscDate.
                if (_SchDetail.RscDate == MinSysDate || (_SchDetail.RscDate == _SchDetail.DemDate && _SchDetail.DemType != EnumDemType.计划订单)) return string.Empty;
                return _SchDetail.RscDate.ToShortDateString();
            }
        }
        protected string __detailDRscQty
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                return _SchDetail.RscQty.ToString();
            }
        }
        protected string __detailDStatus
        {
            get
            {
                if (object.Equals(SchOrder, null)) return string.Empty;
                // The 无效 status is shown as blank instead of through its display text.
                if (_SchDetail.Status == EnumScheduleStatus.无效) return string.Empty;
                return _GetDisplayValue(_SchDetail.Status);
            }
        }
        #endregion
        /// <summary>
        /// Always succeeds and writes exactly one data row under the MP04002Head_Detail schema.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04002Head_Detail";
            XmlDataCreator _XmlDataCreator = new XmlDataCreator();
            _XmlDataCreator.NewDataRow();
            _XmlDataCreator.AddData("FoCode", FoCode);
            _XmlDataCreator.AddData("editprop", String.Empty);
            _XmlDataCreator.EndDataRow();
            dataXml = _XmlDataCreator.PushData();
            return true;
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04002Detail_Detail";
            // With no order loaded, it still reports success but returns empty data, so the grid
            // gets the schema with no rows.
            if (object.Equals(SchOrder, null))
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator _XmlDataCreator = new XmlDataCreator();
            int count = SchOrder.ScheduleItems.Count;
            for (int i = 0; i < count; i++)
            {
                // The cursor must be set before any __detail property is read in this row. After
                // the loop it is left at the last index.
                _CurrentDetailPropertyRow = i;
                _XmlDataCreator.NewDataRow();
                _XmlDataCreator.AddData("DSoSeq", __detailDSoSeq);
                _XmlDataCreator.AddData("DRefCode", __detailDRefCode);
                _XmlDataCreator.AddData("DRefSeq", __detailDRefSeq);
                _XmlDataCreator.AddData("DInvCode", __detailDInvCode);
                _XmlDataCreator.AddData("DPartId", __detailDPartId);
                _XmlDataCreator.AddData("DInvName", __detailDInvName);
                _XmlDataCreator.AddData("DInvStd", __detailDInvStd);                
                _XmlDataCreator.AddData("DInvAttr", __detailDInvAttr);
                _XmlDataCreator.AddData("DInvAddCode", __detailDInvAddCode);
                _XmlDataCreator.AddData("DComUnitName", __detailDComUnitName);
                // Column names are built as DInvFree_1 through DInvFree_10, and each index is
                // passed to the matching getter.
                for (int j = 1; j <= 10; j++)
                    _XmlDataCreator.AddData(string.Concat("DInvFree_", j), __GetDetailDInvFreeProperty(j));
                for (int j = 1; j <= 16; j++)
                    _XmlDataCreator.AddData(string.Concat("DInvDefine_", j), __GetDetailDInvDefineProperty(j));
                _XmlDataCreator.AddData("DIsSupply", __detailDIsSupply);
                _XmlDataCreator.AddData("DDemDate", __detailDDemDate);

                _XmlDataCreator.AddData("DDemType", __detailDDemType);

                // Next to the display text in DDemType, this column writes the enum's raw numeric
                // value converted to byte. It reads _SchDetail directly, which is valid here
                // because SchOrder was checked above.
                _XmlDataCreator.AddData("DDemType1", ((byte)_SchDetail.DemType).ToString());
                                
                _XmlDataCreator.AddData("DRefDocCode", __detailDRefDocCode);
                _XmlDataCreator.AddData("DAuditDate", __detailDAuditDate);
                _XmlDataCreator.AddData("DQty", __detailDQty);
                _XmlDataCreator.AddData("DBalQty", __detailDBalQty);
                _XmlDataCreator.AddData("DRscDate", __detailDRscDate);
                _XmlDataCreator.AddData("DRscQty", __detailDRscQty);
                _XmlDataCreator.AddData("DStatus", __detailDStatus);
                _XmlDataCreator.AddData("DIsReplace", __detailDIsReplace);
                _XmlDataCreator.AddData("DIsManual", __detailDIsManual);
                _XmlDataCreator.AddData("DExternalFlag", __detailDExternalFlag);
                _XmlDataCreator.AddData("editprop", string.Empty);

                _XmlDataCreator.EndDataRow();
            }
            // All rows added in the loop are emitted together as the detail XML.
            dataXml = _XmlDataCreator.PushData();
            return true;
        }
    }
}
