/*
 * Gives typed, read-only access to one entity's stored fields through base.Items, keyed by each
 * property's own name, with no logic added.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_om_calCtrl : EntityManaged 
    { 
        #region Properties
        public EntityItem  pk_hr_om_calCtrl
        {
            get
            {
             return base.Items["pk_hr_om_calCtrl"];
            }
        }
        public EntityItem  dyear
        {
            get
            {
             return base.Items["dyear"];
            }
        }
        public EntityItem  cDepCode
        {
            get
            {
             return base.Items["cDepCode"];
            }
        }
        public EntityItem  cJobCode
        {
            get
            {
             return base.Items["cJobCode"];
            }
        }
        /// <summary>
        /// ictrlNumber, iRealNumber and iDiffNumber are three stored items. iDiffNumber is read
        /// from Items rather than computed from the other two, so it holds whatever was last
        /// stored, even if the other two have since changed.
        /// </summary>
        public EntityItem  ictrlNumber
        {
            get
            {
             return base.Items["ictrlNumber"];
            }
        }
        public EntityItem  iRealNumber
        {
            get
            {
             return base.Items["iRealNumber"];
            }
        }
        public EntityItem  iDiffNumber
        {
            get
            {
             return base.Items["iDiffNumber"];
            }
        }
        #endregion
    }
}
