/*
 * Models each user action on IM vouchers as a serializable subclass, so an action can be passed as
 * an argument. Every subclass maps itself to one value of the shared EX operation enum and says
 * whether it only reads. The base class defaults IsReadOnly to false, so only the five subclasses
 * that override it to true count as reading: Browse, QueryList and the three order-refer
 * operations. IMDataAuthManager turns that flag into the read right "r" and every other operation
 * into the write right "w".
 */
using System;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>
    /// What a caller is about to do with IM vouchers; data permission filters and checks depend
    /// on it. Each operation is a nested class (new OperationType.Edit()), and OperationEnum names
    /// it in the shared EX operation list.
    /// </summary>
    [Serializable]
    public abstract class OperationType
    {
        /// <summary>
        /// Each subclass must name its EX operation. GetAuthString passes this value on to the EX
        /// data permission manager.
        /// </summary>
        public abstract UFBizOperationTypeEnum OperationEnum { get; }

        /// <summary>True when the operation only reads vouchers.</summary>
        public virtual bool IsReadOnly
        {
            // This default applies to every operation that does not override it, so a new subclass
            // is checked for the write right unless it returns true here.
            get { return false; }
        }

        /// <summary>
        /// Each nested class carries its own Serializable attribute because SerializableAttribute
        /// is not inherited from the base class.
        /// </summary>
        [Serializable]
        public class Browse : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Query; } }
            public override bool IsReadOnly { get { return true; } }
        }

        [Serializable]
        public class QueryList : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.QueryList; } }
            public override bool IsReadOnly { get { return true; } }
        }

        [Serializable]
        public class Edit : OperationType
        {
            /// <summary>
            /// Edit maps to the EX Save operation rather than to an edit value of its own.
            /// </summary>
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Save; } }
        }

        [Serializable]
        public class Delete : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Delete; } }
        }

        [Serializable]
        public class Copy : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.CopyVoucher; } }
        }

        [Serializable]
        public class Audit : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Audit; } }
        }

        [Serializable]
        public class UnAudit : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.UnAudit; } }
        }

        [Serializable]
        public class Close : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Close; } }
        }

        [Serializable]
        public class Open : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Open; } }
        }

        [Serializable]
        public class Lock : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Lock; } }
        }

        [Serializable]
        public class UnLock : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.UnLock; } }
        }

        [Serializable]
        public class Change : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.Change; } }
        }

        [Serializable]
        public class ImOrderReferExOrder : OperationType
        {
            /// <summary>
            /// The refer operations return true, so permission checks for them ask only for the
            /// read right.
            /// </summary>
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.ImOrderReferExOrder; } }
            public override bool IsReadOnly { get { return true; } }
        }

        [Serializable]
        public class ImOrderReferSaOrder : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.ImOrderReferSaOrder; } }
            public override bool IsReadOnly { get { return true; } }
        }

        [Serializable]
        public class ImOrderReferMRP : OperationType
        {
            public override UFBizOperationTypeEnum OperationEnum { get { return UFBizOperationTypeEnum.ImOrderReferMRP; } }
            public override bool IsReadOnly { get { return true; } }
        }
    }
}
