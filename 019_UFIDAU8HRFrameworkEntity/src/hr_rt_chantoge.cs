/*
 * Wraps fifteen entries of an EntityManaged record as read-only properties, each returning the
 * EntityItem that the inherited Items collection holds under the property's own name. No state,
 * caching or validation is added.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_rt_chantoge : EntityManaged
    {
        public EntityItem pk_hr_rt_chantoge
        {
            get { return Items["pk_hr_rt_chantoge"];}
        }
        public EntityItem cChanCode
        {
            get { return Items["cChanCode"];}
        }
        /// <summary>
        /// cBusinessId is also a key in hr_rt_abilwork; the two classes read it from separate Items
        /// collections, and nothing in either links them.
        /// </summary>
        public EntityItem cBusinessId
        {
            get { return Items["cBusinessId"];}
        }
        public EntityItem dTogeDate
        {
            get { return Items["dTogeDate"];}
        }
        public EntityItem rAdMode
        {
            get { return Items["rAdMode"];}
        }
        public EntityItem nChanFee
        {
            get { return Items["nChanFee"];}
        }
        public EntityItem vEffect
        {
            get { return Items["vEffect"];}
        }
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"];}
        }
        public EntityItem bLastFlag
        {
            get { return Items["bLastFlag"];}
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"];}
        }
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"];}
        }
        /// <summary>
        /// vfilepath and vfilepathqpb are distinct keys looked up independently, so reading one
        /// never touches the other.
        /// </summary>
        public EntityItem vfilepath
        {
            get { return Items["vfilepath"];}
        }
        public EntityItem vfilepathqpb
        {
            get { return Items["vfilepathqpb"];}
        }
        public EntityItem iResponseNum
        {
            get { return Items["iResponseNum"];}
        }
        public EntityItem iEmployNum
        {
            get { return Items["iEmployNum"];}
        }


    }
}
