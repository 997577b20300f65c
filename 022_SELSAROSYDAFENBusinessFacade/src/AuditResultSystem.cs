/*
 * Runs the routine audit of report data against stored audit formulas, and reads audit results
 * through AuditResultAccess. ExecAudit loads a sample's formula items and its map from cell
 * coordinates to aliases. Coor2Alias rewrites each item's coordinates into aliases, and the items
 * of one formula are joined into a single expression keyed by formula ID. ExecAudit then loads one
 * row of values per firm: plain data for report type "0" or "1", consolidated data for "2". Each
 * row is fed with the expressions to Calc.CalcFormula, and the results become an AuditResultData
 * with a pass flag. Depending on the state argument, it returns the first firm's outcome as a
 * string or saves each firm's result.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Specialized;

    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Enum;
    using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.DataAccess;
    using SELSARO.SYDAFEN.BusinessRules;
    using System.Text.RegularExpressions;
    using SELSARO.SYDAFEN.Common.Util;


    /// <summary>
    /// 常规审核结果类接口
    /// </summary>
    public class AuditResultSystem : SystemBase
    {
        public AuditResultSystem( string AccConnStr ) : base( AccConnStr ) {}

        #region 取常规审核结果数据
        /// <summary>
        /// Passes the filters straight to AuditResultAccess and returns its DataSet unchanged; the
        /// using block disposes the access object before the DataSet is returned.
        /// </summary>
        public DataSet GetAuditResultData( string sampleID , string period, string reportType , string formulaID , string searchType )
        {
            DataSet ds = new DataSet();
            using ( AuditResultAccess resultService = new AuditResultAccess( this.GetAccConnStr() ) )
            {
                ds = resultService.GetAuditResultData( sampleID ,period, reportType , formulaID , searchType );
            }
            return ds;
        }


        /// <summary>
        /// 获取常规审核结果数据，过滤掉没有权限查看的公司
        /// </summary>
        /// <returns></returns>
        public DataSet GetAuditResultData(string sampleID, string period, string reportType, string formulaID, string searchType,string strOperateFirmCode)
        {
            DataSet ds = new DataSet();
            FirmSortSystem firmService;
            FirmData firmDS;
            int authortyFirmCount, allFirmCount;
            StringCollection firmCodeList;//记录单位权限列表

            // Runs the same query as the five-argument overload, then trims it to the firms that
            // GetAllNodeByFirmCode returns for the operating firm.
            using (AuditResultAccess resultService = new AuditResultAccess(this.GetAccConnStr()))
            {
                ds = resultService.GetAuditResultData(sampleID, period, reportType, formulaID, searchType);
            }

            //获取该样表和公司下权限范围内的所有公司
            firmService = new FirmSortSystem(this.GetAccConnStr());
            // The cComCode column of each returned row is an allowed firm code; these codes are
            // compared with the FirmCode column of the result rows.
            firmDS = firmService.GetAllNodeByFirmCode(strOperateFirmCode, true);

            authortyFirmCount = firmDS.Tables[0].Rows.Count;
            allFirmCount = ds.Tables[0].Rows.Count;
            firmCodeList = new StringCollection();
            for (int i = 0; i < authortyFirmCount; i++)
            {
                // Codes are lower-cased on both sides so the match ignores case; for example,
                // "ab01" keeps a result row whose FirmCode is "AB01".
                firmCodeList.Add(firmDS.Tables[0].Rows[i]["cComCode"].ToString().ToLower());
            }

            // Walks backwards so that RemoveAt(i) only shifts rows already checked; a forward loop
            // would skip the row after each removal. Rows are removed from the result table in
            // place.
            for (int i = allFirmCount - 1; i >= 0; i--)
            {
                if (!(firmCodeList.Contains(ds.Tables[0].Rows[i]["FirmCode"].ToString().ToLower())))
                    ds.Tables[0].Rows.RemoveAt(i);
            }

            return ds;
        }
        
        /// <summary>
        /// 取常规审核结果明细数据
        /// </summary>
        /// <param name="sampleID">系统编号</param>
        /// <param name="reportFirm">审核单位</param>
        /// <param name="reportType">审核类型</param>
        /// <returns></returns>
        public DataSet GetAuditResultDetailData( string sampleID , string period, string reportFirm, string reportType )
        {
            DataSet ds = new DataSet();

            // A straight pass-through for the detail rows matching the four arguments; no
            // permission filtering happens here.
            using ( AuditResultAccess resultService = new AuditResultAccess( this.GetAccConnStr() ) )
            {
                ds = resultService.GetAuditResultDetailData( sampleID , period, reportFirm, reportType );
            }
            return ds;
        }
        #endregion

     
        #region   一般性审核过程
        /// <summary>
        /// 公式审核
        /// </summary>
        /// <param name="sampleID">样表ID</param>
        /// <param name="dealFirmCode">操作单位</param>
        /// <param name="state">审核类型</param>
        /// <param name="period">报表时点</param>
        /// <param name="reportType">数据口径</param>
        /// <param name="firmArray">当前取数单位号序列</param>
        /// <param name="conSort">取合并数据的等级</param>
        /// <returns>null或 审核标识 + i或0* + 是否通过审核标识(false,true) + N
        ///否:则前两位返回值为空值;若已调用Excel函数执行审核，则前两位返回值为-1,-2或-3
        ///若否审核调用业务逻辑计算，则前两位返回值分别为单位编号和未通过审核的公式个数* </returns>
        public string ExecAudit( string sampleID, string dealFirmCode, string period, string reportType, string[] firmArray, string state, string conSort )
        {
            // aliasDic maps a sheet!cell reference to its alias, formulaDic maps a formula ID to
            // its joined expression, and layerDic maps a formula ID to its MsgLayer.
            // StringDictionary lower-cases keys, so lookups ignore case and a duplicate key throws
            // on Add.
            StringDictionary aliasDic = new StringDictionary();
            StringDictionary formulaDic = new StringDictionary();
            StringDictionary layerDic = new StringDictionary();
            StringDictionary messageDic = new StringDictionary();
            // Gathers every alias used by any formula item as a comma-separated list; it later
            // limits which data columns are loaded.
            string filterAliasString = "";



            AuditFormulaData formulaDS = new AuditFormulaData();
            DataSet dataDS = new DataSet();
            DataTable firmTable;
            DataRow newRow;
            StringDictionary muster;
            StringDictionary returnMap;
            AuditResultAccess resultService;
            //检查该样表是否有审核公式数据


            using ( AuditFormulaDefineAccess auditService = new AuditFormulaDefineAccess( this.GetAccConnStr() ) )
            {
                //获得审核公式定义信息
                formulaDS = auditService.GetAuditFormulaDataBySampleID( sampleID );
            }
            // A sample with no formula header rows stops here with error 1301, before any report
            // data is read.
            if ( formulaDS.Tables[ "HB_AuditFormula" ].Rows.Count < 1 )
            {
                throw new CommonException( 1301L );
            }

            using ( ReportAccess rptService = new ReportAccess( this.GetAccConnStr() ) )
            {
                dataDS = rptService.GetCorrAliasData( sampleID );
            }
            DataTable dataTable = dataDS.Tables[ 0 ];
            //生成坐标值和别名+工作表的映射关系数组
            int i = 0;
            // Each CellCoor becomes a key; a repeated coordinate, even one differing only in case,
            // makes Add throw.
            for ( ; i < dataTable.Rows.Count; i++ )
            {
                aliasDic.Add( Convert.ToString( dataTable.Rows[ i ][ "CellCoor" ] ), Convert.ToString( dataTable.Rows[ i ][ "SName" ] ) );
            }

            DataTable formulaTable = formulaDS.Tables[ "HB_AuditFormulaItem" ];
            // Reads row 0, so the item table needs at least one row. Items must come grouped by
            // FormulaID: the loop closes a formula whenever the ID changes, so a formula split
            // into two separate runs would be added twice and throw.
            string prevFormulaID = Convert.ToString( formulaTable.Rows[ 0 ][ "FormulaID" ] );
            string tempExcelFormula = "";
            string formulaID = "";
            int xCount = formulaTable.Rows.Count;

            int columnsOfPublicFormula;
            string[] removedDuplicateAliasArray;


            #region  构造并保存常规审核所需的Excel公式
            for ( i = 0; i < xCount; i++ )
            {
                formulaID = Convert.ToString( formulaTable.Rows[ i ][ "FormulaID" ] );             

                // Example with item IDs 5, 5, 7: rows 0 and 1 are appended to tempExcelFormula. At
                // row 2 the ID changes, so "5" is stored with both items and the buffer resets.
                // Row 2 then starts formula 7, which is stored after the loop. prevFormulaID is
                // not moved on the last row because no later row compares against it.
                if ( !formulaID.Equals( prevFormulaID ) )
                {
                    formulaDic.Add( prevFormulaID, tempExcelFormula );//一个不同的公式ID,之前的公式结束
                    tempExcelFormula = "";//初始化之前公式，为保存下一个公式做准备
                    if ( xCount != i + 1 ) prevFormulaID = formulaID;//保存上一个公式ID                            
                }//保存上一个公式，并重新保存新的公式备份

                //左右公式的别名替换
                string lExcelFormula=Coor2Alias(Convert.ToString(formulaTable.Rows[i]["Lformula"]),aliasDic,out removedDuplicateAliasArray);
                // removedDuplicateAliasArray is null when this side has no cell references.
                // Otherwise it holds one alias per reference found, repeats included, and only
                // aliases not yet in filterAliasString are appended.
                if (null != removedDuplicateAliasArray)
                 {
                    for (columnsOfPublicFormula = 0; columnsOfPublicFormula < removedDuplicateAliasArray.Length; columnsOfPublicFormula++)
                    {
                        // The alias is matched with a comma on both sides, so "s1" is not
                        // taken as found inside "as1,".
                        if (("," + filterAliasString).IndexOf("," + removedDuplicateAliasArray[columnsOfPublicFormula] + ",") == -1)
                            filterAliasString = filterAliasString + removedDuplicateAliasArray[columnsOfPublicFormula] + ",";
                    }                   
                }//对左右公式的公共别名生成filterAliasString字符串
 
                // The right-hand side is converted and merged the same way, so the list ends up
                // holding each alias once across all items.
                string rExcelFormula = Coor2Alias(Convert.ToString(formulaTable.Rows[i]["Rformula"]), aliasDic, out removedDuplicateAliasArray);
                if (null != removedDuplicateAliasArray)
                {
                    for (columnsOfPublicFormula = 0; columnsOfPublicFormula < removedDuplicateAliasArray.Length; columnsOfPublicFormula++)
                    {
                        if (("," + filterAliasString).IndexOf("," + removedDuplicateAliasArray[columnsOfPublicFormula] + ",") == -1)
                            filterAliasString = filterAliasString + removedDuplicateAliasArray[columnsOfPublicFormula] + ",";
                    }
                }//对左右公式的公共别名生成filterAliasString字符串


                // Each item appends its brackets, left side, symbol, right side, brackets and
                // joining word. For example, "(", "a", ">=", "b", "" and "And" give "(a>=b&".
                // Replace is case-sensitive, so only "Or" and "And" in exactly this case become |
                // and &.
                tempExcelFormula =
                    tempExcelFormula +
                    Convert.ToString( formulaTable.Rows[ i ][ "Lbrackets" ] ) +
                    lExcelFormula +
                    Convert.ToString( formulaTable.Rows[ i ][ "Symbol" ] ) +
                    rExcelFormula +
                    Convert.ToString( formulaTable.Rows[ i ][ "Rbrackets" ] ) +
                    Convert.ToString( formulaTable.Rows[ i ][ "Relation" ] ).Trim().Replace("Or","|").Replace("And","&");//替换逻辑符号为excel逻辑符号表示方式
                    

            }//end_for

            //对于filterAliasString字符串以逗号相隔，-1表示为去掉(i.e.:filterAliasString="s1,s2,s11,".去掉后为："s1,s2,s11")
            if (filterAliasString.Length>0)
                filterAliasString=filterAliasString.Substring(0,filterAliasString.Length-1);

            // Stores the last formula, which the loop never closes because no ID change follows
            // it.
            formulaDic.Add (formulaID ,tempExcelFormula);//保存公式及其ID

            DataTable infoTable = formulaDS.Tables[ "HB_AuditFormula" ];
            // MsgLayer per formula later decides whether a flagged formula fails the firm.
            for ( i=0; i < infoTable.Rows.Count; i++ )
            {
                layerDic.Add( Convert.ToString( infoTable.Rows[ i ][ "FormulaID" ] ), Convert.ToString( infoTable.Rows[ i ][ "MsgLayer" ] ) );
                messageDic.Add( Convert.ToString( infoTable.Rows[ i ][ "FormulaID" ] ), Convert.ToString( infoTable.Rows[ i ][ "MsgContent" ] ) );
            }
            #endregion


            #region  根据样表类型确定当前需检查的数据表类型

            DataSet tableTypeDS = new DataSet();
            using ( ReportAccess rptService = new ReportAccess( this.GetAccConnStr() ) )
            {
                // Report types "0" and "1" read plain data for the firms in firmArray and the
                // period, restricted to the alias columns, with the type passed as the last
                // argument.
                if ( reportType.Equals( "0" ) )
                {
                    tableTypeDS = rptService.GetSimpleDate(sampleID , firmArray , filterAliasString.Split(Convert.ToChar(",")),period,new string[]{"0"});
                }
                if ( reportType.Equals( "1" ) )
                {
                    tableTypeDS = rptService.GetSimpleDate(sampleID , firmArray , filterAliasString.Split(Convert.ToChar(",")),period,new string[]{"1"});
                }

                if ( reportType.Equals( "2" ) )
                {
                    // Type "2" reads consolidated data for dealFirmCode. conSort must parse as an
                    // integer and selects the consolidation version, and every sheet ID of the
                    // sample is passed. An empty result returns the marker "ConsolidateDataIsNull"
                    // before any formula runs.
                    string version = VersionHelper.GetVersion(Convert.ToInt32(conSort),(VersionEnum)Enum.Parse( typeof( VersionEnum ), "Consolidation" ));
                    tableTypeDS = rptService.GetConsolidateData( dealFirmCode , period , sampleID ,this.GetSheetIDArray( sampleID ), filterAliasString.Split(Convert.ToChar(",")),version);
                    if ( tableTypeDS.Tables[ 0 ].Rows.Count == 0 )
                    {
                        return "ConsolidateDataIsNull";
                    }
                }
            }
            // Table 0 sets the row count: one audit pass runs per row, and row i of every other
            // table is taken as the same firm.
            firmTable = tableTypeDS.Tables[ 0 ];
            string resultID = "";

            #endregion

            #region   审核过程：Excel审核公式语句替换和数据值替换，并调用他完成审核得到结果（最终通过true,否则false）
            
            for ( i = 0; i < firmTable.Rows.Count; i++ )
            {
                AuditResultData resultDS = new AuditResultData();

                muster = new StringDictionary();
                // Builds the column-name-to-value map for row i over all tables; empty values
                // become "0" so the formulas see a number. With the empty catch, a column name
                // already added by an earlier table keeps its first value, and a table with no row
                // i is passed over.
                for ( int k = 0; k < tableTypeDS.Tables.Count; k++ )
                {
                    for ( int j = 0; j < tableTypeDS.Tables[ k ].Columns.Count; j++ )
                    {
                        try
                        {
                            muster.Add( tableTypeDS.Tables[ k ].Columns[ j ].ColumnName,
                                Convert.ToString( tableTypeDS.Tables[ k ].Rows[ i ][ j ] ).Equals( "" ) ? "0" : Convert.ToString( tableTypeDS.Tables[ k ].Rows[ i ][ j ] ) );
                        }
                        catch
                        {
                        }
                    }
                }            

                returnMap = Calc.CalcFormula( muster , formulaDic );

                bool trueFlag = true;
                // Only "t" (in any case) and "0" are acted on. A "t" adds an item row and appends
                // the formula ID to resultID; it fails the firm only when that formula's MsgLayer
                // is "1". A "0" aborts the whole run with error 1310, before this firm is saved.
                // StringDictionary enumerates lower-cased keys in hash order, so resultID lists
                // IDs in no fixed order.
                foreach (DictionaryEntry resultItem in returnMap)
                {
                    if ( Convert.ToString( resultItem.Value ).ToLower().Equals("t") )
                    {
                        newRow = resultDS.Tables["HB_AuditResultItem"].NewRow();
                        newRow["FormulaID"] = Convert.ToString( resultItem.Key ); //取Key对应值，即公式ID
                        resultID = resultID + Convert.ToString( resultItem.Key )+","; //记录下公式ID

                        if (layerDic[Convert.ToString(resultItem.Key)].Equals("1")) trueFlag=false;
                        resultDS.Tables["HB_AuditResultItem"].Rows.Add(newRow);
                    }
                    else if (Convert.ToString(resultItem.Value).ToLower().Equals("0"))
                    {
                        throw new CommonException( 1310L );
                    }
                }//end_foreach

                // One header row per firm: IsPass is "Y" unless a layer-"1" formula was flagged.
                // For report type "0" the firm code comes from the data row; otherwise it comes
                // from firmArray[0].
                newRow = resultDS.Tables[ "HB_AuditResult" ].NewRow();
                newRow[ "SampleID" ] = sampleID;
                newRow[ "Period" ] = period;
                newRow[ "ReportType" ] = reportType;
                if (trueFlag) newRow[ "IsPass" ] ="Y"; else newRow[ "IsPass" ] ="N";            

                if ( reportType.Equals( "0" ) )
                {
                    newRow[ "ReFirmCode" ] = Convert.ToString( firmTable.Rows[ i ][ "FirmCode" ] );
                }
                else
                {
                    newRow[ "ReFirmCode" ] = firmArray[ 0 ];
                }
                // States "A" and "R" return after the first data row. For example, "12,15,False"
                // means formulas 12 and 15 were flagged and at least one has layer "1". Nothing is
                // written to the database in these states.
                resultDS.Tables[ "HB_AuditResult" ].Rows.Add( newRow );

                // if we are in StandardAudit，需返回每次业务逻辑计算的结果
                if ( state.Equals("A") ) return resultID + trueFlag.ToString();
                if ( state.Equals("R") ) 
                {
                    return resultID + trueFlag.ToString();
                }
                //在ListAudit中将结果写入表数据库中
                if ( state.Equals("C") && resultDS.Tables[ "HB_AuditResult" ].Rows.Count > 0 )
                {
                    // State "C" saves each firm's result as the loop goes, with a fresh resultDS
                    // per firm, so a later error 1310 leaves earlier firms already saved.
                    using ( resultService = new AuditResultAccess( this.GetAccConnStr() ) )
                    {
                        resultService.InsertAuditResultData( resultDS );
                    }
                }
            }
            #endregion

            // Reached after all rows in state "C", for any state other than "A", "R" or "C", and
            // when the data table has no rows.
            return null;
        }
        #endregion

        #region 计算公式中的坐标值转换

        /// <summary>
        /// Coor2Alias
        /// 审核公式中的坐标值和别名替换，获得一个含别名的替之公式
        /// </summary>
        /// <param name="strFormula">含有坐标值的原始公式</param>
        /// <param name="aliasDic">坐标值和别名转换关系Map</param>
        /// <param name="aliasLst">从实际公式中获取的信息(包含别名关系的数组)</param>
        /// <returns>替换后公式</returns>
        private string Coor2Alias( string strFormula, StringDictionary aliasDic,out string[] aliasLst)
        {
            ArrayList aliasArray=new ArrayList();
            string coorAliasString="";//记录实际的坐标值和别名对应关系,以”，“分隔

            aliasLst = null;
            
            // A reference is a sheet name made of letters, digits or CJK characters, then "!", one
            // or two column letters and a row number.
            string formulaRegexp = "([A-Za-z0-9一-龥]+)!([A-Za-z]{1,2})([0-9]+)";
            Regex formulaRegex = new Regex( formulaRegexp );
            Match match = formulaRegex.Match( strFormula );
            // Collects every match in order, repeats included.
            while ( match.Success )
            {
                aliasArray.Add( match.Value);
                match = match.NextMatch();
            }

            for (int i=0;i<aliasArray.Count;i++)
            {
                string strTemp = aliasDic[ Convert.ToString(  aliasArray[i] ) ];
                // A reference with no alias, or with an empty alias, stops the audit with an
                // exception.
                if ((strTemp == null) || (strTemp.Equals("")))
                    throw new Exception("未获得相应的别名，即坐标值和别名不相符！");
                coorAliasString = coorAliasString + strTemp + ",";//记录实际的坐标值和别名对应关系,以”，“分隔
                // Only whole references are replaced, so "S!A1" leaves "S!A12" and "XS!A1" alone.
                strFormula = Regex.Replace( strFormula, "(?<![A-Za-z0-9一-龥])" + Regex.Escape( Convert.ToString( aliasArray[i] ) ) + "(?![0-9])", m => strTemp );//真正坐标值和别名替换
            }
            
            //对于coorAliasString字符串以逗号相隔，-1表示为去掉(i.e.:coorAliasString="s1,s2,s11,".去掉后为："s1,s2,s11")
            if (coorAliasString.Length>0)
            {
                // aliasLst stays null when the formula has no references; otherwise the trailing
                // comma is dropped and the text is split back into an array.
                string sTemps=coorAliasString.Substring(0,coorAliasString.Length-1);
                char[] sep=new char[1];sep[0]=Convert.ToChar(",");
                aliasLst=sTemps.Split(sep); 
            }

            return  strFormula;
        }


        /// <summary>
        /// Collects every SheetAttribID of the sample as strings by joining them with commas and
        /// splitting again. With no SheetAttrib rows, Remove gets index -1 and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string[] GetSheetIDArray( string sampleID )
        {
            SampleEditData sampleDS = new SampleEditData();
            String strSheet = "";

            SampleEditAccess sampleService;

            using ( sampleService = new SampleEditAccess( this.GetAccConnStr() ) )
            {
                sampleDS = sampleService.GetSampleEditData( SYDAFENString.ToInt( sampleID ) );
            }
            //根据样表编号取样表属性ID
            for ( int i = 0; i < sampleDS.Tables[ "SheetAttrib" ].Rows.Count; i++ )
            {
                strSheet = strSheet + SYDAFENString.ToString( ( sampleDS.Tables[ "SheetAttrib" ].Rows[ i ][ "SheetAttribID" ] ) ) + ",";
            }
            strSheet = strSheet.Remove( strSheet.Length - 1,  1 );
            return  strSheet.Split( Convert.ToChar( ",")) ;
        }
        #endregion
    }
}
