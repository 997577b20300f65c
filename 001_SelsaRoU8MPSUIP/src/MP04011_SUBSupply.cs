/*
 * Fills this planning-expansion detail list by handing the parameter table from the inherited
 * GetParasHt to a server query, and returns the resulting DataSet unchanged.
 */
using System.Windows.Forms;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.MPS.UIP.MP04011DetailList;

namespace SelsaRo.U8.MPS.UIP
{
	/// <summary>
	///** 功能摘要：计划展开明细查询(系统默认明细) 
	/// </summary>
	public class MP04011_SUBSupply : UIPMP04011_ListBase
	{
        public MP04011_SUBSupply()
        {
        }

        protected override DataSet LoadListData()
        {
            Hashtable paraHt = GetParasHt();
            return MPSExecutor.BFMps_MP04011SUBSupply(paraHt, this);
        }

	}
}
