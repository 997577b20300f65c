/*
 * Defines the base record for common archives, which is a code and a name. It also defines a
 * collection of such records that can drop duplicates, and a period-check record that adds a
 * document date and a check result. Duplicates are judged through Equals. ArchivePeriodCheckItem
 * compares Code and ddate, while a plain ArchiveItem keeps reference equality.
 * CommonArchiveBOBase.InPeriodValidity casts its argument to ArchivePeriodCheckItem to read the
 * date it checks.
 */
using System;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
	/// <summary>
	/// 所有公共档案对象的父类
	/// </summary>
	public class ArchiveItem: ICommonArchiveDO
    {
        /// <summary>
        /// 档案编码
        /// </summary>
        private string _code;

        /// <summary>
        /// 档案名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        protected ArchiveItem(string code, string name)
		{
			// Protected, so records are created only through subclasses such as
			// ArchivePeriodCheckItem or ArchiveBankItem; both values are stored as given, null
			// included.
			_code = code;
			_name = name;
        }

        /// <summary>
        /// 档案编码属性
        /// </summary>
        public string Code
		{
			get{ return _code; }
			set{ _code = value; }
		}
		/// <summary>
        /// 档案名称属性
		/// </summary>
        public string Name
		{
			get{ return _name; }
			set{ _name = value; }
		}
	}
	/// <summary>
	/// 表示档案对象的集合
	/// </summary>
	public class ArchiveItemCollection : System.Collections.CollectionBase
	{
		#region collectionbase
		/// <summary>
		/// Accepts any object, but GetDistinct casts every element to ArchiveItem, so an element of
		/// another type makes it throw InvalidCastException.
		/// </summary>
		public void Add(object item)
		{
			InnerList.Add(item);
         }
        #endregion

		/// <summary>
		/// 判断目标档案对象是否在集合中
		/// </summary>
		/// <param name="item">目标档案对象</param>
		/// <returns>存在返回true,否则返回false。</returns>
		public new bool Contains(ArchiveItem item)
		{
			// ArrayList.Contains compares with Equals, so for ArchivePeriodCheckItem this matches
			// by Code and ddate rather than by reference.
			return InnerList.Contains(item);
        }

		/// <summary>
		/// 获得去处重复的集
		/// </summary>
		/// <returns></returns>
		public ArchiveItemCollection GetDistinct()
		{
			// Keeps each element only if no equal element was kept before, so the first occurrence
			// wins and order is preserved; cost grows with the square of the count. Example:
			// period items (C1, day1), (C1, day1), (C2, day1) yield the first and third.
			ArchiveItemCollection  retval=new ArchiveItemCollection();

			foreach(ArchiveItem  _temp in InnerList)
			{
				if(!retval.Contains(_temp))

					retval.Add(_temp);
			}
			return retval;
		}

    }
    public class ArchivePeriodCheckItem : ArchiveItem
    {

        protected DateTime _ddate;
        public DateTime ddate
        {
            get { return _ddate; }
            set { _ddate = value; }
        }

        protected int _rowno;
        public int rowno
        {
            get { return _rowno; }
        }

        /// <param name="code"></param>
        /// <param name="date"></param>
        public ArchivePeriodCheckItem(string code, DateTime date) : base(code, string.Empty)
        {
            // Name is empty with this constructor; the date is what InPeriodValidity compares with
            // the archive's start and end dates.
            _ddate = date;
        }

        /// <summary>
        /// ddate keeps default(DateTime), that is DateTime.MinValue, when this constructor is used.
        /// </summary>
        public ArchivePeriodCheckItem(string code, string name)
            : base(code, name)
        {
        }

        /// <summary>
        /// Equal only to another ArchivePeriodCheckItem with the same Code (string ==) and the same
        /// ddate; name, row number and check result are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            ArchivePeriodCheckItem nobj = obj as ArchivePeriodCheckItem;
            if (nobj == null)
            {
                return false;
            }
            if (nobj.Code == this.Code && nobj.ddate == this.ddate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts as InvalidDate until a caller stores a result.
        /// </summary>
        private ArciveCheckResult _result = ArciveCheckResult.InvalidDate;
        /// <summary>
        /// 校验结果
        /// </summary>
        public ArciveCheckResult CheckResult
        {
            get { return _result; }
            set { _result = value; }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
