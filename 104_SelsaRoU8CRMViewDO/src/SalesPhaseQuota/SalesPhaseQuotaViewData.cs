/*
 * Groups a quota header with its item lines and a list of removed items. It also derives each
 * item's target amount and deal count from a monthly amount. Calculate changes the given records
 * in place and then makes that same list the Items list.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.CRM.Framework.Entity;
using System.Collections;

namespace SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota
{
    [Serializable]
    public class SalesPhaseQuotaViewData : EntityObject
    {
        private SalesPhaseQuotaHeaderViewData _header;
        private ArrayList _items;
        private ArrayList _removedlist;
        public SalesPhaseQuotaViewData()
        { }

        /// <summary>
        /// Not created on demand, unlike Items and RemovedList, so it stays null until set.
        /// </summary>
        public SalesPhaseQuotaHeaderViewData Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public ArrayList Items
        {
            get
            {
                if (null == _items)
                {
                    _items = new ArrayList();
                }
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        public ArrayList RemovedList
        {
            get
            {
                if (null == _removedlist)
                {
                    _removedlist = new ArrayList();
                }
                return _removedlist;
            }
            set
            {
                _removedlist = value;
            }
        }

        /// <summary>
        /// 移除明细 
        /// </summary>
        /// <param name="Item"></param>
        public void RemoveDetail(SalesPhaseQuotaItemViewData Item)
        {
            // Items with no OID are taken out of Items but not recorded as removed.
            if (Item.OID == null || Item.OID.Trim().Length == 0)
            {
                Items.Remove(Item);
                return;
            }
            // Stored items leave Items and are kept in RemovedList.
            _items.Remove(Item);
            RemovedList.Add(Item);
        }

        public void Calculate(decimal mSaleroomPerMonth, decimal perBillMoney,ArrayList quotaItems)
        {
            double salesDays = 0;
            double succeedRate = 0;
            double dMultiple = 0;
            double perSaleroom = 0;

            decimal fQuan = 0;
            decimal perSaleroomPerMonth = 0;
            foreach (SalesPhaseQuotaItemViewData record in quotaItems)
            {
                salesDays = record.fSalesDays;//阶段天数
                succeedRate = record.fSucceedRate;//阶段成功率
                // The daily amount treats a month as 30 days: 3000 per month gives 100 per day.
                perSaleroom =  (double)mSaleroomPerMonth / 30;  //阶段每天业绩 

                dMultiple = 0;
                fQuan = 0;
                //发生倍数
                if (succeedRate > 0)
                {
                    // A zero or negative rate leaves the multiple at zero, and so the amount and
                    // count as well.
                    dMultiple = salesDays / succeedRate;
                }

                //发生额=发生倍数*阶段每天业绩 
                perSaleroomPerMonth = (decimal)(dMultiple * perSaleroom * 100);
                // Example: 10 days at rate 50 gives a multiple of 0.2, and 0.2 × 100 × 100 =
                // 2000.00. Rounding to two places uses Math.Round's half-to-even default.
                perSaleroomPerMonth = Math.Round(perSaleroomPerMonth, 2);
                record.mPerfectSaleroom = perSaleroomPerMonth;
                //发生数=发生额/单笔交易额 
                if (perBillMoney > 0)
                {
                    fQuan = perSaleroomPerMonth / perBillMoney;
                }
                // With perBillMoney 300, the 2000.00 above gives 6.67, which rounds to 7 deals. A
                // zero or negative perBillMoney leaves the count at 0.
                fQuan = Math.Round(fQuan, 0);
                record.fPerfectCusQuan = fQuan;
            }
            // Items becomes the caller's list itself, not a copy, and any earlier Items list is
            // dropped.
            Items = quotaItems;
        }

    }

}
