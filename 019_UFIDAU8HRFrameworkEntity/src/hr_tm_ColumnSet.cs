/*
 * Four get-only accessors over the inherited Items collection, each doing a fresh keyed lookup, on
 * a class marked for runtime serialization.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class hr_tm_ColumnSet:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	public EntityItem uRecordId
	{
		get
		{
			return this.Items["uRecordId"];
		}
	}
	public EntityItem vUserID
	{
		get
		{
			return this.Items["vUserID"];
		}
	}
	public EntityItem vColumnID
	{
		get
		{
			return this.Items["vColumnID"];
		}
	}
	public EntityItem bSet
	{
		get
		{
			return this.Items["bSet"];
		}
	}
}
}
