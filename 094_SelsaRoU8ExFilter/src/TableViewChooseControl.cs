/*
 * A WinForms user control that acts as a drop-down editor: it shows a tree of choices built from a
 * DataSourceObject and writes the user's pick back into that same object. Assigning Value stores
 * the object and rebuilds the tree through setData. A double-click on a leaf copies the node's
 * caption and tag into the object's Value and Name, in an order that depends on bUpStair. It can
 * also record the parent's tag, and it then closes the drop-down through the editor service passed
 * to the second constructor.
 */
namespace SelsaRo.U8.Ex.Filter
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using SelsaRo.U8.Ex.Filter;
    using SelsaRo.U8.Ex.ResourceServer;

    public class TableViewChooseControl : UserControl
    {
        /// <summary>
        /// Editor service that hosts this control in a drop-down; it is used here only to close the
        /// drop-down after a choice.
        /// </summary>
        private System.Windows.Forms.Design.IWindowsFormsEditorService _edSvc;
        private IContainer components;
        /// <summary>
        /// Data source being edited: set through Value, read by setData and changed by the
        /// double-click handler.
        /// </summary>
        private DataSourceObject dso;
        private System.Windows.Forms.ImageList imageList1;
        private TreeView treeView;

        public TableViewChooseControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the tree view and image list exist before
        /// the service is stored.
        /// </summary>
        public TableViewChooseControl(System.Windows.Forms.Design.IWindowsFormsEditorService edSvc) : this()
        {
            this._edSvc = edSvc;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(SelsaRo.U8.Ex.Filter.TableViewChooseControl));
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            base.SuspendLayout();
            this.treeView.AccessibleDescription = null;
            this.treeView.AccessibleName = null;
            manager.ApplyResources(this.treeView, "treeView");
            this.treeView.BackgroundImage = null;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Font = null;
            this.treeView.ImageList = this.imageList1;
            this.treeView.Name = "treeView";
            this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)manager.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            base.Controls.Add(this.treeView);
            this.Font = null;
            this.Name = "TableViewChooseControl";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the tree from dso, which must be non-null. If dso.Nodes is set, those prebuilt
        /// nodes are shown as they are and dso.SelectedNode is reselected; otherwise nodes are
        /// built from the item collections below.
        /// </summary>
        private void setData()
        {
            this.treeView.Nodes.Clear();
            if (this.dso.Nodes != null)
            {
                this.treeView.Nodes.AddRange(this.dso.Nodes);
                if (this.dso.SelectedNode != null)
                {
                    this.treeView.SelectedNode = this.dso.SelectedNode;
                }
            }
            else
            {
                System.Windows.Forms.TreeNode treeNode;
                TreeNode node2 = null;
                TreeNode selectedNode = null;
                // The "None" entry always comes first at the root; its sentinel tag is what the
                // double-click handler checks to clear the value.
                treeNode = new TreeNode("None", 0, 0);
                treeNode.Tag = "$$$$None$$$$";
                this.treeView.Nodes.Add(treeNode);
                // When dcVoucher is non-null its items are added flat at the root, and the table,
                // view, procedure, enum and other groups are skipped entirely.
                if (this.dso.dcVoucher != null)
                {
                    for (int i = 0; i < this.dso.dcVoucher.Count; i++)
                    {
                        node2 = new TreeNode(this.dso.dcVoucher[i].Caption, 0, 0);
                        node2.Tag = this.dso.dcVoucher[i].Name;
                        // The match compares the item's caption with dso.Value; if several
                        // captions match, the last one checked is selected.
                        if ((this.dso != null) && (node2.Text == this.dso.Value))
                        {
                            selectedNode = node2;
                        }
                        this.treeView.Nodes.Add(node2);
                    }
                }
                else
                {
                    if (this.dso.dcTable != null)
                    {
                        // Group header nodes carry an empty tag and image 0, while their children
                        // use image 1.
                        treeNode = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Table"), 0, 0);
                        treeNode.Tag = "";
                        for (int j = 0; j < this.dso.dcTable.Count; j++)
                        {
                            node2 = new TreeNode(this.dso.dcTable[j].Caption, 1, 1);
                            node2.Tag = this.dso.dcTable[j].Name;
                            if (this.dso != null)
                            {
                                // In bUpStair mode, tables match on Name (the tag) rather than the
                                // caption, mirroring how the double-click handler stores the tag
                                // as Value in that mode. For example, an item with Name "T1" and
                                // caption "Orders" is selected when Value is "T1".
                                string str = this.dso.bUpStair ? node2.Tag.ToString() : node2.Text;
                                if (str == this.dso.Value)
                                {
                                    selectedNode = node2;
                                }
                            }
                            treeNode.Nodes.Add(node2);
                        }
                        this.treeView.Nodes.Add(treeNode);
                    }
                    if (this.dso.dcView != null)
                    {
                        treeNode = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.View"), 0, 0);
                        treeNode.Tag = "";
                        for (int k = 0; k < this.dso.dcView.Count; k++)
                        {
                            node2 = new TreeNode(this.dso.dcView[k].Caption, 1, 1);
                            node2.Tag = this.dso.dcView[k].Name;
                            if ((this.dso != null) && (node2.Text == this.dso.Value))
                            {
                                selectedNode = node2;
                            }
                            treeNode.Nodes.Add(node2);
                        }
                        this.treeView.Nodes.Add(treeNode);
                    }
                    if (this.dso.dcProcedure != null)
                    {
                        treeNode = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Procedure"), 0, 0);
                        treeNode.Tag = "";
                        for (int m = 0; m < this.dso.dcProcedure.Count; m++)
                        {
                            node2 = new TreeNode(this.dso.dcProcedure[m].Caption, 1, 1);
                            node2.Tag = this.dso.dcProcedure[m].Name;
                            if ((this.dso != null) && (node2.Text == this.dso.Value))
                            {
                                selectedNode = node2;
                            }
                            treeNode.Nodes.Add(node2);
                        }
                        this.treeView.Nodes.Add(treeNode);
                    }
                    if (this.dso.dcEnum != null)
                    {
                        treeNode = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Enumerate"), 0, 0);
                        treeNode.Tag = "";
                        for (int n = 0; n < this.dso.dcEnum.Count; n++)
                        {
                            node2 = new TreeNode(this.dso.dcEnum[n].Caption, 1, 1);
                            node2.Tag = this.dso.dcEnum[n].Name;
                            if ((this.dso != null) && (node2.Text == this.dso.Value))
                            {
                                selectedNode = node2;
                            }
                            treeNode.Nodes.Add(node2);
                        }
                        this.treeView.Nodes.Add(treeNode);
                    }
                    if (this.dso.dcOther != null)
                    {
                        treeNode = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Others"), 0, 0);
                        treeNode.Tag = "";
                        for (int i1 = 0; i1 < this.dso.dcOther.Count; i1++)
                        {
                            node2 = new TreeNode(this.dso.dcOther[i1].Caption, 1, 1);
                            node2.Tag = this.dso.dcOther[i1].Name;
                            if ((this.dso != null) && (node2.Text == this.dso.Value))
                            {
                                selectedNode = node2;
                            }
                            treeNode.Nodes.Add(node2);
                        }
                        this.treeView.Nodes.Add(treeNode);
                        if ((this.dso != null) && ((node2 != null) && (node2.Text == this.dso.Value)))
                        {
                            selectedNode = node2;
                        }
                    }
                }
                // If no item matched, selectedNode is still null and the tree shows no selection.
                this.treeView.SelectedNode = selectedNode;
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Accepts only a selected leaf with a non-null tag; group headers that have children are
        /// ignored, so the drop-down stays open for them.
        /// </summary>
        private void treeView_DoubleClick(object sender, EventArgs e)
        {
            if ((this.treeView.SelectedNode != null) && (this.treeView.SelectedNode.Nodes.Count == 0) && (this.treeView.SelectedNode.Tag != null))
            {
                // The sentinel from the "None" entry clears both Value and Name.
                if (this.treeView.SelectedNode.Tag.ToString().Trim() == "$$$$None$$$$")
                {
                    this.dso.Value = "";
                    this.dso.Name = "";
                }
                else
                {
                    // bUpStair swaps the mapping. With caption "Orders" and Name "T1", bUpStair
                    // gives Value "T1" and Name "Orders"; otherwise it gives Value "Orders" and
                    // Name "T1".
                    if (this.dso.bUpStair)
                    {
                        this.dso.Value = this.treeView.SelectedNode.Tag.ToString();
                        this.dso.Name = this.treeView.SelectedNode.Text;
                    }
                    else
                    {
                        this.dso.Value = this.treeView.SelectedNode.Text;
                        this.dso.Name = this.treeView.SelectedNode.Tag.ToString();
                    }
                    // For grouped items the parent is a header whose tag is "", so ParentKey
                    // becomes "". With prebuilt dso.Nodes, ParentKey gets whatever tag those
                    // parents carry. Root-level items have no parent, so ParentKey is left
                    // unchanged.
                    if (this.dso.ReturnParentKey && (this.treeView.SelectedNode.Parent != null))
                    {
                        this.dso.ParentKey = this.treeView.SelectedNode.Parent.Tag;
                    }
                }
                // Runs for every accepted leaf, including "None", so any valid pick ends the edit.
                this._edSvc.CloseDropDown();
            }
        }

        /// <summary>
        /// Setting the property replaces the source and immediately rebuilds the tree. Getting it
        /// returns the same object, which the double-click handler has updated in place.
        /// </summary>
        public DataSourceObject Value
        {
            get
            {
                return this.dso;
            }
            set
            {
                this.dso = value;
                this.setData();
            }
        }
    }
}
