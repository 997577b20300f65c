using System;
using System.Collections;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>What the custom voucher engine made of a request: done, cancelled, no such voucher, or failed (Message says why).</summary>
    public enum VoucherGenerateResult
    {
        Success = 0,
        Cancel = 1,
        NoRecord = 2,
        Error = 3
    }

    /// <summary>A request to the custom voucher engine: the voucher type (its code) and the voucher (its Guid); the engine's result.</summary>
    public interface IVoucherContext
    {
        string VoucherType { get; set; }
        Guid VoucherGuid { get; set; }
        VoucherGenerateResult Result { get; set; }
        string Message { get; set; }
    }

    /// <summary>
    /// A request to the custom voucher engine as a dictionary, the form the engine reads:
    /// "VoucherType" and "ID" (the voucher's Guid) name the voucher; the other entries (the process
    /// plan phase a voucher carries out: order, process, plan and actual dates, who executes it)
    /// are the starting values of a voucher the engine generates. A call that returns has succeeded
    /// unless the engine set another result.
    /// </summary>
    [Serializable]
    public class VoucherContext : Hashtable, IVoucherContext
    {
        public VoucherContext()
        {
            this["Result"] = VoucherGenerateResult.Success;
            this["Message"] = string.Empty;
        }

        protected VoucherContext(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public string VoucherType { get { return (string)this["VoucherType"]; } set { this["VoucherType"] = value; } }
        public Guid VoucherGuid { get { return this["ID"] == null ? Guid.Empty : (Guid)this["ID"]; } set { this["ID"] = value; } }
        public VoucherGenerateResult Result { get { return (VoucherGenerateResult)this["Result"]; } set { this["Result"] = value; } }
        public string Message { get { return (string)this["Message"]; } set { this["Message"] = value; } }

        public string CurrentVoucher { get { return (string)this["CurrentVoucher"]; } set { this["CurrentVoucher"] = value; } }
        public string CurrentID { get { return (string)this["CurrentID"]; } set { this["CurrentID"] = value; } }
        public string VoucherCode { get { return (string)this["VoucherCode"]; } set { this["VoucherCode"] = value; } }
        public DateTime VoucherDate { get { return Date("VoucherDate"); } set { this["VoucherDate"] = value; } }
        public string OrderCode { get { return (string)this["OrderCode"]; } set { this["OrderCode"] = value; } }
        public string QuotationCode { get { return (string)this["QuotationCode"]; } set { this["QuotationCode"] = value; } }
        public string ProcessCode { get { return (string)this["ProcessCode"]; } set { this["ProcessCode"] = value; } }
        public string ProcessName { get { return (string)this["ProcessName"]; } set { this["ProcessName"] = value; } }
        public string ProcessDesp { get { return (string)this["ProcessDesp"]; } set { this["ProcessDesp"] = value; } }
        public int ExecuteNum { get { return Number("ExecuteNum"); } set { this["ExecuteNum"] = value; } }
        public string ExecuteDepCode { get { return (string)this["ExecuteDepCode"]; } set { this["ExecuteDepCode"] = value; } }
        public string ExecuteDepName { get { return (string)this["ExecuteDepName"]; } set { this["ExecuteDepName"] = value; } }
        public string ExecutePersonCode { get { return (string)this["ExecutePersonCode"]; } set { this["ExecutePersonCode"] = value; } }
        public string ExecutePersonName { get { return (string)this["ExecutePersonName"]; } set { this["ExecutePersonName"] = value; } }
        public DateTime PlanBeginDate { get { return Date("PlanBeginDate"); } set { this["PlanBeginDate"] = value; } }
        public DateTime PlanEndDate { get { return Date("PlanEndDate"); } set { this["PlanEndDate"] = value; } }
        public int PlanDays { get { return Number("PlanDays"); } set { this["PlanDays"] = value; } }
        public DateTime ActualBeginDate { get { return Date("ActualBeginDate"); } set { this["ActualBeginDate"] = value; } }
        public DateTime ActualEndDate { get { return Date("ActualEndDate"); } set { this["ActualEndDate"] = value; } }
        public int ActualDays { get { return Number("ActualDays"); } set { this["ActualDays"] = value; } }

        private DateTime Date(string name)
        {
            return this[name] == null ? DateTime.MinValue : (DateTime)this[name];
        }

        private int Number(string name)
        {
            return this[name] == null ? 0 : (int)this[name];
        }
    }
}
