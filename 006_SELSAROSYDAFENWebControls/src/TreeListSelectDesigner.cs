/*
 * Produces the design-time preview of TreeListSelect by building WebControls in memory and
 * rendering them to HTML. The layout is one table. A top row holds two radio buttons spanning
 * three columns, and a second row holds a tree view cell, a cell of four move buttons and a list
 * box cell. The component's child controls are cleared first. Any exception while building yields
 * the host's placeholder HTML with the exception message in place of a preview.
 */
using System;
using System.ComponentModel;
using System.IO;


using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.WebControls
{
    public class TreeListSelectDesigner : ControlDesigner
    {
        public TreeListSelectDesigner() { }

        public override bool AllowResize { get { return true; } }

        public override string GetDesignTimeHtml()
        {
            String strMessage;

            try
            {
                // If the designed component is not a TreeListSelect, this cast throws and the
                // catch below handles it.
                TreeListSelect TreeListSelect = (TreeListSelect)this.Component;//control that you implement the designer for
                StringWriter sw = new StringWriter();
                HtmlTextWriter tw = new HtmlTextWriter(sw);
                // Clears the component's child controls. The preview controls are built separately
                // and never added to the component.
                TreeListSelect.Controls.Clear();
                Table contenttable = new System.Web.UI.WebControls.Table();
                contenttable.CellPadding = 0;
                contenttable.CellSpacing = 0;
                TableRow topRow = new TableRow();
                TableCell selectTypeCell = new TableCell();
                selectTypeCell.ColumnSpan = 3;
                selectTypeCell.HorizontalAlign = HorizontalAlign.Left;
                RadioButton radSort = new RadioButton();
                RadioButton radList = new RadioButton();
                radSort.ID = "radSort";
                radList.ID = "radList";
                // The radio pair is rendered only when SelectRule is exactly "FirmSort_E". radSort
                // starts checked, and both buttons share GroupName "rad", so they act as one
                // choice.
                if (TreeListSelect.SelectRule != "FirmSort_E")
                {
                    radSort.Visible = false;
                    radList.Visible = false;
                }
                else
                {
                    radSort.Visible = true;
                    radList.Visible = true;
                }
                radSort.Checked = true;
                radSort.Text = "集团树";
                radList.Text = "公司列表";
                radSort.GroupName = "rad";
                radList.GroupName = "rad";
                selectTypeCell.Controls.Add(radSort);
                selectTypeCell.Controls.Add(radList);
                topRow.Controls.Add(selectTypeCell);
                contenttable.Controls.Add(topRow);


                TableRow contentRow = new TableRow();
                TableCell treeCell = new TableCell();

                Microsoft.Web.UI.WebControls.TreeView Tv = new Microsoft.Web.UI.WebControls.TreeView();
                Tv.BorderStyle = BorderStyle.Solid;
                Tv.BorderWidth = 2;
                Tv.BorderColor = System.Drawing.Color.Silver;
                Tv.ShowToolTip = false;
                Tv.EnableViewState = false;
                // Tree and list each take 44% of the control's Width.Value as pixels; e.g. 400
                // gives 176. Both copy the full Height.
                Tv.Width = new Unit(TreeListSelect.Width.Value * 0.44);
                Tv.Height = TreeListSelect.Height;
                Tv.ID = "tv";

                

                ListBox lb = new ListBox();
                lb.Font.Size = 10;
                lb.Font.Name = "Times";
                lb.Width = new Unit(TreeListSelect.Width.Value * 0.44);
                lb.Height = TreeListSelect.Height;
                lb.SelectionMode = ListSelectionMode.Multiple;
                lb.ID = "ls";


                // A text box sized 0 by 0 with ID lsState. It is rendered but shows nothing in the
                // preview.
                TextBox lsState = new TextBox();
                lsState.Width = 0;
                lsState.Height = 0;
                lsState.ID = "lsState";

                Button oneLeft = new Button();
                oneLeft.CssClass = "Button";
                oneLeft.ID = "oneLeft";
                Button allLeft = new Button();
                allLeft.CssClass = "Button";
                allLeft.ID = "allLeft";
                Button oneRight = new Button();
                oneRight.CssClass = "Button";
                oneRight.ID = "oneRight";
                Button allRight = new Button();
                allRight.CssClass = "Button";
                allRight.ID = "allRight";

                // The column widths of 44%, 12% and 44% add up to the full table.
                treeCell.Width = Unit.Percentage(44);
                treeCell.Controls.Add(Tv);
                contentRow.Controls.Add(treeCell);


                TableCell buttonCell = new TableCell();
                buttonCell.Width = Unit.Percentage(12);
                buttonCell.VerticalAlign = VerticalAlign.Middle;
                buttonCell.HorizontalAlign = HorizontalAlign.Center;

                // Top to bottom the buttons are <, >, << and >>. Each is 75% of the middle cell
                // wide, with two line breaks between them.
                oneLeft.Text = "<";
                oneLeft.Width = Unit.Percentage(75);
                buttonCell.Controls.Add(oneLeft);
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                oneRight.Width = Unit.Percentage(75);
                oneRight.Text = ">";
                buttonCell.Controls.Add(oneRight);
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                allLeft.Text = "<<";
                allLeft.Width = Unit.Percentage(75);
                buttonCell.Controls.Add(allLeft);
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                allRight.Text = ">>";
                allRight.Width = Unit.Percentage(75);
                buttonCell.Controls.Add(allRight);
                buttonCell.Controls.Add(new System.Web.UI.LiteralControl("<br>"));
                contentRow.Controls.Add(buttonCell);

                TableCell listCell = new TableCell();
                listCell.Width = Unit.Percentage(44);
                listCell.Controls.Add(lb);
                contentRow.Controls.Add(listCell);

                contenttable.Controls.Add(contentRow);
                // The whole table is rendered once into the StringWriter, whose contents become
                // the preview.
                contenttable.RenderControl(tw);
                return sw.ToString();
            }
            catch (Exception ex)
            {
                // The fixed message text, "<BR>", "Exception: " and the exception message are
                // joined and passed to CreatePlaceHolderDesignTimeHtml.
                strMessage = String.Format("{0}{1}{2}{3}", "Danger Will Robbinson. Danger! Danger!!", "<BR>", "Exception: ", ex.Message);
                return CreatePlaceHolderDesignTimeHtml(strMessage);
            }
        }
    }
}
