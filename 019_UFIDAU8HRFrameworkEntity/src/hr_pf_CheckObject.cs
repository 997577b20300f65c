/*
 * Exposes the entries of one hr_pf_CheckObject entity as named properties over the inherited Items
 * collection, and pins its ID to a fixed string. Each getter does one indexer lookup with a
 * literal key matching the property name. Nothing is cached, so every read goes back to the
 * collection.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using UFIDA.U8.HR.Framework.EM;

    
    public class hr_pf_CheckObject : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// Replaces the inherited ID with a literal equal to the class name, so renaming the class
        /// leaves this string unchanged. The sibling entities shown here do not override ID and so
        /// return whatever the base type gives.
        /// </summary>
        public override string ID
        {
            get
            {
                return "hr_pf_CheckObject";
            }
        }
        public EntityItem PK_hr_pf_CheckObject
        {
            get { return this.Items["PK_hr_pf_CheckObject"]; }
        }

        public EntityItem fk_PK_hr_pf_PfTable
        {
            get { return this.Items["fk_PK_hr_pf_PfTable"]; }
        }
        public EntityItem rPerson
        {
            get { return this.Items["rPerson"]; }
        }
        public EntityItem cDepCode
        {
            get { return this.Items["cDepCode"]; }
        }
        public EntityItem rPrincipal
        {
            get { return this.Items["rPrincipal"]; }
        }
        public EntityItem bReleaseState
        {
            get { return this.Items["bReleaseState"]; }
        }
        public EntityItem bAuditState
        {
            get { return this.Items["bAuditState"]; }
        }

        public EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }
        public EntityItem rDptCheckPsn
        {
            get { return this.Items["rDptCheckPsn"]; }
        }
        public EntityItem nStatus2
        {
            get { return this.Items["nStatus2"]; }
        }
        public EntityItem vStatus1
        {
            get { return this.Items["vStatus1"]; }
        }
        public EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }
        public EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }
        /// <summary>
        /// nObjectState is the last key and sits apart from bReleaseState and bAuditState. Reading
        /// any of these keys returns only its own entry, and nothing in this class links one state
        /// key to another.
        /// </summary>
        public EntityItem nObjectState
        {
            get { return this.Items["nObjectState"]; }
        }
    }
}
