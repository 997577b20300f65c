/*
 * Gives typed, read-only access to two keyed items, Code and Name, through the inherited Items
 * indexer, and marks the type serializable.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    [Serializable()]
    public class HR_CT999 : EntityManaged {
        public EntityItem Code { 
            get { return this.Items["Code"]; } 
        } 
        public EntityItem Name { 
            get { return this.Items["Name"]; } 
        } 
    }
}
