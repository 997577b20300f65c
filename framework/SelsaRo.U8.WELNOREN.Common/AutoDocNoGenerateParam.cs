using System;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// What a save needs to number a new document: how the number is made, the voucher type
    /// ("MO21", "FC31", ...), whether the number on the document was changed from the one generated,
    /// and the field values the numbering formula's prefixes take. The save sets DocId and DocNo.
    /// </summary>
    [Serializable]
    public class AutoDocNoGenerateParam
    {
        private readonly EnumAutoDocNoType __autoDocNoType;
        private readonly string __voucherType;
        private readonly bool __docNoChanged;
        private readonly Hashtable __fieldValues;
        private int __docId;
        private string __docNo;

        public AutoDocNoGenerateParam(EnumAutoDocNoType autoDocNoType, string voucherType, bool docNoChanged, Hashtable fieldValues)
        {
            __autoDocNoType = autoDocNoType;
            __voucherType = voucherType;
            __docNoChanged = docNoChanged;
            __fieldValues = fieldValues;
        }

        public EnumAutoDocNoType AutoDocNoType { get { return __autoDocNoType; } }

        /// <summary>Whether the save gives the document its number (a generated one).</summary>
        public bool NeedAutoDocNo { get { return __autoDocNoType == EnumAutoDocNoType.Auto; } }

        public string VoucherType { get { return __voucherType; } }

        public bool DocNoChanged { get { return __docNoChanged; } }

        public Hashtable FieldValues { get { return __fieldValues; } }

        public int DocId { get { return __docId; } set { __docId = value; } }

        public string DocNo { get { return __docNo; } set { __docNo = value; } }
    }
}
