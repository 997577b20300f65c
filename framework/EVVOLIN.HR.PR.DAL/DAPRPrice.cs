using System;
using System.Collections.Generic;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>The unit prices (wa_prprice): a price row gives the price elements for the values of its condition (single) elements.</summary>
    public class DAPRPrice : DAPRBaseClass
    {
        public DAPRPrice() : base("wa_prprice", "ckey")
        {
        }

        public Result GetPRData(ref PRTableData td, string sqlWhere, string sqlOrder)
        {
            return GetPRData(ref td, sqlWhere, sqlOrder, 0, 0);
        }

        /// <summary>
        /// New price rows, one per record of the reference table of the first reference element given
        /// (with wLGYLX, of the inventory only what is made in-house, bself), that element set.
        /// </summary>
        public Result GetBatchPrice(PRFields eles, ref PRTableData td, bool wLGYLX)
        {
            Result result = new Result();
            td = new PRTableData(KeyCode);
            td.ColFields = Fields;
            try
            {
                PRFieldBaseClass source = null;
                foreach (PRFieldBaseClass f in eles)
                    if (f.DataType == (int)Model.DataType.PRRef && f.RefObject != "" && Fields[f.Code] != null)
                    {
                        source = f;
                        break;
                    }
                if (source != null)
                {
                    string key, display;
                    DARef.RefFields(source.RefObject, out key, out display);
                    bool inventory = string.Equals(source.RefObject, "inventory", StringComparison.OrdinalIgnoreCase);
                    foreach (DataRow row in DASrv.Get("select " + key + " as code, " + display + " as name from " + source.RefObject + (wLGYLX && inventory ? " where bself = 1" : "") + " order by " + key).Rows)
                    {
                        PRRowData rd = NewRow(Fields, "0");
                        PRValue pv = (PRValue)rd[source.Code];
                        pv.Value = ToText(row["code"]);
                        pv.Display = ToText(row["name"]);
                        td.Add(rd);
                    }
                }
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ExceptionMsg = "批量取得单价 GetBatchPrice " + e.Message;
            }
            return result;
        }

        /// <summary>Fills the associate fields of every row from all the fields they are looked up by.</summary>
        public void RefreshAssociateItem(PRFields flds, ref PRTableData td)
        {
            foreach (PRField f in flds)
                if (f.EleType != (int)ElementType.prAccess)
                    RefreshAssociateItem(flds, ref td, f);
        }

        /// <summary>Sets a field of the stored rows given to a formula (an expression on the table's columns) and reads the values back.</summary>
        public Result UpdateByFormula(PRField fld, string sFormula, PRTableData td)
        {
            Result result = new Result();
            try
            {
                List<object> keys = new List<object>();
                foreach (PRRowData rd in td)
                    if (rd.ExistInBase && rd.Operate != OperateType.Delete)
                        keys.Add(rd.Key);
                string where = KeyCode + " in (" + DASrv.Marks(0, keys.Count) + ")";
                DASrv.Run("update " + _tableCode + " set " + fld.Code + " = (" + sFormula + ") where " + where, keys.ToArray());
                foreach (DataRow row in DASrv.Get("select " + KeyCode + ", " + fld.Code + " from " + _tableCode + " where " + where, keys.ToArray()).Rows)
                    td[ToText(row[0])][fld.Code] = ToText(row[1]);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.ErrMsg = e.Message;
                result.ExceptionMsg = "按公式更新 UpdateByFormula " + e.Message;
            }
            return result;
        }
    }
}
