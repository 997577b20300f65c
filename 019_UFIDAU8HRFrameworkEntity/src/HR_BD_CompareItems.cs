/*
 * Maps one row of a comparison-condition table onto read-only properties, each of which only
 * indexes the inherited Items collection by a literal key equal to its own name. A condition has
 * three parts. The left operand is described by table, field, field identifier, data type,
 * function, return type and description. Next comes a middle operator with its display text. The
 * right side is either a literal value or a field described by the same attributes as the left.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:比较项目表(HR_BD_CompareItems)</para>
    /// 	<para>表说明:此表保存比较条件信息信息</para>
    /// </summary>
    public class HR_BD_CompareItems : EntityManaged
    {
        /// <summary>
        /// 	<para>兼职方向标识</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem iDirID
        {
            // Every getter indexes Items again on each access and caches nothing, so each read
            // returns whatever the collection holds at that moment.
            get { return Items["iDirID"]; }
        }
        
        /// <summary>
        /// 		<para>序号</para>
        ///     <para>自动增加</para>
        ///     <para>Pk </para>
        /// </summary>
        public EntityItem iFilterID
        {
            get { return Items["iFilterID"]; }
        }
        
        /// <summary>
        /// 	<para>比较项标</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem iItemId
        {
            // The key is spelled iItemId with a lower-case d; the literal must stay identical to
            // the column it binds.
            get { return Items["iItemId"]; }
        }
        
        /// <summary>
        /// 		<para>操作符表名</para>
        /// </summary>
        public EntityItem vLeftTableName
        {
            get { return Items["vLeftTableName"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段名</para>
        /// </summary>
        public EntityItem vLeftFieldName
        {
            get { return Items["vLeftFieldName"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段标识</para>
        /// </summary>
        public EntityItem vLeftFieldDesc
        {
            get { return Items["vLeftFieldDesc"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段类型</para>
        /// </summary>
        public EntityItem iLeftFieldDataType
        {
            // The left-side getters from vLeftTableName to vLeftDescription are mirrored one for
            // one by the vRight getters further down.
            get { return Items["iLeftFieldDataType"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段函数</para>
        /// </summary>
        public EntityItem vLeftFunc
        {
            get { return Items["vLeftFunc"]; }
        }
        
        /// <summary>
        ///     <para>操作符字段返回值类型</para>
        /// </summary>
        public EntityItem iLeftRtnType
        {
            get { return Items["iLeftRtnType"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段描述</para>
        /// </summary>
        public EntityItem vLeftDescription
        {
            get { return Items["vLeftDescription"]; }
        }
        
        /// <summary>
        /// 		<para>运算符</para>
        /// </summary>
        public EntityItem vMidOper
        {
            // vMidOper and vMidOperDesc carry the same summary text, so only their keys tell them
            // apart.
            get { return Items["vMidOper"]; }
        }
        
        /// <summary>
        /// 		<para>运算符</para>
        /// </summary>
        public EntityItem vMidOperDesc
        {
            get { return Items["vMidOperDesc"]; }
        }
        
        /// <summary>
        /// 		<para>属性值</para>
        ///     <para>Not Null</para>
        /// </summary>
        public EntityItem vRightValue
        {
            // vRightValue holds a literal right-hand value, while the vRight table and field
            // getters that follow describe a right-hand column; nothing in this class decides
            // which of the two is filled.
            get { return Items["vRightValue"]; }
        }
        
        /// <summary>
        /// 		<para>操作符表名</para>
        /// </summary>
        public EntityItem vRightTableName
        {
            get { return Items["vRightTableName"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段名</para>
        /// </summary>
        public EntityItem vRightFieldName
        {
            get { return Items["vRightFieldName"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段标识</para>
        /// </summary>
        public EntityItem vRightFieldDesc
        {
            get { return Items["vRightFieldDesc"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段类型</para>
        /// </summary>
        public EntityItem iRightFieldDataType
        {
            get { return Items["iRightFieldDataType"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段函数</para>
        /// </summary>
        public EntityItem vRightFunc
        {
            get { return Items["vRightFunc"]; }
        }
        
        /// <summary>
        ///     <para>操作符字段返回值类型</para>
        /// </summary>
        public EntityItem iRightRtnType
        {
            get { return Items["iRightRtnType"]; }
        }
        
        /// <summary>
        /// 		<para>操作符字段描述</para>
        /// </summary>
        public EntityItem vRightDescription
        {
            // No property here has a setter, so none can be assigned directly; changes go through
            // the returned object or through Items itself.
            get { return Items["vRightDescription"]; }
        }
    }
}
