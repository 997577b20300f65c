/*
 * Checks whether an inventory item may be used in a sales document on a given date. IsUsable runs
 * two independent checks, the item's sale flag and whether its end date has passed, and collects a
 * message for each failure into one MessageErrors that is empty when the item is usable. Item data
 * comes from the constructor or the GetInvData setter; if none was given, an empty InventoryData
 * is created on first read.
 */
using System;
using SelsaRo.U8.CRM.DO.Inventory;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.BO.Inventory
{
    /// <summary>
    /// InventoryBO 的摘要说明。
    /// </summary>
    public class InventoryBO:BOBase
    {
        private InventoryData _invData;

        public InventoryBO()
        {
        }

        public InventoryBO(InventoryData invdata)
        {
            _invData = invdata;
        }

        /// <summary>
        /// 带有存货的数据
        /// </summary>
        public InventoryData GetInvData
        {
            get { 
                if (_invData == null)
                {
                    _invData = new InventoryData();
                }
                return _invData;
            }
            set { _invData = value; }
        }


        /// <summary>
        /// 比较该存货是否为销售业务
        /// </summary>
        /// <returns></returns>
        public bool IsSales()
        {
            return GetInvData.bSale;
        }

        /// <summary>
        /// 判断作为3者的mrp截至日期是否小于单据日期，
        /// 这是标志着当前日期对于mrp来讲已封档，也不正确
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool IsSealed(DateTime date)
        {

            // 未设置截至日期标志着未封档,如果为null，返回false
            DateTime nulldate=new DateTime();
            // default(DateTime) counts as unset: if either the business date or the item's end
            // date is unset, the item is not sealed.
            if (DateTime.Compare(date, nulldate) == 0 || DateTime.Compare(GetInvData.dEDate, nulldate) == 0)
            {
                return false;
            }
            // The item is sealed when its end date is on or before the business date, so an end
            // date equal to the business date already counts as sealed.
            return DateTime.Compare(GetInvData.dEDate, date) <= 0;

        }

        /// <summary>
        /// 重载方法，判断截至日期是否已封档
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool IsSealed(string date)
        {
            DateTime nulldate = new DateTime();
            try
            {
                // A string that does not parse leaves the default value, which the overload above
                // treats as not sealed.
                nulldate = DateTime.Parse(date);
            }
            catch { }
            return IsSealed(nulldate);
        }


        /// <summary>
        /// 存货是否可用（定制方法名，跟SFA2.X报表系统中一直，故不作变换）
        /// </summary>
        /// <param name="date">业务日期</param>
        /// <returns></returns>
        private MessageErrors IsSFAUsable(string date)
        {
            MessageErrors errs = new MessageErrors();
            MessageError err=null;
            // 判断存货是否为销售业务
            if (!IsSales())
            {
                err = new MessageError("U8.CRM.BO.inventorybo.00426"/*存货编号为:{0}的存货不是销售业务*/, new object[] { _invData.cInvCode});
                errs.AddError("InvIsNotSales", err);
            }

            // 判断当前日期小于作为3者的mrp的截至日期，即已封档
            if (IsSealed(date))
            {
                err = new MessageError("U8.CRM.BO.inventorybo.00428"/*存货名称为:{0}的存货已封档，作为3者的MRP截至日期应大于当前日期*/, new object[] { _invData.cInvName});
                errs.AddError("InvIsSealed", err);
            }
            return errs;
        }

        public MessageErrors IsUsable(string date)
        {
            return IsSFAUsable(date);
        }

    }
}
