using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_mc_ColumnArrange ManagedClass
    /// </summary>
    public class hr_mc_ColumnArrange : EntityManaged
    {
        /// <summary>
        /// 标识Key for iSetType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iSetType
        {
            get
            {
                // The set type, user and table code together identify one user's column layout.
                return Items["iSetType"];
            }
        }
        /// <summary>
        /// 用户Key for cUserId
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cUserId
        {
            get
            {
                // Layouts are stored per user, keyed by "cUserId".
                return Items["cUserId"];
            }
        }
        /// <summary>
        /// 字段顺序 for iOrder
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iOrder
        {
            get
            {
                // The field order sets the position of cItemCode within the layout.
                return Items["iOrder"];
            }
        }
        /// <summary>
        /// 单据代码 for cTableCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cTableCode
        {
            get
            {
                return Items["cTableCode"];
            }
        }
        /// <summary>
        /// 字段代码 for cItemCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cItemCode
        {
            get
            {
                // This is the field code of the column being arranged.
                return Items["cItemCode"];
            }
        }

    }
}
