/*
 * A dialog that lists the distinct card numbers from vouchers, loads the chosen card's rows from
 * voucheritems into a checked list, and on OK appends a table of the checked rows to the caller's
 * DataSet. Every query runs on a fresh connection through Fill. The items field holds the rows of
 * the card now shown, and the list entries follow its row order, which is how checked indices map
 * back to rows.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>
	/// Picks the items of a voucher card: the card is chosen from the vouchers, its items are
	/// checked, and OK leaves the checked ones (FieldName, CardItemName, FieldType) as the first
	/// table of the DataSet given.
	/// </summary>
	public class formFromVoucherItems : Form
	{
		private readonly string connstring;
		private readonly DataSet result;
		private readonly ComboBox cmbCard = new ComboBox();
		private readonly CheckedListBox lstItems = new CheckedListBox();
		private DataTable items;

		public formFromVoucherItems(string connstring, DataSet result)
		{
			this.connstring = connstring;
			this.result = result;
			Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FromVoucherItems");
			ClientSize = new Size(360, 400);
			StartPosition = FormStartPosition.CenterParent;
			cmbCard.Dock = DockStyle.Top;
			cmbCard.DropDownStyle = ComboBoxStyle.DropDownList;
			lstItems.Dock = DockStyle.Fill;
			lstItems.CheckOnClick = true;
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			QueryDefinitionLayout.OkCancel(this, buttons, 190, 6, new EventHandler(btnOK_Click));
			Controls.Add(lstItems);
			Controls.Add(cmbCard);
			Controls.Add(buttons);
			// The handler is attached after binding and then called once by hand, so the items of
			// the first selected card are loaded.
			cmbCard.DataSource = Fill("select distinct cardnumber from vouchers order by cardnumber", null);
			cmbCard.DisplayMember = "cardnumber";
			cmbCard.SelectedIndexChanged += new EventHandler(cmbCard_SelectedIndexChanged);
			cmbCard_SelectedIndexChanged(null, EventArgs.Empty);
		}

		private DataTable Fill(string sql, string cardnum)
		{
			DataTable table = new DataTable();
			using (SqlConnection conn = new SqlConnection(connstring))
			using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
			{
				// Only the item query takes the @cardnum parameter; the card query passes null and
				// gets none.
				if (cardnum != null)
					da.SelectCommand.Parameters.AddWithValue("@cardnum", cardnum);
				da.Fill(table);
			}
			return table;
		}

		private void cmbCard_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list is cleared first so that its entries never mix two cards.
			lstItems.Items.Clear();
			DataRowView card = cmbCard.SelectedItem as DataRowView;
			if (card == null)
				return;
			items = Fill("select fieldname as FieldName, carditemname as CardItemName, fieldtype as FieldType from voucheritems where cardnum = @cardnum", card["cardnumber"].ToString());
			foreach (DataRow row in items.Rows)
				lstItems.Items.Add(row["CardItemName"] + " (" + row["FieldName"] + ")");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Clone copies the columns without rows. Checked index i is row i of items because
			// both were filled in the same loop; if no card was ever loaded, the added table has
			// no columns.
			DataTable chosen = items == null ? new DataTable() : items.Clone();
			foreach (int index in lstItems.CheckedIndices)
				chosen.ImportRow(items.Rows[index]);
			result.Tables.Add(chosen);
			DialogResult = DialogResult.OK;
		}
	}
}
