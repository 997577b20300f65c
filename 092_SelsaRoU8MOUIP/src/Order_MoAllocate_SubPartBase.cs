/*
 * Presents each substitute-part row of the current allocation (__moAllocate.MoAllocateSubs) as
 * string properties for the entry grid. Every getter and setter goes through _CSubs, which picks
 * the row at the shared cursor _CurrentDetailPropertyRow, so the cursor must be set before a
 * property is read or written. Getters turn null fields into empty text, and setters turn blank
 * input into a default value or a null. _ApplyDetailXmlSchemaAndData moves that cursor across
 * every row and reads the getters into one XML data row per substitute. SetPartId moves the
 * cursor, assigns the part and passes any check warnings the entity collected on to the UI.
 */
using System;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MO.UIP
{
	/// <summary>
	/// 子件替代件录入处理类
	/// </summary>
    public abstract class Order_MoAllocate_SubPartBase : Order_MoAllocate_EntryObject
	{
        #region 子件替代件录入子表属性

        /// <summary>
        /// 子件替代件录入子表
        /// </summary>
        public MoallocateSub _CSubs
        {
            get
            {
                // Indexes MoAllocateSubs by the shared row cursor, so the result depends on
                // whichever row SetPartId or the XML builder selected last.
                return __moAllocate.MoAllocateSubs[_CurrentDetailPropertyRow];
            }
        }

        /// <summary>
        /// 存货编码
        /// </summary>
        protected string __detailDInvCode
        {
            get
            {
                // Returns blank when PartId is null and also when it is 0, so a row with no part
                // yet shows no code.
                return !_CSubs.IsPropertyNull(MoallocateSub.PartIdStr) &&
                    _CSubs.PartId != 0 ? _CSubs.Part.InvCode : string.Empty;
            }
        }

        /// <summary>
        /// 代码
        /// </summary>
        protected string __detailDInvAddCode
        {
            get
            {
                // Checks only whether the inventory's own InvAddCode field is null. A null field
                // shows as an empty string.
                return !(_CSubs.Part.Inventory.IsPropertyNull("InvAddCode")) ? _CSubs.Part.Inventory.InvAddCode : string.Empty;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        protected string __detailDInvName
        {
            get
            {
                return !(_CSubs.Part.Inventory.IsPropertyNull("InvName")) ? _CSubs.Part.Inventory.InvName : string.Empty;
            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        protected string __detailDInvStd
        {
            get
            {
                return !(_CSubs.Part.Inventory.IsPropertyNull("InvStd")) ? _CSubs.Part.Inventory.InvStd : string.Empty;
            }
        }

        /// <summary>
        /// 图号
        /// </summary>
        protected string __detailDBasEngineerFigNo
        {
            get
            {
                // Returns blank if either the row's PartId or the part's engineering figure number
                // is null.
                return !(_CSubs.IsPropertyNull(MoallocateSub.PartIdStr) || _CSubs.Part.IsPropertyNull
                    (PartRefItem.BasEngineerFigNoStr)) ? _CSubs.Part.BasEngineerFigNo : string.Empty;
            }
        }

        /// <summary>
        /// 计量单位
        /// </summary>
        protected string __detailDInvUnit
        {
            get
            {
                return !(_CSubs.Part.Inventory.ComMetricUnit.IsPropertyNull("UnitName")) ? _CSubs.Part.Inventory.ComMetricUnit.UnitName : string.Empty;
            }
        }

        /// <summary>
        /// 自由项 1-10
        /// </summary>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            // The index goes straight to PartFreeItems. The XML builder calls this with 1 through
            // 10.
            return _CSubs.Part.PartFreeItems[index].ToString();
        }

        /// <summary>
        /// 自定义项档案中对应 1-16
        /// </summary>
        protected string __GetDetailDInvDefineProperty(int index)
        {
            // The XML builder calls this with 1 through 16 to fill DInvDefine_1 to DInvDefine_16.
            return _CSubs.Part.Inventory.InvDefined[index].ToString();
        }

        /// <summary>
        /// 计划策略
        /// </summary>
        protected string __detailDPolicy
        {
            get
            {
                return !_CSubs.Part.Inventory.IsPropertyNull("Policy") ? _CSubs.Part.Inventory.Policy : string.Empty;
            }
        }

        /// <summary>
        /// 生效日期
        /// </summary>
        protected string __detailDEffBegDate
        {
            get
            {
                // Formatting uses ToLongDateString, so the text follows the current culture's long
                // date pattern.
                return !_CSubs.IsPropertyNull(MoallocateSub.EffBegDateStr) ?
                    _CSubs.EffBegDate.ToLongDateString() : string.Empty;
            }
            set
            {
                // Blank input stores the system minimum date instead of a null. The getter then
                // shows that minimum date, not an empty string.
                if (value.Length == 0)
                    _CSubs.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                else
                    _CSubs.EffBegDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        protected string __detailDEffEndDate
        {
            get
            {
                return !(_CSubs.IsPropertyNull(MoallocateSub.EffEndDateStr)) ?
                    _CSubs.EffEndDate.ToLongDateString() : string.Empty;
            }
            set
            {
                // Blank input stores the system maximum date, so a cleared end date leaves the
                // substitute with no upper limit.
                if (value.Length == 0)
                    _CSubs.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                else
                    _CSubs.EffEndDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>
        /// 每套用量
        /// </summary>
        protected string __detailDFactor
        {
            get
            {
                return !(_CSubs.IsPropertyNull(MoallocateSub.FactorStr)) ?
                    _CSubs.Factor.ToString() : string.Empty;
            }
            set
            {
                // Blank input stores 0, and the getter then shows "0" because the field is no
                // longer null.
                if (value.Length == 0)
                    _CSubs.Factor = 0;
                else
                    _CSubs.Factor = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 优先级
        /// </summary>
        protected string __detailDSequence
        {
            get
            {
                return !_CSubs.IsPropertyNull(MoallocateSub.SequenceStr) ?
                    _CSubs.Sequence.ToString() : string.Empty;
            }
            set
            {
                // Sequence is the one field in this class that blank input sets to null, so after
                // clearing it the getter returns an empty string.
                if (value.Length == 0)
                    _CSubs.SetPropertyNull(MoallocateSub.SequenceStr);
                else
                    _CSubs.Sequence = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 替代件
        /// </summary>
        protected string __detailDReplaceFlag
        {
            get
            {
                // The stored flag goes through DataConvertor.ToBoolean and then _GetDisplayValue.
                // The setter parses text back with _GetBoolValue, and blank input means false.
                return !(_CSubs.IsPropertyNull(MoallocateSub.ReplaceFlagStr)) ?
                    _GetDisplayValue(DataConvertor.ToBoolean(_CSubs.ReplaceFlag)) : string.Empty;
            }
            set
            {
                if (value.Length == 0)
                    _CSubs.ReplaceFlag = false;
                else
                    _CSubs.ReplaceFlag = _GetBoolValue(value);
            }
        }

        /// <summary>
        /// 替代时子件数量
        /// </summary>
        protected string __detailDSubIssQty
        {
            get
            {
                // Zero shows as blank. Together with the setter, which stores 0 for null or empty
                // input, clearing the cell and reading it back both give an empty string.
                return _CSubs.SubIssQty != 0 ?
                    _CSubs.SubIssQty.ToString() : string.Empty;
            }
            set
            {
                if (value == null || value.Length == 0)
                    _CSubs.SubIssQty = 0;
                else
                {
                    // Negative input throws a business exception built from a resource and stores
                    // nothing. For example, "-1" is rejected, while "0" is stored as 0 and then
                    // shows as blank.
                    if (DataConvertor.ToDecimal(value) < 0)
                    {
                        throw new U8.Framework.Exceptions.UFBusinessException(CResource.CreateResource("U8.BAS.1019904"));
                    }

                    _CSubs.SubIssQty = DataConvertor.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// 标准用量（数量）
        /// </summary>
        protected string __detailDSubQty
        {
            get
            {
                // Read-only. Always formatted, so a zero quantity shows as "0", unlike SubIssQty.
                return _CSubs.SubQty.ToString();
            }
        }

        /// <summary>
        /// ATP校验
        /// </summary>
        protected string __detailDATPFlag
        {
            get
            {
                bool subCheckFlag = false;
                // The flag is true only when BASBEValidater accepts the part and its inventory's
                // ATP check is checkable. Otherwise the display value for false is returned.
                if (BASBEValidater.IsValidPart(_CSubs.Part) && _CSubs.Part.Inventory.ATPCheck.Checkable)
                    subCheckFlag = true;
                return _GetDisplayValue(subCheckFlag);
            }
        }

        /// <summary>
        /// ATP数量
        /// </summary>
        protected string __detailDATPQty
        {
            get
            {
                // A DBNull or zero ATP quantity both show as blank.
                return !Convert.IsDBNull(_CSubs.ATPQty)
                    && _CSubs.ATPQty != 0 ?
                    _CSubs.ATPQty.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// 无限可供日期
        /// </summary>
        protected string __detailDInfiniteSupplyDate
        {
            get
            {
                // DateTime.MinValue means no date is set and shows as blank.
                return _CSubs.InfiniteSupplyDate != DateTime.MinValue ?
                    _CSubs.InfiniteSupplyDate.ToLongDateString() : string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// 设置子件替代件的物料
        /// </summary>
        /// <param name="row">行号</param>
        /// <param name="invCode">物料编码</param>
        /// <param name="freeItem">物料自由项</param>
        public void SetPartId(int row, string invCode, string[] freeItem)
        {
            // Moves the shared cursor first so that _CSubs points at the row being edited.
            _CurrentDetailPropertyRow = row;
            _CSubs.SetPartId(invCode, freeItem);
            // Warnings raised while the part is set are passed to the UI with an empty resource
            // list. The row keeps the new part.
            if (_CSubs.CountOfCheckWarnnings > 0)
            {
                object[] obj = _CSubs.GetCheckWarnnings(true);
                this._PushWarnings(obj, new CResource[0]);
            }
        }

        #region 物料（自由项档案）自定义项1-37

        protected string __GetDetailDDefineProperty(int index)
        {
            // The XML builder reads indexes 22 through 37 into DDefine_22 to DDefine_37.
            return _CSubs.UserDefinedItem[index].ToString();
        }

        protected void __SetDetailDDefineProperty(int index, string val)
        {
            // Stores the raw text with no blank handling or conversion.
            _CSubs.UserDefinedItem[index] =val;
        }

        #endregion

        /// <summary>
        /// 组装行Xml
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {

            // The schema name is assigned before the early exit so that the out parameter is set
            // on every path.
            schemaName = "MO02001_MoAllocate_SubPartDetail";

            // A deleted allocation or one with no substitutes gives empty data and still returns
            // true.
            if (__moAllocate.ItemState == System.Data.DataRowState.Deleted ||
                this.__moAllocate.MoAllocateSubs.Count < 1)
            {
                dataXml = string.Empty;
                return true;
            }

            DPObject.XmlDataCreator xml = new DPObject.XmlDataCreator();
            for (int rowIndex = 0; rowIndex < __moAllocate.MoAllocateSubs.Count; rowIndex++)
            {
                // Each pass moves the shared cursor. When the loop ends, _CurrentDetailPropertyRow
                // is left at the last substitute row.
                _CurrentDetailPropertyRow = rowIndex;
                xml.NewDataRow();
                xml.AddData("DInvCode", __detailDInvCode);
                xml.AddData("DInvAddCode", __detailDInvAddCode);
                xml.AddData("DInvName", __detailDInvName);
                xml.AddData("DInvStd", __detailDInvStd);
                xml.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
                for (int i = 1; i <= 10; i++)
                {
                    // Produces the columns DInvFree_1 to DInvFree_10.
                    xml.AddData("DInvFree_" + i.ToString(), __GetDetailDInvFreeProperty(i));
                }
                for (int i = 1; i <= 16; i++)
                {
                    xml.AddData("DInvDefine_" + i.ToString(), __GetDetailDInvDefineProperty(i));
                }
                xml.AddData("DInvUnit", __detailDInvUnit);
                xml.AddData("DPolicy", __detailDPolicy);

                xml.AddData("DEffBegDate", __detailDEffBegDate);
                xml.AddData("DEffEndDate", __detailDEffEndDate);
                xml.AddData("DFactor", __detailDFactor);
                xml.AddData("DSequence", __detailDSequence);
                xml.AddData("DReplaceFlag", __detailDReplaceFlag);
                xml.AddData("DSubIssQty", __detailDSubIssQty);
                xml.AddData("DSubQty", __detailDSubQty);
                xml.AddData("DATPFlag", __detailDATPFlag);
                xml.AddData("DATPQty", __detailDATPQty);
                xml.AddData("DInfiniteSupplyDate", __detailDInfiniteSupplyDate);

                //用户自定义项
                for (int i = 22;
                    i <= 37;
                    i++)
                {
                    // Only items 22 to 37 are emitted as user-defined columns.
                    xml.AddData("DDefine_" + i.ToString(), __GetDetailDDefineProperty(i));
                }

                //新增交易行的附加信息
                _AppendCurrentDetailDataXmlEx(xml);
                // The overridable hook can add columns to each row first. Then editprop is written
                // empty on every row before the row is closed.
                xml.AddData("editprop", "");

                xml.EndDataRow();
            }
            // PushData returns the rows added since the builder was created.
            dataXml = xml.PushData();
            return true;
        }

    }
}
