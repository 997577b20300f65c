/*
 * Wraps one entity's stored fields as read-only EntityItem properties, each fetched from
 * base.Items by a key equal to the property name. Neither this class nor its properties hold state
 * of their own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_QueryItem2 : EntityManaged 
    { 
        #region Properties
        public EntityItem  iDirID
        {
            get
            {
             return base.Items["iDirID"];
            }
        }
        /// <summary>
        /// The key is spelled vFiterName, the same as the property. Code that looks the entry up
        /// directly by another spelling would address a different key.
        /// </summary>
        public EntityItem  vFiterName
        {
            get
            {
             return base.Items["vFiterName"];
            }
        }
        public EntityItem  vClsCode
        {
            get
            {
             return base.Items["vClsCode"];
            }
        }
        /// <summary>
        /// This entity uses the key cSubID, whereas HR_BD_Alert and HR_BD_AnalyItem use vSubID. The
        /// two spellings are distinct keys.
        /// </summary>
        public EntityItem  cSubID
        {
            get
            {
             return base.Items["cSubID"];
            }
        }
        public EntityItem  cUserID
        {
            get
            {
             return base.Items["cUserID"];
            }
        }
        public EntityItem  iShared
        {
            get
            {
             return base.Items["iShared"];
            }
        }
        public EntityItem  iXmlID
        {
            get
            {
             return base.Items["iXmlID"];
            }
        }
        public EntityItem  vTableCode
        {
            get
            {
             return base.Items["vTableCode"];
            }
        }
        /// <summary>
        /// iJoinMethod, vExpression and iSetType are read independently. How the expression is
        /// combined is not decided here.
        /// </summary>
        public EntityItem  iJoinMethod
        {
            get
            {
             return base.Items["iJoinMethod"];
            }
        }
        public EntityItem  vExpression
        {
            get
            {
             return base.Items["vExpression"];
            }
        }
        public EntityItem  iSetType
        {
            get
            {
             return base.Items["iSetType"];
            }
        }
        public EntityItem  bRepeat
        {
            get
            {
             return base.Items["bRepeat"];
            }
        }
        #endregion
    }
}
