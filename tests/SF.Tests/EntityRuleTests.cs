/*
 * Builds shop-floor entities straight from typed DataSets, with no database, and checks the rules
 * their property setters enforce. OneResource makes one resource with one work-centre quantity row
 * flagged for capacity planning, then accepts the changes so each test starts from unchanged rows.
 * A rejected value throws CheckException carrying an error number, and the old value stays in
 * place.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using Xunit;

namespace SF.Tests
{
    /// <summary>The rules of the shop-floor entities that need no archive lookup.</summary>
    public class EntityRuleTests
    {
        private static Resource OneResource(decimal qty)
        {
            ResourceDs ds = new ResourceDs();
            ResourceDs.ResourceRow res = ds.Resource.NewResourceRow();
            res.ResCode = "R01";
            ds.Resource.AddResourceRow(res);
            ResourceDs.ResQtyRow wc = ds.ResQty.NewResQtyRow();
            // ResId is read after AddResourceRow, so the quantity row is linked to the key the
            // added resource row holds.
            wc.ResId = res.ResId;
            wc.WcId = 1;
            wc.Qty = qty;
            wc.CrpFlag = true;
            ds.ResQty.AddResQtyRow(wc);
            // AcceptChanges marks every row unchanged before the Resource entity wraps the set.
            ds.AcceptChanges();
            return new Resource(ds);
        }

        [Fact]
        public void ACapacityExceptionMayNotTakeMoreUnitsThanTheWorkCentreHas()
        {
            // the exception's change goes up through its collection to the work centre row, which checks it
            ResQty wc = OneResource(3m).ResQtys[0];
            ResException exception = wc.ResExceptions.Insert(0);
            // -3 uses up all three units of the work centre, which is still allowed.
            exception.ResQty = -3m;
            // -4 would take four units from a centre that has 3, so the setter throws -1020107 and
            // keeps -3.
            CheckException e = Assert.Throws<CheckException>(() => exception.ResQty = -4m);
            Assert.Equal(-1020107, e.ErrorNo);
            Assert.Equal(-3m, exception.ResQty);
            // The new exception carries the key of the work-centre row it was inserted under.
            Assert.Equal(wc.WcResId, exception.WcResId);
        }

        [Fact]
        public void ClearingTheCapacityFlagDropsTheExceptions()
        {
            ResQty wc = OneResource(2m).ResQtys[0];
            wc.ResExceptions.Insert(0);
            wc.ResExceptions.Insert(1);
            // Clearing IsCrp removes both exceptions from the list, so the count drops from 2 to
            // 0.
            wc.IsCrp = false;
            Assert.Equal(0, wc.ResExceptions.Count);
        }

        [Fact]
        public void AResourceIsDeletedWithItsQuantitiesAndExceptions()
        {
            Resource res = OneResource(2m);
            res.ResQtys[0].ResExceptions.Insert(0);
            ResourceDs ds = (ResourceDs)res.DataObject;
            // Delete takes the resource row, its quantity row and the exception out of the current
            // rows. Select with CurrentRows leaves out rows marked deleted.
            res.Delete();
            Assert.Equal(0, ds.Resource.Select(null, null, System.Data.DataViewRowState.CurrentRows).Length);
            Assert.Equal(0, ds.ResQty.Select(null, null, System.Data.DataViewRowState.CurrentRows).Length);
            Assert.Equal(0, ds.ResException.Select(null, null, System.Data.DataViewRowState.CurrentRows).Length);
        }

        [Fact]
        public void ASamplingRateLiesFromZeroUpToButNotIncludingAHundred()
        {
            OperationDs ds = new OperationDs();
            OperationDs.OperationInspRow row = ds.OperationInsp.NewOperationInspRow();
            ds.OperationInsp.AddOperationInspRow(row);
            OperationInsp insp = new OperationInsp("OperationInsp", row);
            insp.DtRate = 99.9m;
            // 99.9 is accepted, but 100 is rejected and the rate stays 99.9, so the upper bound is
            // excluded.
            Assert.Throws<CheckException>(() => insp.DtRate = 100m);
            Assert.Equal(99.9m, insp.DtRate);
        }

        [Fact]
        public void AnOperationInspectedOnReceiptPassesOnlyWhatPassedInspection()
        {
            OperationDs ds = new OperationDs();
            OperationDs.OperationInspRow row = ds.OperationInsp.NewOperationInspRow();
            ds.OperationInsp.AddOperationInspRow(row);
            OperationInsp insp = new OperationInsp("OperationInsp", row);
            insp.OpTransType = EnumOpTranslateType.QTD;
            insp.QTMethod = EnumQTMethod.IQ;
            // Choosing inspection method IQ after transfer type QTD turns the transfer type into
            // NeedAfterPass.
            Assert.Equal(EnumOpTranslateType.NeedAfterPass, insp.OpTransType);
        }

        [Fact]
        public void AnOperationTransferOnOneOperationMayNotMoveTheQuantityOfTheStateItLeaves()
        {
            OpTransformDs ds = new OpTransformDs();
            OpTransformDs.OpTransformRow row = ds.OpTransform.NewOpTransformRow();
            // Equal MoRoutingDId and InMoRoutingDId keep the transfer on one operation; in state
            // QUALITY it leaves the qualified quantity, which is 2.
            row.MoRoutingDId = 5;
            row.InMoRoutingDId = 5;
            row.TransformType = (int)EnumTransformType.FORWARD_TRANSFERRED;
            row.OpStatus = (int)EnumOpStatus.QUALITY;
            row.QualifiedQty = 2m;
            row.DeclareQty = 0m;
            row.MachiningQty = 0m;
            row.RefusedQty = 0m;
            row.ScrapQty = 0m;
            ds.OpTransform.AddOpTransformRow(row);
            OpTransform transfer = new OpTransform(ds);
            transfer.IsAuto = true;
            // Raising QualifiedQty from 2 to 3 is refused with -1014023, and the value stays 2.
            CheckException e = Assert.Throws<CheckException>(() => transfer.QualifiedQty = 3m);
            Assert.Equal(-1014023, e.ErrorNo);
            Assert.Equal(2m, transfer.QualifiedQty);
        }
    }
}
