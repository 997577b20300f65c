/*
 * Holds column-name constants for four IM voucher kinds. Each set sits in a nested Const class of
 * a class named after the voucher's object id in ObjectGUID, so a call site reads
 * IM25.Const.cwhname. Every constant's value is its own name. The same name in two classes is two
 * separate constants with equal values, so changing one leaves the other as it was.
 */
namespace SelsaRo.U8.IM.Common
{
    /// <summary>The fields of the import order (IM23) a screen names: each constant is the column's name.</summary>
    public class IM23
    {
        /// <summary>
        /// Const is the only member of each voucher class, so every field name of that voucher is
        /// reached through this scope.
        /// </summary>
        public class Const
        {
            public const string cdepname = "cdepname";
            public const string cvenname = "cvenname";
            public const string cpersonname = "cpersonname";
            public const string cptname = "cptname";
            public const string ctmname = "ctmname";
            public const string cincotermcode = "cincotermcode";
            public const string cpayname = "cpayname";
            public const string csscode = "csscode";
            public const string cssname = "cssname";
            public const string cgatheringplan = "cgatheringplan";
            public const string cexch_name = "cexch_name";
            public const string csportname = "csportname";
            public const string caportname = "caportname";
            public const string cscname = "cscname";
            public const string cinvcode = "cinvcode";
            public const string cinvname = "cinvname";
            public const string cpucomunitname = "cpucomunitname";
            public const string citem_name = "citem_name";
        }
    }

    /// <summary>The fields of the arrival (IM25) a screen names.</summary>
    public class IM25
    {
        /// <summary>
        /// The arrival set drops the order's cpayname, csscode, cssname and cgatheringplan, and
        /// adds csvenname and cwhname.
        /// </summary>
        public class Const
        {
            public const string cdepname = "cdepname";
            public const string cvenname = "cvenname";
            public const string cpersonname = "cpersonname";
            public const string cptname = "cptname";
            public const string ctmname = "ctmname";
            public const string cincotermcode = "cincotermcode";
            public const string csportname = "csportname";
            public const string caportname = "caportname";
            public const string csvenname = "csvenname";
            public const string cexch_name = "cexch_name";
            public const string cscname = "cscname";
            public const string cinvcode = "cinvcode";
            public const string cinvname = "cinvname";
            public const string cpucomunitname = "cpucomunitname";
            public const string citem_name = "citem_name";
            /// <summary>
            /// cwhname appears only in the arrival set among these classes.
            /// </summary>
            public const string cwhname = "cwhname";
        }
    }

    /// <summary>The fields of the fee invoice (IM92) a screen names.</summary>
    public class IM92
    {
        /// <summary>
        /// The fee invoice and fee uninvoice carry the same four constants with the same values.
        /// </summary>
        public class Const
        {
            public const string fquantity = "fquantity";
            public const string fnum = "fnum";
            public const string fchangrate = "fchangrate";
            public const string cpucomunitname = "cpucomunitname";
        }
    }

    /// <summary>The fields of the fee uninvoice (IM93) a screen names.</summary>
    public class IM93
    {
        /// <summary>
        /// This set is identical to IM92.Const, but a value edited in one class does not follow
        /// into the other.
        /// </summary>
        public class Const
        {
            public const string fquantity = "fquantity";
            public const string fnum = "fnum";
            public const string fchangrate = "fchangrate";
            public const string cpucomunitname = "cpucomunitname";
        }
    }
}
