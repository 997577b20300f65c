using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>
    /// A voucher table of many rows (a detail): its typed items are the current rows in view order; a
    /// new item is added to the table when it is added (until then it can be filled or dropped).
    /// </summary>
    [Serializable]
    public abstract class EXDetailTable : UFDataTable, IEnumerable
    {
        protected EXDetailTable(object innerTable)
            : base(innerTable)
        {
        }

        protected EXDetailTable(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected EXDetailTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The typed item that shows a row view of this table.</summary>
        protected abstract UFDataRowView NewItem(object innerRowView);

        protected override UFDataRowView OnBuldDataRowView(UFDataRowView rowView)
        {
            return NewItem(rowView.InnerDataRowView);
        }

        /// <summary>The number of current (not deleted) rows.</summary>
        public int Count
        {
            get { return PrimaryView.Count; }
        }

        protected UFDataRowView ItemAt(int index)
        {
            return PrimaryView[index];
        }

        /// <summary>A new item, not yet in the table.</summary>
        protected UFDataRowView CreateItem()
        {
            return PrimaryView.AddNew();
        }

        /// <summary>Adds an item made by CreateItem to the table.</summary>
        protected void AddItem(UFDataRowView item)
        {
            item.EndEdit();
        }

        protected void DeleteItem(int index)
        {
            PrimaryView[index].Delete();
        }

        /// <summary>A copy of an item's row, added at the end.</summary>
        protected UFDataRowView CopyItem(UFDataRowView source)
        {
            DataRow row = InnerTable.NewRow();
            row.ItemArray = ((DataRow)source.Row.InnerRow).ItemArray;
            InnerTable.Rows.Add(row);
            return PrimaryView[PrimaryView.Count - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return PrimaryView.GetEnumerator();
        }
    }
}
