/*
 * Fills the cost and gross margin columns of a document's detail table from a unit cost per
 * inventory code that is looked up in the database. The public SetCost gathers the table's
 * inventory codes into one list. It runs the named query with that list and the view returned by
 * GetViewName, then hands the result to the static SetCost, which writes each row. Each subclass
 * only supplies the view name, except SetCostByCostInHand, which overrides the public SetCost to
 * run a different query with the year, account and operating date. The detail table needs
 * cinvcode, fquantity, fcost, fnattaxmoney, fnatfreight, fnatinsurance, fnatcommoney and
 * fgrossrate columns.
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
    /// 根据存货参照进价来取得数据
    /// 这是一个模板方法
    /// </summary>
    public abstract class SetCostAccordingInventory : ISetCost
    {
        /// <summary>
        /// 查询成本数据库名称
        /// </summary>
        private const string _QueryReferencePrice = "SelsaRo.U8.EX.ReteriveCost.Inventory";

        /// <summary>
        /// 获得要执行的数据据名称
        /// </summary>
        /// <returns></returns>
        protected abstract string GetViewName();

        /// <summary>
        /// Login context handed to PersistHelper on each query; the login property setter replaces
        /// it only when the new value differs.
        /// </summary>
        LoginService _login;
        /// <summary>
        /// 初始化一个新的SetCOstAccordingInventory类。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostAccordingInventory(LoginService login)
        {
            _login = login;
        }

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

        #region ISetCost 成员
        /// <summary>
        /// 给传入的表赋值。
        /// </summary>
        /// <param name="data">数据集合</param>
        /// <param name="tableName">表名称</param>
        public virtual void SetCost(ref UFDataSet data, string tableName)
        {
            // A new helper is built on each call from the current login, so a login assigned
            // through the property after construction is the one used here.
            PersistHelper helper = new PersistHelper(this.login);
            Hashtable ht = new Hashtable();
            DataTable costTable;
            DataTable table = data.Tables[tableName].InnerTable;
            string invcode = GetInvCodeCollections(table);
            string viewname = GetViewName();
            // The code list and the view name are passed as @invs and @view; how the list is
            // applied is up to the query.
            ht.Add("@invs", invcode);
            ht.Add("@view", viewname);
            costTable = helper.QueryDataTable(_QueryReferencePrice, ht);
            // Rows of the inner table are written in place, so the new values show up in data
            // without any copy back.
            SetCost(table, costTable);

        }
        #endregion


        /// <summary>
        /// 给数据集合赋值。
        /// </summary>
        /// <param name="body"></param>
        /// <param name="costTable"></param>
        protected static void SetCost(DataTable body, DataTable costTable)
        {
            // Each body row is matched to cost rows by inventory code, with quotes doubled so that
            // a code containing an apostrophe still forms a valid Select filter.
            foreach (DataRow row in body.Rows)
            {
                DataRow[] rows = costTable.Select("cinvcode ='" + Convert.ToString(row["cinvcode"]).Replace("'", "''") + "'");
                // No match clears fcost and exactly one match sets it; with two or more matches
                // neither branch runs, so fcost keeps the value the row already had.
                if (rows.Length == 0)
                {
                    row["fcost"] = DBNull.Value;
                }
                else if (rows.Length == 1)
                {
                    //赋值
                    DataRow r = rows[0];
                    // Row cost is unit cost times quantity, rounded half away from zero: a unit
                    // cost of 12.345 and a quantity of 3 give 37.035, stored as 37.04; a result of
                    // 0 is stored as DBNull.
                    decimal val = Common.ToDecimal(r["fcost"]) * Common.ToDecimal(row["fquantity"]);
                    val = Math.Round(val,2,MidpointRounding.AwayFromZero);
                    row["fcost"] = Common.ZeroToNull(val);
                }
                // The margin is computed for every row, matched or not, from the fcost now in the
                // row, with null amounts read as 0: 100 tax-inclusive money, cost 37.04, freight 5
                // and no insurance or commission give 57.96.
                decimal gva = Common.ToDecimal(row["fnattaxmoney"]) - Common.ToDecimal(row["fcost"]) - Common.ToDecimal(row["fnatfreight"])
                    - Common.ToDecimal(row["fnatinsurance"]) - Common.ToDecimal(row["fnatcommoney"]);
                gva = Math.Round(gva,2,MidpointRounding.AwayFromZero);
                row["fgrossrate"] = Common.ZeroToNull(gva);
            }


        }

        /// <summary>
        /// 将一个表中的cinvcode取出并放在字符串数组。
        /// </summary>
        /// <param name="table">需要获得的表</param>
        /// <returns>"(NULL,'a01','a02')"</returns>
        protected static string GetInvCodeCollections(DataTable table)
        {
            // Builds the value for @invs: codes a01 and O'K give (NULL,N'a01',N'O''K'). Starting
            // with NULL means an empty table still yields (NULL) rather than empty parentheses.
            StringBuilder sb = new StringBuilder();
            sb.Append("(NULL");
            foreach (DataRow row in table.Rows)
            {
                sb.Append(",N'").Append(Convert.ToString(row["cinvcode"]).Replace("'", "''")).Append("'");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }

    /// <summary>
    /// 最近K平仓成本
    /// </summary>
    public class SetCostByLatest : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByLatest。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByLatest(LoginService login) : base(login) { }
        /// <summary>
        /// 获得数据库名称
        /// </summary>
        /// <returns>数据库名称</returns>
        protected override string GetViewName()
        {
            return "v_ex_cost_latestcost";
        }
    }
    /// <summary>
    /// 参照成本
    /// </summary>
    public class SetCostByReference : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByReference。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByReference(LoginService login) : base(login) { }
        /// <summary>
        /// 获得查询名称
        /// </summary>
        /// <returns>数据库名称</returns>
        protected override string GetViewName()
        {
            return "v_ex_cost_referencecost";
        }
    }
    /// <summary>
    /// 计划价成本
    /// </summary>
    public class SetCostByPlanedPrice : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByPlanedPrice。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByPlanedPrice(LoginService login) : base(login) { }
        /// <summary>
        /// 获得数据库名称。
        /// </summary>
        /// <returns>数据库名称</returns>
        protected override string GetViewName()
        {
            return "v_ex_cost_planedpricecost";
        }
    }
    /// <summary>
    /// 最近入库成本
    /// </summary>
    public class SetCostByLatestInput : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByLatestInput。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByLatestInput(LoginService login) : base(login) { }
        /// <summary>
        /// 获得查询名称。
        /// </summary>
        /// <returns>数据名称</returns>
        protected override string GetViewName()
        {
            return "v_ex_cost_newincost";
        }
    }
    /// <summary>
    /// 最近出库成本
    /// </summary>
    public class SetCostByLatestOutput : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByLatestOutput。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByLatestOutput(LoginService login) : base(login) { }
        /// <summary>
        /// 获得查询名称
        /// </summary>
        /// <returns>名称</returns>
        protected override string GetViewName()
        {
            return "v_ex_cost_newoutcost";
        }
    }
    /// <summary>
    /// 按手头成本取得成本
    /// </summary>
    public class SetCostByCostInHand : SetCostAccordingInventory
    {
        /// <summary>
        /// 初始化一个新的SetCostByCostInHand。
        /// </summary>
        /// <param name="login">登录上下文</param>
        public SetCostByCostInHand(LoginService login) : base(login) { }
        /// <summary>
        /// 覆盖父类的SetCost、该方法是调用存储过程获得数据集
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tableName"></param>
        public override void SetCost(ref UFDataSet data, string tableName)
        {
            // Replaces the template step: the code list goes with the login's year, account id and
            // operating date to a separate query, and the rows are then written through the same
            // static SetCost.
            PersistHelper helper = new PersistHelper(this.login);
            Hashtable ht = new Hashtable();
            DataTable costTable;
            DataTable table = data.Tables[tableName].InnerTable;
            string invcode = GetInvCodeCollections(table);
            ht.Add("@invs", invcode);
            ht.Add("@iyear", this.login.UserInfo.iYear);
            ht.Add("@acc", this.login.UserInfo.AccID);
            ht.Add("@ddate", this.login.UserInfo.operDate);
            costTable = helper.QueryDataTable("SelsaRo.U8.EX.ReteriveCost.CostInHand", ht);
            SetCost(table, costTable);
        }
        /// <summary>
        /// 返回空
        /// </summary>
        /// <returns></returns>
        protected override string GetViewName()
        {
            // Not read, since the overriding SetCost above never calls GetViewName.
            return null;
        }
    }
}
