/*
 * Optional custom join for a relation, made of a join object name, an ON expression and an enabled
 * flag. It reads and writes itself as a CustomSetting element and implements the IXmlFormatter
 * members explicitly. The project number falls back to the owner's when none of its own is set.
 * Equality ignores case and surrounding spaces in the two texts.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// RelationCustomSetting 的摘要说明。
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.RelationCustomSetting")]
	[Guid("508BFF2E-6250-4cca-B885-09236365DE3F")]	
	public class RelationCustomSetting:IXmlFormatter
	{
		private bool _enable;
		private string _joinSourceName;
		private string _onExpression;
		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		private IXmlFormatter _owner;

		#region Accessor


		public string JoinObjectName
		{
			get{return _joinSourceName;}
			set{_joinSourceName=value;}
		}
		public string OnExpression
		{
			get{return _onExpression;}
			// The doubled semicolon is an empty statement and has no effect.
			set{_onExpression=value;;}
		}

		public bool Enable
		{
			get{return _enable;}
			set{_enable=value;}
		}
		#endregion

		#region SecDev	
		IXmlFormatter IXmlFormatter.Owner
		{
			get{return _owner;}
			set{_owner=value;}
		}
		string IXmlFormatter.XPath
		{
			get{return _xpath;}
			set{_xpath=value;}
		}		

		ArrayList IXmlFormatter.SecDevItems
		{			
			get
			{return _secDevItems;}
			set
			{
				_secDevItems=value;
			}
		}

		string IXmlFormatter.SecDevProjectNo
		{
			get
			{	
				// A null or blank own value defers to the owner, which may defer further up its
				// own chain; with no owner the result is "".
				if(_secDevProjectNo==null || _secDevProjectNo.Trim()=="")
				{					
					if(((IXmlFormatter)this).Owner!=null)
					{
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					}
					else
					{
						return "";
					}
				}
				else
				{
					return _secDevProjectNo;
				}
			}
			set
			{
				_secDevProjectNo=value;
			}
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get
			{return _includeSecDevInfo;}
			set
			{_includeSecDevInfo=value;}
		}

		#endregion

		public RelationCustomSetting():this("","")
		{

		}
		public RelationCustomSetting(string  joinObjectName,string  onExpression)
		{
			// Starts with secondary-development information included, an empty item list, and no
			// project number of its own, so the owner's is used.
			_includeSecDevInfo=true;
			_secDevItems=new ArrayList();
			_secDevProjectNo="";
			_xpath="";

			JoinObjectName=joinObjectName;
			OnExpression=onExpression;
			Enable=true;
		}

		public void Deserialize(string xml)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(xml); 
			Deserialize(doc.DocumentElement);
		}
		/// <summary>
		/// Each attribute is optional and keeps the current value when missing; Convert.ToBoolean
		/// accepts "true"/"false" in any case and throws FormatException on other text.
		/// </summary>
		public void Deserialize(XmlNode node)
		{
			if (node.Attributes["joinObjectName"]!=null)
			{
				JoinObjectName=node.Attributes["joinObjectName"].Value;
			}
			if (node.Attributes["onExpression"]!=null)
			{
				OnExpression=node.Attributes["onExpression"].Value;
			}
			if (node.Attributes["enable"]!=null)
			{
				Enable=Convert.ToBoolean(node.Attributes["enable"].Value);
			}
		}

		public string Serialize()
		{
			// Enable is written as "True" or "False", which Deserialize reads back through
			// Convert.ToBoolean.
			string str=string.Format("<CustomSetting joinObjectName=\"{0}\" onExpression=\"{1}\" enable=\"{2}\"/>",
				XmlEncodingUtil.Encode(JoinObjectName),
				XmlEncodingUtil.Encode(OnExpression),
				Enable);
			return str;
		}

		public override bool Equals(object obj)
		{
			RelationCustomSetting cs=obj as RelationCustomSetting;
			if (cs==null)
			{
				return false;
			}
			// Null texts on both objects are turned into "" in place, so calling Equals can change
			// the compared objects.
			if (cs.JoinObjectName==null)
			{
				cs.JoinObjectName="";
			}
			if (cs.OnExpression==null)
			{
				cs.OnExpression="";
			}

			if (this.JoinObjectName==null)
			{
				this.JoinObjectName="";
			}

			if (this.OnExpression==null)
			{
				this.OnExpression="";
			}

			// Texts are trimmed and lower-cased, so "A = B " equals "a = b".
			return cs.Enable==this.Enable&& 
				  cs.JoinObjectName.Trim().ToLower()==this.JoinObjectName.Trim().ToLower()&&
				  cs.OnExpression.Trim().ToLower()==this.OnExpression.Trim().ToLower();
		}

		public override string ToString()
		{
			return string.Format("Enable:{0},JoinObjectName:{1},OnExpression:{2}",this.Enable,this.JoinObjectName,this.OnExpression);

		}

		public override int GetHashCode()
		{
			// The hash comes from the ToString text, which keeps the original case and spacing.
			return this.ToString().GetHashCode ();
		}
	}
}
