/*
 * Builds empty data sets for new engineering-change documents. Each method creates a typed data
 * set and adds one new row to its main table. The BOM and routing methods also record the type
 * byte on that row, and add a child row that reuses the main row's id and gets a fresh GUID string
 * as AutoId, so each returned set holds a linked header and child pair.
 */
using System;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.ECN.UIP
{
    class EcnNewProcess
    {
        /// <summary>
        /// 创建一个新的工程变更申请
        /// </summary>
        public static EcnApplyDs NewEcnApplyEmpty(IContextContainer aCaller)
        {
            // NewEcnApplyRow only creates the row; AddEcnApplyRow is what puts it into the table.
            EcnApplyDs _ds = new EcnApplyDs();
            EcnApplyDs.EcnApplyRow _drNew = _ds.EcnApply.NewEcnApplyRow();
            _ds.EcnApply.AddEcnApplyRow(_drNew);
            return _ds;
        }

        /// <summary>
        /// 创建一个新的工程变更单
        /// </summary>
        public static EcnNoteDs NewEcnNoteEmpty(IContextContainer aCaller)
        {
            EcnNoteDs _ds = new EcnNoteDs();
            EcnNoteDs.EcnNoteRow _drNew = _ds.EcnNote.NewEcnNoteRow();
            _ds.EcnNote.AddEcnNoteRow(_drNew);
            return _ds;
        }

        /// <summary>
        /// 创建一个新的物料清单
        /// </summary>
        /// <param name="aCaller">调用者</param>
        /// <param name="type">用于指明BOM的类型(BomType)</param>
        public static StandardBomDs NewEcnBomEmpty(IContextContainer aCaller, byte type)
        {
            StandardBomDs _ds = new StandardBomDs();
            StandardBomDs.StandardBomRow _drNew = _ds.StandardBom.NewStandardBomRow();
            // The BOM type is set before the row is added to the table.
            _drNew.BomType = type;
            _ds.StandardBom.AddStandardBomRow(_drNew);
            StandardBomDs.BomParentRow _drParent = _ds.BomParent.NewBomParentRow();
            // The parent row takes whatever BomId the new BOM row received when it was created,
            // which links the two rows.
            _drParent.BomId = _drNew.BomId;
            // Every call generates a new random GUID, so AutoId values differ between calls.
            _drParent.AutoId = Guid.NewGuid().ToString();
            _ds.BomParent.AddBomParentRow(_drParent);
            return _ds;
        }

        /// <summary>
        /// 创建一个新的工艺路线
        /// </summary>
        /// <param name="aCaller">调用者</param>
        /// <param name="type">用于指定工艺线路的类型(RountingType)</param>
        public static PRoutingDs NewEcnProutingEmpty(IContextContainer aCaller, byte type)
        {
            PRoutingDs _ds = new PRoutingDs();
            PRoutingDs.ProutingRow _drNew = _ds.Prouting.NewProutingRow();
            // The routing type is stored before the row is added.
            _drNew.RountingType = type;
            _ds.Prouting.AddProutingRow(_drNew);
            PRoutingDs.ProutingPartRow _drPart = _ds.ProutingPart.NewProutingPartRow();
            // The part row copies the new routing row's PRoutingId to link to it, and gets a fresh
            // GUID string as its AutoId.
            _drPart.PRoutingId = _drNew.PRoutingId;
            _drPart.AutoId = Guid.NewGuid().ToString();
            _ds.ProutingPart.AddProutingPartRow(_drPart);
            return _ds;
        }
    }
}
