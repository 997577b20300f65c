/*
 * Keeps AppendMessage objects in two stores at once: the base DictionaryBase hashtable, keyed by
 * each message's ID, and a parallel ArrayList that records the order of insertion. Add, Remove and
 * Clear update both stores together. Key lookups, Contains and Count read the hashtable, while the
 * integer indexer and enumeration read the list, so the two stay consistent only when changes go
 * through these methods. ReadXml appends one message per child of an XML document's root. GetXml
 * writes the listed messages back as a Messages/Message document using the same child element
 * names ReadXml looks for, so its output can be read back in. A private helper turns a byte
 * payload back into an object by decompressing it, decrypting it with EnDecrypt, then
 * deserializing it.
 */
using System;
using System.Collections;
using System.Xml;
using System.Web.Services.Protocols;
using System.Security.Principal;

using SELSARO.U8.Budget.SystemFramework.Utility;
using SelsaRo.U8.Framework.LoginContext;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    #region --待传送消息容器--  
    /// <summary>
    /// 消息容器
    /// </summary>
    [Serializable]
    public class AppendMessageCollection:System.Collections.DictionaryBase
    {
        //1.构造
        private System.Collections.ArrayList mValues ;
        public AppendMessageCollection()
        {}

        //2.添加Item
        public void Add(AppendMessage obj) //强类型
        {
            // The hashtable add runs first. A duplicate ID throws ArgumentException and a null ID
            // throws ArgumentNullException before the list is touched, so a rejected message never
            // ends up in only one of the two stores.
            Dictionary.Add(obj.ID,obj);
            Values.Add(obj);
        }
		
        /// <summary>
        /// Created lazily on first access, so callers never see null. It holds the same objects as
        /// the hashtable, but in the order they were added, and the integer indexer and enumerator
        /// depend on that order.
        /// </summary>
        public System.Collections.ArrayList Values 
        {
            get
            {
                if(mValues==null)
                {
                    mValues =new System.Collections.ArrayList();
                }
                return mValues;
            }
        }

        //3.取键值集合
        public System.Collections.ICollection Keys
        {
            get
            {
                return Dictionary.Keys;
            }
        }

        //4.删除指定对象
        public void Remove(string ID)
        {
            // The message is fetched by ID before its hashtable entry is dropped, because
            // afterwards it could no longer be found to remove it from the list. For an unknown ID
            // the lookup yields null and both removals do nothing.
            Values.Remove((AppendMessage)Dictionary[ID]);
            Dictionary.Remove(ID);
        }

        //5.清楚集合
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        //6.Contains(string ID)查询是否真包含指定的键
        public bool Contains(string ID)
        {
            return Dictionary.Contains(ID);
        }

        //7.建立索引对应关系（方便查询）
        public AppendMessage this[string ID]
        {
            get{return (AppendMessage)Dictionary[ID];}
        }

        //8.建立数字索引对应关系（方便查询）
        public AppendMessage this[int index]
        {
            // The index follows insertion order: after adding messages with IDs "b" then "a",
            // this[0] is the "b" message. An index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            get{return (AppendMessage)Values[index];}
        }

        //9.取集合中元素个数 
        public int Count
        {
            // Reads the hashtable size, which equals the list length as long as entries change
            // only through Add, Remove, Clear and ReadXml.
            get{return Dictionary.Count;}
        }

        //10.实现迭代的接口
        public System.Collections.IEnumerator GetEnumerator()
        {
            // This public method hides the base enumerator, so foreach over a variable typed as
            // this class yields AppendMessage objects in insertion order rather than
            // DictionaryEntry pairs.
            return Values.GetEnumerator();
        }
        
        /// <summary>
        /// 读XML转消息字符串(仅转附带字段)
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public void ReadXml(string strXml)
        {
            // Only the empty string is treated as no data. Existing entries are kept, so reading
            // appends to whatever the collection already holds.
            if(strXml == "")return;
            System.Xml.XmlDocument Doc = new XmlDocument();
            // Clearing the resolver stops the parser from fetching external DTDs or entities that
            // the input refers to.
            Doc.XmlResolver = null;
            Doc.LoadXml(strXml);
            System.Xml.XmlElement vElm = Doc.DocumentElement;
            AppendMessage Msg ;
            #region -wsMessage
            // Every child node of the root becomes one message, whatever its name. A field whose
            // child element is absent is not assigned, so the message keeps the value
            // AppendMessage starts with.
            foreach(XmlNode TempElm in vElm.ChildNodes)
            {
                Msg = new AppendMessage();
                if(TempElm.SelectSingleNode("ID") != null) 
                { 
                    Msg.ID = Convert.ToString(TempElm.SelectSingleNode("ID").InnerText);
                }
                if(TempElm.SelectSingleNode("IIS_UserID") != null) 
                { 
                    Msg.IIS_UserID = Convert.ToString(TempElm.SelectSingleNode("IIS_UserID").InnerText);
                }
                if(TempElm.SelectSingleNode("IIS_UserPWD") != null) 
                { 
                    Msg.IIS_UserPWD = Convert.ToString(TempElm.SelectSingleNode("IIS_UserPWD").InnerText);
                }
                if(TempElm.SelectSingleNode("ZT_UserID") != null) 
                { 
                    Msg.ZT_UserID = Convert.ToString(TempElm.SelectSingleNode("ZT_UserID").InnerText);
                }
                if(TempElm.SelectSingleNode("ZT_UserPWD") != null) 
                { 
                    Msg.ZT_UserPWD = Convert.ToString(TempElm.SelectSingleNode("ZT_UserPWD").InnerText);
                }
                if(TempElm.SelectSingleNode("URL") != null) 
                { 
                    Msg.URL = Convert.ToString(TempElm.SelectSingleNode("URL").InnerText);
                }
                if(TempElm.SelectSingleNode("Email") != null) 
                { 
                    Msg.Email = Convert.ToString(TempElm.SelectSingleNode("Email").InnerText);
                }
                if(TempElm.SelectSingleNode("EmailContent") != null) 
                { 
                    Msg.EmailContent =Convert.ToString(TempElm.SelectSingleNode("EmailContent").InnerText);
                }
                if(TempElm.SelectSingleNode("EmailTitle") != null) 
                { 
                    Msg.EmailTitle = Convert.ToString(TempElm.SelectSingleNode("EmailTitle").InnerText);
                }
                if(TempElm.SelectSingleNode("FileName") != null) 
                { 
                    Msg.FileName = Convert.ToString(TempElm.SelectSingleNode("FileName").InnerText);
                }
                if(TempElm.SelectSingleNode("AssmblyName") != null) 
                { 
                    Msg.AssmblyName = Convert.ToString(TempElm.SelectSingleNode("AssmblyName").InnerText);
                }
                if(TempElm.SelectSingleNode("CodeClassName") != null) 
                { 
                    Msg.CodeClassName = Convert.ToString(TempElm.SelectSingleNode("CodeClassName").InnerText);
                }
                if(TempElm.SelectSingleNode("CodeNamespace") != null) 
                { 
                    Msg.CodeNamespace = Convert.ToString(TempElm.SelectSingleNode("CodeNamespace").InnerText);
                }
                if(TempElm.SelectSingleNode("ConstructArgs") != null) 
                { 
                    Msg.ConstructArgs =  Convert.ToString(TempElm.SelectSingleNode("ConstructArgs").InnerText);
                }
                if(TempElm.SelectSingleNode("MethodName") != null) 
                {
                    Msg.MethodName = Convert.ToString(TempElm.SelectSingleNode("MethodName").InnerText);
                }
                if(TempElm.SelectSingleNode("SubID") != null) 
                {
                    Msg.SubID = Convert.ToString(TempElm.SelectSingleNode("SubID").InnerText);
                }
                if(TempElm.SelectSingleNode("DataSource") != null) 
                {
                    Msg.DataSource = Convert.ToString(TempElm.SelectSingleNode("DataSource").InnerText);
                }
                if(TempElm.SelectSingleNode("YearID") != null) 
                {
                    Msg.YearID = Convert.ToString(TempElm.SelectSingleNode("YearID").InnerText);
                }
                if(TempElm.SelectSingleNode("OpDate") != null) 
                {
                    Msg.OpDate = Convert.ToString(TempElm.SelectSingleNode("OpDate").InnerText); 
                }
                if (TempElm.SelectSingleNode("ServerCode") != null) 
                {
                    Msg.ServerCode = Convert.ToString(TempElm.SelectSingleNode("ServerCode").InnerText);
                }
                if(TempElm.SelectSingleNode("Serial") != null) 
                { 
                    Msg.Serial = Convert.ToString(TempElm.SelectSingleNode("Serial").InnerText);
                }
                if(TempElm.SelectSingleNode("WebClient") != null) 
                { 
                    Msg.WebClient = Convert.ToString(TempElm.SelectSingleNode("WebClient").InnerText);
                }
                if(TempElm.SelectSingleNode("UpOrDown") != null) 
                { 
                    Msg.UpOrDown = Convert.ToString(TempElm.SelectSingleNode("UpOrDown").InnerText);
                }

                // Messages are added one at a time as they are read. A repeated ID therefore
                // throws partway through and leaves the messages added earlier in this call in the
                // collection.
                Add(Msg);
                Msg = null;
            }
            #endregion
        }

        public string GetXml()
        {
            System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
AppendMessage _appMessage;
// Starting from a fixed root means the returned string has no XML declaration. Each message
// becomes one Message element under Messages.
Doc.LoadXml("<Messages></Messages>");
System.Xml.XmlElement Root = Doc.DocumentElement;
System.Xml.XmlElement Msg;
System.Xml.XmlNode TempElm;
//-----apMessage
foreach (AppendMessage ap in Values)
{
    _appMessage = ap;
    Msg = Doc.CreateElement("Message");
    TempElm = Doc.CreateElement("ID");
    // Each field is written through ToString, so a null field throws NullReferenceException and no
    // XML is returned. All fields must be set before calling.
    TempElm.InnerText = _appMessage.ID.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    // This element order differs from the order ReadXml checks. That does not matter, because
    // ReadXml finds each child by name and this method writes the same set of names it reads.
    TempElm = Doc.CreateElement("WebClient");
    TempElm.InnerText = _appMessage.WebClient.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("IIS_UserID");
    TempElm.InnerText = _appMessage.IIS_UserID.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("IIS_UserPWD");
    TempElm.InnerText = _appMessage.IIS_UserPWD.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("ZT_UserID");
    TempElm.InnerText = _appMessage.ZT_UserID.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("ZT_UserPWD");
    TempElm.InnerText = _appMessage.ZT_UserPWD.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("URL");
    TempElm.InnerText = _appMessage.URL.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("Email");
    TempElm.InnerText = _appMessage.Email.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("EmailContent");
    TempElm.InnerText = _appMessage.EmailContent.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("EmailTitle");
    TempElm.InnerText = _appMessage.EmailTitle.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("FileName");
    TempElm.InnerText = _appMessage.FileName.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("AssmblyName");
    TempElm.InnerText = _appMessage.AssmblyName.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("CodeClassName");
    TempElm.InnerText =_appMessage.CodeClassName.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("CodeNamespace");
    TempElm.InnerText =_appMessage.CodeNamespace.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("ConstructArgs");
    TempElm.InnerText =_appMessage.ConstructArgs.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("MethodName");
    TempElm.InnerText =_appMessage.MethodName.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("SubID");
    TempElm.InnerText =_appMessage.SubID.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("DataSource");
    TempElm.InnerText =_appMessage.DataSource.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("YearID");
    TempElm.InnerText =_appMessage.YearID.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("OpDate");
    TempElm.InnerText =_appMessage.OpDate.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("ServerCode");
    TempElm.InnerText =_appMessage.ServerCode.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("Serial");
    TempElm.InnerText =_appMessage.Serial.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;

    TempElm = Doc.CreateElement("UpOrDown");
    TempElm.InnerText =_appMessage.UpOrDown.ToString();
    Msg.AppendChild(TempElm);
    TempElm = null;
    Root.AppendChild(Msg);
}

// Setting InnerText escaped characters such as < and &, and ReadXml's InnerText turns them back
// into the original text.
return Doc.InnerXml;
        }
        #region --解密 
        
        /// <summary>
        /// This reverses a pack that serialized, then encrypted, then compressed. The steps must
        /// run in exactly this order, because decrypting still-compressed bytes or deserializing
        /// still-encrypted bytes fails. A decryption failure surfaces as the CustomException thrown
        /// by EnDecrypt.Decrypt.
        /// </summary>
        private object UndoDataProcess(byte[] Content)
        {
            byte[] NewContent;
            byte[] tempContent = Compress.UnCompByte(Content);
            EnDecrypt ed = new EnDecrypt();
            NewContent= ed.Decrypt(tempContent);
            object o = new Serialize().DeserialObj(NewContent);

            // Clearing these locals only drops references held by this method; the caller's array
            // is not changed.
            Content=tempContent = null;
            return o;
        }
        #endregion --
    }
    #endregion --待传送消息容器--
}
