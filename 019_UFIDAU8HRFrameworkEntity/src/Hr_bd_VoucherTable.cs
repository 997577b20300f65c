using UFIDA.U8.HR.Framework.EM;

/***
栏目设置的表
***/
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///Hr_bd_VoucherTable ManagedClass
    /// </summary>
    public class Hr_bd_VoucherTable : EntityManaged
    {
        /// <summary>
        /// 标识Key for id
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem id
        {
            get
            {
                // The id column identifies each row that links a business form to a table.
                return Items["id"];
            }
        }

        /// <summary>
        /// 单据代码 for cBusinessID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cBusinessID
        {
            get
            {
                // The business id here matches "cBusinessID" in hr_bd_BusForms.
                return Items["cBusinessID"];
            }
        }

        /// <summary>
        /// 表名 for cTableCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cTableCode
        {
            get
            {
                // This is the table name column for the form.
                return Items["cTableCode"];
            }
        }

    }
}
