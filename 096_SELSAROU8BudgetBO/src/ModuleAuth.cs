/*
 * Decodes a per-module permission string, one character per right, into read-only flags, and
 * encodes flags back into such a string. Only the character '1' grants a right; any other
 * character leaves it false. The constructor reads positions 0 to 7 from any non-empty string and
 * positions 8 to 15 only when the string is longer than 8. After reading the long form it adds two
 * implied rights. GetAuthString writes all sixteen positions in the same order the constructor
 * reads them.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Module 的摘要说明。
	/// </summary>
	public class ModuleAuth
	{
        /// <summary>
        /// 查询权限
        /// </summary>
        private bool mIsQuery = false;
        /// <summary>
        /// 制单修改权限
        /// </summary>
        private bool mIsMakingUpdate = false;
        /// <summary>
        /// 制单提交权限
        /// </summary>
        private bool mIsMakingSubmit = false;
        /// <summary>
        /// 制单提交取消权限
        /// </summary>
        private bool mIsMakingCancel = false;
        /// <summary>
        /// 审核修改权限
        /// </summary>
        private bool mIsAuditUpdate = false;
        /// <summary>
        /// 审核
        /// </summary>
        private bool mIsAudit = false;
        /// <summary>
        /// 审核取消
        /// </summary>
        private bool mIsAuditCancel = false;

        /// <summary>
        /// 调整
        /// </summary>
        private bool mIsRegulate = false;
        /// <summary>
        /// 调整提交
        /// </summary>
        private bool mIsRegulateSubmit = false;
        /// <summary>
        /// 调整提交取消
        /// </summary>
        private bool mIsRegulateSubmitCancel = false;
        /// <summary>
        /// 调整审核
        /// </summary>
        private bool mIsRegulateAudit = false;
        /// <summary>
        /// 调整审核取消
        /// </summary>
        private bool mIsRegulateAuditCancel = false;

        /// <summary>
        /// 控制表查
        /// </summary>
        private bool mIsControlQuery = false;
        /// <summary>
        /// 控制表改
        /// </summary>
        private bool mIsControlUpdate = false;

        /// <summary>
        /// 执行表查
        /// </summary>
        private bool mIsItemQuery = false;

        /// <summary>
        /// 执行表改
        /// </summary>
        private bool mIsItemUpdate = false;


        /// <summary>
        /// 根据字符解析权限
        /// </summary>
        /// <param name="authString"></param>
		public ModuleAuth(string authString)
		{
            // A null or empty string leaves every right false without throwing.
            if (authString == null) return;
            if (authString == "") return;
            #region 表单模型权限
            // Positions 0 to 7 are read unconditionally, so a non-empty string shorter than 8
            // characters throws IndexOutOfRangeException.
            if (authString[0] == '1') mIsQuery = true;
            if (authString[1] == '1') mIsMakingUpdate = true;
            if (authString[2] == '1') mIsMakingSubmit = true;
            if (authString[3] == '1') mIsMakingCancel = true;

            if (authString[4] == '1') mIsAuditUpdate = true;
            if (authString[5] == '1') mIsAudit = true;
            if (authString[6] == '1') mIsAuditCancel = true;

            if (authString[7] == '1') mIsRegulate = true;
            // A string of exactly 8 characters stops here, leaving the regulate-submit,
            // regulate-audit, control, and item rights false and skipping the implied-right rules
            // below.
            if (authString.Length > 8)
            {
                if (authString[8] == '1') mIsRegulateSubmit = true;
                if (authString[9] == '1') mIsRegulateSubmitCancel = true;
                if (authString[10] == '1') mIsRegulateAudit = true;
                if (authString[11] == '1') mIsRegulateAuditCancel = true;
                if (authString[12] == '1') mIsControlQuery = true;
                if (authString[13] == '1') mIsControlUpdate = true;
                #endregion
                #region 新增权限，第15/16位
                // Strings of 9 to 13 characters already fail on the index reads above. A
                // 14-character string reaches this check and throws a plain Exception.
                if (authString.Length < 15)
                    throw new Exception("请升级871账套");
                // Characters after position 15 are ignored. After these reads, query implies item
                // query and item update implies making update. For example, "1000000000000001"
                // ends with query, making update, item query and item update all true.
                if (authString[14] == '1') mIsItemQuery = true;
                if (authString[15] == '1') mIsItemUpdate = true;
                #endregion
                // 有查询权限的时候必须增加 查询执行表的权限
                if (IsQuery) mIsItemQuery = true;
                // 有修改执行表权限的时候必须增加 制单修改的权限
                if (mIsItemUpdate) mIsMakingUpdate = true;
            }
        }


        /// <summary>
        /// 查询权限
        /// </summary>
        public bool IsQuery { get { return this.mIsQuery; } }
        /// <summary>
        /// 制单修改权限
        /// </summary>
        public bool IsMakingUpdate { get { return this.mIsMakingUpdate; } }
        /// <summary>
        /// 制单提交权限
        /// </summary>
        public bool IsMakingSubmit { get { return this.mIsMakingSubmit; } }
        /// <summary>
        /// 制单提交取消权限
        /// </summary>
        public bool IsMakingCancel { get { return this.mIsMakingCancel; } }
        /// <summary>
        /// 审核修改权限
        /// </summary>
        public bool IsAuditUpdate { get { return this.mIsAuditUpdate; } }
        /// <summary>
        /// 审核权限
        /// </summary>
        public bool IsAudit { get { return this.mIsAudit; } }
        /// <summary>
        /// 审核取消权限
        /// </summary>
        public bool IsAuditCancel { get { return this.mIsAuditCancel; } }

        /// <summary>
        /// 调整
        /// </summary>
        public bool IsRegulate { get { return this.mIsRegulate; } }
        /// <summary>
        /// 调整提交权限
        /// </summary>
        public bool IsRegulateSubmit { get { return this.mIsRegulateSubmit; } }
        /// <summary>
        /// 调整提交取消权限
        /// </summary>
        public bool IsRegulateSubmitCancel { get { return this.mIsRegulateSubmitCancel; } }
        /// <summary>
        /// 调整审核权限
        /// </summary>
        public bool IsRegulateAudit { get { return this.mIsRegulateAudit; } }
        /// <summary>
        /// 调整审核取消权限
        /// </summary>
        public bool IsRegulateAuditCancel { get { return this.mIsRegulateAuditCancel; } }
        /// <summary>
        /// 控制表查
        /// </summary>
        public bool IsControlQuery { get { return this.mIsControlQuery; } }
        /// <summary>
        /// 控制表改
        /// </summary>
        public bool IsControlUpdate { get { return this.mIsControlUpdate; } }
        /// <summary>
        /// 执行表查
        /// </summary>
        public bool IsItemQuery { get { return this.mIsItemQuery; } }
        /// <summary>
        /// 执行表改
        /// </summary>
        public bool IsItemUpdate { get { return this.mIsItemUpdate; } }



        /// <summary>
        /// 获取权限对象的描述字符串
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public string GetAuthString(ModuleAuth auth)
        {
            // Encodes the auth argument, not this instance, and always returns 16 characters. For
            // example, parsing "10000000" grants only query, and this returns "1000000000000000".
            // Parsing that output again also grants item query, because the implied rules now
            // apply.
            string s = "";
            if (auth.IsQuery) s += "1"; else s += "0";
            if (auth.IsMakingUpdate) s += "1"; else s += "0";
            if (auth.IsMakingSubmit) s += "1"; else s += "0";
            if (auth.IsMakingCancel) s += "1"; else s += "0";

            if (auth.IsAuditUpdate) s += "1"; else s += "0";
            if (auth.IsAudit) s += "1"; else s += "0";
            if (auth.IsAuditCancel) s += "1"; else s += "0";

            if (auth.IsRegulate) s += "1"; else s += "0";
            if (auth.IsRegulateSubmit) s += "1"; else s += "0";
            if (auth.IsRegulateSubmitCancel) s += "1"; else s += "0";
            if (auth.IsRegulateAudit) s += "1"; else s += "0";
            if (auth.IsRegulateAuditCancel) s += "1"; else s += "0";
            if (auth.IsControlQuery) s += "1"; else s += "0";
            if (auth.IsControlUpdate) s += "1"; else s += "0";
            if (auth.IsItemQuery) s += "1"; else s += "0";
            if (auth.IsItemUpdate) s += "1"; else s += "0";

            return s;
        }
	}
}
