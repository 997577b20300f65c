/*
 * Six get-only accessors over the inherited Items collection, each returning the entry under a key
 * equal to its property name, freshly looked up on every read.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_ht_InfoModal:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_ht_InfoModal
	#region property

	public EntityItem PK_Hr_HT_InfoModal
	{
		get
		{
			return this.Items["PK_Hr_HT_InfoModal"];
		}
	}
	public EntityItem vHTMBNum
	{
		get
		{
			return this.Items["vHTMBNum"];
		}
	}
	public EntityItem vHTMBName
	{
		get
		{
			return this.Items["vHTMBName"];
		}
	}
	public EntityItem vHTMBFixed
	{
		get
		{
			return this.Items["vHTMBFixed"];
		}
	}
	public EntityItem vRemark
	{
		get
		{
			return this.Items["vRemark"];
		}
	}
	/// <summary>
	/// hrts goes through the same lookup as the other keys, with no extra handling.
	/// </summary>
	public EntityItem hrts
	{
		get
		{
			return this.Items["hrts"];
		}
	}
	#endregion
	#endregion
	}
}
