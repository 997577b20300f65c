using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:EIS_基础数据表体</para>
    /// 	<para>表说明:</para>
    /// </summary>
    public class hr_bd_fld_Base : EntityManaged
    {
        /// <summary>
        /// 	<para>所属 表编码</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cTable
        {
            // In this catalogue even the table code is nullable. Callers cannot assume it is set.
            get { return Items["cTable"]; }
        }
        
        /// <summary>
        /// 	<para>项目编码</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem citemCode
        {
            get { return Items["citemCode"]; }
        }
        
        /// <summary>
        /// 	<para>项目名称</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vitemName
        {
            get { return Items["vitemName"]; }
        }
        
        /// <summary>
        /// 	<para>描述</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vdescription
        {
            get { return Items["vdescription"]; }
        }
        
        /// <summary>
        /// 	<para>项目类型</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iitemType
        {
            get { return Items["iitemType"]; }
        }
        
        /// <summary>
        /// 	<para>参照对象</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vReferenceObj
        {
            get { return Items["vReferenceObj"]; }
        }
        
        /// <summary>
        /// 	<para>是否最后级</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bLastLevelFlag
        {
            get { return Items["bLastLevelFlag"]; }
        }
        
        /// <summary>
        /// 	<para>项目长度</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iitemLen
        {
            // Item length and decimal places are separate columns. For example, a length of 10
            // with 2 decimals are stored as 10 and 2 under these two keys.
            get { return Items["iitemLen"]; }
        }
        
        /// <summary>
        /// 	<para>小数位</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iitemDec
        {
            get { return Items["iitemDec"]; }
        }
        
        /// <summary>
        /// 	<para>系统标识</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bsysFlag
        {
            get { return Items["bsysFlag"]; }
        }
        
        /// <summary>
        /// 	<para>档案标识</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem brecordFlag
        {
            get { return Items["brecordFlag"]; }
        }
        
        /// <summary>
        /// 	<para>为空标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bnullFlag
        {
            get { return Items["bnullFlag"]; }
        }
        
        /// <summary>
        /// 	<para>默认值</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vDefault
        {
            get { return Items["vDefault"]; }
        }
        
        /// <summary>
        /// 	<para>删除标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bdelFlag
        {
            get { return Items["bdelFlag"]; }
        }
        
        /// <summary>
        /// 	<para>显示位置</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem ishowOrder
        {
            get { return Items["ishowOrder"]; }
        }
        
        /// <summary>
        /// 	<para>缺省标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bdefault
        {
            get { return Items["bdefault"]; }
        }
        
        /// <summary>
        /// 	<para>显示标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bdisplay
        {
            get { return Items["bdisplay"]; }
        }
        
        /// <summary>
        /// 	<para>备注</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vMemo
        {
            get { return Items["vMemo"]; }
        }
        
        /// <summary>
        /// 	<para>语言类型</para>
        /// 	<para>可空</para>
        /// 	<para>pk</para>
        /// </summary>
        public EntityItem LocaleID
        {
            // Documented as the key column. Rows for the same item differ by locale.
            get { return Items["LocaleID"]; }
        }
    }
}
