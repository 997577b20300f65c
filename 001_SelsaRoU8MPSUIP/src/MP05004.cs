/*
 * Backs a material query screen with string-typed criteria properties that keep typed backing
 * fields; the plan code is checked through the executor as it is set. _ApplyQueryXmlSchema writes
 * the string forms into one XML data row under the MP03004Head schema. _LoadData instead sends the
 * typed fields in a Hashtable to MPSExecutor.BFMps_MP05004 and keeps the returned DataSet in
 * __QueryData. That DataSet is given display columns filled from enum values, and the detail
 * RefDoId lookup later reads and writes its current row, so that lookup only yields a value after
 * _LoadData has stored a single-table result. Delete, save and undo change nothing.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.DP; 
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;



namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 物料查询UIPS
    /// </summary>
    public class MP05004:DPQuery
    {

        /// <summary>
        /// Starts empty and is only replaced by a code whose id lookup in the PlanCode setter is
        /// positive.
        /// </summary>
        string __PlanCode = string.Empty;

        /// <summary>
        /// 构造方法
        /// </summary>
        public MP05004()
            : base("MPS")
        {
            // The audit criterion defaults to the construction time, so AuditDate reads as that
            // day until a date is assigned.
            __AuditDate = DateTime.Now;
        }

        /// <summary>
        /// 计划方案编码
        /// </summary>
        public string PlanCode
        {
            get { return __PlanCode; }
            set
            {
                // Resolves the code to its plan id through the executor, with this object as
                // context; any id of zero or less is rejected.
                int pid = MPSExecutor.BFPlanCode_GetIdByCode(value, this);
                if (pid <= 0)
                {
                    // Throws a business exception carrying the U8.MPS.1015080 resource message
                    // with the rejected code, and the previous plan code stays in place.
                    throw new UFBusinessException(
                        CResource.CreateResource("U8.MPS.1015080", value));
                }
                else
                {
                    __PlanCode = value;
                }
            }
        }

        /// <summary>
        /// Each flag below keeps a bool and exposes it as "1" or "0"; the setter treats only the
        /// exact string "1" as true, so "true", "Y", null or any other value clears the flag.
        /// </summary>
        bool __bMom = false;
        //母件
        public string MomFlag
        {
            get {
                if (__bMom)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1")__bMom = true; else __bMom = false; }
        }
        //子件
        bool __bSub = false;
        public string SubFlag
        {
            get {
                if (__bSub)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1")__bSub = true; else __bSub = false; }
        }
        //采购件
        bool __bPur = false;
        public string PurFlag
        {
            get {
                if (__bPur)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1")__bPur = true; else __bPur = false; }
        }

        //计划特征
        bool __bPlan = false;
        public string PlanFlag
        {
            get {
                if (__bPlan)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bPlan = true; else __bPlan = false; }
        }
        bool __bStatus1 = false;
        public string Status1
        {
            get {
                if (__bStatus1)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus1 = true; else __bStatus1 = false; }
        }
        bool __bStatus2 = false;
        public string Status2
        {
            get {
                if (__bStatus2)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus2 = true; else __bStatus2 = false; }
        }
        bool __bStatus3 = false;
        public string Status3
        {
            get {
                if (__bStatus3)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus3 = true; else __bStatus3 = false; }
        }

        bool __bStatus4 = false;
        public string Status4
        {
            get {
                if (__bStatus4)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus4 = true; else __bStatus4 = false; }
        }
        bool __bStatus5 = false;
        public string Status5
        {
            get {
                if (__bStatus5)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus5 = true; else __bStatus5 = false; }
        }

        bool __bStatus6 = false;
        public string Status6
        {
            get {
                if (__bStatus6)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus6 = true; else __bStatus6 = false; }
        }
        bool __bStatus7 = false;
        public string Status7
        {
            get {
                if (__bStatus7)
                    return "1";
                else
                    return "0";
            }
            set { if (value == "1") __bStatus7 = true; else __bStatus7 = false; }
        }
        /// <summary>
        /// The string form is the current culture's short date, and Convert.ToDateTime parses
        /// assigned text with the current culture as well, so text that is not a date throws
        /// FormatException.
        /// </summary>
        DateTime __AuditDate = DateTime.Now;
        public string AuditDate
        {
            get
            {
                return __AuditDate.ToShortDateString();
            }
            set
            {
                // An empty string resets the criterion to the current time rather than clearing
                // it.
                if (value == String.Empty)
                {
                    __AuditDate = System.DateTime.Now;
                }
                else { 
                    __AuditDate = System.Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// Empty text becomes 0; other text goes through Convert.ToDecimal, so "12.5" is stored as
        /// 12.5 and reads back as "12.5", while non-numeric text throws FormatException.
        /// </summary>
        decimal __Qty = 0;
        public string Qty
        {

            get {
                return __Qty.ToString();
            }
            set { 
                if (value == string.Empty)
                {
                    __Qty = 0;
                }
                else { 
                    __Qty = System.Convert.ToDecimal(value); 
                }
            
            }
        }
        /// <summary>
        /// The start and end inventory codes of the range are stored exactly as given, with no
        /// check.
        /// </summary>
        private string __SInvCode = string.Empty;
        public string sInvCode {
            get { return __SInvCode; }
            set { __SInvCode = value; }
        }
        private string __EInvCode = string.Empty;
        public string eInvCode
        {
            get { return __EInvCode; }
            set { __EInvCode = value; }
        }
        #region 明细部分

        /// <summary>
        /// Whatever is assigned, the getter returns an empty string, because the setter only writes
        /// its own parameter.
        /// </summary>
        string __detailselcol
        {
            get
            {
                return string.Empty;
            }
            set
            {
                value = string.Empty;//界面是前行不选择
            }
        }

        #region 需求跟踪表

        //为明细增加一个列RefDocId
        string __detailRefDoId
        {
            // Returns an empty string unless _LoadData has stored a result holding exactly one
            // table, so the lookup never indexes data that is not there.
            get
            {
                if (__QueryData == null ||
                        __QueryData.Tables.Count != 1)
                {
                    //classbase有此判断，在此加备用
                    return string.Empty;
                }
                return GetRefDoId();
             }
        }
        //取行的该参照ID，如果没有，则先在DB中生成
        string GetRefDoId()
        {
            // Uses the detail row index inherited from DPQuery, which must fall within the loaded
            // table's row count.
            DataRow row = __QueryData.Tables[0].Rows[this._CurrentDetailPropertyRow];
            // A RefDoId already on the row, whether loaded or cached by an earlier call, is
            // returned without calling the executor.
            if (!row.IsNull("RefDoId"))
            {
                return row["RefDoId"].ToString();
            }
            //生成方法
            //调用相关方法传入DemDType(需求类型枚举值),RefDoDid(需求行内码)返回RefDoId
            Hashtable paras = new Hashtable();
            // The casts require RefDocDId to hold an int, DemType a value convertible to Int16 and
            // ExternalFlag a bool; a DBNull in any of them throws InvalidCastException.
            paras.Add("RefDocDId", (int)row["RefDocDId"]);
            paras.Add("DemType", Convert.ToInt16(row["DemType"]));
            paras.Add("ExternalFlag", (bool)row["ExternalFlag"]);
            // The generated id is written back to the row, so later reads of the same row take the
            // early return above.
            row["RefDoId"] = MPSExecutor.BFMps_GetRefDoId(paras, this);
            //返回
            return row["RefDoId"].ToString();
        }
        #endregion
        #endregion


        #region IDoQuery 成员
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MP03004Head";
            XmlDataCreator xml = new XmlDataCreator();
            xml.NewDataRow();
            // Uses the string properties, so flags go out as "1" or "0", the date as short date
            // text and the quantity as decimal text.
            xml.AddData("PlanCode",PlanCode);
            xml.AddData("MomFlag",MomFlag);
            xml.AddData("SubFlag", SubFlag);
            xml.AddData("PurFlag", PurFlag);
            xml.AddData("PlanFlag", PlanFlag);

            xml.AddData("Status1", Status1);
            xml.AddData("Status2", Status2);
            xml.AddData("Status3", Status3);
            xml.AddData("Status4", Status4);
            xml.AddData("Status5", Status5);
            xml.AddData("Status6", Status6); 
            xml.AddData("Status7", Status7); 

            xml.AddData("Qty",Qty);
            xml.AddData("AuditDate", AuditDate);
            xml.AddData("sInvCode", sInvCode);
            xml.AddData("eInvCode", eInvCode);

            // editprop is written empty before the single data row is closed.
            xml.AddData("editprop", string.Empty);
            xml.EndDataRow();
            // PushData returns the accumulated XML, which is handed back through dataXml.
            dataXml = xml.PushData();
            return true;
        }
        DataSet __QueryData;
        protected override System.Data.DataSet _LoadData()
        {
            // Unlike the XML, the executor receives the typed backing fields (the bools, the
            // DateTime and the decimal) under keys such as Mom and SInvCode, which differ from the
            // property names.
            Hashtable table = new Hashtable();
            table.Add("PlanCode", __PlanCode);
            table.Add("Mom", __bMom);
            table.Add("Sub", __bSub);
            table.Add("Pur", __bPur);
            table.Add("Plan", __bPlan);

            table.Add("Status1",__bStatus1);
            table.Add("Status2", __bStatus2);
            table.Add("Status3", __bStatus3);
            table.Add("Status4", __bStatus4);
            table.Add("Status5", __bStatus5);
            table.Add("Status6", __bStatus6);
            table.Add("Status7", __bStatus7);
            table.Add("AuditDate", __AuditDate);
            table.Add("Qty", __Qty);
            table.Add("SInvCode", __SInvCode);
            table.Add("EInvCode", __EInvCode);
            // Kept in __QueryData so the detail RefDoId lookup can later reach the same rows.
            __QueryData = MPSExecutor.BFMps_MP05004(table,this);

            if (__QueryData != null)
            {
                //添加额外属性
                if (!__QueryData.Tables[0].Columns.Contains("selcol"))
                {
                    __QueryData.Tables[0].Columns.Add("selcol");
                }
                __QueryData.Tables[0].Columns.Add("DInvAttr");
                __QueryData.Tables[0].Columns.Add("DIsRem");
                __QueryData.Tables[0].Columns.Add("DSoType");
                __QueryData.Tables[0].Columns.Add("DDemType");
                __QueryData.Tables[0].Columns.Add("DStatus");
                __QueryData.Tables[0].Columns.Add("RefDoId");

                int temp;
                bool bTemp;
                byte bt;
                // Every row gets an empty selection plus display text from _GetDisplayValue for
                // InvAttr, IsRem, SoType, DemType and Status.
                foreach (DataRow row in __QueryData.Tables[0].Rows)
                {
                    row["selcol"] = string.Empty;

                    /////填充显示类型
                    temp = (int)row["InvAttr"];
                    row["DInvAttr"] = _GetDisplayValue((EnumPartType)temp);

                    bTemp = (bool)row["IsRem"];
                    row["DIsRem"] = _GetDisplayValue(bTemp);

                    bt = (byte)row["SoType"];
                    row["DSoType"] = _GetDisplayValue((EnumSoType)bt);

                    temp = System.Convert.ToInt16 (row["DemType"]);
                    row["DDemType"] =_GetDisplayValue((EnumDemType)temp);

                    temp = (byte)row["Status"];
                    row["DStatus"] = _GetDisplayValue((EnumScheduleStatus)temp);
                }
            }
            // A null result from the executor is returned as is, with no columns added.
            return __QueryData;
        }

        #endregion

        /// <summary>
        /// The query holds no editable data: delete and undo return at once, and save returns 1
        /// without writing anything.
        /// </summary>
        protected override void _Delete(int row)
        {
            return;
        }

        protected override int _Save()
        {
            return 1;
        }

        protected override void _UnDo()
        {
            return;
        }
    }
}
