/*
 * Exercises the UIP data view wrappers around CRM view entities. An entity structure routes
 * property writes through a cancellable changing event. An entity table adds, inserts, deletes and
 * fills rows over a plain list, creating each row from the type it was given. Property names match
 * without regard to case, and after screen edits the entity reads as dirty.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.Framework.UIP.Model;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Part 102: view entities adapted to the UIP data view, as the controllers build them.</summary>
    public class DataViewTests
    {
        [Fact]
        public void ScreenEditsGoThroughTheHandlerAndMarkTheRecordDirty()
        {
            OpptHeaderViewData header = new OpptHeaderViewData();
            EntityStructure structure = new EntityStructure(header);
            ArrayList seen = new ArrayList();
            // The handler records every proposed change and cancels the one whose value is
            // "refused", so that property must stay null.
            structure.PropertyChanging += (sender, e) =>
            {
                seen.Add(e.Name + "=" + e.NewValue);
                if ((string)e.NewValue == "refused") e.Cancel = true;
            };
            DataView view = new DataView();
            view.AddStructure("HeadData", structure);

            // The upper-case name still reaches cOppName, so lookup ignores case; the read-back at
            // the end uses lower case as well.
            view.GetStructure("HeadData").SetProperty("COPPNAME", "Big deal");
            view.GetStructure("HeadData").SetProperty("cOppCode", "refused");
            // WriteProperty sets the value without raising PropertyChanging, which is why seen
            // holds only two entries.
            structure.WriteProperty("cDepCode", "D1");

            Assert.Equal("Big deal", header.cOppName);
            Assert.Null(header.cOppCode);
            Assert.Equal("D1", header.cDepCode);
            Assert.Equal(new[] { "COPPNAME=Big deal", "cOppCode=refused" }, seen.ToArray());
            Assert.Equal("true", header[EntityBaseName.Dirty]);
            Assert.Equal("Big deal", view.GetStructure("HeadData").GetPropertyAsString("coppname"));
        }

        [Fact]
        public void TableRowsAreAddedDeletedAndTypedByTheEntity()
        {
            ArrayList rows = new ArrayList();
            EntityTable table = new EntityTable(rows, typeof(OpptDetailViewData));
            // Cancels a delete only when one row is left, so of the two deletes below only the
            // first takes effect.
            table.RowChanging += (sender, e) => { if (e.RowAction == RowActionEnum.Delete && rows.Count == 1) e.Cancel = true; };

            table.AddRow();
            table.InsertRow(0);
            // Row 1 is the row from AddRow, pushed down by the insert at 0. The first delete
            // removes the inserted row, which moves this one to row 0.
            table.SetProperty(1, "mInvIntendSaleroom", "3.5");
            table.DeleteRow(0);
            table.DeleteRow(0);

            Assert.Equal(1, table.RowCount);
            Assert.Equal("3.5", table.GetPropertyAsString(0, "mInvIntendSaleroom"));
            // An unset string property reads back as an empty string, not null.
            Assert.Equal(string.Empty, table.GetPropertyAsString(0, "cInvCode"));
            // A table given no row type cannot create a row, so AddRow throws.
            Assert.Throws<InvalidOperationException>(() => new EntityTable(rows, null).AddRow());
        }

        /// <summary>
        /// A type with one public field and no dirty property, so the table is shown to work over a
        /// plain class too.
        /// </summary>
        public class PlainRow
        {
            public string cInvCode;
        }

        [Fact]
        public void RowsOfAPlainFieldMappedTypeAreAddedWithoutADirtyFlag()
        {
            ArrayList rows = new ArrayList();
            EntityTable table = new EntityTable(rows, typeof(PlainRow));

            table.AddRow();
            table.InsertRow(0);
            table.SetProperty(1, "cInvCode", "I1");

            Assert.Equal(2, table.RowCount);
            Assert.Equal("I1", ((PlainRow)rows[1]).cInvCode);
        }
    }

    /// <summary>
    /// The key under which an entity's dirty flag is read through its indexer.
    /// </summary>
    internal static class EntityBaseName
    {
        public const string Dirty = "SELSARO.U8.CRM.Entity.DirtyProperty";
    }
}
