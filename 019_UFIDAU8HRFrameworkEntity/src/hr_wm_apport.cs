using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:公积金汇总表</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class hr_wm_apport : EntityManaged
    {
        /// <summary>
        /// 		<para>序号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk ,自动增加</para>
        /// </summary>
        public EntityItem pk_wm_apport
        {
            get { return Items["pk_wm_apport"]; }
        }
    
        /// <summary>
        /// 		<para>年</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vyear
        {
            // Year and month are separate not-null columns. A period such as year 2010, month 3 is
            // stored in two items, not as one date.
            get { return Items["vyear"]; }
        }
    
        /// <summary>
        /// 		<para>月</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vmonth
        {
            get { return Items["vmonth"]; }
        }
    
        /// <summary>
        /// 		<para>批注期间</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vloginmonth
        {
            // A third period column, distinct from vyear and vmonth. It is also not null.
            get { return Items["vloginmonth"]; }
        }
    
        /// <summary>
        /// 		<para>公积金类型</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vtypecode
        {
            get { return Items["vtypecode"]; }
        }
    
        /// <summary>
        /// 		<para>银行代号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vbooncode
        {
            get { return Items["vbooncode"]; }
        }
    
        /// <summary>
        /// 		<para>业务员</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cpsn_num
        {
            // Lowercase "cpsn_num" here, unlike "cPsn_Num" in the contract classes. The key must
            // match this table's own spelling.
            get { return Items["cpsn_num"]; }
        }
    
        /// <summary>
        /// 		<para>人员类别</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vperclscode
        {
            get { return Items["vperclscode"]; }
        }
    
        /// <summary>
        /// 		<para>部门</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cdepcode
        {
            get { return Items["cdepcode"]; }
        }
    
        /// <summary>
        /// 		<para>缴存基数</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem napportbase
        {
            get { return Items["napportbase"]; }
        }
    
        /// <summary>
        /// 		<para>缴存个人比例</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem napportscal
        {
            // Base, ratio and amount are stored independently. For example, a base of 5000 at
            // ratio 0.1 would give 500, but the getter neither computes nor checks that.
            get { return Items["napportscal"]; }
        }
    
        /// <summary>
        /// 		<para>缴存金额</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem napportmoney
        {
            get { return Items["napportmoney"]; }
        }
    
        /// <summary>
        /// 		<para>凭证类别</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vpzclass
        {
            get { return Items["vpzclass"]; }
        }
    
        /// <summary>
        /// 		<para>摘要</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vsumm
        {
            get { return Items["vsumm"]; }
        }
    
        /// <summary>
        /// 		<para>借方科目</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vdebitsub
        {
            get { return Items["vdebitsub"]; }
        }
    
        /// <summary>
        /// 		<para>贷方科目</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vlendsub
        {
            get { return Items["vlendsub"]; }
        }
    
        /// <summary>
        /// 		<para>凭证号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vpzid
        {
            get { return Items["vpzid"]; }
        }
    
        /// <summary>
        /// 		<para>已生成凭证</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rMakeBillflag
        {
            // Flags whether a voucher was generated. It is distinct from vpzid, which holds the
            // voucher number.
            get { return Items["rMakeBillflag"]; }
        }
    
        /// <summary>
        /// 		<para>单位部门</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bUnitDep
        {
            get { return Items["bUnitDep"]; }
        }
    
        /// <summary>
        /// 		<para>人员ID</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }
    
        /// <summary>
        /// 		<para>冲红</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bRedFlag
        {
            // The red-reversal flag is not null. Every row must carry a value.
            get { return Items["bRedFlag"]; }
        }
    
    }
}
