/*
 * Reads the stored formulas of one inspection item by its SampleAttribID and builds an expanded
 * formula set. In that set each "alias=expression" formula also carries its target coordinate, and
 * its expression is rewritten from N-aliases into CellCoor values. The _Full methods fetch the raw
 * rows and an alias/coordinate lookup set from ReportAccess, then pass both through
 * AnalyseFormulaData. That method lets FormulaClass split the formulas into a "+" array and a "*"
 * dictionary, and both groups are written as rows into a new SampleFormulaData. UpdateFormulaData
 * replaces all formulas of an item inside one transaction, using the shared adapter whose Select
 * and Insert commands each call overwrites.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// 检验项目公式定义
	/// </summary>
	public class DefineFormulaAccess:AccessBase
	{
		//变量
		private const string FORMULA_ID = "@FormulaID";
		/// <summary>
		/// Parameter names of the stored procedures; SAMPLE_ID is used by the delete, select and
		/// insert commands alike.
		/// </summary>
		private const string SAMPLE_ID = "@SampleAttribID";
		private const string FTYPE = "@FType";
		private const string FTYPE2 = "@FType2";
		private const string CONTENT = "@Content";
		private const string USEFIRMID = "@UseFirmID";
		private const string FORMULA_TABLE = "@SampleFormula";

		/// <summary>
		/// Error number looked up by CommonException.FindErrorByNumber whenever UpdateFormulaData
		/// fails.
		/// </summary>
		private const long UpdateDataFailedError = 1031;			// 更新数据失败
		//sqlAccess
		private string mAccConnStr;
		/// <summary>
		/// Shared by every call: its SelectCommand and InsertCommand are reassigned per call, and a
		/// null adapter makes the public methods throw ObjectDisposedException.
		/// </summary>
		private SqlDataAdapter adapter;

		//构造函数
		public DefineFormulaAccess(string AccConnStr):base(AccConnStr)
		{
			// init data
			mAccConnStr = AccConnStr;
			
			// The "Table" to "SampleFormula" mapping added below lets Fill and Update address the
			// typed table by that name.
			adapter = new SqlDataAdapter();

			// connect table - SampleFormula with data table
			adapter.TableMappings.Add("Table","SampleFormula");
		}

		/// <summary>
		/// 根据SampleID获得检验项目的公式集
		/// </summary>
		/// <param name="sampleID">检验项目ID</param>
		/// <returns>DataSet</returns>
		public SampleFormulaData GetFormulaBySampleID_Full(string sampleID)
		{
			// Raw rows whose Content still holds alias formulas such as "N1=N2+N3".
			SampleFormulaData orgFormulaData = GetFormulaBySampleID_Alias(sampleID);

			DataSet aliasAndcorrData = new DataSet();
			using(ReportAccess tempReportAccess = new ReportAccess(mAccConnStr))
			{
				// Lookup set read by FindCoorByAlias: its first table holds the alias in column 0
				// and the coordinate in a CellCoor column.
				aliasAndcorrData = tempReportAccess.GetCorrAliasData(sampleID);
			}
			
			return AnalyseFormulaData(sampleID,orgFormulaData,aliasAndcorrData);
		}

		/// <summary>
		/// 根据SampleID获得检验项目的公式集（包括Type和Type2）
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="formulaType1"></param>
		/// <param name="formulaType2"></param>
		/// <returns></returns>
		public SampleFormulaData GetFormulaBySampleIDandFormulaType_Full(string sampleID, string formulaType1,string formulaType2)
		{
			SampleFormulaData orgFormulaData = GetFormulaBySampleIDandFormulaType_Alias(sampleID,formulaType1,formulaType2);

			DataSet aliasAndcorrData = new DataSet();
			using(ReportAccess tempReportAccess = new ReportAccess(mAccConnStr))
			{
				aliasAndcorrData = tempReportAccess.GetCorrAliasData(sampleID);
			}
			
			return AnalyseFormulaData(sampleID,orgFormulaData,aliasAndcorrData);
		}

		/// <summary>
		/// 根据SampleID获得检验项目的公式集（包括Type和Type2）--厦门专用
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="formulaType1"></param>
		/// <param name="formulaType2"></param>
		/// <returns></returns>
		public SampleFormulaData GetFormulaBySampleIDandFormulaType_Full_ForXiaMen(string sampleID, string formulaType1,string formulaType2)
		{
			SampleFormulaData orgFormulaData = GetFormulaBySampleIDandFormulaType_Alias(sampleID,formulaType1,formulaType2);

			DataSet aliasAndcorrData = new DataSet();
			using(ReportAccess tempReportAccess = new ReportAccess(mAccConnStr))
			{
				// Same flow as the method above; only the source of the lookup set differs.
				aliasAndcorrData = tempReportAccess.GetConsolidateCorrAliasData(sampleID);
			}
			
			return AnalyseFormulaData(sampleID,orgFormulaData,aliasAndcorrData);
		}
		
		/// <summary>
		/// The returned set is new and holds only derived rows; the formulaData passed in is read
		/// but not modified.
		/// </summary>
		private SampleFormulaData AnalyseFormulaData(string sampleID, SampleFormulaData formulaData, DataSet aliasAndcoorData)
		{
			string[] formulas = GetFormulasArrayByDataSet(formulaData);

			//数据清洗，拆分为两种类型的公式
			FormulaClass formClass = new FormulaClass(formulas);
			// Formulas of the "+" kind, each still a whole "alias=expression" string.
			string[] formulas_Add = formClass.ArrAdd;
			StringDictionary formulas_Multi = new StringDictionary();
			// Formulas of the "*" kind, already split into alias key and expression value.
			formulas_Multi = formClass.DicMultiply;
			
			SampleFormulaData formulas_Full = new SampleFormulaData();
			//解析“+”字符类型的公式
			formulas_Full = GetAddFormulaData(sampleID,formulas_Full,formulas_Add,aliasAndcoorData);
			//解析“*”字符类型的公式
			formulas_Full = GetMultiFormulaData(sampleID,formulas_Full,formulas_Multi,aliasAndcoorData);

			return formulas_Full;
		}

		/// <summary>
		/// 根据加号的公式集，得到包括坐标信息的公式集
		/// </summary>
		/// <param name="formulas_Add">“+”字符分割的公式字符串集</param>
		/// <param name="aliasAndcoorData">包括别名对应的坐标及公式内容的DataSet</param>
		private SampleFormulaData GetAddFormulaData(string sampleID, SampleFormulaData formulas, string[] formulas_Add, DataSet aliasAndcoorData)
		{
			DataTable table = formulas.Tables["SampleFormula"];

			for(int i=0;i<formulas_Add.Length;i++)
			{
				DataRow row = table.NewRow();
				row["SampleAttribID"] = sampleID;
				row["Content"] = formulas_Add[i].ToString();
				// "N1=N2+N3" gives ["N1","N2+N3"]; text without '=' yields one element and index 1
				// below throws IndexOutOfRangeException, and parts after a second '=' are dropped.
				string[] aliasContents = GetFormulasContentByEqualFlag(formulas_Add[i].ToString());
				row["AimAlias"] = aliasContents[0].ToString();
				row["AliasContent"] = aliasContents[1].ToString();
				row["AimCoor"] = FindCoorByAlias(aliasContents[0].ToString(),aliasAndcoorData);
				row["CoorContent"] = GetCoorFormulaContent(aliasContents[1].ToString(),aliasAndcoorData);
				// "N" marks rows from the "+" group; GetMultiFormulaData writes "Y" for the "*"
				// group.
				row["IsTimeOrDiv"] = "N";
				
				table.Rows.Add(row);
			}
			return formulas;
		}

		/// <summary>
		/// 根据乘号的公式集，得到包括坐标信息的公式集
		/// </summary>
		/// <param name="formulas_Multi">“*”字符分割的公式字符串集</param>
		/// <param name="aliasAndcoorData">包括别名对应的坐标及公式内容的DataSet</param>
		private SampleFormulaData GetMultiFormulaData(string sampleID, SampleFormulaData formulas, StringDictionary formulas_Multi, DataSet aliasAndcoorData)
		{
			DataTable table = formulas.Tables["SampleFormula"];

			// StringDictionary stores keys in lower case and has no defined order, so AimAlias
			// here is the lower-cased alias and row order can differ from the source.
			foreach(DictionaryEntry key in formulas_Multi)
			{
				DataRow row = table.NewRow();
				string aliasContent = key.Key.ToString();
				string formulaContent = key.Value.ToString();
				row["SampleAttribID"] = sampleID;
				// Content is rebuilt from key and value because the dictionary no longer holds the
				// original string.
				row["Content"] = aliasContent + "=" + formulaContent;
				row["AimAlias"] = aliasContent;
				row["AliasContent"] = formulaContent;
				row["AimCoor"] = FindCoorByAlias(aliasContent,aliasAndcoorData);
				row["CoorContent"] = GetCoorFormulaContent(formulaContent,aliasAndcoorData);
				row["IsTimeOrDiv"] = "Y";

				table.Rows.Add(row);
			}
			return formulas;
		}

		/// <summary>
		/// 根据等号拆分数组
		/// </summary>
		/// <param name="formulaContent">公式集合</param>
		/// <returns></returns>
		private string[] GetFormulasContentByEqualFlag(string formulaContent)
		{
			string[] formulaContens = formulaContent.Split('=');

			return formulaContens;
		}
		
		/// <summary>
		/// 根据一个拼装好的公式获得坐标公式
		/// </summary>
		/// <param name="conten_Alias">由别名组合成的公式</param>
		/// <param name="aliasAndcoorData"></param>
		/// <returns></returns>
		private string GetCoorFormulaContent(string conten_Alias,DataSet aliasAndcoorData)
		{
			// Scans the expression once; each 'N' or 'n' followed by digits is replaced by its
			// coordinate and every other character is copied. Example: "N2+n13*2" becomes coor(N2)
			// + "+" + coor(N13) + "*2".
			string content_Coor = "";

			int length = conten_Alias.Length;
			for(int i=0;i<length;i++)
			{
				if(conten_Alias[i].Equals('N')|conten_Alias[i].Equals('n'))
				{
					// A lower-case 'n' is normalised so the lookup always uses the upper-case
					// form.
					string alias = "N";
					// Collects the digit run; afterwards i points at the first non-digit, or at
					// length.
					for(i+=1;((i<length)&&(("0123456789").IndexOf(conten_Alias[i])>=0));i++)
					{
						alias += conten_Alias[i];
					}
					// An alias missing from the lookup gives "", so it disappears from the output.
					String aimCoor = FindCoorByAlias(alias, aliasAndcoorData);
					// The character that ended the digit run is appended here, because the outer
					// loop's i++ will step past it; an 'N' in that position is therefore copied
					// literally, not parsed.
					if(i>=length)
						content_Coor += aimCoor;
					else
						content_Coor += aimCoor + conten_Alias[i];
				}
				else
					content_Coor += conten_Alias[i];
			}

			return content_Coor;
		}

		
		/// <summary>
		/// 根据别名获得指标代码(CellCoor)
		/// </summary>
		/// <param name="alias">别名</param>
		/// <param name="aliasAndcoorData">检验项目对应的Alias和CoorCode</param>
		/// <returns></returns>
		private string FindCoorByAlias(string alias, DataSet aliasAndcoorData)
		{
			DataTable table = aliasAndcoorData.Tables[0];
			DataView view = table.DefaultView;
			// The sort is set on every call because DataView.Find only matches against the current
			// sort key, here the alias column.
			view.Sort = table.Columns[0].ColumnName;
			// An exact key match; Find returns -1 when no row has that alias.
			int tempPos = view.Find(alias);
			
			//未找到返回空
			if(tempPos == -1)
				return "";
			else
				return  view[tempPos]["CellCoor"].ToString();
		}

		/// <summary>
		/// 根据内容抽取公式数组
		/// </summary>
		/// <param name="formulasData">尚未切分的公式</param>
		/// <returns></returns>
		private string[] GetFormulasArrayByDataSet(SampleFormulaData formulasData)
		{
			DataTable table = formulasData.Tables["SampleFormula"];
			// One string per row, in row order; an empty table gives an empty array.
			int formulaCount = table.Rows.Count;
			string[] formulas = new string[formulaCount];
			for(int i=0;i<formulaCount;i++)
			{
				formulas[i]  = table.Rows[i]["Content"].ToString();
			}

			return formulas;
		}

		/// <summary>
		/// 更新检验项目的公式
		/// </summary>
		/// <param name="sampleID">检验项目ID</param>
		/// <param name="formula">更新数据集</param>
		/// <returns>是否更新成功</returns>
		public bool UpdateFormulaData(string sampleID, SampleFormulaData formula)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			// A single connection serves the delete and the inserts, so both can join the same
			// transaction.
			SqlConnection conn = new SqlConnection(GetAccConnStr());
			SqlTransaction transaction = null;			

			// delete all formula , a bad way
			SqlCommand deleteCommand = CreateSqlCommand("HB_SA_DeleteSampleFormula",conn);
			deleteCommand.CommandType = CommandType.StoredProcedure;

			SqlParameter parmSampleID = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
			// A non-numeric sampleID throws FormatException here, before the try, so it is not
			// wrapped in CommonException.
			parmSampleID.Value = int.Parse(sampleID);
			deleteCommand.Parameters.Add(parmSampleID);

			// insert
			SqlCommand sqlInCommand = CreateSqlCommand();
			adapter.InsertCommand = sqlInCommand;
			sqlInCommand.CommandType = CommandType.StoredProcedure;
			sqlInCommand.CommandText = "HB_SA_InsertSampleFormula";
			// Binds the insert parameters to row columns; only InsertCommand is set, so only rows
			// in Added state can be sent.
			sqlInCommand = GetSqlParam(sqlInCommand);  // must be
			sqlInCommand.Connection = conn;
			
			try
			{
				deleteCommand.Connection.Open();
				transaction = deleteCommand.Connection.BeginTransaction();
				deleteCommand.Transaction = transaction;
				// Every existing formula of the item is removed first, so the inserts below become
				// the complete new set.
				deleteCommand.ExecuteNonQuery();
				
				sqlInCommand.Transaction = transaction;
				
				// Inserted rows take SampleAttribID from their own column, not from the sampleID
				// argument used by the delete.
				adapter.Update(formula, "SampleFormula");
				
				transaction.Commit();
			}
			catch(Exception)
			{
				// If the connection failed to open, the transaction is still null here and
				// there is nothing to roll back.
				if (transaction != null)
					transaction.Rollback();
				// Whatever failed, the caller receives this CommonException and the original
				// exception is dropped.
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(UpdateDataFailedError);
				throw(ce);
			}
			finally
			{
				// Both calls refer to the same connection; closing it again has no effect.
				deleteCommand.Connection.Close();
				adapter.InsertCommand.Connection.Close();
			}

			// Only the first row with errors is cleared before false is returned.
			if (formula.HasErrors)
			{
				(formula.Tables["SampleFormula"].GetErrors())[0].ClearErrors();
				return false;
			}
			else
			{
				// Marks the rows Unchanged so a later Update does not insert them again.
				formula.AcceptChanges();
				return true;
			}

		}

		/// <summary>
		/// 根据检验项目ID获得检验项目的公式集[供其他功能调用]
		/// </summary>
		/// <param name="sampleID">检验项目ID</param>
		/// <returns>FormulaData,类型为DataSet</returns>
		public SampleFormulaData GetFormulaBySampleID_Alias(string sampleID)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SampleFormulaData formulaData = new SampleFormulaData();
			adapter.SelectCommand = CreateSqlCommand();
			// A fresh connection per call; Fill opens and closes it itself, and the checks below
			// close it if it is still open.
			adapter.SelectCommand.Connection = new SqlConnection(mAccConnStr);
			adapter.SelectCommand.CommandText = "HB_Formula_GetFormulabySampleID";
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			
			SqlParameter sqlParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(sqlParam);
			// int.Parse throws FormatException for a non-numeric ID, before any database work.
			adapter.SelectCommand.Parameters[SAMPLE_ID].Value = int.Parse(sampleID);
			
			try
			{
				adapter.Fill(formulaData);
			
				return formulaData;
			}
			catch(Exception except)
			{
				if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}

				throw(except);
			}
			finally
			{
				if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// 根据检验项目ID获得检验项目的公式集[供其他功能调用]（包括Type和Type2）
		/// </summary>
		/// <param name="sampleID">检验项目ID</param>
		/// <param name="formulaType1"></param>
		/// <param name="formulaType2"></param>
		/// <returns></returns>
		public SampleFormulaData GetFormulaBySampleIDandFormulaType_Alias(string sampleID, string formulaType1,string formulaType2)
		{
			// When formulaType2 is empty, both type parameters receive formulaType1; for example
			// ("X", "") sends 'X' twice.
			if((formulaType2=="") || (null == formulaType1))
			{
				formulaType2 = formulaType1;
			}

			if (adapter == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SampleFormulaData formulaData = new SampleFormulaData();
			adapter.SelectCommand = CreateSqlCommand();
			adapter.SelectCommand.Connection = new SqlConnection(mAccConnStr);
			adapter.SelectCommand.CommandText = "HB_Formula_GetFormulabySampleIDandFormulaType";
			adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			
			SqlParameter sqlParam = new SqlParameter(SAMPLE_ID, SqlDbType.Int);
			adapter.SelectCommand.Parameters.Add(sqlParam);
			adapter.SelectCommand.Parameters[SAMPLE_ID].Value = int.Parse(sampleID);

			sqlParam = new SqlParameter(FTYPE, SqlDbType.NChar);
			adapter.SelectCommand.Parameters.Add(sqlParam);
			// Char.Parse accepts exactly one character: "XY" throws FormatException and null
			// throws ArgumentNullException.
			adapter.SelectCommand.Parameters[FTYPE].Value = System.Char.Parse(formulaType1);

			sqlParam = new SqlParameter(FTYPE2, SqlDbType.NChar);
			adapter.SelectCommand.Parameters.Add(sqlParam);
			adapter.SelectCommand.Parameters[FTYPE2].Value = System.Char.Parse(formulaType2);
			
			try
			{
				adapter.Fill(formulaData);
			
				return formulaData;
			}
			catch(Exception except)
			{
				if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}

				throw(except);
			}
			finally
			{
				if (ConnectionState.Closed != adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// 获得数据库参数
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private SqlCommand GetSqlParam(SqlCommand command)
		{
			// Parameters are added to the command passed in, and the same object is returned.
			SqlParameterCollection pCollection = command.Parameters;
			pCollection.Add(new SqlParameter(SAMPLE_ID, SqlDbType.Int));
			// FType is sized to one character and Content to 511, matching the single-char and
			// text columns they are filled from.
			pCollection.Add(new SqlParameter(FTYPE, SqlDbType.NChar, 1));
			pCollection.Add(new SqlParameter(CONTENT,SqlDbType.NVarChar,511));
			pCollection.Add(new SqlParameter(USEFIRMID,SqlDbType.Int));

			// SourceColumn makes adapter.Update fill each parameter from that column of the row
			// being inserted.
			pCollection[SAMPLE_ID].SourceColumn = "SampleAttribID";
			pCollection[FTYPE].SourceColumn = "FType";
			pCollection[CONTENT].SourceColumn = "Content";
			pCollection[USEFIRMID].SourceColumn = "UseFirmID";

			return command;
		}
	}
}
