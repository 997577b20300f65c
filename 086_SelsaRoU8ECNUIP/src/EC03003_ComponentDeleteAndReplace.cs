/*
 * Shared base for the delete and replace entry screens, which edit an absComponentFilter rather
 * than a component. The filter is the parent parameter, and the properties read or write it
 * directly, converting between its typed fields and the strings the screen uses. Part details come
 * from the filter's Part and its Inventory, and there are no detail rows.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.Framework.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// EC03003_ComponentDeleteAndReplace.cs 物料清单物料行删除或替代的UIP部分的基类
    /// </summary>
    public abstract class EC03003_ComponentDeleteAndReplace:EC03003_EntryBase 
    {
        /// <summary>排序号</summary>
        public String SortSeq
        {
            get
            {
                // A SortSeq of 0 shows as empty and an empty string stores 0, so the value
                // round-trips: "15" stores 15 and reads back as "15".
                if (_Filter.SortSeq != 0)
                    return _Filter.SortSeq.ToString();
                else
                    return string.Empty;
            }
            set 
            {
                if (value == string.Empty)
                    _Filter.SortSeq = 0;
                else
                    _Filter.SortSeq = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>工序号</summary>
        public String OpSeq
        {
            get
            {
                // Unlike SortSeq, the operation sequence is stored as given, with no special case
                // for an empty string.
                return _Filter.OpSeq.ToString();
            }
            set
            {
                _Filter.OpSeq = value;
            }
        }
        #region 物料相关的信息
        /// <summary>物料编码,来自存货档案中的存货</summary>
        public String InvCode
        {
            get
            {
                return _Filter.Part.InvCode;
            }
        }

        /// <summary>存货代号</summary>
        public String InvAddCode
        {
            get
            {
                return _Filter.Part.Inventory.InvAddCode;
            }
        }

        /// <summary>存货名称</summary>
        public String InvName
        {
            get
            {
                return _Filter.Part.Inventory.InvName;
            }
        }

        /// <summary>规格型号</summary>
        public String InvStd
        {
            get
            {
                return _Filter.Part.Inventory.InvStd;
            }
        }

        /// <summary>主计量单位</summary>
        public String InvUnit
        {
            get
            {
                return _Filter.Part.Inventory.ComUnitCode;
            }
        }

        /// <summary>主计量单位名称</summary>
        public String InvUnitName
        {
            get
            {
                // The unit name is looked up in MetricUnitRef by the inventory's main unit code,
                // which InvUnit returns.
                return MetricUnitRef.Instance[InvUnit].UnitName;
            }
        }

        /// <summary>自由物料属性</summary>
        public String GetInvFreeProperty(int index)
        {
            return _Filter.Part.PartFreeItems[index];
        }

        /// <summary>自定义物料项目</summary>
        public String GetUserDefinedItemProperty(int index)
        {
            // Returns the string form of the inventory's defined item at the index.
            return _Filter.Part.Inventory.InvDefined[index].ToString();
        }
        #endregion
        #region 替代删除相关的属性
        /// <summary>时间范围</summary>
        public String DateRange
        {
            get
            {
                // Shown through its display text. An empty string stores EffBegDateBefore; any
                // other text is mapped back through the EnumDateSelectRange display type.
                return _GetDisplayValue(_Filter.DateRange);
            }
            set
            {
                if (value == string.Empty)
                    _Filter.DateRange = EnumDateSelectRange.EffBegDateBefore;
                else
                    _Filter.DateRange = (EnumDateSelectRange)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumDateSelectRange, value);
            }
        }

        /// <summary>生效日期</summary>
        public String EffDate
        {
            get
            {
                // DateTime.MinValue means unset and shows as empty. Clearing the field does not
                // restore that state, because an empty string stores the system date from
                // BFSystem_GetSystemDate. The getter uses ToLongDateString, so the text follows
                // the current culture's long date pattern and carries no time.
                if (_Filter.EffDate != DateTime.MinValue)
                    return _Filter.EffDate.ToLongDateString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == string.Empty)
                    _Filter.EffDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                else
                    _Filter.EffDate = DataConvertor.ToDateTime(value);
            }
        }

        /// <summary>图号表页</summary>
        public string BasEngineerFigNo
        {
            get
            {
                return _Filter.Part.BasEngineerFigNo;
            }
        }
        #endregion

        private absComponentFilter __copyData = null;

        protected override void _InitEntryDataEx(object data)
        {
            // Receives the object passed to InitEntryData, cast with as, so __copyData is null
            // unless that object is itself an absComponentFilter.
            __copyData = data as absComponentFilter;
        }

        //ENTRY层的属性为物料清单和物料清单替代品的代理地
        protected absComponentFilter _Filter
        {
            get
            {
                // The ParentPara entry of the init table; null when it is not an
                // absComponentFilter.
                return (_ParentPara) as absComponentFilter;
            }
        }//同父窗在EC03003中的属性一致
        protected absComponentFilter _FilterCopied
        {
            get
            {
                return __copyData;
            }
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // These screens have no detail rows, so the detail schema is named "Null" with empty
            // data.
            schemaName = "Null";
            dataXml = string.Empty;
            return true;
        }
    }
}
