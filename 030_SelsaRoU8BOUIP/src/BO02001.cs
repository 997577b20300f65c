/*
 * Serves a BOM view for one inventory item. It resolves the item from a pipe-delimited condition
 * string and finds a standard BOM by version, or by effective date and status. It then turns the
 * loaded DataSet into XML for a header, a detail grid, a tree and a substitute list.
 * SetConditionValue or LoadData must run first, because they fill the shared fields (above all
 * __partId, __bomId and __bomDS) that the later methods read. GetTreeViewXML builds the tree and
 * detail XML in one pass, and GetComponentSubXML takes the 1-based row numbers that the detail XML
 * carries as OrgRowNo. A null __bomDS means no BOM was found, and the XML methods then write blank
 * attributes or no rows.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.BO.UIP
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("FB5FF930-2415-40b3-ABC6-74A637A95404"), ProgId("SelsaRo.U8.BO.UIP.BO02001")]
    public class BO02001 : DPObject, IBO02000
    {
        /// <summary>
        /// The module code "BO" given to the base is the same one __GetVoucherXML passes to
        /// SchemaReader.ReadSchema.
        /// </summary>
        public BO02001() : base("BO")
        {

        }
		#region 私有变量

		/// <summary>
		/// Separates the fields of every condition string parsed here, of the
		/// partId|version|qty|flag strings built here, and of each tree node's Data value.
		/// </summary>
		private const char ccSplit = '|';
		/// <summary>
		/// Separates the data part from the display text in the strings SetConditionValue returns;
		/// the display text itself also holds one csJoin between name and specification.
		/// </summary>
		private const string csJoin = "&";
        int __planFlag;			//展开类型：1物料版本;2版次;3时间;9计划BOM
        string __invCode = "";		//查询物料的编码
        /// <summary>
        /// Indexes 0-9 hold free items 1-10, taken from positions 1-10 of the condition string and
        /// passed whole to the part lookup.
        /// </summary>
        string[] __free = new string[10];      //查询物料的自由项
        int __version = -1;            //查询的物料版本
        /// <summary>
        /// Used for the date-based BOM lookup whenever __version is -1, and passed to the BOM data
        /// load in every case.
        /// </summary>
        DateTime __versionEffDate = DateTime.Today;			//物料版本生成日期
        int __queryType = 1;    //展开方式：1单层、2多层、3最底层、4整体单层、5整体多层
		/// <summary>
		/// Any value below 1 means no BOM applies; BomId exposes it as a string.
		/// </summary>
		int __bomId = -1;			//BOMId
        /// <summary>
        /// Written by both SetConditionValue and LoadData, so whichever ran last decides which part
        /// GetHeadXML describes.
        /// </summary>
        int __partId = -1;          //料品ID
        /// <summary>
        /// Null whenever no BOM was found or the item was skipped; every XML builder checks it
        /// before reading the Parent or Component tables.
        /// </summary>
        DataSet __bomDS;       //查询到的BOM数据DATASET
        /// <summary>
        /// Starts at 1. LoadData forces it back to 1 for single-level queries, and GetHeadXML does
        /// the same when no BOM is loaded; otherwise LoadData takes it from the third field of its
        /// input.
        /// </summary>
        decimal __parentUseQty = 1;		//用料量
        /// <summary>
        /// Only __GetNextLevelInfo writes it, so it holds the result of the latest GetTreeViewXML
        /// call, or stays empty before the first one.
        /// </summary>
        string __detailXML = "";		//构造完的明细XML
        string __treeXML = "";		//构造完的树状图XML
        /// <summary>
        /// Decimal places for BaseQtyN, BaseQtyD and Qty. It is read once per SetConditionValue
        /// call, so the tree and detail builders rely on that call having run.
        /// </summary>
        int __scale;    //数量小数位数
        /// <summary>
        /// Written as the last field of every tree node's Data value, the same position LoadData
        /// checks as its expand flag.
        /// </summary>
        int __purExpand = 0;   //采购件展开标志，0：不展开采购件
                               //                 1：展开采购件
        int[] __status = new int[3];      //查询的BOM状态

		#endregion		
		/// <summary>
		/// 构造BOM数列
		/// </summary>
		/// <param name="value">条件字符串</param>
		/// <returns>第一个'&'之前的是构造BOM的参数，之后是构造后的结果</returns>
        public string SetConditionValue(string value)
        {
            string inputStr = value;
            // Expected layout: [0] inventory code, [1]-[10] free items, [11] version, [12] version
            // date, [13] query type, [14] plan flag, [15]-[17] statuses, [18] purchase expansion.
            // Fewer than 11 fields throws at once; fewer than 19 throws once the part resolves.
            string[] inputStrArray = inputStr.Split(ccSplit);
            __invCode = inputStrArray[0];
			for (int i = 0; i < 10; i++)
			{
				__free[i] = inputStrArray[i+1];
			}
            // The item code plus free items resolve to one part id; a result below 1 ends the call
            // with "-1&" and no display text.
            __partId = BASExecutor.BFPart_GetIdByInvFree(__invCode, __free, this);
            if (__partId < 1)
            {
                // Clearing the BOM state keeps later XML calls from showing the previous item's
                // BOM; fields from index 11 on are not parsed in this case and keep their earlier
                // values.
                __bomId = -1;
                __bomDS = null;
                return "-1&";
            }
            PartRefItem partRefItem = PartRef.Instance[__partId];
            // A part id can resolve yet map to an invalid reference item, which is treated like an
            // unknown part.
            if (PartRef.Instance.IsInvalidRefItem(partRefItem))
            {
                __bomId = -1;
                __bomDS = null;
                return "-1&";
            }
            string retStr = string.Empty;
            // Display text takes the form "code name&spec", for example "A01 Bolt&M8", with
            // nothing after the & when the spec is null.
            retStr = partRefItem.Inventory.InvCode + " " + partRefItem.Inventory.InvName + csJoin;
            if (!partRefItem.Inventory.IsPropertyNull("InvStd"))
            {
                retStr += partRefItem.Inventory.InvStd;
            }
            // Parsing happens only after the part is known, so a malformed version, date or flag
            // throws here rather than giving "-1&". The date goes through Convert.ToDateTime and
            // so follows the current culture's date format.
            __version = Convert.ToInt32(inputStrArray[11]);
            __versionEffDate = Convert.ToDateTime(inputStrArray[12]);
            this.__queryType = Convert.ToInt16(inputStrArray[13]);
            this.__planFlag = Convert.ToInt16(inputStrArray[14]);
            __status[0] = Convert.ToInt16(inputStrArray[15]);
            __status[1] = Convert.ToInt16(inputStrArray[16]);
            __status[2] = Convert.ToInt16(inputStrArray[17]);
            __purExpand = Convert.ToInt16(inputStrArray[18]);
            // Scale is fetched here, so it is current for the tree and detail rounding that
            // follows later.
            __scale = BASExecutor.BFScale_GetScale(this);
            // retStr1 keeps the display text, because retStr is rebuilt next as the data part.
            string retStr1 = retStr;
            // The data part is partId|version|useQty|False|purchasedFlag; with part 42, version -1
            // and the default quantity it starts "42|-1|1|False". __parentUseQty may still hold a
            // value set by an earlier LoadData call.
            retStr = __partId.ToString() + ccSplit + __version.ToString() + ccSplit + __parentUseQty.ToString() + ccSplit + "False";

            // The last field is 1 only for a part that is purchased and neither self-made nor
            // outsourced.
            if (!partRefItem.Inventory.InvAttr.IsMom && !partRefItem.Inventory.InvAttr.IsSub && partRefItem.Inventory.InvAttr.IsPur)
            {
                retStr = retStr + ccSplit + "1";
            }
            else
            {

                retStr = retStr + ccSplit + "0";
            }

            // A pure purchased item with purchase expansion turned off has no BOM to show. The
            // method returns "-1&" followed by the display text before any BOM lookup, and
            // __bomDS is cleared so no earlier BOM is shown.
            if (Convert.ToInt16(inputStrArray[18]) == 0
                && !partRefItem.Inventory.InvAttr.IsMom
                && !partRefItem.Inventory.InvAttr.IsSub
                && partRefItem.Inventory.InvAttr.IsPur)
            {
                __bomId = -1;
                __bomDS = null;
                return "-1&" + retStr1;
            }

            // Both branches return the same string, so whether a BOM was found shows afterwards in
            // BomId and the XML methods, not here. A full example result is "42|-1|1|False|0&A01
            // Bolt&M8".
            if (!__LoadData())
            {
                return retStr + csJoin + retStr1;
            }
            else
            {
                return retStr + csJoin + retStr1;
            }                          
        }

        /// <summary>
        /// Returns the current date; the date parsed by SetConditionValue is kept in
        /// __versionEffDate and is not returned here.
        /// </summary>
        public System.DateTime GetVersiontEffDate()
        {
            return System.DateTime.Today;
        }

        /// <summary>
        /// Reloads the BOM from a string read as [0] part id, [1] version marker, [2] use quantity
        /// and [4] expand flag, the shape of SetConditionValue's data part and of tree Data values.
        /// Returns true only when a BOM DataSet was loaded.
        /// </summary>
        public bool LoadData(string value)
        {
            string inputStr = value;
            string[] inputStrArray = inputStr.Split(ccSplit);
            this.__partId = Convert.ToInt32(inputStrArray[0]);
            // A non-positive id returns false without touching __bomId or __bomDS, so the
            // previously loaded BOM stays in place.
            if (__partId < 1)
            {
                return false;
            }
            // Single-level queries always use quantity 1; the other query types scale by the
            // quantity in field [2].
            if (Convert.ToInt16(__queryType) == 1)
            {
                __parentUseQty = 1;
            }
            else
            {
                __parentUseQty = Convert.ToDecimal(inputStrArray[2]);
            }
            PartRefItem p = PartRef.Instance[__partId];
            // Field [4] of 0 together with a purely purchased part skips the BOM lookup entirely.
            if (Convert.ToInt16(inputStrArray[4]) == 0
                && !p.Inventory.InvAttr.IsMom
                && !p.Inventory.InvAttr.IsSub
                && p.Inventory.InvAttr.IsPur)
            {
                __bomId = -1;
            }
            else if (Convert.ToDecimal(inputStrArray[1]) != -1)
            {
                // Field [1] only chooses the lookup: anything but -1 uses the stored __version,
                // and -1 uses __versionEffDate, both as last set by SetConditionValue. Tree Data
                // values always carry -1 here.
                __bomId = BOMExecutor.BFStandardBom_GetIdByParentVersionStatus(__partId, __version, __status, this);
            }
            else
            {
                __bomId = BOMExecutor.BFStandardBom_GetIdByParentDateStatus(__partId, __versionEffDate, __status, this);
            }
            if (__bomId < 1)
            {
                __bomDS = null;
            }
            else
            {
                // The BOM load takes the stored date, query type, plan flag and statuses along
                // with the quantity just set above.
                __bomDS = BOMExecutor.BFBom_BO02001ByBomId(__bomId, __partId, __versionEffDate, __queryType, __planFlag, __parentUseQty, __status, this);
            }
            return null != __bomDS;
        }

        /// <summary>
        /// 获得当前处理的bom id
        /// </summary>
        /// <returns></returns>
        public string BomId
        { 
            get {
                // A value below 1, such as "-1", means no BOM is loaded for the current part.
                return __bomId.ToString();
            }
        }

        /// <summary>
        /// 获得Bom表头的XML
        /// </summary>
        /// <returns>Bom表头的xml字符串</returns>
        public string GetHeadXML()
        {
            // Builds the header from the part reference and, when loaded, the first Parent row of
            // the BOM DataSet.
            IDisplayEnumService enumSerivce = DefaultDisplayEnumService.Instance;
            StringBuilder localBuilder = new StringBuilder();
            PartRefItem partRefItem = null;
            // Without a BOM the header quantity falls back to 1, and the reset stays in the field
            // for later calls.
            if (null == __bomDS)
                __parentUseQty = 1;
            partRefItem = PartRef.Instance[this.__partId];
            // An invalid reference item yields an empty string rather than a wrapped header.
            if (PartRef.Instance.IsInvalidRefItem(partRefItem))
                return string.Empty;

            // The header is a single z:row element; null inventory fields become empty attributes,
            // so every part gets the same attribute set.
            localBuilder.Append("<z:row InvCode=\"" + ReplaceXMLInvalidChar(partRefItem.InvCode) + "\" ");
            if (partRefItem.Inventory.IsPropertyNull("InvAddCode"))
                localBuilder.Append("InvAddCode=\"\" ");
            else
                localBuilder.Append("InvAddCode=\"" + ReplaceXMLInvalidChar(partRefItem.Inventory.InvAddCode) + "\" ");
            localBuilder.Append("InvName=\"" + ReplaceXMLInvalidChar(partRefItem.Inventory.InvName) + "\" ");
            if (partRefItem.Inventory.IsPropertyNull("InvStd"))
                localBuilder.Append("InvStd=\"\" ");
            else
                localBuilder.Append("InvStd=\"" + ReplaceXMLInvalidChar(partRefItem.Inventory.InvStd) + "\" ");

            localBuilder.Append("UnitName=\"" + ReplaceXMLInvalidChar(partRefItem.Inventory.ComMetricUnit.UnitName) + "\" ");
            // ParentScrap is read from the first Parent row, so that table must hold at least one
            // row whenever __bomDS is set.
            if (null != __bomDS)
                localBuilder.Append("ParentScrap=\"" + __bomDS.Tables["Parent"].Rows[0]["ParentScrap"].ToString() + "\" ");
            else
                localBuilder.Append("ParentScrap=\"0\" ");
            localBuilder.Append("ParentUseQty=\"" + (this.__parentUseQty).ToString() + "\" ");

            // Attribute flags are tested in a fixed order and only the first match is shown, so a
            // part flagged both self-made and purchased shows as self-made.
            if (partRefItem.Inventory.InvAttr.IsMom)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.SelfMade.ToString()) + "\" ");
            else if (partRefItem.Inventory.InvAttr.IsSub)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OutSource.ToString()) + "\" ");
            else if (partRefItem.Inventory.InvAttr.IsPur)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Purchase.ToString()) + "\" ");
            else if (partRefItem.Inventory.InvAttr.IsPlan)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Plan.ToString()) + "\" ");
            else if (partRefItem.Inventory.InvAttr.IsPto)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PTO.ToString()) + "\" ");
            else if (partRefItem.Inventory.InvAttr.IsOptionClass)
                localBuilder.Append("InvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OptionClass.ToString()) + "\" ");
            else
                localBuilder.Append("InvAttr=\"\" ");

            if (partRefItem.Inventory.IsPropertyNull("LeadTime"))
                localBuilder.Append("LeadTime=\"\" ");
            else
                localBuilder.Append("LeadTime=\"" + partRefItem.Inventory.LeadTime.ToString() + "\" ");
            if (partRefItem.IsPropertyNull("BasEngineerFigNo"))
                localBuilder.Append("EngineerFigNo=\"\" ");
            else
                localBuilder.Append("EngineerFigNo=\"" + ReplaceXMLInvalidChar(partRefItem.BasEngineerFigNo) + "\" ");

            {
                if (__bomDS != null)
                {
                    // ApplyCode and ApplySeq come from the BOM's Parent row; a null column or a
                    // missing BOM both give an empty attribute.
                    if (__bomDS.Tables["Parent"].Rows[0].IsNull("ApplyCode"))
                        localBuilder.Append("ApplyCode=\"\" ");
                    else
                        localBuilder.Append("ApplyCode=\"" + ReplaceXMLInvalidChar(__bomDS.Tables["Parent"].Rows[0]["ApplyCode"]) + "\" ");
                }
                else
                    localBuilder.Append("ApplyCode=\"\" ");
            }
            {
                if (__bomDS != null)
                {
                    if (__bomDS.Tables["Parent"].Rows[0].IsNull("ApplySeq"))
                        localBuilder.Append("ApplySeq=\"\" ");
                    else
                        localBuilder.Append("ApplySeq=\"" + __bomDS.Tables["Parent"].Rows[0]["ApplySeq"].ToString() + "\" ");
                }
                else
                    localBuilder.Append("ApplySeq=\"\" ");
            }
            // Free items and inventory defines are indexed from 1, matching the attribute names
            // InvFree_1..InvFree_10 and InvDefine_1..InvDefine_16.
            for (int i3 = 1; i3 <= 10; ++i3)
            {
                localBuilder.Append("InvFree_" + i3.ToString() + "=\"");
                localBuilder.Append(ReplaceXMLInvalidChar(partRefItem.PartFreeItems[i3]) + "\" ");
            }
            for (int i4 = 1; i4 <= 16; i4++)
            {
                localBuilder.Append("InvDefine_" + i4.ToString() + "=\"");
                if (partRefItem.Inventory.InvDefined[i4].Equals(null))
                    localBuilder.Append("\" ");
                else
                    localBuilder.Append(ReplaceXMLInvalidChar(partRefItem.Inventory.InvDefined[i4]) + "\" ");
            }
            // Version, VersionDesc, VersionEffDate, Define_1..Define_16 and Status come from the
            // Parent row; without a BOM the same attributes are written empty.
            if (__bomDS != null)
            {
                DataRow parentRow = __bomDS.Tables["Parent"].Rows[0];
                localBuilder.Append("Version=\"" + parentRow["Version"].ToString() + "\" ");
                localBuilder.Append("VersionDesc=\"" + ReplaceXMLInvalidChar(parentRow["VersionDesc"]) + "\" ");
                // VersionEffDate is cast directly, so it must be non-null in the Parent row; the
                // short date follows the current culture.
                localBuilder.Append("VersionEffDate=\"" + ((DateTime)parentRow["VersionEffDate"]).ToShortDateString() + "\" ");
                for (int i5 = 1; i5 <= 16; i5++)
                {
                    localBuilder.Append("Define_" + i5.ToString() + "=\"");
                    if (parentRow.IsNull("Define" + i5.ToString()))
                        localBuilder.Append("\" ");
                    else
                        localBuilder.Append(ReplaceXMLInvalidChar(parentRow["Define" + i5.ToString()]) + "\" ");
                }
                // Status is stored as a number and mapped through EnumRoutingState to its display
                // text.
                localBuilder.Append("Status=\"" + enumSerivce.TransValue2Display(EnumDisplayType.EnumRoutingState, (EnumRoutingState)Convert.ToInt16(parentRow["Status"])) + "\" ");
            }
            else
            {
                localBuilder.Append("Version=\"\" ");
                localBuilder.Append("VersionDesc=\"\" ");
                localBuilder.Append("VersionEffDate=\"\" ");
                for (int i5 = 1; i5 <= 16; i5++)
                {
                    localBuilder.Append("Define_" + i5.ToString() + "=\"\" ");
                }
                localBuilder.Append("Status=\"\" ");
            }
            // editprop closes the row; __GetVoucherXML then wraps it in the BO02001Head schema.
            localBuilder.Append("editprop=\"\"/>");
            return __GetVoucherXML("BO02001Head", localBuilder.ToString());
        }
        
    /// <summary>
    /// 获得构造好的BOM视图明细XML
    /// </summary>
    /// <returns>构造好的BOM视图明细XML字符串</returns>
    public string GetDetailXML()
    {
        // Returns the detail built by the last GetTreeViewXML call. Call that first, or this
        // returns an empty string or an earlier item's detail.
        return __detailXML;
    }

    /// <summary>
    /// 获得构造好的BOM的TreeView的xml
    /// </summary>
    /// <returns>树状结构的xml字符串</returns>
    public string GetTreeViewXML()
    {
        __treeXML = "";
        // Building the tree also rebuilds __detailXML as a side effect.
        __GetNextLevelInfo();
        
        return __treeXML;
    }
        
    /// <summary>
    /// 获得构造好的底层数据XML
    /// </summary>
    /// <param name="row">树状图中当前节点在BOM物料清单中所对应的行号</param>
    /// <returns>底层数据的xml字符串</returns>
    public string GetComponentSubXML(int row, string orderby)
    {
        IDisplayEnumService enumSerivce = DefaultDisplayEnumService.Instance;
        // 为了解决转换函数中 Display的值的错误
        StringBuilder builder = new StringBuilder();

        // Unlike the head and detail XML, this output has no schema wrapper: only an XML
        // declaration and a ufinterface element with one Row per substitute.
        builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
        if (__bomDS != null)
        {
            // row is 1-based, matching OrgRowNo in the detail XML, so row 3 reads Component index
            // 2; 0 or a row past the end throws.
            int componentId = (int)__bomDS.Tables["Component"].Rows[row - 1]["ComponentId"];
            // Substitutes are fetched by component id; when this returns null, the result is an
            // empty ufinterface.
            DataSet dsp = BOMExecutor.BFBom_GetComponentSubstitutesByComponenetId(componentId, this);//获得替代件
            if (null != dsp)
            {
                int bomId = (int)__bomDS.Tables["Component"].Rows[row - 1]["BomId"];
                // Only substitutes whose BomId equals this component row's BomId are kept, for
                // example with the filter " BomId = 15".
                string filter = " BomId = " + bomId.ToString();
                // orderby is a DataView sort expression such as "Sequence"; an empty string keeps
                // the table's row order.
                DataView dv = new DataView(dsp.Tables["Compsub"], filter, orderby, DataViewRowState.CurrentRows);
                DataRow dr = null;
                for (int i = 0; i < dv.Count; i++)
                {
                    dr = dv[i].Row;
                    builder.Append("<Row ");
                    builder.Append("InvCode=\"" + ReplaceXMLInvalidChar(dr["InvCode"]) + "\" ");
                    for (int i0 = 1; i0 <= 10; i0++)
                    {
                        builder.Append("InvFree_" + i0.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["InvFree" + i0.ToString()]) + "\" ");
                    }
                    if (dr.IsNull("InvAddCode"))
                        builder.Append("InvAddCode=\"\" ");
                    else
                        builder.Append("InvAddCode=\"" + ReplaceXMLInvalidChar(dr["InvAddCode"]) + "\" ");
                    builder.Append("InvName=\"" + ReplaceXMLInvalidChar(dr["InvName"]) + "\" ");
                    if (dr.IsNull("InvStd"))
                        builder.Append("InvStd=\"\" ");
                    else
                        builder.Append("InvStd=\"" + ReplaceXMLInvalidChar(dr["InvStd"]) + "\" ");
                    if (dr.IsNull("EngineerFigNo"))
                        builder.Append("EngineerFigNo=\"\" ");
                    else
                        builder.Append("EngineerFigNo=\"" + ReplaceXMLInvalidChar(dr["EngineerFigNo"]) + "\" ");
                    builder.Append("UnitName=\"" + ReplaceXMLInvalidChar(dr["UnitName"]) + "\" ");
                    builder.Append("Sequence=\"" + dr["Sequence"].ToString() + "\" ");
                    if (dr.IsNull("Factor"))
                        builder.Append("Factor=\"\" ");
                    else
                        builder.Append("Factor=\"" + Math.Round((decimal)dr["Factor"], 3).ToString() + "\" ");
                    if (dr.IsNull("EffBegDate"))
                        builder.Append("EffBegDate=\"\" ");
                    else
                        builder.Append("EffBegDate=\"" + ((DateTime)dr["EffBegDate"]).ToShortDateString() + "\" ");
                    if (dr.IsNull("EffEndDate"))
                        builder.Append("EffEndDate=\"\" ");
                    else
                        builder.Append("EffEndDate=\"" + ((DateTime)dr["EffEndDate"]).ToShortDateString() + "\" ");

                    // ReplaceFlag here is the row's boolean flag shown through Enum_BoolType,
                    // unlike the "*" marker of the same name in the detail XML.
                    builder.Append("ReplaceFlag=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.Enum_BoolType, dr["ReplaceFlag"].ToString()) + "\" ");
                    // Define columns 22 to 37 give 16 values, written as Define_22 to Define_37.
                    for (int i0 = 22; i0 <= 37; i0++)
                    {
                        builder.Append("Define_" + i0.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["Define" + i0.ToString()]) + "\" ");
                    }
                    for (int i0 = 1; i0 <= 16; i0++)
                    {
                        builder.Append("InvDefine_" + i0.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["InvDefine" + i0.ToString()]) + "\" ");

                    }

                    builder.Append(" />");

                }
            }
        }
        builder.Append("</ufinterface>");
        return builder.ToString();
    }

    #region 供内部调用的私有方法 - 构造BomXML

    /// <summary>
    /// 取得BOM的树状图XML字符串
    /// </summary>
    /// <returns>树状图XML字符串</returns>
    private void __GetNextLevelInfo()
    {
        // Walks the Component table once, building detail z:row elements in builder and tree Row
        // elements in strTree side by side, and stores both at the end.
        IDisplayEnumService enumSerivce = DefaultDisplayEnumService.Instance;

        // 为了解决转换函数中 Display的值的错误
        StringBuilder builder = new StringBuilder();
        StringBuilder strTree = new StringBuilder();
        strTree.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ufinterface>");
        if (__bomDS != null)
        {
            // With no BOM the loop never runs, so the tree is an empty ufinterface and the detail
            // is the schema with an empty data section.
            int rowCount = __bomDS.Tables["Component"].Rows.Count;

            for (int i = 1; i <= rowCount; i++)
            {
                DataRow dr = __bomDS.Tables["Component"].Rows[i - 1];
                builder.Append("<z:row ");
                strTree.Append("<Row ");
                builder.Append("SortSeq=\"" + dr["SortSeq"].ToString() + "\" ");
                // OrgRowNo is the row's 1-based position in the Component table, the number
                // GetComponentSubXML expects.
                builder.Append("OrgRowNo=\"" + i.ToString() + "\" ");
                builder.Append("OpSeq=\"" + dr["OpSeq"].ToString() + "\" ");
                builder.Append("DInvCode=\"" + ReplaceXMLInvalidChar(dr["InvCode"]) + "\" ");
                // The tree Label is "InvCode InvName" and the ToolTip is InvName plus a trailing
                // space; both attributes are assembled over several appends.
                strTree.Append("Label=\"" + ReplaceXMLInvalidChar(dr["InvCode"]));
                builder.Append("DInvAddCode=\"" + ReplaceXMLInvalidChar(dr["InvAddCode"]) + "\" ");
                builder.Append("DInvName=\"" + ReplaceXMLInvalidChar(dr["InvName"]) + "\" ");
                strTree.Append(" " + ReplaceXMLInvalidChar(dr["InvName"]) + "\" ");
                strTree.Append("ToolTip=\"" + ReplaceXMLInvalidChar(dr["InvName"]) + " ");
                builder.Append("DInvStd=\"" + ReplaceXMLInvalidChar(dr["InvStd"]) + "\" ");
                for (int j = 1; j <= 10; j++)
                {
                    builder.Append("DInvFree_" + j.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["InvFree" + j.ToString()]) + "\" ");
                }
                strTree.Append("\" ");

                builder.Append("ComponentId=\"" + dr["ComponentId"].ToString() + "\" ");
                // Data is assembled in pieces as componentId|-1|qty|byProductFlag|__purExpand. For
                // component 57 with Qty 2.3456, __scale 2, no by-product and expansion off, it
                // reads "57|-1|2.35|False|0".
                strTree.Append("Data=\"" + dr["ComponentId"].ToString());
                builder.Append("DUnitName=\"" + ReplaceXMLInvalidChar(dr["UnitName"]) + "\" ");

                builder.Append("DEngineerFigNo=\"" + ReplaceXMLInvalidChar(dr["EngineerFigNo"]) + "\" ");

                // InvAttr codes map 1 purchase, 2 outsourced, 3 self-made, 4 option class, 5 PTO,
                // 6 phantom and 7 plan; any other code leaves DInvAttr empty.
                switch (Convert.ToInt16(dr["InvAttr"]))
                {
                    case 6:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Phantom.ToString()) + "\" ");
                        break;
                    case 3:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.SelfMade.ToString()) + "\" ");
                        break;
                    case 2:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OutSource.ToString()) + "\" ");
                        break;
                    case 1:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Purchase.ToString()) + "\" ");
                        break;
                    case 7:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.Plan.ToString()) + "\" ");
                        break;
                    case 5:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.PTO.ToString()) + "\" ");
                        break;
                    case 4:
                        builder.Append("DInvAttr=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.EnumPartType, EnumPartType.OptionClass.ToString()) + "\" ");
                        break;
                    default:
                        builder.Append("DInvAttr=\"\" ");
                        break;
                }

                builder.Append("DLeadTime=\"" + dr["LeadTime"].ToString() + "\" ");

                for (int j = 1; j <= 16; j++)
                {
                    builder.Append("DInvDefine_" + j.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["InvDefine" + j.ToString()]) + "\" ");

                }
                // Base quantities are rounded to __scale places; Math.Round on a decimal rounds
                // midpoints to even, so 2.345 at scale 2 shows as 2.34.
                builder.Append("BaseQtyN=\"" + Math.Round((decimal)dr["BaseQtyN"], __scale).ToString() + "\" ");
                builder.Append("BaseQtyD=\"" + Math.Round((decimal)dr["BaseQtyD"], __scale).ToString() + "\" ");
                builder.Append("CompScrap=\"" + dr["CompScrap"].ToString() + "\" ");
                strTree.Append(ccSplit + "-1");

                #region ...
                // With an auxiliary unit, the quantity shown and put into the tree is AQty
                // unrounded; without one it is Qty rounded to __scale.
                if (false == dr.IsNull("AuxUnitName"))
                {
                    builder.Append("AuxUnitName=\"" + ReplaceXMLInvalidChar(dr["AuxUnitName"]) + "\" ");
                    builder.Append("ChangeRate=\"" + dr["ChangeRate"] + "\" ");
                    builder.Append("AuxBaseQtyN=\"" + dr["AuxBaseQtyN"] + "\" ");
                    builder.Append("AuxUseQty=\"" + dr["AuxQty"] + "\" ");
                    builder.Append("PartUseQty=\"" + dr["AQty"] + "\" ");
                    strTree.Append(ccSplit.ToString() + dr["AQty"]);
                }
                else
                {
                    builder.Append("AuxUnitName=\"\" ");
                    builder.Append("ChangeRate=\"\" ");
                    builder.Append("AuxBaseQtyN=\"\" ");
                    builder.Append("AuxUseQty=\"\" ");
                    builder.Append("PartUseQty=\"" + Math.Round((decimal)dr["Qty"], __scale).ToString() + "\" ");
                    strTree.Append(ccSplit + Math.Round((decimal)dr["Qty"], __scale).ToString());
                }
                #endregion
                // FVFlag, WIPType, MutexRule and ProductType are stored as numbers and cast to
                // their enums only to get display text.
                builder.Append("FVFlag=\"" + enumSerivce.TransValue2Display(EnumDisplayType.EnumFVFlag, (EnumFVFlag)Convert.ToInt16(dr["FVFlag"])) + "\" ");

                builder.Append("WIPType=\"" + enumSerivce.TransValue2Display(EnumDisplayType.EnumWIPType, (EnumWIPType)Convert.ToInt16(dr["WIPType"])) + "\" ");

                ///DateTime时间类型也显示
                builder.Append("EffBegDate=\"" + ((DateTime)dr["EffBegDate"]).ToShortDateString() + "\" ");
                // Both effective dates are cast directly, so they must be non-null in every
                // Component row, unlike ReplaceDate, which is checked.
                builder.Append("EffEndDate=\"" + ((DateTime)dr["EffEndDate"]).ToShortDateString() + "\" ");
                builder.Append("Offset=\"" + dr["Offset"].ToString() + "\" ");
                builder.Append("PlanFactor=\"" + dr["PlanFactor"].ToString() + "\" ");

                //副产品标志 添加数据访问和转换函数（2006-07-27）
                builder.Append("ByProductFlag=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.Enum_BoolType, dr["ByProductFlag"].ToString()) + "\" ");
                // The by-product flag goes into the tree as True or False, then __purExpand closes
                // the Data attribute.
                strTree.Append(ccSplit.ToString() + Convert.ToBoolean(dr["ByProductFlag"]));
                strTree.Append(ccSplit.ToString() + __purExpand + "\" ");
                if (dr.IsNull("ProductType"))
                    builder.Append("ProductType=\"\" ");
                else
                    builder.Append("ProductType=\"" + enumSerivce.TransValue2Display(EnumDisplayType.EnumProductType, (EnumProductType)Convert.ToInt16(dr["ProductType"])) + "\" ");

                //累计成本标志
                builder.Append("AccuCostFlag=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.Enum_BoolType, dr["AccuCostFlag"].ToString()) + "\" ");

                //可选项标志
                builder.Append("OptionalFlag=\"" + enumSerivce.TransStringValue2Display(EnumDisplayType.Enum_BoolType, dr["OptionalFlag"].ToString()) + "\" ");


                //互斥标志
                builder.Append("MutexRule=\"" + enumSerivce.TransValue2Display(EnumDisplayType.EnumMutexRule, (EnumMutexRule)Convert.ToInt16(dr["MutexRule"])) + "\" ");
                //仓库
                builder.Append("WhCode=\"" + dr["WhCode"].ToString() + "\" ");
                builder.Append("WhName=\"" + ReplaceXMLInvalidChar(dr["WhName"]) + "\" ");

                //发料部门
                builder.Append("DeptCode=\"" + ReplaceXMLInvalidChar(dr["DrawDeptCode"]) + "\" ");
                builder.Append("DeptName=\"" + ReplaceXMLInvalidChar(dr["DeptName"]) + "\" ");
                for (int k = 1; k <= 10; k++)
                {
                    builder.Append("Loc" + k.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["Loc" + k.ToString()]) + "\" ");
                }
                builder.Append("Remark=\"" + ReplaceXMLInvalidChar(dr["Remark"]) + "\" ");
                //替代日期
                if (dr.IsNull("ReplaceDate"))
                {
                    builder.Append("ReplaceDate=\"\" ");
                }
                else
                {
                    builder.Append("ReplaceDate=\"" + ((DateTime)dr["ReplaceDate"]).ToShortDateString() + "\" ");
                }
                //替代件数>0  子件存在替代件  构造显示*号
                if (Convert.ToInt16(dr["SubCount"]) > 0)
                {
                    builder.Append("ReplaceFlag=\"*\" ");
                }
                else
                {
                    builder.Append("ReplaceFlag=\"\" ");
                }
                for (int k = 22; k <= 37; k++)
                {
                    builder.Append("Define_" + k.ToString() + "=\"" + ReplaceXMLInvalidChar(dr["Define" + k.ToString()]) + "\" ");
                }
                // NextLevelCount is copied unchanged into both the detail row and the tree node.
                builder.Append("NextLevelCount=\"" + dr["NextLevelCount"].ToString() + "\" ");
                strTree.Append(" NextLevelCount=\"" + dr["NextLevelCount"].ToString() + "\" ");
                builder.Append(" editprop=\"\"/>");
                strTree.Append(" editprop=\"\"/>");
            }
        }
        strTree.Append("</ufinterface>");
        // Detail rows get the BO02001Detail schema wrapper, while the tree stays plain XML.
        __detailXML = __GetVoucherXML("BO02001Detail", builder.ToString());
        __treeXML = strTree.ToString();
    }

    /// <summary>
    /// 取得BOM数据
    /// </summary>
    /// <returns>有无找到BOM数据</returns>
    private bool __LoadData()
    {
        // Unlike LoadData, this chooses the lookup from __version itself and leaves __parentUseQty
        // as it is.
        if (__version != -1)
        {
            __bomId = BOMExecutor.BFStandardBom_GetIdByParentVersionStatus(__partId, __version, __status, this);
        }
        else
        {
            __bomId = BOMExecutor.BFStandardBom_GetIdByParentDateStatus(__partId, __versionEffDate, __status, this);
        }

        // Any id below 1 clears the DataSet, so the XML builders fall back to empty output.
        if (__bomId < 1)
        {
            __bomDS = null;
        }
        else
        {
            __bomDS = BOMExecutor.BFBom_BO02001ByBomId(__bomId, __partId, __versionEffDate, __queryType, __planFlag, __parentUseQty, __status, this);
        }

        return null != __bomDS;
    }

    /// <summary>
    /// 用BOM数据构造返回XML
    /// </summary>
    /// <param name="schemaName">Schema名</param>
    /// <param name="dataXml">数据xml</param>
    /// <returns>构造完成的XML</returns>
    private string __GetVoucherXML(string schemaName, string dataXml)
    {
        // The result is the schema header, then the named schema from the "BO" module, then
        // dataXml between <rs:data> and </rs:data>, closed by </xml>. dataXml is inserted
        // unchanged, so its values must already be escaped.
        StringBuilder xml = new StringBuilder(SchemaReader.SchemaHead);
        xml.Append(SchemaReader.ReadSchema("BO", schemaName));
        xml.Append("\r\n<rs:data>");
        xml.Append("\r\n");
        xml.Append(dataXml);
        xml.Append("\r\n</rs:data>");
        xml.Append("\r\n</xml>");
        return xml.ToString();
    }

    // 2006-10-8 增加替换入参, 将 ", <, >, &, ' 这些替换

    private string ReplaceXMLInvalidChar(object text)
    {
        // The value goes through ToString, so a DBNull column becomes an empty string and a number
        // its current-culture text, while a null reference throws. For example, " Tom & Jerry "
        // becomes "Tom &amp; Jerry".
        string tempText = text.ToString().Trim();

        // Ampersands are escaped first so the entities added by the later replacements are not
        // escaped a second time; for example "<" becomes "&lt;" and stays that way instead of
        // turning into "&amp;lt;". Leading and trailing whitespace is trimmed before any escaping.
        tempText = tempText.Replace("&", "&amp;");
        tempText = tempText.Replace("'", "&apos;");
        tempText = tempText.Replace("\"", "&quot;");
        tempText = tempText.Replace("<", "&lt;");
        tempText = tempText.Replace(">", "&gt;");

        return tempText;
    }
    #endregion
}

}
