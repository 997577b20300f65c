/*
 * Exposes the items of one EntityManaged record, with each getter indexing the inherited Items by
 * a literal key equal to its property name. After the two id items, the properties fall into a
 * vLeft/iLeft group, a single vMidOper, and a vRight/iRight group.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_BASECONDITEM : EntityManaged
    {
        public EntityItem iCondId { get { return Items["iCondId"]; } }
        public EntityItem iItemId { get { return Items["iItemId"]; } }
        /// <summary>
        /// The six keys from here through iLeftRtnType each have a Right-side twin with the same
        /// suffix further down. Adding an item to one side does not add it to the other.
        /// </summary>
        public EntityItem vLeftTableName { get { return Items["vLeftTableName"]; } }
        public EntityItem vLeftFieldName { get { return Items["vLeftFieldName"]; } }
        public EntityItem vLeftFieldDesc { get { return Items["vLeftFieldDesc"]; } }
        public EntityItem iLeftFieldDataType { get { return Items["iLeftFieldDataType"]; } }
        public EntityItem vLeftFunc { get { return Items["vLeftFunc"]; } }
        public EntityItem iLeftRtnType { get { return Items["iLeftRtnType"]; } }
        public EntityItem vLeftDescription { get { return Items["vLeftDescription"]; } }
        public EntityItem vMidOper { get { return Items["vMidOper"]; } }
        /// <summary>
        /// vRightValue and vRightDesc have no Left counterpart, and vLeftDescription has no Right
        /// one, so the two sides are not fully symmetric.
        /// </summary>
        public EntityItem vRightValue { get { return Items["vRightValue"]; } }
        public EntityItem vRightDesc { get { return Items["vRightDesc"]; } }
        public EntityItem vRightTableName { get { return Items["vRightTableName"]; } }
        public EntityItem vRightFieldName { get { return Items["vRightFieldName"]; } }
        public EntityItem vRightFieldDesc { get { return Items["vRightFieldDesc"]; } }
        public EntityItem iRightFieldDataType { get { return Items["iRightFieldDataType"]; } }
        public EntityItem vRightFunc { get { return Items["vRightFunc"]; } }
        public EntityItem iRightRtnType { get { return Items["iRightRtnType"]; } }
    }
}
