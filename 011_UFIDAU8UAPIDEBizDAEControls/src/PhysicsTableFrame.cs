/*
 * Shows one physical table as a checkable column list, and keeps the checks in step with the
 * entity's column properties. A column is checked when the entity has at least one ColumnProperty
 * with this frame's alias and that column name. Util and TableRef must be set before
 * ShowTableInfo. ShowTableInfo loads the columns, subscribes to entity and alias events, and sets
 * the starting checks. Checking an item adds a property, and unchecking removes every property on
 * that column. The entity's insert and remove events update the checks the other way. The shared
 * _inProcess flag stops each direction from starting the other again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
    /// <summary>
    /// PhysicsTableFrame 的摘要说明。
    /// </summary>
    public class PhysicsTableFrame : ScrollListViewFrame
    {    	        		
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// True while this frame is changing checks or properties itself; both the ItemChecked
        /// handler and the entity handlers return early while it is set.
        /// </summary>
        private bool _inProcess = false;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }	

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lvItems
            // 
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(120, 123);
            // 
            // PhysicsTableFrame
            // 
            this.Name = "PhysicsTableFrame";
            this.Size = new System.Drawing.Size(130, 150);
            this.ResumeLayout(false);

        }
        #endregion


        #region 公开属性        

        public PhysicsTableRef TableRef
        {
            get
            {
                // Stored in the control's Tag; returns null if Tag holds anything other than a
                // PhysicsTableRef.
                return this.Tag as PhysicsTableRef;
            }
            set
            {
                this.Tag = value;
            }
        }

        internal EntityConfigeUtil Util
        {
            get
            {
                return _util;
            }
            set
            {
                _util = value;
            }
        }

        #endregion
        #region 构造函数
        public PhysicsTableFrame()
        {
            InitializeComponent();
        }

        #endregion
        #region 公开方法
        private EntityConfigeUtil _util;
        public void ShowTableInfo()
        {
            this.Clear();

            // The frame is cleared first, so a missing Util or TableRef leaves it empty rather
            // than stale.
            if (Util == null || this.TableRef == null)
            {
                return;
            }           

            //订阅关注实体属性变动事件
            this.Util.Entity.PropertyInserted += 
                new System.EventHandler(Entity_PropertyInserted);
            this.Util.Entity.PropertyRemoved += 
                new System.EventHandler(Entity_PropertyRemoved);
            this.Util.Entity.TableRemove += 
                new System.ComponentModel.CollectionChangeEventHandler(Entity_TableRemove);

            //订阅关注表格的事件
            this.TableRef.AliasChanged += 
                new System.EventHandler(TableRef_AliasChanged);

            //获取表的详细信息(可用的属性)
            PhysicsTable pTable;
            // A table id that Util cannot resolve throws, and no columns are added.
            pTable = this.Util.GetTable(this.TableRef.TableID);
            if (pTable == null)
            {
                throw new Exception(
                    string.Format("The TableRef:'{0}' is invalid!", this.TableRef.Alias)
                    );

            }
            //绑定属性!
            this.Title = this.TableRef.Alias;
            // The frame's Name is the alias, which AddLinker uses to name each end of a relation.
            this.Name = this.TableRef.Alias;

            try 
            {
                _inProcess = true;
                // The handler is removed while the starting checks are set, so marking existing
                // columns does not add duplicate properties; the finally block always adds it
                // back.
                this.lvItems.ItemChecked -= new ItemCheckedEventHandler(lvItems_ItemChecked);

                foreach(PhysicsTableColumn col in pTable.Columns)
                {
                    ScrollListViewItem item;
                    item = new ScrollListViewItem(col.Name);
                    item.Name = col.Name;
                    item.Text = col.Name;
                    item.Tag = col;
                    this.Add(item);

                    // Matching here is exact and case-sensitive, unlike the trimmed, lower-case
                    // alias comparison in the entity event handlers.
                    if (this.Contains(col.Name))
                    {
                        item.Checked = true;
                    }
                }
            
            }
            finally 
            {
                this.lvItems.ItemChecked += new ItemCheckedEventHandler(lvItems_ItemChecked);
                _inProcess = false;
            }           
            
        }

        public IDataItem GetItemFromColName(string colName)
        {
            return this[colName];
        }

        public void SetColumnSelect(string colName,bool beSelect)
        {
            foreach(ScrollListViewItem item in this.lvItems.Items)
            {
                // Comparison is trimmed and case-insensitive; only the first matching item is
                // changed.
                if (item.Text.Trim().ToLower() == colName.ToLower().Trim())
                {
                    // Checked is assigned only when it differs, so ItemChecked is raised only for
                    // a real change.
                    if (item.Checked != beSelect)
                    {
                        item.Checked = beSelect;
                    }
                    break;
                }
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// More than one property can map to the same column, so every match is collected. For
        /// example, two properties on column Code give a two-element array.
        /// </summary>
        private ColumnProperty[] GetPropertyByColName(string colName)
        {
            ArrayList list = new ArrayList();

            foreach(Property p in this.Util.Entity.Properties)
            {
                ColumnProperty col = p as ColumnProperty;
                if (col == null)
                    continue;

                if ((col.TableName == this.TableRef.Alias) 
                    && (col.ColumnName == colName))
                {
                    list.Add(col);
                }
            }
            ColumnProperty[] result = new ColumnProperty[list.Count];
            list.CopyTo(result);
            return result;
        }

        private bool Contains(string colName)
        {
            foreach(Property p in this.Util.Entity.Properties)
            {
                ColumnProperty col = p as ColumnProperty;
                if (col == null)
                    continue;

                if ((col.TableName == this.TableRef.Alias) 
                    && (col.ColumnName == colName))
                {
                    return true;
                }

            }
            return false;
        }

        #endregion

        #region 实现父类方法
        protected override FrameLinker AddLinker(IDataItem starter, IDataItem ender)
        {
            // The relation has an empty name and joins start frame/column to end frame/column,
            // where frame names are table aliases.
            PhysicsTableRelation rel = new PhysicsTableRelation("",
                starter.OwnerFrame.Name, starter.Name,
                ender.OwnerFrame.Name, ender.Name);

            TableRelationLinker linker = new TableRelationLinker();
            linker.Starter = starter;
            linker.Ender = ender;
            linker.Relation = rel;

            // The linker is registered in the panel only when this frame sits directly in an
            // EntityPanel; it is returned either way.
            EntityPanel panel = this.Parent as EntityPanel;
            if (panel != null)
            {
                panel.Linkers.Add(linker);
            }
            
            return linker;

        }       
               

        protected internal override void SetContextMenu(Point pos)
        {
            base.SetContextMenu(pos);
            if (this.ContextMenu == null)
            {
                return;
            }
            // The search includes submenus, so the item is added only once, at the top, however
            // often the menu is built.
            if (this.ContextMenu.MenuItems.Find("miCustomSet",true).Length == 0)
            {
                MenuItem miCustomSet = new MenuItem("自定义设置...");
                miCustomSet.Name = "miCustomSet";
                this.ContextMenu.MenuItems.Add(0,miCustomSet);
            }
            
        }

        #endregion

        #region 事件处理

        private void TableRef_AliasChanged(object sender, EventArgs e)
        {
            this.Title = this.TableRef.Alias;
        }

        private void Entity_TableRemove(object sender, CollectionChangeEventArgs e)
        {
            // When the entity drops this frame's table reference, the frame removes itself from
            // its parent control.
            if (e.Element == this.TableRef)
            {
                //删除自身
                this.Parent.Controls.Remove(this);
            }
        }

        private void Entity_PropertyRemoved(object sender, EventArgs e)
        {
            if (_inProcess)
                return;

            ContainerChangeArgs args = e as ContainerChangeArgs;
            if (args == null)
                return;
            ColumnProperty prop = args.Item as ColumnProperty;
            if (prop == null)
            {
                return;
            }
            if (prop.TableName.Trim().ToLower() != this.TableRef.Alias.Trim().ToLower())
            {
                return;
            }

            // The column is unchecked only when no property maps to it any more. With two
            // properties on Code, removing one keeps the check and removing the second clears it.
            // The ItemChecked event that follows finds no properties left to remove.
            ColumnProperty[] propList = this.GetPropertyByColName(prop.ColumnName);

            //取消了最后一个属性
            if (propList.Length == 0)
            {
                this.SetColumnSelect(prop.ColumnName,false);
            }


        }

        private void Entity_PropertyInserted(object sender, EventArgs e)
        {
            if (_inProcess)
                return;

            ContainerChangeArgs args = e as ContainerChangeArgs;
            if (args == null)
                return;
            ColumnProperty prop = args.Item as ColumnProperty;
            if (prop == null)
            {
                return;
            }
            if (prop.TableName.Trim().ToLower() != this.TableRef.Alias.Trim().ToLower())
            {
                return;
            }

            //增加列
            try
            {
                // Set so that the ItemChecked raised by checking the item does not add a second
                // property for the same column.
                _inProcess = true;
                this.SetColumnSelect(prop.ColumnName,true);
            }
            finally
            {
                _inProcess = false;
            }

        }

        private void lvItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Items without a Tag are not columns and are ignored, as are checks caused by this
            // frame's own updates.
            if (_inProcess || (e.Item.Tag == null))
                return;

            IDataItem item = e.Item as IDataItem;
            TableColumn col = item.Tag as TableColumn;
            try 
            {
                _inProcess = true;
                if (e.Item.Checked)
                {
                    //增加属性
                    ColumnProperty prop = new ColumnProperty(
                        this._util.GetValidPropertyName(col.Name),
                        this.TableRef.Alias,col.Name,col.DataType,col.Description);
                    // A new property gets a name from GetValidPropertyName and maps to this alias
                    // and column.
                    _util.Entity.Properties.Add(prop);
                }
                else
                {
                    ColumnProperty[] propList = this.GetPropertyByColName(col.Name);
                    foreach(ColumnProperty prop in propList)
                    {
                        // Removal raises PropertyRemoved, which returns at once because _inProcess
                        // is still set.
                        Util.Entity.Properties.Remove(prop);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the item's check may no longer match the
                // entity's properties.
                MessageBox.Show(ex.ToString());
            }
            finally 
            {
                _inProcess = false;
            }

        }

        #endregion

    }




}
