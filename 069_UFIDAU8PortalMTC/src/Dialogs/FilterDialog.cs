/*
 * Collects message filter conditions from the user as a list of MsgFilterItem objects, and can
 * also load such a list back into the controls. Each condition has a checkbox that enables it,
 * relation and operator combos, and a value control. ShowFilterData maps items to controls and
 * GetMsgFilterInfo maps controls back, so both sides rely on the same combo index orders and value
 * shapes. Message types, senders and sources are picked through OptionDialog, UserForm and
 * MessageSourceDialog. The IsDisplay flag on the shared Items objects carries the message type
 * selection between this form and OptionDialog. Login must be set before any sender check, because
 * it supplies the connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Navigations;
using UFIDA.U8.Portal.MTC.Resources;
using SelsaRo.U8.Framework.Login.UI;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    public partial class FilterDialog : Form
    {
        private clsLogin _login;
        /// <summary>
        /// ADO.NET connection string used by CheckUserID; only the Login setter assigns it, so user
        /// checks fail until Login has been set.
        /// </summary>
        private string _dbConnStr;

        /// <summary>
        /// All message type configuration items; each item's IsDisplay flag marks it as selected,
        /// and RemoveInvalidMsgType, ShowMsgTypeFilterInfo and btnMsgType_Click read and write it.
        /// </summary>
        List<MsgTypeCfgItem> _items;
        /// <summary>
        /// Message types chosen for the MsgTypeID condition, held by reference; an empty list makes
        /// OK fail while that condition is checked.
        /// </summary>
        List<MsgTypeCfgItem> _curMsgTypeItems;

        /// <summary>
        /// Selected message sources; only the values are shown, joined with commas in txtSource.
        /// </summary>
        Dictionary<string, string> _messageSources;

        /// <summary>
        /// List returned through Filters; GetMsgFilterInfo clears and refills this same instance,
        /// so a reference taken earlier sees the new contents.
        /// </summary>
        List<MsgFilterItem> _filters;

        public clsLogin Login
        {
            get
            {
                return _login;
            }
            set
            {
                _login = value;
                // Reads the DAC entry of the second connection strings; a missing entry gives
                // null, and the Replace below then throws.
                _dbConnStr = Login.GetLoginInfo().SecondConnString["DAC"] as string;
                // SqlConnection does not accept an OLE DB Provider keyword, so it is removed; the
                // match is case-sensitive and includes the semicolon.
                _dbConnStr = _dbConnStr.Replace("PROVIDER=SQLOLEDB;", "");
            }
        }

        /// <summary>
        /// 获取已经选择的消息类型，该方法需要在OK之后调用
        /// </summary>
        public List<MsgTypeCfgItem> Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// 获取已经定义过滤条件，该方法需要在OK之后调用
        /// </summary>
        public List<MsgFilterItem> Filters
        {
            get { return _filters; }
        }


        public FilterDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combo boxes whose designer items
            // this replaces.
            InitCtrlValues();

            _items = new List<MsgTypeCfgItem>();
            _filters = new List<MsgFilterItem>();
            _curMsgTypeItems = new List<MsgTypeCfgItem>();
            _messageSources = new Dictionary<string, string>();
        }

        /// <summary>
        /// Loads localized items into the operator and urgency combos. The index order is a
        /// contract: SetFilterOperateValue selects index 0 for Contains or Like and 1 for
        /// NotContains or FitToNumber, and urgency indexes 0, 1, 2 mean High, Normal, Lower in both
        /// directions. The link and state value combos keep their designer items.
        /// </summary>
        private void InitCtrlValues()
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            this.cbbUrgentVal.Items.Clear();
            this.cbbUrgentVal.Items.Add(resources.GetString("UrgentType.High"));
            this.cbbUrgentVal.Items.Add(resources.GetString("UrgentType.Common"));
            this.cbbUrgentVal.Items.Add(resources.GetString("UrgentType.Lower"));

            this.cbbMsgTypeOpr.Items.Clear();
            this.cbbMsgTypeOpr.Items.Add(resources.GetString("Filter.Opr.Contains"));
            this.cbbMsgTypeOpr.Items.Add(resources.GetString("Filter.Opr.NotContains"));

            this.cbbSenderOpr.Items.Clear();
            this.cbbSenderOpr.Items.Add(resources.GetString("Filter.Opr.Contains"));
            this.cbbSenderOpr.Items.Add(resources.GetString("Filter.Opr.NotContains"));

            this.cbbTitleOpr.Items.Clear();
            // For the title, index 0 is Like and index 1 is Equal, which GetFilterOperateVal turns
            // into FitToNumber.
            this.cbbTitleOpr.Items.Add(resources.GetString("Filter.Opr.Like"));
            this.cbbTitleOpr.Items.Add(resources.GetString("Filter.Opr.Equal"));

            this.cbbSourceOpr.Items.Clear();
            this.cbbSourceOpr.Items.Add(resources.GetString("Filter.Opr.Contains"));
            this.cbbSourceOpr.Items.Add(resources.GetString("Filter.Opr.NotContains"));
        }


        #region 取消上一次过滤信息

        /// <summary>
        /// Resets every control before saved filters are loaded: all conditions unchecked, the
        /// first item of each combo, empty texts and a 30-day send-time range. Setting
        /// SelectedIndex to 0 requires each of these combos to hold at least one item.
        /// </summary>
        private void ClearFilterData()
        {
            this.cbUrgent.Checked = false;
            this.cbMsgType.Checked = false;
            this.cbSender.Checked = false;
            this.cbSendTime.Checked = false;
            this.cbTitle.Checked = false;
            this.cbState.Checked = false;
            this.cbSource.Checked = false;

            // The range starts exactly 30 days before now and ends now; the pickers display only
            // yyyy-MM-dd.
            this.dtpStarter.Value = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0));
            this.dtpEnder.Value = DateTime.Now;

            this.cbbMsgTypeOpr.SelectedIndex = 0;
            this.cbbSenderOpr.SelectedIndex = 0;
            this.cbbTitleOpr.SelectedIndex = 0;
            this.cbbSourceOpr.SelectedIndex = 0;
            this.cbbUrgentVal.SelectedIndex = 0;
            this.cbbStateVal.SelectedIndex = 0;

            txtMsgTypes.Text = "";
            txtSenders.Text = "";
            txtSource.Text = "";
            txtTitle.Text = "";

            this.cbbMsgTypeLink.SelectedIndex = 0;
            this.cbbUrgentLink.SelectedIndex = 0;
            this.cbbSenderLink.SelectedIndex = 0;
            this.cbbSendTimeLink.SelectedIndex = 0;
            this.cbbSourceLink.SelectedIndex = 0;
            this.cbbStateLink.SelectedIndex = 0;

            // A new list rather than Clear, so a list adopted from a saved filter item is not
            // emptied.
            this._curMsgTypeItems = new List<MsgTypeCfgItem>();
        }

        #endregion
        
        /// <summary>
        /// 显示上一次过滤信息
        /// </summary>
        public void ShowFilterData()
        {
            // Order matters. ClearFilterData resets the controls, then RemoveInvalidMsgType drops
            // the types not flagged IsDisplay and unflags the rest, so the loop below re-flags
            // only the types in the saved MsgTypeID filter. Example: Items A (flagged), B (not)
            // and C (flagged) with a saved filter [A] leave Items as A flagged and C unflagged.
            ClearFilterData();
            RemoveInvalidMsgType();

            // With no saved filters, the dialog opens with every condition unchecked, overriding
            // the checked state set in the designer.
            if (_filters.Count == 0)
            {
                return;
            }

            // Items are dispatched by PropertyName, and unknown names are ignored. A later item
            // with the same name overwrites the controls set by an earlier one.
            foreach (MsgFilterItem item in Filters)
            {
                if (item.PropertyName == "Urgent")
                {
                    ShowUrgentFilterInfo(item);
                }
                else if (item.PropertyName == "MsgTypeID")
                {
                    ShowMsgTypeFilterInfo(item);
                }
                else if (item.PropertyName == "Sender")
                {
                    ShowSenderFilterInfo(item);
                }
                else if (item.PropertyName == "SendTime")
                {
                    ShowSendTimeFilterInfo(item);
                }
                else if (item.PropertyName == "Title")
                {
                    // Title items carry no relation, matching GetTitleFilterInfo, which always
                    // stores NONE.
                    this.cbTitle.Checked = item.Enable;
                    this.txtTitle.Text = item.Value as string;
                    SetFilterOperateValue(item.Operate, this.cbbTitleOpr);
                }
                else if (item.PropertyName == "State")
                {
                    ShowStateFilterInfo(item);
                }
                else if (item.PropertyName == "MessageSource")
                {
                    ShowMessageSourceFilterInfo(item);
                }
            }
        }


        #region 显示过滤条件

        private void ShowSendTimeFilterInfo(MsgFilterItem item)
        {
            // The relation is matched by its enum name, the same text GetFilterRelationVal
            // compares with AND.
            this.cbbSendTimeLink.SelectedItem = item.Relation.ToString();
            this.cbSendTime.Checked = item.Enable;

            // Expects the Hashtable built by GetSendTimeFilterInfo. A missing key leaves the
            // 30-day default from ClearFilterData, and a value that is not a DateTime throws on
            // the cast.
            IDictionary myTable = item.Value as IDictionary;
            if (myTable != null)
            {
                if (myTable.Contains("StartTime"))
                {
                    this.dtpStarter.Value = (DateTime)myTable["StartTime"];
                }
                if (myTable.Contains("EndTime"))
                {
                    this.dtpEnder.Value = (DateTime)myTable["EndTime"];
                }
            }
        }

        private void ShowSenderFilterInfo(MsgFilterItem item)
        {
            this.cbbSenderLink.SelectedItem = item.Relation.ToString();
            SetFilterOperateValue(item.Operate, this.cbbSenderOpr);
            this.cbSender.Checked = item.Enable;

            // A Value of any other type shows an empty sender box.
            List<string> senders = new List<string>();
            if (item.Value is List<string>)
            {
                senders = item.Value as List<string>;
            }

            // Joins IDs with semicolons, the separator CheckUserIDs splits on; for u1 and u2 the
            // text goes from u1;u2; to u1;u2.
            string Senderss = "";
            foreach (string msgSender in senders)
            {
                Senderss += string.Format("{0};", msgSender);
            }
            if (Senderss.Trim() != "")
            {
                Senderss = Senderss.TrimEnd(';');
            }
            txtSenders.Text = Senderss;
        }

        private void ShowMsgTypeFilterInfo(MsgFilterItem item)
        {
            this.cbbMsgTypeLink.SelectedItem = item.Relation.ToString();
            SetFilterOperateValue(item.Operate, this.cbbMsgTypeOpr);
            this.cbMsgType.Checked = item.Enable;

            if (item.Value is List<MsgTypeCfgItem>)
            {
                // The saved list becomes the current selection by reference; btnMsgType_Click
                // builds a new list, so the old filter item keeps its own.
                _curMsgTypeItems = item.Value as List<MsgTypeCfgItem>;
            }
            ShowMsgTypeNames();

            // Re-flags each saved type in Items so OptionDialog opens with it selected. Saved
            // types no longer in Items match nothing, but they stay in the selection and in
            // txtMsgTypes.
            foreach (MsgTypeCfgItem m in _curMsgTypeItems)
            {
                SetMsgCfgItemIsDisplay(m.HandlerName, m.MsgTypeID, true);
            }
        }

        /// <summary>
        /// Sets IsDisplay on the first item that matches both the handler name and the type ID;
        /// with no match, nothing changes.
        /// </summary>
        private void SetMsgCfgItemIsDisplay(string handlerName, string msgTypeID, bool isDisplay)
        {
            foreach (MsgTypeCfgItem m in Items)
            {
                if (m.HandlerName == handlerName && m.MsgTypeID == msgTypeID)
                {
                    m.IsDisplay = isDisplay;
                    return;
                }
            }
        }

        private void ShowUrgentFilterInfo(MsgFilterItem item)
        {
            // A Value that is not an UrgentEnum leaves index 0, High, as set by ClearFilterData.
            if (item.Value is UrgentEnum)
            {
                UrgentEnum urgent = (UrgentEnum)item.Value;
                switch (urgent)
                {
                    case UrgentEnum.High:
                        this.cbbUrgentVal.SelectedIndex = 0;
                        break;
                    case UrgentEnum.Lower:
                        this.cbbUrgentVal.SelectedIndex = 2;
                        break;
                    case UrgentEnum.Normal:
                        this.cbbUrgentVal.SelectedIndex = 1;
                        break;
                }
            }
            this.cbbUrgentLink.SelectedItem = item.Relation.ToString();
            this.cbUrgent.Checked = item.Enable;
        }

        private void ShowStateFilterInfo(MsgFilterItem item)
        {
            // True means read and selects index 1, and false selects index 0; GetStateFilterInfo
            // reads back the same mapping.
            if (item.Value is bool)
            {
                bool isRead = (bool)item.Value;
                if (isRead)
                {
                    this.cbbStateVal.SelectedIndex = 1;
                }
                else
                {
                    this.cbbStateVal.SelectedIndex = 0;
                }
            }
            this.cbbStateLink.SelectedItem = item.Relation.ToString();
            this.cbState.Checked = item.Enable;
        }

        private void ShowMessageSourceFilterInfo(MsgFilterItem item)
        {
            this.cbbSourceLink.SelectedItem = item.Relation.ToString();
            SetFilterOperateValue(item.Operate, this.cbbSourceOpr);
            this.cbSource.Checked = item.Enable;            

            // Values are joined with commas here, unlike the semicolons used for senders and
            // message types.
            Dictionary<string, string> msgSources = item.Value as Dictionary<string, string>;
            if (msgSources != null)
            {
                string _msgSources = "";
                foreach (string msgSrc in msgSources.Values)
                {
                    _msgSources += string.Format("{0},", msgSrc);
                }
                _msgSources = _msgSources.TrimEnd(',');
                txtSource.Text = _msgSources;

                // The saved dictionary is adopted by reference, so any in-place change made to it
                // later through btnSource_Click also shows in the saved filter item.
                _messageSources = msgSources;
            }
        }

        /// <summary>
        /// 显示消息类型
        /// </summary>
        private void ShowMsgTypeNames()
        {
            // For types named X and Y the text becomes X;Y; an empty selection gives an empty box.
            string _msgTypeNames = "";
            foreach (MsgTypeCfgItem msgType in _curMsgTypeItems)
            {
                _msgTypeNames += string.Format("{0};", msgType.MsgTypeName);
            }
            if (_msgTypeNames.Trim() != "")
            {
                _msgTypeNames = _msgTypeNames.TrimEnd(';');
            }
            txtMsgTypes.Text = _msgTypeNames;
        }

        /// <summary>
        /// 设置过滤条件的操作符
        /// </summary>
        private void SetFilterOperateValue(object val, ComboBox cbb)
        {
            // Values that are not a FilterOperateEnum, or are CustomSel, leave the combo's current
            // selection.
            if (val is FilterOperateEnum)
            {
                FilterOperateEnum opr = (FilterOperateEnum)val;
                switch (opr)
                {
                    case FilterOperateEnum.Contains:
                    case FilterOperateEnum.Like:
                        cbb.SelectedIndex = 0;
                        break;
                    case FilterOperateEnum.FitToNumber:
                    case FilterOperateEnum.NotContains:
                        cbb.SelectedIndex = 1;
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// 移除已经失效的消息类型（该消息类型可能是禁用的，或者被删除的）
        /// </summary>
        private void RemoveInvalidMsgType()
        {
            // Items are collected first and removed afterward, because removing from Items inside
            // the foreach would make its enumerator throw.
            List<MsgTypeCfgItem> _types = new List<MsgTypeCfgItem>();

            foreach(MsgTypeCfgItem m in Items)
            {
                if (!m.IsDisplay)
                {
                    _types.Add(m);
                }
                // Every surviving item ends unflagged, so a type must be flagged again before the
                // next ShowFilterData or that call removes it.
                m.IsDisplay = false;
            }

            foreach(MsgTypeCfgItem m in _types)
            {
                Items.Remove(m);
            }
        }

        #region 获取过滤条件

        private void GetMsgFilterInfo()
        {
            // Filters is cleared first. If a check below throws, Filters holds only the conditions
            // built before the failure, and btnOk_Click keeps the dialog open.
            _filters.Clear();

            // Unchecked conditions add nothing, so OK with every box unchecked yields an empty
            // list.
            GetUrgentFilterInfo();
            GetMsgTypeFilterInfo();
            GetMsgSourceFilterInfo();
            GetSenderFilterInfo();
            GetSendTimeFilterInfo();
            GetStateFilterInfo();
            GetTitleFilterInfo();
        }

        private void GetUrgentFilterInfo()
        {
            if (!this.cbUrgent.Checked)
            {
                return;
            }

            // Normal is the fallback when nothing is selected and SelectedIndex is -1.
            UrgentEnum urgentVal = UrgentEnum.Normal;
            switch (this.cbbUrgentVal.SelectedIndex)
            {
                case 0:
                    urgentVal = UrgentEnum.High;
                    break;
                case 1:
                    urgentVal = UrgentEnum.Normal;
                    break;
                case 2:
                    urgentVal = UrgentEnum.Lower;
                    break;
            }

            // Urgency, send time and state use CustomSel because they have no operator combo.
            // Enable is always true for built items, since unchecked conditions return early.
            MsgFilterItem item = new MsgFilterItem("Urgent", true, FilterOperateEnum.CustomSel, urgentVal, GetFilterRelationVal(this.cbbUrgentLink));
            Filters.Add(item);
        }

        private void GetMsgTypeFilterInfo()
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            if (!this.cbMsgType.Checked)
            {
                return;
            }

            // Throws the localized MsgTypeIsNull text, which btnOk_Click shows in a message box.
            if (_curMsgTypeItems.Count == 0)
            {
                throw new Exception(resources.GetString("FilterDialog.MsgTypeIsNull"));
            }

            // _curMsgTypeItems goes in by reference; btnMsgType_Click replaces the field with a
            // new list instead of editing it, so the stored item keeps this selection.
            MsgFilterItem item = new MsgFilterItem("MsgTypeID", true, GetFilterOperateVal(this.cbbMsgTypeOpr), _curMsgTypeItems, GetFilterRelationVal(this.cbbMsgTypeLink));
            Filters.Add(item);
        }

        private void GetSenderFilterInfo()
        {
            if (!this.cbSender.Checked)
            {
                return;
            }

            // Can throw for an empty or unknown sender, and queries the database once per ID.
            List<string> userIDs = CheckUserIDs();
            MsgFilterItem item = new MsgFilterItem("Sender", true, GetFilterOperateVal(cbbSenderOpr), userIDs, GetFilterRelationVal(this.cbbSenderLink));
            Filters.Add(item);
        }

        private void GetSendTimeFilterInfo()
        {
            if (!this.cbSendTime.Checked)
            {
                return;
            }

            // The keys must stay StartTime and EndTime, which ShowSendTimeFilterInfo looks up.
            Hashtable table = new Hashtable();
            table["StartTime"] = this.dtpStarter.Value;
            table["EndTime"] = this.dtpEnder.Value;
             
            MsgFilterItem item = new MsgFilterItem("SendTime", true, FilterOperateEnum.CustomSel, table, GetFilterRelationVal(this.cbbSendTimeLink));
            Filters.Add(item);
        }

        private void GetTitleFilterInfo()
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            if (!this.cbTitle.Checked)
            {
                return;
            }

            // Whitespace-only text counts as empty, but the untrimmed text is what gets stored.
            if (this.txtTitle.Text.Trim() == "")
            {
                throw new Exception(resources.GetString("FilterDialog.TitleIsNull"));
            }

            // The title is added last and uses relation NONE; no link combo is read for it.
            MsgFilterItem item = new MsgFilterItem("Title", true, GetFilterOperateVal(this.cbbTitleOpr), txtTitle.Text, FilterRelationEnum.NONE);
            Filters.Add(item);
        }

        private void GetMsgSourceFilterInfo()
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            if (!this.cbSource.Checked)
            {
                return;
            }

            // Throws the localized MsgSourceIsNull text when no source is held.
            if (_messageSources.Count == 0)
            {
                throw new Exception(resources.GetString("FilterDialog.MsgSourceIsNull"));
            }

            MsgFilterItem item = new MsgFilterItem("MessageSource", true, GetFilterOperateVal(this.cbbSourceOpr), _messageSources, GetFilterRelationVal(this.cbbSourceLink));
            Filters.Add(item);
        }

        private void GetStateFilterInfo()
        {
            if (!this.cbState.Checked)
            {
                return;
            }

            // Index 0 means unread (false); index 1, and no selection, give true.
            bool isRead = this.cbbStateVal.SelectedIndex == 0 ? false : true;
            MsgFilterItem item = new MsgFilterItem("State", true, FilterOperateEnum.CustomSel, isRead, GetFilterRelationVal(this.cbbStateLink));
            Filters.Add(item);
        }

        private FilterOperateEnum GetFilterOperateVal(ComboBox cbb)
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            // Compares the displayed text with the same localized strings InitCtrlValues loaded,
            // so both must use the same resource keys. Equal becomes FitToNumber, and unmatched
            // text, such as an empty combo, gives CustomSel.
            if (cbb.Text == resources.GetString("Filter.Opr.Contains"))
            {
                return FilterOperateEnum.Contains;
            }
            else if (cbb.Text == resources.GetString("Filter.Opr.NotContains"))
            {
                return FilterOperateEnum.NotContains;
            }
            else if (cbb.Text == resources.GetString("Filter.Opr.Like"))
            {
                return FilterOperateEnum.Like;
            }
            else if (cbb.Text == resources.GetString("Filter.Opr.Equal"))
            {
                return FilterOperateEnum.FitToNumber;
            }
            return FilterOperateEnum.CustomSel;
        }

        private FilterRelationEnum GetFilterRelationVal(ComboBox cbb)
        {
            // Exact, case-sensitive match on AND; any other text, including no selection, means
            // OR.
            if (cbb.Text == "AND")
            {
                return FilterRelationEnum.AND;
            }
            else
            {
                return FilterRelationEnum.OR;
            }
        }

        private List<string> CheckUserIDs()
        {
            MulitLangResourceHelper resources = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);
            List<string> userIDs = new List<string>();

            if (this.txtSenders.Text.Trim() == "")
            {
                throw new Exception(resources.GetString("FilterDialog.UserIDIsNull"));
            }

            // Example: u1; u2; splits into u1, " u2" and an empty entry. The empty entry is
            // skipped, and " u2" is checked as u2 but added untrimmed.
            string[] IDS = this.txtSenders.Text.Split(';');
            foreach (string userID in IDS)
            {
                if (userID.Trim() != "")
                {
                    // The first unknown ID stops the loop and throws UserInvalid, formatted with
                    // the raw entry.
                    if (!CheckUserID(userID.Trim()))
                    {
                        throw new Exception(string.Format(resources.GetString("FilterDialog.UserInvalid"), userID));
                    }
                    userIDs.Add(userID);
                }
            }

            // Catches text such as ;; that is not blank but holds no ID.
            if (userIDs.Count == 0)
            {
                throw new Exception(resources.GetString("FilterDialog.UserIDIsNull"));
            }

            return userIDs;
        }

        private bool CheckUserID(string userID)
        {
            // Opens a new connection for each ID from _dbConnStr, so Login must already be set.
            // The ID is passed as a parameter and counted against UA_User.cUser_Id.
            using (SqlConnection conn = new SqlConnection(_dbConnStr))
            {
                conn.Open();
                string qrytSQL = "SELECT COUNT(*) FROM UA_User WHERE cUser_Id=@UserID";
                SqlCommand command = new SqlCommand(qrytSQL, conn);
                command.Parameters.AddWithValue("@UserID", userID);
                // The scalar comes back as an object and is parsed through its string form.
                int count = int.Parse(command.ExecuteScalar().ToString());
                return count > 0;
            }
        }

        #endregion


        #region 事件处理
        private void btnMsgType_Click(object sender, EventArgs e)
        {
            OptionDialog od = new OptionDialog();
            // OptionDialog receives the same MsgTypeCfgItem objects, so the selection made there
            // is read back through their IsDisplay flags.
            od.Login = this.Login;
            od.BeUpdate = false;
            od.Items.AddRange(Items);

            od.StartPosition = FormStartPosition.CenterParent;
            if (od.ShowDialog() == DialogResult.OK)
            {
                // A new list, so a list adopted from a saved filter item stays as it was; the
                // selection is rebuilt in Items order from the flagged entries.
                _curMsgTypeItems = new List<MsgTypeCfgItem>();
                foreach (MsgTypeCfgItem item in Items)
                {
                    if (item.IsDisplay)
                    {
                        _curMsgTypeItems.Add(item);
                    }
                }

                ShowMsgTypeNames();
            }
        }

        private void btnSender_Click(object sender, EventArgs e)
        {
            try
            {
                UserForm user = new UserForm();
                user.StartPosition = FormStartPosition.CenterParent;
                // The current text seeds the picker, and on OK its result replaces the text as a
                // whole.
                user.UserIDs = this.txtSenders.Text;
                user.UFDBConnStr = MTCUtil.GetUFDataDBConnStr(this.Login);

                if (user.ShowDialog() == DialogResult.OK)
                {
                    this.txtSenders.Text = user.UserIDs;
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the picker is reported here and leaves the box
                // unchanged.
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds Filters first. The form closes with OK only if no check threw; otherwise
                // the error text is shown and the user can correct the input.
                GetMsgFilterInfo();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtTitle_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks the unshifted OemQuotes key, the single quote on a US layout; the shifted key
            // still reaches the box.
            if (e.KeyCode == Keys.OemQuotes && !e.Shift)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            try
            {
                MessageSourceDialog msgSources = new MessageSourceDialog();
                msgSources.Login = this.Login;
                // The dialog gets the field's dictionary itself, not a copy.
                msgSources.SelectedMsgSources = _messageSources;

                msgSources.ShowMessageSources();

                if (msgSources.ShowDialog() == DialogResult.OK)
                {
                    // The field is not reassigned here, so the refreshed text reflects only
                    // changes the dialog made to that same dictionary; values are joined with
                    // commas, as in ShowMessageSourceFilterInfo.
                    string _msgSources = "";
                    foreach (string msgSrc in _messageSources.Values)
                    {
                        _msgSources += string.Format("{0},", msgSrc);
                    }
                    _msgSources = _msgSources.TrimEnd(',');
                    txtSource.Text = _msgSources;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtSenders_KeyDown(object sender, KeyEventArgs e)
        {
            // The same key rule as txtTitle_KeyDown, applied to the sender ID box.
            if (e.KeyCode == Keys.OemQuotes && !e.Shift)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        #endregion
    }
}
