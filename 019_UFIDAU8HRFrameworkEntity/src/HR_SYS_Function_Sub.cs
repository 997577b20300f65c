/*
 * Four get-only properties map to keys of the same spelling in the inherited Items collection.
 * Each access repeats the lookup, and the class adds no state or behavior of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    public class HR_SYS_Function_Sub : EntityManaged {
        public EntityItem cSub_ID { 
            get { return this.Items["cSub_ID"]; } 
        } 
        public EntityItem cAuth_ID { 
            get { return this.Items["cAuth_ID"]; } 
        } 
        public EntityItem vCode { 
            get { return this.Items["vCode"]; } 
        } 
        public EntityItem vClsCode { 
            get { return this.Items["vClsCode"]; } 
        } 
    }
}
