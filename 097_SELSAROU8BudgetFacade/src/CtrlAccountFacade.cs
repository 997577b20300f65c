/*
 * Wraps CtrlAccountRules to delete, update and read control accounts, returning them as objects or
 * XML strings. Each facade creates one rules instance lazily and reuses it in every method. Delete
 * and Update report the outcome as a string: "true" or the refreshed XML on success, and the
 * exception message on failure. Callers must therefore inspect the returned text rather than catch
 * exceptions. Before a delete, every started control object of the account must be cancelled
 * through U8BGControl.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;



namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 预控账套操作Facade
    /// </summary>
    public class CtrlAccountFacade : FacadeBase
    {
        public CtrlAccountFacade(LoginData objLogin)
            : base(objLogin)
        { }

        /// <summary>
        /// Created on first use by GetRules and kept for the facade's lifetime.
        /// </summary>
        private CtrlAccountRules mRules = null;
        private CtrlAccountRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new CtrlAccountRules(this.GetLoginData(), null);
            }

            return mRules; 
        }

        /// <summary>
        /// 删除预控账套
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public string Delete(string accountid)
        {
            try
            {
                CtrlOptionFacade ctrlOptionFacade = new CtrlOptionFacade(this.GetLoginData());
                // Each control object of the account that has been started is cancelled first. The
                // control component is initialised against the login's UfDbName.
                CtrlObjectCollection objCols = ctrlOptionFacade.GetCtrlObjects(accountid);

                if (objCols.Count > 0)
                {
                    foreach (CtrlObject ctrlObject in objCols)
                    {
                        if (ctrlObject.IsStart)
                        {
                            U8BGControl.clsControlClass control = new U8BGControl.clsControlClass();
                            control.InitBudget(this.GetLoginData().UfDbName);
                            // The account id is upper-cased and wrapped in braces for the
                            // component. A refusal throws with the component's ShareString in the
                            // message. The catch below returns that message, and the rules Delete
                            // is never reached.
                            if (!control.CancelStartCtrlObject("{" + accountid.ToUpper() + "}", ctrlObject.SysId))
                            {
                                throw new Exception("您无法删除控制账套!(" + control.ShareString + ")");
                            }
                        }
                    }
                }

                // Runs only after every started control object was cancelled successfully.
                GetRules().Delete(accountid);

                return "true";
            }
            catch (AppException err)
            {
                return err.Message;
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        /// <summary>
        /// 更新预控账套
        /// </summary>
        /// <param name="accountid">原来的账套id</param>
        /// <param name="objsxml">xml预控账套对象</param>
        /// <returns></returns>
        public string Update(string accountid, string objsxml)
        {
            try
            {
                CtrlAccountCollection objs = new CtrlAccountCollection();
                objs.ReadXml(objsxml);

                GetRules().Update(objs);
                // Reads back the account by the accountid argument, not by any id inside objsxml.
                return GetCtrlAccountXml(accountid);
            }
            catch (AppException err)
            {
                return err.Message;
            }
            catch (Exception err)
            {
                return err.Message;
            }           
        }

        /// <summary>
        /// 查询预控账套
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public CtrlAccount GetCtrlAccount(string accountid)
        {
            return GetRules().GetCtrlAccount(accountid);
        }

        /// <summary>
        /// 查询预控账套集合
        /// </summary>
        /// <returns></returns>
        public CtrlAccountCollection GetCtrlAccounts()
        {
            return GetRules().GetCtrlAccounts();
        }

        /// <summary>
        /// 得到xml预控账套对象
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public string GetCtrlAccountXml(string accountid)
        {
            CtrlAccountCollection objs = new CtrlAccountCollection();
            objs.Add(GetRules().GetCtrlAccount(accountid));
            
            return objs.GetXml();
        }

        /// <summary>
        /// 得到xml预控账套对象集合
        /// </summary>
        /// <returns></returns>
        public string GetCtrlAccountAllXml()
        {
            try
            {
                CtrlAccountCollection objs = new CtrlAccountCollection();
                objs = GetRules().GetCtrlAccounts();
                
                // With no accounts, an empty string is returned rather than an empty XML
                // collection.
                if (objs.Count > 0)
                {
                    return objs.GetXml();
                }
                else
                {
                    return "";
                }
            }
            catch(Exception err)
            {
                throw err;
            }
        }

        public bool Contains(string accountid)
        {
            return GetRules().Contains(accountid); 
        }

    }
}
