/*
 * Builds, as one text string, a T-SQL batch that reads budget and actual figures for the cells of
 * a query form and folds their twelve monthly columns into one value per cell. The batch first
 * reads the form's period kind into @cPeriod. It then gathers rows from the named form table,
 * joins them to budget and actual data in the named database, and filters them on version,
 * organisation and up to three caliber key/code pairs. Last, it sums a period-dependent choice of
 * columns per cell. Nothing here opens a connection; the caller runs the text and must bind
 * @formCode, @versionCode and @organCode.
 */
using System.Data.SqlClient;

namespace SELSARO.U8.Budget.Common
{
	/// <summary>
	/// Holds no fields, so each call to ForepartQuery depends only on its two arguments, and the
	/// returned text can be run any number of times with different parameter values. Inside that
	/// text, character 4 of cTargetCode selects the join mode. When it is at most '3', a data row
	/// matches if its item code starts with the form's item code and its period equals the row's.
	/// When it is '4' or higher, the item code and caliber codes must match exactly.
	/// </summary>
	public class ProduceSql
	{
		/// <summary>
		/// Does nothing; an instance exists only to reach ForepartQuery.
		/// </summary>
		public ProduceSql()
		{
		}

		#region 生成查询使用的Sql语句

		/// <summary>
		/// 生成查询使用的Sql语句
		/// </summary>
		public string ForepartQuery(string databaseName,string tableName)
		{
		    // The outer SUM picks columns for each row from iPeriod, the batch-wide @cPeriod, the
		    // row's own cPeriod and characters 2 to 4 of cTargetCode. For example, take iPeriod=2
		    // and @cPeriod='季', with cTargetCode character 2 '1', row cPeriod '月', character 3 '2'
		    // and character 4 '2' (at most '3'). That yields fPeriod4+fPeriod5+fPeriod6. With
		    // character 3 '1', only fPeriod4 is taken, and with '3' or '4' only fPeriod6. An
		    // iPeriod outside 1 to 12 adds 0, and SUM skips any NULL a branch returns.
		    string sqlClause= 
				"declare @m1 int"+"\r\n"+
				"declare @m2 int"+"\r\n"+
				"set @m1=0"+"\r\n"+
				"set @m2=0"+"\r\n"+
				"declare @cPeriod varchar(10)"+"\r\n"+"--获得查询周期@cPeriod"+"\r\n"+
                "set @cPeriod = (SELECT DISTINCT cPeriod FROM BG_Form WHERE cFormCode = @formCode)"+"\r\n"+
				"select BG_MKV_QueryForm.iRowPos, BG_MKV_QueryForm.iColPos, BG_MKV_QueryForm.cFormCode, "+"\r\n"+
                "SUM(--显示周期iPeriod 月（1-12）季（1-4）年（1）"+"\r\n"+
                "CASE BG_MKV_QueryForm.iPeriod"+"\r\n"+
                "WHEN 1 THEN CASE @cPeriod"+"\r\n"+
                    "\t" + "WHEN '季' THEN"+"\r\n"+
                        "\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1)"+"\r\n"+
                        "\t\t" + "WHEN '1' THEN--预算指标"+"\r\n"+
                            "\t\t\t" + "CASE cPeriod--编制周期 cPeriod"+"\r\n"+ 
                            "\t\t\t" + "WHEN '月' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
                                            "\t\t\t\t" + "WHEN '1' THEN isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
											"\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
																"\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
																"\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
																"\t\t\t\t\t\t" + "END"+"\r\n"+
											"\t\t\t\t" + "WHEN '3' THEN isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
											"\t\t\t\t" + "WHEN '4' THEN isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
											                  "\t\t\t\t" + "END"+"\r\n"+
            				"\t\t\t" + "WHEN '季' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' "+"\r\n"+
										"\t\t\t\t\t\t" + "THEN isnull(BG_MKV_QueryForm.fPeriod1,0)"+"\r\n"+
										"\t\t\t\t\t\t" + "ELSE isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
										"\t\t\t\t\t\t" + "END"+"\r\n"+
							"\t\t\t" + "ELSE"+"\r\n"+
							 "\t\t\t\t" + "CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)='2' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')"+"\r\n"+
								  "\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
						        "\t\t\t\t" + "ELSE 0 END"+"\r\n"+
							"\t\t\t" + "END"+"\r\n"+
		"\t\t" + "WHEN '2' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE 0"+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
						"\t\t" + "END"+"\r\n"+
				"\t" + "WHEN '年' THEN"+"\r\n"+
						"\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1)"+"\r\n"+
						"\t\t" + "WHEN '1' THEN"+"\r\n"+
							"\t\t\t" + "CASE cPeriod"+"\r\n"+
			            "\t\t\t" + "WHEN '月' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0) + isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0) + isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0) + isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
			            "\t\t\t" + "WHEN '季' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0) + isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0) + isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0) + isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
			            "\t\t\t" + "ELSE CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' "+"\r\n"+
								"\t\t\t\t\t" + "THEN isnull(BG_MKV_QueryForm.fPeriod1,0)"+"\r\n"+
								"\t\t\t\t\t" + "ELSE isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0) + isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0) + isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0) + isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t\t" + "END"+"\r\n"+
			            "\t\t\t" + "END"+"\r\n"+
		"\t\t" + "WHEN '2' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0) + isnull(BG_MKV_QueryForm.fPeriod2,0) + isnull(BG_MKV_QueryForm.fPeriod3,0) + isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0) + isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0) + isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE 0"+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
						"\t\t" + "END"+"\r\n"+
				"\t" + "ELSE"+"\r\n"+
						"\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
						"\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
										"\t\t\t\t\t" + "THEN CASE cPeriod WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
											"\t\t\t\t\t\t" + "ELSE 0 END"+"\r\n"+
									"\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod1,0)  END"+"\r\n"+
						"\t\t" + "ELSE CASE cPeriod "+"\r\n"+
								"\t\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
								"\t\t\t" + "ELSE 0 END"+"\r\n"+
						"\t\t" + "END"+"\r\n"+
				"\t" + "END"+"\r\n"+
"WHEN 2 THEN CASE WHEN (@cPeriod='季') THEN"+"\r\n"+
        "\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1)"+"\r\n"+
		"\t" + "WHEN '1' THEN"+"\r\n"+
			"\t\t" + "CASE cPeriod"+"\r\n"+
            "\t\t" + "WHEN '月' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod4,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod4,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
            "\t\t\t" + "WHEN '季' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' "+"\r\n"+
								"\t\t\t\t" + "THEN isnull(BG_MKV_QueryForm.fPeriod4,0)"+"\r\n"+
								"\t\t\t\t" + "ELSE isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
					"\t\t" + "ELSE"+"\r\n"+
						"\t\t\t" + "CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)='2' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')"+"\r\n"+
							"\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
						"\t\t\t" + "ELSE 0 END"+"\r\n"+
					"\t\t" + "END"+"\r\n"+
			"\t" + "WHEN '2' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod4,0)  "+"\r\n"+
								"\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod4,0) + isnull(BG_MKV_QueryForm.fPeriod5,0) + isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
												"\t\t\t\t\t" + "ELSE 0"+"\r\n"+
												"\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
								"\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod6,0)  "+"\r\n"+
								"\t\t\t" + "END"+"\r\n"+
		"\t\t" + "END"+"\r\n"+
"\t" + "ELSE"+"\r\n"+
		"\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
		"\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
            "\t\t\t\t\t" + "THEN CASE cPeriod WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod2,0) ELSE 0 END"+"\r\n"+
            "\t\t\t\t" + "ELSE CASE cPeriod WHEN '月' THEN BG_MKV_QueryForm.fPeriod2 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
						"\t\t\t\t" + "END"+"\r\n"+
		"\t\t" + "ELSE CASE cPeriod "+"\r\n"+
            "\t\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod2,0)  "+"\r\n"+
            "\t\t\t" + "ELSE 0 END"+"\r\n"+
		"\t\t" + "END"+"\r\n"+
"\t" + "END"+"\r\n"+
"WHEN 3 THEN CASE WHEN (@cPeriod='季') THEN"+"\r\n"+
        "\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1)"+"\r\n"+
		"\t" + "WHEN '1' THEN"+"\r\n"+
			"\t\t" + "CASE cPeriod"+"\r\n"+
            "\t\t" + "WHEN '月' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod7,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod7,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
            "\t\t\t" + "WHEN '季' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' "+"\r\n"+
								"\t\t\t\t" + "THEN isnull(BG_MKV_QueryForm.fPeriod7,0)"+"\r\n"+
								"\t\t\t\t" + "ELSE isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
					"\t\t" + "ELSE"+"\r\n"+
						"\t\t\t" + "CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)='2' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')"+"\r\n"+
							"\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
						"\t\t\t" + "ELSE 0 END"+"\r\n"+
					"\t\t" + "END"+"\r\n"+
			"\t" + "WHEN '2' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod7,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod7,0) + isnull(BG_MKV_QueryForm.fPeriod8,0) + isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE 0"+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod9,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
						"\t\t" + "END"+"\r\n"+
"\t" + "ELSE"+"\r\n"+
		"\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
		"\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
            "\t\t\t\t\t" + "THEN CASE cPeriod WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod3,0) ELSE 0 END"+"\r\n"+
            "\t\t\t\t" + "ELSE CASE cPeriod WHEN '月' THEN BG_MKV_QueryForm.fPeriod3 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
						"\t\t\t\t" + "END"+"\r\n"+
		"\t\t" + "ELSE CASE cPeriod "+"\r\n"+
            "\t\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod3,0)  "+"\r\n"+
            "\t\t\t" + "ELSE 0 END"+"\r\n"+
		"\t\t" + "END"+"\r\n"+
"\t" + "END"+"\r\n"+
"WHEN 4 THEN CASE WHEN (@cPeriod='季') THEN"+"\r\n"+
        "\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1)"+"\r\n"+
		"\t" + "WHEN '1' THEN"+"\r\n"+
			"\t\t" + "CASE cPeriod"+"\r\n"+
            "\t\t" + "WHEN '月' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "ELSE  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
												"\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
            "\t\t\t" + "WHEN '季' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' "+"\r\n"+
								"\t\t\t\t" + "THEN isnull(BG_MKV_QueryForm.fPeriod10,0)"+"\r\n"+
								"\t\t\t\t" + "ELSE isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t" + "END"+"\r\n"+
					"\t\t" + "ELSE"+"\r\n"+
						"\t\t\t" + "CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)='2' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')"+"\r\n"+
							"\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod1,0)  "+"\r\n"+
						"\t\t\t" + "ELSE 0 END"+"\r\n"+
					"\t\t" + "END"+"\r\n"+
			"\t" + "WHEN '2' THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '1' THEN  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
												"\t\t\t\t\t\t\t" + "THEN  isnull(BG_MKV_QueryForm.fPeriod10,0) + isnull(BG_MKV_QueryForm.fPeriod11,0) + isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
												"\t\t\t\t\t\t\t" + "ELSE 0"+"\r\n"+
												"\t\t\t\t\t\t\t" + "END"+"\r\n"+
								"\t\t\t\t\t" + "WHEN '3' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "WHEN '4' THEN  isnull(BG_MKV_QueryForm.fPeriod12,0)  "+"\r\n"+
								"\t\t\t\t\t" + "END"+"\r\n"+
						"\t\t" + "END"+"\r\n"+
"\t" + "ELSE"+"\r\n"+
		"\t\t" + "CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
		"\t\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
            "\t\t\t\t\t" + "THEN CASE cPeriod WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod4,0)  "+"\r\n"+
                "\t\t\t\t\t\t" + "ELSE 0 END"+"\r\n"+
            "\t\t\t\t" + "ELSE CASE cPeriod WHEN '年' THEN BG_MKV_QueryForm.fPeriod1 ELSE isnull(BG_MKV_QueryForm.fPeriod4,0) END END"+"\r\n"+
		"\t\t" + "ELSE CASE cPeriod "+"\r\n"+
            "\t\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod4,0)  "+"\r\n"+
            "\t\t\t" + "ELSE 0 END"+"\r\n"+
		"\t\t" + "END"+"\r\n"+
"\t" + "END"+"\r\n"+
"WHEN 5 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod4 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod5"+"\r\n"+
								"END"+"\r\n"+
"WHEN 6 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod4 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod6"+"\r\n"+
								"END"+"\r\n"+
"WHEN 7 THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)--单独处理价格汇率"+"\r\n"+
		"\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
				"\t\t" + "THEN CASE cPeriod WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod7,0) ELSE 0 END"+"\r\n"+
				"\t" + "ELSE CASE cPeriod WHEN '年' THEN BG_MKV_QueryForm.fPeriod1 ELSE isnull(BG_MKV_QueryForm.fPeriod7,0) END"+"\r\n"+
				"\t\t" + "END"+"\r\n"+
		"\t" + "ELSE CASE cPeriod "+"\r\n"+
            "\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod7,0)  "+"\r\n"+
            "\t\t" + "ELSE 0 END"+"\r\n"+
		"\t" + "END"+"\r\n"+
"WHEN 8 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod7 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod8"+"\r\n"+
								"END"+"\r\n"+
"WHEN 9 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod7 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod9"+"\r\n"+
								"END"+"\r\n"+
"WHEN 10 THEN CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,3,1)"+"\r\n"+
		"\t" + "WHEN '2' THEN CASE WHEN SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'"+"\r\n"+
				"\t\t" + "THEN CASE cPeriod WHEN '月' THEN isnull(BG_MKV_QueryForm.fPeriod10,0) ELSE 0 END"+"\r\n"+
				"\t" + "ELSE CASE cPeriod WHEN '年' THEN BG_MKV_QueryForm.fPeriod1 ELSE isnull(BG_MKV_QueryForm.fPeriod10,0) END"+"\r\n"+
				"\t\t" + "END"+"\r\n"+
		"\t" + "ELSE CASE cPeriod "+"\r\n"+
            "\t\t" + "WHEN '月' THEN  isnull(BG_MKV_QueryForm.fPeriod10,0)  "+"\r\n"+
            "\t\t" + "ELSE 0 END"+"\r\n"+
		"\t" + "END"+"\r\n"+
"WHEN 11 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod10 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod11"+"\r\n"+
								"END"+"\r\n"+
"WHEN 12 THEN CASE WHEN (SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,2)='12' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' AND cPeriod<>'月') "+"\r\n"+
								"THEN CASE WHEN cPeriod='季' THEN BG_MKV_QueryForm.fPeriod10 ELSE BG_MKV_QueryForm.fPeriod1 END"+"\r\n"+
								"ELSE BG_MKV_QueryForm.fPeriod12"+"\r\n"+
								"END"+"\r\n"+
"ELSE 0 "+"\r\n"+
"END) AS fPeriod"+"\r\n"+
", BG_MKV_QueryForm.cItemCode, "+"\r\n"+
@"      BG_MKV_QueryForm.cTargetCode,BG_MKV_QueryForm.cCaliberCode1,BG_MKV_QueryForm.cCaliberCode2,BG_MKV_QueryForm.cCaliberCode3, max(cForeignCurrency) as cForeignCurrency
from (
SELECT BG_MKV_QueryForm.iRowPos, BG_MKV_QueryForm.iColPos, 
      BG_MKV_QueryForm.cFormCode, BG_FormBgDatas.fPeriod1, 
      BG_FormBgDatas.fPeriod2, BG_FormBgDatas.fPeriod3, 
      BG_FormBgDatas.fPeriod4, BG_FormBgDatas.fPeriod5, 
      BG_FormBgDatas.fPeriod6, BG_FormBgDatas.fPeriod7, 
      BG_FormBgDatas.fPeriod8, BG_FormBgDatas.fPeriod9, 
      BG_FormBgDatas.fPeriod10, BG_FormBgDatas.fPeriod11, 
      BG_FormBgDatas.fPeriod12, BG_MKV_QueryForm.cItemCode, 
      BG_MKV_QueryForm.iPeriod,
      BG_MKV_QueryForm.cTargetCode, BG_MKV_QueryForm.cCaliberKey1, 
      BG_MKV_QueryForm.cCaliberCode1, BG_MKV_QueryForm.cCaliberKey2, 
      BG_MKV_QueryForm.cCaliberCode2, BG_MKV_QueryForm.cCaliberKey3, 
      BG_MKV_QueryForm.cCaliberCode3, BG_MKV_QueryForm.cPeriod
FROM (
	SELECT 
		CASE SUBSTRING(BG_MKV_QueryForm.cTargetCode,2,1) WHEN '2' THEN '月' ELSE BG_MKV_BudgetQueryEx.cPeriod END AS cPeriod, BG_MKV_QueryForm.cFormCode, 
		BG_MKV_QueryForm.iRowPos, BG_MKV_QueryForm.iColPos, 
		BG_MKV_QueryForm.cItemCode, BG_MKV_QueryForm.iPeriod, 
		BG_MKV_QueryForm.cTargetCode, BG_MKV_QueryForm.cColumnCode,
		BG_MKV_QueryForm.cCaliberKey1, BG_MKV_QueryForm.cCaliberCode1, 
		BG_MKV_QueryForm.cCaliberKey2, BG_MKV_QueryForm.cCaliberCode2, 
		BG_MKV_QueryForm.cCaliberKey3, 
		BG_MKV_QueryForm.cCaliberCode3
	FROM "+ tableName +@" BG_MKV_QueryForm LEFT JOIN
		(SELECT BG_MKV_BudgetQuery.cItemCode, 
					CASE SUBSTRING(BG_MKV_BudgetQuery.cTargetCode, 2, 1) 
					WHEN '2' THEN '月' ELSE BG_Form.cPeriod END AS cPeriod
				FROM "+ databaseName +@"..BG_MKV_BudgetQuery BG_MKV_BudgetQuery INNER JOIN
					"+ databaseName +@"..BG_Form BG_Form ON 
					BG_MKV_BudgetQuery.cFormCode = BG_Form.cFormCode
				GROUP BY BG_MKV_BudgetQuery.cItemCode, 
					CASE SUBSTRING(BG_MKV_BudgetQuery.cTargetCode, 2, 1) 
					WHEN '2' THEN '月' ELSE BG_Form.cPeriod END) AS BG_MKV_BudgetQueryEx ON 
		BG_MKV_BudgetQueryEx.cItemCode LIKE BG_MKV_QueryForm.cItemCode + '%' 
		WHERE LEFT(BG_MKV_QueryForm.cTargetCode, 1)='2'
) as BG_MKV_QueryForm LEFT JOIN
(select cItemCode,'2'+RIGHT(cTargetCode,3) as cTargetCode,cCaliberKey1,cCaliberKey2,cCaliberKey3,cCaliberCode1,cCaliberCode2,cCaliberCode3,cVersionCode,fPeriod1,fPeriod2,fPeriod3,fPeriod4,fPeriod5,fPeriod6,fPeriod7,fPeriod8,fPeriod9,fPeriod10,fPeriod11,fPeriod12,cPeriod from "+ databaseName +@"..BG_MKV_FormBgDatas
union
select cItemCode,'2'+RIGHT(cTargetCode,3) as cTargetCode,cCaliberKey1,cCaliberKey2,cCaliberKey3,cCaliberCode1,cCaliberCode2,cCaliberCode3,'',fPeriod1,fPeriod2,fPeriod3,fPeriod4,fPeriod5,fPeriod6,fPeriod7,fPeriod8,fPeriod9,fPeriod10,fPeriod11,fPeriod12,'月' as cPeriod from "+ databaseName +@"..BG_FormFactDatas
) as BG_FormBgDatas ON 
       BG_MKV_QueryForm.cTargetCode = BG_FormBgDatas.cTargetCode AND 
	(BG_FormBgDatas.cItemCode like BG_MKV_QueryForm.cItemCode + '%' AND BG_MKV_QueryForm.cPeriod = BG_FormBgDatas.cPeriod AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3' OR 
	 BG_FormBgDatas.cItemCode = BG_MKV_QueryForm.cItemCode AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
where BG_MKV_QueryForm.cFormCode= @formCode and isnull(BG_MKV_QueryForm.cCaliberCode1,'') like @organCode + '%'
and left(BG_MKV_QueryForm.cTargetCode,1)='2'
and (BG_FormBgDatas.cVersionCode= @versionCode or BG_FormBgDatas.cVersionCode='')
and (isnull(BG_FormBgDatas.cCaliberCode1,'') LIKE CASE WHEN (BG_FormBgDatas.cCaliberKey1 NOT IN ('Department','EntityUnit') OR @organCode ='') THEN
							CASE WHEN (isnull(BG_MKV_QueryForm.cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort'))
							THEN isnull(BG_MKV_QueryForm.cCaliberCode1,'')
							ELSE isnull(BG_MKV_QueryForm.cCaliberCode1,'') + '%' END
						ELSE @organCode END
	 						and isnull(BG_FormBgDatas.cCaliberKey2,'')='' and isnull(BG_FormBgDatas.cCaliberKey3,'')='' or
((
	(
	(     isnull(BG_MKV_QueryForm.cCaliberKey1,'') = isnull(BG_FormBgDatas.cCaliberKey1,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode1,'') like isnull(BG_MKV_QueryForm.cCaliberCode1,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey1,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode1,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode1,'') = isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND isnull(BG_MKV_QueryForm.cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey1,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode1,'') = isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey1,'') = isnull(BG_FormBgDatas.cCaliberKey2,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode2,'') like isnull(BG_MKV_QueryForm.cCaliberCode1,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey1,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode1,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode2,'') = isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND isnull(BG_MKV_QueryForm.cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey1,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode2,'')=isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey1,'') = isnull(BG_FormBgDatas.cCaliberKey3,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode3,'') like isnull(BG_MKV_QueryForm.cCaliberCode1,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey1,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey1,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode1,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode3,'') = isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND isnull(BG_MKV_QueryForm.cCaliberKey1,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey1,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode3,'')=isnull(BG_MKV_QueryForm.cCaliberCode1,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or  isnull(BG_MKV_QueryForm.cCaliberKey1,'') = '' and SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
	)
and 
(
	(
	(     isnull(BG_MKV_QueryForm.cCaliberKey2,'') = isnull(BG_FormBgDatas.cCaliberKey1,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode1,'') like isnull(BG_MKV_QueryForm.cCaliberCode2,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey2,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode2,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode1,'') = isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND isnull(BG_MKV_QueryForm.cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey2,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode1,'')=isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey2,'') = isnull(BG_FormBgDatas.cCaliberKey2,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode2,'') like isnull(BG_MKV_QueryForm.cCaliberCode2,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey2,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode2,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode2,'') = isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND isnull(BG_MKV_QueryForm.cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey2,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode2,'')=isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey2,'') = isnull(BG_FormBgDatas.cCaliberKey3,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode3,'') like isnull(BG_MKV_QueryForm.cCaliberCode2,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey2,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey2,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode2,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode3,'') = isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND isnull(BG_MKV_QueryForm.cCaliberKey2,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey2,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode3,'')=isnull(BG_MKV_QueryForm.cCaliberCode2,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or  isnull(BG_MKV_QueryForm.cCaliberKey2,'') = '' and SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
	)
)
and 
(
	(
	(     isnull(BG_MKV_QueryForm.cCaliberKey3,'') = isnull(BG_FormBgDatas.cCaliberKey1,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode1,'') like isnull(BG_MKV_QueryForm.cCaliberCode3,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey3,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode3,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode1,'') = isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND isnull(BG_MKV_QueryForm.cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey3,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode1,'')=isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey3,'') = isnull(BG_FormBgDatas.cCaliberKey2,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode2,'') like isnull(BG_MKV_QueryForm.cCaliberCode3,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey3,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode3,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode2,'') = isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND isnull(BG_MKV_QueryForm.cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey3,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode2,'')=isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or
	(
		isnull(BG_MKV_QueryForm.cCaliberKey3,'') = isnull(BG_FormBgDatas.cCaliberKey3,'') AND 
		(isnull(BG_FormBgDatas.cCaliberCode3,'') like isnull(BG_MKV_QueryForm.cCaliberCode3,'')+'%' AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
		AND (isnull(BG_MKV_QueryForm.cCaliberKey3,'') in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort') 
		OR len(isnull(BG_MKV_QueryForm.cCaliberKey3,''))=2 and not isnull(BG_MKV_QueryForm.cCaliberCode3,'') like '%@%')
		OR isnull(BG_FormBgDatas.cCaliberCode3,'') = isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND isnull(BG_MKV_QueryForm.cCaliberKey3,'') not in ('Code','CustomerSort','Department','DistrictSort','InventorySort','RSSort','VendorSort')
		OR isnull(BG_MKV_QueryForm.cCaliberKey3,'')<>''  and isnull(BG_FormBgDatas.cCaliberCode3,'')=isnull(BG_MKV_QueryForm.cCaliberCode3,'') AND SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4')
	)
	or  isnull(BG_MKV_QueryForm.cCaliberKey3,'') = '' and SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)<='3'
	)
))))
and 1 = case when SUBSTRING(BG_MKV_QueryForm.cTargetCode,4,1)>='4' then 
		case when (case when isnull(BG_MKV_QueryForm.cCaliberKey1,'')<>'' then
				case when isnull(BG_MKV_QueryForm.cCaliberKey2,'')<>'' then 
					case when isnull(BG_MKV_QueryForm.cCaliberKey3,'')<>'' then @m1 + 3
					else @m1 + 2 end
				else @m1 + 1 end
			else @m1 end) = 
			(case when isnull(BG_FormBgDatas.cCaliberKey1,'')<>'' then 
				case when isnull(BG_FormBgDatas.cCaliberKey2,'')<>'' then 
					case when isnull(BG_FormBgDatas.cCaliberKey3,'')<>'' then @m2 + 3
					else @m2 + 2 end
				else @m2 + 1 end
			else @m2 end)
		then 1
		else 2 end
	else 1 end
) as BG_MKV_QueryForm INNER JOIN BG_Item on BG_MKV_QueryForm.cItemCode = BG_Item.cItemCode
group by BG_MKV_QueryForm.cItemCode, BG_MKV_QueryForm.cTargetCode,BG_MKV_QueryForm.iRowPos, BG_MKV_QueryForm.iColPos, 
      BG_MKV_QueryForm.cFormCode,BG_MKV_QueryForm.cCaliberCode1,BG_MKV_QueryForm.cCaliberCode2,BG_MKV_QueryForm.cCaliberCode3
" ;
			// Near its end, the returned text applies a count check when character 4 of
			// cTargetCode is '4' or higher. The number of non-empty caliber keys on the form row
			// (0 to 3, added to @m1, which is 0) must equal the number on the data row (added to
			// @m2); otherwise the case yields 2 and the row is dropped. Budget and actual rows are
			// merged by UNION, with actual rows given version '' and period '月'. If BG_Form has no
			// row for @formCode, @cPeriod is NULL and every @cPeriod test falls to its ELSE
			// branch.
			return sqlClause;

		}

        #endregion

    }
}
