/*
 * Holds the header of one sales mode: identifier, ordering number, code, name, default flag,
 * average deal amount, creator and reviser, creation date, description, row-version bytes and a
 * tag. Each property setter writes its private field and then the base indexer, under a key
 * spelled like the property. The tag is also exposed as the public field ctag. That field can be
 * assigned directly, which bypasses the indexer entry the Ctag property maintains.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesMode
{
    /// <summary>
    /// 销售模式头视图数据类
    /// </summary>
    [Serializable()]
    public class SalesModeHeaderViewData : EntityObject
    {
        /// <summary>
        /// Public and shared with Ctag: writing this field changes what Ctag returns, but leaves
        /// the indexer key "Ctag" as it was last set through the property.
        /// </summary>
        public string ctag;

        #region 私有变量
        /// <summary>
        /// 销售模式标识
        /// </summary>
        private string mOID;
        /// <summary>
        /// 自动编码用于排序
        /// </summary>
        private int mAutoID;
        /// <summary>
        /// 销售模式编码
        /// </summary>
        private string mcSalModeCode;
        /// <summary>
        /// 销售模式名称
        /// </summary>
        private string mcSalModeName;
        /// <summary>
        /// 是否默认模式
        /// </summary>
        private bool mbDefaultMode;
        /// <summary>
        /// 平均成交额
        /// </summary>
        private decimal mmSaleroomPerBill;
        /// <summary>
        /// 最后修改人
        /// </summary>
        private string mcRevisor;
        /// <summary>
        /// 建立人
        /// </summary>
        private string mcCreator;
        /// <summary>
        /// 建立日期
        /// </summary>
        private DateTime mdCreatDate;
        /// <summary>
        /// 销售模式描述
        /// </summary>
        private string mcSalModeDesc;
        /// <summary>
        /// 时间戳
        /// </summary>
        private byte[] mufts;
        #endregion
        #region 属性
        /// <summary>
        /// 销售模式标识
        /// </summary>
        public string OID
        {
            get { return this.mOID; }
            set
            {
                this.mOID = value;
                this["OID"] = value;
            }
        }
        /// <summary>
        /// 自动编码用于排序
        /// </summary>
        public int AutoID
        {
            get { return this.mAutoID; }
            set
            {
                // AutoID is an int with no uniqueness or range check here; duplicates or zero are
                // stored as given.
                this.mAutoID = value;
                this["AutoID"] = value;
            }
        }
        /// <summary>
        /// 销售模式编码
        /// </summary>
        public string cSalModeCode
        {
            get { return this.mcSalModeCode; }
            set
            {
                this.mcSalModeCode = value;
                this["cSalModeCode"] = value;
            }
        }
        /// <summary>
        /// 销售模式名称
        /// </summary>
        public string cSalModeName
        {
            get { return this.mcSalModeName; }
            set
            {
                this.mcSalModeName = value;
                this["cSalModeName"] = value;
            }
        }
        /// <summary>
        /// 是否默认模式
        /// </summary>
        public bool bDefaultMode
        {
            get { return this.mbDefaultMode; }
            set
            {
                // bDefaultMode is a single flag per instance; nothing here stops several sales
                // modes from all being marked default.
                this.mbDefaultMode = value;
                this["bDefaultMode"] = value;
            }
        }
        /// <summary>
        /// 平均成交额
        /// </summary>
        public decimal mSaleroomPerBill
        {
            get { return this.mmSaleroomPerBill; }
            set
            {
                // The property is named mSaleroomPerBill while its field is mmSaleroomPerBill, and
                // the indexer key follows the property name. It is a decimal, so amounts keep
                // exact decimal fractions.
                this.mmSaleroomPerBill = value;
                this["mSaleroomPerBill"] = value;
            }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string cRevisor
        {
            get { return this.mcRevisor; }
            set
            {
                this.mcRevisor = value;
                this["cRevisor"] = value;
            }
        }
        /// <summary>
        /// 建立人
        /// </summary>
        public string cCreator
        {
            get { return this.mcCreator; }
            set
            {
                this.mcCreator = value;
                this["cCreator"] = value;
            }
        }
        /// <summary>
        /// 建立日期
        /// </summary>
        public DateTime dCreatDate
        {
            get { return this.mdCreatDate; }
            set
            {
                // dCreatDate holds DateTime.MinValue until set; nothing here replaces that
                // default.
                this.mdCreatDate = value;
                this["dCreatDate"] = value;
            }
        }
        /// <summary>
        /// 销售模式描述
        /// </summary>
        public string cSalModeDesc
        {
            get { return this.mcSalModeDesc; }
            set
            {
                this.mcSalModeDesc = value;
                this["cSalModeDesc"] = value;
            }
        }

        public byte[] ufts
        {
            get { return this.mufts; }
            set
            {
                // The array reference is stored, so later changes to the caller's array show
                // through the getter.
                this.mufts = value;
                this["ufts"] = value;
            }
        }


        public string Ctag
        {
            get { return this.ctag; }
            set
            {
                // Setting Ctag writes the same ctag field and also the "Ctag" indexer key, so the
                // field and the property always return the same value.
                this.ctag = value;
                this["Ctag"] = value;
            }
        }
        #endregion

    }
}
