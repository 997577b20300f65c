using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:类型对应关系</para>
    /// 	<para>表说明:</para>
    /// </summary>
    public class Hr_BD_Dts_RefRelation : EntityManaged
    {
        /// <summary>
        /// 	<para>对应关系记录号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem recId
        {
            // This column and iRecord below carry the same description but different keys. The
            // recId key identifies this row, and iRecord points to the master table.
            get { return Items["recId"]; }
        }
        
        /// <summary>
        /// 	<para>对应关系记录号</para>
        /// 	<para>非空</para>
        /// 	<para>fk:类型对应关系主表hr_bd_dts_refrel</para>
        /// </summary>
        public EntityItem iRecord
        {
            // References hr_bd_dts_refrel. Setting it to a missing master record breaks the link.
            get { return Items["iRecord"]; }
        }
        
        /// <summary>
        /// 	<para>源值</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem sValue
        {
            // The source, target and target-display values are nullable. A mapping row may
            // therefore lack any of them.
            get { return Items["sValue"]; }
        }
        
        /// <summary>
        /// 	<para>目的值</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem tarValue
        {
            get { return Items["tarValue"]; }
        }
        
        /// <summary>
        /// 	<para>目的值显示</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem tarDisp
        {
            get { return Items["tarDisp"]; }
        }
    }
}
