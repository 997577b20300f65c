/*
 * Exposes nine get-only accessors over the inherited Items collection. Each getter indexes Items
 * with a literal key identical to the property name, so reading a property is the same as reading
 * Items with that string.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_QuerySubClsRelCond:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region HR_BD_QuerySubClsRelCond
	#region property

	public EntityItem vClsCode
	{
		get
		{
			return this.Items["vClsCode"];
		}
	}
	public EntityItem vSubClsCode1
	{
		get
		{
			return this.Items["vSubClsCode1"];
		}
	}
	/// <summary>
	/// vSubClsCode1 and vSubClsCode2 are separate keys, so each reads only its own entry.
	/// </summary>
	public EntityItem vSubClsCode2
	{
		get
		{
			return this.Items["vSubClsCode2"];
		}
	}
	public EntityItem iItemID
	{
		get
		{
			return this.Items["iItemID"];
		}
	}
	public EntityItem vLeftDesc
	{
		get
		{
			return this.Items["vLeftDesc"];
		}
	}
	public EntityItem vLeftField
	{
		get
		{
			return this.Items["vLeftField"];
		}
	}
	public EntityItem vOper
	{
		get
		{
			return this.Items["vOper"];
		}
	}
	public EntityItem vRightDesc
	{
		get
		{
			return this.Items["vRightDesc"];
		}
	}
	public EntityItem vRightField
	{
		get
		{
			return this.Items["vRightField"];
		}
	}
	#endregion
	#endregion
	}
}
