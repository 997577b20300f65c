/*
 * Represents an interview record as get-only properties over the inherited Items collection, each
 * reading the entry named after the property. It is the only class in this group that overrides
 * ID, which returns the fixed text "hr_pf_Interview", and it is marked Serializable. It exposes
 * fk_PK_hr_pf_PfTable, the same key that hr_pf_PfTableDpt exposes, so callers can match the two
 * records on that entry.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_pf_Interview实体类
    /// </summary>

    [Serializable]
    public class hr_pf_Interview : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 实体名
        /// </summary>
        public override string ID
        {
            // The override returns a constant, so ID is the same for every instance and does not
            // depend on any Items entry; renaming the class would not change it.
            get { return "hr_pf_Interview"; }
        }
        /// <summary>
        /// dDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dDate
        {
            // dDate is returned as the raw entry; no date conversion happens here.
            get { return Items["dDate"]; }
        }

        /// <summary>
        /// vAddress
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vAddress
        {
            get { return Items["vAddress"]; }
        }

        /// <summary>
        /// vOpinion
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vOpinion
        {
            get { return Items["vOpinion"]; }
        }

        /// <summary>
        /// vAdvantage
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vAdvantage
        {
            // vAdvantage, vDisadvantage and vSuggestion are independent entries, and this class
            // requires none of them.
            get { return Items["vAdvantage"]; }
        }

        /// <summary>
        /// vDisadvantage
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vDisadvantage
        {
            get { return Items["vDisadvantage"]; }
        }

        /// <summary>
        /// vSuggestion
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSuggestion
        {
            get { return Items["vSuggestion"]; }
        }

        /// <summary>
        /// vMainContent
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vMainContent
        {
            get { return Items["vMainContent"]; }
        }

        /// <summary>
        /// cDepCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode
        {
            // cDepCode and cPsn_Num are stored as codes; looking up the matching department or
            // person is left to callers.
            get { return Items["cDepCode"]; }
        }

        /// <summary>
        /// cPsn_Num
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }

        /// <summary>
        /// PK_hr_pf_Interview
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_pf_Interview
        {
            get { return Items["PK_hr_pf_Interview"]; }
        }

        /// <summary>
        /// bSubmitState
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSubmitState
        {
            // bSubmitState is read as stored; with no setters anywhere, this class neither sets it
            // nor blocks changes once it is set.
            get { return Items["bSubmitState"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get { return Items["hrts"]; }
        }

        /// <summary>
        /// nStatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
        {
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
        /// iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }

        /// <summary>
        /// blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }

        /// <summary>
        /// rVisitor
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rVisitor
        {
            // rVisitor is a separate entry from cPsn_Num, and this class does not relate the two.
            get { return Items["rVisitor"]; }
        }

        /// <summary>
        /// vRemark
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vRemark
        {
            get { return Items["vRemark"]; }
        }

        /// <summary>
        /// fk_PK_hr_pf_PfTable
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem fk_PK_hr_pf_PfTable
        {
            // This key matches the one exposed by hr_pf_PfTableDpt, so both classes read the link
            // under the same text.
            get { return Items["fk_PK_hr_pf_PfTable"]; }
        }

    }
}
