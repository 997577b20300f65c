/*
 * Splits handler type names into their parts and creates handler objects by reflection.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ComVisible(false)]
	public class ParameterHandlerHelper
	{
		/// <summary>
		/// 'DataSetHandler.DataSet' gives handler 'DataSetHandler' and type 'DataSet'. 'A.B.C'
		/// gives 'A' and 'B' and drops the rest. Null or blank input gives two empty strings.
		/// </summary>
		public static void ParseName(string fullName, out string handlerName, out string typeName)
		{
			handlerName="";
			typeName="";
			if (fullName == null || fullName.Trim()=="")
			{
				return;
			}

			string[] name = fullName.Trim().Split(new char[]{'.'});
			if (name!=null)
			{
				handlerName = name[0];
				if (name.Length > 1)
				{typeName = name[1];}
			}

		}

		/// <summary>
		/// type must name a class with a public parameterless constructor, resolved as
		/// ReflectHelper.NewInstance resolves it.
		/// </summary>
		public static IAPIParameterHandler NewParameterHandler(string type)
		{
			return (IAPIParameterHandler) ReflectHelper.NewInstance(type);
		}
	}
}
