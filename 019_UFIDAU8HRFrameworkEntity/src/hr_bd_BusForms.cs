using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_bd_BusForms ManagedClass
    /// </summary>
    public class hr_bd_BusForms : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_bd_BusForms
        {
            get
            {
                // The primary key is separate from the form, table and item codes.
                return Items["pk_hr_bd_BusForms"];
            }
        }

        /// <summary>
        /// 单据类型 for cBusinessID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessID
        {
            get
            {
                // This is the form type, and it matches cBusinessID in Hr_bd_VoucherTable.
                return Items["cBusinessID"];
            }
        }

        /// <summary>
        /// 多表代码 for cTableCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cTableCode
        {
            get
            {
                // This is the table code within the form.
                return Items["cTableCode"];
            }
        }

        /// <summary>
        ///  for cItemCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cItemCode
        {
            get
            {
                return Items["cItemCode"];
            }
        }

        /// <summary>
        /// 系统默认 for iSysFlag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iSysFlag
        {
            get
            {
                // This flag marks a system default row.
                return Items["iSysFlag"];
            }
        }

    }
}
