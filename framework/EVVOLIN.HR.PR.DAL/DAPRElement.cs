using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// The value elements (types 1, 2, 3, 5). An associate element is filled from a lookup
    /// (wa_prassociate: the element it is looked up by, the table, the item taken and the condition,
    /// SQL with @p0 for that element's value).
    /// </summary>
    public class DAPRElement : DAPRFieldBaseClass
    {
        public DAPRElement() : base("ieletype in (1,2,3,5)")
        {
        }

        protected override PRField NewField()
        {
            return new PRElement();
        }

        /// <summary>Fails when the formula of an amount item uses the element.</summary>
        public Result ElementUsedInPrice(PRElement ele)
        {
            Result result = new Result();
            result.Success = Convert.ToInt32(DASrv.Value("select count(*) from wa_pritem where ieletype = 4 and ccontent like @p0", "%" + ele.Code + "%")) == 0;
            return result;
        }

        /// <summary>The element an associate element is looked up by, and the type, length, decimals and reference of the item it takes.</summary>
        public string GetElementAssociateEle(PRElement ele, out int itemType, out int itemLen, out int itemDec, out string refObject)
        {
            return AssociateElement(ele.AssID, out itemType, out itemLen, out itemDec, out refObject);
        }

        internal static string AssociateElement(int assID, out int itemType, out int itemLen, out int itemDec, out string refObject)
        {
            DataTable data = DASrv.Get("select a.celecode, d.iitemtype, d.iitemlen, d.iitemdec, d.vreferenceobj from wa_prassociate a"
                + " left join hr_sys_itemdict d on d.ctablecode = a.ctablecode and d.citemcode = a.citemcode where a.iassid = @p0", assID);
            itemType = itemLen = itemDec = 0;
            refObject = "";
            if (data.Rows.Count == 0)
                return "";
            itemType = Int(data.Rows[0]["iitemtype"]);
            itemLen = Int(data.Rows[0]["iitemlen"]);
            itemDec = Int(data.Rows[0]["iitemdec"]);
            refObject = Text(data.Rows[0]["vreferenceobj"]);
            return Text(data.Rows[0]["celecode"]);
        }

        public Result CheckFieldNameIsRepeat(PRElement ele)
        {
            return CheckNameIsRepeat(ele);
        }

        /// <summary>The reasons of piece-rate records (wa_prreason: ccode, cname).</summary>
        public PRTableData GetReason()
        {
            PRTableData td = new PRTableData("ccode");
            foreach (DataRow row in DASrv.Get("select ccode, cname from wa_prreason order by ccode").Rows)
            {
                PRRowData rd = new PRRowData();
                rd["ccode"] = Text(row["ccode"]);
                rd["cname"] = Text(row["cname"]);
                rd.Key = (string)rd["ccode"];
                rd.ExistInBase = true;
                td.Add(rd);
            }
            return td;
        }

        /// <summary>Whether the account has started the FC module.</summary>
        public bool FCIsStart()
        {
            return DAPRPublic.SubSysStartDate("FC") != "";
        }
    }
}
