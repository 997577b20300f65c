/*
 * One line of a sales phase quota, tied to a quota by QuotaID and to a sales phase by SalePhaseID,
 * code and name. SalesPhaseQuotaViewData.Calculate reads fSalesDays and fSucceedRate and writes
 * the derived mPerfectSaleroom and fPerfectCusQuan. Each setter mirrors its value into the
 * EntityObject indexer under the property name.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota
{
    [Serializable]
    public class SalesPhaseQuotaItemViewData : EntityObject
    {
        public SalesPhaseQuotaItemViewData()
        {
          
        }

        #region [属性]

        private string mOID;      
        private string mQuotaID;     
        private string mSalePhaseID;      
        private string mSalePhaseCode;     
        private string mSalePhaseName;    
        private decimal mmPerfectSaleroom;       
        /// <summary>
        /// A decimal despite the f prefix. Calculate stores a whole number in it, rounded from the
        /// amount divided by the single-deal amount.
        /// </summary>
        private decimal mfPerfectCusQuan;      
        private double mfSalesDays;  
        private double mfSucceedRate;   
        private byte[] mufts;
      
        public string OID
        {
            get { return mOID; }
            set { mOID = value; this["OID"] = value; }
        }

        public string QuotaID
        {
            get { return mQuotaID; }
            set { mQuotaID = value; this["QuotaID"] = value; }
        }

        public string SalePhaseID
        {
            get { return mSalePhaseID; }
            set { mSalePhaseID = value; this["SalePhaseID"] = value; }
        }

        public string SalePhaseCode
        {
            get { return mSalePhaseCode; }
            set { mSalePhaseCode = value; this["SalePhaseCode"] = value; }
        }

        public string SalePhaseName
        {
            get { return mSalePhaseName; }
            set { mSalePhaseName = value; this["SalePhaseName"] = value; }
        }

        public decimal mPerfectSaleroom
        {
            get { return mmPerfectSaleroom; }
            set { mmPerfectSaleroom = value; this["mPerfectSaleroom"] = value; }
        }

        public decimal fPerfectCusQuan
        {
            get { return mfPerfectCusQuan; }
            set { mfPerfectCusQuan = value; this["fPerfectCusQuan"] = value; }
        }

        /// <summary>
        /// Unlike SalesPhaseViewData, these getters return the stored value without rounding.
        /// </summary>
        public double fSalesDays
        {
            get { return mfSalesDays; }
            set { mfSalesDays = value; this["fSalesDays"] = value; }
        }

        public double fSucceedRate
        {
            get { return mfSucceedRate; }
            set { mfSucceedRate = value; this["fSucceedRate"] = value; }
        }

        public byte[] ufts
        {
            get { return mufts; }
            set { mufts = value; this["ufts"] = value; }
        }

        #endregion
    }   
}
