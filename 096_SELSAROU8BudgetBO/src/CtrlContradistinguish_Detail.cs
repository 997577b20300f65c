/*
 * Holds one pairing of a control data field code with a budget data field code, along with an ID
 * and a stamp, all as string properties. GetRightCtrlArchiveCode is the only logic: it drops any
 * prefix up to and including the first apostrophe in the control code.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlContradistinguish_Detail 的摘要说明。
    /// </summary>
    public class CtrlContradistinguish_Detail
    {
        private string mID;

        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }
        private string mCtrlArchiveCode;
        /// <summary>
        /// 控制数据字段编码
        /// </summary>
        public string CtrlArchiveCode
        {
            get { return mCtrlArchiveCode; }
            set { mCtrlArchiveCode = value; }
        }
        /// <summary>
        /// 取控制字段正确的字段基本名
        /// </summary>
        /// <returns></returns>
        public string GetRightCtrlArchiveCode()
        {
            // Throws if CtrlArchiveCode is null. Only the first apostrophe counts: "t'code" gives
            // "code", and "a'b'c" gives "b'c".
            if (this.CtrlArchiveCode.IndexOf("'") < 0)
                return this.CtrlArchiveCode;
            return this.CtrlArchiveCode.Substring(this.CtrlArchiveCode.IndexOf("'") + 1);
        }
        private string mBudgetArchiveCode;
        /// <summary>
        /// 预算数据字段编码
        /// </summary>
        public string BudgetArchiveCode
        {
            get { return mBudgetArchiveCode; }
            set { mBudgetArchiveCode = value; }
        }
        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
}
