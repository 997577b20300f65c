/*
 * Carries one authorization record (an identifier, a user or group flag, a related id, four
 * key/code pairs and a combined Auths string) and converts it to and from XML. GetXml writes a
 * root AuthData element with one child per property. ReadXml(string) parses the text and hands its
 * root to ReadXml(XmlNode), which looks each child up by name, so element order does not matter on
 * read. GetCodes exposes the four codes by zero-based position.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Data.SqlClient;
	using System.Xml;

	using SELSARO.U8.Budget.SystemFramework.Utility;

	public class AuthData
	{
		private string mUID;
		private string mUserID;
		private bool   mIsGroup;
		private string mRelAuthID;
		private string mAuthKey1;
		/// <summary>
		/// Each AuthKeyN pairs with AuthCodeN; GetCodes reaches only the code half of each pair.
		/// </summary>
		private string mAuthCode1;
		private string mAuthKey2;
		private string mAuthCode2;
		private string mAuthKey3;
		private string mAuthCode3;	
		private string mAuthKey4;
		private string mAuthCode4;	
        /// <summary>
        /// Stored and written as one string; nothing here splits or parses it.
        /// </summary>
        private string mAuths;
		
		public AuthData()
		{
		}

		public string UID
		{
			get
			{
				return mUID;
			}
			set
			{
				mUID = value;
			}
		}
		
      
		public string UserID
		{
			get
			{
				return mUserID;
			}
			set
			{
				mUserID = value;
			}
		}
		public bool IsGroup
		{
			get
			{
				return mIsGroup;
			}
			set
			{
				mIsGroup = value;
			}
		}

		
		public string RelAuthID
		{
			get
			{
				return mRelAuthID;
			}
			set
			{
				mRelAuthID = value;
			}
		}
		
		public string AuthKey1
		{
			get
			{
				return mAuthKey1;
			}
			set
			{
				mAuthKey1 = value;
			}
		}
		public string AuthCode1
		{
			get
			{
				return mAuthCode1;
			}
			set
			{
				mAuthCode1 = value;
			}
		}

		public string AuthKey2
		{
			get
			{
				return mAuthKey2;
			}
			set
			{
				mAuthKey2 = value;
			}	
		}
		public string AuthCode2
		{
			get
			{
				return mAuthCode2;
			}
			set
			{
				mAuthCode2 = value;
			}
		}
		
		public string AuthKey3
		{
			get
			{
				return mAuthKey3;
			}
			set
			{
				mAuthKey3 = value;
			}
		}
		public string AuthCode3
		{
			get
			{
				return mAuthCode3;
			}
			set
			{
				mAuthCode3 = value;
			}
		}
		
		public string AuthKey4
		{
			get
			{
				return mAuthKey4;
			}
			set
			{
				mAuthKey4 = value;
			}	
		}
		public string AuthCode4
		{
			get
			{
				return mAuthCode4;
			}
			set
			{
				mAuthCode4 = value;
			}
		}

		public string Auths
		{
			get
			{
				return mAuths;
			}
			set
			{
				mAuths =value;
			}	
		}

		/// <summary>
		/// Maps a zero-based index to the numbered code, so GetCodes(0) is AuthCode1 and
		/// GetCodes(3) is AuthCode4; any other index, such as 4 or -1, yields an empty string
		/// rather than an exception.
		/// </summary>
		public string GetCodes(int index)
		{
			switch ( index ) 
			{
				case 0:
					return mAuthCode1;
				case 1:
					return mAuthCode2;
				case 2:
					return mAuthCode3;
				case 3:
					return mAuthCode4;
                default:
                    return "";

			}
		}
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// LoadXml throws XmlException on text that is not well-formed, before any property is
			// changed.
			xmlDoc.LoadXml(strXml);
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			ReadXml(xmlRoot);
		}
		public void ReadXml(XmlNode root)
		{
			// Each name is matched as a direct child of root; if one is absent, SelectSingleNode
			// returns null and reading InnerText throws, with the properties set so far already
			// changed.
			UID      = Convert.ToString(root.SelectSingleNode("UID").InnerText);
			RelAuthID =Convert.ToString(root.SelectSingleNode("RelAuthID").InnerText);
			
			UserID = Convert.ToString(root.SelectSingleNode("UserID").InnerText);
			// Convert.ToBoolean accepts True or False in any letter case, which matches what
			// GetXml writes for a bool; any other text throws FormatException.
			IsGroup=Convert.ToBoolean(root.SelectSingleNode("IsGroup").InnerText);

			AuthKey1 = Convert.ToString(root.SelectSingleNode("AuthKey1").InnerText);
			AuthCode1 = Convert.ToString(root.SelectSingleNode("AuthCode1").InnerText);
			AuthKey2 = Convert.ToString(root.SelectSingleNode("AuthKey2").InnerText);
			AuthCode2 = Convert.ToString(root.SelectSingleNode("AuthCode2").InnerText);
			AuthKey3 = Convert.ToString(root.SelectSingleNode("AuthKey3").InnerText);
			AuthCode3 = Convert.ToString(root.SelectSingleNode("AuthCode3").InnerText);
			AuthKey4 = Convert.ToString(root.SelectSingleNode("AuthKey4").InnerText);
			AuthCode4 = Convert.ToString(root.SelectSingleNode("AuthCode4").InnerText);
			Auths = Convert.ToString(root.SelectSingleNode("Auths").InnerText);
		}
		public string GetXml()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<AuthData></AuthData>");
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			XmlNode xmlNode;
			xmlNode = xmlDoc.CreateElement("UID");
			// ToString on a null string throws NullReferenceException, so every string property
			// must be set before GetXml is called.
			xmlNode.InnerText = UID.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("UserID");
			xmlNode.InnerText = UserID.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("IsGroup");
			// bool.ToString gives True or False, the form ReadXml parses back.
			xmlNode.InnerText = IsGroup.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("RelAuthID");
			xmlNode.InnerText = RelAuthID.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthKey1");
			xmlNode.InnerText = AuthKey1.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthCode1");
			xmlNode.InnerText = AuthCode1.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthKey2");
			xmlNode.InnerText = AuthKey2.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthCode2");
			xmlNode.InnerText = AuthCode2.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthKey3");
			xmlNode.InnerText = AuthKey3.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthCode3");
			xmlNode.InnerText = AuthCode3.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthKey4");
			xmlNode.InnerText = AuthKey4.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("AuthCode4");
			xmlNode.InnerText = AuthCode4.ToString();
			xmlRoot.AppendChild(xmlNode);
			xmlNode = null;
			xmlNode = xmlDoc.CreateElement("Auths");
			xmlNode.InnerText = Auths.ToString();
			xmlRoot.AppendChild(xmlNode);
			// The result can be passed straight to ReadXml(string) to rebuild an object with the
			// same values.
			return xmlDoc.InnerXml;
		}
	}
}
