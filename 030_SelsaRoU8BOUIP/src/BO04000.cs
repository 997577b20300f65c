/*
 * Abstract base for bill-of-material display screens. It holds query state in protected fields and
 * turns parts, components and parent rows into XML for the UI. Text properties parse UI input into
 * those fields: status slots, version, effective date, inventory code, free items and plan flag.
 * Derived classes read these fields when they implement SetConditionValue, LoadData, GetHeadXML,
 * GetComponentSubXML and _GetNextLevelInfo. The _Append helpers add named values to a caller's
 * XmlDataCreator. _GetVoucherXML wraps finished data XML in the BO schema, and GetTreeViewXML
 * clears m_treeXML and then relies on the derived _GetNextLevelInfo to fill it.
 */
#region 命名空间
using System;
using System.Data;
using System.Text;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIP.Schema;
# endregion

namespace SelsaRo.U8.BO.UIP
{
    public abstract class BO04000 : DPObject
    {
        protected const char ccSplit = '|';
        protected const string csJoin = "&";

        #region protected 字段
        protected int m_planFlag;
        /// <summary>
        /// Both start at -1 until a setter or derived class writes a value; the Version setter
        /// replaces m_version with DataConvertor's result.
        /// </summary>
        protected int m_version = -1;
        protected DateTime m_versionEffDate = DateTime.Today;
        protected int m_bomId = -1;
        /// <summary>
        /// Emitted as ParentUseQty by _AppendBomParentProperty; it starts at 1.
        /// </summary>
        protected decimal m_parentUseQty = 1;

        protected DataSet m_bomDS;
        /// <summary>
        /// Decimal places for quantities, read from the "Qty" entry of ScaleRef in the constructor.
        /// _AppendBomComponentProperty rounds to it: with scale 2, 1.2345 is written as 1.23.
        /// </summary>
        protected int m_scale;

        /// <summary>
        /// Detail text that GetDetailXML returns as stored; derived classes fill it, and it starts
        /// empty.
        /// </summary>
        protected string m_detailXML = "";
        protected string m_treeXML = "";

        //用数组形式保存BOM状态
        protected int[] m_status = new int[3];
    
