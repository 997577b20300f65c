/*
 * Drives the general list runtime through a list definition whose DataAccess type is
 * OrderListAccessor, an in-memory source of 45 order rows. ShowList signs in, parses the Meta XML,
 * then calls Initialize and ShowListData. Most tests then inspect that shown list through the grid
 * found by name, the toolbar advisor, the event handler, voucher navigation and the print columns.
 * The last tests call QuerySetting, DataAccessorFactory, QueryResultUtil and the list view part
 * directly, without a shown list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.UAP.UI.Runtime.List;
using UFIDA.U8.UAP.UI.Runtime.List.DataAccess;
using UFIDA.U8.UAP.UI.Runtime.List.DataAccess.SQLQuery;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.Prints;
using UFIDA.U8.UAP.UI.Runtime.List.UI;
using UFIDA.U8.UAP.UI.Runtime.List.Utils;
using Xunit;

namespace UAP.Tests
{
    /// <summary>A list's data source for the tests: 45 orders, two lines each for even order numbers.</summary>
    public class OrderListAccessor : IDataAccessor
    {
        /// <summary>
        /// SupportPaginate is false and Query returns all 45 rows whatever the query says. The
        /// 20-row pages asserted below are therefore made by the list service and not by this
        /// accessor.
        /// </summary>
        public bool SupportPaginate { get { return false; } }
        public bool BeERQuery { get { return false; } }
        public bool NeedQueryParameter { get { return true; } }
        public clsLogin Login { get; set; }
        public DataAccessMeta MetaInfo { get; set; }
        public UFGeneralListService ListService { get; set; }
        public void Initialize() { }
        public void Dispose() { }

        public QueryResult Query(QuerySetting query, Hashtable extendInfos)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("cCode");
            table.Columns.Add("iQuantity", typeof(decimal));
            for (int i = 1; i <= 45; i++)
                table.Rows.Add((i / 2 * 2).ToString(), "SO" + i.ToString("000"), i);
            QueryResult result = new QueryResult();
            // The rows go into QueryResult's non-public _listData field by reflection. If that
            // field is renamed, GetField returns null and this line throws NullReferenceException.
            typeof(QueryResult).GetField("_listData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(result, table);
            return result;
        }

        public QueryResult StatisticQuery(QuerySetting query, Hashtable extendInfos)
        {
            return Query(query, extendInfos);
        }
    }

    /// <summary>033: the general list in the portal, its data, paging, toolbar and events.</summary>
    public class GeneralListTests
    {
        /// <summary>
        /// DefaultPageSize gives the 20-row pages, DataAccess names the accessor above by
        /// assembly-qualified type name, and voucherIDCol points voucher navigation at the ID
        /// column. Refresh and Reload share F5, Copy carries UseInType='ContextMenu', and Print is
        /// both a toolbar item and a disabled event.
        /// </summary>
        private const string Meta = @"<UFGeneralList MetaID='SO_List' Name='订单' SupportVoucherSum='true'>
  <DisplaySet ShowPagenationPanel='true' DefaultPageSize='20' />
  <DataAccess Type='UAP.Tests.OrderListAccessor, UAP.Tests' />
  <ColumnSet ColumnSetID='' />
  <Toolbars>
    <Toolbar Id='Common' Text='通用'>
      <Item Id='Refresh' Text='刷新' EventType='Refresh' ShortKey='F5' />
      <Item Id='Reload' Text='重新取数' EventType='Refresh' ShortKey='F5' />
      <Item Id='Copy' Text='复制' EventType='VoucherCopy' UseInType='ContextMenu' />
      <Item Id='Print' Text='打印' EventType='Print' />
    </Toolbar>
  </Toolbars>
  <DisabledEvents><Event EventType='Print' /></DisabledEvents>
  <ExtendInfo><UAPVoucher menuID='SO01' voucherIDCol='ID' cardNum='17' /></ExtendInfo>
</UFGeneralList>";

        private static UltraGrid Grid(UFGeneralListService service)
        {
            // Controls.Find searches the panel's child controls recursively for gridList. The [0]
            // index throws if no such control exists.
            return (UltraGrid)service.ListPanel.Controls.Find("gridList", true)[0];
        }

        private static UFGeneralListService ShowList()
        {
            clsLogin login = new clsLogin();
            login.login("AA", "demo", "", "localhost", "2024-03-01", "(default)@999", "");
            UFGeneralListService service = new UFGeneralListService(UFGeneralListMeta.Parse(Meta));
            service.Login = login;
            service.VbLogin = new U8Login.clsLoginClass();
            service.Initialize();
            service.ShowListData();
            return service;
        }

        [Fact]
        public void AListShowsItsDataAPageAtATime()
        {
            UFGeneralListService service = ShowList();

            Assert.Equal(45, service.QueryResult.DataCount);
            // 45 rows at 20 per page give 3 pages of 20, 20 and 5 rows.
            Assert.Equal(3, service.QueryResult.PageCount);
            Assert.Equal(20, Grid(service).Rows.Count);
            Assert.Equal("SO001", ((DataRowView)Grid(service).Rows[0].ListObject)["cCode"]);

            // The page index counts from 1. Page 3 holds rows 41 to 45, so it has 5 rows starting
            // at SO041.
            service.Query.CurrentPageIndex = 3;
            DataView page = ((DataTable)service.RefreshListData().ListData).DefaultView;
            Assert.Equal(5, page.Count);
            Assert.Equal("SO041", page[0]["cCode"]);
        }

        [Fact]
        public void TheToolbarKeepsTheFirstItemOfAShortcutAndMenuOnlyItemsOffIt()
        {
            UFGeneralListService service = ShowList();
            ListActionBarAdvisor advisor = new ListActionBarAdvisor();
            advisor.ListService = service;

            List<string> ids = new List<string>();
            foreach (ListAction action in advisor.ActionList)
                ids.Add(action.Id);
            // Copy, the one item marked for the context menu, is missing. Print stays although it
            // is a disabled event. VoucherSum comes last, although no Toolbar item in Meta
            // declares it.
            Assert.Equal(new[] { "Refresh", "Reload", "Print", "VoucherSum" }, ids);
            // Refresh and Reload both claim F5, and the shortcut table, keyed by the Keys value as
            // int, keeps Refresh, the first of them. Reload's tooltip still ends with (F5).
            Assert.Equal("Refresh", service.ListPanel.ShortCutKeys[(int)System.Windows.Forms.Keys.F5].Id);
            Assert.EndsWith("(F5)", advisor.ActionList[1].ToolTipText);
            Assert.Equal("汇总", advisor.ActionList[3].Text);
            // Once the advisor has the service and has built its actions, the service's
            // ExtendInfos is expected to hold that same advisor under the key
            // LISTACTIONBARADVISOR.
            Assert.Same(advisor, service.ExtendInfos["LISTACTIONBARADVISOR"]);
        }

        [Fact]
        public void EventsGoToTheBaseHandlerUnlessDisabledOrCancelled()
        {
            UFGeneralListService service = ShowList();
            int raised = 0;
            // The subscriber counts every event it sees and cancels only Refresh.
            service.UIEventHandler.UIEvent += delegate(object sender, UFGeneralListEventArgs e) { raised++; e.Cancel = e.EventType == UIEventTypeEnum.Refresh; };

            service.UIEventHandler.ProcessEvent(UIEventTypeEnum.Print, null, null);
            service.UIEventHandler.ProcessEvent(UIEventTypeEnum.Refresh, null, null);
            // Both calls reach the subscriber, so the disabled Print event is still raised to
            // UIEvent. Custom is refused with NotSupportedException.
            Assert.Equal(2, raised);
            Assert.Throws<NotSupportedException>(delegate { service.UIEventHandler.ProcessEvent(UIEventTypeEnum.Custom, null, null); });
        }

        [Fact]
        public void VoucherNavigationRunsOverTheDistinctVoucherIDsOfTheList()
        {
            UFGeneralListService service = ShowList();
            UAPVoucherHelper helper = new UAPVoucherHelper(service);

            // IDs are taken from the column named by voucherIDCol, in list order with duplicates
            // dropped: 0, 2, 4 and so on up to 44.
            Assert.Equal("0", helper.GetFirstVoucherID());
            Assert.Equal("2", helper.GetNextVoucherID("0"));
            // An ID not in the list leads to the first ID, while stepping back from the first ID
            // gives null.
            Assert.Equal("0", helper.GetNextVoucherID("unknown"));
            Assert.Null(helper.GetPreVoucherID("0"));
            Assert.True(helper.IsLastVoucher(helper.GetLastVoucherID()));
            // GetUAPVoucherInfos is static and reports the voucher type as the integer value of
            // VoucherTypeEnum.UAPVoucher in string form.
            Assert.Equal(((int)VoucherTypeEnum.UAPVoucher).ToString(), UAPVoucherHelper.GetUAPVoucherInfos(service)["voucherTypeEnum"]);
        }

        [Fact]
        public void PrintColumnsFollowTheShownOrderWithoutHiddenOnes()
        {
            UFGeneralListService service = ShowList();
            UltraGridBand band = Grid(service).DisplayLayout.Bands[0];
            // VisiblePosition sets the shown order, so ID moves behind cCode. The two hidden
            // columns, one of them the list's own BE_LIST_CURRENTPAGE_DATA column, must drop out
            // of the print columns.
            band.Columns["cCode"].Header.VisiblePosition = 0;
            band.Columns["ID"].Header.VisiblePosition = 5;
            band.Columns["iQuantity"].Hidden = true;
            band.Columns["BE_LIST_CURRENTPAGE_DATA"].Hidden = true;
            U8PrintService print = new U8PrintService();
            print.ListService = service;
            print.Initialize();

            List<string> keys = new List<string>();
            foreach (UltraGridColumn col in print.GetColumnByDisplayOrder())
                keys.Add(col.Key);
            Assert.Equal(new[] { "cCode", "ID" }, keys);
        }

        [Fact]
        public void AWhereAddedByTheFilterIsJoinedWithAnd()
        {
            QuerySetting query = new QuerySetting();
            query.WherePart = "WHERE 1=1";
            query.FilterWherePart = "cCode='A'";
            query.Parameters["p"] = 1;
            // A filter without a leading connector is joined with an added AND.
            Assert.Equal("WHERE 1=1 AND cCode='A'", query.GetAllWhereScript());
            query.FilterWherePart = " or x=1";
            // A filter that starts with OR is appended after a single space and keeps its own
            // leading space, which gives two spaces before or.
            Assert.Equal("WHERE 1=1  or x=1", query.GetAllWhereScript());
            // a column whose name begins with OR or AND is not taken for the connector
            query.FilterWherePart = "OrderNo='A'";
            // OrderNo begins with the letters of OR, yet it still gets AND, because only a whole
            // connector word counts.
            Assert.Equal("WHERE 1=1 AND OrderNo='A'", query.GetAllWhereScript());
            query.FilterWherePart = "ANDCode='A'";
            Assert.Equal("WHERE 1=1 AND ANDCode='A'", query.GetAllWhereScript());

            query.OnlyPaginateChange = true;
            // Clone keeps the Parameters values but not OnlyPaginateChange, which comes back
            // false.
            QuerySetting copy = query.Clone();
            Assert.False(copy.OnlyPaginateChange);
            Assert.Equal(1, copy.Parameters["p"]);
        }

        [Fact]
        public void DataAccessorsAreMadeByNameOrType()
        {
            // The name is matched after trimming, so a blank name gives null. An
            // assembly-qualified type name is instantiated, and an unknown name throws
            // ArgumentException or a subclass of it.
            Assert.IsType<SQLQueryDAC>(DataAccessorFactory.CreateInstance(" SqlQuery "));
            Assert.Null(DataAccessorFactory.CreateInstance(" "));
            Assert.IsType<OrderListAccessor>(DataAccessorFactory.CreateInstance("UAP.Tests.OrderListAccessor, UAP.Tests"));
            Assert.ThrowsAny<ArgumentException>(delegate { DataAccessorFactory.CreateInstance("No.Such.Accessor"); });
        }

        [Fact]
        public void EnumCodesAreShownByTheirDescriptions()
        {
            // Codes come before {##} and texts after it, each separated by {#}, and they are
            // paired by position. Code 1 is the second code, so its text is the second text.
            Assert.Equal("已审", QueryResultUtil.GetEnumDisplayContent(1, "0{#}1{##}未审{#}已审"));
            // Code 2 is not listed, so the result is null. A text list shorter than the code list
            // throws ArgumentException.
            Assert.Null(QueryResultUtil.GetEnumDisplayContent(2, "0{#}1{##}未审{#}已审"));
            Assert.Throws<ArgumentException>(delegate { QueryResultUtil.GetEnumDisplayContent(1, "0{#}1{##}未审"); });
        }

        [Fact]
        public void AListViewWithoutAListIDDoesNotStart()
        {
            UFGeneralListViewPart part = new UFGeneralListViewPart();
            // A ListID of only whitespace counts as missing, and Initialize throws a plain
            // Exception with the message asserted below.
            part.Extension = "<UFGeneralList ListID=' ' />";
            Exception ex = Assert.Throws<Exception>(delegate { part.Initialize(); });
            Assert.Equal("通用列表ID为空!", ex.Message);
        }
    }
}
