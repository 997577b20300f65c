/*
 * Carries the inputs and results of one audit (approve or unapprove) operation on a voucher, and
 * collects many such objects into a batch list. A caller builds an AuditArgs from the header ID,
 * the ufts value and the requested VarifyState, and can add the voucher code and a tag. Result
 * fields such as bSuccessed, ErrMessage, EasAuditResult, EasAuditMessage and AuditXml are
 * settable, so one instance carries both the request and its outcome. AuditArgsList keeps these
 * objects in insertion order and finds them by header ID or by position. Both classes are
 * [Serializable], and so are the nested CreditArgs and CreditDateArgs types they hold.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SelsaRo.U8.EX.Common.Args
{
    [Serializable]
    public class AuditArgs : IBatchOperationArgs
    {
        /// <summary>The values VarifyState takes: not audited, in the approval flow, audited.</summary>
        public enum AuditState
        {
            /// <summary>
            /// These numbers line up with the int kept in VarifyState, so (int)AuditState.Audited
            /// gives 2. The property is a plain int, so it also accepts values outside 0–2.
            /// </summary>
            UnAudited = 0,
            CircleAudited = 1,
            Audited = 2
        }

        #region Fields
        /// <summary>
        /// Both quantities start at zero, so an instance from any constructor reports 0 until a
        /// caller sets them.
        /// </summary>
        private decimal _fmoqty = 0;
        private decimal _fmonum = 0;
        private string _errMessage;
        /// <summary>
        /// No constructor sets the nested credit and credit-period objects, so creditArg and
        /// creditDateArg read null until assigned and readers must handle null.
        /// </summary>
        private CreditArgs _creditArg;
        private CreditDateArgs _creditDateArg;
        private int _id;
        private string _ufts;
        /// <summary>
        /// This is kept as an int rather than as AuditState; compare it against the cast enum
        /// values.
        /// </summary>
        private int _VarifyState;
        /// <summary>
        /// The initializer sets this to empty and the Verifier setter turns null into empty, so
        /// Verifier never returns null.
        /// </summary>
        private string _verifier = string.Empty;
        private string _dverifierdate;
        private string _dverifysystime;
        private bool _bsuccessed;
        private EasAuditResultEnum _easAuditResult;
        private string _easAuditMessage = string.Empty;
        private string _ccode;
        private int _row;
        private string _username;
        /// <summary>
        /// AuditXml, Guid, ProcessGuid, GerneralOrderCode and EasAuditMessage start as empty
        /// strings. ErrMessage, cCode, Tag, UserName and the two date strings start null.
        /// </summary>
        private string _auditXml = string.Empty;
        /// <summary>
        /// Version starts at 1 under every constructor, because field initializers run before any
        /// constructor body.
        /// </summary>
        private int _version = 1;
        private string _guid = string.Empty;
        private string _processGuid = string.Empty;
        private string _generalOrderCode = string.Empty; 
        private string _tag;
        private int _rowdata;
        #endregion
        #region Define


        /// <summary>
        /// This overload leaves cCode and Tag null; use the longer overloads when the code or tag
        /// is needed.
        /// </summary>
        public AuditArgs(int ID, string ufts, int VarifyState)
        {
            this._id = ID;
            this._ufts = ufts;
            this._VarifyState = VarifyState;
        }
        public AuditArgs(int ID, string ufts, int VarifyState, string ccode)
        {
            this._id = ID;
            this._ufts = ufts;
            this._VarifyState = VarifyState;
            this._ccode = ccode;
        }

        //根据单据的类型导入对应的类型，比如采购订单，采购薪酬单，应包含如下类型 Tag:"order", Tag:"invoice" ，
        //MO11:"return"
        public AuditArgs(int ID, string ufts, int VarifyState, string ccode, string tag)
            : this(ID, ufts, VarifyState, ccode)
        {
            // The chained four-argument constructor has already set ID, ufts, VarifyState and
            // cCode, so only the tag is added here.
            this._tag = tag;
        }
        #endregion
        /// <summary>
        /// The parameterless form leaves ID at 0 and ufts null, for callers that set the properties
        /// one by one afterwards.
        /// </summary>
        public AuditArgs()
        { 
        }

        #region Properties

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
        /// 错误信息
        /// </summary>
        public string ErrMessage
        {
            get { return _errMessage; }
            set { _errMessage = value; }
        }

        /// <summary>
        /// 信用大类属性
        /// </summary>
        public CreditArgs creditArg
        {
            get { return _creditArg; }
            set { _creditArg = value; }
        }

        /// <summary>
        /// 账期大类属性
        /// </summary>
        public CreditDateArgs creditDateArg
        {
            get { return _creditDateArg; }
            set { _creditDateArg = value; }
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
        /// UFTS
        /// </summary>
        public string ufts
        {
            get { return _ufts; }
            set { _ufts = value; }
        }

        /// <summary>
        /// 标识审批/弃审
        /// </summary>
        public int VarifyState
        {
            get { return _VarifyState; }
            set { _VarifyState = value; }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        public string Verifier
        {
            get { return _verifier; }
            set
            {
                // A null value is stored as string.Empty, so code that reads Verifier can compare
                // or concatenate it without a null check.
                if (value == null)
                    _verifier = string.Empty;
                else
                    _verifier = value;
            }
        }

        /// <summary>
        /// 审核日期
        /// </summary>
        public string VerifierDate
        {
            get { return _dverifierdate; }
            set { _dverifierdate = value; }
        }

        /// <summary>
        /// 审核系统时间
        /// </summary>
        public string Verifysystime
        {
            get { return _dverifysystime; }
            set { _dverifysystime = value; }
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
        /// EAS单据审核操作的返回枚举结果
        /// </summary>
        public EasAuditResultEnum EasAuditResult
        {
            get { return _easAuditResult; }
            set { _easAuditResult = value; }
        }

        /// <summary>
        /// EAS单据审核操作的返回错误消息
        /// </summary>
        public string EasAuditMessage
        {
            get { return _easAuditMessage; }
            set { _easAuditMessage = value; }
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
        /// 操作人
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 审核回写后的单据xml
        /// </summary>
        public string AuditXml
        {
            get { return _auditXml; }
            set { _auditXml = value; }
        }

        /// <summary>
        /// 单据版本
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// This string property is named Guid, so inside this class a bare Guid resolves to the
        /// property; write System.Guid to reach the framework type.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string ProcessGuid
        {
            get { return _processGuid; }
            set { _processGuid = value; }
        }

        /// <summary>
        /// This property is backed by _generalOrderCode and returns an empty string until set.
        /// </summary>
        public string GerneralOrderCode
        {
            get { return _generalOrderCode; }
            set { _generalOrderCode = value; }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// 实收实发标识
        /// </summary>
        public int RowData
        {
            get { return _rowdata; }
            set { _rowdata = value; }
        }
        #endregion

    }

     /// <summary>
     /// This is a typed wrapper over CollectionBase. Its members write to InnerList directly, so
     /// CollectionBase's OnInsert and OnValidate hooks are not raised by these methods.
     /// </summary>
     [Serializable]
    public class AuditArgsList : System.Collections.CollectionBase
     {
         /// <summary>
         /// 构造函数
         /// </summary>
         public AuditArgsList( )
         {
         }

         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">Object</param>
         public void Add(object arg)
         {
             // The cast throws InvalidCastException for any object that is not an AuditArgs. A
             // null argument passes the cast and is stored.
             this.InnerList.Add((AuditArgs)arg);
         }
         /// <summary>
         /// 增加
         /// </summary>
         /// <param name="arg">AuditArgs</param>
         public void Add(AuditArgs arg)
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
             // This is a linear scan in insertion order that matches on the header ID alone.
             // Entries for different rows of one voucher all satisfy the same id, and an empty
             // list returns false.
             foreach (AuditArgs arg in this.InnerList)
             {
                 if (arg.ID == id) return true;
             }
             return false;
         }
         /// <summary>
         /// 返回指定下标元素
         /// </summary>
         /// <param name="index">下标</param>
         /// <returns>AuditArgs</returns>
         public AuditArgs Field(int index)
         {
             // An out-of-range index throws from ArrayList. The as cast yields null rather than
             // throwing for an entry that is not an AuditArgs.
             return this.InnerList[index] as AuditArgs;
         }
         /// <summary>
         /// 返回数组
         /// </summary>
         /// <returns></returns>
         public AuditArgs[] ToArray()
         {
             // Each call builds a new array of the current count and copies the references in list
             // order. An empty list yields a zero-length array, not null.
             AuditArgs[] ret = new AuditArgs[this.InnerList.Count];
             for (int i = 0; i < this.InnerList.Count; i++)
             {
                 ret[i] = (AuditArgs)this.InnerList[i];
             }
             return ret;
         }
         /// <summary>
         /// 增加数据
         /// </summary>
         /// <param name="args">AuditArgs[]</param>
         public void AddRange(AuditArgs[] args)
         {
             // A null args array throws NullReferenceException as soon as the foreach starts.
             foreach (AuditArgs arg in args)
             {
                 // ArrayList.Contains uses Equals, and AuditArgs declares no override, so only the
                 // same instance counts as present. That instance is removed and re-appended,
                 // which moves it to the end. For example, [a, b] with AddRange([a, c]) becomes
                 // [b, a, c].
                 if (this.InnerList.Contains(arg))
                 {
                     this.InnerList.Remove(arg);
                 }
                 this.InnerList.Add(arg);
             }
         }
     }
}
