/*
 * Routes list-screen UI events to virtual handlers by event type: filtering, column setup, print,
 * preview and export through a print service, opening, copying or batch-printing vouchers,
 * toggling the sum view, refreshing, and voucher conversion. The voucher handlers read a string
 * dictionary from UAPVoucherHelper.GetUAPVoucherInfos, leave any missing key as an empty string,
 * and build an extension string for ListUtil.OpenVoucher together with the menu, subsystem and
 * auth IDs. ListService must be assigned before ProcessEvent runs, because every handler reads
 * data and login information through it. Permission checks throw exceptions, which only the
 * batch-print handler catches.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.UAP.UI.Runtime.List.Exceptions;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.UI.Runtime.List.Utils;
using UFIDA.U8.UAP.UI.Runtime.BusinessObject;
using UFIDA.U8.Portal.Proxy;
using System.Windows.Forms;
using UFIDA.U8.UAP.UI.Runtime.List.Prints;
using U8Login;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// process List UI Event
    /// </summary>
    public class BaseUIEventHandler : IUIEventHandler
    {
        /// <summary>
        /// Backing field for ListService. Nothing in this class assigns it, so the caller must set
        /// it before any event is processed.
        /// </summary>
        private UFGeneralListService _listService;
        public UFGeneralListService ListService
        {
            get { return _listService; }
            set { _listService = value; }
        }

        /// <summary>
        /// Holds the template-selection dialog only during batch print. It is set back to null once
        /// a template has been chosen.
        /// </summary>
        private PrintTemplate printTemplate = null;
        public BaseUIEventHandler()
        {
        }

        #region IUIEventHandler Members

        public void Initialize()
        {
        }

        /// <summary>
        /// supports all events except custom ones
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public virtual bool Support(UIEventTypeEnum type, object sender, object args)
        {
            // Only Custom is refused. Every other type returns true, including types ProcessEvent
            // has no case for, so its default branch can still be reached.
            if (type == UIEventTypeEnum.Custom)
                return false;
            return true;
        }

        /// <summary>
        /// Each case calls a protected virtual handler, so a subclass can replace one event's
        /// behaviour and keep the rest. sender and args are passed through unchanged.
        /// </summary>
        public virtual  void ProcessEvent(UIEventTypeEnum eventType, object sender, object args)
        {
            switch (eventType)
            {
                    #region Column
                case UIEventTypeEnum.Column:
                    // The Column event runs the filter flow: it changes the filter conditions and
                    // then reloads the list.
                    ProcessFilterEvent(sender, args);
                    break;
                case UIEventTypeEnum.ColumnSet:
                    ProcessColumnSetEvent(sender, args);
                    break;
                    #endregion

                    #region Print
                case UIEventTypeEnum.Preview:
                    ProcessPreviewEvent(sender, args);
                    break;
                case UIEventTypeEnum.Print:
                    ProcessPrintEvent(sender, args);
                    break;
                case UIEventTypeEnum.ExportExcel:
                    ProcessExportEvent(sender, args);
                    break;
                    #endregion

                case UIEventTypeEnum.DBClick:
                    this.ProcessDBClickEvent(sender, args);
                    break;

                case UIEventTypeEnum.VoucherSum:
                    this.ProcessVoucherSumEvent(sender, args);
                    break;
                case UIEventTypeEnum.Refresh:
                    this.ProcessRefreshEvent(sender, args);
                    break;
                case UIEventTypeEnum.VoucherConvert:
                    this.ProcessVoucherConvertEvent(sender, args);
                    break;

                case UIEventTypeEnum.VoucherCopy:
                    this.ProcessVoucherCopy(sender, args);
                    break;
                case UIEventTypeEnum.VoucherBatchPrint:
                    this.ProcessBatchPrint(sender, args);
                    break;
                // Any unmapped type, Custom included, writes a message to the console and throws
                // NotSupportedException. The message names the toolbar item's text when args is a
                // ToolbarItemMeta.
                default:
                    string message = "";
                    ToolbarItemMeta item = args as ToolbarItemMeta;
                    if (item != null)
                        message = string.Format("Not Support {0} Event!", item.Text);
                    else
                        message = "Not Support this Event!";
                    Console.WriteLine(message);
                    throw new NotSupportedException(message);
            }
        }
        #endregion

        /// <summary>
        /// 获取不重复的单据号集合
        /// </summary>
        /// <param name="selectedVouchers"></param>
        /// <param name="cardnumColumn"></param>
        /// <returns></returns>
        private IList<string> GetExcluciveVoucherNO(List<object> selectedVouchers, string cardnumColumn)
        {
            // An empty column name is rejected the same way as null. Both cases throw
            // ArgumentNullException.
            if (selectedVouchers == null)
                throw new ArgumentNullException("selectedVouchers");
            if (cardnumColumn == null || cardnumColumn == "")
                throw new ArgumentNullException("cardnumColumn");

            // IDs are returned in the order first seen, and the Hashtable only records which IDs
            // are already taken. For example, rows with IDs 5, 7, 5 give [5, 7].
            IList<string> operationVouchers = new List<string>();
            Hashtable ht = new Hashtable();

            foreach (object data in selectedVouchers)
            {
                DataRowView dataRowView = data as DataRowView;
                // Items that are not DataRowView, and rows whose table lacks the column, are
                // skipped without notice. The result can therefore be shorter than the selection,
                // or empty.
                if (dataRowView != null)
                {
                    if (dataRowView.DataView.Table.Columns.Contains(cardnumColumn))
                    {
                        // DBNull.ToString gives an empty string, so every null ID collapses into a
                        // single "" entry.
                        string billID = dataRowView.Row[cardnumColumn].ToString();
                        if (!ht.ContainsKey(billID))
                        {
                            ht.Add(billID, billID);
                            operationVouchers.Add(billID);
                        }
                    }
                }
            }

            return operationVouchers;
        }

        /// <summary>
        /// 批打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessBatchPrint(object sender, object args)
        {
            // Any exception in this method, including lookup, dialog and opening failures, is
            // shown in a message box instead of propagating.
            try
            {
                // Each value stays an empty string when its key is absent. An empty
                // voucherIDColumn later makes GetExcluciveVoucherNO throw, and the catch below
                // reports that error.
                Dictionary<string, string> voucherInfos = UAPVoucherHelper.GetUAPVoucherInfos(this.ListService);
                string voucherIDColumn = "";
                string cardNum = "";
                string name = "";
                string menuID = "";
                string subsysID = "";
                string authID = "";


                if (voucherInfos.ContainsKey("voucherIDCol"))
                    voucherIDColumn = voucherInfos["voucherIDCol"];
                if (voucherInfos.ContainsKey("cardNum"))
                    cardNum = voucherInfos["cardNum"];
                if (voucherInfos.ContainsKey("voucherName"))
                    name = voucherInfos["voucherName"];
                if (voucherInfos.ContainsKey("menuID"))
                    menuID = voucherInfos["menuID"];
                if (voucherInfos.ContainsKey("subSysID"))
                    subsysID = voucherInfos["subSysID"];
                if (voucherInfos.ContainsKey("authID"))
                    authID = voucherInfos["authID"];
                List<object> vouchers = ListService.GetSelectedListData();
                // At least one row must be selected. Otherwise an information box appears and
                // nothing else happens.
                if (vouchers.Count < 1)
                {
                    MessageBox.Show("至少选择一条数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The template dialog is built for this cardNum and receives the list service's
                // login.
                this.printTemplate = new PrintTemplate(cardNum);
                this.printTemplate.U8Login = this.ListService.Login;
                // If the user does not confirm with OK, the method returns and nothing is printed.
                if (this.printTemplate.ShowDialog() != DialogResult.OK)
                    return;

                // The chosen template ID is copied out before the dialog is disposed and the field
                // is cleared.
                string templateID = this.printTemplate.PrintTemplateID;
                this.printTemplate.Dispose();
                this.printTemplate = null;
                IList<string> operationVouchers = this.GetExcluciveVoucherNO(vouchers, voucherIDColumn);

                // Builds one property element that carries cardNum, the template ID and the
                // batchprint operation. It then gets one voucherid child per distinct ID, each
                // keyed by cardNum; for example, IDs 5 and 7 give two voucherid children.
                StringBuilder extStr = new StringBuilder(string.Format("<property cardnum=\"{0}\" type=\"voucher\" opration=\"batchprint\" templateid=\"{1}\">", cardNum, templateID));

                foreach (string voucherID in operationVouchers)
                {
                    extStr.Append(string.Format("<voucherid  key=\"{0}\" value=\"{1}\"/>", cardNum, voucherID));
                }
                extStr.Append("</property>");

                // The whole batch request goes to the voucher opener as a single extension string.
                ListUtil.OpenVoucher(menuID, subsysID, authID, name, extStr.ToString(), this.ListService);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Process Event
        protected virtual void ProcessExportEvent(object sender, object args)
        {
            // Each call creates a new print service, binds the list service, initializes it and
            // then exports. The service is disposed afterwards. Preview and print below follow the
            // same order.
            IPrintService printService = new U8PrintService();
            printService.ListService = this.ListService;
            printService.Initialize();
            printService.Export();
            printService.Dispose();
        }
        protected virtual void ProcessPreviewEvent(object sender, object args)
        {
            // Same create, bind, initialize and dispose sequence, ending in a preview.
            IPrintService printService = new U8PrintService();
            printService.ListService = this.ListService;
            printService.Initialize();
            printService.Preview();
            printService.Dispose();
        }

        protected virtual void ProcessPrintEvent(object sender, object args)
        {
            // Same create, bind, initialize and dispose sequence, ending in a print.
            IPrintService printService = new U8PrintService();
            printService.ListService = this.ListService;
            printService.Initialize();
            printService.Print();
            printService.Dispose();
        }
        /// <summary>
        /// 默认处理方法是显示过滤器，并显示列表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessFilterEvent(object sender, object args)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("Filter Info!");
                // A FilterExitException from ChangeFilterInfo is swallowed. This skips
                // ShowListData, so the list keeps the data it already shows.
                this.ListService.FilterService.ChangeFilterInfo();
                this.ListService.ShowListData();
                System.Diagnostics.Debug.WriteLine("Filter Info End!");
            }
            catch (FilterExitException)
            {
            }
        }

        /// <summary>
        /// 默认处理方法是显示设置列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessColumnSetEvent(object sender, object args)
        {
            // Column setup only delegates to the column service. No data reload is triggered here.
            this.ListService.ColumnService.ChangeColumns();
        }

        /// <summary>
        /// 默认处理方法，是打开选中行所对应的单据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">当前选中的dataRow实例</param>
        protected virtual void ProcessDBClickEvent(object sender, object args)
        {
            // args must be the DataRow that was double-clicked. Any other value only writes a
            // debug line and returns.
            DataRow currentRow = args as DataRow;
            if (currentRow == null)
            {
                System.Diagnostics.Debug.WriteLine("打开当前双击单据数据为空，打开失败!");
                return;
            }
            Dictionary<string, string> voucherInfos = UAPVoucherHelper.GetUAPVoucherInfos(ListService);
            // A null or empty voucher-info dictionary ends the method quietly, with a debug line
            // only.
            if (voucherInfos == null || voucherInfos.Count == 0)
            {
                System.Diagnostics.Debug.WriteLine("UAP单据扩展信息为空，打开单据失败!");
                return;
            }

            string menuID = "";
            string subsysID = "";
            string authID = "";
            string voucherName = "";
            string voucherIDColumn = "";
            string voucherDetailIDColumn = "";
            string cardNum = "";
            string voucherType = "";
            // When no voucherTypeEnum key is present, the row is opened as a UAPVoucher.
            VoucherTypeEnum voucherTypeEnum = VoucherTypeEnum.UAPVoucher;
            string instance = "";
            if (voucherInfos.ContainsKey("menuID"))
                menuID = voucherInfos["menuID"];
            if (voucherInfos.ContainsKey("subSysID"))
                subsysID = voucherInfos["subSysID"];
            if (voucherInfos.ContainsKey("authID"))
                authID = voucherInfos["authID"];
            if (voucherInfos.ContainsKey("voucherName"))
                voucherName = voucherInfos["voucherName"];
            if (voucherInfos.ContainsKey("voucherIDCol"))
                voucherIDColumn = voucherInfos["voucherIDCol"];
            if (voucherInfos.ContainsKey("voucherDetailIDCol"))
                voucherDetailIDColumn = voucherInfos["voucherDetailIDCol"];
            if (voucherInfos.ContainsKey("cardNum"))
                cardNum = voucherInfos["cardNum"];
            if (voucherInfos.ContainsKey("voucherType"))
                voucherType = voucherInfos["voucherType"];
            if (voucherInfos.ContainsKey("voucherTypeEnum"))
                voucherTypeEnum = (VoucherTypeEnum)Enum.Parse(typeof(VoucherTypeEnum), voucherInfos["voucherTypeEnum"]);
            if (voucherInfos.ContainsKey("instance"))
                instance = voucherInfos["instance"];
            if (voucherIDColumn.Trim() == "")
            {
                System.Diagnostics.Debug.WriteLine("UAP单据扩展信息中单据ID所在列信息为空，打开单据失败!");
                return;
            }

            // The browse check runs before the column is validated. Its exception propagates out
            // of the handler.
            this.CheckVoucherBrowserAuth(voucherName, authID);//查看功能权限

            if (!currentRow.Table.Columns.Contains(voucherIDColumn))
            {
                System.Diagnostics.Debug.WriteLine(string.Format("UAP单据ID所在列名称:'{0}' 无效，打开失败!", voucherIDColumn));
                return;
            }

            object oVoucherID = currentRow[voucherIDColumn];
            string extStr = "";
            // For UAPVoucher, key holds the ID column name and value holds the row's ID. With
            // cardNum "C1", column "ID" and value 42, the result is a property with cardnum C1
            // wrapping voucherid key ID value 42. U8Voucher instead gets voucherType, ID and
            // instance separated by tabs. Any other type leaves extStr empty.
            switch (voucherTypeEnum)
            {
                case VoucherTypeEnum.UAPVoucher:
                    extStr = string.Format("<property cardnum=\"{0}\" type=\"voucher\"><voucherid  key=\"{1}\" value=\"{2}\"/></property>"
                                , cardNum, voucherIDColumn, oVoucherID);
                    break;
                case VoucherTypeEnum.U8Voucher:
                    extStr = string.Format("{0}\t{1}\t{2}", voucherType, oVoucherID, instance);
                    break;
                default:
                    break;
            }
            ListUtil.OpenVoucher(menuID, subsysID, authID, voucherName, extStr, this.ListService);
        }


        /// <summary>
        /// 单据浏览权限检查
        /// </summary>
        /// <param name="voucherName">单据名称</param>
        /// <param name="authID">单据浏览功能ID</param>
        private void CheckVoucherBrowserAuth(string voucherName, string authID)
        {
            // An empty authID skips the check. Otherwise a missing browse privilege throws an
            // Exception whose message holds the voucher name followed by the auth ID.
            if (authID != "")
            {
                FuntionAuth funAuth = new FuntionAuth();
                if (!funAuth.IsHavePriviliage(true, authID, ListService.VbLogin as U8Login.clsLogin))
                    throw new Exception("您没有查看表单 " + voucherName + authID + " 的权限!");
            }
        }
        #region 2010.5.12修改单据复制行为，打开单据后直接显示需要复制的单据
        /// <summary>
        ///  默认处理方法，是打开选中行所对应的单据并直接显示需要复制的单据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessVoucherCopy(object sender, object args)
        {
            // Copy needs exactly one selected row. Zero or several rows show an information box
            // and return.
            List<object> vouchers = ListService.GetSelectedListData();
            if (vouchers.Count != 1)
            {
                MessageBox.Show("只能选择一条数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The direct cast throws InvalidCastException if the selected item is not a
            // DataRowView.
            DataRowView dataRowView = (DataRowView)vouchers[0];
            DataRow currentRow = dataRowView.Row;

            if (currentRow == null)
            {
                System.Diagnostics.Debug.WriteLine("选择单据数据为空，打开失败!");
                return;
            }
            Dictionary<string, string> voucherInfos = UAPVoucherHelper.GetUAPVoucherInfos(ListService);
            if (voucherInfos == null || voucherInfos.Count == 0)
            {
                System.Diagnostics.Debug.WriteLine("UAP单据扩展信息为空，打开单据失败!");
                return;
            }

            string menuID = "";
            string subsysID = "";
            string authID = "";
            string voucherName = "";
            string voucherIDColumn = "";
            string voucherDetailIDColumn = "";
            string cardNum = "";
            string voucherType = "";
            VoucherTypeEnum voucherTypeEnum = VoucherTypeEnum.UAPVoucher;
            string instance = "";
            if (voucherInfos.ContainsKey("menuID"))
                menuID = voucherInfos["menuID"];
            if (voucherInfos.ContainsKey("subSysID"))
                subsysID = voucherInfos["subSysID"];
            if (voucherInfos.ContainsKey("authID"))
                authID = voucherInfos["authID"];
            if (voucherInfos.ContainsKey("voucherName"))
                voucherName = voucherInfos["voucherName"];
            if (voucherInfos.ContainsKey("voucherIDCol"))
                voucherIDColumn = voucherInfos["voucherIDCol"];
            if (voucherInfos.ContainsKey("voucherDetailIDCol"))
                voucherDetailIDColumn = voucherInfos["voucherDetailIDCol"];
            if (voucherInfos.ContainsKey("cardNum"))
                cardNum = voucherInfos["cardNum"];
            if (voucherInfos.ContainsKey("voucherType"))
                voucherType = voucherInfos["voucherType"];
            if (voucherInfos.ContainsKey("voucherTypeEnum"))
            {
                voucherTypeEnum = (VoucherTypeEnum)Enum.Parse(typeof(VoucherTypeEnum), voucherInfos["voucherTypeEnum"]);
            }
            if (voucherInfos.ContainsKey("instance"))
                instance = voucherInfos["instance"];
            // An empty ID column ends the copy with only a debug line, before any permission check
            // runs.
            if (voucherIDColumn.Trim() == "")
            {
                System.Diagnostics.Debug.WriteLine("UAP单据扩展信息中单据ID所在列信息为空，复制单据失败!");
                return;
            }

            this.CheckVoucherBrowserAuth(voucherName, authID);//查看功能权限

            // UAPVoucher copies also need add permission. U8Voucher throws immediately. Any other
            // type continues with the browse check alone.
            if (voucherTypeEnum == VoucherTypeEnum.UAPVoucher)
            {
                this.CheckAddVoucherAuth(voucherName, cardNum);
            }
            else if (voucherTypeEnum == VoucherTypeEnum.U8Voucher)
            {
                throw new Exception("不支持U8单据的复制操作");
            }

            if (!currentRow.Table.Columns.Contains(voucherIDColumn))
            {
                System.Diagnostics.Debug.WriteLine(string.Format("UAP单据ID所在列名称:'{0}' 无效，复制失败!", voucherIDColumn));
                return;
            }

            object oVoucherID = currentRow[voucherIDColumn];
            string extStr = "";

            // Uses the same property layout as the double-click handler, but with the copy
            // operation. The opened voucher therefore receives the source ID to copy from.
            extStr = string.Format("<property cardnum=\"{0}\" type=\"voucher\" opration=\"copy\"><voucherid  key=\"{1}\" value=\"{2}\"/></property>"
                            , cardNum, voucherIDColumn, oVoucherID);

            ListUtil.OpenVoucher(menuID, subsysID, authID, voucherName, extStr, this.ListService);
        }

        /// <summary>
        ///  新建单据检查 
        /// </summary>
        private void CheckAddVoucherAuth(string voucherName, string cardNum)
        {
            //获取新增权限
            string authIDStr = string.Format("{0}btnAddVoucher{1}", cardNum, this.ListService.Login.GetLoginInfo().AccID);
            //检查该功能权限是否存在
            string sql = "select count(*) from ufsystem..ua_auth_base where cauth_id = @authID";
            // The add-permission ID is cardNum + "btnAddVoucher" + account ID, upper-cased for
            // both the lookup and the check. For example, "c1" and account "001" give
            // "C1BTNADDVOUCHER001".
            object result = SqlHelper.ExecuteScalar(ListUtil.GetDataDBConnStr(this.ListService.Login.GetLoginInfo()), CommandType.Text, sql, new SqlParameter("@authID", authIDStr.ToUpper()));
            // If no such permission is registered (null, empty or a count of 0), the check is
            // skipped and the copy is allowed.
            if (result == null || result.ToString() == "" || result.ToString() == "0")
                return;
            FuntionAuth funAuth = new FuntionAuth();
            if (!funAuth.IsHavePriviliage(true, authIDStr.ToUpper(), this.ListService.VbLogin as U8Login.clsLogin))
                throw new Exception("您没有新增单据 " + voucherName + " 的权限!");

        }
        #endregion

        /// <summary>
        /// 处理汇总查询方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessVoucherSumEvent(object sender, object args)
        {
            ListAction listAction = sender as ListAction;
            ToolbarItemMeta toolbarItemMeta = args as ToolbarItemMeta;
            // Only a ListAction sender triggers the toggle. The state passed is the inverse of
            // Tag, so true turns sum mode off and false or null turns it on. The list is then
            // re-queried.
            if (listAction != null)
            {
                //如果tag的值为null，则置为true
                ListService.ChangeVoucherSumState(toolbarItemMeta.Tag == null || !((bool)toolbarItemMeta.Tag));
                //重新查询显示刷新列表数据
                ListService.ShowListData();
            }
        }

        /// <summary>
        /// 处理刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected virtual void ProcessRefreshEvent(object sender, object args)
        {
            // Refresh re-runs the current query without changing the filter.
            ListService.ShowListData();
        }


        /// <summary>
        /// 处理升单，这个方法要传入升单规则的上下文
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void ProcessVoucherConvertEvent(object sender, object args)
        {
            // args must be a ToolbarItemMeta. Anything else throws a plain Exception.
            ToolbarItemMeta toolbarItemMeta = args as ToolbarItemMeta;
            if (toolbarItemMeta == null)
                throw new Exception("args is not ToolbarItemMeta!");
            // Without a RuleID extension nothing is converted, and only a debug line is written.
            if (!toolbarItemMeta.Extensions.ContainsKey("RuleID"))
            {
                System.Diagnostics.Debug.WriteLine("请选择具体的升单规则！");
                return;
            }
            string fromVoucherTypeID = (string)toolbarItemMeta.Extensions["VoucherTypeID"];
            string ruleID = (string)toolbarItemMeta.Extensions["RuleID"];

            // The chosen rule, the source voucher type and the list service are handed to the
            // conversion helper.
            VoucherConvert.VoucherConvertHelper.Convert(ruleID, fromVoucherTypeID, ListService);
        }
        #endregion
    }
}
