/*
 * Presents one entity's stored fields as typed properties on top of the EntityManaged base. Every
 * property is read-only and returns the EntityItem kept in the inherited Items collection under a
 * key spelled exactly like the property. The class has no storage, validation or conversion of its
 * own. Reading and writing values, and what a lookup of an absent key does, are left to Items and
 * EntityItem. Unlike hr_hi_family or hr_hi_work, it does not override ID.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The link between a property and its data is only the literal key string. Renaming a property
    /// leaves its key unchanged, while editing a key string makes the property reach a different
    /// stored entry.
    /// </summary>
    public class HR_BD_Alert : EntityManaged 
    { 
        #region Properties
        public EntityItem  iDirID
        {
            get
            {
             return base.Items["iDirID"];
            }
        }
        public EntityItem  iAlertID
        {
            get
            {
             return base.Items["iAlertID"];
            }
        }
        public EntityItem  vAlertName
        {
            get
            {
             return base.Items["vAlertName"];
            }
        }
        public EntityItem  vSubID
        {
            get
            {
             return base.Items["vSubID"];
            }
        }
        public EntityItem  iSetType
        {
            get
            {
             return base.Items["iSetType"];
            }
        }
        /// <summary>
        /// vExpression, vSqlLeft, vSqlRight and vSqlDetail are four separate entries, and none is
        /// built from another. Nothing in this class keeps them consistent, so any rule tying them
        /// together must be enforced by whoever writes them.
        /// </summary>
        public EntityItem  vExpression
        {
            get
            {
             return base.Items["vExpression"];
            }
        }
        public EntityItem  vSqlLeft
        {
            get
            {
             return base.Items["vSqlLeft"];
            }
        }
        public EntityItem  vSqlRight
        {
            get
            {
             return base.Items["vSqlRight"];
            }
        }
        public EntityItem  vSqlDetail
        {
            get
            {
             return base.Items["vSqlDetail"];
            }
        }
        public EntityItem  vUsers
        {
            get
            {
             return base.Items["vUsers"];
            }
        }
        public EntityItem  iRightItemType
        {
            get
            {
             return base.Items["iRightItemType"];
            }
        }
        public EntityItem  vRightValue
        {
            get
            {
             return base.Items["vRightValue"];
            }
        }
        public EntityItem  vSmsInfo
        {
            get
            {
             return base.Items["vSmsInfo"];
            }
        }
        public EntityItem  vEmailInfo
        {
            get
            {
             return base.Items["vEmailInfo"];
            }
        }
        public EntityItem  iEnable
        {
            get
            {
             return base.Items["iEnable"];
            }
        }
        public EntityItem  iSequence
        {
            get
            {
             return base.Items["iSequence"];
            }
        }
        /// <summary>
        /// iDateType and dLastExecDate are plain lookups like the rest. Any date typing or
        /// conversion happens inside EntityItem, not here.
        /// </summary>
        public EntityItem  iDateType
        {
            get
            {
             return base.Items["iDateType"];
            }
        }
        public EntityItem  dLastExecDate
        {
            get
            {
             return base.Items["dLastExecDate"];
            }
        }
        public EntityItem  vDrvTable
        {
            get
            {
             return base.Items["vDrvTable"];
            }
        }
        /// <summary>
        /// vRoles and vUsers are separate items, and this class never combines or checks them
        /// against each other.
        /// </summary>
        public EntityItem  vRoles
        {
            get
            {
             return base.Items["vRoles"];
            }
        }
        #endregion
    }
}
