using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The amount items (type 4): their formulas, order of calculation and data source settings.</summary>
    public class DAPRItem : DAPRFieldBaseClass
    {
        public DAPRItem() : base("ieletype = 4")
        {
        }

        protected override PRField NewField()
        {
            return new PRItem();
        }

        protected override void Fill(PRField f, DataRow row)
        {
            PRItem item = (PRItem)f;
            item.CalculateOrder = Int(row["icalculateorder"]);
            item.Key = QueryClass.IndividualDetail + item.Code;
            item.QueryItem = GetNewClsNormalQuery();
        }

        /// <summary>The items in an order (an order by clause).</summary>
        public Result GetPRField(string sqlOrder, out PRFields flds)
        {
            return Read("", sqlOrder, out flds);
        }

        public Result CheckFieldNameIsRepeat(PRItem item)
        {
            return CheckNameIsRepeat(item);
        }

        /// <summary>Fails when the item's data source gives another type than the item (numbers, int and decimal, go together).</summary>
        public Result CheckQueryDataType(PRItem fld)
        {
            Result result = new Result();
            PRRowData query = fld.QueryItem as PRRowData;
            int type = query == null || query["idatatype"] == null ? fld.DataType : System.Convert.ToInt32(query["idatatype"]);
            result.Success = type == fld.DataType || (Numeric(type) && Numeric(fld.DataType));
            if (!result.Success)
                result.ErrMsg = "项目[" + fld.Name + "]的数据来源类型与项目类型不一致";
            return result;
        }

        private static bool Numeric(int type)
        {
            return type == (int)Model.DataType.PRInt || type == (int)Model.DataType.PRDecimal;
        }
    }
}
