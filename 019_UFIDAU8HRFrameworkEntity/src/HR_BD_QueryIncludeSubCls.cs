using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///HR_BD_QueryIncludeSubCls ManagedClass
    /// </summary>
    public class HR_BD_QueryIncludeSubCls : EntityManaged
    {
        /// <summary>
        ///  for vClsCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vClsCode
        {
            get
            {
                // The class code and subclass code form the pair being joined.
                return Items["vClsCode"];
            }
        }

        /// <summary>
        ///  for vSubClsCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSubClsCode
        {
            get
            {
                return Items["vSubClsCode"];
            }
        }

        /// <summary>
        ///  for iOrder
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iOrder
        {
            get
            {
                // This sets the order in which subclasses are joined.
                return Items["iOrder"];
            }
        }

        /// <summary>
        ///  for iJoinMethod
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iJoinMethod
        {
            get
            {
                // This is the join method between the class and its subclass.
                return Items["iJoinMethod"];
            }
        }

        /// <summary>
        /// 关联条件 for vCondExp
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vCondExp
        {
            get
            {
                // This is the join condition expression.
                return Items["vCondExp"];
            }
        }

        /// <summary>
        /// 是否有中间项 for bInterim
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bInterim
        {
            get
            {
                // This flag marks whether an interim table sits between the class and subclass.
                return Items["bInterim"];
            }
        }

        /// <summary>
        /// 中间项表名 for vInterTable
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vInterTable
        {
            get
            {
                // This interim table name applies when bInterim is set.
                return Items["vInterTable"];
            }
        }

        /// <summary>
        /// 连接类型 for iCIJoinMethod
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iCIJoinMethod
        {
            get
            {
                // This is the join type used with the interim table, together with vCICond.
                return Items["iCIJoinMethod"];
            }
        }

        /// <summary>
        ///  for vCICond
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vCICond
        {
            get
            {
                return Items["vCICond"];
            }
        }

    }
}
