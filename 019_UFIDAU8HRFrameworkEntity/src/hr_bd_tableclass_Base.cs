/*
 * Gives get-only access to four keyed entity items, LocaleID among them. The inherited Items
 * indexer does all storage and lookup, keyed by each property's own name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    public class hr_bd_tableclass_Base : EntityManaged {
        public EntityItem id { 
            get { return this.Items["id"]; } 
        } 
        public EntityItem name { 
            get { return this.Items["name"]; } 
        } 
        public EntityItem memo { 
            get { return this.Items["memo"]; } 
        } 
        public EntityItem LocaleID { 
            get { return this.Items["LocaleID"]; } 
        } 
    }
}
