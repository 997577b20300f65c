/*
 * Renders the total-table view of a plan order as head and detail XML. The head is one row built
 * from the head row's SoCode and the current time bucket. For the detail, the code walks the rows
 * of BodyData's first table. Before reading a row it sets _CurrentDetailPropertyRow, which points
 * every __detailD accessor at that row. Each accessor returns an empty string when BodyData is
 * null or the cell is DBNull. Schedule_TotalOrderQuery takes the selected above-detail row as its
 * head and fetches the detail through MPSExecutor. It then adds order columns to each returned
 * row, filled from that head.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    ///<summary>
    ///查询计划订单的Parent级总表
    ///</summary>
    public abstract class Schedule_TotalOrder: Schedule_Total
    {
        public Schedule_TotalOrder() { }
        /// <summary>
        /// This is a direct cast of the head row's SoCode, so a DBNull value there throws
        /// InvalidCastException instead of giving an empty string.
        /// </summary>
        public string FoCode { get { return (string)HeadRow["SoCode"]; } }
        public string TbCode { get { return this.ParaSchema.TimeBucketItem.TbCode; } }
        public string TbDescription { get { return this.ParaSchema.TimeBucketItem.Description; } }

        #region DetailData

        /// <summary>
        /// Reads the row at _CurrentDetailPropertyRow in table 0. The index must be set first, as
        /// the detail loop does, or every accessor reads a stale row or goes out of range.
        /// </summary>
        protected DataRow _dsRow { get { return BodyData.Tables[0].Rows[base._CurrentDetailPropertyRow]; } }

        /// <summary>
        /// The BodyData null test comes first, which keeps IsDBNull from dereferencing _dsRow when
        /// there is no data.
        /// </summary>
        protected string __detailDSortSeq { get { return object.Equals(BodyData, null) || IsDBNull("SortSeq")?string.Empty:_dsRow["SortSeq"].ToString(); } }
        protected string __GetDetailDFreeProperty(int index)
        {
            // The column name is built from the index, so index 3 reads column "free3".
            return object.Equals(BodyData, null) || IsDBNull("free" + index.ToString()) ? string.Empty : _dsRow["free" + index.ToString()].ToString();
        }
        protected string __detailDInvCode { get { return object.Equals(BodyData, null) || IsDBNull("InvCode") ? string.Empty : _dsRow["InvCode"].ToString(); } }
        protected string __detailDPartId { get { return object.Equals(BodyData, null) || IsDBNull("PartId") ? string.Empty : _dsRow["PartId"].ToString(); } }
        protected string __detailDInvName { get { return object.Equals(BodyData, null) || IsDBNull("InvName") ? string.Empty : _dsRow["InvName"].ToString(); } }
        protected string __detailDInvStd { get { return object.Equals(BodyData, null) || IsDBNull("InvStd") ? string.Empty : _dsRow["InvStd"].ToString(); } }
        protected string __detailDInvAddCode { get { return object.Equals(BodyData, null) || IsDBNull("InvAddCode") ? string.Empty : _dsRow["InvAddCode"].ToString(); } }
        protected string __detailDComUnitName { get { return object.Equals(BodyData, null) || IsDBNull("ComUnitName") ? string.Empty : _dsRow["ComUnitName"].ToString(); } }
        protected string __detailDComUnitCode { get { return object.Equals(BodyData, null) || IsDBNull("ComUnitCode") ? string.Empty : _dsRow["ComUnitCode"].ToString(); } }
        /// <summary>
        /// The InvAttr cell is unboxed to EnumPartType and turned into display text by the base
        /// helper. The unbox works only when the cell holds the enum or its underlying integral
        /// type.
        /// </summary>
        protected string __detailDInvAttr { get { return object.Equals(BodyData, null) || IsDBNull("InvAttr") ? string.Empty : base._GetDisplayValue((EnumPartType)_dsRow["InvAttr"]); } }
        protected string __GetDetailDInvFree(int index)
        {
            return object.Equals(BodyData, null) || IsDBNull("Free" + index.ToString()) ? string.Empty : _dsRow["Free" + index.ToString()].ToString();
        }
        protected string __GetDetailDInvDefine(int index)
        {
            return object.Equals(BodyData, null) || IsDBNull("InvDefine" + index.ToString()) ? string.Empty : _dsRow["InvDefine" + index.ToString()].ToString();
        }
        /// <summary>
        /// Dates are formatted with the current culture's short date pattern.
        /// </summary>
        protected string __detailDSDate { get { return object.Equals(BodyData, null) || IsDBNull("StartDate") ? string.Empty : ((DateTime)_dsRow["StartDate"]).ToShortDateString(); } }
        protected string __detailDEDate { get { return object.Equals(BodyData, null) || IsDBNull("EndDate") ? string.Empty : ((DateTime)_dsRow["EndDate"]).ToShortDateString(); } }
        /// <summary>
        /// The quantity names map to demand and supply columns: OrdQty reads SODemand, ForeQty
        /// reads FODemand, and RelQty reads DependentDemand. Below them, Pur, Sub, Mom and Plan
        /// read POSupply, SUBSupply, MOSupply and PlanSupply.
        /// </summary>
        protected string __detailDOrdQty { get { return object.Equals(BodyData, null) || IsDBNull("SODemand") ? string.Empty : _dsRow["SODemand"].ToString(); } }
        protected string __detailDForeQty { get { return object.Equals(BodyData, null) || IsDBNull("FODemand") ? string.Empty : _dsRow["FODemand"].ToString(); } }
        protected string __detailDRelQty { get { return object.Equals(BodyData, null) || IsDBNull("DependentDemand") ? string.Empty : _dsRow["DependentDemand"].ToString(); } }
        protected string __detailDPurQty { get { return object.Equals(BodyData, null) || IsDBNull("POSupply") ? string.Empty : _dsRow["POSupply"].ToString(); } }
        protected string __detailDSubQty { get { return object.Equals(BodyData, null) || IsDBNull("SUBSupply") ? string.Empty : _dsRow["SUBSupply"].ToString(); } }
        protected string __detailDMomQty { get { return object.Equals(BodyData, null) || IsDBNull("MOSupply") ? string.Empty : _dsRow["MOSupply"].ToString(); } }
        protected string __detailDPlanQty { get { return object.Equals(BodyData, null) || IsDBNull("PlanSupply") ? string.Empty : _dsRow["PlanSupply"].ToString(); } }
        #endregion

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The head XML always has exactly one row.
            schemaName = "MP04002Head_Total";

            XmlDataCreator dc = new XmlDataCreator();
            dc.NewDataRow();
            dc.AddData("FoCode", FoCode);
            dc.AddData("TbCode", TbCode);
            dc.AddData("TbDesc", TbDescription);
            dc.AddData("editprop", string.Empty);
            dc.EndDataRow();
            dataXml = dc.PushData();
            return true;
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04002Detail_Total";
            // With no body data the method still reports success but returns empty XML, so the
            // grid shows no rows.
            if (object.Equals(BodyData, null))    // 第一次加载需要用到
            {
                dataXml = string.Empty;
                return true;
            }

            XmlDataCreator dc = new XmlDataCreator();

            int DetailCount = BodyData.Tables[0].Rows.Count;
            for (int i = 0; i < DetailCount; i++)
            {
                // The row index has to be set before any accessor below is read, because each
                // accessor resolves its row through _dsRow.
                this._CurrentDetailPropertyRow = i;
                dc.NewDataRow();
                dc.AddData("DSortSeq", __detailDSortSeq);
                dc.AddData("DInvCode", __detailDInvCode);
                dc.AddData("DPartId", __detailDPartId);
                dc.AddData("DInvName", __detailDInvName);
                dc.AddData("DInvStd", __detailDInvStd);
                dc.AddData("DInvAttr", __detailDInvAttr);
                dc.AddData("DInvAddCode", __detailDInvAddCode);
                dc.AddData("DComUnitCode", __detailDComUnitCode);
                dc.AddData("DComUnitName", __detailDComUnitName);

                // The code writes 10 free fields and 16 define fields per row. For example, l = 2
                // writes "DInvFree_2" from column "Free2".
                for (int l = 1; l <= 10; l++)
                    dc.AddData("DInvFree_" + l.ToString(), __GetDetailDInvFree(l));
                for (int l = 1; l <= 16; l++)
                    dc.AddData("DInvDefine_" + l.ToString(), __GetDetailDInvDefine(l));

                dc.AddData("DSDate", __detailDSDate);
                dc.AddData("DEDate", __detailDEDate);
                dc.AddData("DOrdQty", __detailDOrdQty);
                dc.AddData("DForeQty", __detailDForeQty);
                dc.AddData("DRelQty", __detailDRelQty);
                dc.AddData("DPurQty", __detailDPurQty);
                dc.AddData("DSubQty", __detailDSubQty);
                dc.AddData("DMomQty", __detailDMomQty);
                dc.AddData("DPlanQty", __detailDPlanQty);

                // Every row carries an empty editprop field.
                dc.AddData("editprop", string.Empty);
                dc.EndDataRow();
            }

            dataXml = dc.PushData();

            return true;
        }
        /// <summary>
        /// DataRow.IsNull throws ArgumentException for a column the table lacks, so a missing
        /// column fails here instead of yielding an empty string.
        /// </summary>
        private bool IsDBNull(string CurrentColumnName) { return _dsRow.IsNull(CurrentColumnName); }
        protected override void RepareBill()
        {
        }
    }

    public class Schedule_TotalOrderQuery: Schedule_TotalOrder
    {
        /// <summary>
        /// The internal constructor limits direct construction and derivation to this assembly,
        /// such as MP04002_Total.
        /// </summary>
        internal Schedule_TotalOrderQuery() { }
        protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
        {
            // The head here is the selected row of the above detail grid, not the above head row
            // that MP04002_Total_Detail uses.
            headRow = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;

            bodyDs = GetDetailData();
        }
        private DataSet GetDetailData()
        {
            DataSet ds = null;
            Hashtable querycond = new Hashtable();
            // Version and PlanType are enums that go through int to byte. The query keys must
            // match what BFMps_MP04002GetSchTotal reads.
            querycond.Add("Version", (byte)(int)this.ParaSchema.Version);
            // This is an unbox, so it succeeds only when SoType is stored as a byte, unlike the
            // Convert.ToByte used in MP04002_Total_Detail.
            querycond.Add("SoType", (byte)HeadRow["SoType"]);
            querycond.Add("SoCode", (string)HeadRow["SoCode"]);
            querycond.Add("TbCode", this.ParaSchema.TimeBucketItem.TbCode);
            querycond.Add("MpsFlag", (byte)(int)this.ParaSchema.ProjectItem.PlanType);
            querycond.Add("ProjectId", this.ParaSchema.ProjectItem.ProjectId);
            ds = MPSExecutor.BFMps_MP04002GetSchTotal(querycond, this);

            // 单据体数据追加计划订单主表字段
            if (!object.Equals(ds, null))
            {
                DataTable dt = ds.Tables[0];
                // Each column is added only when absent. If a column is already there, the loop
                // below still overwrites its values.
                if (!dt.Columns.Contains("SoCode")) dt.Columns.Add("SoCode", typeof(string));
                if (!dt.Columns.Contains("SoSeq")) dt.Columns.Add("SoSeq", typeof(int));
                if (!dt.Columns.Contains("SoDId")) dt.Columns.Add("SoDId", typeof(int));
                if (!dt.Columns.Contains("SoType")) dt.Columns.Add("SoType", typeof(byte));

                foreach (DataRow row in dt.Rows)
                {
                    // Every row gets the head's SoCode and SoType. SoSeq and SoDId are set to 0
                    // for all rows.
                    row["SoCode"] = (string)HeadRow["SoCode"];
                    row["SoSeq"] = 0;
                    row["SoDId"] = 0;
                    row["SoType"] = (byte)HeadRow["SoType"];
                }
            }

            // The returned DataSet becomes BodyData, whose first table feeds
            // _ApplyDetailXmlSchemaAndData.
            return ds;
        }
    }
}
