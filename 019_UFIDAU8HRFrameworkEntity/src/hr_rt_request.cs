/*
 * Combines a parent entity with a child collection: a constant ID, an ArrayList of sub-entities
 * reached through SubEntitySets, and sixteen get-only item properties that pass their names to the
 * inherited Items indexer. Neither the collection nor the items are cached here; each access
 * repeats the base-class lookup.
 */
using System;
using System.Collections;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    [Serializable()]
    public class hr_rt_request : EntityManaged {
        /// <summary>
        /// ID is fixed to the literal hr_rt_request, one character short of the sub-entity set key
        /// that Requests uses.
        /// </summary>
        public override string ID {
            get { return "hr_rt_request"; }
        }

        /// <summary>
        /// Requests indexes SubEntitySets with hr_rt_requests and returns that set's Entitys list.
        /// The trailing s makes this key distinct from ID, so the two literals are not
        /// interchangeable. The ArrayList is untyped, so callers cast each element themselves.
        /// </summary>
        public ArrayList Requests { get { return SubEntitySets["hr_rt_requests"].Entitys; } }
        public EntityItem pk_hr_rt_request { 
            get { return this.Items["pk_hr_rt_request"]; } 
        } 
        public EntityItem cBusinessId { 
            get { return this.Items["cBusinessId"]; } 
        } 
        public EntityItem cBillNo { 
            get { return this.Items["cBillNo"]; } 
        } 
        public EntityItem vReqName { 
            get { return this.Items["vReqName"]; } 
        } 
        public EntityItem dMakeDate { 
            get { return this.Items["dMakeDate"]; } 
        } 
        public EntityItem cMaker { 
            get { return this.Items["cMaker"]; } 
        } 
        public EntityItem cVerifier { 
            get { return this.Items["cVerifier"]; } 
        } 
        public EntityItem dVerifyDate { 
            get { return this.Items["dVerifyDate"]; } 
        } 
        public EntityItem vVerifyNote { 
            get { return this.Items["vVerifyNote"]; } 
        } 
        public EntityItem cInvalider { 
            get { return this.Items["cInvalider"]; } 
        } 
        public EntityItem vMemo { 
            get { return this.Items["vMemo"]; } 
        } 
        public EntityItem dAbateDate { 
            get { return this.Items["dAbateDate"]; } 
        } 
        public EntityItem cReqPerCode { 
            get { return this.Items["cReqPerCode"]; } 
        } 
        public EntityItem cReqDepCode { 
            get { return this.Items["cReqDepCode"]; } 
        } 
        public EntityItem hrts { 
            get { return this.Items["hrts"]; } 
        } 
        public EntityItem rDemandType { 
            get { return this.Items["rDemandType"]; } 
        } 
    }
}
