/*
 * Dialog that ties an AttributeBaseInfoProperty to one field of a reference object. ShowRef fills
 * the left list with the entity's usable BaseInfo attributes, and each selection change there runs
 * ShowField to load that reference's columns into the right list. The refs and fields lists map
 * the shown texts back to their keys. On OK, the chosen reference is written into the attribute's
 * RefProperty. The "AttachToBase" change event carrying the assignment is then removed from the
 * previously chosen source attribute and added to the new one.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.IDE.RefBusinessRules;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 描述：选择参照属性对话框。
    /// </summary>
    public partial class RefPropertyForm : System.Windows.Forms.Form
    {

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public RefPropertyForm(Entity entity, AttributeBaseInfoProperty attItem)
        {
            InitializeComponent();

            ent = entity;
            att = attItem;

            // The handler is subscribed before ShowRef runs, so setting SelectedIndex there raises
            // the event and ShowField fills the right list at once.
            this.ListRef.SelectedIndexChanged += new EventHandler(ListRef_SelectedIndexChanged);

            ShowRef();
        }
        #endregion

        private Entity ent;
        private AttributeBaseInfoProperty att;
        private AttributeBaseInfo attInfoOld;
        /// <summary>
        /// Keys are "RefID@attributeID" and values are the shown texts. Lookups go from text back
        /// to key through IndexOfValue, so if two entries had the same text, the first one in key
        /// order would be used.
        /// </summary>
        private SortedList refs = new SortedList();
        /// <summary>
        /// Keys are the column names (cFld) and values are their captions. The list is cleared and
        /// rebuilt on every ShowField call.
        /// </summary>
        private SortedList fields = new SortedList();

        /// <summary>
        /// 描述：显示参照对象
        /// 参数：无
        /// 返回值：无
        /// </summary>
        private void ShowRef()
        {
            int SelIndex = 0;
            int iCount = 0;
            AttributeBaseInfo attInfo = null;
            EntityAttributeBase attItem = null;
            ListRef.Items.Clear();
            for (int i = 0; i < ent.Attributes.Count; i++)
            {
                // Only BaseInfo attributes are offered. One is skipped and counted toward the
                // warning when it has no RefID, when its project comes later in ProjectOrders than
                // the edited attribute's project, or when it points at the entity ID excluded
                // below.
                attItem = ent.Attributes.GetByIndex(i) as EntityAttributeBase;
                if (attItem.Type == EntityAttributeType.BaseInfo)
                {
                    attInfo = attItem as AttributeBaseInfo;
                    if (attInfo.RefObject.RefID == null || attInfo.RefObject.RefID.Trim() == "")
                    {
                        iCount++;
                    }
                    else if ((int)DataAccess.MetaData.ProjectOrders[attInfo.ProjectID] > (int)DataAccess.MetaData.ProjectOrders[att.ProjectID])
                    {
                        iCount++;
                    }
                    else
                    {
                        // Attributes with this RefEntityID are left out of the list but still
                        // counted, so they also trigger the warning.
                        if (attInfo.RefObject.RefEntityID == "86aef29a-c48e-427d-ab23-350c35a58726")
                        {
                            iCount++;
                            continue;
                        }
                        ListRef.Items.Add(attInfo.RefObject.RefName + "[" + attInfo.Name + "]");
                        refs.Add(attInfo.RefObject.RefID + "@" + attInfo.ID, attInfo.RefObject.RefName + "[" + attInfo.Name + "]");

                        // The source attribute already stored in RefProperty is preselected and
                        // kept as attInfoOld, so that btOK_Click can remove the event it was given
                        // before.
                        if (att.RefProperty.RefAttribute == attInfo.ID)
                        {
                            SelIndex = ListRef.Items.Count - 1;
                            attInfoOld = attInfo;
                        }
                    }
                }
            }
            // SelIndex stays 0 when no stored source matches, so the first entry is selected; this
            // raises SelectedIndexChanged and loads the fields.
            if (ListRef.Items.Count > 0)
                ListRef.SelectedIndex = SelIndex;

            if (iCount > 0)
                Common.MsgBox.ShowWarning("有部分基础资料类型的实体属性尚未设置参照对象或在当前项目中不可用，这些实体属性将不会显示在选择列表中。");

        }

        /// <summary>
        /// 描述：显示参照属性
        /// 参数：无
        /// 返回值：无
        /// </summary>
        private void ShowField()
        {
            ListField.Items.Clear();
            fields.Clear();
            // The shown text is mapped back to its "RefID@attributeID" key. rl[0] is the reference
            // ID passed to GetColSetTable, and rl[1] names the entity attribute whose RefConStr is
            // used.
            string rf = refs.GetKey(refs.IndexOfValue(this.ListRef.Text)).ToString();
            string[] rl = rf.Split('@');

            RefDesignBO RefDesign = new RefDesignBO();
            DataTable dTableRef = new DataTable();
            string str_Msg = "";
            AttributeBaseInfo attInfo = ent.Attributes[rl.GetValue(1).ToString()] as AttributeBaseInfo;
            // GetColSetTable fills dTableRef with one row per column and reports failure through
            // its return value and str_Msg. On failure, the field list is left empty after the
            // warning.
            if (!RefDesign.GetColSetTable(attInfo.RefConStr, rl.GetValue(0).ToString(), ref dTableRef, ref str_Msg))
            {
                Common.MsgBox.ShowWarning(string.Format("无法获取参照对象\"{0}\"的属性列表：{1}", attInfo.RefObject.RefName, str_Msg));
                return;
            }

            // Each skipped row before the match lowers this by one and the matching row adds its row index, giving
            // its list position: with one skipped row before a match at row 3, this ends at 2.
            // With no match it stays 0 or below, so the first item or none is selected.
            int SelIndex = 0;
            bool matched = false;
            for (int i = 0; i < dTableRef.Rows.Count; i++)
            {
                // A row whose cCaption or cFld cannot be read is dropped by the empty catch, and
                // the loop goes on with the next row.
                try
                {
                    string cCaption = dTableRef.Rows[i]["cCaption"].ToString();
                    // Rows captioned "vid" in any letter case, or "选择", are not offered as fields.
                    if (cCaption.Trim().ToLower() == "vid" || cCaption.Trim() == "选择")
                    {
                        if (!matched)
                            SelIndex--;
                        continue;
                    }
                    string cFld = dTableRef.Rows[i]["cFld"].ToString();
                    ListField.Items.Add(cCaption);
                    fields.Add(cFld, cCaption);
                    // A row matches only when this reference is the stored RefAttribute and its
                    // column equals the stored RefRetField.
                    if (att.RefProperty.RefAttribute == rl.GetValue(1).ToString() && cFld == att.RefProperty.RefRetField)
                    {
                        SelIndex += i;
                        matched = true;
                    }

                }
                catch (Exception)
                {
                }
            }

            // A negative SelIndex leaves the field list with no selection.
            if (ListField.Items.Count > 0 && SelIndex>-1)
            {
                ListField.SelectedIndex = SelIndex;                
            }
        }

        private void ListRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowField();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When no field is chosen, the method returns before anything is changed, so
                // neither the reference nor any event is touched.
                if (ListField.SelectedItem == null)
                {
                    Common.MsgBox.ShowInfomation("请选择实体属性的参照字段。");
                    return;
                }
                EventScript esOld = null;
                if (attInfoOld != null)
                {
                    // Looks on the old source attribute for the non-user AttachToBase event whose
                    // content is exactly the assignment added by an earlier OK. If att.FullID is
                    // P, attInfoOld.FullID is Q and RefRetField is f, the content searched for is
                    // "P=Q.[f]".
                    for(int i = 0; i < attInfoOld.ChangeEvents.Count; i++)
                    {
                        EventScript es = attInfoOld.ChangeEvents.GetByIndex(i) as EventScript;
                        if (!es.IsUser && es.Option == "AttachToBase")
                        {
                            string str = es.Content;
                            if (str == att.FullID + "=" + attInfoOld.FullID + ".[" + att.RefProperty.RefRetField + "]")
                            {
                                esOld = es;                               
                                break;
                            }
                        }
                    }
                    if (esOld != null)
                    {
                        
                        // ChangeEvents is keyed by Index. Each later event moves down one slot and
                        // its Index is lowered by 1, and then the last slot is removed. For events
                        // 0, 1 and 2 with 1 removed, slot 1 gets the old event 2 with Index 1, and
                        // slot 2 is dropped.
                        for (int i = esOld.Index; i < attInfoOld.ChangeEvents.Count - 1; i++)
                        {
                            attInfoOld.ChangeEvents.SetByIndex(i, attInfoOld.ChangeEvents[i + 1]);
                            esOld = attInfoOld.ChangeEvents[i] as EventScript;
                            esOld.Index -= 1;
                        }
                        attInfoOld.ChangeEvents.RemoveAt(attInfoOld.ChangeEvents.Count - 1);                        
                    }
                  
                 }
                // Uses the same text-to-key lookup as ShowField. The new source attribute may be
                // the same as attInfoOld, in which case the event removed above is added back with
                // the new field.
                string rf = refs.GetKey(refs.IndexOfValue(this.ListRef.Text)).ToString();
                string[] rl = rf.Split('@');

                AttributeBaseInfo atti = ent.Attributes[rl.GetValue(1).ToString()] as AttributeBaseInfo;
                att.RefProperty.RefInfo = atti.RefObject;
                att.RefProperty.RefAttribute = atti.ID;
                att.RefProperty.RefRetField = fields.GetKey(fields.IndexOfValue(this.ListField.Text)).ToString();
                att.RefProperty.RefRetFieldName = this.ListField.Text;

                // The Index is set to the current count, the next free key after the removal step
                // above. The content uses the same format that the removal loop searches for on
                // the next OK.
                EventScript eEvent = new EventScript();
                eEvent.Index = atti.ChangeEvents.Count;
                eEvent.IsUser = false;
                eEvent.Option = "AttachToBase";
                eEvent.Content = att.FullID + "=" + atti.FullID + ".[" + att.RefProperty.RefRetField + "]";
                atti.ChangeEvents.Add(eEvent.Index, eEvent);
                this.Close();
            }
            catch (Exception exp)
            {
                // Any exception thrown in the steps above is shown to the user as a warning
                // message.
                Common.MsgBox.ShowWarning(exp.Message);
            }
        }
    }
}
