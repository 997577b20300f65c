using System;
using System.Data;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.DAL
{
    /// <summary>
    /// Reference lookups: a reference object is a table of the HR data dictionary (hr_sys_setdict), whose
    /// key (vmainkey) is the code stored and whose shown field (vdisplayitem) is the name.
    /// </summary>
    public class DARef
    {
        /// <summary>
        /// Finds the record of the reference object whose code or name is strValue, within the condition
        /// strLimit (SQL, may be empty) and, with lastLevelFlag, among last-level records only (codes no
        /// other code starts with). On success strValue becomes the name and code the code.
        /// </summary>
        public Result CheckRefContent(string refObject, ref string strValue, ref string code, string strLimit, bool lastLevelFlag)
        {
            Result result = new Result();
            string key, display;
            RefFields(refObject, out key, out display);
            if (key == "")
            {
                result.ErrMsg = "参照对象[" + refObject + "]不存在";
                return result;
            }
            string sql = "select " + key + " as code, " + display + " as name from " + refObject + " where (" + key + " = @p0 or " + display + " = @p0)";
            if (strLimit != null && strLimit.Trim().Length > 0)
                sql += " and (" + strLimit + ")";
            if (lastLevelFlag)
                sql += " and not exists (select 1 from " + refObject + " c where c." + key + " like " + refObject + "." + key + " + '_%')";
            DataTable data = DASrv.Get(sql, strValue);
            if (data.Rows.Count == 0)
            {
                result.ErrMsg = "参照对象[" + refObject + "]中没有[" + strValue + "]";
                return result;
            }
            code = Convert.ToString(data.Rows[0]["code"]).Trim();
            strValue = Convert.ToString(data.Rows[0]["name"]).Trim();
            result.Success = true;
            return result;
        }

        public Result CheckRefContent(string refObject, ref string strValue, ref string code)
        {
            return CheckRefContent(refObject, ref strValue, ref code, "", false);
        }

        /// <summary>The department a person belongs to.</summary>
        public string GetPsnAdminDep(string psnCode)
        {
            return Convert.ToString(DASrv.Value("select cdept_num from hr_hi_person where cpsn_num = @p0", psnCode));
        }

        /// <summary>The department a person is paid by in a wage class.</summary>
        public string GetPsnPayDep(string psnCode, string cGZGradeNum)
        {
            return Convert.ToString(DASrv.Value("select cdept_num from wa_psn where cpsn_num = @p0 and cgzgradenum = @p1", psnCode, cGZGradeNum));
        }

        /// <summary>The department of a work group.</summary>
        public string GetWorkGroupDep(string code)
        {
            return Convert.ToString(DASrv.Value("select cdepcode from wa_prworkgroup where cwgcode = @p0", code));
        }

        /// <summary>The key (code) and shown (name) fields of a reference object; "" for an object the dictionary lacks.</summary>
        public void GetRefObjectKeyCode(string refObject, ref string strCode, ref string strName)
        {
            RefFields(refObject, out strCode, out strName);
        }

        internal static void RefFields(string refObject, out string key, out string display)
        {
            DataTable data = DASrv.Get("select vmainkey, vdisplayitem from hr_sys_setdict where ctablecode = @p0", refObject);
            key = data.Rows.Count == 0 ? "" : Convert.ToString(data.Rows[0]["vmainkey"]).Trim();
            display = data.Rows.Count == 0 ? "" : Convert.ToString(data.Rows[0]["vdisplayitem"]).Trim();
        }
    }
}
