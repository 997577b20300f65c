using System;

namespace SelsaRo.U8.EX.Common.Args
{
     /// <summary>
     /// 提交参数
     /// </summary>
     [Serializable]
    public class CommitArgs
    {
        #region Filed
        /// <summary>
        /// This is the per-document input and result for a workflow submit. Return and ErrMsg are
        /// filled in after the call.
        /// </summary>
        private int _id;
        private string _bizObjectId;
        private string _eventId;
        private string _errMsg;
        /// <summary>
        /// Defaults to false, so an instance that was never processed reads as failed.
        /// </summary>
        private bool _return;
        private string _ufts;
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
        /// the result string
        /// </summary>
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        /// <summary>
        /// return true if succeed
        /// </summary>
        public bool Return
        {
            get { return _return; }
            set { _return = value; }
        }

        /// <summary>
        /// ufts
        /// </summary>
        public string Ufts
        {
            get { return _ufts; }
            set { _ufts = value; }
        }
        #endregion
    }

    [Serializable]
    public class CommitArgsList
    {
    }
}
