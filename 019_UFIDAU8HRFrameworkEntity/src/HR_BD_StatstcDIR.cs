/*
 * Exposes iDirID, cDescription and iParentID of an EntityManaged record as read-only properties,
 * each fetched from the inherited Items collection by a literal key that matches the property
 * name.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_StatstcDIR : EntityManaged
    {
        public EntityItem iDirID
        {
            get { return this.Items["iDirID"]; }
        }
        public EntityItem cDescription
        {
            get { return this.Items["cDescription"]; }
        }
        public EntityItem iParentID
        {
            get { return this.Items["iParentID"]; }
        }
    }
}
