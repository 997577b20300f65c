/*
 * Business layer for PR detail rows. It checks, prices, calculates, audits and saves them through
 * a DAPRDetail data-access object, and imports new rows from an Excel workbook or from
 * manufacturing records. PRDetailType chooses between standard rows and team rows and rebuilds the
 * data-access object for that type. GetPRTableData caches the loaded page in _prTD and its columns
 * in _prFields; the parameterless overloads, row pricing and both imports read that state, so the
 * load must come first. Each row's state travels in its Operate value: checks mark rows Error or
 * OK, pricing and audits mark them Modify, and a successful save turns Add and Modify rows into
 * OK. Both imports build rows, price them, save them and calculate them, and if an exception
 * occurs they mark every row Delete and save once more.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

using Excel;
using HRRptDBWrap;
using MSXML2;

using ADODB;

namespace EVVOLIN.HR.PR.BLL
{
    /// <summary>
    ///MngPRDetail 的摘要说明
    /// </summary>
    /// 
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class MngPRDetail : SetPRBaseClass
    {
        /// <summary>
        /// Filled once by the constructor from MngPRPublic.PriceCanModify and exposed read-only, so
        /// a later change to that setting is not seen by an existing instance.
        /// </summary>
        private bool _priceCanModify;
        public MngPRDetail()
        {
            MngPRPublic aMng = new MngPRPublic();
            _priceCanModify = aMng.PriceCanModify();
        }

        public bool PriceCanModify
        {
            get
            {
                return _priceCanModify;
            }
        }

        public PRType PRDetailType
        {
            get
            {
                return this.DASrv.PRDetailType;
            }
            set
            {
                // The detail type is not stored here. Setting it replaces _daSrv with a new
                // DAPRDetail built for that type, and the getter reads the type back from that
                // object, so the reported type always matches the data-access object in use.
                this._daSrv = new DAPRDetail( value );
            }
        }

        private DAPRDetail DASrv
        {
            get
            {

                // Every data call in this class goes through this cast of the base class's _daSrv
                // field, so that field must hold a DAPRDetail, as the PRDetailType setter
                // arranges.
                return (DAPRDetail)this._daSrv;
            }
        }
        #region  方法

        /// <summary>
        /// 检查业务数据 
        /// </summary>
        public override Result CheckPRDatas()
        {
            // Checks the page cached in _prTD by GetPRTableData, so that load must come first.
            return this.CheckPRDatas( this._prTD );
        }
        public Result CheckPRDatas( PRTableData td )
        {
            Result rt = new Result();
            foreach ( PRRowData rd in td )
            {
                // Rows marked Delete, OK or Error are skipped. Each remaining row goes through
                // CheckRowData and then the business checks, and the first failing row's Result is
                // returned at once, so later rows are not checked.
                if ( rd.Operate != OperateType.Delete && rd.Operate != OperateType.OK && rd.Operate != OperateType.Error )
                {
                    rt = CheckRowData( rd );
                    if ( !rt.Success )
                        return rt;
                    rt = this.CheckPRDatasByBusiness( rd );
                    if ( !rt.Success )
                        return rt;
                }

            }

            // Reached only when every checked row passed. Success is then taken from whether the
            // last Result carries a message; an empty table leaves a fresh Result with no message
            // and so succeeds.
            if ( ( rt.ErrMsg != null && rt.ErrMsg != "" ) || ( rt.ExceptionMsg != null && rt.ExceptionMsg != "" ) )
                rt.Success = false;
            else
                rt.Success = true;

            return rt;
        }
        public Result CheckPRDatas( ref PRRowData rd )
        {
            // Unlike the table overload, this one records problems on the row itself. Messages go
            // into rd.ErrMsg and the row is flagged Error instead of returning early, so both
            // checks run for any row not marked Delete.
            Result rt = new Result();

            if ( rd.Operate != OperateType.Delete )
            {
                rt = CheckRowData( rd );
                // The reset comes after CheckRowData, so a message left by an earlier call is
                // dropped before this call's messages are appended with "\n\r" separators.
                rd.ErrMsg = "";
                if ( !rt.Success )
                {
                    rd.ErrMsg = rd.ErrMsg + "\n\r" + rt.ErrMsg;
                    rd.Operate = OperateType.Error;
                }

                rt = this.CheckPRDatasByBusiness( rd );
                if ( !rt.Success )
                {
                    rd.ErrMsg = rd.ErrMsg + "\n\r" + rt.ErrMsg;
                    rd.Operate = OperateType.Error;
                }
            }

            // The outcome is read from the row's status, not from rt: an Error or Delete row
            // fails, and any other row succeeds and has its message cleared. For example, an
            // audited row is first set to OK by CheckPRAudit inside the business check; the
            // message that check returns then turns the row into Error, so it fails here.
            if ( rd.Operate == OperateType.Error || rd.Operate == OperateType.Delete )
            {
                rt.Success = false;
            }
            else
            {
                rt.Success = true;
                rd.ErrMsg = "";
            }
            return rt;
        }

        /// <summary>
        /// 按业务检查表记录是否符合条件
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        protected override Result CheckPRDatasByBusiness( PRRowData rd )
        {
            Result rs = new Result();

            // Starts from the audit check, so an audited row's message heads the list and that row
            // is switched to OK as a side effect. Every later check appends its message with a
            // "\n\r" separator rather than stopping.
            rs = CheckPRAudit( rd );
            string owkdays;
            string ocpworkdays;
            if ( this.PRDetailType == PRType.Std )
            {
                // Standard rows need cpsn_num and cpsn_name. cpsn_num is read as a plain value,
                // while cpsn_name is a PRValue whose Value part is tested.
                if ( ( ( System.Collections.Hashtable ) rd )[ "cpsn_num" ].ToString() == "" )
                    rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00001" );
                if ( ( ( PRValue )( ( System.Collections.Hashtable ) rd )[ "cpsn_name" ] ).Value.ToString() == "" )
                    rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00002" );
            }
            else
            {
                // Team rows need cwgname. When a row date is also present, the team's start and
                // end dates are fetched and the row date must lie between them: a row dated before
                // the start gets the first date message, and one dated after the end gets the
                // second.
                if ( ( ( PRValue )( ( System.Collections.Hashtable ) rd )[ "cwgname" ] ).Value == "" )
                    rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00116" );
                else if ( ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() != "" )
                {
                    DASrv.GetTeamStartEndDate( ( ( PRValue )( ( System.Collections.Hashtable ) rd )[ "cwgname" ] ).Value, out owkdays, out ocpworkdays );
                    if ( Convert.ToDateTime( owkdays ) > Convert.ToDateTime( ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() ) )
                        rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00151" );//班组的上班日期不应晚于记录行的日期
                    else if ( Convert.ToDateTime( ocpworkdays ) < Convert.ToDateTime( ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() ) )
                        rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00152" );//班组的下班日期不应早于记录行的日期
                }

            }
            // These checks apply to both detail types. iyear and imonth share one message ID, so a
            // row missing both gets that message twice.
            if ( ( ( System.Collections.Hashtable ) rd )[ "cgzgradenum" ].ToString() == "" )
                rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00003" );
            if ( ( ( PRValue )( ( System.Collections.Hashtable ) rd )[ "cdeptcode" ] ).Value.ToString() == "" )
                rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00004" );
            if ( ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() == "" )
                rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00094" );
            if ( ( ( System.Collections.Hashtable ) rd )[ "iyear" ].ToString() == "" )
                rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00005" );
            if ( ( ( System.Collections.Hashtable ) rd )[ "imonth" ].ToString() == "" )
                rs.ErrMsg = rs.ErrMsg + "\n\r" + MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00005" );

            // Success depends only on whether any message was collected, including one from
            // CheckPRAudit.
            if ( rs.ErrMsg == "" || rs.ErrMsg == null )
                rs.Success = true;
            else
                rs.Success = false;

            return rs;
        }

        /// <summary>
        /// 检查当前行是否已经审核
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        public Result CheckPRAudit( PRRowData rd )
        {
            Result rs = new Result();
            // A row counts as audited when the text of bisaudit, lowercased, is "true", so both a
            // bool true and the string "True" match. Rows already marked OK pass.
            if ( ( ( System.Collections.Hashtable ) rd )[ "bisaudit" ].ToString().ToLower() == "true" && rd.Operate != OperateType.OK )
            {
                if ( this.PRDetailType == PRType.Std )
                    rs.ErrMsg = MngMultiLan.LoadFormat( "EVVOLIN.HR.WA.Bll.mngprdetail.00006", ( ( System.Collections.Hashtable ) rd )[ "cpsn_num" ].ToString(), ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() );
                else
                    rs.ErrMsg = MngMultiLan.LoadFormat( "EVVOLIN.HR.WA.Bll.mngprdetail.00115", ( ( PRValue )( ( System.Collections.Hashtable ) rd )[ "cwgname" ] ).Display, ( ( System.Collections.Hashtable ) rd )[ "cprdate" ].ToString() );

            }

            if ( rs.ErrMsg == "" || rs.ErrMsg == null )
                rs.Success = true;
            else
            {
                rs.Success = false;
                // Marking the failing row OK means a second call on the same row passes, because
                // its OK status now excludes it from the test above. CheckPRDatas(td) also skips
                // OK rows.
                rd.Operate = OperateType.OK;
            }
            return rs;
        }

        public Result CheckPRAudit( PRTableData td )
        {
            Result rs = new Result();
            Result rtTemp;
            // Checks every row rather than stopping at the first audited one, joining all messages
            // with "\n\r". Each audited row is left marked OK by the row overload.
            foreach ( PRRowData rd in td )
            {
                rtTemp = this.CheckPRAudit( rd );
                if ( !rtTemp.Success )
                {
                    if ( rs.ErrMsg != "" && rs.ErrMsg != null )
                        rs.ErrMsg = rs.ErrMsg + "\n\r" + rtTemp.ErrMsg;
                    else
                        rs.ErrMsg = rtTemp.ErrMsg;
                }
            }

            if ( rs.ErrMsg != "" && rs.ErrMsg != null )
                rs.Success = false;
            else
                rs.Success = true;

            return rs;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="sqlOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override Result GetPRTableData( string sqlWhere, string sqlOrder, int pageSize, int pageIndex )
        {
            // The " 1=1 " prefix gives the data layer a valid condition whether the caller passes
            // an empty filter or one that is joined on with "and".
            if ( sqlWhere == "" )
                sqlWhere = " 1=1 ";
            else
                sqlWhere = " 1=1 and " + sqlWhere;

            // The page and its column fields are cached in _prTD and _prFields. The parameterless
            // CheckPRDatas, GetPrice and Calculate, the row-level GetPrice and both imports read
            // this cached state.
            Result rs = this.DASrv.GetPRData( out this._prTD, sqlWhere, sqlOrder, pageSize, pageIndex );

            this._prFields = this._prTD.ColFields;

            return rs;
        }

        /// <summary>
        /// 保存记录
        /// </summary>
        /// <returns></returns>
        public Result SavePRTableData( ref PRTableData td )
        {
            // Statuses change only after the data layer reports success: Add and Modify rows
            // become OK and are marked as existing in the database. Rows in any other state keep
            // their status.
            Result rs = this.DASrv.SavePRData( td );

            if ( rs.Success )
            {
                foreach ( PRRowData rd in td )
                {
                    if ( rd.Operate == OperateType.Add || rd.Operate == OperateType.Modify )
                    {
                        rd.Operate = OperateType.OK;
                        rd.ExistInBase = true;
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// 获取记录的单价
        /// </summary>
        /// <returns></returns>
        public Result GetPrice()
        {
            return this.GetPrice( ref this._prTD );
        }
        public Result GetPrice( ref PRTableData td )
        {
            Result rs = new Result();
            // An empty table is reported as a failure with its own message rather than as an empty
            // success.
            if ( td.Count > 0 )
            {
                foreach ( PRRowData rd in td )
                {
                    // The foreach variable cannot be passed by ref, hence the local copy handed to
                    // the row overload.
                    PRRowData rdTemp = rd;
                    Result rt = CheckPRAudit( rdTemp );
                    if ( rt.Success )
                    {
                        // A row that passes the audit check is priced, and if it was OK it becomes
                        // Modify whether or not pricing succeeded, so a later save writes it.
                        // Failures from either step are joined into one message.
                        rt = GetPrice( ref rdTemp );
                        if ( rd.Operate == OperateType.OK )
                            rd.Operate = OperateType.Modify;
                    }
                    if ( !rt.Success )
                    {
                        if ( rs.ErrMsg != "" && rs.ErrMsg != null )
                            rs.ErrMsg = rs.ErrMsg + "\n\r" + rt.ErrMsg;
                        else
                            rs.ErrMsg = rt.ErrMsg;
                    }

                }

                if ( rs.ErrMsg != "" && rs.ErrMsg != null )
                    rs.Success = false;
                else
                    rs.Success = true;
            }
            else
            {
                rs.Success = false;
                rs.ErrMsg = MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00009" );
            }
            return rs;
        }

        public Result GetPrice( ref PRRowData rd )
        {
            // Pricing uses the column fields cached by GetPRTableData, so _prFields must be loaded
            // before this is called.
            return this.DASrv.GetPrice( ref rd, this._prFields );
        }

        public Result GetPrice( string strWhere, string strOrder )
        {
            Result rs;

            PRTableData td;
            // Loads only unaudited rows, prices them and saves them in one pass; each step runs
            // only if the one before it succeeded. strWhere follows "and", so it must be a
            // non-empty condition.
            string strW = " " + PRTableCode + ".bisaudit = 0 and " + strWhere;

            rs = this.DASrv.GetPRData( out td, strW, strOrder, 0, 0 );

            if ( rs.Success )
                rs = GetPrice( ref td );

            if ( rs.Success )
                rs = this.DASrv.SavePRData( td );

            return rs;
        }
        /// <summary>
        /// 计算根据提共表达式的值
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public Result Calculate( string strWhere )
        {
            string strW = " " + PRTableCode + ".bisaudit = 0 and " + strWhere;
            Result rs;
            DAPRItem da = new DAPRItem();
            PRFields pfdFormula;
            // The formula fields are read in iCalculateOrder order, and the data layer evaluates
            // them directly over the database rows that match the unaudited filter.
            da.GetPRField( " order by iCalculateOrder ", out pfdFormula );

            rs = this.DASrv.Calculate( pfdFormula, strW );

            if ( !rs.Success )
            {
                rs.ErrMsg = rs.ErrMsg;
            }
            else
            {
                rs.Success = true;
            }

            return rs;
        }

        public Result Calculate( ref PRTableData td )
        {
            PRFields pfdFormula;
            // A deep clone is taken before calculating. Afterwards each calculated row is stored
            // into the clone under its Key, and td is replaced by the clone.
            PRTableData tdTemp = td.MemberDeepClone();
            Result rsTemp, rs;
            DAPRItem da = new DAPRItem();
            // The audit check runs before calculating, so audited rows are already marked OK when
            // the data layer sees them.
            rsTemp = this.CheckPRAudit( td );
            da.GetPRField( " order by iCalculateOrder ", out pfdFormula );
            rs = this.DASrv.Calculate( pfdFormula, ref td );
            foreach ( PRRowData rd in td )
            {
                tdTemp[ rd.Key ] = rd;
            }
            td = tdTemp;
            // A calculation failure gets the audit messages appended to it. If the calculation
            // succeeded but some rows were audited, the result fails with the audit messages
            // alone.
            if ( !rs.Success )
            {
                rs.ErrMsg = rs.ErrMsg + "\n\r" + rsTemp.ErrMsg;
            }
            else
            {
                if ( !rsTemp.Success )
                {
                    rs.ErrMsg = rsTemp.ErrMsg;
                    rs.Success = false;
                }
            }


            return rs;
        }

        public Result Calculate( ref PRRowData rd )
        {
            // The filter selects this one row by its key, with quotes doubled by SqlQuote, and
            // excludes audited rows.
            string strW = " " + PRTableCode + ".bisaudit = 0 and " + PRTableCode + "." + this.KeyCode + " = '" + SqlQuote( rd.Key ) + "'";

            PRTableData td;
            Result rsTemp, rs;
            DAPRItem da = new DAPRItem();
            PRFields pfdFormula;
            rsTemp = this.CheckPRAudit( rd );
            da.GetPRField( " order by iCalculateOrder ", out pfdFormula );

            rs = this.DASrv.Calculate( pfdFormula, strW );

            // After calculating in the database, the row is reloaded with the same filter and rd
            // is replaced by the first row that comes back. If nothing comes back, as for an
            // audited row, rd stays as it was passed in.
            this.DASrv.GetPRData( out td, strW, "", -1, -1 );
            if ( td != null && td.Count > 0 )
                rd = ( PRRowData ) td[ 0 ];
            if ( !rs.Success )
            {
                rs.ErrMsg = rs.ErrMsg + "\n\r" + rsTemp.ErrMsg;
            }
            else
            {
                if ( !rsTemp.Success )
                {
                    rs.ErrMsg = rsTemp.ErrMsg;
                    rs.Success = false;
                }
            }

            return rs;
        }
        public Result Calculate()
        {
            return this.Calculate( ref this._prTD );
        }
        /// <summary>
        /// 记录审核
        /// </summary>
        /// <param name="td"></param>
        /// <returns></returns>
        public Result Audit( ref PRTableData td )
        {
            foreach ( PRRowData rd in td )
            {
                // Only unaudited rows are set to true and marked Modify; the save that follows
                // writes them and turns them OK. Rows that were already audited keep their status.
                if ( ( ( System.Collections.Hashtable ) rd )[ "bisaudit" ].ToString().ToLower() == "false" )
                {
                    ( ( System.Collections.Hashtable ) rd )[ "bisaudit" ] = true;
                    rd.Operate = OperateType.Modify;
                }
            }

            //审核完成保存记录
            return this.SavePRTableData( ref td );
        }

        public Result Audit( string strWhere )
        {
            Result rs = new Result();
            string strW = " 1=1 and " + strWhere;

            // The bulk audit runs in the data layer over every row that matches the filter. Any
            // exception is reported through ExceptionMsg instead of being thrown.
            try
            {
                this.DASrv.Audit( true, strW );
                rs.Success = true;
            }
            catch ( Exception e )
            {
                rs.Success = false;
                rs.ExceptionMsg = e.Message;
            }
            return rs;
        }

        /// <summary>
        /// 弃审记录
        /// </summary>
        /// <param name="td"></param>
        /// <returns></returns>
        public Result UnAudit( ref PRTableData td )
        {
            foreach ( PRRowData rd in td )
            {
                // Mirror of Audit: only audited rows are reset to false and marked Modify before
                // the save.
                if ( ( ( System.Collections.Hashtable ) rd )[ "bisaudit" ].ToString().ToLower() == "true" )
                {
                    ( ( System.Collections.Hashtable ) rd )[ "bisaudit" ] = false;
                    rd.Operate = OperateType.Modify;
                }
            }

            //弃审完成保存记录
            return this.SavePRTableData( ref td );
        }

        public Result UnAudit( string strWhere )
        {
            Result rs = new Result();
            string strW = " 1=1 and " + strWhere;

            try
            {
                // Same bulk path as Audit(string), with the flag set to false.
                this.DASrv.Audit( false, strW );
                rs.Success = true;
            }
            catch ( Exception e )
            {
                rs.Success = false;
                rs.ExceptionMsg = e.Message;
            }
            return rs;
        }

        public PRTableData GetPayDepPsn( string cGZGradeNum, string cDepCode )
        {
            return this.DASrv.GetPayDepPsn( cGZGradeNum, cDepCode );
        }
        /// <summary>
        /// 从文件读入工资
        /// </summary>
        /// <param name="xlbook"></param>
        /// <param name="flds"></param>
        public PRTableData GetDataFromExcel(
            object xlbook,
            PRFields flds,
            int captionRow,
            string cGZGradeNum,
            string sYear,
            string sMonth,
            string depAuth )
        {
            PRTableData td = new PRTableData();
            td.ColFields = flds;
            // The workbook arrives as an object and is cast to the Excel interop type, so the
            // caller must pass an Excel workbook.
            Excel.Workbook workbook = (Excel.Workbook) xlbook;
            Excel.Sheets worksheets = workbook.Worksheets;
            Excel.Worksheet worksheet;
            int shtCount = worksheets.Count;

            // Only the first worksheet is read, because the loop ends after one pass.
            for (int i = 1; i <= shtCount; i++)
            {
                worksheet = (Excel.Worksheet)workbook.Sheets[i];
                GetDataFromSheet( worksheet, flds, captionRow, ref td, cGZGradeNum,
                    sYear, sMonth , depAuth);
                break;
            }

            // Each imported row is checked in place. Rows that fail are flagged Error and carry
            // their messages rather than being removed from td.
            foreach (PRRowData rdTmp in td)
            {
                PRRowData rd = rdTmp;
                this.CheckPRDatas(ref rd);
            }

            // After checking and pricing, the rows are saved and then calculated. If either step
            // throws, every row is marked Delete and the table is saved once more.
            this.GetPrice( ref td );

            try
            {
                this.SavePRTableData( ref td );
                this.Calculate( ref td );
            }
            catch
            {
                foreach ( PRRowData pr in td )
                {
                    pr.Operate = OperateType.Delete;
                }
                this.SavePRTableData( ref td );
            }

            return td;
        }
        private void GetDataFromSheet(
            Excel.Worksheet sheet,
            PRFields flds,
            int captionRow,
            ref PRTableData td,
            string cGZGradeNum,
            string sYear,
            string sMonth,
            string depAuth)
        {
            PRField fld;
            PRFields fldsTmp = new PRFields();
            // Fields of element type 5 are collected once from the cached _prFields. After each
            // cell is read, they are passed to RefreshAssociateItem together with the field just
            // read.
            foreach ( PRField fldTmp in this._prFields)
            {

                if ( ( ( PRFieldBaseClass )fldTmp ).EleType == 5 )
                    fldsTmp.Add( fldTmp );
            }

            // The key column is cpsn_name for standard rows and cwgname for team rows. If that
            // field has no Excel column mapped, nothing is imported.
            if ( this.PRDetailType == PRType.Std )
                fld = ( PRField )flds[ "cpsn_name" ];
            else
                fld = ( PRField )flds[ "cwgname" ];

            if ( fld.ExcelCol != "" )
            {
                PRRowData rd;
                // Reading starts on the row after the caption row and stops at the first row whose
                // key cell shows no text, or at row 65536. For example, with captionRow 1, key
                // text in rows 2 to 4 and an empty row 5, three rows are imported.
                for ( int i = captionRow + 1; i <= 65536; i++ )
                {
                    Log.Append("导入Excel数据 row "+ i.ToString() );
                    Excel.Range range = ( Excel.Range )sheet.Cells[ i, fld.ExcelCol.ToUpper() ];
                    if ( ( ( range.Text ).ToString() ) != "" )
                    {
                        GetNewPRRowData( out rd );
                        ( ( System.Collections.Hashtable )rd )[ "cgzgradenum" ] = cGZGradeNum;
                        ( ( System.Collections.Hashtable )rd )[ "iyear" ] = sYear;
                        ( ( System.Collections.Hashtable )rd )[ "imonth" ] = sMonth;
                        // Each new row gets its grade, year and month from the parameters, not
                        // from the sheet.
                        foreach ( PRField fldTmp in flds )
                        {
                            fld = ( PRField )fldTmp;
                            // Because && binds tighter than ||, a field is read only when
                            // SelByImport is set and one of two things holds: either it is a used
                            // field outside the listed codes and outside element types 2 and 4, or
                            // it is element type 4 with empty Content. The codes are compared
                            // case-sensitively.
                            if ( ( ( ( PRFieldBaseClass )fld ).Code != "ckey" &&
                ( ( PRFieldBaseClass )fld ).Code != "iYear" &&
                ( ( PRFieldBaseClass )fld ).Code != "imonth" &&
                ( ( PRFieldBaseClass )fld ).Code != "cgzgradenum" &&
                ( ( PRFieldBaseClass )fld ).Code != "bisaudit" &&
                ( ( PRFieldBaseClass )fld ).Code != "irecordid" &&
                ( ( PRFieldBaseClass )fld ).Code != "blastflag" &&
                ( ( PRFieldBaseClass )fld ).Code != "cpsn_num" &&
                ( ( PRFieldBaseClass )fld ).EleType != 4 &&
                ( ( PRFieldBaseClass )fld ).EleType != 2 &&
                ( ( PRFieldBaseClass )fld ).IsUsed == 1
                || ( ( PRFieldBaseClass )fld ).EleType == 4 && fld.Content == "" )
                && fld.SelByImport
                            )
                            {
                                ReadCellValue(i, sheet, ref rd, fld, cGZGradeNum,  depAuth);
                                if ( fldsTmp.Count > 0 )
                                    this.DASrv.RefreshAssociateItem( fldsTmp, ref rd, fld );
                            }
                        }
                        // Rows are added unchecked; GetDataFromExcel checks them after the whole
                        // sheet has been read.
                        td.Add( rd );
                    }
                    else break;
                }
            }
        }
        #region  从制造提取 - 修改过程
        /// <summary>
        /// 从制造提取 - 检查是否能导
        /// </summary>
        /// <param name="checkORDel">检查或删除</param>
        /// <param name="cGZGradeNum">名称 任务单</param>
        /// <param name="sYear">年</param>
        /// <param name="sMonth">月</param>
        /// <param name="depAuth">等级序列条件</param>
        /// <param name="param">xml doc对象数 实际为 mono的过滤条件</param>
        /// <returns></returns>
        public Result CheckDataFromManufacture(bool checkORDel, string cGZGradeNum, string sYear, string sMonth, string depAuth, string param)
        {
            PRTableData td = new PRTableData();
            Result result = new Result();

            DateTime mStartDate   = DateTime.Today;   //开工日期
            DateTime mEndDate     = DateTime.Today;   //完工日期
            string   mStartMoCode = "";
            string   mEndMoCode = "";
            string   mSqlWhere    = "";

            // Only standard detail rows come from manufacturing; for team rows an empty Result is
            // returned without parsing param.
            if (this.PRDetailType == PRType.Team) return new Result();
             
            #region  从xml串中获取过滤条件 数据
            MSXML2.DOMDocument xmlDoc = new DOMDocument();
            xmlDoc.resolveExternals = false;
            xmlDoc.loadXML(param);
            // The root element's roottag attribute names the child node that holds the filter
            // items. Each item is an element with a Code attribute and a Value attribute.
            MSXML2.IXMLDOMNode attInfo = xmlDoc.documentElement.selectSingleNode(xmlDoc.documentElement.getAttribute("roottag").ToString());
                                                    //从制造系统过滤器中提取到的数据;
            System.Collections.IEnumerator ien = attInfo.childNodes.GetEnumerator();
            while (ien.MoveNext())
            {
                // Codes are matched in lowercase and unknown codes are ignored. A date item with
                // an empty Value is widened to a fixed early or late bound, while a date item that
                // is absent leaves that date at today.
                switch((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Code")).ToString().ToLower())
                {
                    case "startprdate" :
                        if (((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString() == "")
                            mStartDate = Convert.ToDateTime("1900-01-01");
                        else
                            mStartDate = Convert.ToDateTime(((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString());
                        break;
                    case "endprdate":
                        if (((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString() == "")
                            mEndDate = Convert.ToDateTime("2099-12-31");
                        else 
                            mEndDate = Convert.ToDateTime(((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString());
                        break;
                    case "startmocode":
                        mStartMoCode = ((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString();
                        break;
                    case "endmocode":
                        mEndMoCode = ((((MSXML2.IXMLDOMElement)ien.Current).getAttribute("Value"))).ToString();
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region  初始化起始日期过滤器
            // Month and day are padded to two digits to build yyyy-MM-dd literals; for example, a
            // start of March 5 gives "03" and "05".
            string strStartMonth = mStartDate.Date.Month.ToString();
            if (strStartMonth.Length == 1) strStartMonth = "0" + strStartMonth;
            string strEndMonth   = mEndDate.Date.Month.ToString();
            if (strEndMonth.Length == 1) strEndMonth = "0" + strEndMonth;

            string strStartDay = mStartDate.Date.Day.ToString();
            if (strStartDay.Length == 1) strStartDay = "0" + strStartDay;
            string strEndDay   = mEndDate.Date.Day.ToString();
            if (strEndDay.Length == 1) strEndDay = "0" + strEndDay;
            #endregion

            #region  四个过滤器： 任务组 年月 管理部门等级判断
            // Year and month go through int.Parse, so non-numeric input throws a FormatException.
            // depAuth is appended right after the cdeptcode column with no operator, so it must
            // supply the comparison itself.
            mSqlWhere = " "
                      + PRTableCode + ".cgzgradenum = '" + SqlQuote(cGZGradeNum) + "'"
                      + " and " + PRTableCode + ".iyear = " + int.Parse(sYear) + ""
                      + " and " + PRTableCode + ".imonth = " + int.Parse(sMonth) + ""
                      + " and " + PRTableCode + ".cdeptcode " + depAuth + ""
                      + " and " + PRTableCode + ".cprdate >= '" + mStartDate.Date.Year + "-" + strStartMonth + "-" + strStartDay + "'"
                      + " and " + PRTableCode + ".cprdate <= '" + mEndDate.Date.Year + "-" + strEndMonth + "-" + strEndDay + "' "
                      ;
            //MO计划开始编码
            if (mStartMoCode != string.Empty)
                mSqlWhere += " and " + this.PRTableCode + ".cpoid >='" + SqlQuote(mStartMoCode) + "' ";
            //MO计划结束编码
            if (mEndMoCode != string.Empty)
                mSqlWhere += " and " + this.PRTableCode + ".cpoid <='" + SqlQuote(mEndMoCode) + "' ";
            //表体制造字段,避免影响保存记录的导入     
            mSqlWhere += " and isnull(" + this.PRTableCode + ".cpoid,'') <> '' and isnull(" + this.PRTableCode + ".iwpid,0) <> 0 and isnull(" + this.PRTableCode + ".iporowid,0) <> 0 ";
            #endregion

            // In check mode, any matching row makes the import fail with a message. Otherwise the
            // matching rows are loaded and marked Delete, and they are saved only if none of them
            // is audited.
            if (checkORDel)
            {
                if (this.DASrv.GetPRDataCount( mSqlWhere ) > 0)
                {
                    result.ErrMsg = MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00095" );
                    result.Success = false;
                }
                else { result.Success = true; }
            }
            else
            {
                this.DASrv.GetPRData(out td , mSqlWhere , "" , -1 , -1  );
                foreach (PRRowData rd in td)
                    rd.Operate = OperateType.Delete;
                result = this.CheckPRAudit(td);
                if (!result.Success) 
                { 
                    // When a row is audited, the joined audit messages are replaced by one general
                    // message.
                    result.ErrMsg = MngMultiLan.LoadID( "EVVOLIN.HR.WA.Bll.mngprdetail.00096" );
                    result.Success = false; 
                }
                else
                {
                    result = this.SavePRTableData(ref td);
                }
            }


            return result;
        }
        /// <summary>
        /// 从制造系统中直接抽取数据 - 相关功能在方法内部实现
        /// </summary>
        /// <param name="cGZGradeNum">任务单唯一编号</param>
        /// <param name="sYear">年</param>
        /// <param name="sMonth">月</param>
        /// <param name="depAuth">部门授权条件</param>
        /// <param name="param">过滤器（以xml串)的方式传入)</param>
        /// <returns></returns>
        public PRTableData GetDataFromManufacture(string cGZGradeNum, string sYear, string sMonth, string depAuth, string param)
        {
            PRTableData td = new PRTableData();

            if (this.PRDetailType == PRType.Team) return new PRTableData();

            td.ColFields = this._prFields;

            string strTmpTableName = "";
            // The temporary table name is "WA_PRTmp" followed by ten random bytes written as
            // decimal numbers, so its length varies; bytes 7, 200 and 15 would start the suffix
            // "720015".
            Random rdRandom = new Random();
            byte[] bytname = new byte[10];
            rdRandom.NextBytes(bytname);
            strTmpTableName = "WA_PRTmp";
            for (int j = 0; j < 10;j++ )
                strTmpTableName = strTmpTableName + bytname[j];

            
            // The data layer fills that temporary table from manufacturing and returns a recordset
            // over it; the table is dropped near the end of this method.
            Recordset rs = this.DASrv.GetDataFromManufacture( _prFields , cGZGradeNum , 
                                                            sYear , sMonth , depAuth, param , strTmpTableName );

            // Each record becomes one new row carrying the grade, year and month passed in.
            while (!rs.EOF && !rs.BOF)
            {
                PRRowData rd;
                GetNewPRRowData(out rd);

                ((Hashtable)rd)["cgzgradenum"] = cGZGradeNum;
                ((Hashtable)rd)["iyear"] = sYear;
                ((Hashtable)rd)["imonth"] = sMonth;

                ((Hashtable)rd)["cpsn_num"] = rs.Fields["cpsn_num"].Value.ToString();
                // The name PRValue takes the person number as its value and the name as its
                // display text. The date stored just below is written as year-month-day without
                // zero padding, so March 5 gives month 3 and day 5.
                PRValue aPre = (PRValue)((Hashtable)rd)["cpsn_name"];
                aPre.Value = rs.Fields["cpsn_num"].Value.ToString();
                aPre.Display = rs.Fields["cpsn_name"].Value.ToString();
                ((Hashtable)rd)["cprdate"] = Convert.ToDateTime(rs.Fields["cprdate"].Value.ToString()).Year + "-" + Convert.ToDateTime(rs.Fields["cprdate"].Value.ToString()).Month + "-" + Convert.ToDateTime(rs.Fields["cprdate"].Value.ToString()).Day;
                // The department takes its value from cdeptcode_code and its display text from
                // cdeptcode.
                aPre = (PRValue)((Hashtable)rd)["cdeptcode"];
                aPre.Value = rs.Fields["cdeptcode_code"].Value.ToString();
                aPre.Display = rs.Fields["cdeptcode"].Value.ToString();

                ((Hashtable)rd)["cpoid"] = rs.Fields["cpoid"].Value.ToString();
                ((Hashtable)rd)["iporowid"] = rs.Fields["iporowid"].Value.ToString();
                ((Hashtable)rd)["iwpid"] = rs.Fields["iwpid"].Value.ToString();

                foreach (PRField fld in _prFields)
                {
                    // Fields of element type 3 that are mapped to a manufacturing source are
                    // converted by data type: type 3 becomes Int64 and type 4 becomes Decimal.
                    // Other data types keep the value the new row started with.
                    if (fld.EleType == 3 && (fld.Manufacture != "" || fld.ManufactureFld != ""))
                    {
                        if (fld.DataType == 3)
                            ((Hashtable)rd)[fld.Code] = Convert.ToInt64(rs.Fields[fld.Code].Value.ToString());
                        else
                            if (fld.DataType == 4)
                                ((Hashtable)rd)[fld.Code] = Convert.ToDecimal(rs.Fields[fld.Code].Value.ToString());
                    }
                    else
                    {
                        // These three reference fields follow the department pattern: the value
                        // comes from the column with "_code" appended and the display text from
                        // the plain column.
                        if (fld.Code == "ceqcode" ||
                            fld.Code == "cinvcode" ||
                            fld.Code == "cprocedureid"
                            )
                        {
                            aPre = (PRValue)((Hashtable)rd)[fld.Code];
                            aPre.Value = rs.Fields[fld.Code + "_code"].Value.ToString();
                            aPre.Display = rs.Fields[fld.Code].Value.ToString();
                          
                        }
                    }

                    // Runs for every field of the row, not only for the fields set above.
                    this.DASrv.RefreshAssociateItem(_prFields, ref rd, fld);
                }

                
                td.Add(rd);
                rs.MoveNext();
            }
            // Unlike the Excel path, these rows are not passed through CheckPRDatas; they go
            // straight to pricing, then to saving and calculating. If either of the last two
            // throws, every row is marked Delete and saved again.
            this.GetPrice(ref td);

            try
            {
                this.SavePRTableData(ref td);
                this.Calculate(ref td);
            }
            catch
            {
                foreach (PRRowData pr in td)
                {
                    pr.Operate = OperateType.Delete;
                }
                this.SavePRTableData(ref td);
            }

            // Reached after both the normal path and the recovery path, since the catch does not
            // rethrow.
            this.DASrv.DropTmpTableFromManufacture(strTmpTableName);
            return td;
        }

        #endregion
        /// <summary>
        /// 常用明细选择界面导入数据
        /// </summary>
        /// <param name="eles"></param>
        /// <param name="td"></param>
        /// <param name="byPrice"></param>
        /// <param name="cGZGradeNum"></param>
        /// <param name="sYear"></param>
        /// <param name="sMonth"></param>
        /// <returns></returns>
        public Result GetBatchDetailData(PRFields eles, out PRTableData td,
            bool byPrice, string cGZGradeNum, string sYear, string sMonth)
        {
            PRTableData tdTmp = new PRTableData();
            Result rs = this.DASrv.GetBatchDetailData(eles, out tdTmp,
                                   byPrice, cGZGradeNum, sYear, sMonth);
            td = tdTmp;
            return rs;
        }

        private static string SqlQuote( string value )
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal: a'b becomes
            // a''b. A null value comes back as null.
            if ( value == null )
                return null;
            return value.Replace( "'", "''" );
        }
        #endregion
    }
}
