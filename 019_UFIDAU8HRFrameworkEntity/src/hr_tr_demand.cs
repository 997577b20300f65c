/*
 * Marked [Serializable], the class overrides the ID property from EntityManaged to return a fixed
 * string. It also exposes twenty-five read-only EntityItem properties. Each of those properties
 * indexes the inherited Items collection with a literal equal to its own name, so the class keeps
 * no fields and adds no checks.
 */
using System;
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///		hr_tr_demand 的摘要说明。
    /// </summary>
    [Serializable]
    public class hr_tr_demand : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        #region 字段

        /// <summary>
        /// 实体ID
        /// </summary>
        override public string ID
        {
            // Returns a constant equal to the class name, so every instance reports the same ID.
            // The other entity classes shown inherit ID unchanged. Editing this literal changes
            // what any caller of ID sees for this type.
            get
            {
                return "hr_tr_demand";
            }
        }

        public EntityItem rdemandcmp
        {
            get { return this.Items["rdemandcmp"]; }
        }

        public EntityItem vdemandpsn
        {
            get { return this.Items["vdemandpsn"]; }
        }

        /// <summary>
        /// Fk_PK_hr_tr_subject uses a capital F, unlike the fk_ prefix in the hr_pf classes, and
        /// the literal is passed to Items exactly as written.
        /// </summary>
        public EntityItem Fk_PK_hr_tr_subject
        {
            get { return this.Items["Fk_PK_hr_tr_subject"]; }
        }

        public EntityItem vdemandcontent
        {
            get { return this.Items["vdemandcontent"]; }
        }

        public EntityItem vdemandreason
        {
            get { return this.Items["vdemandreason"]; }
        }

        public EntityItem idemandpsnnum
        {
            get { return this.Items["idemandpsnnum"]; }
        }

        public EntityItem rnecessarydegree
        {
            get { return this.Items["rnecessarydegree"]; }
        }

        public EntityItem rtraintype
        {
            get { return this.Items["rtraintype"]; }
        }

        public EntityItem rtrainmode
        {
            get { return this.Items["rtrainmode"]; }
        }

        public EntityItem vtrainaim
        {
            get { return this.Items["vtrainaim"]; }
        }

        /// <summary>
        /// dintendstart and dintendend are separate lookups. No check here keeps start before end,
        /// and nintendperiod below is not derived from them.
        /// </summary>
        public EntityItem dintendstart
        {
            get { return this.Items["dintendstart"]; }
        }

        public EntityItem dintendend
        {
            get { return this.Items["dintendend"]; }
        }

        public EntityItem nintendperiod
        {
            get { return this.Items["nintendperiod"]; }
        }

        public EntityItem nintendcharge
        {
            get { return this.Items["nintendcharge"]; }
        }

        public EntityItem rfillinPsn
        {
            get { return this.Items["rfillinPsn"]; }
        }

        public EntityItem dfillin
        {
            get { return this.Items["dfillin"]; }
        }

        public EntityItem rsatisfystate
        {
            get { return this.Items["rsatisfystate"]; }
        }  

        public EntityItem PK_hr_tr_demand
        {
            get { return this.Items["PK_hr_tr_demand"]; }
        }     

        public EntityItem vremark
        {
            get { return this.Items["vremark"]; }
        }     

        /// <summary>
        /// irecordid is lower-case here, whereas hr_ht_secret and others use iRecordID, and each
        /// class supplies its own literal.
        /// </summary>
        public EntityItem irecordid
        {
            get { return this.Items["irecordid"]; }
        }     

        public EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }     

        public EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }     

        public EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }     

        public EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }     

        /// <summary>
        /// rDemandType is the last property but, like the rest, is a direct keyed lookup with no
        /// default value supplied by this class.
        /// </summary>
        public EntityItem rDemandType
        {
            get { return this.Items["rDemandType"]; }
        }     

		#endregion
	}
}
