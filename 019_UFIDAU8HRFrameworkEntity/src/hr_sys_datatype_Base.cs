/*
 * Presents seven entries of the inherited Items collection as read-only EntityItem properties.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.EM;

	/// <summary>
	/// hr_sys_datatype_Base
	/// </summary>
	public class hr_sys_datatype_Base : EntityManaged
	{

		/// <summary>
		/// The property name and key differ here: Code reads the entry stored under ID. Code
		/// looking for a Code key in Items will not find this entry.
		/// </summary>
		public EntityItem Code
		{
			get { return Items["ID"]; }
		}
		public EntityItem vName
		{
			get { return Items["vName"]; }
		}
		public EntityItem vDescription
		{
			get { return Items["vDescription"]; }
		}
		public EntityItem vSimpleSpell
		{
			get { return Items["vSimpleSpell"]; }
		}
		public EntityItem vFactType
		{
			get { return Items["vFactType"]; }
		}
		public EntityItem vMemo
		{
			get { return Items["vMemo"]; }
		}
		public EntityItem LocaleID
		{
			get { return Items["LocaleID"]; }
		}

	}
}
