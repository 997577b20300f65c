/*
 * Exposes ten items of an EntityManaged record, with each getter indexing the inherited Items by
 * its own property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class HR_BD_RPT_RESULTDATA : EntityManaged
    {
        public EntityItem iRptCode { get { return Items["iRptCode"]; } }
        public EntityItem vUnit { get { return Items["vUnit"]; } }
        public EntityItem dtStatDate { get { return Items["dtStatDate"]; } }
        public EntityItem iRow { get { return Items["iRow"]; } }
        public EntityItem iCol { get { return Items["iCol"]; } }
        public EntityItem vResultValue { get { return Items["vResultValue"]; } }
        /// <summary>
        /// bIsGather and bCanGather are distinct keys read independently, and nothing here ties one
        /// value to the other.
        /// </summary>
        public EntityItem bIsGather { get { return Items["bIsGather"]; } }
        public EntityItem bCanGather { get { return Items["bCanGather"]; } }
        public EntityItem iDataType { get { return Items["iDataType"]; } }
        public EntityItem iDividedBy { get { return Items["iDividedBy"]; } }
    }
}
