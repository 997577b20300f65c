using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///花名册目录表实体
	///</summary>	
	public class HR_BD_RosterDir : EntityManaged
	{		
		///<summary>
		///iDirID
		///</summary>
		public EntityItem iDirID{ get { return Items["iDirID"]; } }
		///<summary>
		///vDirName
		///</summary>
		public EntityItem vDirName{ get { return Items["vDirName"]; } }
		///<summary>
		///iParentID
		///</summary>
		public EntityItem iParentID{ get { return Items["iParentID"]; } }
		/// <summary>
		/// Folders form a tree through iParentID, which refers to another row's iDirID in the same
		/// table.
		/// </summary>
		public HR_BD_RosterDir()
			:base()
		{
		}
	}
}
