/*
 * Gives typed, read-only access to one entity's fields, which are held by the EntityManaged base.
 * Each property returns the EntityItem found in base.Items under a key identical to the property
 * name. No value is computed, cached or validated here. The class adds no ID override and no
 * members beyond these lookups.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Keys are string literals, so a typo in a key string compiles but reaches a different entry
    /// than the property name suggests.
    /// </summary>
    public class HR_BD_AnalyItem : EntityManaged 
    { 
        #region Properties
        public EntityItem  iDirID
        {
            get
            {
             return base.Items["iDirID"];
            }
        }
        public EntityItem  iAnalysisID
        {
            get
            {
             return base.Items["iAnalysisID"];
            }
        }
        public EntityItem  vAnalysisName
        {
            get
            {
             return base.Items["vAnalysisName"];
            }
        }
        public EntityItem  vTableCode
        {
            get
            {
             return base.Items["vTableCode"];
            }
        }
        public EntityItem  iSetType
        {
            get
            {
             return base.Items["iSetType"];
            }
        }
        public EntityItem  iAnalysisWay
        {
            get
            {
             return base.Items["iAnalysisWay"];
            }
        }
        /// <summary>
        /// The vTargetTable, vTargetField, iTargetFieldDataType and vTargetFieldDesc entries are
        /// independent. The class does not derive the data type or the description from the table
        /// and field, so callers must keep the four aligned.
        /// </summary>
        public EntityItem  vTargetTable
        {
            get
            {
             return base.Items["vTargetTable"];
            }
        }
        public EntityItem  vTargetField
        {
            get
            {
             return base.Items["vTargetField"];
            }
        }
        public EntityItem  iTargetFieldDataType
        {
            get
            {
             return base.Items["iTargetFieldDataType"];
            }
        }
        public EntityItem  vTargetFieldDesc
        {
            get
            {
             return base.Items["vTargetFieldDesc"];
            }
        }
        public EntityItem  vSubID
        {
            get
            {
             return base.Items["vSubID"];
            }
        }
        public EntityItem  vFunc
        {
            get
            {
             return base.Items["vFunc"];
            }
        }
        public EntityItem  vTargetDesc
        {
            get
            {
             return base.Items["vTargetDesc"];
            }
        }
        /// <summary>
        /// cUserID and bShared are read separately, and nothing here relates sharing to the owning
        /// user.
        /// </summary>
        public EntityItem  cUserID
        {
            get
            {
             return base.Items["cUserID"];
            }
        }
        public EntityItem  bShared
        {
            get
            {
             return base.Items["bShared"];
            }
        }
        /// <summary>
        /// vDrvTable, vClsCode and vStatContent are ordinary lookups, with no defaults supplied
        /// when an entry holds no value.
        /// </summary>
        public EntityItem  vDrvTable
        {
            get
            {
             return base.Items["vDrvTable"];
            }
        }
        public EntityItem  vClsCode
        {
            get
            {
             return base.Items["vClsCode"];
            }
        }
        public EntityItem  vStatContent
        {
            get
            {
             return base.Items["vStatContent"];
            }
        }
        #endregion
    }
}
