/*
 * Wraps one entity in eighteen get-only properties, each a thin getter that passes its own name as
 * the key to the inherited Items indexer. The class holds no state of its own, so every read goes
 * straight to the base collection and reflects what it holds at that moment.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    /// <summary>
    /// No Serializable attribute here. SerializableAttribute is not inherited, so marking the base
    /// alone would not make this type serializable.
    /// </summary>
    public class HR_BD_RPT_COND : EntityManaged {
        public EntityItem iRptCode { 
            get { return this.Items["iRptCode"]; } 
        } 
        public EntityItem iCondId { 
            get { return this.Items["iCondId"]; } 
        } 
        /// <summary>
        /// The keys irow and icol are all lower case, unlike iTargetRow and iTargetCol below. The
        /// literal string is what gets looked up, so keep each spelling exactly as written.
        /// </summary>
        public EntityItem irow { 
            get { return this.Items["irow"]; } 
        } 
        public EntityItem icol { 
            get { return this.Items["icol"]; } 
        } 
        public EntityItem iType { 
            get { return this.Items["iType"]; } 
        } 
        public EntityItem iTargetRow { 
            get { return this.Items["iTargetRow"]; } 
        } 
        public EntityItem iTargetCol { 
            get { return this.Items["iTargetCol"]; } 
        } 
        public EntityItem vExpression { 
            get { return this.Items["vExpression"]; } 
        } 
        public EntityItem iStatWay { 
            get { return this.Items["iStatWay"]; } 
        } 
        public EntityItem vSelTableCode { 
            get { return this.Items["vSelTableCode"]; } 
        } 
        public EntityItem vSelFieldCode { 
            get { return this.Items["vSelFieldCode"]; } 
        } 
        public EntityItem vSelFieldName { 
            get { return this.Items["vSelFieldName"]; } 
        } 
        public EntityItem iDigit { 
            get { return this.Items["iDigit"]; } 
        } 
        public EntityItem iHisType { 
            get { return this.Items["iHisType"]; } 
        } 
        public EntityItem iHisCount { 
            get { return this.Items["iHisCount"]; } 
        } 
        public EntityItem vSelFieldDataType { 
            get { return this.Items["vSelFieldDataType"]; } 
        } 
        public EntityItem vTargetDesc { 
            get { return this.Items["vTargetDesc"]; } 
        } 
        public EntityItem vFunc { 
            get { return this.Items["vFunc"]; } 
        } 
    }
}
