/*
 * Design-time panel that binds a list part to a general list type and extra text. It fills a combo
 * box from UAP_GeneralList in the metadata database, then selects the type and shows the extra
 * text stored in the part's config. On save it writes a new config to the part and publishes it
 * under the same topic name that Initialize registers. ListPart must be set before Initialize.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Common.Communication;
using UFIDA.U8.UAP.UI.Runtime.List;

namespace UFIDA.U8.UAP.UI.Designtime.List
{
    /// <summary>
    /// 设计态列表控件 通用列表配置控件
    /// </summary>
    public partial class UFGeneralListDesignCtrl : UserControl
    {
        /// <summary>
        /// The hosting part supplies login, config storage and message exchange.
        /// </summary>
        private AbstractPart _listPart;
        /// <summary>
        /// 列表视图Part
        /// </summary>
        public AbstractPart ListPart
        {
            get { return _listPart; }
            set { _listPart = value; }
        }

        /// <summary>
        /// 释放列表控件资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region DesignCtrl 设计器控件
     
        /// <summary>
        /// 构造函数
        /// </summary>
        public UFGeneralListDesignCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列表配置文件
        /// </summary>
        public void Initialize()
        {
            // Registers the topic published by btnSave_Click.
            _listPart.PublishingList.Add("UFGeneralList.Design_Config");


            // The combo box has to be bound before ShowConfigInfo sets SelectedValue, or there is
            // no item to select.
            ShowListTypes();
            ShowConfigInfo();
        }

        /// <summary>
        /// 绑定列表类型
        /// </summary>
        void ShowListTypes()
        {
            // Reads the whole list type table, one row per list type, with MetaID as the value and
            // Name as the text.
            string dbConnStr = ListUtil.GetMetaDBConnStr(_listPart.Site.Advisor.Login.LoginUserData);

            using (SqlConnection conn = new SqlConnection(dbConnStr))
            {
                conn.Open();
                string sql = @"SELECT MetaID , Name FROM UAP_GeneralList";

                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                DataTable dataTableSrc = new DataTable();
                adapter.Fill(dataTableSrc);

                this.cbbListType.DataSource = dataTableSrc;
                this.cbbListType.DisplayMember = "Name";
                this.cbbListType.ValueMember = "MetaID";
                this.cbbListType.Refresh();
            }
        }

        /// <summary>
        /// 显示配置信息
        /// </summary>
        void ShowConfigInfo()
        {
            // Clears the controls first so an empty or partial config leaves no earlier values
            // behind.
            this.txtExtendInfo.Text = "";
            this.cbbListType.SelectedIndex = -1;
            this.cbbListType.Text = "";

            string xml = _listPart.GetConfig();

            string listType;
            string otherInfo;
            ListUtil.ParseListDesignConfig(xml, out listType, out otherInfo);

            this.txtExtendInfo.Text = otherInfo;
            // A blank type leaves the combo box empty; a type that is not in the list leaves it
            // empty too.
            if (listType.Trim() != "")
                this.cbbListType.SelectedValue = listType;
        }

        #endregion

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs a selected list type; typed text alone leaves SelectedValue null.
            if (this.cbbListType.SelectedValue == null)
            {
                MessageBox.Show("通用列表类型不能够为空！");
                return;
            }


            // Assumes MetaID comes back as a string; another type makes this cast throw.
            string listID = (string)this.cbbListType.SelectedValue;
            string xml = ListUtil.CreateListDesignConfig(listID, this.txtExtendInfo.Text);
            _listPart.SetConfig(xml);

            #region 发布配置修改的消息

            // Sends the new config under the CONFIGXML key to the parts that listen on this topic.
            Hashtable messageData = new Hashtable();
            messageData["CONFIGXML"] = xml;

            _listPart.MessageExchanger.PublishMessage(
                ListUtil.CreateIMessage("UFGeneralList.Design_Config", messageData));

            #endregion

            MessageBox.Show("保存成功!");
        }


    }
}
