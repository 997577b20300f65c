using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Ordered field list for a data-transfer scheme. prjid links it to the scheme and OrderId
	/// gives each field's position within it.
	/// </summary>
	public class Hr_BD_Dts_FieldList : EntityManaged
	{		
		///<summary>
		///Fkid
		///</summary>
		public EntityItem Fkid{ get { return Items["Fkid"]; } }
		///<summary>
		///prjid
		///</summary>
		public EntityItem prjid{ get { return Items["prjid"]; } }
		///<summary>
		///tablename
		///</summary>
		public EntityItem tablename{ get { return Items["tablename"]; } }
		///<summary>
		///fieldname
		///</summary>
		public EntityItem fieldname{ get { return Items["fieldname"]; } }
		///<summary>
		///OrderId
		///</summary>
		public EntityItem OrderId{ get { return Items["OrderId"]; } }
		/// <summary>
		/// Key strings here are lower or mixed case; they must match exactly what Items holds.
		/// </summary>
		public Hr_BD_Dts_FieldList()
			:base()
		{
		}
	}
}
