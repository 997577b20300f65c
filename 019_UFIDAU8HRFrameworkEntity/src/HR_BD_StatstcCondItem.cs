/*
 * Exposes fifteen items of an EntityManaged record, with each getter indexing the inherited Items
 * by a literal key equal to its property name. Its Left, Mid and Right keys use a c prefix, where
 * HR_BD_RPT_BASECONDITEM uses v or i prefixes for similarly suffixed items.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_StatstcCondItem : EntityManaged
    {
        public EntityItem iStatstcID { get { return Items["iStatstcID"]; } }
        public EntityItem iItemID { get { return Items["iItemID"]; } }
        /// <summary>
        /// Both this key and its property name are all lower case, unlike the other i-prefixed keys
        /// in this class.
        /// </summary>
        public EntityItem idirid { get { return Items["idirid"]; } }
        public EntityItem cTableName { get { return Items["cTableName"]; } }
        public EntityItem cFieldName { get { return Items["cFieldName"]; } }
        public EntityItem cFieldDesc { get { return Items["cFieldDesc"]; } }
        public EntityItem cFieldDataType { get { return Items["cFieldDataType"]; } }
        public EntityItem cLeftFunc { get { return Items["cLeftFunc"]; } }
        public EntityItem cLeftRtnType { get { return Items["cLeftRtnType"]; } }
        public EntityItem cLeftDescription { get { return Items["cLeftDescription"]; } }
        /// <summary>
        /// cMidOper and cMidDesc sit between the cLeft and cRight groups. This differs from
        /// HR_BD_RPT_BASECONDITEM, whose vMidOper has no description key.
        /// </summary>
        public EntityItem cMidOper { get { return Items["cMidOper"]; } }
        public EntityItem cMidDesc { get { return Items["cMidDesc"]; } }
        public EntityItem cRightFunc { get { return Items["cRightFunc"]; } }
        public EntityItem cRightValue { get { return Items["cRightValue"]; } }
        public EntityItem cRightDesc { get { return Items["cRightDesc"]; } }
    }
}
