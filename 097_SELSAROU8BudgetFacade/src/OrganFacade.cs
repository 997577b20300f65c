/*
 * Maintains organ records. Delete, Update and ImportDeparment run between ApplyTask and FreeTask
 * with one constant task id and return "true", fresh XML or an AppException message. Reads go
 * through an OrganRules instance or an OrganExchange instance, each created on first use and then
 * reused. The organ-class list and the department import use a new OrganAccess per call.
 * Exceptions other than AppException are not caught and reach the caller, after FreeTask has run.
 */
namespace SELSARO.U8.Budget.Facade
{
    using System;
    using System.Collections;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.Rules;
    using SELSARO.U8.Budget.SystemFramework;

    public class OrganFacade : FacadeBase
    {
        /// <summary>
        /// Shared by every write method, so each one claims and releases the same task.
        /// </summary>
        private const string taskID = "BM010302";
        private OrganRules mRules;
        /// <summary>
        /// Cached by GetOrganExchange and used for the owner, parent and upper-organ queries.
        /// </summary>
        private OrganExchange mOrganExchange;

        public OrganFacade(LoginData objLogin) : base(objLogin)
        {
        }

        private OrganRules GetRules()
        {
            if (this.mRules == null)
            {
                this.mRules = new OrganRules(this.GetLoginData(), null);
            }
            return this.mRules;
        }

        /// <summary>
        /// The finally block calls FreeTask even when ApplyTask itself throws.
        /// </summary>
        public string Delete(string organcode)
        {
            try
            {
                this.ApplyTask(taskID);
                this.GetRules().Delete(organcode);
                return "true";
            }
            catch (AppException pEx)
            {
                return pEx.Message;
            }
            finally
            {
                this.FreeTask(taskID);
            }
        }

        /// <summary>
        /// Parses the XML into an OrganCollection and saves it through the rules. It then returns
        /// the XML of the organ named by organcode as read after the update.
        /// </summary>
        public string Update(string organcode, string organs)
        {
            try
            {
                this.ApplyTask(taskID);
                OrganCollection objs = new OrganCollection();
                objs.ReadXml(organs);
                this.GetRules().Update(objs);
                return this.GetOrganXml(organcode);
            }
            catch (AppException pEx)
            {
                return pEx.Message;
            }
            finally
            {
                this.FreeTask(taskID);
            }
        }

        /// <summary>
        /// Wraps the single organ in a new collection so the collection's GetXml can serialise it.
        /// </summary>
        public string GetOrganXml(string organcode)
        {
            OrganCollection objs = new OrganCollection();
            objs.Add(this.GetRules().GetOrgan(organcode));
            return objs.GetXml();
        }

        public Organ GetOrgan(string organcode)
        {
            return this.GetRules().GetOrgan(organcode);
        }

        public OrganCollection GetOrgans()
        {
            return this.GetRules().GetOrgans();
        }

        public Organ GetOwnerOrgan()
        {
            return this.GetOrganExchange().GetOwnerOrgan();
        }

        /// <summary>
        /// Reads OrganCode straight from the owner organ returned by the exchange.
        /// </summary>
        public string GetOwnerOrganCode()
        {
            return this.GetOrganExchange().GetOwnerOrgan().OrganCode;
        }

        public OrganCollection GetChildOrgans(string organCode)
        {
            return this.GetRules().GetChildOrgans(organCode);
        }

        public bool Contains(string organcode)
        {
            return this.GetRules().Contains(organcode);
        }

        private OrganExchange GetOrganExchange()
        {
            if (this.mOrganExchange == null)
            {
                this.mOrganExchange = new OrganExchange(GetLoginData(), null);
            }
            return this.mOrganExchange;
        }

        public OrganCollection GetUpOrgans()
        {
            return this.GetOrganExchange().GetUpOrgans();
        }

        public Organ GetParentOrgan()
        {
            return this.GetOrganExchange().GetParentOrgan();
        }

        public ArrayList GetOrganClasses()
        {
            OrganAccess oa = new OrganAccess(GetLoginData(), null);
            return oa.GetOrganClasses();
        }

        /// <summary>
        /// Runs the department import under the same task claim as the other writes, and returns
        /// "true" when no AppException occurs.
        /// </summary>
        public string ImportDeparment()
        {
            try
            {
                this.ApplyTask(taskID);
                OrganAccess oa = new OrganAccess(GetLoginData(), null);
                oa.ImportDepartment();
                return "true";
            }
            catch (AppException pEx)
            {
                return pEx.Message;
            }
            finally
            {
                this.FreeTask(taskID);
            }
        }
    }
}
