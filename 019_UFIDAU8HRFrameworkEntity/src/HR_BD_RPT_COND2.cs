/*
 * Exposes fifteen items of one EntityManaged record through read-only getters that index the
 * inherited Items by their own names. The class stores nothing, so reading a property twice
 * performs two lookups. This class also offers no way to replace an item.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_COND2 : EntityManaged
    {
        /// <summary>
        /// The keys iRptCode, iRow and iCol are spelled the same as in HR_BD_RPT_RESULTDATA, but
        /// each class reads them from its own instance's Items.
        /// </summary>
        public EntityItem iRptCode { get { return Items["iRptCode"]; } }
        public EntityItem iRow { get { return Items["iRow"]; } }
        public EntityItem iCol { get { return Items["iCol"]; } }
        public EntityItem iType { get { return Items["iType"]; } }
        public EntityItem iTargetRow { get { return Items["iTargetRow"]; } }
        public EntityItem iTargetCol { get { return Items["iTargetCol"]; } }
        public EntityItem vXml { get { return Items["vXml"]; } }
        public EntityItem vStatContent { get { return Items["vStatContent"]; } }
        public EntityItem iStatWay { get { return Items["iStatWay"]; } }
        public EntityItem iDigit { get { return Items["iDigit"]; } }
        public EntityItem iHisType { get { return Items["iHisType"]; } }
        public EntityItem iHisCount { get { return Items["iHisCount"]; } }
        public EntityItem iJoinMethod { get { return Items["iJoinMethod"]; } }
        public EntityItem vExpression { get { return Items["vExpression"]; } }
        public EntityItem bRepeat { get { return Items["bRepeat"]; } }
    }
}
