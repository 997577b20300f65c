namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// A message type of the navigation as a user sets it: whether it is shown, under which catalog (FullName).
    /// </summary>
    public class MsgTypeCfgItem
    {
        public MsgTypeCfgItem(string userID, string msgTypeID, string msgTypeName, bool isDisplay, string handlerName, string fullName)
        {
            UserID = userID;
            MsgTypeID = msgTypeID;
            MsgTypeName = msgTypeName;
            IsDisplay = isDisplay;
            HandlerName = handlerName;
            FullName = fullName;
        }

        public string UserID { get; private set; }
        public string MsgTypeID { get; private set; }
        public string MsgTypeName { get; private set; }
        public bool IsDisplay { get; set; }
        public string HandlerName { get; private set; }
        public string FullName { get; private set; }
    }
}
