// Written for this build: the EX resource ids and voucher codes the business objects name, missing
// from the shipped part. The texts behind the ids are kept by the resource service.
namespace SelsaRo.U8.EX.Common
{
    /// <summary>The resource file of the EX error texts.</summary>
    public sealed class ResFile
    {
        public const string UNIONRESNAME = "SelsaRo.U8.EX.CommonErrNameRes";
    }

    /// <summary>EX error resource ids, by name.</summary>
    public sealed class Resource
    {
        public const string CommonErrorResource = ResFile.UNIONRESNAME;
        public const string SELSARO_U8_EX_BILLCODE_SAVE_NUMBER_FAIL = "SelsaRo.U8.EX.BillCode.SaveBillNumberFail";
        public const string SELSARO_U8_EX_COMMON_SAVE_ACCESSORY_FAIL = "SelsaRo.U8.EX.Common.AccessorySaveFail";
        public const string SELSARO_U8_EX_COMMON_SAVE_FAIL = "SelsaRo.U8.EX.Common.SaveFail";
        public const string SELSARO_U8_EX_INVOICE_ACCOUNTED = "SelsaRo.U8.EX.Invoice.Accounted";
        public const string SELSARO_U8_EX_INVOICE_DELETE_FAIL = "SelsaRo.U8.EX.Invoice.DeleteFail";
        public const string SELSARO_U8_EX_UNINVOICE_DEL_ERR_FORVERIFIED = "SelsaRo.U8.EX.UnInvoice.DeleteErrForVerified";
    }

    /// <summary>EX error resource ids, by voucher and step.</summary>
    public sealed class Res
    {
        public sealed class Common
        {
            public const string SaveFail = "SelsaRo.U8.EX.Common.SaveFail";
            public const string AccessorySaveFail = "SelsaRo.U8.EX.Common.AccessorySaveFail";
        }

        public sealed class BillCode
        {
            public const string SaveBillNumberFail = "SelsaRo.U8.EX.BillCode.SaveBillNumberFail";
        }

        public sealed class FaceMark
        {
            public const string AddDetailFail = "SelsaRo.U8.EX.FaceMark.AddDetailFail";
            public const string RemoveDetailFail = "SelsaRo.U8.EX.FaceMark.RemoveDetailFail";
        }

        public sealed class SideMark
        {
            public const string AddDetailFail = "SelsaRo.U8.EX.SideMark.AddDetailFail";
            public const string RemoveDetailFail = "SelsaRo.U8.EX.SideMark.RemoveDetailFail";
        }

        public sealed class Invoice
        {
            public const string AddDetailFail = "SelsaRo.U8.EX.Invoice.AddDetailFail";
            public const string AuditFail = "SelsaRo.U8.EX.Invoice.AuditFail";
            public const string CannotEdit = "SelsaRo.U8.EX.Invoice.CannotEdit";
            public const string CannotEditForAudit = "SelsaRo.U8.EX.Invoice.CannotEditForAudit";
            public const string CopyMarkFail = "SelsaRo.U8.EX.Invoice.CopyMarkFail";
            public const string CreateFail = "SelsaRo.U8.EX.Invoice.CreateFail";
            public const string DeleteFail = "SelsaRo.U8.EX.Invoice.DeleteFail";
            public const string DetailNotNull = "SelsaRo.U8.EX.Invoice.DetailNotNull";
            public const string OneReferSource = "SelsaRo.U8.EX.Invoice.OneReferSource";
            public const string UnAuditFail = "SelsaRo.U8.EX.Invoice.UnAuditFail";
        }

        public sealed class InvoiceDetail
        {
            public const string RomoveDetailFail = "SelsaRo.U8.EX.InvoiceDetail.RomoveDetailFail";
        }
    }

    /// <summary>The voucher type codes.</summary>
    public sealed class VouchTypeCode
    {
        public const string VouchType_UnInvoice = "EX27";
    }

    public sealed class Constant
    {
        /// <summary>A voucher's audit state (iverifystate): not submitted, in the approval flow, audited.</summary>
        public enum OAState
        {
            UnSubmit = 0,
            Unverify = 1,
            Verified = 2
        }
    }

    /// <summary>An invoice's red/blue flag (icompensate): a red-back (negative) or a blue (normal) invoice.</summary>
    public enum RedBackFlagEnum
    {
        BlueBack = 0,
        RedBack = 1
    }

    /// <summary>Whether an invoice is sold on credit (bcredit).</summary>
    public enum CreditFlagEnum
    {
        UnCredit = 0,
        Credit = 1
    }
}

namespace SelsaRo.U8.EX.Common
{
    /// <summary>A kind of accessory a packing line can carry (ID: the kind, as lines name it).</summary>
    public sealed class EAccessoryType
    {
        public static readonly EAccessoryType CommodityAccessory = new EAccessoryType("Commodity");

        private readonly string id;

        private EAccessoryType(string id)
        {
            this.id = id;
        }

        public string ID
        {
            get { return id; }
        }
    }

    /// <summary>
    /// The accessory configuration of a kind of accessory: Text is the configured accessory, from the
    /// application setting "EX.Accessory." + the kind ("" when none is configured).
    /// </summary>
    public sealed class EAccessory
    {
        private readonly string text;

        private EAccessory(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }

        public static EAccessory GetEAccessory(string typeId)
        {
            return new EAccessory(System.Configuration.ConfigurationManager.AppSettings["EX.Accessory." + typeId] ?? string.Empty);
        }
    }
}
