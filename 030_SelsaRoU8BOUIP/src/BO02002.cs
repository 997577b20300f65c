/*
 * Exposes a COM object that looks up a part by inventory code and ten free items, loads a BOM
 * DataSet for it through BOMExecutor, and renders the results as XML for client script.
 * SetConditionValue parses the pipe-separated input and resolves the part id. It then stores the
 * effective date, plan flag and status filter in fields and calls LoadData, which fills the shared
 * DataSet __ds. GetHeadXML describes the resolved part. GetTreeViewXML makes one pass over the
 * "Bom" table that builds both the tree XML and the detail XML, and caches the detail text for
 * GetDetailXML. GetComponentSubXML lists the "Compsub" rows that belong to one Bom row.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIP.Schema;
namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// ClassInterface(ClassInterfaceType.AutoDual)用以添加dll的一个classinterface
    /// 以便客户端的vbs脚本调用
    /// </summary>
    [Guid("367FF57D-02EE-45b6-ABFC-0428ADC537E5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("SelsaRo.U8.BO.UIP.BO02002")]

    public class BO02002 : SelsaRo.U8.WELNOREN.DP.DPObject, IBO02000
    {
        /// <summary>
        /// Separates the input fields of SetConditionValue; it also separates the part id from the
        /// version or ident code in the tree's Data attribute.
        /// </summary>
        private const char ccSplit = '|';
        /// <summary>
        /// Joins the fields of the string SetConditionValue returns, for example "42&amp;A01
        /// Bolt&amp;Bolt M8".
        /// </summary>
        private const string csJoin = "&";
        private string __invCode = "";
        /// <summary>
        /// Holds the ten free-item values taken from input segments 1 to 10; they are passed with
        /// __invCode to resolve the part id.
        /// </summary>
        private string[] __free = new string[10];
        /// <summary>
        /// These are filter values that LoadData reads from the fields rather than from parameters.
        /// Only SetConditionValue changes them, so a direct LoadData call uses Today, 0 and three
        /// zeros unless an earlier call set them.
        /// </summary>
        private DateTime __EffDate = System.DateTime.Today;
        private int __planFlag = 0;
        private int[] __status = new int[3];
        private DataSet __ds;
        /// <summary>
        /// Stays -1 until a part is resolved. Any value below 1 makes LoadData clear __ds and makes
        /// GetHeadXML emit no row.
        /// </summary>
        private int __partId = -1;
        /// <summary>
        /// Sets the decimal places for BaseQtyN, BaseQtyD and PartUseQty in the detail XML. It is 0
        /// until SetConditionValue reads it, so quantities round to whole numbers before then.
        /// </summary>
        private int __scale;

        /// <summary>
        /// Both are filled together by __GetNextLevelInfo; GetDetailXML only returns the cached
        /// detail text.
        /// </summary>
        private string __treeXML = "";
        private string __detailXML = "";

        public BO02002()
            : base("BO")
        { }

        /// <summary>
        /// 具体业务逻辑的调用入口===>
        /// </summary>
        /// <param name="value">1)零部件信息1|零部件信息2...
        /// 以 & 拼接返回零部件id, 以 | 为零部件的分隔符</param>
        /// <returns>
        /// 设置参数，返回错误描述字符串
        /// </returns>
        public string SetConditionValue(string value)
        {
            string[] tSegments = null;
            string tData = value;
            // The input needs at least 16 segments: the code, ten free items, the date, the plan
            // flag and three status values. With fewer, indexing throws IndexOutOfRangeException
            // at the first missing position.
            tSegments = tData.Split(ccSplit);
            this.__invCode = tSegments[0];
            for (int i = 0; i < 10; i++)
            {
                this.__free[i] = tSegments[i + 1];
            }
            // The part is resolved from the code and the free items. A result below 1 returns
            // "-1&" early, and the date, flag and status fields keep their values from the
            // previous call.
            __partId = BASExecutor.BFPart_GetIdByInvFree(__invCode, __free, this);

            if (__partId < 1)
            {
                this.__ds = null;
                return "-1&";//"参数设置失败";
            }
            // The scale is read before the part-validity check, so it is refreshed even when the
            // method then returns "-1&".
            __scale = BASExecutor.BFScale_GetScale(this);
            PartRefItem __part = PartRef.Instance[__partId];
            if ( PartRef.Instance.IsInvalidRefItem(__part) )
            {
                this.__ds = null;
                return "-1&";//"参数设置失败";
            }

            // These fields must be stored before LoadData runs at the end, because LoadData takes
            // its filter from them. Convert throws FormatException on text it cannot parse.
            __EffDate = Convert.ToDateTime(tSegments[11]);
            __planFlag = Convert.ToInt16(tSegments[12]);
            __status[0] = Convert.ToInt16(tSegments[13]);
            __status[1] = Convert.ToInt16(tSegments[14]);
            __status[2] = Convert.ToInt16(tSegments[15]);

            // Builds "InvCode InvName&InvName InvStd". For code A01, name Bolt and spec M8 this
            // gives "A01 Bolt&Bolt M8"; with no spec it gives "A01 Bolt&Bolt " with a trailing
            // space.
            string retData = __part.Inventory.InvCode + " " + __part.Inventory.InvName + csJoin; //存货编码
            retData += __part.Inventory.InvName + " ";
            if (!__part.Inventory.IsPropertyNull("InvStd"))
                retData += __part.Inventory.InvStd;//存货规格

            // On success the part id is prefixed, for example "42&A01 Bolt&Bolt M8". When no
            // DataSet comes back, the descriptive text is kept but the result starts with "-1".
            if (LoadData(__partId.ToString()))
                return __partId.ToString() + csJoin + retData;
            return "-1"+csJoin + retData;
        }

        /// <summary>
        /// 获取后续的结果集===>
        /// </summary>
        /// <param name="value">参数1[&参数2][&参数3]...</param>
        /// <returns>结果集填充数据</returns>
        public bool LoadData(string value)
        {
            // Overwrites __partId, so later GetHeadXML calls describe this id. A non-numeric value
            // throws FormatException before any state changes.
            this.__partId = Convert.ToInt32(value);
            if (this.__partId < 1)
            {
                this.__ds = null;
            }
            else
            {
                try
                {
                    // The result becomes the shared state that __GetNextLevelInfo and
                    // GetComponentSubXML read; those methods index tables named "Bom" and
                    // "Compsub" in it.
                    this.__ds = BOMExecutor.BFBom_BO02002ParentByComponentId(__partId, __EffDate, __planFlag, __status, this);
                }
                catch (UFArgumentException aUFArgEx)
                {
                    // Argument errors are rethrown as a runtime exception with the original as the
                    // inner exception. Other exception types pass through unchanged and leave __ds
                    // as it was.
                    throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFBom_BO02002ParentByComponentId!", aUFArgEx);
                }
            }
            // The result is true exactly when __ds is non-null. An id below 1 always gives false.
            return (null != this.__ds);
        }

        /// <summary>
        /// 取零部件XML===>
        /// </summary>
        /// <returns></returns>
        public string GetHeadXML()
        {
            IDisplayEnumService loDisp = DefaultDisplayEnumService.Instance;
            // Uses __partId as last set by SetConditionValue or LoadData. For an invalid item no
            // row is appended, but the output is still wrapped in the "BO02002Head" schema with an
            // empty data section.
            PartRefItem __part = PartRef.Instance[__partId];
            StringBuilder sXml = new StringBuilder("");

            if (PartRef.Instance.IsValidRefItem(__part))
            {
                sXml.Append("<z:row InvCode=\"" + __ReplaceXMLInvalidChar(__part.InvCode) + "\" ");
                if(__part.Inventory.IsPropertyNull("InvAddCode"))
                    sXml.Append("InvAddCode=\"\" ");
                else
                    sXml.Append("InvAddCode=\"" + __ReplaceXMLInvalidChar(__part.Inventory.InvAddCode) + "\" ");
                sXml.Append("InvName=\"" + __ReplaceXMLInvalidChar(__part.Inventory.InvName) + "\" ");
                if (__part.Inventory.IsPropertyNull("InvStd"))
                    sXml.Append("InvStd=\"\" ");
                else
                    sXml.Append("InvStd=\"" + __ReplaceXMLInvalidChar(__part.Inventory.InvStd) + "\" ");
                sXml.Append("UnitName=\"" + __ReplaceXMLInvalidChar(__part.Inventory.ComMetricUnit.UnitName) + "\" ");
                // The first flag that is set wins, checked in this order. For example, a part that
                // is both IsPur and IsPlan is shown as Purchase. When none is set, InvAttr is
                // empty.
                if (__part.Inventory.InvAttr.IsMom)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.MPS_MO.ToString()) + "\" ");
                else if (__part.Inventory.InvAttr.IsSub)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Subcontract.ToString()) + "\" ");
                else if (__part.Inventory.InvAttr.IsPur)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Purchase.ToString()) + "\" ");
                else if (__part.Inventory.InvAttr.IsPlan)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Plan.ToString()) + "\" ");
                else if (__part.Inventory.InvAttr.IsPto)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Package.ToString()) + "\" ");
                else if (__part.Inventory.InvAttr.IsOptionClass)
                    sXml.Append("InvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OptionClass.ToString()) + "\" ");
                else
                    sXml.Append("InvAttr=\"\" ");
                sXml.Append("LeadTime=\"" + __part.Inventory.LeadTime.ToString() + "\" ");
                if (__part.IsPropertyNull("BasEngineerFigNo"))
                    sXml.Append("EngineerFigNo=\"\" ");
                else
                    sXml.Append("EngineerFigNo=\"" + __ReplaceXMLInvalidChar(__part.BasEngineerFigNo) + "\" ");
                // ToLongDateString formats with the current culture, so the text of ReplaceDate
                // depends on the machine settings.
                if (!__part.Inventory.IsPropertyNull("SubDate"))
                    sXml.Append("ReplaceDate=\"" + __part.Inventory.SubDate.ToLongDateString() + "\" ");
                else
                    sXml.Append("ReplaceDate=\"\" ");
                // PartFreeItems is indexed 1 to 10 and InvDefined 1 to 16, matching the numeric
                // suffixes of the attribute names.
                for (int i = 1; i <= 10; i++)
                {
                    sXml.Append("InvFree_" + i.ToString() + "=\"");
                    sXml.Append(__ReplaceXMLInvalidChar(__part.PartFreeItems[i]) + "\" ");
                }
                for (int i = 1; i <= 16; i++)
                {
                    sXml.Append("InvDefine_" + i.ToString() + "=\"");
                    sXml.Append(__ReplaceXMLInvalidChar(__part.Inventory.InvDefined[i]) + "\" ");
                }
                sXml.Append("editprop=\"\"/>");
            }
            
            return this.__GetVoucherXML("BO02002Head", sXml.ToString());
        }

        /// <summary>
        /// 取层日期信息XML === >
        /// </summary>
        /// <returns></returns>
        public string GetTreeViewXML()
        {
            // Each call re-renders from the current __ds and, as a side effect, refreshes
            // __detailXML. It must therefore run before GetDetailXML.
            __treeXML = "";
            __GetNextLevelInfo();
            return __treeXML;
        }

        /// <summary>
        /// 取明细信息XML === >
        /// </summary>
        /// <returns></returns>
        public string GetDetailXML()
        {
            // Returns the text from the last GetTreeViewXML call. Before any such call it is an
            // empty string, and after a new LoadData it stays stale until GetTreeViewXML runs
            // again.
            return __detailXML;
        }

        /// <summary>
        /// 取替代件XML===>
        /// </summary>
        /// <returns></returns>
        public string GetComponentSubXML(int row, string orderby)
        {
            IDisplayEnumService loDisp = DefaultDisplayEnumService.Instance;
            // row is 1-based, the same numbering as OrgRowNo in the detail XML, so row 1 reads
            // Rows[0]. This needs a non-null __ds and a row in range.
            DataRow row1 = __ds.Tables["Bom"].Rows[row - 1];
            StringBuilder sXml = new StringBuilder();
            // Unlike the head and detail output, this is not wrapped by __GetVoucherXML. It is a
            // plain ufinterface element containing Row elements.
            sXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
            int bomid = (int)row1["BomId"];
            string rowFilter = " BomId = " + bomid.ToString();
            // Keeps only current Compsub rows whose BomId matches the chosen Bom row, ordered by
            // orderby used as a DataView sort expression. An empty orderby leaves the table order.
            DataView dv = new DataView(this.__ds.Tables["Compsub"], rowFilter, orderby, DataViewRowState.CurrentRows);
            for (int i = 0; i < dv.Count; i++)
            {
                row1 = dv[i].Row;
                sXml.Append("<Row ");
                sXml.Append("InvCode=\"" + __ReplaceXMLInvalidChar(row1["InvCode"]) + "\" ");
                for (int j = 1; j <= 10; j++)
                {
                    sXml.Append("InvFree_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["InvFree" + j.ToString()]) + "\" ");
                }
                if (row1.IsNull("InvAddCode"))
                    sXml.Append("InvAddCode=\"\" ");
                else
                    sXml.Append("InvAddCode=\"" + __ReplaceXMLInvalidChar(row1["InvAddCode"]) + "\" ");
                sXml.Append("InvName=\"" + __ReplaceXMLInvalidChar(row1["InvName"]) + "\" ");
                if (row1.IsNull("InvStd"))
                    sXml.Append("InvStd=\"\" ");
                else
                    sXml.Append("InvStd=\"" + __ReplaceXMLInvalidChar(row1["InvStd"]) + "\" ");
                if (row1.IsNull("EngineerFigNo"))
                    sXml.Append("EngineerFigNo=\"\" ");
                else
                    sXml.Append("EngineerFigNo=\"" + __ReplaceXMLInvalidChar(row1["EngineerFigNo"]) + "\" ");
                sXml.Append("UnitName=\"" + __ReplaceXMLInvalidChar(row1["UnitName"]) + "\" ");
                sXml.Append("Sequence=\"" + row1["Sequence"].ToString() + "\" ");
                if (row1.IsNull("Factor"))
                    sXml.Append("Factor=\"\" ");
                else
                    sXml.Append("Factor=\"" + decimal.Round((decimal)row1["Factor"], 3).ToString() + "\" ");
                if (row1.IsNull("EffBegDate"))
                    sXml.Append("EffBegDate=\"\" ");
                else
                    sXml.Append("EffBegDate=\"" + ((DateTime)row1["EffBegDate"]).ToShortDateString() + "\" ");
                if (row1.IsNull("EffEndDate"))
                    sXml.Append("EffEndDate=\"\" ");
                else
                    sXml.Append("EffEndDate=\"" + ((DateTime)row1["EffEndDate"]).ToShortDateString() + "\" ");
                // The raw ReplaceFlag value is turned into a string and mapped to its
                // Enum_BoolType display text.
                sXml.Append("ReplaceFlag=\"" + loDisp.TransStringValue2Display(EnumDisplayType.Enum_BoolType, row1["ReplaceFlag"].ToString()) + "\" ");
                // Reads the columns Define22 through Define37, sixteen in all, with attribute
                // names that keep the same numbers.
                for (int j = 22; j <= 37; j++)
                {
                    sXml.Append("Define_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["Define" + j.ToString()]) + "\" ");
                }
                for (int j = 1; j <= 16; j++)
                {
                    sXml.Append("InvDefine_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["InvDefine" + j.ToString()]) + "\" ");
                }
                sXml.Append(" />");
            }

            sXml.Append("</ufinterface>");
            return sXml.ToString();
        }

        public DateTime GetVersiontEffDate()
        {
            // Always returns today's date; the stored __EffDate is not used here.
            return System.DateTime.Today;
        }

        #region   取非根零部件所有直接子件

        /// <summary>
        /// 取非根零部件所有直接子件
        /// </summary>
        private void __GetNextLevelInfo()
        {
            IDisplayEnumService loDisp = DefaultDisplayEnumService.Instance;
            StringBuilder sXml = new StringBuilder();
            StringBuilder sTreeXml = new StringBuilder();

            sTreeXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");

            // When __ds is null, the tree is an empty ufinterface element and the detail is the
            // schema wrapper with no rows.
            if ((__ds != null))
            {
                int rcnt = __ds.Tables["Bom"].Rows.Count;
                // i counts from 1 so that OrgRowNo matches the row argument that
                // GetComponentSubXML expects.
                for (int i = 1; i <= rcnt; i++)
                {
                    DataRow row1 = __ds.Tables["Bom"].Rows[i - 1];
                    sXml.Append("<z:row ");
                    sTreeXml.Append("<Row ");
                    sXml.Append("DInvCode=\"" + __ReplaceXMLInvalidChar(row1["InvCode"]) + "\" ");
                    sXml.Append("OrgRowNo=\"" + i.ToString() + "\" ");
                    // The Label attribute is left open here and closed after the name is appended,
                    // so the tree appends must keep this order. For example, InvCode A01 and
                    // InvName Bolt give Label="A01 Bolt".
                    sTreeXml.Append("Label=\"" + __ReplaceXMLInvalidChar(row1["InvCode"]));
                    if (row1.IsNull("InvAddCode"))
                        sXml.Append("DInvAddCode=\"\" ");
                    else
                        sXml.Append("DInvAddCode=\"" + __ReplaceXMLInvalidChar(row1["InvAddCode"]) + "\" ");
                    sXml.Append("DInvName=\"" + __ReplaceXMLInvalidChar(row1["InvName"]) + "\" ");
                    sTreeXml.Append(" " + __ReplaceXMLInvalidChar(row1["InvName"]) + "\" ");
                    // ToolTip also stays open until its quote is closed after the Version check,
                    // giving ToolTip="Bolt " with a trailing space.
                    sTreeXml.Append("ToolTip=\"" + __ReplaceXMLInvalidChar(row1["InvName"]) + " ");
                    if (row1.IsNull("InvStd"))
                        sXml.Append("DInvStd=\"\" ");
                    else
                        sXml.Append("DInvStd=\"" + __ReplaceXMLInvalidChar(row1["InvStd"]) + "\" ");
                    for (int j = 1; j <= 10; j++)
                    {
                        sXml.Append("DInvFree_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["InvFree" + j.ToString()]) + "\" ");
                    }
                    sXml.Append("DUnitName=\"" + __ReplaceXMLInvalidChar(row1["UnitName"]) + "\" ");
                    // Several columns are read without a null check. DBNull prints as an empty
                    // string through ToString, so those attributes come out empty.
                    sXml.Append("DEngineerFigNo=\"" + __ReplaceXMLInvalidChar(row1["EngineerFigNo"]) + "\" ");
                    if (row1.IsNull("Version"))
                        sXml.Append("Version=\"\" ");
                    else
                        sXml.Append("Version=\"" + row1["Version"].ToString() + "\" ");
                    sTreeXml.Append("\" ");
                    if (row1.IsNull("VersionDesc"))
                        sXml.Append("VersionDesc=\"\" ");
                    else
                        sXml.Append("VersionDesc=\"" + __ReplaceXMLInvalidChar(row1["VersionDesc"]) + "\" ");
                    if (row1.IsNull("VersionEffDate"))
                        sXml.Append("VersionEffDate=\"\" ");
                    else
                        sXml.Append("VersionEffDate=\"" + Convert.ToDateTime(row1["VersionEffDate"].ToString()).ToShortDateString() + "\" ");
                    if (row1.IsNull("Status"))
                        sXml.Append("Status=\"\" ");
                    else
                        sXml.Append("Status=\"" + loDisp.TransValue2Display(EnumDisplayType.EnumRoutingState, (EnumRoutingState)Convert.ToInt16(row1["Status"])) + "\" ");
                    sXml.Append("PartId=\"" + row1["PartId"].ToString() + "\" ");
                    // Data holds "PartId|Version". When Version is null it holds
                    // "PartId|IdentCode", or "PartId|" when both are null. For example, PartId 57
                    // with no version and IdentCode X gives "57|X".
                    sTreeXml.Append("Data=\"" + row1["PartId"].ToString() + ccSplit);
                    if (row1.IsNull("Version"))
                    {
                        if (!row1.IsNull("IdentCode"))
                            sTreeXml.Append(__ReplaceXMLInvalidChar(row1["IdentCode"]) + "\" ");
                        else
                            sTreeXml.Append("\" ");
                    }
                    else
                    {
                        sTreeXml.Append(row1["Version"].ToString() + "\" ");
                    }
                    sXml.Append("ParentScrap=\"" + row1["ParentScrap"].ToString() + "\" ");
                    // The InvAttr column is compared with the enum's integer values, and an
                    // unknown code gives an empty DInvAttr. Unlike the head XML, ATO is handled
                    // here.
                    switch (Convert.ToInt16(row1["InvAttr"]))
                    {
                        case (int)EnumPartType.ATO:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.ATO.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.MPS_MO:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.MPS_MO.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.Subcontract:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Subcontract.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.Purchase:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Purchase.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.Plan:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Plan.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.Package:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Package.ToString()) + "\" ");
                            break;
                        case (int)EnumPartType.OptionClass:
                            sXml.Append("DInvAttr=\"" + loDisp.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OptionClass.ToString()) + "\" ");
                            break;
                        default:
                            sXml.Append("DInvAttr=\"\" ");
                            break;
                    }
                    sXml.Append("DLeadTime=\"" + row1["LeadTime"].ToString() + "\" ");
                    for (int j = 1; j <= 16; j++)
                    {
                        sXml.Append("DInvDefine_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["InvDefine" + j.ToString()]) + "\" ");
                    }
                    sXml.Append("SortSeq=\"" + row1["SortSeq"].ToString() + "\" ");
                    if (row1.IsNull("OpSeq"))
                        sXml.Append("OpSeq=\"\" ");
                    else
                        sXml.Append("OpSeq=\"" + row1["OpSeq"].ToString() + "\" ");
                    // Rounds to __scale with the to-even midpoint rule. With scale 2, 2.3456
                    // becomes 2.35 and 1.005 becomes 1.00.
                    sXml.Append("BaseQtyN=\"" + decimal.Round((decimal)row1["BaseQtyN"], __scale).ToString() + "\" ");
                    sXml.Append("BaseQtyD=\"" + decimal.Round((decimal)row1["BaseQtyD"], __scale).ToString() + "\" ");
                    sXml.Append("CompScrap=\"" + row1["CompScrap"].ToString() + "\" ");
                    // Without an auxiliary unit, the aux attributes are empty and PartUseQty is
                    // the rounded Qty. With one, ChangeRate, AuxBaseQtyN, AuxQty and AQty are
                    // written as stored, without rounding or escaping.
                    if (row1.IsNull("AuxUnitName"))
                    {
                        sXml.Append("AuxUnitName=\"\" ");
                        sXml.Append("ChangeRate=\"\" ");
                        sXml.Append("AuxBaseQtyN=\"\" ");
                        sXml.Append("AuxUseQty=\"\" ");
                        sXml.Append("PartUseQty=\"" + decimal.Round((decimal)row1["Qty"], __scale).ToString() + "\" ");
                    }
                    else
                    {
                        sXml.Append("AuxUnitName=\"" + __ReplaceXMLInvalidChar(row1["AuxUnitName"]) + "\" ");
                        sXml.Append("ChangeRate=\"" + row1["ChangeRate"] + "\" ");
                        sXml.Append("AuxBaseQtyN=\"" + row1["AuxBaseQtyN"] + "\" ");
                        sXml.Append("AuxUseQty=\"" + row1["AuxQty"] + "\" ");
                        sXml.Append("PartUseQty=\"" + row1["AQty"] + "\" ");
                    }
                    sXml.Append("FVFlag=\"" + loDisp.TransValue2Display(EnumDisplayType.EnumFVFlag, (EnumFVFlag)Convert.ToInt16(row1["FVFlag"])) + "\" ");
                    if (row1.IsNull("WIPType"))
                        sXml.Append("WIPType=\"\" ");
                    else
                        sXml.Append("WIPType=\"" + loDisp.TransValue2Display(EnumDisplayType.EnumWIPType, (EnumWIPType)Convert.ToInt16(row1["WIPType"])) + "\" ");
                    sXml.Append("EffBegDate=\"" + Convert.ToDateTime(row1["EffBegDate"].ToString()).ToShortDateString() + "\" ");
                    sXml.Append("EffEndDate=\"" + Convert.ToDateTime(row1["EffEndDate"].ToString()).ToShortDateString() + "\" ");
                    if (row1.IsNull("Offset"))
                        sXml.Append("Offset=\"\" ");
                    else
                        sXml.Append("Offset=\"" + row1["Offset"].ToString() + "\" ");
                    // A null plan factor is shown as 100.
                    if (row1.IsNull("PlanFactor"))
                        sXml.Append("PlanFactor=\"100\" ");
                    else
                        sXml.Append("PlanFactor=\"" + row1["PlanFactor"].ToString() + "\" ");
                    sXml.Append("ByProductFlag=\"" + loDisp.TransStringValue2Display(EnumDisplayType.Enum_BoolType, row1["ByProductFlag"].ToString()) + "\" ");
                    if (row1.IsNull("ProductType"))
                        sXml.Append("ProductType=\"\" ");
                    else
                        sXml.Append("ProductType=\"" + loDisp.TransValue2Display(EnumDisplayType.EnumProductType, (EnumProductType)Convert.ToInt16(row1["ProductType"])) + "\" ");
                    if (row1.IsNull("AccuCostFlag"))
                        sXml.Append("AccuCostFlag=\"\" ");
                    else
                        sXml.Append("AccuCostFlag=\"" + loDisp.TransStringValue2Display(EnumDisplayType.Enum_BoolType, row1["AccuCostFlag"].ToString()) + "\" ");
                    if (row1.IsNull("OptionalFlag"))
                        sXml.Append("OptionalFlag=\"\" ");
                    else
                        sXml.Append("OptionalFlag=\"" + loDisp.TransStringValue2Display(EnumDisplayType.Enum_BoolType, row1["OptionalFlag"].ToString()) + "\" ");
                    if (row1.IsNull("MutexRule"))
                        sXml.Append("MutexRule=\"\" ");
                    else
                        sXml.Append("MutexRule=\"" + loDisp.TransValue2Display(EnumDisplayType.EnumMutexRule, (EnumMutexRule)Convert.ToInt16(row1["MutexRule"])) + "\" ");
                    if (row1.IsNull("WhCode"))
                        sXml.Append("WhCode=\"\" ");
                    else
                        sXml.Append("WhCode=\"" + __ReplaceXMLInvalidChar(row1["WhCode"]) + "\" ");
                    if (row1.IsNull("WhName"))
                        sXml.Append("WhName=\"\" ");
                    else
                        sXml.Append("WhName=\"" + __ReplaceXMLInvalidChar(row1["WhName"]) + "\" ");
                    // The DeptCode attribute is filled from the DrawDeptCode column.
                    if (row1.IsNull("DrawDeptCode"))
                        sXml.Append("DeptCode=\"\" ");
                    else
                        sXml.Append("DeptCode=\"" + __ReplaceXMLInvalidChar(row1["DrawDeptCode"]) + "\" ");
                    if (row1.IsNull("DeptName"))
                        sXml.Append("DeptName=\"\" ");
                    else
                        sXml.Append("DeptName=\"" + __ReplaceXMLInvalidChar(row1["DeptName"]) + "\" ");
                    for (int j = 1; j <= 10; j++)
                    {
                        if (row1.IsNull("Loc" + j.ToString()))
                            sXml.Append("Loc" + j.ToString() + "=\"\" ");
                        else
                            sXml.Append("Loc" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["Loc" + j.ToString()]) + "\" ");
                    }
                    if (row1.IsNull("Remark"))
                        sXml.Append("Remark=\"\" ");
                    else
                        sXml.Append("Remark=\"" + __ReplaceXMLInvalidChar(row1["Remark"]) + "\" ");
                    for (int j = 22; j <= 37; j++)
                    {
                        sXml.Append("Define_" + j.ToString() + "=\"" + __ReplaceXMLInvalidChar(row1["Define" + j.ToString()]) + "\" ");
                    }
                    // An asterisk marks rows whose SubCount is positive; the other rows get an
                    // empty ReplaceFlag.
                    if (Convert.ToInt16(row1["SubCount"]) > 0)
                        sXml.Append("ReplaceFlag=\"*\" ");
                    else
                        sXml.Append("ReplaceFlag=\"\" ");
                    sXml.Append("NextLevelCount=\"" + row1["NextLevelCount"].ToString() + "\" ");
                    // NextLevelCount is written to both the detail and the tree row.
                    sTreeXml.Append(" NextLevelCount=\"" + row1["NextLevelCount"].ToString() + "\" ");
                    sXml.Append(" editprop=\"\"/>");
                    sTreeXml.Append(" editprop=\"\"/>");
                }
            }
            sTreeXml.Append("</ufinterface>");
            // The detail is wrapped with the "BO02002Detail" schema and cached, while the tree
            // text is stored as built.
            __detailXML = __GetVoucherXML("BO02002Detail", sXml.ToString());
            __treeXML = sTreeXml.ToString();
        }

        #endregion

        #region 和XML有关的Functions

        /// <summary>
        /// 根据Schema和数据，组织为XML结构
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns></returns>
        private string __GetVoucherXML(string schemaName, string dataXml)
        {
            // Concatenates SchemaHead, the schema read for "BO" and schemaName, the data between
            // rs:data tags, and a closing xml tag. dataXml is inserted verbatim, so callers must
            // have escaped its values already.
            StringBuilder xmlText = new StringBuilder(SchemaReader.SchemaHead);
            xmlText.Append(SchemaReader.ReadSchema("BO", schemaName));
            xmlText.Append("\r\n<rs:data>");
            xmlText.Append("\r\n" + dataXml);
            xmlText.Append("\r\n</rs:data>");
            xmlText.Append("\r\n</xml>");
            return xmlText.ToString();
        }

        /// <summary>
        /// 替换XML特殊字符
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string __ReplaceXMLInvalidChar(object text)
        {
            // DBNull.ToString gives an empty string, so null column values become empty
            // attributes. Trim drops surrounding whitespace, turning " A01 " into "A01". A null
            // reference passed in throws NullReferenceException.
            string txt = text.ToString().Trim();
            //各个字符串应遵循xml字符串语法规格
            txt = txt.Replace("&", "&amp;");
            // The '&' is replaced first. If it came later, the '&' inside the entities added by
            // these lines would be escaped a second time, for example "&lt;" would become
            // "&amp;lt;".
            txt = txt.Replace("'", "&apos;");
            // For example, Tom & "Jo" <x> becomes Tom &amp; &quot;Jo&quot; &lt;x&gt;.
            txt = txt.Replace("\"", "&quot;");
            txt = txt.Replace("<", "&lt;");
            txt = txt.Replace(">", "&gt;");

            return txt;
        }
        #endregion

    }
}
