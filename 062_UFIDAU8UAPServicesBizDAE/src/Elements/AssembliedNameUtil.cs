/*
 * Splits a qualified name into owner and item parts, and joins them back with a dot.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// AssembliedNameUtil 的摘要说明。
	/// </summary>
	public class AssembliedNameUtil
	{
		static public void ParseName(string name,ref string ownerName,ref string itemName)
		{
			// Null or blank input leaves both ref arguments unchanged. For example, [dbo].[T]
			// gives owner dbo and item T, and a.b.c gives owner a and item b, ignoring c.
			if(name == null || name.Trim() == "")
				return;

			name = name.Replace("(","");
			name = name.Replace(")","");
			name = name.Replace("[","");
			name = name.Replace("]","");
			name = name.Trim();
			string[] names = name.Split(new char[]{'.'});
			if(names.Length == 1)
				itemName = names[0];
			else
			{
				ownerName = names[0];
				itemName = names[1];
			}
		}

		static public string AssemblyName(string ownerName, string itemName)
		{
			return string.Format("{0}.{1}",ownerName,itemName);
		}
	}
}
