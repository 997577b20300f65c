/*
 * Reads and writes named option entries through an OptionDataRules instance created on first use
 * and cached. It offers both typed results and XML or string results. String-returning methods
 * turn exceptions into text, while the others let them propagate. It also clears data through
 * OptionDataAccess and OptionDataRules, and passes workflow objects to and from WF_ObjectRules.
 */
namespace SELSARO.U8.Budget.Facade
{
    using System;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.Rules;
    using SELSARO.U8.Budget.SystemFramework;

    public class OptionDataFacade : FacadeBase
    {
        private OptionDataRules mRules;

        public OptionDataFacade(LoginData objLogin) : base(objLogin)
        {
        }

        private OptionDataRules GetRules()
        {
            if (this.mRules == null)
            {
                this.mRules = new OptionDataRules(this.GetLoginData(), null);
            }
            return this.mRules;
        }

        /// <summary>
        /// Returns "true" after deletion, "Err:" plus the message for an AppException, or the bare
        /// message otherwise.
        /// </summary>
        public string Delete(string name)
        {
            try
            {
                GetRules().Delete(name);
                return "true";
            }
            catch (AppException aex)
            {
                return ("Err:" + aex.Message);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Parses the XML into a collection and saves it. It then returns freshly read XML for the
        /// single entry called name, which need not be one of the entries just saved.
        /// </summary>
        public string Update(string name, string objsxml)
        {
            try
            {
                OptionDataCollection objs = new OptionDataCollection();
                objs.ReadXml(objsxml);
                GetRules().Update(objs);
                return this.GetOptionDataXml(name);
            }
            catch (AppException e)
            {
                return ("Err:" + e.Message);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public void Update(OptionDataCollection objs)
        {
            GetRules().Update(objs);
        }

        public OptionData GetOptionData(string name)
        {
            return GetRules().GetOptionData(name);
        }

        /// <summary>
        /// Returns the Value of the entry fetched by name, with no conversion.
        /// </summary>
        public string GetOptionValue(string uid)
        {
            OptionData od = this.GetOptionData(uid);
            return od.Value;
        }

        public OptionDataCollection GetOptionDatas()
        {
            return GetRules().GetOptionDatas();
        }

        /// <summary>
        /// Wraps one entry in a new collection so the collection's GetXml can serialise it.
        /// </summary>
        public string GetOptionDataXml(string name)
        {
            OptionDataCollection objs = new OptionDataCollection();
            objs.Add(GetRules().GetOptionData(name));
            return objs.GetXml();
        }

        public bool Contains(string name)
        {
            return this.GetRules().Contains(name);
        }

        /// <summary>
        /// Returns true regardless of any stored option.
        /// </summary>
        public bool IsReceiveGroupForm()
        {
            return true;
        }

        /// <summary>
        /// Returns NotAuth regardless of any stored option.
        /// </summary>
        public BGEnum.AuditAuthEnum GetAuditAuth()
        {
            return BGEnum.AuditAuthEnum.NotAuth;
        }

        public void ClearWasteBudgetData()
        {
            using (OptionDataAccess access = new OptionDataAccess(GetLoginData(), null))
            {
                access.ClearWasteBudgetData();
            }
        }

        /// <summary>
        /// Maps the unit code to an option key: "0" to "5", "1" to "6", "2" to "7", and any other
        /// value to the default "5". It returns that option's value normalised through Int16. For
        /// example, unit "1" with a stored value "02" returns "2". A non-numeric value returns
        /// "Err:" plus the message.
        /// </summary>
        public string GetYuanPrecision(string unit)
        {
            try
            {
                string option = "5";
                switch (unit)
                {
                    case "0":
                        option = "5";
                        break;

                    case "1":
                        option = "6";
                        break;

                    case "2":
                        option = "7";
                        break;
                }
                return Convert.ToInt16(GetOptionData(option).Value).ToString();
            }
            catch (Exception ex)
            {
                return ("Err:" + ex.Message);
            }
        }

        /// <summary>
        /// Uses its own OptionDataRules, disposed afterwards, rather than the cached one. On
        /// failure its ShareString is copied onto this facade.
        /// </summary>
        public bool ClearData(int iType)
        {
            using (OptionDataRules rule = new OptionDataRules(GetLoginData(), null))
            {
                if (rule.ClearData(iType))
                {
                    return true;
                }
                this.ShareString = rule.ShareString;
                return false;
            }
        }

        /// <summary>
        /// On failure the access object's ShareString is copied so the caller can read the reason
        /// from this facade.
        /// </summary>
        public bool ClearImport()
        {
            OptionDataAccess access = new OptionDataAccess(GetLoginData(), null);
            if (access.ClearImport())
            {
                return true;
            }
            this.ShareString = access.ShareString;
            return false;
        }

        /// <summary>
        /// Each call creates a new WF_ObjectRules rather than using the cached rules.
        /// </summary>
        public WF_ObjectCollection GetWF_Objects()
        {
            WF_ObjectRules rule = new WF_ObjectRules(GetLoginData(), null);
            return rule.GetWF_Objects();
        }

        public void UpdateWF_Objects(WF_ObjectCollection objs)
        {
            WF_ObjectRules rule = new WF_ObjectRules(GetLoginData(), null);
            rule.Update(objs);
        }
    }
}
