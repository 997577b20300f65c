/*
 * Loads one planning-expansion detail list. It builds its own parameter table from the inherited
 * query fields, adds a fixed SoType value, and passes the table to a server call that returns the
 * DataSet.
 */
using System.Windows.Forms;
using System.Collections;
using System;
using System.Data;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MPS.UIP.MP04011DetailList;

namespace SelsaRo.U8.MPS.UIP
{
	/// <summary>
	///** 功能摘要：计划展开明细查询(系统默认明细) 
	/// </summary>
	public class MP04011_FODemand : UIPMP04011_ListBase
	{
        public MP04011_FODemand()
        {
        }

        protected override DataSet LoadListData()
        {
            Hashtable paraHt = GetParasHt();
            return MPSExecutor.BFMps_MP04011FODemand(paraHt, this);
        }

        protected override Hashtable GetParasHt()
        {
            // A fresh table is built on every call, so Add never hits a duplicate key.
            Hashtable paraHt = new Hashtable();
            paraHt.Add("ProjectId", this._ProjectId);
            paraHt.Add("StartDate", this._StartDate);
            paraHt.Add("EndDate", this._EndDate);
            paraHt.Add("PartId", this._PartId);
            paraHt.Add("SoDId", this._SoDId);
            // The cast boxes the value as a byte, so the server side receives a byte rather than
            // an int.
            paraHt.Add("SoType", (byte)2);
            paraHt.Add("Version", this._Version);

            return paraHt;
        }

	}
}
