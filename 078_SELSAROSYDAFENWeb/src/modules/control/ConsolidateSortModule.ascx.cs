/*
 * Form control for adding, modifying or viewing one consolidation sort record, which belongs to a
 * sample and a firm sort given in the query string. The parent page must set ConsolidateSortMode
 * before Page_Load runs; if it never does, the control behaves as in Add mode. On the first load
 * it reads the sample and firm-sort names, and in Modify or Detail mode it also loads the record.
 * It stores the IDs, the sample type, the firm code, the record's time stamp and several client
 * IDs in the parent page's assistant data under "SortModule". CreateSort and UpdateSort, called on
 * later postbacks, read those values back, reject duplicates through JudgeSortNameNotSame, and
 * then save a row built by AssembleSortData.
 */
namespace SELSARO.SYDAFEN.Web.modules.control
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Microsoft.Web.UI.WebControls;

    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Resources;

	using SELSARO.SYDAFEN.Web.common;

	using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.SystemFramework;
    using SELSARO.SYDAFEN.SystemFramework.UserException;

    /// <summary>
    /// 合并类型属性窗口。
    /// </summary>
    public class ConsolidateSortModule : SELSARO.SYDAFEN.Web.common.ModuleBase
    {
        #region 错误信息
        /// <summary>
        /// 同一样式下类型名称重复的错误号
        /// </summary>
        private const long ERROR_SORTNAME_SAME = 1079;

        /// <summary>
        /// 报送单位下，单位名称重复的错误号。
        /// </summary>
        private const long ERROR_FIRMNAME_SAME = 1079;

        /// <summary>
        /// 关联到类型的样式不存在
        /// </summary>
        private const long ERROR_NOTSAMPLE = 1085;

        /// <summary>
        /// 关联到的类型不存在
        /// </summary>
        private const long ERROR_SORTDELETE = 1089;
        #endregion
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.TextBox txtFirmSortName;
        protected System.Web.UI.WebControls.TextBox txtFirmName;
        protected System.Web.UI.WebControls.Button BtnFatherFirmRef;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        protected System.Web.UI.WebControls.TextBox txtCreater;
        protected System.Web.UI.WebControls.TextBox txtCreateTime;
        protected System.Web.UI.WebControls.TextBox txtMemo;
        /// <summary>
        /// Holds the firm code: FillModule writes the record's FirmCode into it, while
        /// AssembleSortData and the duplicate check read it back as the firm code.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtFatherFirmID;
        protected System.Web.UI.WebControls.TextBox txtCSortCode;
        protected System.Web.UI.WebControls.TextBox txtSortCode;

        /// <summary>
        /// 窗口模式
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Add is the value 0, so it is also the mode of a field that was never assigned.
            /// </summary>
            Add = 0,
            Modify = 1,
            Detail = 2
        }

        /// <summary>
        /// Set by the parent through ConsolidateSortMode and read only in Page_Load.
        /// </summary>
        private ConsolidateSortModule.Mode moduleSortMode;
        /// <summary>
        /// Write-only; the mode cannot be read back through this property.
        /// </summary>
        public ConsolidateSortModule.Mode ConsolidateSortMode
        {
            set { moduleSortMode = value; }
        }
        /// <summary>
        /// All form setup happens inside the !IsPostBack block. Only the button's onclick attribute
        /// is added on every request.
        /// </summary>
        protected void Page_Load( object sender , System.EventArgs e )
        {
            if ( !IsPostBack )
            {
                SampleAttribSystem sampleAttribSystem = new SampleAttribSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
                FirmSortSystem firmSortSystem = new FirmSortSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
                string strSampleID = SYDAFENString.ToString( Request[ "SampleID" ] );
                string firmSortID = SYDAFENString.ToString( Request[ "FirmSortID" ] );
                string firmCode = SYDAFENString.ToString( GetSessionStringValue( SESSION_FIRMCODE ) );

                // A missing SampleID stops the page with a CommonException carrying
                // ERROR_NOTSAMPLE; FirmSortID has no such check.
                if ( SYDAFENString.IsNull( strSampleID ) )
                {
                    CommonException cex = new CommonException( ERROR_NOTSAMPLE );
                    throw cex;
                }
                int sampleID = SYDAFENString.GetInt( strSampleID );
                SampleAttribData sampleSet = sampleAttribSystem.GetSampleAttribByID( sampleID );
                // Only the first row of each lookup is used.
                DataRow sampleRow = sampleSet.Tables[ "SampleAttrib" ].Rows[ 0 ];
                string sampleType = SYDAFENString.ToString( sampleRow[ "SType" ] );

                txtSampleName.Text = SYDAFENString.ToString( sampleRow[ "SName" ] );

                int intFirmSortID = SYDAFENString.GetInt( firmSortID );
                FirmSortData firmSortSet = firmSortSystem.GetFirmSortByID( intFirmSortID );
                // sampleRow is reused and from here holds the firm-sort row.
                sampleRow = firmSortSet.Tables[ "FirmSort" ].Rows[ 0 ];
                txtFirmSortName.Text = SYDAFENString.ToString( sampleRow[ "SortName" ] );

                txtCreater.Text = SYDAFENString.ToString( GetSessionStringValue( SESSION_USERNAME ) );
                DateTime dt = System.DateTime.Now;
                // Month and day are not zero-padded, so month 3 and day 5 appear as "-3-5".
                txtCreateTime.Text = SYDAFENString.ToString( dt.Year ) + "-" + SYDAFENString.ToString( dt.Month ) + "-" + SYDAFENString.ToString( dt.Day );

                // These values survive postbacks through the parent page, where the save methods
                // read them back; the client IDs let page-side script address the text boxes.
                this.ParentPage.SetAssistantData( "SortModule" , "SampleID" , strSampleID );
                this.ParentPage.SetAssistantData( "SortModule" , "SampleType" , sampleType );
                this.ParentPage.SetAssistantData( "SortModule" , "FirmSortID" , firmSortID );
                this.ParentPage.SetAssistantData( "SortModule" , "FirmCode" , firmCode );
                this.ParentPage.SetAssistantData( "SortModule" , "TxtFirmNameClientID" , txtFirmName.ClientID );
                this.ParentPage.SetAssistantData( "SortModule" , "TxtFatherFirmIDClientID" , txtFatherFirmID.ClientID );
                this.ParentPage.SetAssistantData( "SortModule" , "TxtSortName" , txtSortName.ClientID );
                this.ParentPage.SetAssistantData( "SortModule" , "TxtMemo" , txtMemo.ClientID );

                txtSampleName.ReadOnly = true;
                txtSampleName.CssClass = "ReadOnlyTxt";
                txtFirmSortName.ReadOnly = true;
                txtFirmSortName.CssClass = "ReadOnlyTxt";
                // Both Modify and Detail take the record ID from the ID query value and fill the
                // form from it, which also stores its time stamp.
                if ( moduleSortMode == Mode.Detail || moduleSortMode == Mode.Modify )
                {
                    string sortID = SYDAFENString.ToString( Request[ "ID" ] );
                    this.ParentPage.SetAssistantData( "SortModule" , "SortID" , sortID );
                    FillModule( strSampleID , sortID );
                }

                // In Modify mode the sort name, creator and creation time are locked, while the
                // memo and firm fields stay editable.
                if ( moduleSortMode == Mode.Modify )
                {
                    txtSortName.ReadOnly = true;
                    txtCreateTime.ReadOnly = true;
                    txtCreater.ReadOnly = true;

                    txtSortName.CssClass = "ReadOnlyTxt";
                    txtCreateTime.CssClass = "ReadOnlyTxt";
                    txtCreater.CssClass = "ReadOnlyTxt";
                }
                // Detail mode locks the text fields it edits and hides the firm reference button.
                if ( moduleSortMode == Mode.Detail )
                {
                    txtSortName.ReadOnly = true;
                    txtCreater.ReadOnly = true;
                    txtMemo.ReadOnly = true;
                    txtCreateTime.ReadOnly = true;
                    txtFirmSortName.ReadOnly = true;

                    txtFirmSortName.CssClass = "ReadOnlyTxt";
                    txtSortName.CssClass = "ReadOnlyTxt";
                    txtCreater.CssClass = "ReadOnlyTxt";
                    txtMemo.CssClass = "ReadOnlyTxt";
                    txtCreateTime.CssClass = "ReadOnlyTxt";
                    BtnFatherFirmRef.Visible = false;

                }

                // In Add mode only the creator and creation time, filled above from the session
                // user and the current date, are locked.
                if ( moduleSortMode == Mode.Add )
                {
                    txtCreater.ReadOnly = true;
                    txtCreateTime.ReadOnly = true;
                    txtCreateTime.CssClass = "ReadOnlyTxt";
                    txtCreater.CssClass = "ReadOnlyTxt";
                }
            }
            // The handler's return value is returned, so a false result from the script cancels
            // the button's postback.
            BtnFatherFirmRef.Attributes.Add( "onclick" , "javascript:return BtnFatherRef_onclick();" );
        }
        /// <summary>
        /// Loads one sort by sample ID and sort ID. If no row comes back, the record no longer
        /// exists and the method throws ERROR_SORTDELETE. It stores SortStamp as "TimeStamp" for
        /// the next UpdateSort.
        /// </summary>
        private void FillModule( string strSampleID , string sortID )
        {
            ConsolidateSortSystem consSortSystem = new ConsolidateSortSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
            ConsolidateSortData consSortSet = consSortSystem.GetConsolidateSortByID( strSampleID , sortID );

            if ( consSortSet.Tables[ "ConsolidateSort" ].Rows.Count > 0 )
            {
                DataRow consSortRow = consSortSet.Tables[ "ConsolidateSort" ].Rows[ 0 ];
                txtSortName.Text = SYDAFENString.ToString( consSortRow[ "SortName" ] );
                txtFirmSortName.Text = SYDAFENString.ToString( consSortRow[ "FirmSortName" ] );
                txtFirmName.Text = SYDAFENString.ToString( consSortRow[ "FirmName" ] ); ;
                txtFatherFirmID.Text = SYDAFENString.ToString( consSortRow[ "FirmCode" ] );
                txtCreater.Text = SYDAFENString.ToString( consSortRow[ "Creater" ] );
                txtCreateTime.Text = SYDAFENString.ToString( consSortRow[ "CreateTime" ] );
                txtMemo.Text = SYDAFENString.ToString( consSortRow[ "Memo" ] );

                string timeStamp = SYDAFENString.ToString( consSortRow[ "SortStamp" ] );
                this.ParentPage.SetAssistantData( "SortModule" , "TimeStamp" , timeStamp );
            }
            else
            {
                CommonException cex = new CommonException( ERROR_SORTDELETE );
                throw cex;
            }
        }

        /// <summary>
        /// Returns false, having already written an alert, when the name or firm is a duplicate;
        /// otherwise it returns the facade's result.
        /// </summary>
        public bool UpdateSort()
        {
            string firmCode = SYDAFENString.ToString( GetSessionStringValue( SESSION_FIRMCODE ) );
            string strSampleID = this.ParentPage.GetAssistantData( "SortModule" , "SampleID" );

            ConsolidateSortData sortData = AssembleSortData();
            // AcceptChanges turns the freshly added row from Added to Unchanged, so the ID and
            // SortStamp assignments below leave it Modified.
            sortData.AcceptChanges();
            DataRow sortRow = sortData.Tables[ "ConsolidateSort" ].Rows[ 0 ];
            sortRow[ "ID" ] = this.ParentPage.GetAssistantData( "SortModule" , "SortID" );

            // The current ID is passed to the duplicate check; Int32.Parse throws if SortID was
            // never stored or is not numeric.
            if ( !JudgeSortNameNotSame( Int32.Parse( this.ParentPage.GetAssistantData( "SortModule" , "SortID" ) ) ) )
            {
                return false;
            }
            // Sends the stamp saved at load time or by the previous successful save.
            sortRow[ "SortStamp" ] = this.ParentPage.GetAssistantData( "SortModule" , "TimeStamp" );

            ConsolidateSortSystem consSortSys = new ConsolidateSortSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
            bool bReturn = consSortSys.UpdateConsolidateSort( strSampleID , sortData );
            if ( bReturn )
            {
                // After a save, the SortStamp that sortData then holds becomes the stored
                // TimeStamp for a following update on the same page.
                DealOk( sortData );
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the duplicate check with ID 0 before anything is built, then passes the sample ID
        /// to the facade as an integer.
        /// </summary>
        public bool CreateSort()
        {
            if ( !JudgeSortNameNotSame( 0 ) )
            {
                return false;
            }
            ConsolidateSortData sortData = AssembleSortData();
            ConsolidateSortSystem consSortSys = new ConsolidateSortSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );
            int sampleID = Int32.Parse( this.ParentPage.GetAssistantData( "SortModule" , "SampleID" ) );

            bool bReturn = consSortSys.CreateConsolidateSort( sampleID , sortData );
            if ( bReturn )
            {
                DealOk( sortData );
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a new data set holding one new row from the form fields and stored values.
        /// HasReportFirstData is always false, and ID and SortStamp are left to the caller.
        /// </summary>
        private ConsolidateSortData AssembleSortData()
        {
            ConsolidateSortData sortData = new ConsolidateSortData();
            DataTable sortTable = sortData.Tables[ "ConsolidateSort" ];
            DataRow sortRow = sortTable.NewRow();
            // Int32.Parse throws if FirmSortID was not stored as a number.
            int firmSortID = Int32.Parse( this.ParentPage.GetAssistantData( "SortModule" , "FirmSortID" ) );
            sortRow[ "SortName" ] = this.txtSortName.Text;
            sortRow[ "FirmSortName" ] = this.txtFirmSortName.Text;
            sortRow[ "FirmSortID" ] = firmSortID;
            sortRow[ "FirmName" ] = this.txtFirmName.Text;
            sortRow[ "FirmCode" ] = this.txtFatherFirmID.Text;
            sortRow[ "Creater" ] = this.txtCreater.Text;
            sortRow[ "CreateTime" ] = this.txtCreateTime.Text;
            sortRow[ "Memo" ] = this.txtMemo.Text;
            string sampleID = this.ParentPage.GetAssistantData( "SortModule" , "SampleID" );
            string sampleType = this.ParentPage.GetAssistantData( "SortModule" , "SampleType" );
            sortRow[ "SampleID" ] = sampleID;
            sortRow[ "SampleName" ] = this.txtSampleName.Text;
            sortRow[ "SampleType" ] = sampleType;
            sortRow[ "HasReportFirstData" ] = false;
            sortTable.Rows.Add( sortRow );
            return sortData;
        }
        /// <summary>
        /// Copies the first row's SortStamp into the "TimeStamp" assistant data.
        /// </summary>
        private void DealOk( ConsolidateSortData sortData )
        {
            DataTable sortTable = sortData.Tables[ "ConsolidateSort" ];
            string consSortTimeStamp = SYDAFENString.ToString( sortTable.Rows[ 0 ][ "SortStamp" ] );
            this.ParentPage.SetAssistantData( "SortModule" , "TimeStamp" , consSortTimeStamp );
        }
        /// <summary>
        /// Runs two lookups in order, first by sort name and then by firm code, within the same
        /// sample and firm sort, passing intSortID to both (0 on create, the edited record's ID on
        /// update). The first lookup that returns any row writes its alert script and returns
        /// false, so the second is skipped. Returns true only when both come back empty.
        /// </summary>
        private bool JudgeSortNameNotSame( int intSortID )
        {
            int sampleID = Int32.Parse( this.ParentPage.GetAssistantData( "SortModule" , "SampleID" ) );
            string firmCode = this.txtFatherFirmID.Text;
            int firmSortID = Int32.Parse( this.ParentPage.GetAssistantData( "SortModule" , "FirmSortID" ) );
            string strSortName = SYDAFENString.ToString( this.txtSortName.Text );
            ConsolidateSortSystem consSortSys = new ConsolidateSortSystem( GetSessionStringValue( SESSION_ACCCONNSTR ) );

            ConsolidateSortData consSortSet = consSortSys.GetRepeatedConsolidateSortBySortName
                ( sampleID , firmSortID , strSortName , intSortID );
            if ( consSortSet.Tables[ "ConsolidateSort" ].Rows.Count > 0 )
            {
                Response.Write( CommonFunction.GetAlertScript( "ConsolidateSort.SortNameRepeated" ) );
                return false;
            }
            else
            {
                consSortSet = consSortSys.GetRepeatedConsolidateSortByFirmCode
                    ( sampleID , firmSortID , firmCode , intSortID );
                if ( consSortSet.Tables[ "ConsolidateSort" ].Rows.Count > 0 )
                {
                    Response.Write( CommonFunction.GetAlertScript( "ConsolidateSort.FatherFirmRepeated" ) );
                    return false;
                } 
            }
            return true;
        }

        /// <summary>
        /// InitializeComponent wires nothing, so Page_Load is expected to be bound by
        /// AutoEventWireup or the markup.
        /// </summary>
        protected override void OnInit( EventArgs e )
        {
            InitializeComponent();
            base.OnInit( e );
        }

        private void InitializeComponent()
        {
        }
	}
}
