/*
 * Exposes four items of one entity as read-only properties. Each getter passes its literal key to
 * the inherited Items indexer on every call, and the class neither caches nor sets anything.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    public class HR_BD_RPT_BASESUBCONDDIR : EntityManaged {
        public EntityItem iDirID { 
            get { return this.Items["iDirID"]; } 
        } 
        public EntityItem vDirName { 
            get { return this.Items["vDirName"]; } 
        } 
        public EntityItem iParentID { 
            get { return this.Items["iParentID"]; } 
        } 
        public EntityItem vClsCode { 
            get { return this.Items["vClsCode"]; } 
        } 
    }
}
