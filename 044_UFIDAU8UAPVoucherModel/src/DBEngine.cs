/*
 * Names the query that feeds an entity or list: business object, function and query. ToString
 * gives the grid "BOID.Function.Query".
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 数据引擎：实体或列表的数据来自业务对象 BOID 的功能 Function 中的查询 Query。
    /// </summary>
    public class DBEngine
    {
        public string BOID { get; set; }
        public string Function { get; set; }
        public string Query { get; set; }

        public override string ToString()
        {
            // A BOID that is null, empty or only spaces shows as unset. Null Function or Query
            // parts print as empty, for example "BO1..Q1".
            if (BOID == null || BOID.Trim() == "")
                return "未设置";
            return BOID + "." + Function + "." + Query;
        }
    }
}