        protected string m_invCode;
        protected int m_partId;
        /// <summary>
        /// Ten free-item slots, all starting as empty text; SetInvFree fills them by one-based
        /// index.
        /// </summary>
        protected string[] m_invFreeItems = new string[10] { "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Display-enum service shared by every _Append helper to turn enum values and bool text
        /// into UI display strings.
        /// </summary>
        protected IDisplayEnumService e2d = DefaultDisplayEnumService.Instance;

        public BO04000() : base("BO")
        {
            // Read once at construction, so later changes to the scale setting do not affect this
            // object.
            m_scale = ScaleRef.Instance["Qty"].Scale;
        }

        public DateTime GetVersiontEffDate()
        {
            // Returns today's date on every call; it does not read m_versionEffDate.
            return DateTime.Today;
        }

        public string StateNew
        {
            set
            {
                // Slot 0 of m_status. Empty text stores 0; other text is parsed as a 16-bit
                // integer, so "1" stores 1 and reads back as "1".
                if (value.Length == 0)
                {
                    m_status[0] = 0;
                }
                else
                {
                    m_status[0] = DataConvertor.ToInt16(value);
                }
            }
            get
            {
                return m_status[0].ToString();
            }
        }

        public string StateAduit
        {
            set
            {
                // Slot 1 of m_status, with the same empty-means-0 rule.
                if (value.Length == 0)
                {
                    m_status[1] = 0;
                }
                else
                {
                    m_status[1] = DataConvertor.ToInt16(value);
                }
            }
            get
            {
                return m_status[1].ToString();
            }
        }

        public string StateDisuse
        {
            set
            {
                // Slot 2 of m_status, with the same empty-means-0 rule.
                if (value.Length == 0)
                {
                    m_status[2] = 0;
                }
                else
                {
                    m_status[2] = DataConvertor.ToInt16(value);
                }
            }
            get
            {
                return m_status[2].ToString();
            }
        }

        public string Version
        {
            set
            {
                // This setter has no empty check, unlike the others: the text goes straight to
                // DataConvertor.ToInt32, and whatever that returns for empty text becomes the
                // version.
                m_version = DataConvertor.ToInt32(value);
            }
            get
            {
                return m_version.ToString();
            }
        }

        public string VersionEffDate
        {
            set
            {
                if (value.Length == 0)
                {
                    // Empty text takes the current system date from WELNORENCommonExecutor rather
                    // than a fixed minimum.
                    m_versionEffDate = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                }
                else
                {
                    m_versionEffDate = DataConvertor.ToDateTime(value);
                }
            }
            // Returns the long date form, so the text read back differs from ISO or short-form
            // text that was set.
            get { return m_versionEffDate.ToLongDateString(); }
        }

        #endregion

        #region DP属性 开始
        public string InvCode
        {
            set { m_invCode = value; }
            get { return m_invCode; }
        }

        public void SetInvFree(int index, string value)
        {
            // The index is one-based: 1 writes slot 0 and 10 writes slot 9, while 0 or 11 throws
            // IndexOutOfRangeException.
            m_invFreeItems[index - 1] = value;
        }

        public void SetPartId(string aInvCode, string[] aFreeItem)
        {
            // aInvCode must not be null. A non-empty code is checked against inventory and part
            // before the lookup, so GetPartRefItem runs only after both checks return. Empty code
            // stores 0 and does no lookup.
            if (aInvCode.Length > 0)
            {
                BRReferenceBEChecker.InventoryCheck(aInvCode);
                BRReferenceBEChecker.PartCheck(aInvCode, aFreeItem);
                m_partId = PartRef.Instance.GetPartRefItem(aInvCode, aFreeItem).PartId;
            }
            else
            {
                m_partId = 0;
            }
        }

        public string PlanFlag
        {
            set
            {
                // Empty text stores 0; other text is converted to Int32, so "2" stores 2 and reads
                // back "2".
                if (value.Length == 0)
                {
                    m_planFlag = 0;
                }
                else
                {
                    m_planFlag = DataConvertor.ToInt32(value);
                }
            }
            get
            {
                return m_planFlag.ToString();
            }
        }
        #endregion DP属性 结束

        #region 基类BO04000的公共方法
        /**************************
        //1、产品结构详情页签
        //输入：查询条件
        //输出：详情数据的XML
        //抛出异常：无
        **************************/
        public abstract string SetConditionValue(string value);

        /**************************
        //Load按钮
        //输入：无
        //输出：载入成功标识
        //抛出异常：无
        **************************/
        public abstract bool LoadData(string value);

        /**************************
        //2、取得Head段的XML
        //输入：无
        //输出：Head段的XML
        //抛出异常：无
        **************************/
        public abstract string GetHeadXML();

        /**************************
        //3、取得组件段的XML
        //输入：行号,OrderBy的字符串
        //输出：组件段的XML
        //抛出异常：无
        **************************/
        public abstract string GetComponentSubXML(int row, string orderby);
        #endregion

        #region 产品结构详情页签
        /**************************
        //1、产品结构详情页签
        //输入：无
        //输出：详情数据的XML
        //抛出异常：无
        **************************/
        public string GetDetailXML()
        {
            // Returns the stored text without rebuilding it; it is empty until a derived class
            // assigns m_detailXML.
            return m_detailXML;
        }
        # endregion

        #region 产品结构树页签
        /**************************
        //1、产品结构树页签
        //输入：无
        //抛出异常：无
        **************************/
        public string GetTreeViewXML()
        {
            // Cleared first so each call starts from empty text; the result is whatever the
            // derived _GetNextLevelInfo leaves in m_treeXML.
            m_treeXML = string.Empty;
            _GetNextLevelInfo();
            return m_treeXML;
        }

        /**************************
        //2、产品结构树页签,用来生成m_treeXML的抽象方法
        //输入：无
        //抛出异常：无
        **************************/
        protected abstract void _GetNextLevelInfo();

        #endregion

        #region Private None-DPObject Methods

        /// <summary>
        /// 根据数据和SchemaName生成VoucherXml
        /// </summary>
        /// <param name="schemaName">SchemaName</param>
        /// <param name="dataXml">XML格式的数据</param>
        protected string _GetVoucherXML(string schemaName, string dataXml)
        {
            // Order: schema head, then the BO schema named schemaName, then dataXml inside
            // rs:data, then the closing xml tag. dataXml is inserted unchanged, so its values must
            // already be escaped, for example with _ReplaceXMLInvalidChar.
            StringBuilder xml = new StringBuilder(SchemaReader.SchemaHead);

            xml.Append(SchemaReader.ReadSchema("BO", schemaName));
            xml.Append("\r\n<rs:data>");
            xml.Append("\r\n");

            xml.Append(dataXml);

            xml.Append("\r\n</rs:data>");
            xml.Append("\r\n</xml>");
            return xml.ToString();
        }

        /// <summary>
        /// 将字符串中以下几个字符转换为对应的XML实体：'&amp;','&lt;','&gt;','"', '''
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected string _ReplaceXMLInvalidChar(object text)
        {
            // Trims first. & must be replaced before the other characters, or the entities they
            // produce would be escaped again. Example: "<a&b>" becomes "&lt;a&amp;b&gt;". text
            // must not be null.
            string result = text.ToString().Trim();
            result = result.Replace("&", "&amp;");
            result = result.Replace("'", "&apos;");
            result = result.Replace("\"", "&quot;");
            result = result.Replace("<", "&lt;");
            result = result.Replace(">", "&gt;");
            return result;
        }
        #endregion
        #region 产品结构组件页签

        /// <summary>
        /// Every field name starts with prefix, so one row can carry several parts; for example,
        /// prefix "P" gives "PInvCode" and "PInvFree_1". Optional inventory and part fields become
        /// empty text when null.
        /// </summary>
        protected void _AppendPartProperty(XmlDataCreator xml, PartRefItem part, string prefix)
        {
            InventoryRefItem inv = part.Inventory;
            xml.AddData(prefix + "InvCode", part.InvCode);
            // PartFreeItems is read at indexes 1 to 10, producing InvFree_1 to InvFree_10.
            for (int i = 1; i <= 10; i++)
            {
                xml.AddData(prefix + "InvFree_" + i, part.PartFreeItems[i]);
            }
            xml.AddData(prefix + "InvAddCode", inv.IsPropertyNull("InvAddCode") ? string.Empty : inv.InvAddCode);
            xml.AddData(prefix + "InvName", inv.InvName);
            xml.AddData(prefix + "InvStd", inv.IsPropertyNull("InvStd") ? string.Empty : inv.InvStd);
            xml.AddData(prefix + "UnitName", inv.ComMetricUnit.UnitName);

            string strInvAttr;
            // The first flag that is set wins, in this order: IsMom, IsSub, IsPur, IsPlan, IsPto,
            // IsOptionClass. An inventory with several flags gets only the first match, and one
            // with none gets empty text.
            if (inv.InvAttr.IsMom)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.MOM.ToString());
            }
            else if (inv.InvAttr.IsSub)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.SELF.ToString());
            }
            else if (inv.InvAttr.IsPur)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.BUY.ToString());
            }
            else if (inv.InvAttr.IsPlan)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PLAN.ToString());
            }
            else if (inv.InvAttr.IsPto)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PTO.ToString());
            }
            else if (inv.InvAttr.IsOptionClass)
            {
                strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OPTION.ToString());
            }
            else
            {
                strInvAttr = string.Empty;
            }

            xml.AddData(prefix + "InvAttr", strInvAttr);

            xml.AddData(prefix + "LeadTime", inv.IsPropertyNull("LeadTime") ? string.Empty : inv.LeadTime.ToString());

            xml.AddData(prefix + "EngineerFigNo", part.IsPropertyNull("BasEngineerFigNo") ? string.Empty : part.BasEngineerFigNo);
            xml.AddData(prefix + "ReplaceDate", inv.IsPropertyNull("SubDate") ? string.Empty : inv.SubDate.ToLongDateString());

            // Sixteen user fields, InvDefine_1 to InvDefine_16, read at indexes 1 to 16; a null
            // entry is written as empty text.
            for (int i = 1; i <= 16; i++)
            {
                xml.AddData(prefix + "InvDefine_" + i, (inv.InvDefined[i] == null ? string.Empty : inv.InvDefined[i]));
            }
        }

        protected void _AppendPartProperty(XmlDataCreator xml, PartRefItem part)
        {
            _AppendPartProperty(xml, part, string.Empty);
        }

        /// <summary>
        /// Row-based variant that emits the same field names as the PartRefItem overload. It reads
        /// columns InvCode, InvFree1 to InvFree10, InvDefine1 to InvDefine16 and the other named
        /// columns, so the row must have all of them.
        /// </summary>
        protected void _AppendPartProperty(XmlDataCreator xml, DataRow part, string prefix)
        {
            xml.AddData(prefix + "InvCode", part["InvCode"]);
            for (int i = 1; i <= 10; i++)
            {
                xml.AddData(prefix + "InvFree_" + i, part["InvFree" + i]);
            }
            xml.AddData(prefix + "InvAddCode", (part.IsNull("InvAddCode") ? string.Empty : part["InvAddCode"].ToString()));
            xml.AddData(prefix + "InvName", part["InvName"]);
            xml.AddData(prefix + "InvStd", (part.IsNull("InvStd") ? string.Empty : part["InvStd"].ToString()));
            xml.AddData(prefix + "UnitName", part["UnitName"]);
            string strInvAttr;
            // The InvAttr column holds a number. Values 1 to 7 each map to one EnumPartType
            // display string, and 6 gives OUTSOURCE, which the PartRefItem overload never
            // produces. Any other number gives empty text.
            switch (DataConvertor.ToInt16(part["InvAttr"]))
            {
                case 6:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OUTSOURCE.ToString());
                    break;
                case 3:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.MOM.ToString());
                    break;
                case 2:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.SELF.ToString());
                    break;
                case 1:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.BUY.ToString());
                    break;
                case 7:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PLAN.ToString());
                    break;
                case 5:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PTO.ToString());
                    break;
                case 4:
                    strInvAttr = e2d.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OPTION.ToString());
                    break;
                default:
                    strInvAttr = string.Empty;
                    break;
            }
            xml.AddData(prefix + "InvAttr", strInvAttr);
            xml.AddData(prefix + "EngineerFigNo", part.IsNull("EngineerFigNo") ? string.Empty : part["EngineerFigNo"].ToString());
            // LeadTime and the InvDefine columns are passed as raw column values with no null
            // check, unlike InvAddCode, InvStd and EngineerFigNo.
            xml.AddData(prefix + "LeadTime", part["LeadTime"]);
            // SubDate is cast only when it is not null; a value that is not a DateTime throws
            // InvalidCastException.
            xml.AddData(prefix + "ReplaceDate", part.IsNull("SubDate") ? string.Empty : ((DateTime)part["SubDate"]).ToLongDateString());
            for (int i = 1; i <= 16; i++)
            {
                xml.AddData(prefix + "InvDefine_" + i, part["InvDefine" + i]);
            }
        }

        protected void _AppendPartProperty(XmlDataCreator xml, DataRow part)
        {
            _AppendPartProperty(xml, part, string.Empty);
        }

        /// <summary>
        /// Writes one component row's fields with fixed names and no prefix. Enum columns are shown
        /// as display text, and dates use the short form.
        /// </summary>
        protected void _AppendBomComponentProperty(XmlDataCreator xml, DataRow cmpRow)
        {
            xml.AddData("SortSeq", cmpRow["SortSeq"]);
            xml.AddData("OpSeq", cmpRow["OpSeq"]);

            // Values are unboxed as decimal and rounded to m_scale, so these columns must hold
            // decimals or the cast throws.
            xml.AddData("BaseQtyN", Math.Round((decimal)cmpRow["BaseQtyN"], m_scale));
            xml.AddData("BaseQtyD", Math.Round((decimal)cmpRow["BaseQtyD"], m_scale));
            xml.AddData("CompScrap", cmpRow["CompScrap"]);
            // When AuxUnitName is null, the auxiliary fields are empty and PartUseQty is the Qty
            // column rounded to m_scale. Otherwise PartUseQty is the AQty column, written without
            // rounding.
            if (cmpRow.IsNull("AuxUnitName"))
            {
                xml.AddData("AuxUnitName", string.Empty);
                xml.AddData("ChangeRate", string.Empty);
                xml.AddData("AuxBaseQtyN", string.Empty);
                xml.AddData("AuxUseQty", string.Empty);
                xml.AddData("PartUseQty", Math.Round((decimal)cmpRow["Qty"], m_scale));
            }
            else
            {
                xml.AddData("AuxUnitName", cmpRow["AuxUnitName"]);
                xml.AddData("ChangeRate", cmpRow["ChangeRate"]);
                xml.AddData("AuxBaseQtyN", cmpRow["AuxBaseQtyN"]);
                xml.AddData("AuxUseQty", cmpRow["AuxQty"]);
                xml.AddData("PartUseQty", cmpRow["AQty"]);
            }
            // The numeric codes are cast to their enum types and written as display text through
            // e2d.
            xml.AddData("FVFlag", e2d.TransValue2Display(EnumDisplayType.EnumFVFlag, (EnumFVFlag)Convert.ToInt16(cmpRow["FVFlag"])));
            xml.AddData("WIPType", e2d.TransValue2Display(EnumDisplayType.EnumWIPType, (EnumWIPType)Convert.ToInt16(cmpRow["WIPType"])));
            xml.AddData("EffBegDate", ((DateTime)cmpRow["EffBegDate"]).ToShortDateString());
            xml.AddData("EffEndDate", ((DateTime)cmpRow["EffEndDate"]).ToShortDateString());
            xml.AddData("Offset", cmpRow["Offset"]);
            xml.AddData("PlanFactor", cmpRow["PlanFactor"]);
            // The flag column's text is mapped to display text through Enum_BoolType, and the same
            // is done for AccuCostFlag and OptionalFlag below.
            xml.AddData("ByProductFlag", e2d.TransStringValue2Display(EnumDisplayType.Enum_BoolType, cmpRow["ByProductFlag"].ToString()));
            // A null ProductType gives empty text; other values are converted to EnumProductType
            // and shown as display text.
            xml.AddData("ProductType", cmpRow.IsNull("ProductType") ? string.Empty
                    : e2d.TransValue2Display(EnumDisplayType.EnumProductType, (EnumProductType)DataConvertor.ToInt16(cmpRow["ProductType"])));
            xml.AddData("AccuCostFlag", e2d.TransStringValue2Display(EnumDisplayType.Enum_BoolType, cmpRow["AccuCostFlag"].ToString()));
            xml.AddData("OptionalFlag", e2d.TransStringValue2Display(EnumDisplayType.Enum_BoolType, cmpRow["OptionalFlag"].ToString()));
            xml.AddData("MutexRule", e2d.TransValue2Display(EnumDisplayType.EnumMutexRule, (EnumMutexRule)DataConvertor.ToInt16(cmpRow["MutexRule"])));
            xml.AddData("WhCode", cmpRow["WhCode"]);
            xml.AddData("WhName", cmpRow["WhName"]);
            xml.AddData("DeptCode", cmpRow["DrawDeptCode"]);
            xml.AddData("DeptName", cmpRow["DeptName"]);
            for (int i = 1; i <= 10; i++)
            {
                xml.AddData("Loc" + i, cmpRow["Loc" + i]);
            }
            xml.AddData("Remark", cmpRow["Remark"]);
            // A null ReplaceDate gives empty text; otherwise the short date form is written.
            xml.AddData("ReplaceDate", cmpRow.IsNull("ReplaceDate") ? string.Empty : ((DateTime)cmpRow["ReplaceDate"]).ToShortDateString());
            // ReplaceFlag is "*" when SubCount is above zero and empty otherwise; for example,
            // SubCount 2 gives "*" and 0 gives empty text.
            if (DataConvertor.ToInt16(cmpRow["SubCount"]) > 0)
                xml.AddData("ReplaceFlag", "*");
            else
                xml.AddData("ReplaceFlag", string.Empty);

            // Component user fields are numbered 22 to 37, which is sixteen fields, and are kept
            // apart from the parent's Define_1 to Define_16.
            for (int i = 22; i <= 37; i++)
            {
                xml.AddData("Define_" + i, cmpRow["Define" + i]);
            }
        }

        protected void _AppendBomParentProperty(XmlDataCreator xml, DataRow parentRow)
        {
            // ParentUseQty is written on every call, even when there is no parent row.
            xml.AddData("ParentUseQty", m_parentUseQty);
            // A null parentRow still produces every field, using empty text and a ParentScrap of
            // "0", so the output has the same set of fields either way.
            if (parentRow != null)
            {
                xml.AddData("Version", parentRow["Version"]);
                xml.AddData("VersionDesc", parentRow["VersionDesc"]);
                xml.AddData("VersionEffDate", ((DateTime)parentRow["VersionEffDate"]).ToShortDateString());
                xml.AddData("ParentScrap", parentRow["ParentScrap"]);
                for (int i = 1; i <= 16; i++)
                {
                    xml.AddData("Define_" + i, (parentRow.IsNull("Define" + i) ? string.Empty : parentRow["Define" + i]));
                }
                // The Status column is shown through the EnumRoutingState display mapping.
                xml.AddData("Status", e2d.TransValue2Display(EnumDisplayType.EnumRoutingState, (EnumRoutingState)DataConvertor.ToInt16(parentRow["Status"])));
            }
            else
            {
                xml.AddData("Version", string.Empty);
                xml.AddData("VersionDesc", string.Empty);
                xml.AddData("VersionEffDate", string.Empty);
                xml.AddData("ParentScrap", "0");
                for (int i = 1; i <= 16; i++)
                {
                    xml.AddData("Define_" + i, string.Empty);
                }
                xml.AddData("Status", string.Empty);
            }
            // ApplyCode and ApplySeq are checked separately, so either one can be empty while the
            // row exists.
            if (parentRow != null && !parentRow.IsNull("ApplyCode"))
            {
                xml.AddData("ApplyCode", parentRow["ApplyCode"]);
            }
            else
            {
                xml.AddData("ApplyCode", string.Empty);
            }
            if (parentRow != null && !parentRow.IsNull("ApplySeq"))
            {
                xml.AddData("ApplySeq", parentRow["ApplySeq"]);
            }
            else
            {
                xml.AddData("ApplySeq", string.Empty);
            }
        }

        # endregion
    }
}
