/*
 * Wraps four columns as EntityItem properties; each getter indexes the inherited Items collection
 * with a key equal to its name and keeps no state in this class.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_QueryDir : EntityManaged
	{
		public EntityItem iDirID{ get{ return this.Items["iDirID"];}}
		public EntityItem vDirName{ get{ return this.Items["vDirName"];}}
		public EntityItem iParentID{ get{ return this.Items["iParentID"];}}
		public EntityItem vClsCode{ get{ return this.Items["vClsCode"];}}

		public HR_BD_QueryDir()
		{

		}
	}

}
