using System;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 反提交参数
    /// </summary>
    [Serializable]
    public class UndoCommitArgs
    {
        #region Filed
        /// <summary>
        /// This is the per-document input and result for undoing a workflow submit.
        /// </summary>
        private int _id;
        private string _voucherCode;
        private string _voucherType;
        private string _bizObjectId;
        private string _eventId;
        private string _bizData;
        private string _errMsg;
        /// <summary>
        /// Defaults to false until the undo call sets it.
        /// </summary>
        private bool _return;
        /// <summary>
        /// Here Ufts is a bool, while CommitArgs holds it as a string. Values cannot be copied
        /// between the two directly.
        /// </summary>
        private bool _ufts;
        #endregion

        #region Properties
        /// <summary>
        /// the id of this single voucher
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string VoucherCode
        {
            get { return _voucherCode; }
            set { _voucherCode = value; }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }
        /// <summary>
        /// the bizObjectId of workflow
        /// </summary>
        public string BizObjectId
        {
            get { return _bizObjectId; }
            set { _bizObjectId = value; }
        }
        /// <summary>
        /// the eventId of workflow
        /// </summary>
        public string EventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        /// <summary>
        /// bizData of workflow
        /// </summary>
        public string BizData
        {
            get { return _bizData; }
            set { _bizData = value; }
        }
        /// <summary>
        /// error message
        /// </summary>
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        /// <summary>
        /// return ture if succeed
        /// </summary>
        public bool Return
        {
            get { return _return; }
            set { _return = value; }
        }

        /// <summary>
        /// ufts
        /// </summary>
        public bool Ufts
        {
            get { return _ufts; }
            set { _ufts = value; }
        }
        #endregion
    }


    [Serializable]
    public class UndoCommitArgsList : System.Collections.CollectionBase
    {
    }
}
