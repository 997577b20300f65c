/*
 * Wraps the inherited Items collection in eight read-only named accessors. Each getter looks up
 * the entry under the literal string it passes, on every access. Nothing is cached and the class
 * holds no state of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_QueryClsAndSubClsRel:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region HR_BD_QueryClsAndSubClsRel
	#region property

	public EntityItem vClsCode
	{
		get
		{
			return this.Items["vClsCode"];
		}
	}
	public EntityItem vSubClsCode
	{
		get
		{
			return this.Items["vSubClsCode"];
		}
	}
	public EntityItem iItemID
	{
		get
		{
			return this.Items["iItemID"];
		}
	}
	public EntityItem vSubClsDesc
	{
		get
		{
			return this.Items["vSubClsDesc"];
		}
	}
	public EntityItem vSubClsField
	{
		get
		{
			return this.Items["vSubClsField"];
		}
	}
	public EntityItem vOper
	{
		get
		{
			return this.Items["vOper"];
		}
	}
	public EntityItem vClsDesc
	{
		get
		{
			return this.Items["vClsDesc"];
		}
	}
	public EntityItem vClsField
	{
		get
		{
			return this.Items["vClsField"];
		}
	}
	#endregion
	#endregion
	}
}
