/*
 * Wraps four entries of the inherited Items collection as read-only properties, and each getter
 * passes its own property name as the lookup key.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// HR_BD_RptSelfSQL, SQL语句
    /// </summary>
    public class HR_BD_RptSelfSQL : EntityManaged
    {
        public EntityItem iSqlID { get { return base.Items["iSqlID"]; } }		
        public EntityItem vSqlName { get { return base.Items["vSqlName"]; } }		
        public EntityItem vSql { get { return base.Items["vSql"]; } }		
        public EntityItem vSlsCode { get { return base.Items["vSlsCode"]; } }		
    }
}
