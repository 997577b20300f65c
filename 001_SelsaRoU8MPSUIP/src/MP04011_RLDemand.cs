/*
 * Loads a demand detail list and resolves each row's plan code lazily. LoadListData adds an empty
 * PlanCode column. The first read of __detailPlanCode for the current row fills that cell and the
 * row's MpsFlag through SetDetailPlanCode. Later reads of the same row reuse the stored value.
 */
using System.Windows.Forms;
using System.Collections;
using System;
using System.Data;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MPS.UIP.MP04011DetailList;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.UIP
{
	/// <summary>
	///** 功能摘要：计划展开明细查询(系统默认明细) 
	/// </summary>
	public class MP04011_RLDemand : UIPMP04011_ListBase
	{
        public MP04011_RLDemand()
        {
        }

        #region 计划明细
        protected string __detailPlanCode
        {
            get
            {
                // Before any list is loaded, this falls back to the bill-level plan code.
                if (this._ListData == null)
                {
                    return this.PlanCode;
                }

                DataRow drRLRow = this._ListData.Tables[0].Rows[this._CurrentDetailPropertyRow];

                // A DBNull cell converts to an empty string, so each row takes this branch once
                // after LoadListData.
                if (drRLRow["PlanCode"].ToString() == string.Empty)
                {
                    SetDetailPlanCode();
                }

                return drRLRow["PlanCode"].ToString();

            }
        }

        protected string __detailMpsFlag
        {
            get
            {
                // Reading __detailPlanCode first can trigger the lookup that writes MpsFlag, so
                // the flag read below is filled by then.
                if (__detailPlanCode == string.Empty || this._ListData == null) { return string.Empty; }
                return this._ListData.Tables[0].Rows[this._CurrentDetailPropertyRow]["MpsFlag"].ToString();
            }
        }


        private void SetDetailPlanCode()
        {
            DataRow drRL = this._ListData.Tables[0].Rows[this._CurrentDetailPropertyRow];
            // Unboxing needs the cell to hold exactly a byte; any other numeric type throws
            // InvalidCastException.
            byte demType = (byte)drRL["DemType"];
            string newPlanCode = string.Empty;

            if (demType == 20)
            {
                Hashtable paraHt = new System.Collections.Hashtable();
                paraHt.Add("ProjectId", this._ProjectId);
                paraHt.Add("Version", this._Version);
                paraHt.Add("DemType", demType);
                paraHt.Add("RefDocCode", (string)drRL["DoCode"]);
                newPlanCode = MPSExecutor.BFMps_MP04011GetDemandPlanCode(paraHt, this);
            }
            else
            {
                newPlanCode = this.PlanCode;
            }

            // The chosen code is resolved through PlanCodeRef. Both the code and its PlanType come
            // from that item, so the two cells written stay consistent.
            SelsaRo.U8.BAS.BE.PlanCodeRefItem item = PlanCodeRef.Instance[newPlanCode];
            drRL["PlanCode"] = item.PlanCode;
            drRL["MpsFlag"] = (byte)item.PlanType;

        }
        #endregion

        protected override DataSet LoadListData()
        {
            Hashtable paraHt = GetParasHt();
            DataSet ds = MPSExecutor.BFMps_MP04011RLDemand(paraHt, this);

            // DataColumnCollection.Add throws if the server table already has a PlanCode column.
            ds.Tables[0].Columns.Add("PlanCode", typeof(string));
            return ds;
        }

	}
}
