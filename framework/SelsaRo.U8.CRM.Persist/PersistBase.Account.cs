using System;
using System.Data;
using SelsaRo.U8.CRM.DO.Person;

namespace SelsaRo.U8.CRM.Persist
{
    /// <summary>What the account says of its users, persons and settings.</summary>
    public partial class PersistBase
    {
        /// <summary>The operator with this user ID (UA_User); null when there is none.</summary>
        public OperatorData GetUserByID(string userId)
        {
            DataTable rows = Query("SELECT cUser_Id, cUser_Name, CAST(CASE WHEN iAdmin = 1 THEN 1 ELSE 0 END AS bit) AS iAdmin FROM UFSystem..UA_User WHERE cUser_Id = @p0", userId);
            return rows.Rows.Count == 0 ? null : (OperatorData)SelsaRo.U8.CRM.Framework.Entity.EntityBroker.PopulateEntity(typeof(OperatorData), rows.Rows[0]);
        }

        /// <summary>The person (salesman) of an employee; null when there is none.</summary>
        public PersonData GetPersonByEmpID(string employeeId)
        {
            return (PersonData)Load(typeof(PersonData), "Person", "cPersonCode", employeeId);
        }

        /// <summary>The person with this code; null when there is none.</summary>
        public PersonData GetPersonByID(string personCode)
        {
            return (PersonData)Load(typeof(PersonData), "Person", "cPersonCode", personCode);
        }

        /// <summary>The name of the account (UA_Account); null when there is none.</summary>
        public string GetAccNameByAccID(string accId)
        {
            object name = Scalar("SELECT cAcc_Name FROM UFSystem..UA_Account WHERE cAcc_Id = @p0", accId);
            return name == null || name == DBNull.Value ? null : (string)name;
        }

        /// <summary>An account setting (AccInformation) of a sub-system; null when it is not set.</summary>
        protected string GetAccSetting(string subSystem, string name)
        {
            object value = Scalar("SELECT cValue FROM AccInformation WHERE cSysID = @p0 AND cName = @p1", subSystem, name);
            return value == null || value == DBNull.Value ? null : Convert.ToString(value);
        }

        /// <summary>The decimals of quantities (AccInformation iStrsQuanDecDig); 2 when not set.</summary>
        public int GetQuantityPrecision()
        {
            return SelsaRo.U8.CRM.Common.Communal.ToInt(GetAccSetting("AA", "iStrsQuanDecDig"), 2);
        }

        /// <summary>The decimals of prices (AccInformation iInvPriceDecDig); 2 when not set.</summary>
        public int GetPricePrecision()
        {
            return SelsaRo.U8.CRM.Common.Communal.ToInt(GetAccSetting("AA", "iInvPriceDecDig"), 2);
        }

        /// <summary>Whether vouchers may not be changed after the period is closed (sales setting bModifyAfterClose false).</summary>
        public bool ValidateSAStartUp()
        {
            string value = GetAccSetting("SA", "bModifyAfterClose");
            return value != null && !SelsaRo.U8.CRM.Common.Communal.ToBool(value, true);
        }
    }
}
