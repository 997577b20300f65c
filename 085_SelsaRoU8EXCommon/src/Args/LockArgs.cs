/*
 * Carries the inputs and outcome of locking a voucher or a body row, together with a typed batch
 * list that stores them in insertion order. The constructors take the header ID, the ufts value
 * and the row, and can also take the code and a tag. The resource string, parameters, user name
 * and bSuccessed are set afterwards through properties. LockArgsList works like the audit and
 * close lists.
 */
using System;
using System.Collections.Generic;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 锁定参数
    /// </summary>
    [Serializable]
    public class LockArgs:IBatchOperationArgs
    {

        #region Fields
        private int _id;
        private string _ufts;
        private bool _bsuccessed;
        private string _ccode;
        private int _row;
        private string _resid;
        private string[] _params;
        private string _username;
        /// <summary>
        /// _tag is set only by the five-argument constructor or through the Tag property.
        /// </summary>
        private string _tag;
        #endregion

        #region Define


        /// <summary>
        /// Here the third argument is the row, whereas the audit constructors take a state in that
        /// position.
        /// </summary>
        public LockArgs(int ID, string ufts, int row)
        {
            this._id = ID;
            this._ufts = ufts;
            this._row = row;
        }
        public LockArgs(int ID, string ufts, int row, string ccode)
        {
            this._id = ID;
            this._ufts = ufts;
            this._row = row;
            this._ccode = ccode;
        }
        /// <summary>
        /// This overload does not chain to the four-argument constructor, so a field added there
        /// must also be set here.
        /// </summary>
        public LockArgs(int ID, string ufts, int row, string ccode, string tag)
        {
            this._id = ID;
            this._ufts = ufts;
            this._row = row;
            this._ccode = ccode;
            this._tag = tag;
        }
        #endregion
        /// <summary>
        /// The parameterless form leaves ID and Row at 0, and all strings and Params null.
        /// </summary>
        public LockArgs()
        { 
        }

        #region Properties

        /// <summary>
        /// 表头的ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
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
            // The stored array itself is returned, so element changes are shared with every holder
            // of this object.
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
        /// 单据类型
        /// </summary>
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        #endregion
    }


     /// <summary>
     /// Members write to InnerList directly, so CollectionBase's validation hooks are not raised.
     /// </summary>
     [Serializable]
     public class LockArgsList : System.Collections.CollectionBase
     {
         /// <summary>
         /// 构造函数
         /// </summary>
         public LockArgsList( )
         {
         }

         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">Object</param>
         public void Add(object arg)
         {
             // The cast throws InvalidCastException for any value that is not a LockArgs.
             this.InnerList.Add((LockArgs)arg);
         }
         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">LockArgs</param>
         public void Add(LockArgs arg)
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
             // Only ID is compared, so different rows of one voucher all match the same id. An
             // empty list returns false.
             foreach (LockArgs arg in this.InnerList)
             {
                 if (arg.ID == id) return true;
             }
             return false;
         }
         /// <summary>
         /// 返回指定下标元素
         /// </summary>
         /// <param name="index">下标</param>
         /// <returns>LockArgs</returns>
         public LockArgs Field(int index)
         {
             // An out-of-range index throws, and an entry that is not a LockArgs comes back as
             // null.
             return this.InnerList[index] as LockArgs;
         }
         /// <summary>
         /// 返回数组
         /// </summary>
         /// <returns></returns>
         public LockArgs[] ToArray()
         {
             // Each call returns a fresh array in list order, and an empty list gives a
             // zero-length array.
             LockArgs[] ret = new LockArgs[this.InnerList.Count];
             for (int i = 0; i < this.InnerList.Count; i++)
             {
                 ret[i] = (LockArgs)this.InnerList[i];
             }
             return ret;
         }
         /// <summary>
         /// 增加数据
         /// </summary>
         /// <param name="args">LockArgs[]</param>
         public void AddRange(LockArgs[] args)
         {
             foreach (LockArgs arg in args)
             {
                 // LockArgs has no Equals override, so only the same instance is found, and it is
                 // moved to the end. For example, [p, q] with AddRange([p]) becomes [q, p].
                 if (this.InnerList.Contains(arg))
                 {
                     this.InnerList.Remove(arg);
                 }
                 this.InnerList.Add(arg);
             }
         }
     }

}
