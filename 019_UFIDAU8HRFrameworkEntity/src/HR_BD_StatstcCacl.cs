/*
 * Gives typed access to thirteen columns by returning entries of the inherited Items collection,
 * each looked up with a key that matches the property name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_StatstcCacl : EntityManaged
	{
		public EntityItem iStatstcID{ get{ return this.Items["iStatstcID"];}}
		public EntityItem iCaculID{ get{ return this.Items["iCaculID"];}}
		/// <summary>
		/// idirid is all lower case, unlike the camel-cased keys around it, so code that indexes
		/// Items directly should copy this exact spelling.
		/// </summary>
		public EntityItem idirid{ get{ return this.Items["idirid"];}}
		/// <summary>
		/// From here to the end, all ten keys begin with a lower-case c, while the three keys above
		/// begin with i.
		/// </summary>
		public EntityItem cFunRtnType{ get{ return this.Items["cFunRtnType"];}}
		public EntityItem cFunName{ get{ return this.Items["cFunName"];}}
		public EntityItem cTargetTable{ get{ return this.Items["cTargetTable"];}}
		public EntityItem cTargetField{ get{ return this.Items["cTargetField"];}}
		public EntityItem cFieldDesc{ get{ return this.Items["cFieldDesc"];}}
		public EntityItem cFieldType{ get{ return this.Items["cFieldType"];}}
		public EntityItem cBrace{ get{ return this.Items["cBrace"];}}
		public EntityItem cCaculateDesc{ get{ return this.Items["cCaculateDesc"];}}
		public EntityItem cMathOper{ get{ return this.Items["cMathOper"];}}
		public EntityItem cConstValue{ get{ return this.Items["cConstValue"];}}

		public HR_BD_StatstcCacl()
		{

		}
	}

}
