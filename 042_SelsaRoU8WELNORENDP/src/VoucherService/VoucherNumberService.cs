/*
 * Produces document numbers for vouchers from a numbering rule. VoucherDocNoFormula wraps the rule
 * table that VoucherHelper returns and reads it through the keys RepeatDo, Formula, GenType and
 * Field. VoucherNumberService finds a DPObject's voucher type through its U8VourcherAttribute and
 * gets the rule. It reads the values of the rule's prefix fields from the DPObject by reflection
 * and hands the type, the formula text and those values to
 * VoucherHelper.GetVoucherIDUsingBillField. The helper is built lazily with the current client
 * user context, and each of the three refresh methods discards it so the next call rebuilds it.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.Framework.ContextSrv;



namespace SelsaRo.U8.WELNOREN.DP.VoucherService
{
    /// <summary>
    /// With no table, as from the type-only constructor, every rule getter falls back: Auto
    /// generation, RepeatDo false, null formula text and prefix fields, and IsPrefixField false.
    /// </summary>
    public class VoucherDocNoFormula
    {
        string __voucherType;
        Hashtable __formula;
        string __docIDProperty;
        string __currentDocNo;

        internal VoucherDocNoFormula(string aVoucherType, Hashtable aFormula)
        {
            __voucherType = aVoucherType;
            __formula = aFormula;
        }

        internal VoucherDocNoFormula(string aVoucherType)
        {
            __voucherType = aVoucherType;
        }

        public string VoucherType { get { return __voucherType; } }
        public string DocIDPropertyName { get { return __docIDProperty; } }
        public string CurrentDocNo { get { return __currentDocNo; } }
        /// <summary>
        /// A table must hold a bool under RepeatDo; a missing entry makes the unboxing cast throw.
        /// </summary>
        public bool RepeatDo { get { if (__formula == null) return false; return (bool)__formula["RepeatDo"];} }

        public string DocNoCalcFormula
        {
            get
            {
                if (__formula == null) return null;
                return (string)__formula["Formula"];
            }
        }

        public EnumAutoDocNoType DocNoGenType
        {
            get
            {
                // A table must hold a GenType entry of EnumAutoDocNoType; an absent one unboxes
                // null and throws.
                if (__formula == null) return EnumAutoDocNoType.Auto;
                return (EnumAutoDocNoType)__formula["GenType"];
            }
        }

        /// <summary>
        /// The property name and the current number are set only through these internal setters and
        /// stay null until then.
        /// </summary>
        internal void SetDocIdPropertyName(string aName)
        {
            __docIDProperty = aName;
        }

        internal void SetCurrentDocNo(string aDocNo)
        {
            __currentDocNo = aDocNo;
        }

        /// <summary>
        /// Compares with case-sensitive string equality against the Field array; a missing table or
        /// a null or empty array gives false.
        /// </summary>
        public bool IsPrefixField(string aPropertyName)
        {
            if (__formula == null) return false;
            string[] fields = (string[])__formula["Field"];
            if (fields == null || fields.Length == 0) return false;
            foreach (string f in fields)
            {
                if (aPropertyName == f)
                {
                    return true;
                }
            }
            return false;
        }

        public string[] PrefixFields    
        {
            get
            {
                if (__formula == null) return null;
                return (string[])__formula["Field"];
            }
        }
    }

    public class VoucherNumberService : IRefreshDomain
    {
        const string refreshDomainKey = "SelsaRo.U8.WELNOREN.DP.VoucherService.VoucherNumberService";
        /// <summary>
        /// ThreadStatic gives each thread its own instance: Instance on a new thread sees null,
        /// creates another and attaches it to the refresh observer under the same key.
        /// </summary>
        [ThreadStatic]
        static VoucherNumberService __singleton = null;
        WELNOREN.U8COM.VoucherHelper __voucher;

        private VoucherNumberService()
        {
        }
        public static VoucherNumberService Instance
        {
            get
            {
                if (__singleton == null)
                {
                    __singleton = new VoucherNumberService();
                    RefreshDomainObserver.Instance.Attach(
                        refreshDomainKey, __singleton );
                }
                return __singleton;
            }
        }

        public VoucherDocNoFormula this[string aVoucherType]
        {
            get { return GetVoucherNoFormula(aVoucherType); }
        }

        /// <summary>
        /// Returns null, not a formula object, when the helper finds no rule table for the type. A
        /// failure is traced with its original stack trace and then rethrown with throw e, which
        /// starts the rethrown trace here.
        /// </summary>
        public VoucherDocNoFormula GetVoucherNoFormula(string aVoucherType)
        {
            Hashtable  formula;
            try
            {
                formula = _VoucherHelper.GetVoucherIDFormula(aVoucherType);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("VoucherNumberService.RegisterVoucher Error。"
                    + Environment.NewLine + "Message : " + e.Message
                    + Environment.NewLine + "StackTrace ; " + e.StackTrace);
                throw e;
            }
            if (formula == null)
                return null;

            return new VoucherDocNoFormula(aVoucherType, formula);
        }

        public VoucherDocNoFormula GetVoucherNoFormula(DPObject aDPObject)
        {
            // Without a U8VourcherAttribute the voucher type is null and is passed on unchanged.
            return GetVoucherNoFormula(__GetVoucherType(aDPObject));
        }

        /// <summary>
        /// Returns the empty string for manual numbering or a null formula, without calling the
        /// helper. Otherwise the helper builds the number from the voucher type, the formula text
        /// and the prefix values, and isRealID is passed through untouched.
        /// </summary>
        public string GetVoucherID(DPObject aDPObject, VoucherDocNoFormula aDocNoFormula, bool isRealID)
        {
            string strDecNo = string.Empty;
            EnumAutoDocNoType docNoGenType = EnumAutoDocNoType.Auto;
            Hashtable prefixFields = __GetPreFieldValues(aDPObject, aDocNoFormula, ref strDecNo, ref docNoGenType);
            // __GetPreFieldValues reports Manual for a null formula, so aDocNoFormula is never
            // dereferenced below when it is null.
            if (docNoGenType == EnumAutoDocNoType.Manual)
                return string.Empty;

            try
            {
                string voucherID = _VoucherHelper.GetVoucherIDUsingBillField( 
                    aDocNoFormula.VoucherType, strDecNo, prefixFields, isRealID);
                return voucherID;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("VoucherNumberService.GetVoucherID Error。" 
                    + Environment.NewLine + "Message : " + e.Message
                    + Environment.NewLine + "StackTrace : " + e.StackTrace);
                throw e;
            }
        }

        public string GetVoucherID(DPObject aDPObject, bool isRealID)
        {
            VoucherDocNoFormula aDocNoFormula;
            U8VourcherAttribute attr = (U8VourcherAttribute)System.Attribute.GetCustomAttribute(aDPObject.GetType(), typeof(U8VourcherAttribute));
            if (attr != null)
                aDocNoFormula = attr.VouDocNoFormula;
            else
                aDocNoFormula = new VoucherDocNoFormula(__GetVoucherType(aDPObject));
            // A class without the attribute, or whose attribute has no voucher type, gives null; a
            // null formula on the attribute instead gives the empty string through the manual
            // path.
            string voucherType = __GetVoucherType(aDPObject);
            if (voucherType == null)
                return null;
            return GetVoucherID(aDPObject, aDocNoFormula, isRealID);
        }

        /// <summary>
        /// Drops the formula text and the generation type and returns only the prefix values, or
        /// null when numbering is manual.
        /// </summary>
        public Hashtable GetPrefixFieldValues(DPObject uipObject, VoucherDocNoFormula aDocNoFormula)
        {
            string strDecNo = string.Empty;
            EnumAutoDocNoType docNoGenType = EnumAutoDocNoType.Auto;
            return GetPrefixFieldValues(uipObject, aDocNoFormula, ref strDecNo, ref docNoGenType);
        }

        public Hashtable GetPrefixFieldValues(DPObject aDPObject, VoucherDocNoFormula aDocNoFormula,
            ref string voucherIDFormula, ref EnumAutoDocNoType docNoGenType)
        {
            return __GetPreFieldValues(aDPObject, aDocNoFormula, ref voucherIDFormula, ref docNoGenType);
        }

        /// <summary>
        /// For a null or manual formula, sets Manual and an empty formula and returns null.
        /// Otherwise each name in the Field array is read as a public or non-public instance
        /// property of the DPObject's runtime type. For Field {"A","B"}, where A holds "X" and B
        /// does not exist, the result is {A: "X", B: ""}. A property holding null stores null.
        /// </summary>
        Hashtable __GetPreFieldValues(DPObject aDPObject, VoucherDocNoFormula aDocNoFormula, 
            ref string voucherIDFormula, ref EnumAutoDocNoType  docNoGenType)
        {
            if (aDocNoFormula == null)
            {
                docNoGenType = EnumAutoDocNoType.Manual;
                voucherIDFormula = string.Empty;
                return null;
            }

            EnumAutoDocNoType autoType = aDocNoFormula.DocNoGenType;
            if (autoType == EnumAutoDocNoType.Manual)
            {
                docNoGenType = EnumAutoDocNoType.Manual;
                voucherIDFormula = string.Empty;
                return null;
            }

            bool repeatDo = aDocNoFormula.RepeatDo;
            string strDecNoFormla = aDocNoFormula.DocNoCalcFormula;
            string[] columns = aDocNoFormula.PrefixFields;
            Hashtable prefixFields = new Hashtable();
            Type t = aDPObject.GetType();
            string v;
            System.Reflection.PropertyInfo p;
            // A non-manual rule needs a Field array; a null one makes this loop throw.
            foreach (string s in columns)
            {
                try
                {
                    p= t.GetProperty(s, 
                        System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.Public | 
                        System.Reflection.BindingFlags.NonPublic
                    );
                    if (p != null)
                        v = (string)p.GetValue(aDPObject, null);
                    else v = string.Empty;
                }
                catch (Exception )
                {
                    // A getter that throws, or a value that is not a string, gives the empty
                    // string instead of failing the whole lookup.
                    v = string.Empty;
                }
                // Indexer assignment lets a repeated field name overwrite its earlier entry
                // instead of throwing as Add would.
                prefixFields[s] = v;
            }

            docNoGenType = aDocNoFormula.DocNoGenType;
            voucherIDFormula = strDecNoFormla;
            return prefixFields;
        }

        protected VoucherHelper _VoucherHelper
        {
            get
            {
                // If the constructor throws, __voucher stays null, so the next access tries again.
                if (__voucher == null)
                {
                    try
                    {
                        __voucher = new VoucherHelper();
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("VoucherNumberService._Init Error。"
                            + Environment.NewLine + "Message : " + e.Message
                            + Environment.NewLine + "StackTrace : " + e.StackTrace);
                        throw e;
                    }
                    // The context is captured once, at creation; a changed user or account set is
                    // seen only after a refresh method clears __voucher.
                    SelsaRo.U8.Framework.BizBase.Context context = new Context();
                    context.calledContext = ClientUserContext.Instance.Context;
                    __voucher.context = context;
                }
                return __voucher;
            }
        }

        private string __GetVoucherType(DPObject aDPObject)
        {
            // Attribute.GetCustomAttribute also searches inherited attributes, so a base class's
            // attribute counts.
            U8VourcherAttribute attr = (U8VourcherAttribute)System.Attribute.GetCustomAttribute(aDPObject.GetType(), typeof(U8VourcherAttribute));
            if (attr == null)
                return null;
            else
                return attr.VoucherType;
        }

        /// <summary>
        /// 移除数据库相关数据(DO所有数据)的引用，强制重新加载
        /// <remarks>用户切换帐套，数据库等操作需要清理对象引用，以提高数据一致性</remarks>
        /// </summary>
        public void RefreshDataBaseData()
        {
            // Each refresh discards the helper so the next _VoucherHelper access rebuilds it with
            // the current user context.
            __voucher = null;
        }

        /// <summary>
        /// 从Session中刷新相关数据（如用户名称，操作员信息等）
        /// </summary>
        public void RefreshUserContext()
        {
            __voucher = null;
        }

        /// <summary>
        /// 清除数据引用
        /// </summary>
        public void ClearData()
        {
            __voucher = null;
        }
    }
}
