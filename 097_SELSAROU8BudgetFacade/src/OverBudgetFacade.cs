/*
 * Exposes over-budget voucher handling (listing, detail lookup, audit, unaudit and cancel) over
 * one lazily built clsControlClass instance. Every public method reaches that instance through
 * GetCtrl, which sets it up on first use from the login data and an optional control account.
 * Audit and cancel store the supplied detail XML as a CtrlAuditInfo record when they succeed, and
 * unaudit deletes that record. A detail query with isQuery "true" then reads the stored record
 * before it falls back to the live computation. Failures come back as strings, not exceptions.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules;


namespace SELSARO.U8.Budget.Facade
{
    using U8BGControl;

    public class OverBudgetFacade : FacadeBase
    {
        /// <summary>
        /// Kept because GetCtrl reads UfDbName, UserID and OpDate from it.
        /// </summary>
        private LoginData mLogin;
        /// <summary>
        /// Built once per facade by GetCtrl and reused by every later call.
        /// </summary>
        clsControlClass mCtrl = null;

        /// <summary>
        /// 获取预算控制实例
        /// </summary>
        /// <returns></returns>
        /// 
        private clsControlClass GetCtrl(string ctrlAccID)
        {
            // Setup runs only on the first call, so a different ctrlAccID passed later is ignored
            // and the first account's connection stays in use.
            if (mCtrl == null)
            {
                mCtrl = new clsControlClass();
                
                
                // A non-empty account ID uses that control account's connection string, passed to
                // both Initialize and Init. An empty ID sets up the budget from the login's
                // database name instead.
                if (ctrlAccID != "")
                {
                    string sConnstr = new CtrlAccountFacade(GetLoginData()).GetCtrlAccount(ctrlAccID).ConnString;
                    
                    mCtrl.Initialize(sConnstr);
                    mCtrl.Init(sConnstr);
                }
                else
                {
                    mCtrl.InitBudget(mLogin.UfDbName);
                }

                // Over-budget and user setup run in both branches, after the connection is set up.
                mCtrl.InitOverBudget(mLogin.UserID, mLogin.OpDate);                

                mCtrl.InitUser(mLogin.UserID);

            }

            return mCtrl;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        public OverBudgetFacade(LoginData objLogin)
            : base(objLogin)
        {
            mLogin = objLogin;
        }

        /// <summary>
        /// 返回单据列表
        /// </summary>
        /// <param name="ctrlAccID"></param>
        /// <param name="sSysId"></param>
        /// <returns></returns>
        public string GetVoucherList(string ctrlAccID, string sSysId)
        {
            // Any exception comes back as text starting with "Err:", so callers must inspect the
            // string to detect failure.
            try
            {
                string strXml = "";
                strXml = GetCtrl(ctrlAccID).GetVouchersXml(sSysId);
                return strXml;
            }
            catch (Exception exp)
            {
                return "Err:" + exp.Message;
            }
        }

        /// <summary>
        /// This method has no try block, so its exceptions reach the caller. The cast assumes
        /// GetCtrlObjects returns a clsCtrlObjectsClass.
        /// </summary>
        public string GetCtrlObjectsByAccountID(string cAccountID) {
            clsCtrlObjectsClass ctrlObj = (clsCtrlObjectsClass)GetCtrl(cAccountID).GetCtrlObjects();
            return ctrlObj.GetXml(true);
        }

        /// <summary>
        /// 根据单据号获得单据信息
        /// </summary>
        /// <param name="sPKID"></param>
        /// <param name="sSysID"></param>
        /// <param name="isQuery"></param>
        /// <returns></returns>
        public string GetVoucherXmlByPKID(string ctrlAccID, string sPKID, string sSysID ,string isQuery = "false")
        {
            try
            {
                // bool.Parse throws on anything other than "true" or "false" in any case, and the
                // catch below turns that into an "Err:" string.
                if (bool.Parse(isQuery))
                { //是查询显示(读取记录)日志功能
                    CtrlAuditInfo infoBO = new CtrlAuditInfo();
                    infoBO.AccountId = ctrlAccID;
                    infoBO.SysId = sSysID;
                    infoBO.PKID = sPKID;

                    // Looks up the stored record by account, system and PKID, as written by
                    // DoAudit or DoCancel.
                    CtrlAuditInfoCollection list = new CtrlAuditInfoRules(GetLoginData()).GetCtrlAuditInfos(infoBO);
                    if (list.Count > 0)
                    { //控制记录信息存在, 通过PKID由控制记录信息直接返回回来测算过程结果. 
                        // When several records match, only the first is returned.
                        return ((CtrlAuditInfo)list.Values[0]).AuditInfoXml;
                    }
                }

                 
                // Reached when isQuery is false or no record is stored: the detail is computed
                // live from the voucher.
                return GetCtrl(ctrlAccID).GetVoucherByPKID(sPKID, sSysID).GetOverBudgetDetailsXml();
            }
            catch (Exception exp)
            {
                return "Err:" + exp.Message;
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="sPKID"></param>
        /// <param name="strXml"></param>
        /// <param name="sSysID"></param>
        /// <param name="sOverDetailsXml">详细预算结果</param>
        /// <returns></returns>
        public string DoAudit(string ctrlAccID, string sPKID, string strXml, string sSysID, string sOverDetailsXml)
        {
            // The audit record is written only after the control object reports success. If the
            // Update call throws, the audit itself has still gone through.
            if (GetCtrl(ctrlAccID).DoOverAudit(sPKID, strXml, sSysID))
            {
                CtrlAuditInfoCollection actionCol = new CtrlAuditInfoCollection();

                CtrlAuditInfo infoBO = new CtrlAuditInfo();
                infoBO.AccountId = ctrlAccID;
                infoBO.SysId = sSysID;
                infoBO.PKID = sPKID;
                infoBO.AuditInfoXml = sOverDetailsXml;

                actionCol.Add(infoBO);
                new CtrlAuditInfoRules(GetLoginData()).Update(actionCol);

                // Success is the literal string "true". Any other return value is the failure
                // text.
                return "true";
            }
            else
            {
                // On failure the control object's ShareString is copied to the inherited
                // ShareString and returned, so the caller can read it from either place.
                ShareString = GetCtrl(ctrlAccID).ShareString;
                return ShareString;
            }
        }
        public string DoUnAudit(string ctrlAccID, string sPKID, string sSysID)
        {
            // A successful unaudit removes the stored record, so later isQuery lookups fall back
            // to the live detail.
            if (GetCtrl(ctrlAccID).DoOverUnAudit(sPKID, sSysID))
            {
                CtrlAuditInfo infoBO = new CtrlAuditInfo();
                infoBO.AccountId = ctrlAccID;
                infoBO.SysId = sSysID;
                infoBO.PKID = sPKID;
                new CtrlAuditInfoRules(GetLoginData()).Delete(infoBO);

                return "true";
            }
            else
            {
                ShareString = GetCtrl(ctrlAccID).ShareString;
                return ShareString;
            }
        }

        public string DoCancel(string ctrlAccID, string sPKID, string strXml, string sSysID, string sOverDetailsXml)
        {
            // A successful cancel saves the detail XML in the same way as DoAudit, replacing what
            // the query path will show.
            if (GetCtrl(ctrlAccID).DoOverCancel(sPKID, strXml, sSysID))
            {
                CtrlAuditInfoCollection actionCol = new CtrlAuditInfoCollection();

                CtrlAuditInfo infoBO = new CtrlAuditInfo();
                infoBO.AccountId = ctrlAccID;
                infoBO.SysId = sSysID;
                infoBO.PKID = sPKID;
                infoBO.AuditInfoXml = sOverDetailsXml;

                actionCol.Add(infoBO);
                new CtrlAuditInfoRules(GetLoginData()).Update(actionCol);

                return "true";
            }
            else
            {
                ShareString = GetCtrl(ctrlAccID).ShareString;
                return ShareString;
            }
        }

        /// <summary>
        /// Gives the same objects as GetCtrlObjectsByAccountID, as an object instead of XML.
        /// </summary>
        public clsCtrlObjectsClass GetControlObjects(string cAccountID) {

            return (clsCtrlObjectsClass)GetCtrl(cAccountID).GetCtrlObjects();
        }
    }
}
