/*
 * Carries the inputs and outcome of closing a voucher, either the whole voucher or a single body
 * row, and gathers many such objects in a batch list. The constructors take the header ID, the
 * row's autoID, the ufts value and the IsWhole flag, and can also take the code and a row number.
 * Context and result fields such as ibustypeid, ResId, Params, UserName, CMaker, bSuccessed and
 * ErrMessage are set through properties afterwards. CloseArgsList keeps these objects in insertion
 * order and finds them by header ID or by position, just as the audit list does.
 */
using System;
using System.Collections.Generic;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 整单关闭的参数类
    /// </summary>
    [Serializable]
    public class CloseArgs : IBatchOperationArgs
    {
        #region Filed
        /// <summary>
        /// No constructor parameter feeds ibustypeid, so it stays 0 unless set through its
        /// property.
        /// </summary>
        private int _ibustypeid;
        private decimal _fmoqty = 0;
        private decimal _fmonum = 0;
        private int _id;
        private int _autoID;
        private string _ufts;
        private string _errMessage;
        /// <summary>
        /// This defaults to false, so a parameterless instance reads IsWhole as false until a
        /// caller sets it.
        /// </summary>
        private bool _IsWhole = false;
        private bool _bsuccessed;
        private string _ccode;
        private int _irowno;
        /// <summary>
        /// _irowno (iRowNo) and _row (Row) are separate fields. The six-argument constructor fills
        /// only _irowno and leaves Row at 0.
        /// </summary>
        private int _row;
        private string _resid;
        private string[] _params;
        private string _username;
        private string _cmaker;
        #endregion

        #region Define
        /// <summary>
        /// This overload leaves cCode null and iRowNo at 0.
        /// </summary>
        public CloseArgs(int ID, int autoID, string ufts, bool IsWhole)
        {
            this._id = ID;
            this._autoID = autoID;
            this._ufts = ufts;
            this._IsWhole = IsWhole;
        }

        public CloseArgs(int ID, int autoID, string ufts, bool IsWhole,string ccode, int irowno)
        {
            this._id = ID;
            this._autoID = autoID;
            this._ufts = ufts;
            this._IsWhole = IsWhole;
            this._ccode = ccode;
            this._irowno = irowno;
        }
        #endregion

        /// <summary>
        /// The parameterless form leaves every number at 0, the strings and Params null, and
        /// IsWhole false.
        /// </summary>
        public CloseArgs()
        { 
        }

        #region Properties

        public int ibustypeid
        {
            get { return _ibustypeid; }
            set { _ibustypeid = value; }
        }

        /// <summary>
        /// u8整单原数量
        /// </summary>
        public decimal fmoqty
        {
            get { return _fmoqty; }
            set { _fmoqty = value; }
        }

        /// <summary>
        /// u8整单原数量
        /// </summary>
        public decimal fmonum
        {
            get { return _fmonum; }
            set { _fmonum = value; }
        }

        /// <summary>
        /// 表头的ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This reads and writes the single int autoID passed to the constructors.
        /// </summary>
        public int AutoIDs
        {
            get { return _autoID; }
            set { _autoID = value; }
        }

        /// <summary>
        /// UFTS
        /// </summary>
        public string ufts
        {
            get { return _ufts; }
            set { _ufts = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrMessage
        {
            get { return _errMessage; }
            set { _errMessage = value; }
        }
        /// <summary>
        /// 是否整单关闭
        /// </summary>
        public bool IsWhole
        {
            get { return _IsWhole; }
            set { _IsWhole = value; }
        }
        /// <summary>
        /// 是否已成功处理，该属性仅表示是否调用过单据的服务，不管是否成功
        /// </summary>
        public bool bSuccessed
        {
            get { return _bsuccessed; }
            set { _bsuccessed = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string cCode
        {
            get { return _ccode; }
            set { _ccode = value; }
        }

        /// <summary>
        /// 单据行号
        /// </summary>
        public int iRowNo
        {
            get { return _irowno; }
            set { _irowno = value; }
        }


        /// <summary>
        /// 表体的行
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        /// <summary>
        /// 资源串
        /// </summary>
        public string ResId
        {
            get { return _resid; }
            set { _resid = value; }
        }

        /// <summary>
        /// 参数列表
        /// </summary>
        public string[] Params
        {
            // The stored array itself is returned, so element changes made through one reference
            // are seen by every holder of this object.
            get { return _params; }
            set { _params = value; }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 制单人
        /// </summary>
        public string CMaker
        {
            get { return _cmaker; }
            set { _cmaker = value; }
        }
        #endregion

    }
     /// <summary>
     /// This list has the same shape as AuditArgsList: it writes to InnerList directly, matches on
     /// header ID, and AddRange moves an instance already present to the end.
     /// </summary>
     [Serializable]
     public class CloseArgsList : System.Collections.CollectionBase
     {
         /// <summary>
         /// 构造函数
         /// </summary>
         public CloseArgsList( )
         {
         }

         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">Object</param>
         public void Add(object arg)
         {
             // The cast throws InvalidCastException for anything that is not a CloseArgs.
             this.InnerList.Add((CloseArgs)arg);
         }
         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">CloseArgs</param>
         public void Add(CloseArgs arg)
         {
             InnerList.Add(arg);
         }

         /// <summary>
         /// 判断是否包含指定key
         /// </summary>
         /// <param name="id">　id</param>
         /// <returns>包含返回true,否在返回false</returns>
         public bool Contains(int id)
         {
             // Only ID is compared, so a whole-voucher entry and row entries of the same voucher
             // all match. An empty list returns false.
             foreach (CloseArgs arg in this.InnerList)
             {
                 if (arg.ID == id) return true;
             }
             return false;
         }
         /// <summary>
         /// 返回指定下标元素
         /// </summary>
         /// <param name="index">下标</param>
         /// <returns>CloseArgs</returns>
         public CloseArgs Field(int index)
         {
             // An out-of-range index throws, and an entry that is not a CloseArgs comes back as
             // null.
             return this.InnerList[index] as CloseArgs;
         }
         /// <summary>
         /// 返回数组
         /// </summary>
         /// <returns></returns>
         public CloseArgs[] ToArray()
         {
             // Each call returns a fresh array in list order, and an empty list gives a
             // zero-length array.
             CloseArgs[] ret = new CloseArgs[this.InnerList.Count];
             for (int i = 0; i < this.InnerList.Count; i++)
             {
                 ret[i] = (CloseArgs)this.InnerList[i];
             }
             return ret;
         }
         /// <summary>
         /// 增加数据
         /// </summary>
         /// <param name="args">CloseArgs[]</param>
         public void AddRange(CloseArgs[] args)
         {
             foreach (CloseArgs arg in args)
             {
                 // CloseArgs declares no Equals, so presence here means the same instance. For
                 // example, [x, y] with AddRange([x]) becomes [y, x].
                 if (this.InnerList.Contains(arg))
                 {
                     this.InnerList.Remove(arg);
                 }
                 this.InnerList.Add(arg);
             }
         }
     }
}
