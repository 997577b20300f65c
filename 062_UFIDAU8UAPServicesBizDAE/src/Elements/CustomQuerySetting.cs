/*
 * Query setting for CustomQuerist, the name under which ConfigurationUtil.Refresh registers a
 * querist with CustomQuerySetting as its setting type. It carries two strings, DllType and
 * TypeInfo, and stores them as attributes of a Content element.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// CustomQuerySetting 的摘要说明。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("C5D2B89D-90F7-4c1c-A373-8DA5AEA3C6C1")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.CustomQuerySetting")]	
	public class CustomQuerySetting:QuerySetting
	{
		private string _typeInfo;
		private string _dllType;
		/// <summary>
		/// A public, writable static field, read when each object is constructed.
		/// </summary>
		public static string QUERIST="CustomQuerist";

		public string TypeInfo
		{
			get{return _typeInfo;}
			set{_typeInfo=value;}
		}

		public string DllType
		{
			get{return _dllType;}
			set{_dllType=value;}
		}

        public CustomQuerySetting():this("","","","")
        {
            
        }
		public CustomQuerySetting(string name,string dllType,string typeInfo,string description):base(name,"",description)
		{
			DllType=dllType;
			TypeInfo=typeInfo;			

			// This ties the setting to the querist registered as CustomQuerist.
			_queristName=QUERIST;
		}

		protected override void DeserializeContent(XmlNode node)
		{
			// Nodes with any other name are ignored; missing attributes keep their current values.
			if(node.Name=="Content")
			{
				if(node.Attributes["dllType"]!=null)
				{
					DllType=node.Attributes["dllType"].Value;
				}
				if(node.Attributes["typeInfo"]!=null)
				{
					TypeInfo=node.Attributes["typeInfo"].Value;
				}
			}

		}

		protected override string SerializeContent()
		{

			// Attribute values are written as they are, followed by a line break.
			return string.Format("<Content dllType=\"{0}\" typeInfo=\"{1}\"/>\r\n",
				this.DllType,this.TypeInfo);
		}
	}
}
