/*
 * Exposes an indicator standard row through get-only properties over the inherited Items
 * collection, each reading the entry keyed by its own name. Besides code, name, definition, grade
 * standard, unit and validity entries, it carries a level, an order value and a superior-standard
 * entry. The class stores these but neither builds nor checks any parent-child structure from
 * them.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_pf_Indexes实体类
    /// </summary>
    public class hr_pf_Indexes : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// PK_hr_pf_Indexes
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_pf_Indexes
        {
            get { return Items["PK_hr_pf_Indexes"]; }
        }

        /// <summary>
        /// vStandardCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStandardCode
        {
            // vStandardCode is a plain entry; this class does not enforce that codes are unique.
            get { return Items["vStandardCode"]; }
        }

        /// <summary>
        /// vStandardName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStandardName
        {
            get { return Items["vStandardName"]; }
        }

        /// <summary>
        /// vStandardDef
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStandardDef
        {
            get { return Items["vStandardDef"]; }
        }

        /// <summary>
        /// vGradeStd
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGradeStd
        {
            get { return Items["vGradeStd"]; }
        }

        /// <summary>
        /// vMeasureUnit
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vMeasureUnit
        {
            get { return Items["vMeasureUnit"]; }
        }

        /// <summary>
        /// bValidate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bValidate
        {
            // bValidate is read as stored; nothing here filters rows by it.
            get { return Items["bValidate"]; }
        }

        /// <summary>
        /// vRemark
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vRemark
        {
            get { return Items["vRemark"]; }
        }

        /// <summary>
        /// iStandardLevel
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iStandardLevel
        {
            // iStandardLevel and vSuperiorStandard are returned separately, so nothing here keeps
            // a level consistent with its parent's level.
            get { return Items["iStandardLevel"]; }
        }

        /// <summary>
        /// vStandardOrder
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStandardOrder
        {
            // vStandardOrder is a separate key from iStandardLevel, and this class does no sorting
            // by either.
            get { return Items["vStandardOrder"]; }
        }

        /// <summary>
        /// vSuperiorStandard
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSuperiorStandard
        {
            get { return Items["vSuperiorStandard"]; }
        }

        /// <summary>
        /// nStatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
        {
            // This class uses "nStatus2" and "vStatus1" with capitals, unlike "nstatus2" and
            // "vstatus1" in hr_hi_ctrt.
            get { return Items["nStatus2"]; }
        }

        /// <summary>
        /// vStatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1
        {
            get { return Items["vStatus1"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            // hrts is passed through without conversion.
            get { return Items["hrts"]; }
        }

    }
}
