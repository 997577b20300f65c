using System;
using System.Collections;
using System.Data.SqlClient;
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.UI.Runtime.VoucherDataConvert
{
    /// <summary>
    /// Converts vouchers of a source voucher type into the target voucher of a conversion rule (uap_voucherconvertrule
    /// in the account's metadata database).
    /// </summary>
    public class OldVoucherDataConvert
    {
        private readonly string _voucherTypeID;
        private readonly U8Login.clsLogin _login;

        public OldVoucherDataConvert(string voucherTypeID, object vbLogin)
        {
            _voucherTypeID = voucherTypeID;
            _login = vbLogin as U8Login.clsLogin;
            if (_login == null)
                throw new ArgumentException("登陆对象不存在", "vbLogin");
        }

        /// <summary>
        /// Converts the selected vouchers (voucher id to its detail ids, or null for the whole voucher) by the rule.
        /// The rule must convert from this voucher type. The target voucher is made by the voucher runtime, which is
        /// not part of this program: after the rule is found, that step throws NotSupportedException.
        /// </summary>
        public void VoucherConvert(string ruleID, Hashtable selectedVoucherIDs)
        {
            if (selectedVoucherIDs == null || selectedVoucherIDs.Count == 0)
                throw new ArgumentException("请选择需要升单的单据！", "selectedVoucherIDs");
            string targetID;
            using (SqlConnection conn = new SqlConnection(ConnStrUtil.GetMetaDBConnStr(_login.UfDbName, _login.cAcc_Id)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT TargetID FROM uap_voucherconvertrule WHERE RuleID=@RuleID AND SourceID=@SourceID", conn);
                cmd.Parameters.AddWithValue("@RuleID", ruleID);
                cmd.Parameters.AddWithValue("@SourceID", _voucherTypeID);
                targetID = cmd.ExecuteScalar() as string;
            }
            if (targetID == null)
                throw new Exception(string.Format("单据[{0}]没有升单规则[{1}]！", _voucherTypeID, ruleID));
            throw new NotSupportedException(string.Format("升单到单据[{0}]需要单据运行时，本程序中没有。", targetID));
        }
    }
}
