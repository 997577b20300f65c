/*
 * Gives typed access to one entity's stored fields through read-only properties, each returning
 * base.Items under a key identical to the property name. The items are laid out as three
 * identifying keys, a group prefixed Left, a single vMidOper entry, and a group prefixed Right.
 * Nothing in the class evaluates or validates them.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_CONDITEM : EntityManaged 
    { 
        #region Properties
        /// <summary>
        /// iRptCode, iCondId and iItemId are separate entries, and no combined key is formed from
        /// them here.
        /// </summary>
        public EntityItem  iRptCode
        {
            get
            {
             return base.Items["iRptCode"];
            }
        }
        public EntityItem  iCondId
        {
            get
            {
             return base.Items["iCondId"];
            }
        }
        public EntityItem  iItemId
        {
            get
            {
             return base.Items["iItemId"];
            }
        }
        /// <summary>
        /// The Left group runs from vLeftTableName to vLeftDescription. Each entry is looked up on
        /// its own, with no check that the table, field, data type and function agree.
        /// </summary>
        public EntityItem  vLeftTableName
        {
            get
            {
             return base.Items["vLeftTableName"];
            }
        }
        public EntityItem  vLeftFieldName
        {
            get
            {
             return base.Items["vLeftFieldName"];
            }
        }
        public EntityItem  vLeftFieldDesc
        {
            get
            {
             return base.Items["vLeftFieldDesc"];
            }
        }
        public EntityItem  iLeftFieldDataType
        {
            get
            {
             return base.Items["iLeftFieldDataType"];
            }
        }
        public EntityItem  vLeftFunc
        {
            get
            {
             return base.Items["vLeftFunc"];
            }
        }
        public EntityItem  iLeftRtnType
        {
            get
            {
             return base.Items["iLeftRtnType"];
            }
        }
        public EntityItem  vLeftDescription
        {
            get
            {
             return base.Items["vLeftDescription"];
            }
        }
        /// <summary>
        /// vMidOper is a plain stored item that sits between the two groups, and the class does not
        /// restrict its value.
        /// </summary>
        public EntityItem  vMidOper
        {
            get
            {
             return base.Items["vMidOper"];
            }
        }
        /// <summary>
        /// The Right group is not a mirror of the Left one. It adds vRightValue, and its
        /// description key is vRightDesc where the Left group uses vLeftDescription. Code that
        /// builds Right keys by swapping the prefix of a Left key will therefore miss these
        /// entries.
        /// </summary>
        public EntityItem  vRightValue
        {
            get
            {
             return base.Items["vRightValue"];
            }
        }
        public EntityItem  vRightDesc
        {
            get
            {
             return base.Items["vRightDesc"];
            }
        }
        public EntityItem  vRightTableName
        {
            get
            {
             return base.Items["vRightTableName"];
            }
        }
        public EntityItem  vRightFieldName
        {
            get
            {
             return base.Items["vRightFieldName"];
            }
        }
        public EntityItem  vRightFieldDesc
        {
            get
            {
             return base.Items["vRightFieldDesc"];
            }
        }
        public EntityItem  iRightFieldDataType
        {
            get
            {
             return base.Items["iRightFieldDataType"];
            }
        }
        public EntityItem  vRightFunc
        {
            get
            {
             return base.Items["vRightFunc"];
            }
        }
        public EntityItem  iRightRtnType
        {
            get
            {
             return base.Items["iRightRtnType"];
            }
        }
        #endregion
    }
}
