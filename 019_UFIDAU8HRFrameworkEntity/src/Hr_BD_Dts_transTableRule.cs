/*
 * Presents six entries of the inherited Items collection as read-only EntityItem properties. Each
 * getter does a fresh string-keyed lookup on every call, using a key equal to the property name.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// Hr_BD_Dts_transTableRule
	/// </summary>
	public class Hr_BD_Dts_transTableRule : EntityManaged
	{

		public EntityItem RecId
		{
			get { return Items["RecId"]; }
		}
		public EntityItem RuleFields
		{
			get { return Items["RuleFields"]; }
		}
		public EntityItem FkTable
		{
			get { return Items["FkTable"]; }
		}
		public EntityItem containType
		{
			get { return Items["containType"]; }
		}
		public EntityItem TableTypeID
		{
			get { return Items["TableTypeID"]; }
		}
		public EntityItem FkFields
		{
			get { return Items["FkFields"]; }
		}

	}
}
