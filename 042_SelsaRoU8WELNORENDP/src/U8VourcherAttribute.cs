/*
 * A class-level attribute that names a voucher type and, on demand, loads that type's
 * document-number formula from VoucherNumberService. The constructors only store their arguments.
 * ActiveFeature performs the lookup once and applies the optional document-ID property name
 * override. VoucherType, DocIDPropertyName and VouDocNoFormula all read the loaded formula, so
 * they are meaningful only after ActiveFeature has run.
 */
using System;
using SelsaRo.U8.WELNOREN.DP.VoucherService;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// U8VourcherAttribute 的摘要说明。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class U8VourcherAttribute : Attribute
    {
        /// <summary>
        /// Holds the formula loaded by ActiveFeature, and stays unset until then.
        /// </summary>
        VoucherDocNoFormula __docNoFormula;
        /// <summary>
        /// 如果单据类型ID和业务对象类型一样，则只需使用此构造函数
        /// </summary>
        /// <param name="aVoucherType"></param>
        public U8VourcherAttribute(string aVoucherType)
        {
            this.__voucherType = aVoucherType;
        }
        /// <summary>
        /// 指定单据类型，和单据号属性名称
        /// </summary>
        /// <param name="aVoucherType"></param>
        /// <param name="aDocIDPropertyName"></param>
        public U8VourcherAttribute(string aVoucherType,string aDocIDPropertyName)
        {
            this.__voucherType = aVoucherType;
            this.__specDocIDPropertyName = aDocIDPropertyName;
        }
        bool __actived = false;
        /// <summary>
        /// 激活状态
        /// </summary>
        public bool Actived
        {
            get { return __actived; }
        }
        string __voucherType = null;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string VoucherType
        {
            get { return __docNoFormula.VoucherType; }
        }

        /// <summary>
        /// Set only by the two-argument constructor. Null or empty leaves the formula's own
        /// property name in place.
        /// </summary>
        string __specDocIDPropertyName = null;
        /// <summary>
        /// 获取单据号属性名称
        /// </summary>
        public string DocIDPropertyName
        {
            get
            {
                return this.__docNoFormula.DocIDPropertyName;
            }
            // The setter changes the loaded formula directly and leaves the constructor override
            // untouched.
            set
            {
                this.__docNoFormula.SetDocIdPropertyName(value);
            }
        }
        public VoucherDocNoFormula VouDocNoFormula
        {
            get { return this.__docNoFormula; }
        }
        /// <summary>
        /// 激活自动赋号功能
        /// </summary>
        /// <returns></returns>
        public bool ActiveFeature()
        {
            // Repeat calls return at once, so the formula is fetched and the override applied at
            // most once. Every path returns true.
            if (__actived)
                return true;
            this.__docNoFormula = VoucherNumberService.Instance.GetVoucherNoFormula(__voucherType);
            if (this.__specDocIDPropertyName != null && __specDocIDPropertyName.Length > 0)
            {
                this.__docNoFormula.SetDocIdPropertyName(this.__specDocIDPropertyName);
            }
            this.__actived = true;

            return true;
        }

    }
}
