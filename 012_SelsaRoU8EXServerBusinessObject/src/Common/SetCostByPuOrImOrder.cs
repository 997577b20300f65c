/*
 * Fills the cost and gross margin fields of a detail table from the purchase or import order lines
 * linked to each row, and fills the vendor fields when they are blank. The public SetCost collects
 * every row's autoid into one list and runs the order cost query with it. The static SetCost then
 * matches result rows on sodid against each row's autoid. Unlike the inventory-based classes, a
 * matched cost is a line total that is scaled by quantity rather than multiplied by it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.DACAdapter;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject.Common
{
    /// <summary>
    /// 采购或进口的价格
    /// </summary>
    public class SetCostByPuOrImOrder : ISetCost
    {
        /// <summary>
        /// 查询成本数据库名称
        /// </summary>
        private const string _QueryPuOrImOrder = "SelsaRo.U8.EX.ReteriveCost.PuOrImOrder";

        LoginService _login;
        /// <summary>
        /// 登录上下文
        /// </summary>
        public LoginService login
        {
            get { return _login; }
            set
            {
                if (_login != value)
                {
                    _login = value;
                }
            }
        }

        /// <summary>
        /// 初始化LoginService实例
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByPuOrImOrder(LoginService login)
        {
            _login = login;
        }

        #region ISetCost 成员
        /// <summary>
        /// 给传入的表附成本值
        /// </summary>
        /// <param name="data">数据集</param>
        /// <param name="tableName">数据表</param>
        public virtual void SetCost(ref UFDataSet data, string tableName)
        {
            PersistHelper helper = new PersistHelper(this.login);
            Hashtable ht = new Hashtable();
            DataTable costTable;
            DataTable table = data.Tables[tableName].InnerTable;
            // Autoids are joined unquoted, so they are expected to be numeric.
            string autoId = GetAutoIdCollections(table);
            ht.Add("@autoids", autoId);
            costTable = helper.QueryDataTable(_QueryPuOrImOrder, ht);
            SetCost(table, costTable);

        }
        #endregion

        /// <summary>
        /// 给传入的表赋值
        /// </summary>
        /// <param name="body">传入的表</param>
        /// <param name="costTable">成本表</param>
        protected static void SetCost(DataTable body, DataTable costTable)
        {
            foreach (DataRow row in body.Rows)
            {
                // The autoid is concatenated straight into the filter, as in sodid =15; when
                // several rows match, only the first is used.
                DataRow[] rows = costTable.Select("sodid =" + row["autoid"] + "");
                decimal val;
                if (rows.Length == 0)
                {
                    row["fcost"] = DBNull.Value;
                    // fcost was just set to DBNull, so it reads as 0 and the margin is the
                    // tax-inclusive money less freight, insurance and commission.
                    val = Common.ToDecimal(row["fnattaxmoney"]) - Common.ToDecimal(row["fcost"]) - Common.ToDecimal(row["fnatfreight"])
                        - Common.ToDecimal(row["fnatinsurance"]) - Common.ToDecimal(row["fnatcommoney"]);
                    val = System.Math.Round(val,2,System.MidpointRounding.AwayFromZero);
                    row["fgrossrate"] = Common.ZeroToNull(val);
                }
                else
                {
                    DataRow r = rows[0];
                    // The order's total cost is taken whole when the two quantities agree or
                    // either one is zero, which also keeps the division below from dividing by
                    // zero.
                    if (Common.ToDecimal(row["fquantity"]) == Common.ToDecimal(r["fqty"]) ||Common.ToDecimal(row["fquantity"])==0 || Common.ToDecimal(r["fqty"])==0)
                    {
                        val = Common.ToDecimal(r["fcost"]);
                        val = System.Math.Round(val,2,System.MidpointRounding.AwayFromZero);
                        row["fcost"] = Common.ZeroToNull(val);
                    }
                    else
                    {
                        // Otherwise the order cost is prorated: an order cost of 500 for 10 units
                        // and a row quantity of 4 give 500 / 10 * 4 = 200.
                        val = Common.ToDecimal(r["fcost"]) / Common.ToDecimal(r["fqty"]) * Common.ToDecimal(row["fquantity"]);
                        val = System.Math.Round(val,2,System.MidpointRounding.AwayFromZero);
                        row["fcost"] = Common.ZeroToNull(val);
                    }
                    //赋值
                    val = Common.ToDecimal(row["fnattaxmoney"]) - Common.ToDecimal(row["fcost"]) - Common.ToDecimal(row["fnatfreight"])
                        - Common.ToDecimal(row["fnatinsurance"]) - Common.ToDecimal(row["fnatcommoney"]);
                    val = System.Math.Round(val,2,System.MidpointRounding.AwayFromZero);
                    row["fgrossrate"] = Common.ZeroToNull(val);
                    // Vendor code and name are copied from the order only when the row's vendor
                    // code is empty, so a vendor already on the row is kept.
                    if (row["cvencode"].ToString() == string.Empty)
                    {
                        row["cvencode"] = r["cvencode"];
                        row["cvenname"] = r["cvenname"];
                    }
                }
            }
        }

        /// <summary>
        /// 将一个表中的autoid取出并放在字符串数组
        /// </summary>
        /// <param name="table">需要获得的表</param>
        /// <returns>"(NULL,a01,a02)"</returns>
        protected static string GetAutoIdCollections(DataTable table)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(NULL");
            foreach (DataRow row in table.Rows)
            {
                // Autoids 5 and 7 give (NULL,5,7); an empty table gives (NULL).
                sb.Append(",").Append(row["autoid"]).Append("");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }


}
