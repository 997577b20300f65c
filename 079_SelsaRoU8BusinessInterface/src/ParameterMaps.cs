/*
 * Keeps the parameter name pairs for one API map. The list is built from the Parameter element
 * children of a config node, and pairs can be found by either their old or their new name.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Collections;

namespace SelsaRo.U8.Business.Interface
{
	[ClassInterface(ClassInterfaceType.None),
	Guid("2d8af4f4-e7a4-467d-860c-fd31b948ad69"),
	ProgId("SelsaRo.U8.Business.Interface.ParameterMaps")]
	public class ParameterMaps : IParameterMaps
	{
		#region IParameterMaps Members
		private ArrayList _alParameterMap;
		
		public ParameterMaps()
		{
			_alParameterMap = new ArrayList();
		}

		/// <summary>
		/// Returns every pair whose old name (beOldName true) or new name (false) equals name
		/// exactly and case-sensitively. When none match it returns null, never an empty array.
		/// </summary>
		public IParameterMap[] this[string name, bool beOldName]
		{
			get{return GetParameterMap(name,beOldName);}
		}

		public IParameterMap this[int index]
		{
			get 
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException. The as cast
				// cannot yield null here, because only ParameterMap objects are added.
				return _alParameterMap[index] as IParameterMap;
			}
		}

		public int Count
		{
			get{return _alParameterMap.Count;}
		}

		public void Init(XmlNode node)
		{
			if (node==null) {throw new ArgumentNullException("XmlNode");}
			
			// Init replaces earlier entries rather than adding to them. Text, comments and
			// differently named elements are skipped, and duplicate names are kept in document
			// order.
			_alParameterMap.Clear();
			foreach(XmlNode n in node.ChildNodes)
			{
				if (n is XmlElement && n.Name == "Parameter")
				{
					ParameterMap map = new ParameterMap();
					map.Init(n);
					_alParameterMap.Add(map);
				}
			}
		}
		#endregion

		#region private methods
		private IParameterMap[] GetParameterMap(string name, bool beOldName)
		{
			ArrayList al = new ArrayList();
			foreach(IParameterMap map in _alParameterMap)
			{
				if ((beOldName && map.OldParameterName == name) ||
					(!beOldName && map.NewParameterName == name))
				{
					al.Add(map);
				}
			}

			if (al.Count == 0)
			{return null;}

			// The array is typed ParameterMap[], and the copy succeeds because the list holds only
			// ParameterMap instances.
			IParameterMap[] maps = new ParameterMap[al.Count];
			System.Array.Copy(al.ToArray(),maps,maps.Length);
			return maps;
		}
		#endregion
	}
}
