/*
 * Carries the state of one workflow entity. This covers its IDs, the current and source activity
 * and user, a join flag, four key and code pairs, a state number, a stamp and a login XML
 * fragment. GetDataKey builds a '#'-joined key from the four pairs, and Clone copies an entity
 * under a fresh GUID. ReadXml and GetXml move the fields to and from a WF_Entitys element that has
 * one child per field, named like cPKID, bIsJoin and iState.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    public class WF_Entity
	{
		/// <summary>
		/// PKID, TaskID and LoginXml start null. Every other string field starts empty, IsJoin
		/// starts false and State starts at 0.
		/// </summary>
		private string mPKID;
		private string mTaskID;
		private string mDataKey ="";
		private bool mIsJoin=false;
		private string mCurActPKID ="";
		private string mCurUserID ="";
		private string mSrcActPKID ="";
		private string mSrcUserID ="";
		private string mKey1="";
		private string mCode1="";
		private string mKey2="";
		private string mCode2="";
		private string mKey3="";
		private string mCode3="";
		private string mKey4="";
		private string mCode4="";
		private string mLoginXml;
		private int mState=0;
		private string mStamp="";
		public WF_Entity()
		{
		}

		#region WF_Entity-----------------
		public string GetDataKey()
		{
			// The key always has eight values and eight '#' characters, including a trailing one,
			// so empty pairs still hold their place. Example: Key1 "dept" and Code1 "01" with all
			// else empty give "dept#01" followed by seven '#'. It reads the fields directly and
			// does not set DataKey.
			return this.mKey1 + "#" + this.mCode1 + "#" + this.mKey2 + "#" + this.mCode2 + "#" + this.mKey3 + "#" + this.mCode3 + "#" + this.mKey4 + "#" + this.mCode4+"#";
		}
		public WF_Entity Clone()
		{
			// Copies the fields one by one into a new entity. PKID is a new GUID rather than the
			// source's. Stamp and LoginXml are not copied, so the clone has an empty Stamp and a
			// null LoginXml.
			WF_Entity Entity= new WF_Entity();
			
			Entity.TaskID=this.TaskID;
			Entity.Code1=this.Code1;
			Entity.Code2=this.Code2;
			Entity.Code3=this.Code3;
			Entity.Code4=this.Code4;
			Entity.Key1=this.Key1;
			Entity.Key2=this.Key2;
			Entity.Key3=this.Key3;
			Entity.Key4=this.Key4;
			Entity.CurActPKID=this.CurActPKID;
			Entity.CurUserID=this.CurUserID;
			Entity.DataKey=this.DataKey;
			Entity.IsJoin=this.IsJoin;
			// Guid.NewGuid().ToString() gives the 36-character hyphenated form, so each clone gets
			// its own PKID.
			Entity.PKID=System.Guid.NewGuid().ToString();
			Entity.SrcActPKID=this.SrcActPKID;
			Entity.SrcUserID=this.SrcUserID;
			Entity.State=this.State;

			return Entity;
		}
		#endregion

		#region 属性
		
		public string PKID
		{
			set{this.mPKID=value;}
			get{return this.mPKID;}
		}

		public string TaskID
		{
			set{this.mTaskID=value;}
			get{return this.mTaskID;}
		}

		public string DataKey
		{
			set{this.mDataKey=value;}
			get{return this.mDataKey;}
		}

		public bool IsJoin
		{
			set{this.mIsJoin=value;}
			get{return this.mIsJoin;}
		}

		public string CurActPKID
		{
			set{this.mCurActPKID=value;}
			get{return this.mCurActPKID;}
		}

		public string CurUserID
		{
			set{this.mCurUserID=value;}
			get{return this.mCurUserID;}
		}

		public string SrcActPKID
		{
			set{this.mSrcActPKID=value;}
			get{return this.mSrcActPKID;}
		}

		public string SrcUserID
		{
			set{this.mSrcUserID=value;}
			get{return this.mSrcUserID;}
		}

		public string Key1
		{
			set{this.mKey1=value;}
			get{return this.mKey1;}
		}

		public string Code1
		{
			set{this.mCode1=value;}
			get{return this.mCode1;}
		}

		public string Key2
		{
			set{this.mKey2=value;}
			get{return this.mKey2;}
		}

		public string Code2
		{
			set{this.mCode2=value;}
			get{return this.mCode2;}
		}

		public string Key3
		{
			set{this.mKey3=value;}
			get{return this.mKey3;}
		}

		public string Code3
		{
			set{this.mCode3=value;}
			get{return this.mCode3;}
		}

		public string Key4
		{
			set{this.mKey4=value;}
			get{return this.mKey4;}
		}

		public string Code4
		{
			set{this.mCode4=value;}
			get{return this.mCode4;}
		}

		public int State
		{
			set{this.mState=value;}
			get{return this.mState;}
		}

		public string Stamp
		{
			set{this.mStamp=value;}
			get{return this.mStamp;}
		}
		public string LoginXml
		{
			set { this.mLoginXml = value; }
			get { return this.mLoginXml; }
		}

		#endregion

		#region IXmlSerialization 成员
		
		public void ReadXml(String strXml)
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
			
			doc.LoadXml(strXml);
			
			System.Xml.XmlElement root=doc.DocumentElement;
			
			// Every child is looked up by name under the root, whatever the root is named. A
			// missing element makes SelectSingleNode return null, and InnerText then throws
			// NullReferenceException.
			PKID = Convert.ToString(root.SelectSingleNode("cPKID").InnerText);
			TaskID = Convert.ToString(root.SelectSingleNode("cTaskID").InnerText);
			DataKey = Convert.ToString(root.SelectSingleNode("cDataKey").InnerText);
			// Convert.ToBoolean accepts the "True" and "False" text that GetXml writes through
			// bool.ToString.
			IsJoin = Convert.ToBoolean(root.SelectSingleNode("bIsJoin").InnerText);
			CurActPKID = Convert.ToString(root.SelectSingleNode("cCurActPKID").InnerText);
			CurUserID = Convert.ToString(root.SelectSingleNode("cCurUserID").InnerText);
			Key1 = Convert.ToString(root.SelectSingleNode("cKey1").InnerText);
			Code1 = Convert.ToString(root.SelectSingleNode("cCode1").InnerText);
			Key2 = Convert.ToString(root.SelectSingleNode("cKey2").InnerText);
			Code2 = Convert.ToString(root.SelectSingleNode("cCode2").InnerText);
			Key3 = Convert.ToString(root.SelectSingleNode("cKey3").InnerText);
			Code3 = Convert.ToString(root.SelectSingleNode("cCode3").InnerText);
			Key4 = Convert.ToString(root.SelectSingleNode("cKey4").InnerText);
			Code4 = Convert.ToString(root.SelectSingleNode("cCode4").InnerText);
			// Convert.ToInt16 throws OverflowException for text outside -32768 to 32767, even
			// though State itself is an int.
			State = Convert.ToInt16(root.SelectSingleNode("iState").InnerText);
			Stamp = Convert.ToString(root.SelectSingleNode("tStamp").InnerText);
			LoginXml = Convert.ToString(root.SelectSingleNode("LoginXml").InnerXml);
		}
		
		public string GetXml()
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
			doc.LoadXml(@"<WF_Entitys></WF_Entitys>");
			System.Xml.XmlElement root=doc.DocumentElement;

			System.Xml.XmlNode node;
			
			node= doc.CreateElement("cPKID");
			
			// PKID and TaskID start null, and ToString on null throws NullReferenceException, so
			// both must be set before GetXml is called.
			node.InnerText = this.PKID.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cTaskID");
			
			node.InnerText = this.TaskID.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cDataKey");
			
			node.InnerText = this.DataKey.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("bIsJoin");
			
			node.InnerText = this.IsJoin.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCurActPKID");
			
			node.InnerText = this.CurActPKID.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCurUserID");
			
			node.InnerText = this.CurUserID.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cKey1");
			
			node.InnerText = this.Key1.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCode1");
			
			node.InnerText = this.Code1.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cKey2");
			
			node.InnerText = this.Key2.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCode2");
			
			node.InnerText = this.Code2.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cKey3");
			
			node.InnerText = this.Key3.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCode3");
			
			node.InnerText = this.Code3.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cKey4");
			
			node.InnerText = this.Key4.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("cCode4");
			
			node.InnerText = this.Code4.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("iState");
			
			// State is written as a decimal integer. ReadXml parses it back through
			// Convert.ToInt16.
			node.InnerText = this.State.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("tStamp");
			
			node.InnerText = this.Stamp.ToString();
			root.AppendChild(node);
			node=null;
			node= doc.CreateElement("LoginXml");
			
			// LoginXml is inserted as markup through InnerXml, not as text. It must be a
			// well-formed fragment, and a null LoginXml is written as an empty element. ReadXml
			// reads it back as InnerXml.
			node.InnerXml = (this.LoginXml == null ? "" : this.LoginXml);
			root.AppendChild(node);
			node=null;


			

			// No XML declaration is included, because the document was loaded from a bare root
			// element. The result can go straight back into ReadXml.
			return doc.InnerXml;
		}
		#endregion
	}
}
