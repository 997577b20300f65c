using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:报表数据属性(自定义名称)</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class HR_BD_RPT_DATAATTRIB : EntityManaged
    {
        /// <summary>
        /// 	<para>报表编码</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem iRptCode
        {
            // Report code and unit together form the documented key. A lookup by report code alone
            // can match rows for several units.
            get { return Items["iRptCode"]; }
        }
    
        /// <summary>
        /// 	<para>所属单位</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem vUnit
        {
            get { return Items["vUnit"]; }
        }
    
        /// <summary>
        /// 	<para>统计止日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dtEndDate
        {
            // The end date is declared before the start date. Each is read only by its own key, so
            // the order of declaration has no effect.
            get { return Items["dtEndDate"]; }
        }
    
        /// <summary>
        /// 	<para>统计起日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dtStatDate
        {
            get { return Items["dtStatDate"]; }
        }
    
        /// <summary>
        /// 	<para>操作员</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vOperator
        {
            get { return Items["vOperator"]; }
        }
    
        /// <summary>
        /// 	<para>是否汇总</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bIsGather
        {
            // The gather flag, like the check-in and check-out flags below, is nullable. Readers
            // have to handle an absent value themselves.
            get { return Items["bIsGather"]; }
        }
    
        /// <summary>
        /// 	<para>入职标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iCheckInFlag
        {
            get { return Items["iCheckInFlag"]; }
        }
    
        /// <summary>
        /// 	<para>离职标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iCheckOutFlag
        {
            get { return Items["iCheckOutFlag"]; }
        }
    
    }
    /// <summary>
    /// 	<para>表名称:报表基础条件(自定义名称)</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class HR_BD_RPT_BASECOND : EntityManaged
    {
        /// <summary>
        /// 	<para>条件名称</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vCondName
        {
            // The condition name is not null but is not part of the documented key. Two conditions
            // may share a name.
            get { return Items["vCondName"]; }
        }
    
        /// <summary>
        /// 	<para>条件类型</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iCondType
        {
            get { return Items["iCondType"]; }
        }
    
        /// <summary>
        /// 	<para>兼职方向标识</para>
        /// 	<para>非空</para>
        /// 	<para>Pk ,fk:HR_BD_PARTJOBDIR</para>
        /// </summary>
        public EntityItem iDirID
        {
            // Documented as a key column and as a reference to HR_BD_PARTJOBDIR. A value written
            // here is expected to exist in that table.
            get { return Items["iDirID"]; }
        }
    
        /// <summary>
        /// 	<para>XML编码</para>
        /// 	<para>可空</para>
        /// 	<para>Pk ,fk:HR_BD_CalcRuleXml</para>
        /// </summary>
        public EntityItem iXmlID
        {
            // This column is marked both key and nullable in its documentation. It refers to
            // HR_BD_CalcRuleXml.
            get { return Items["iXmlID"]; }
        }
    
        /// <summary>
        /// 	<para>条件连接方式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iJoinMethod
        {
            get { return Items["iJoinMethod"]; }
        }
    
        /// <summary>
        /// 	<para>统计信息</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vStatContent
        {
            get { return Items["vStatContent"]; }
        }
    
        /// <summary>
        /// 	<para>统计方式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iStatWay
        {
            get { return Items["iStatWay"]; }
        }
    
        /// <summary>
        /// 	<para>统计精度</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iDigit
        {
            // The precision column is read as-is. No rounding or range check happens in this
            // getter.
            get { return Items["iDigit"]; }
        }
    
        /// <summary>
        /// 	<para>统计历史数据方式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iHisType
        {
            get { return Items["iHisType"]; }
        }
    
        /// <summary>
        /// 	<para>历史数据数量</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iHisCount
        {
            get { return Items["iHisCount"]; }
        }
    
        /// <summary>
        /// 	<para>栏目分类码</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem vClsCode
        {
            // The column class code is also a key column in HR_BD_RPT under the same name.
            get { return Items["vClsCode"]; }
        }
    
        /// <summary>
        /// 	<para>Repeat?</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bRepeat
        {
            // The documented meaning is a bare question. Only the key "bRepeat" and the not-null
            // mark are certain.
            get { return Items["bRepeat"]; }
        }
    
    }
    /// <summary>
    /// 	<para>表名称:报表(自定义名称)</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class HR_BD_RPT : EntityManaged
    {
        /// <summary>
        /// 	<para>报表编码</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRptCode
        {
            // In this class the report code has no key mark. In HR_BD_RPT_DATAATTRIB the same
            // column name is part of the key.
            get { return Items["iRptCode"]; }
        }
    
        /// <summary>
        /// 	<para>报表名称</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vRptName
        {
            get { return Items["vRptName"]; }
        }
    
        /// <summary>
        /// 	<para>报表类型</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRptType
        {
            get { return Items["iRptType"]; }
        }
    
        /// <summary>
        /// 	<para>表组标</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iGroupId
        {
            get { return Items["iGroupId"]; }
        }
    
        /// <summary>
        /// 	<para>是否系统预置</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bSys
        {
            get { return Items["bSys"]; }
        }
    
        /// <summary>
        /// 	<para>是否显示</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bShow
        {
            get { return Items["bShow"]; }
        }
    
        /// <summary>
        /// 	<para>设计方式</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iSetType
        {
            get { return Items["iSetType"]; }
        }
    
        /// <summary>
        /// 	<para>多级排序字段</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vOrderFields
        {
            // The multi-level sort fields are held in one column. Any splitting of its contents
            // happens outside this getter.
            get { return Items["vOrderFields"]; }
        }
    
        /// <summary>
        /// 	<para>数据表标识</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vTableCode
        {
            get { return Items["vTableCode"]; }
        }
    
        /// <summary>
        /// 	<para>统计周期类型</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iPeriodType
        {
            get { return Items["iPeriodType"]; }
        }
    
        /// <summary>
        /// 	<para>时间戳</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem hrts
        {
            get { return Items["hrts"]; }
        }
    
        /// <summary>
        /// 	<para>栏目分类码</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem vClsCode
        {
            get { return Items["vClsCode"]; }
        }
    }
}
