/*
 * Maps twenty-one columns onto EntityItem properties, each a read-only wrapper that indexes the
 * inherited Items collection by a key spelled exactly like the property. After three leading ID
 * keys come three groups: a left group of seven keys, a middle pair, and a right group of nine.
 * The right group repeats the seven left suffixes and adds vRightValue and vRightDesc.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_BD_AnalyCompItems : EntityManaged
	{
		/// <summary>
		/// The string key is the only link between a property and its entry, so renaming a property
		/// here does not rename the key it reads.
		/// </summary>
		public EntityItem iAnalysisID{ get{ return this.Items["iAnalysisID"];}}
		public EntityItem iQueryItemID{ get{ return this.Items["iQueryItemID"];}}
		public EntityItem iItemID{ get{ return this.Items["iItemID"];}}
		public EntityItem vLeftTableName{ get{ return this.Items["vLeftTableName"];}}
		public EntityItem vLeftFieldName{ get{ return this.Items["vLeftFieldName"];}}
		public EntityItem vLeftFieldDesc{ get{ return this.Items["vLeftFieldDesc"];}}
		public EntityItem iLeftFieldDataType{ get{ return this.Items["iLeftFieldDataType"];}}
		public EntityItem vLeftFunc{ get{ return this.Items["vLeftFunc"];}}
		public EntityItem iLeftRtnType{ get{ return this.Items["iLeftRtnType"];}}
		public EntityItem vLeftDescription{ get{ return this.Items["vLeftDescription"];}}
		public EntityItem vMidOper{ get{ return this.Items["vMidOper"];}}
		public EntityItem vMidOperDesc{ get{ return this.Items["vMidOperDesc"];}}
		public EntityItem vRightValue{ get{ return this.Items["vRightValue"];}}
		public EntityItem vRightDesc{ get{ return this.Items["vRightDesc"];}}
		public EntityItem vRightTableName{ get{ return this.Items["vRightTableName"];}}
		public EntityItem vRightFieldName{ get{ return this.Items["vRightFieldName"];}}
		public EntityItem vRightFieldDesc{ get{ return this.Items["vRightFieldDesc"];}}
		public EntityItem iRightFieldDataType{ get{ return this.Items["iRightFieldDataType"];}}
		public EntityItem vRightFunc{ get{ return this.Items["vRightFunc"];}}
		public EntityItem iRightRtnType{ get{ return this.Items["iRightRtnType"];}}
		public EntityItem vRightDescription{ get{ return this.Items["vRightDescription"];}}

		/// <summary>
		/// No fields are set here, so construction relies wholly on the base class.
		/// </summary>
		public HR_BD_AnalyCompItems()
		{

		}
	}

}
