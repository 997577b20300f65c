using System;
using SelsaRo.U8.CRM.Framework.Persistence;

namespace SelsaRo.U8.CRM.DO
{
    /// <summary>
    /// Base of the data objects: the row key (OID, a GUID string), the row's timestamp (ufts) that
    /// concurrent changes are detected by, and whether the row is new (no key yet).
    /// </summary>
    [Serializable]
    public class DataObject : IPersistEntity
    {
        private string oldOid;

        public string OID { get; set; }

        public byte[] ufts { get; set; }

        public virtual bool IsNew
        {
            get { return OID == null || OID.Trim().Length == 0; }
        }

        object IPersistEntity.PrimaryKey
        {
            get { return OID; }
            set { OID = value == null ? null : Convert.ToString(value); }
        }

        /// <summary>Gives a new row its key; a row that has one keeps it.</summary>
        public virtual void GenerateOID()
        {
            oldOid = OID;
            if (IsNew)
            {
                OID = Guid.NewGuid().ToString();
            }
        }

        public virtual void RestoreOID()
        {
            OID = oldOid;
        }
    }
}
