/*
 * Marks a five-entry EntityManaged record as [Serializable] and exposes uRecordId, cCode,
 * dRestDate, vRestName and rDateProperty as read-only properties. Each returns the Items entry
 * keyed by its own name.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable]
    public class hr_tm_RestDay : EntityManaged
    {
        public EntityItem uRecordId
        {
            get { return Items["uRecordId"];}
        }
        public EntityItem cCode
        {
            get { return Items["cCode"];}
        }
        public EntityItem dRestDate
        {
            get { return Items["dRestDate"];}
        }
        public EntityItem vRestName
        {
            get { return Items["vRestName"];}
        }
        public EntityItem rDateProperty
        {
            get { return Items["rDateProperty"];}
        }
    }
}
