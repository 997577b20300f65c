/*
 * Exposes nineteen entries of an EntityManaged record as read-only properties. Each property
 * fetches its EntityItem from the inherited Items collection, using a string key spelled exactly
 * like the property name. The class keeps no state of its own: every read goes straight to Items
 * and returns whatever Items holds at that moment. Nothing here caches, validates or converts a
 * value.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QueryBusTypeField : EntityManaged
    {
        /// <summary>
        /// No setter is declared, so callers cannot replace the entry; they can only use the
        /// EntityItem that Items returns for this key.
        /// </summary>
        public EntityItem vBusTypeCode
        {
            get { return Items["vBusTypeCode"];}
        }
        public EntityItem LocaleID
        {
            get { return Items["LocaleID"];}
        }
        public EntityItem citemCode
        {
            get { return Items["citemCode"];}
        }
        public EntityItem vitemName
        {
            get { return Items["vitemName"];}
        }
        public EntityItem vdescription
        {
            get { return Items["vdescription"];}
        }
        public EntityItem iitemType
        {
            get { return Items["iitemType"];}
        }
        public EntityItem vReferenceObj
        {
            get { return Items["vReferenceObj"];}
        }
        public EntityItem bLastLevelFlag
        {
            get { return Items["bLastLevelFlag"];}
        }
        /// <summary>
        /// iitemLen and iitemDec are read independently; this class does not relate them to each
        /// other or to iitemType.
        /// </summary>
        public EntityItem iitemLen
        {
            get { return Items["iitemLen"];}
        }
        public EntityItem iitemDec
        {
            get { return Items["iitemDec"];}
        }
        public EntityItem bsysFlag
        {
            get { return Items["bsysFlag"];}
        }
        public EntityItem brecordFlag
        {
            get { return Items["brecordFlag"];}
        }
        public EntityItem bnullFlag
        {
            get { return Items["bnullFlag"];}
        }
        public EntityItem vDefault
        {
            get { return Items["vDefault"];}
        }
        public EntityItem bdelFlag
        {
            get { return Items["bdelFlag"];}
        }
        public EntityItem ishowOrder
        {
            get { return Items["ishowOrder"];}
        }
        /// <summary>
        /// bdefault and vDefault are separate keys that differ by more than letter case, so they
        /// read two distinct entries.
        /// </summary>
        public EntityItem bdefault
        {
            get { return Items["bdefault"];}
        }
        public EntityItem bDisplay
        {
            get { return Items["bDisplay"];}
        }
        public EntityItem vMemo
        {
            get { return Items["vMemo"];}
        }
        

    }
}
