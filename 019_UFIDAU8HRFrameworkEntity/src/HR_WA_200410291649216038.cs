using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class HR_WA_200410291649216038 : EntityManaged
    {
        /// <summary>
        /// 		<para>序号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem PK_HR_WA_200410291649216038
        {
            // The key column name repeats the class name exactly. Renaming the class without the
            // key leaves the lookup on the old string.
            get { return Items["PK_HR_WA_200410291649216038"]; }
        }
    
        /// <summary>
        /// 		<para>人员ID</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem a0
        {
            // The key "a0" is used exactly as the column is named.
            get { return Items["a0"]; }
        }
    
        /// <summary>
        /// 		<para>应发工资</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem hr_hi_payndutysalary
        {
            // The key carries an "hr_hi_" prefix, unlike the other columns of this class. It must
            // be kept verbatim.
            get { return Items["hr_hi_payndutysalary"]; }
        }
    
    }
}
