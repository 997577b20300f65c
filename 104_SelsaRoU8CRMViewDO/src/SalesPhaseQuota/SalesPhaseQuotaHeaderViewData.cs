/*
 * Header of a sales phase quota: quota code, sales mode, target object, rates, monthly amount,
 * audit names and dates, a memo and a ufts byte array. Each setter writes both its private field
 * and the EntityObject indexer entry keyed by the property name. Each getter reads only the field,
 * so values written straight into the indexer are not seen through the properties.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota
{
    [Serializable]
    public class SalesPhaseQuotaHeaderViewData : EntityObject
    {
        /// <summary>
        /// Nothing is set here. Strings and ufts start as null, numbers as zero and both dates as
        /// DateTime.MinValue, and the indexer gets a value for a property only once its setter
        /// runs.
        /// </summary>
        public SalesPhaseQuotaHeaderViewData()
        { 
        }

        #region [属性]

        private string mOID;   
        private int mAutoID;     
        private string mcSPQuotaCode;     
        private string mSalesModeID;
        private string mcSalModeCode;
        private string mcSalModeName;
        private string mcQuotaObject;     
        private string mcQuotaObjectName;     
        private string mcQuotaTag;   
        private double mfAdjustRate;   
        /// <summary>
        /// The monthly amount is a decimal, while the rates beside it are doubles.
        /// </summary>
        private decimal mmSaleroomPerMonth;
    private double mfSPQuotaGene;  
        private string mcRevisor;   
        private string mcCreator; 
        private System.DateTime mdCreatDate; 
        private System.DateTime mdModifyDate; 
        private string mcSPQuotaMemo;  
        private byte[] mufts;      

        public string OID
        {
            get { return mOID; }
            set { mOID = value; this["OID"] = value; }
        }

        public int AutoID
        {
            get { return mAutoID; }
            set { mAutoID = value; this["AutoID"] = value; }
        }

        public string cSPQuotaCode
        {
            get { return mcSPQuotaCode; }
            set { mcSPQuotaCode = value; this["cSPQuotaCode"] = value; }
        }

        public string SalesModeID
        {
            get { return mSalesModeID; }
            set { mSalesModeID = value; this["SalesModeID"] = value; }
        }

        /// <summary>
        /// The indexer keys are the property names, so this value is stored as SalModeCode even
        /// though the field carries a c prefix. The same holds for SalModeName.
        /// </summary>
        public string SalModeCode
        {
            get { return mcSalModeCode; }
            set { mcSalModeCode = value; this["SalModeCode"] = value; }
        }
        public string SalModeName
        {
            get { return mcSalModeName; }
            set { mcSalModeName = value; this["SalModeName"] = value; }
        }
      

        public string cQuotaObject
        {
            get { return mcQuotaObject; }
            set { mcQuotaObject = value; this["cQuotaObject"] = value; }
        }

        public string cQuotaObjectName
        {
            get { return mcQuotaObjectName; }
            set { mcQuotaObjectName = value; this["cQuotaObjectName"] = value; }
        }

        public string cQuotaTag
        {
            get { return mcQuotaTag; }
            set { mcQuotaTag = value; this["cQuotaTag"] = value; }
        }

        public double fAdjustRate
        {
            get { return mfAdjustRate; }
            set { mfAdjustRate = value; this["fAdjustRate"] = value; }
        }

        /// <summary>
        /// The property name starts with m, so its field is mmSaleroomPerMonth, while the indexer
        /// key is mSaleroomPerMonth.
        /// </summary>
        public decimal mSaleroomPerMonth
        {
            get { return mmSaleroomPerMonth; }
            set { mmSaleroomPerMonth = value; ;this["mSaleroomPerMonth"] = value; }
        }

        public double fSPQuotaGene
        {
            get { return mfSPQuotaGene; }
            set { mfSPQuotaGene = value; this["fSPQuotaGene"] = value; }
        }

        public string cRevisor
        {
            get { return mcRevisor; }
            set { mcRevisor = value; this["cRevisor"] = value; }
        }

        public string cCreator
        {
            get { return mcCreator; }
            set { mcCreator = value; this["cCreator"] = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue unless a caller sets it; no code in this class fills it in.
        /// </summary>
        public System.DateTime dCreatDate
        {
            get { return mdCreatDate; }
            set { mdCreatDate = value; this["dCreatDate"] = value; }
        }

        public System.DateTime dModifyDate
        {
            get { return mdModifyDate; }
            set { mdModifyDate = value; this["dModifyDate"] = value; }
        }

        public string cSPQuotaMemo
        {
            get { return mcSPQuotaMemo; }
            set { mcSPQuotaMemo = value; this["cSPQuotaMemo"] = value; }
        }

        /// <summary>
        /// The field keeps the array that is passed in, not a copy.
        /// </summary>
        public byte[] ufts
        {
            get { return mufts; }
            set { mufts = value; this["ufts"] = value; }
        }

        #endregion

    }
}
