using System;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.Notices
{
    /// <summary>
    /// A notice one user sends another (type Notice, or Biz when it tells of a business event); kept by the notice
    /// service, read in the preview.
    /// </summary>
    public class NoticeMessage : IMessage
    {
        public const string NoticeHandlerName = "Notice";

        public NoticeMessage()
        {
            ID = Guid.NewGuid().ToString();
            TypeID = "Notice";
            SendTime = DateTime.Now;
            Urgent = UrgentEnum.Normal;
            MessageSource = "";
        }

        public string ID { get; set; }
        public string TypeID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public DateTime SendTime { get; set; }
        public UrgentEnum Urgent { get; set; }
        public string MessageSource { get; set; }
        public bool HasRead { get; set; }

        public string HandlerName
        {
            get { return NoticeHandlerName; }
        }

        public bool NeedProcess
        {
            get { return false; }
        }

        public bool SupportUpdate
        {
            get { return true; }
        }

        public bool SupportDelete
        {
            get { return true; }
        }
    }
}
