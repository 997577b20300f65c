/*
 * Reads a named public field or property from an object by reflection. A field is tried before a
 * property. A ParseException reports a name that matches neither.
 */
using System;
using System.Reflection;

namespace SelsaRo.U8.Framework.NEP{
internal class Reflection {
	public static object GetValue(object o, string name) {
		Type classType = o.GetType();
		FieldInfo info = classType.GetField(name);
		if(info != null) 
			return info.GetValue(o);
		PropertyInfo pinfo= classType.GetProperty(name);
		if(pinfo != null)
			return pinfo.GetValue(o, null);
		else
			throw new ParseException(classType.FullName + "中不包含名为 " + name + "的公共域或属性.");
	}
}
}
