/*
 * Opens the FC01004_ResException card the way the entry screen does, handing it a Resource and a
 * row index through InitEntryData, then pages, deletes and closes it. TwoWorkCentres gives a
 * resource with two work-centre rows, each holding one capacity exception, so a deletion shows up
 * in just one of them.
 */
using System.Collections;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using Xunit;

namespace SF.Tests
{
    /// <summary>A resource's capacity exceptions card (FC01004_ResException), paged and deleted as the user does it.</summary>
    public class EntryPagingTests
    {
        private static Resource TwoWorkCentres()
        {
            ResourceDs ds = new ResourceDs();
            ResourceDs.ResourceRow res = ds.Resource.NewResourceRow();
            res.ResCode = "R01";
            ds.Resource.AddResourceRow(res);
            for (int wcId = 1; wcId <= 2; wcId++)
            {
                ResourceDs.ResQtyRow wc = ds.ResQty.NewResQtyRow();
                wc.ResId = res.ResId;
                wc.WcId = wcId;
                wc.Qty = 2m;
                wc.CrpFlag = true;
                ds.ResQty.AddResQtyRow(wc);
            }
            ds.AcceptChanges();
            Resource resource = new Resource(ds);
            // One exception per work centre, so each list starts with a count of 1.
            resource.ResQtys[0].ResExceptions.Insert(0);
            resource.ResQtys[1].ResExceptions.Insert(0);
            return resource;
        }

        private static FC01004_ResException Open(Resource resource, int row)
        {
            FC01004_ResException card = new FC01004_ResException();
            Hashtable data = new Hashtable();
            data["ResourceEntity"] = resource;
            // Row picks which work-centre row the card shows first.
            data["Row"] = row;
            card.InitEntryData(data);
            return card;
        }

        [Fact]
        public void AnExceptionIsDeletedFromTheWorkCentreShownAfterPaging()
        {
            Resource resource = TwoWorkCentres();
            FC01004_ResException card = Open(resource, 0);
            // After LoadNext the card shows the second work centre, so DeleteDetail(0) must remove
            // that centre's exception and leave the first centre's one.
            card.LoadNext();
            card.DeleteDetail(0);
            Assert.Equal(1, resource.ResQtys[0].ResExceptions.Count);
            Assert.Equal(0, resource.ResQtys[1].ResExceptions.Count);
        }

        [Fact]
        public void AfterDeletingAWorkCentreTheCardClosesWithOkAndTakesANewOne()
        {
            Resource resource = TwoWorkCentres();
            FC01004_ResException card = Open(resource, 1);
            // After Delete, QueryClose(true, …) must return true, and New must still work on the
            // same resource, leaving two work centres in its list.
            card.Delete();
            object data;
            Assert.True(card.QueryClose(true, out data));
            card.New();
            Assert.Equal(2, resource.ResQtys.Count);
        }
    }
}
