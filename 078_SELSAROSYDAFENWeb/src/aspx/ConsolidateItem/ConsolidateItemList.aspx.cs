/*
 * Lists consolidation items for the firm and session connection string held in the session, and
 * handles the delete, state and update commands raised from each grid row. OnInit builds the
 * grid's columns and hooks its command handler on every request, so row commands can be raised on
 * postbacks. GetInitializeData fetches either all items or the items of the type selected in
 * DropDownList1 and binds them to the grid. It runs on the first request, when the list selection
 * changes, and after each successful delete or state change. Row commands read their keys from
 * hidden bound columns, call the business facade, then rebind or redirect to the edit page.
 */
namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateItem {
    using System;
    using System.Data;
    using System.Collections;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using Microsoft.Web.UI.WebControls;

    using SELSARO.SYDAFEN.Common;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Common.Data;
    using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;
    using SELSARO.SYDAFEN.Common.Resources;
    
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.Web.modules.component;
    using SELSARO.SYDAFEN.Web.modules.control;

    using SELSARO.SYDAFEN.BusinessFacade;

    using SELSARO.SYDAFEN.SystemFramework;

    /// <summary>
    /// Page for the consolidation item list; FunctionCode is set to "ConsolidateItem" before the
    /// base page initialises.
    /// </summary>
    public class ConsolidateItemList : SELSARO.SYDAFEN.Web.common.PageBase {
        #region 页面变量

        /// <summary>
        /// Supplies the localised captions and confirmation texts used for the grid's columns and
        /// for status messages.
        /// </summary>
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Grid showing the item rows; InitializeTable adds its columns and GetInitializeData sets
        /// its data source.
        /// </summary>
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_ConsItemList;
        #endregion

        #region 页面事件
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;

        /// <summary>
        /// The table must be built before base.OnInit and on every request, postbacks included, so
        /// that the grid and its handler exist when row commands are dispatched.
        /// </summary>
        protected override void OnInit( EventArgs e ) {
            this.FunctionCode = "ConsolidateItem";
            InitializeComponent();
            InitializeTable();
            base.OnInit( e );
        }
        #region Web 窗体设计器生成的代码

        /// <summary>
        /// Hooks the list-selection change and the Load event.
        /// </summary>
        private void InitializeComponent() {
            this.DropDownList1.SelectedIndexChanged += new EventHandler(this.DropDownList1_SelectedIndexChanged);
            this.ID = "PageBase";
            this.Load += new EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Binds only on the first request; on postbacks the event handlers rebind when they need
        /// fresh data.
        /// </summary>
        private void Page_Load( object sender , System.EventArgs e ) {
            if ( !IsPostBack ) {
                GetInitializeData();
            }
        }
        #endregion

        #region 初始化控件数据

        /// <summary>
        /// 初始化控件数据，获取后台数据
        /// </summary>
        private void GetInitializeData() {
            // Reads the posted value by key straight from the request; on the first request there
            // is no posted value, so itemType is null and every item is listed.
            string itemType = Request[ "DropDownList1" ];
            string firmCode = SYDAFENString.ToString( GetSessionStringValue( SESSION_FIRMCODE ) );
            ConsolidateItemData consItemDataSet = new ConsolidateItemData();
            ConsolidateItemSystem itemSystem = new ConsolidateItemSystem( firmCode , GetSessionStringValue( SESSION_ACCCONNSTR ) );
            // A null value or "A" selects the unfiltered list; any other value is treated as a
            // type code.
            if ( itemType == null || itemType.Equals( "A" ) ) {
                consItemDataSet = itemSystem.RetrieveAllConsolidateItemList();
                UC_ConsItemList.DataSource = consItemDataSet;
            }
            else {
                // The type query's result is narrowed again through a RowFilter on its first
                // table, and the view rather than the data set is bound.
                consItemDataSet = itemSystem.RetrieveConsolidateItemByType( itemType );
                DataView consItemDataView = consItemDataSet.Tables[ 0 ].DefaultView;
                // Single quotes are doubled for the filter expression, so a value O'B becomes
                // ConsolidateItemType = 'O''B'.
                consItemDataView.RowFilter = "ConsolidateItemType = '" + itemType.Replace( "'" , "''" ) + "'";

                UC_ConsItemList.DataSource = consItemDataView;
            }
            // Both branches bind through the "ConsolidateItem" member name.
            UC_ConsItemList.DataMember = "ConsolidateItem";
            UC_ConsItemList.DataBind();
        }
        #endregion

        #region 初始化明细

        /// <summary>
        /// 初始化列表控件
        /// </summary>
        private void InitializeTable() {
            // Routes every row command to ItemCommand, which tells them apart by the command name
            // given to each column.
            UC_ConsItemList.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler( this.ItemCommand );

            TemplateColumn templateCol;

            // Each entry group has four parts: a status value, an icon path, a caption and a
            // confirmation text. The groups cover the status values 2, 1 and 0. For delete, all
            // three groups use the same icon and texts.
            ArrayList listDel = new ArrayList();
            listDel.Add( "2" );
            listDel.Add( "../../../image/sydafen/Table/DELETE.gif" );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReport" ) );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReportConfirm" ) );
            listDel.Add( "1" );
            listDel.Add( "../../../image/sydafen/Table/DELETE.gif" );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReport" ) );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReportConfirm" ) );
            listDel.Add( "0" );
            listDel.Add( "../../../image/sydafen/Table/DELETE.gif" );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReport" ) );
            listDel.Add( resMgr.GetString( "ConsItem.DeleteReportConfirm" ) );
            // "Delete" is the command name that ItemCommand compares against; the column follows
            // the row's Status field.
            templateCol = UC_ConsItemList.AddMultiStateColumn( listDel , "Delete" );
            ((SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "Status";

            ArrayList listUpdate = new ArrayList();
            listUpdate.Add( "2" );
            listUpdate.Add( "../../../image/sydafen/Table/Modify.gif" );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReport" ) );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReportConfirm" ) );
            listUpdate.Add( "1" );
            listUpdate.Add( "../../../image/sydafen/Table/Modify.gif" );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReport" ) );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReportConfirm" ) );
            listUpdate.Add( "0" );
            listUpdate.Add( "../../../image/sydafen/Table/Modify.gif" );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReport" ) );
            listUpdate.Add( resMgr.GetString( "ConsItem.ModifyReportConfirm" ) );
            // Same layout as the delete column, raising "Update".
            templateCol = UC_ConsItemList.AddMultiStateColumn( listUpdate , "Update" );
            ((SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "Status";

            // Unlike the other two columns, each status here has its own icon and text: 2 uses
            // Stop/Play, 1 uses Employ/Pause, and 0 uses Checkout/SetUseState.
            ArrayList listState = new ArrayList();
            listState.Add( "2" );
            listState.Add( "../../../image/sydafen/Table/Stop.gif" );
            listState.Add( resMgr.GetString( "ConsItem.Play" ) );
            listState.Add( resMgr.GetString( "ConsItem.PlayConfirm" ) );
            listState.Add( "1" );
            listState.Add( "../../../image/sydafen/Table/Employ.gif" );
            listState.Add( resMgr.GetString( "ConsItem.Pause" ) );
            listState.Add( resMgr.GetString( "ConsItem.PauseConfirm" ) );
            listState.Add( "0" );
            listState.Add( "../../../image/sydafen/Table/Checkout.gif" );
            listState.Add( resMgr.GetString( "ConsItem.SetUseState" ) );
            listState.Add( resMgr.GetString( "ConsItem.SetUseStateConfirm" ) );
            templateCol = UC_ConsItemList.AddMultiStateColumn( listState , "States" );
            ((SELSARO.SYDAFEN.Web.modules.component.MultiStateColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "Status";

            // Visible data columns are bound by field name; their headers come from the resource
            // manager.
            templateCol = UC_ConsItemList.AddDataColumn( resMgr.GetString( "ConsItem.ItemCode" ) );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "ConsolidateItemCode";

            templateCol = UC_ConsItemList.AddDataColumn( resMgr.GetString( "ConsItem.ItemName" ) );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "ConsolidateItemName";

            templateCol = UC_ConsItemList.AddDataColumn( resMgr.GetString( "ConsItem.ItemType" ) );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "TypeName";

            templateCol = UC_ConsItemList.AddDataColumn( resMgr.GetString( "ConsItem.SysName" ) );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "SystemName";

            templateCol = UC_ConsItemList.AddDataColumn( resMgr.GetString( "ConsItem.RateName" ) );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "RateName";

            // The hidden columns below carry the ID, Stamp, Status and type. ItemCommand finds
            // them with FindControl using these same field names, so renaming or removing one
            // breaks the row commands.
            templateCol = UC_ConsItemList.AddDataColumn( "" );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "ConsolidateItemID";
            templateCol.Visible = false;

            templateCol = UC_ConsItemList.AddDataColumn( "" );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "Stamp";
            templateCol.Visible = false;

            templateCol = UC_ConsItemList.AddDataColumn( "" );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "Status";
            templateCol.Visible = false;

            templateCol = UC_ConsItemList.AddDataColumn( "" );
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)templateCol.ItemTemplate).BindColumnCaption = "ConsolidateItemType";
            templateCol.Visible = false;

            // ConsolidateItemCode is set as the grid's identity column.
            UC_ConsItemList.IdentityColumnCaption = "ConsolidateItemCode";
        }
        #endregion

        #region 列表行处理事件

        /// <summary>
        /// Dispatches a row command by e.CommandName. Every branch reads its keys from the labels
        /// of the clicked row, and each database call uses a fresh facade built from the session's
        /// firm code and connection string.
        /// </summary>
        private void ItemCommand( object source , DataGridCommandEventArgs e ) {

            string firmCode = SYDAFENString.ToString( GetSessionStringValue( SESSION_FIRMCODE ) );
            if ( e.CommandName == "Delete" ) {
                bool operateSuccess = false;

                // The cast to Label assumes the column template renders a Label named after the
                // bound field.
                Control diID = e.Item.FindControl( "ConsolidateItemID" );
                string consItemID = SYDAFENString.Trim( ((Label)diID).Text.ToString() );

                //添加科目类别的判断
                string consItemType = SYDAFENString.Trim( ((Label)e.Item.FindControl( "ConsolidateItemType" )).Text.ToString() );

                ConsolidateItemSystem itemSystem = new ConsolidateItemSystem( firmCode , GetSessionStringValue( SESSION_ACCCONNSTR ) );
                // Rows of type "S" are never passed to DeleteConsolidateItem; the list is rebound,
                // an alert is written, and the method returns early.
                if ( !consItemType.Equals( "S" ) )
                    operateSuccess = itemSystem.DeleteConsolidateItem( consItemID );
                else {
                    GetInitializeData();
                    Response.Write( CommonFunction.WinMsgBox( "对不起，系统预置的科目不能删除！" ) );
                    return;
                }


                // Only a successful delete rebinds the grid; a failure writes an alert script and
                // leaves the current rows shown.
                if ( operateSuccess ) {
                    GetInitializeData();
                    SetPageTip( SYDAFENString.Trim( "删除成功！" ) );
                }
                else {
                    Response.Write( CommonFunction.WinMsgBox( "删除失败！请刷新页面后重试。" ) );
                }
            }
            else if ( e.CommandName == "States" ) {
                bool operateSuccess = false;

                string consItemID = SYDAFENString.Trim( ((Label)e.Item.FindControl( "ConsolidateItemID" )).Text.ToString() );
                // The current status picks the target: "0" and "2" are set active, and "1" is set
                // paused except for type "S" rows, which get an alert instead.
                string state = SYDAFENString.Trim( ((Label)e.Item.FindControl( "Status" )).Text.ToString() );
                //添加科目类别的判断
                string consItemType = SYDAFENString.Trim( ((Label)e.Item.FindControl( "ConsolidateItemType" )).Text.ToString() );



                ConsolidateItemSystem itemSystem = new ConsolidateItemSystem( firmCode , GetSessionStringValue( SESSION_ACCCONNSTR ) );
                // The row's Stamp is sent along with the ID to every SetState call.
                string stamp = SYDAFENString.Trim( ((Label)e.Item.FindControl( "Stamp" )).Text.ToString() );
                //"0"状态要修改为"1"
                if ( state.Equals( "0" ) ) {
                    operateSuccess = itemSystem.SetState( consItemID , stamp , ( int )SystemRepSetting.active );
                }
                //"1"状态要修改为"2"
                else if ( state.Equals( "1" ) ) {
                    if ( !consItemType.Equals( "S" ) )
                        operateSuccess = itemSystem.SetState( consItemID , stamp , ( int )SystemRepSetting.pause );
                    else {
                        Response.Write( CommonFunction.WinMsgBox( "对不起，系统预置的科目不能停用！" ) );
                        GetInitializeData();
                    }
                }
                //"2"状态要修改为"1"
                else if ( state.Equals( "2" ) ) {
                    operateSuccess = itemSystem.SetState( consItemID , stamp , ( int )SystemRepSetting.active );
                }

                // On success the tip is set both before and after the rebind. A status outside 0
                // to 2, or a refused type "S" pause, leaves operateSuccess false, so nothing
                // further happens.
                if ( operateSuccess ) {
                    SetPageTip( SYDAFENString.Trim( resMgr.GetString( "ConsItem.SetStateOK" ) ) );
                    GetInitializeData();
                    SetPageTip( SYDAFENString.Trim( resMgr.GetString( "ConsItem.SetStateOK" ) ) );
                    return;
                }
            }
            else if ( e.CommandName == "Update" ) {
                // Update does no database work here; it redirects to the edit page with the item
                // code URL-encoded in the query string.
                string consItemCode = SYDAFENString.Trim( ((Label)e.Item.FindControl( "ConsolidateItemCode" )).Text.ToString() );

                string state = SYDAFENString.Trim( ((Label)e.Item.FindControl( "Status" )).Text.ToString() );

                Response.Redirect( "UpdateConsolidateItem.aspx?ConsolidateItemCode=" + Server.UrlEncode( consItemCode ) );
            }
        }
        #endregion

        //选择科目类别
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label lblConsoItemList;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;

        /// <summary>
        /// Rebinding is enough here, because GetInitializeData reads the newly posted selection
        /// from the request itself.
        /// </summary>
        private void DropDownList1_SelectedIndexChanged(object sender , System.EventArgs e) {
            GetInitializeData();
        }
    }
}
