/*
 * Holds one old-to-new parameter name pair, read from a Parameter node of a map definition.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;


namespace SelsaRo.U8.Business.Interface
{
	[ClassInterface(ClassInterfaceType.None),
	Guid("e8d6ed72-e374-4bf1-bd9d-0f8ee8ce5c0d"),
	ProgId("SelsaRo.U8.Business.Interface.ParameterMap")]
	public class ParameterMap : IParameterMap
	{
		private string _oldName;
		private string _newName;

		public ParameterMap()
		{
			_oldName = "";
			_newName = "";
		}

		public string OldParameterName
		{
			get{return _oldName;}
		}

		public string NewParameterName
		{
			get{return _newName;}
		}

		/// <summary>
		/// The old name comes from the name attribute and the new one from newname. A missing
		/// attribute leaves that side an empty string, which then matches lookups for an empty
		/// name.
		/// </summary>
		public void Init(XmlNode node)
		{
			if (node==null) 
			{throw new ArgumentNullException("XmlNode","ParameterMap.Init's XmlNode parameter is null!");}

			if (node.Attributes["name"]!=null)
			{_oldName = node.Attributes["name"].Value;}

			if (node.Attributes["newname"]!=null)
			{_newName = node.Attributes["newname"].Value;}
		}

	}

}
