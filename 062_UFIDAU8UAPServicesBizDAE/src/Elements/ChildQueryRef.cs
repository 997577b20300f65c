/*
 * Reference to a child query by alias and name, where the name is stored as the base DataSourceId.
 * It reads and writes itself as a ChildQuery element with alias and name attributes. It compares
 * by those two values, and the hash is built from the same two values so equal objects hash alike.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// ChildQueryRef 的摘要说明。
	/// </summary>
	[Serializable]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ChildQueryRef")]	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("DB0A050D-E66E-4d2d-AD29-45D6E971F186")]
	public class ChildQueryRef:DataSourceRef
	{
		public string ChildQueryName
		{			
			// ChildQueryName is another name for DataSourceId; changing one changes the other.
			get{return DataSourceId;}
			set{DataSourceId=value;}
		}
		#region Override
		public override void Deserialize(string xml)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.LoadXml(xml); 
			Deserialize(doc.DocumentElement);
		}
		/// <summary>
		/// Missing attributes leave the current values unchanged, so a partial element updates only
		/// what it carries.
		/// </summary>
		public override void Deserialize(XmlNode node)
		{
			if (node.Attributes["alias"]!=null)
			{
				Alias=node.Attributes["alias"].Value;
			}
			if (node.Attributes["name"]!=null)
			{
				ChildQueryName=node.Attributes["name"].Value;
			}
		}
		public override string Serialize()
		{
			string str=string.Format("<ChildQuery alias=\"{0}\" name=\"{1}\"/>",
				this.Alias,this.ChildQueryName);
			return str;
		}

		public override bool Equals(object obj)
		{
			ChildQueryRef cq=obj as ChildQueryRef;
			if (cq==null)
			{
				return false;
			}
			else
			{
				// Comparison is exact and case-sensitive on both alias and name.
				if(cq.Alias==this.Alias &&  cq.ChildQueryName==this.ChildQueryName)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public override int GetHashCode()
		{
			return string.Format("ChildQueryRef_{0}_{1}",this.Alias,this.ChildQueryName).GetHashCode();
		}
		#endregion

        public ChildQueryRef() : this("", "")
        {
                        
        }
		/// <summary>
		/// With a single argument the name also serves as the alias, so new ChildQueryRef("Q1") has
		/// alias "Q1" and name "Q1".
		/// </summary>
		public ChildQueryRef(string childQueryName):this(childQueryName,childQueryName)
		{
			
		}
		public ChildQueryRef(string alias,string childQueryName):base(alias,childQueryName)
		{
			// DataSourceId is set explicitly after the base constructor runs.
			this.DataSourceId = childQueryName;

		}

	}
}
