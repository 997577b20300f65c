/*
 * Describes one archive item by its item code, name, sort code, organ code, source and time stamp,
 * and orders items by a derived unique code. ArchiveItemCollection stores items under UniqueCode,
 * and CompareTo sorts by it, so an item's SortCode and OrganCode must be set before it is added.
 * Both constructors set SortCode, OrganCode and TimeStamp to empty strings. An empty SortCode
 * makes UniqueCode the bare item code, and an empty TimeStamp makes the collection treat the item
 * as newly added.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

//名称：ArchiveItem
//目的：适用于BudgetArchiveItem
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// ArchiveItem 档案对象
    /// </summary>
    public class ArchiveItem :  ISortItem, IComparable
    {
        private string mItemCode;

        private string mItemName;

        private string mSortCode = "";

        /// <summary>
        /// bOwnerOrgan starts true, while source keeps the enum's default value until it is
        /// assigned.
        /// </summary>
        private bool bOwnerOrgan = true;

        private string mOrganCode = "";

        private BGEnum.SourceEnum source;

        private string mTimeStamp;


        public ArchiveItem()
        {
            this.SortCode = "";
            this.OrganCode = "";
            this.TimeStamp = "";
        }
        /// <summary>
        /// Only this constructor sets the item code. The default one leaves ItemCode null, and that
        /// null is then returned as UniqueCode while SortCode is empty.
        /// </summary>
        public ArchiveItem(string itemCode)
        {
            mItemCode = itemCode;
            this.SortCode = "";
            this.OrganCode = "";
            this.TimeStamp = "";
        }

        //目前项编码属性
        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }

        //目前项名称属性
        public string ItemName
        {
            get { return mItemName; }
            set { mItemName = value; }
        }
        /// <summary>
        /// 排序编码
        /// </summary>
        public string SortCode
        {
            get { return mSortCode; }
            set { mSortCode = value; }
        }

        public bool IsOwnerOrgan
        {
            get { return bOwnerOrgan; }
            set { bOwnerOrgan = value; }
        }

        public string OrganCode
        {
            get { return mOrganCode; }
            set { mOrganCode = value; }
        }
        public BGEnum.SourceEnum Source
        {
            get { return source; }
            set { source = value; }
        }

        public string TimeStamp
        {
            get { return mTimeStamp; }
            set { mTimeStamp = value; }
        }

        /// <summary>
        /// 唯一编码
        /// </summary>
        public string UniqueCode
        {
            // SortCode only picks the form of the key and is not part of it. Example: with
            // ItemCode "101" and OrganCode "02", an empty SortCode gives "101" and any non-empty
            // SortCode gives "101'02".
            get
            {
                //如果没有排序编码，则返回项编码，否则采用 ItemCode'OrganCode
                if (SortCode == "")
                {
                    return ItemCode;
                }
                else
                {
                    return ItemCode + "'" + OrganCode;
                }
            }
        }


        #region ISortItem 成员

        public string SortItemCode
        {
            get
            {
                return ItemCode;
            }
        }

        public string SortItemName
        {
            get
            {
                return ItemName;
            }
        }

        #endregion

        #region IComparable 成员

        /// <summary>
        /// 按唯一编码升序排序
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ArchiveItem)
            {
                ArchiveItem item = (ArchiveItem)obj;

                // string.CompareTo compares by the current culture. A null argument is not an
                // ArchiveItem, so it throws AppException.
                return UniqueCode.CompareTo(item.UniqueCode);
            }
            else
                throw new AppException(" object is not ArchiveItem!");
        }

        #endregion
    }
}
