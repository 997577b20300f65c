/*
 * Gathers batch bill-of-material query conditions from text-valued properties into one
 * BatchBomFilter, and supplies a query object whose data operations do no work. Each setter turns
 * the incoming text into a filter value: empty text becomes a default, and other text is parsed or
 * mapped back from a display string. The value goes into the start half or the end half of the
 * filter, and each getter reads it back as text. A range comes from setting the start and end
 * properties separately. The overrides return fixed values: an empty DataSet, a save result of 1,
 * and the schema name "Null".
 */
using System.Data;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.BO.UIP
{
    public class BO03003 : DPQuery
	{
        /// <summary>
        /// The single filter that every property below writes into. Setters change it in place and
        /// nothing here resets it, so values stay for the life of the object.
        /// </summary>
        private BatchBomFilter __filter = new BatchBomFilter();

        /// <summary>
        /// BO03003 的缺省构造函数
        /// </summary>
        public BO03003() : base("BO") {}

        //查询条件

        /// <summary>
        /// 产品结构类型
        /// </summary>
        public string BomType
        {
            set{ 
                // value must not be null because Length is read. Empty text resets the range to
                // the enum's default. Other text must be a display string known for
                // EnumBomTypeSelection, which the base helper maps back to an enum value.
                if (value.Length == 0)
                {
                    __filter.BomTypeRange = default(EnumBomTypeSelection);
                }
                else
                {
                    __filter.BomTypeRange = (EnumBomTypeSelection)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBomTypeSelection, value);
                }
            }
            get
            {
                // Returns display text rather than the raw enum, so values round-trip through
                // display strings.
                return _GetDisplayValue(__filter.BomTypeRange); 
            }
        }

        /// <summary>
        /// 起始存货代码
        /// </summary>
        public string SInvCode
        {
            set{__filter.StartBom.Parent.InvCode=value;}
            get{return __filter.StartBom.Parent.InvCode;}
        }

        /// <summary>
        /// The index is used as given, so index 0 is the first slot; SetInvFree in BO04000 is
        /// one-based instead. An index outside InvFreeItems throws.
        /// </summary>
        public void SetSInvFreeProperty(int index, string value)
        {
            __filter.StartBom.Parent.InvFreeItems[index] = value;
        }
        public string GetSInvFreeProperty(int index)
        {
            return __filter.StartBom.Parent.InvFreeItems[index];
        }

        /// <summary>
        /// 起始版本
        /// </summary>
        public string SVersion
        {
            set
            {
                // Empty text stores 0; other text goes through DataConvertor.ToInt32. After an
                // empty set the getter returns "0", not empty text.
                if (value == string.Empty)
                {
                    __filter.StartBom.StdInfo.VersionID = 0;
                }
                else
                {
                    __filter.StartBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
                }
            }
            get { return __filter.StartBom.StdInfo.VersionID.ToString(); }
        }

        /// <summary>
        /// 起始版本生效日
        /// </summary>
        public string SVersionEffDate
        {
            set
            {
                if (value == string.Empty)
                {
                    // Empty text falls back to the system minimum date, so the getter then returns
                    // that date's ToString form rather than empty text.
                    __filter.StartBom.StdInfo.StartDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }
                else
                {
                    __filter.StartBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
                } 
            }
            get { return __filter.StartBom.StdInfo.StartDate.ToString(); }
        }

        /// <summary>
        /// 起始替代件标识
        /// </summary>
        public string SIdentCode
        {
            set{__filter.StartBom.SubInfo.SubCode=value;}
            get{return __filter.StartBom.SubInfo.SubCode;}
        }

        /// <summary>
        /// 结束存货代码
        /// </summary>
        public string EInvCode
        {
            set{__filter.EndBom.Parent.InvCode=value;}
            get{return __filter.EndBom.Parent.InvCode;}
        }

        /// <summary>
        /// Same index rule as SetSInvFreeProperty, applied to the end bound's free items.
        /// </summary>
        public void SetEInvFreeProperty(int index, string value)
        {
            __filter.EndBom.Parent.InvFreeItems[index] = value;
        }
        public string GetEInvFreeProperty(int index)
        {
            return __filter.EndBom.Parent.InvFreeItems[index];
        }

        /// <summary>
        /// 结束版本
        /// </summary>
        public string EVersion
        {
            set
            {
                // Same rule as SVersion: empty text stores 0 and reads back as "0".
                if (value == string.Empty)
                {
                    __filter.EndBom.StdInfo.VersionID = 0;
                }
                else
                {
                    __filter.EndBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
                } 
            }
            get { return __filter.EndBom.StdInfo.VersionID.ToString(); }
        }

        /// <summary>
        /// 结束版本生效日
        /// </summary>
        public string EVersionEffDate
        {
            set
            {
                if (value == string.Empty)
                {
                    // An empty end date takes the same MinSystemDate value as an empty start date.
                    __filter.EndBom.StdInfo.StartDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                }
                else
                {
                    __filter.EndBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
                } 
            }
            get { return __filter.EndBom.StdInfo.StartDate.ToString(); }
        }

        /// <summary>
        /// 结束替代件标识
        /// </summary>
        public string EIdentCode
        {
            set{__filter.EndBom.SubInfo.SubCode=value;}
            get{return __filter.EndBom.SubInfo.SubCode;}
        }

        public string StateNew
        {
            set 
            {
                // Empty text clears the flag; other text is turned into a bool by _GetBoolValue,
                // and the getter maps the bool back to display text.
                if (value.Length == 0)
                {
                    __filter.BomStateRange.NA = false;
                }
                else
                {
                    __filter.BomStateRange.NA = _GetBoolValue(value);
                }
            }
            get { return _GetDisplayValue(__filter.BomStateRange.NA); }
        }

        public string StateAduit
        {
            set
            {
                // Same rule as StateNew: empty text gives false, other text goes through
                // _GetBoolValue.
                if (value.Length == 0)
                {
                    __filter.BomStateRange.OP = false;
                }
                else
                {
                    __filter.BomStateRange.OP = _GetBoolValue(value);
                }
            }
            get { return _GetDisplayValue(__filter.BomStateRange.OP); }
        }

        public string StateDisuse
        {
            set
            {
                // Same rule as StateNew, applied to the third state flag.
                if (value.Length == 0)
                {
                    __filter.BomStateRange.CL = false;
                }
                else
                {
                    __filter.BomStateRange.CL = _GetBoolValue(value);
                }
            }
            get { return _GetDisplayValue(__filter.BomStateRange.CL); }
        }


        public string BomId
        {
            set { ; }
            get { return ""; }
        }
        /// <summary>
        /// 获得Schema名
        /// </summary>
        /// <param name="schemaName">返回具体设置的schemaName</param>
        /// <returns>如果returnValue为false，则使用DBGrid的简单绑定方式</returns>
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataxml)
        {
            // Fixed outputs: the literal schema name "Null", empty data xml, and true, which
            // selects schema binding over the simple DBGrid binding.
            schemaName = "Null";
            dataxml = string.Empty;
            return true;
        }
        protected override void _Delete(int row)
        {
        }
        protected override int _Save()
        {
            // Reports 1 on every call without saving anything.
            return 1;
        }
        protected override void _UnDo()
        {
        }

        protected override DataSet _LoadData()
        {
            // A new DataSet with no tables, so a load produces no rows.
            return new DataSet();
        }
       
     }
}
