/*
 * Reads and writes elimination and adjusting vouchers in a per-sample database. Each voucher is a
 * header table plus a line-item table, and the table names carry the sample ID as a suffix, e.g.
 * EliminationVoucher_7. Every data method first checks that the shared SqlDataAdapter still exists
 * and gets a fresh connection for the sample through GetPrivateConn. Reads then fill a new
 * EliminationVoucherData through the adapter's reused SelectCommand. Writes open one transaction
 * and push the DataSet's header rows, then item rows, through insert or update commands swapped
 * onto that same adapter. The first group of methods filters by consolidation instance and the
 * second region by firm code and period; after Dispose every data method throws
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// One instance owns a single adapter whose SelectCommand, InsertCommand, UpdateCommand and
	/// command fields are rewritten by each call, so one instance serves one caller at a time.
	/// </summary>
	public class EliminationVoucherAccess : AccessBase
	{
		#region Constants

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// Numeric error codes handed to CommonException when a stale voucher, an unreachable
		/// sample database or a failed template import has to be reported to the caller.
		/// </summary>
		private const long FillDataFailedError = 1040;

		private const long VoucherDataIsOldError = 1041;
		private const long UpdateDataFailedError = 1042;

		private const long UpdateDataFailedOrDataIsOldError = 1043;

		private const long ConnectionPrivateDbError = 2052; // 连接分库失败
		private const long BatchImportVoucherTemplateDataFailed = 3121; //批量引入凭证模板数据失败

		/// <summary>
		/// SQL parameter names; each must match exactly the placeholder written in the inline SQL
		/// or the stored procedure's parameter name, because SqlClient binds parameters by name.
		/// </summary>
		private const string ELIMINATIONVOUCHERID = "@EliminationVoucherID";
		private const string CONSOLIDATEINSTANCEID = "@ConsolidateInstanceID";
		private const string VOUCHERCODE = "@VoucherCode";
		private const string VOUCHERSORT = "@VoucherSort";
		private const string ELIMINATIONRELATEID = "@EliminationRelateID";
		private const string STATUS = "@Status";
		private const string DATEFILL = "@DateFill";
		private const string FILLER = "@Filler";
		private const string FIRMCODE = "@FirmCode";
		private const string FIRMNAME = "@FirmName";
		private const string OTHERFIRMCODE = "@OtherFirmCode";
		private const string OTHERFIRMNAME = "@OtherFirmName";
		private const string DURING = "@During";
		private const string VOUCHERTIMESTAMP = "@VoucherTimeStamp";

		private const string ELIMINATIONVOUCHERITEM_TABLE = "@EliminationVoucherItem";

		/// <summary>
		/// Line-level parameter names, bound to item columns by GetBatchSqlParam and
		/// GetSingleSqlParam.
		/// </summary>
		private const string VOUCHERITEMID = "@VoucherItemID";
		private const string VOUCHERSUMMARY = "@VoucherSummary";
		private const string CONSOLIDATEITEMCODE = "@ConsolidateItemCode";
		private const string CONSOLIDATEITEMNAME = "@ConsolidateItemName";
		private const string DEBTORMONEY = "@DebtorMoney";
		private const string LENDERMONEY = "@LenderMoney";

		/// <summary>
		/// Balance deal rule parameter names, used by GetBalanceDealRuleSqlParam and by the rule
		/// delete command in the automatic batch save.
		/// </summary>
		private const string RULEID = "@RuleID";
		private const string SAMPLEID = "@SampleID";
		private const string INSTANCEID = "@InstanceID";
		private const string ELIMINATIONRELATENAME = "@EliminationRelateName";
		private const string PRIORITYFIRMCODE = "@PriorityFirmCode";
		private const string PRIORITYFIRMNAME = "@PriorityFirmName";
		private const string BALANCERULE = "@BalanceRule";
		private const string ISINCLUDE = "@IsInclude";
		#endregion Constants

		#region Private Members
		/// <summary>
		/// The adapter every method works through: reads reuse its SelectCommand, and writes swap
		/// InsertCommand or UpdateCommand in before each Update. A null value here marks the object
		/// as disposed and is checked at the top of every data method.
		/// </summary>
		private SqlDataAdapter dsCommand;
		/// <summary>
		/// Rebuilt on every write call and stored here, so they only ever hold the commands of the
		/// most recent write.
		/// </summary>
		private SqlCommand insertVoucherCommand;
		private SqlCommand insertVoucherItemCommand;
		private SqlCommand insertBDRuleCommand;
		private SqlCommand updateVoucherCommand;
		#endregion Private Members

		#region Constructors
		public EliminationVoucherAccess(string AccConnStr): base(AccConnStr)
		{
			dsCommand = new SqlDataAdapter();
			// The SelectCommand is created once; every read later sets its text, type, connection
			// and timeout before filling.
			dsCommand.SelectCommand = CreateSqlCommand();

			// A multi-statement batch returns its result sets as Table, Table1 and Table2. These
			// mappings route them into the typed DataSet's tables, so a batch that returns header
			// rows and then item rows fills EliminationVoucher and EliminationVoucherItem in one
			// Fill call.
			System.Data.Common.DataTableMapping dtm = dsCommand.TableMappings.Add("Table","EliminationVoucher");
			dsCommand.TableMappings.Add("Table1","EliminationVoucherItem");
			dsCommand.TableMappings.Add("Table2","EliminationVoucherSum");
		}
		#endregion Constructors
		#region IDisposable Members
		public void Dispose()
		{
			// Invoke the protected overload with True, to indicate
			// that Dispose was called explicitly.			
			Dispose(true);
			// When you call Dispose explicitly, you don't want the
			// garbage collector to call Finalize. However, you do 
			// still need Finalize to ensure that the object is disposed,
			// in the case that the user doesn't call Dispose explicitly.
			GC.SuppressFinalize(true);
		}

		/// <param name="disposing">为true时，显式调用了对象的Dispose方法</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the explicit path releases anything; called with false, the method touches
			// nothing, since the adapter and its commands are managed objects.
			if (!disposing)
			{
				return;
			}

			// Each command's connection is disposed before the command itself. InsertCommand and
			// UpdateCommand are whichever commands the last write call left on the adapter.
			if (dsCommand != null)
			{
				if (dsCommand.SelectCommand != null)
				{
					if (dsCommand.SelectCommand.Connection != null)
					{
						// Disposing the connection closes it if a failure left it open.
						dsCommand.SelectCommand.Connection.Dispose();
					}
					dsCommand.SelectCommand.Dispose();
				}
				if (dsCommand.UpdateCommand != null)
				{
					if (dsCommand.UpdateCommand.Connection != null)
					{
						dsCommand.UpdateCommand.Connection.Dispose();
					}
					dsCommand.UpdateCommand.Dispose();
				}
				if (dsCommand.InsertCommand != null)
				{
					if (dsCommand.InsertCommand.Connection != null)
					{
						dsCommand.InsertCommand.Connection.Dispose();
					}
					dsCommand.InsertCommand.Dispose();
				}

				dsCommand.Dispose();
				// Setting the field to null makes later data calls throw ObjectDisposedException
				// and makes a second Dispose return without doing anything.
				dsCommand = null;
			}
		}
		#endregion

		#region Interface Members

		/// <summary>
		/// 通过调整分录序时簿代码、合并实例号获取一张未平衡调整分录凭证
		/// </summary>
		/// <param name="sampleID">样本账ＩＤ</param>
		/// <param name="instanceID">合并实例号</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="voucherSort">分录序时簿代码</param>
		/// <returns>ConsolidateVoucher的数据集</returns>
		public EliminationVoucherData GetSingleEliminationVoucherBySortCodeAndInstance(int sampleID, int instanceID, string firmCode, string voucherSort, string voucherCode)
		{
			// Disposed check shared by every data method; it runs before any SQL is built or any
			// connection is requested.
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();
			// SelectCommand is shared by every read; the text, type, connection and timeout set
			// below replace whatever the previous read left.
			SqlCommand command = dsCommand.SelectCommand;

			// Two SELECTs in one batch. The first returns the matching header rows. The second
			// returns every line of those headers, left-joined to ConsolidateItem for the item
			// name, so a line whose code is not in the catalogue still comes back, with a NULL
			// name.
			string strSQL = " select EliminationVoucherID,ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,";
			strSQL += "Status,DateFill,Filler,FirmCode,FirmName,";
			// The timestamp column is converted to datetime and formatted with style 121
			// (yyyy-mm-dd hh:mi:ss.mmm), so it travels as a string in the form the write paths
			// send back through @VoucherTimeStamp.
			strSQL += "RTRIM(CONVERT(nchar,CONVERT(datetime,EliminationVoucher_" + sampleID.ToString() +".VoucherTimeStamp),121)) as VoucherTimeStamp ";
			strSQL += "\tfrom EliminationVoucher_" + sampleID.ToString() + " where ConsolidateInstanceID = '" + instanceID.ToString() + "'";
			strSQL += " and VoucherCode = @VoucherCode";
			// Sort "A" selects every sort except 'M', so all adjusting kinds are found; any other
			// value must equal VoucherSort exactly. Example: "M" produces VoucherSort =
			// @VoucherSort, with @VoucherSort bound to "M".
			if(voucherSort == "A") 
				strSQL += " and (VoucherSort <> 'M')";
			else
				strSQL += " and (VoucherSort = @VoucherSort)";	

			// The item query repeats the header filter as a subquery, so the lines returned always
			// belong to the header rows of the first result set.
			strSQL += " select E.VoucherItemID,E.EliminationVoucherID,E.VoucherSummary,E.ConsolidateItemCode,C.ConsolidateItemName,E.DebtorMoney,E.LenderMoney,E.OtherFirmCode,E.OtherFirmName ";
			strSQL += " from EliminationVoucherItem_" + sampleID.ToString() + " As E left outer join ConsolidateItem As C" ;
			strSQL += " on E.ConsolidateItemCode = C.ConsolidateItemCode where E.EliminationVoucherID in  ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString() + " where " ;
			strSQL += " ConsolidateInstanceID = '" + instanceID.ToString() + "'";
			strSQL += " and VoucherCode = @VoucherCode";
			if(voucherSort == "A")
				strSQL += " and (VoucherSort <> 'M'))"; 
			else 
				strSQL += " and (VoucherSort = @VoucherSort))";

			// The shared command is cleared first, so parameters from an earlier read are not sent
			// again. @VoucherSort is bound even when "A" leaves it out of the text, which SQL
			// Server accepts.
			command.Parameters.Clear();
			AddStringParam(command, VOUCHERCODE, voucherCode);
			AddStringParam(command, VOUCHERSORT, voucherSort);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			// Each call gets a new, unopened connection to the sample database; Fill opens it and
			// closes it again because it was closed on entry.
			command.Connection = GetPrivateConn(sampleID);
			// COMMANDTIMEOUT is applied to every command built in this class.
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// Both result sets land in data through the table mappings; if no header matches,
				// both tables come back empty rather than null.
				dsCommand.Fill(data);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 获得当前合并实例最后一张平衡调整（A）或者抵消（M）凭证
		/// </summary>
		/// <param name="sampleID">样本账ID</param>
		/// <param name="instanceID">合并实例ID</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="voucherSort">“A”--调整凭证/“M”--抵消凭证</param>
		/// <returns>EliminationVoucherData</returns>
		public EliminationVoucherData GetBottomEliminationVoucherByInstanceAndSort(int sampleID, int instanceID, string firmCode, string voucherSort)
		{
			// Same disposed check as every other data method.
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();
			// Reuses the shared SelectCommand; the instance ID is written into the SQL text as a
			// quoted number instead of being bound as a parameter.
			SqlCommand command = dsCommand.SelectCommand;
			
			// @Count is the number of vouchers of the requested kind in the instance. The last
			// voucher is taken to be the one whose VoucherCode equals that count, so codes are
			// expected to run 1..n without gaps. Example: adjusting vouchers coded 1, 2 and 3 give
			// @Count 3, and voucher 3 is returned.
			string strSQL = " DECLARE @Count Int SELECT @Count = COUNT(*) FROM EliminationVoucher_" + sampleID.ToString();
			// "A" counts every non-'M' sort; any other value is treated as 'M'. This differs from
			// the single-voucher lookup, which matches the given sort exactly.
			if(voucherSort == "A")
				strSQL += " WHERE ConsolidateInstanceID = '" + instanceID.ToString() + "' AND VoucherSort <> 'M'";
			else 
				strSQL += " WHERE ConsolidateInstanceID = '" + instanceID.ToString() + "' AND VoucherSort = 'M'";

			// When no voucher of the kind exists, @Count is 0 and both result sets are empty
			// unless a voucher is coded 0.
			strSQL += "\tSELECT EliminationVoucherID,ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,";
			strSQL += "Status,DateFill,Filler,FirmCode,FirmName,";
			strSQL += " RTRIM(CONVERT(nchar,CONVERT(datetime,EliminationVoucher_" + sampleID.ToString() +".VoucherTimeStamp),121)) as VoucherTimeStamp";
			strSQL += "\tFROM EliminationVoucher_" + sampleID.ToString();
			strSQL += " WHERE ConsolidateInstanceID = '" + instanceID.ToString() + "'" ;
			if(voucherSort == "A")
				strSQL += " AND VoucherSort <> 'M' AND VoucherCode = @Count";
			else
				strSQL += " AND VoucherSort = 'M' AND VoucherCode = @Count";

			// The item rows use the same instance, sort and code filter as the header query,
			// ordered by voucher ID.
			strSQL += " select E.VoucherItemID,E.EliminationVoucherID,E.VoucherSummary,E.ConsolidateItemCode,C.ConsolidateItemName,E.DebtorMoney,E.LenderMoney,E.OtherFirmCode,E.OtherFirmName ";
			strSQL += " from EliminationVoucherItem_" + sampleID.ToString() + " As E left outer join ConsolidateItem As C" ;
			strSQL += " on E.ConsolidateItemCode = C.ConsolidateItemCode where E.EliminationVoucherID in  ";
			strSQL += "\t(SELECT EliminationVoucherID from EliminationVoucher_" + sampleID.ToString() + "  where " ;
			strSQL += " ConsolidateInstanceID = '" + instanceID.ToString() + "'";
			if(voucherSort == "A")
				strSQL += " AND VoucherSort <> 'M' AND VoucherCode = @Count";
			else
				strSQL += " AND VoucherSort = 'M' AND VoucherCode = @Count";
			strSQL += ") order by EliminationVoucherID ";

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// The header and the items of the selected voucher arrive together through the
				// Table and Table1 mappings.
				dsCommand.Fill(data);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}


		/// <summary>
		/// 横向浏览汇总分析表，填充数据集
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="instanceID">合并实例ID</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>横向浏览汇总分析表数据集</returns>
		public EliminationVoucherData GetVoucherSumDataForBrowseByInstance(int sampleID, int instanceID, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			string strSampleID = SYDAFENString.ToString(sampleID);
			string strInstanceID = SYDAFENString.ToString(instanceID);

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// Builds a per-item total over balanced vouchers. #consolidateCodeStack is loaded with
			// every ConsolidateItem code and drained one code at a time. Each pass sums debit and
			// credit of all lines whose code starts with the current code, for vouchers of the
			// instance with Status 'T'. Example: code 1122 sums lines coded 1122, 112201 and
			// 112202 together, so a parent code rolls up its children.
			string strSQL = "declare @consolidateCode nvarchar(20) \n";
			strSQL += " CREATE TABLE #consolidateCodeStack (ConsolidateItemCode nvarchar(20)) \n";
			strSQL += " CREATE TABLE #ConsolidateSumStack (ConsolidateItemCode\tnvarchar(20),DebtorMoney Money,LenderMoney Money) \n";
			strSQL += " CREATE TABLE #DirectionStack (ConsolidateItemCode\tnvarchar(20),Direction nvarchar(20)) \n";
			strSQL += " insert into #consolidateCodeStack select ConsolidateItemCode from ConsolidateItem ";
			// Taking the top code and then deleting it is what advances the loop; a code listed
			// twice in ConsolidateItem is removed on its first pass, so it is summed only once.
			strSQL += " while exists (select top 1 * from #consolidateCodeStack) begin select top 1 @consolidateCode = ConsolidateItemCode from #consolidateCodeStack ";
			strSQL += " delete from #consolidateCodeStack where ConsolidateItemCode = @consolidateCode ";
			// SUM over no matching lines yields NULL. Codes without any balanced lines therefore
			// get a NULL pair here, and the final WHERE drops them.
			strSQL += " insert into #ConsolidateSumStack select @consolidateCode AS ConsolidateItemCode,Sum(DebtorMoney) AS DebtorMoney,";
			strSQL += " Sum(LenderMoney) AS LenderMoney from EliminationVoucherItem_" + strSampleID + " where EliminationVoucherID in ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" +  strSampleID + " where ConsolidateInstanceID = " + strInstanceID;
			strSQL += " and Status = 'T') and ConsolidateItemCode like @consolidateCode + '%' end ";
			// #DirectionStack keeps one direction per code: the DraftDefine row with the smallest
			// DraftDefineID for each non-empty ColidateItemCode.
			strSQL += " insert into #DirectionStack select D.ColidateItemCode as ConsolidateItemCode, D.ColidateDirection AS Direction from DraftDefine_" + strSampleID + " D where D.DraftDefineID in ";
			strSQL += " (select min(D.DraftDefineID) from DraftDefine_" + strSampleID +  " D where D.ColidateItemCode <>'' group BY ColidateItemCode) ";
			// The final select ties the sums to ConsolidateItem through the WHERE clause.
			// Direction comes through a right outer join, so an item with no DraftDefine row still
			// appears, with a NULL Direction.
			strSQL += " select\tC.ConsolidateItemID as ConsolidateItemID,S.ConsolidateItemCode as ConsolidateItemCode,";
			strSQL += " C.ConsolidateItemName as ConsolidateItemName,S.DebtorMoney AS DebtorMoney,S.LenderMoney AS LenderMoney,";
			strSQL += " DS.Direction AS Direction from #ConsolidateSumStack S,#DirectionStack DS right outer join ConsolidateItem C on C.ConsolidateItemCode = DS.ConsolidateItemCode";
			strSQL += " where S.ConsolidateItemCode = C.ConsolidateItemCode and (S.DebtorMoney is not null and S.LenderMoney is not null)";
			// Rows are ordered by item code, so a parent code comes before the codes that extend
			// it.
			strSQL += " ORDER BY C.ConsolidateItemCode";

			strSQL += " drop table #consolidateCodeStack";
			strSQL += " drop table #ConsolidateSumStack";
			strSQL += " drop table #DirectionStack";

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// Only the first result set is read, into EliminationVoucherSum. The CREATE,
				// INSERT and variable-assignment statements return no rows, so the final select is
				// that first set.
				dsCommand.Fill(data.Tables["EliminationVoucherSum"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
			
		}

		/// <summary>
		/// 按借贷平衡表浏览调整项目分析表
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="instanceID">合并实例ID</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>借贷平衡表浏览调整项目分析表数据集</returns>
		public EliminationVoucherData GetVoucherScheduleByInstance(int sampleID, int instanceID, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			string strSampleID = SYDAFENString.ToString(sampleID);
			string strInstanceID = SYDAFENString.ToString(instanceID);

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// One temp table gathers every line of the instance's vouchers together with the
			// header's date, sort, code and status. All non-'M' vouchers are inserted first, then
			// all 'M' ones, each pass ordered by the numeric value of VoucherCode.
			string strSQL = "CREATE TABLE #VoucherSumStack ( DateFill\t\tDateTime,VoucherSort\t\tnchar,";
			strSQL += " VoucherCode\t\tnvarchar(20),VoucherSummary\t\tnvarchar(100),ConsolidateItemCode\tnvarchar(20),";
			strSQL += " ConsolidateItemName\tnvarchar(40),DebtorMoney\t\tMoney,LenderMoney\t\tMoney,Status nvarchar(1)) insert into #VoucherSumStack ";
			strSQL += " SELECT E.DateFill,E.VoucherSort,E.VoucherCode,EI.VoucherSummary,EI.ConsolidateItemCode,C.ConsolidateItemName,EI.DebtorMoney,EI.LenderMoney,E.Status ";
			// The inner join leaves out vouchers that have no lines. The left join to
			// ConsolidateItem keeps lines whose code is missing from the catalogue, with a NULL
			// name.
			strSQL += " FROM EliminationVoucher_" + strSampleID + " as E inner join EliminationVoucherItem_" + strSampleID + " as EI ";
			strSQL += " on E.EliminationVoucherID = EI.EliminationVoucherID left outer join ConsolidateItem as C ";
			strSQL += " on EI.ConsolidateItemCode = C.ConsolidateItemCode ";
			strSQL += " where E.ConsolidateInstanceID = '" + strInstanceID + "' and E.VoucherSort <> 'M' ";
			// cast(VoucherCode as int) makes the whole batch fail if any selected voucher has a
			// non-numeric code.
			strSQL += " order by cast (E.VoucherCode as int) ";

			strSQL += " insert into #VoucherSumStack\t";
			strSQL += " SELECT  E.DateFill,E.VoucherSort,E.VoucherCode,EI.VoucherSummary,EI.ConsolidateItemCode,C.ConsolidateItemName,EI.DebtorMoney,EI.LenderMoney,E.Status";
			strSQL += " FROM EliminationVoucher_" + strSampleID + " as E inner join EliminationVoucherItem_" + strSampleID + " as EI ";
			strSQL += " on E.EliminationVoucherID = EI.EliminationVoucherID left outer join ConsolidateItem as C ";
			strSQL += " on EI.ConsolidateItemCode = C.ConsolidateItemCode ";
			strSQL += " where E.ConsolidateInstanceID = '" + strInstanceID + "'and E.VoucherSort = 'M' ";
			strSQL += " order by cast (E.VoucherCode as int) ";
			// The temp table's rows form the only result set and are filled into
			// EliminationVoucherSchedule.
			strSQL += " select * from #VoucherSumStack";
			strSQL += " drop table #VoucherSumStack";
			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				dsCommand.Fill(data.Tables["EliminationVoucherSchedule"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 横向集成汇总分析表，填充数据集
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="instanceID">合并实例ID</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>横向集成汇总分析表数据集</returns>
		public EliminationVoucherData GetVoucherSumDataForConsolidationByInstance(int sampleID, int instanceID, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// Codes come from the distinct non-empty ColidateItemCode values of DraftDefine rather
			// than from ConsolidateItem. Each pass copies the individual matching lines, not a
			// sum, under the current code.
			string strSQL = " declare @consolidateCode nvarchar(20) ";
			strSQL += " CREATE TABLE #consolidateCodeStack(\tConsolidateItemCode\tnvarchar(20)\t)";
			strSQL += " CREATE TABLE #ConsolidateSumStack(ConsolidateItemCode\tnvarchar(20),DebtorMoney\tMoney,LenderMoney\tMoney)";
			strSQL += " insert into #consolidateCodeStack select distinct ColidateItemCode from ";
			strSQL += " DraftDefine_" + sampleID.ToString() + " where ColidateItemCode <> ''";
			strSQL += " while exists (select top 1 * from #consolidateCodeStack) begin";
			strSQL += " select top 1  @consolidateCode = ConsolidateItemCode from #consolidateCodeStack";
			strSQL += " delete from #consolidateCodeStack where ConsolidateItemCode = @consolidateCode";
			strSQL += " insert into #ConsolidateSumStack select\t@consolidateCode AS ConsolidateItemCode,";
			strSQL += " DebtorMoney AS DebtorMoney,LenderMoney AS LenderMoney from EliminationVoucherItem_" + sampleID.ToString();
			strSQL += " where EliminationVoucherID in (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString();
			// Only vouchers of the instance with Status 'T' contribute; the instance ID is written
			// into the text rather than bound.
			strSQL += " where ConsolidateInstanceID = '" + instanceID.ToString() + "'and Status = 'T')";
			strSQL += " and ConsolidateItemCode like @consolidateCode + '%' end ";
			// The GROUP BY produces the totals per code. Codes with no matching lines produce no
			// row at all here, unlike the browse query, which records a NULL pair for them and
			// then drops it.
			strSQL += " select\tConsolidateItemCode,sum(DebtorMoney) AS DebtorMoney,sum(LenderMoney) AS LenderMoney";
			strSQL += " from #ConsolidateSumStack GROUP BY ConsolidateItemCode ";
			strSQL += " drop table #ConsolidateSumStack drop table #consolidateCodeStack";

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// The totals are filled into EliminationVoucherItem, and only the
				// ConsolidateItemCode, DebtorMoney and LenderMoney columns receive values from
				// this query.
				dsCommand.Fill(data.Tables["EliminationVoucherItem"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 批量保存自动生成的调整抵消分录
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="instanceID">合并实例ID</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="data">EliminationVoucherData数据集</param>
		/// <returns>保存是否成功</returns>
		public bool UpdateAutoEliminationVoucherByBatch(int sampleID, int instanceID, string firmCode, EliminationVoucherData data,BalanceDealRuleData bDRData)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			// One connection object is shared by every command below, so all of them run inside
			// the single transaction opened on it. SqlClient requires every command on a
			// connection with a pending local transaction to have its Transaction set, which each
			// step below does before it executes.
			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			//删除调整抵消分录
			string strSQL = " delete from EliminationVoucherItem_" + sampleID.ToString() + " where EliminationVoucherID in ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString();
			strSQL += " where ConsolidateInstanceID = '" + instanceID.ToString() + "' and VoucherSort <> 'M')";

			strSQL += " delete  from EliminationVoucher_" + sampleID.ToString() + " where ConsolidateInstanceID = '";
			strSQL += instanceID.ToString() + "' and  VoucherSort <> 'M'";

			// Lines are deleted before their headers because the line delete finds its targets
			// through the header table; reversing the order would leave the old lines with nothing
			// to match. Only non-'M' vouchers of the instance are removed, so 'M' vouchers survive
			// a regeneration.
			SqlCommand deleteDSCommand = CreateSqlCommand(strSQL,connection);
			deleteDSCommand.CommandType = CommandType.Text;
			deleteDSCommand.CommandTimeout = COMMANDTIMEOUT;

			// Commands are rebuilt on each call and stored in the fields. Their parameter sets
			// come from GetBatchSqlParam, keyed by "voucher" or "item".
			insertVoucherCommand = CreateSqlCommand();
			insertVoucherItemCommand = CreateSqlCommand();

			insertVoucherCommand.CommandType = CommandType.StoredProcedure;
			// The procedure name embeds the sample ID, so each sample database is addressed
			// through its own procedure.
			insertVoucherCommand.CommandText = "HB_EV_InsertSample" + sampleID
				+ "BatchEliminationVoucher";
			insertVoucherCommand.Connection = connection;
			// FirstReturnedRecord copies the first row the procedure returns back into the DataRow
			// being inserted, overwriting the columns whose names match.
			insertVoucherCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
			this.GetBatchSqlParam(insertVoucherCommand,"voucher");

			insertVoucherItemCommand.CommandType = CommandType.StoredProcedure;
			insertVoucherItemCommand.CommandText = "HB_EV_InsertSample" + sampleID
				+ "BatchEliminationVoucherItem";
			insertVoucherItemCommand.Connection = connection;
			this.GetBatchSqlParam(insertVoucherItemCommand,"item");

			// This is set on the shared adapter and stays set, so later Fill calls on this
			// instance also add primary-key information to any table or column they have to
			// create.
			dsCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			// HB_SORT_SET_ELIMI_STATUS takes only the instance ID and is run last, inside the same
			// transaction.
			SqlCommand commandStatusProc = CreateSqlCommand("HB_SORT_SET_ELIMI_STATUS", connection);
			commandStatusProc.CommandType = CommandType.StoredProcedure;
			SqlParameter paraIID = new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int);
			paraIID.Value = instanceID;
			commandStatusProc.Parameters.Add(paraIID);

			// Balance deal rules for the sample and instance are deleted and then, when bDRData
			// has rows, inserted again from it, so the stored rules are replaced rather than
			// merged.
			SqlCommand deleteBDRuleCommand = CreateSqlCommand("HB_BDRule_DeleteBalanceDealRule", connection);
			deleteBDRuleCommand.CommandType = CommandType.StoredProcedure;
			deleteBDRuleCommand.CommandTimeout = COMMANDTIMEOUT;
			SqlParameter paraBDRuleSID = new SqlParameter(SAMPLEID, SqlDbType.Int);
			paraBDRuleSID.Value = sampleID;
			SqlParameter paraBDRuleIID = new SqlParameter(INSTANCEID, SqlDbType.Int);
			paraBDRuleIID.Value = instanceID;
			deleteBDRuleCommand.Parameters.Add(paraBDRuleSID);
			deleteBDRuleCommand.Parameters.Add(paraBDRuleIID);
			
			// The rule insert command is built only when there are rules. The same row-count check
			// guards its use and its Close further down, so the three checks have to agree.
			if(bDRData.Tables["BalanceDealRule"].Rows.Count>0)
			{
				insertBDRuleCommand = CreateSqlCommand();
				insertBDRuleCommand.CommandType = CommandType.StoredProcedure;
				insertBDRuleCommand.CommandText = "HB_BDRule_InsertBalanceDealRule";
				insertBDRuleCommand.Connection = connection;
				this.GetBalanceDealRuleSqlParam(insertBDRuleCommand);
			}

			try
			{
				// The connection is opened once, through the delete command; the other commands
				// hold the same SqlConnection object and run on it.
				deleteDSCommand.Connection.Open();
				transaction = deleteDSCommand.Connection.BeginTransaction();
				deleteDSCommand.Transaction = transaction;
				deleteDSCommand.ExecuteNonQuery();

				//批量保存分录头数据
				dsCommand.InsertCommand = insertVoucherCommand;
				// InsertCommand is set to the header procedure for the header table, then to the
				// line procedure for the item table. Each Update sends that table's Added rows
				// through the command that is current at that moment.
				insertVoucherCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucher");

				//批量保存分录体数据
				dsCommand.InsertCommand = insertVoucherItemCommand;
				insertVoucherItemCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucherItem");

				deleteBDRuleCommand.Transaction = transaction;
				// The old rules are deleted only after the vouchers are written; any failure up to
				// the commit undoes both.
				deleteBDRuleCommand.ExecuteNonQuery();
				if(bDRData.Tables["BalanceDealRule"].Rows.Count>0)
				{
					dsCommand.InsertCommand = insertBDRuleCommand;
					insertBDRuleCommand.Transaction = transaction;
					dsCommand.Update(bDRData,"BalanceDealRule");
				}
				commandStatusProc.Transaction = transaction;
				// The status procedure runs after every insert, so it works on the new vouchers of
				// the instance.
				commandStatusProc.ExecuteNonQuery();

				transaction.Commit();
			}
			catch (Exception e)
			{
				// Rollback also undoes the deletes, so a failed regeneration leaves the previous
				// vouchers and rules in place before the exception is rethrown.
				if (transaction != null) transaction.Rollback();
				throw e;
			}
			finally
			{
				// Every command holds the same connection, so the first Close shuts it and the
				// remaining calls find it already closed, which SqlConnection.Close accepts.
				deleteDSCommand.Connection.Close();
				insertVoucherCommand.Connection.Close();
				insertVoucherItemCommand.Connection.Close();
				deleteBDRuleCommand.Connection.Close();
				if(bDRData.Tables["BalanceDealRule"].Rows.Count>0)
					insertBDRuleCommand.Connection.Close();
				commandStatusProc.Connection.Close();
			}

			// When any row carries an error, the first error row of each of the two tables is
			// cleared and the method returns false. Otherwise AcceptChanges turns Added rows into
			// Unchanged, so the same DataSet is not sent again as inserts.
			if (data.HasErrors)
			{
				data.Tables["EliminationVoucher"].GetErrors()[0].ClearErrors();
				data.Tables["EliminationVoucherItem"].GetErrors()[0].ClearErrors();
				
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}

		/// <summary>
		/// 批量保存自动生成的本单位调整分录
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="during">期间"YYYYQQ"</param>
		/// <param name="data">EliminationVoucherData数据集</param>
		/// <returns>保存是否成功</returns>
		public bool UpdateAutoRegulateVoucherByBatch(int sampleID, string firmCode, string during, EliminationVoucherData data)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			//删除调整分录
			string strSQL = " delete from EliminationVoucherItem_" + sampleID.ToString() + " where EliminationVoucherID in ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString();
			// Firm-level adjusting vouchers are stored with ConsolidateInstanceID 0. Only the
			// non-'M' ones for this firm and period are cleared before the new batch is inserted,
			// lines first, as in the instance version.
			strSQL += " where ConsolidateInstanceID =0 and VoucherSort <> 'M' AND FirmCode=@FirmCode And During=@During)\r\n";

			strSQL += " delete  from EliminationVoucher_" + sampleID.ToString() + " where ConsolidateInstanceID = 0";
			strSQL += " and  VoucherSort <> 'M' and FirmCode = @FirmCode";
			strSQL += " and  VoucherSort <> 'M' And During=@During\r\n";

			SqlCommand deleteDSCommand = CreateSqlCommand(strSQL,connection);
			deleteDSCommand.CommandType = CommandType.Text;
			deleteDSCommand.CommandTimeout = COMMANDTIMEOUT;
			// firmCode and during are bound as parameters; AddStringParam turns null into an empty
			// string.
			AddStringParam(deleteDSCommand, FIRMCODE, firmCode);
			AddStringParam(deleteDSCommand, DURING, during);

			insertVoucherCommand = CreateSqlCommand();
			insertVoucherItemCommand = CreateSqlCommand();

			insertVoucherCommand.CommandType = CommandType.Text;
			// Inline SQL inserts the header and returns SCOPE_IDENTITY() as EliminationVoucherID
			// in its first result set, which FirstReturnedRecord writes into the row. It then sets
			// @VoucherTimeStamp from @@DBTS, the database's current timestamp value, formatted
			// with style 121 like the readers. The leading and trailing "--" fragments end in
			// \r\n, so each one comments out only its own line and not the rest of the batch.
			insertVoucherCommand.CommandText = "--SET NOCOUNT ON\r\n" + "   BEGIN TRANSACTION" + "       " +
				"INSERT EliminationVoucher_" + sampleID + "(ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,Status," +
				"   DateFill,Filler,FirmCode,FirmName,During)" + "   " +
				"SELECT " + "    " +
				"@ConsolidateInstanceID, " + "    " + "@VoucherCode, " + "    " +
				"@VoucherSort, " + "    " +"@EliminationRelateID, " + "    " +"@Status, " + "    " +
				"@DateFill, " + "    " + "@Filler, " + "    " + "@FirmCode, " + "    " + "@FirmName, " + "   @During" + "   " +
				"SELECT SCOPE_IDENTITY() as EliminationVoucherID" + "   " +
				"SELECT  @VoucherTimeStamp = RTRIM(CONVERT(nchar,CONVERT(datetime,@@DBTS),121))" + "   " +
				"COMMIT TRANSACTION" + "   " + "--RETURN 0\r\n";
			insertVoucherCommand.Connection = connection;
			insertVoucherCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
			// The "regulate" set adds @During, which the inline insert writes into the header.
			this.GetBatchSqlParam(insertVoucherCommand,"regulate");

			insertVoucherItemCommand.CommandType = CommandType.Text;
			// The line text first looks up ConsolidateItemName in ConsolidateItem by code, so the
			// stored name comes from the catalogue, and a code missing there stores NULL whatever
			// name the row carried. In SQL Server an inner COMMIT only lowers @@TRANCOUNT, so the
			// outer Rollback still undoes these inserts.
			insertVoucherItemCommand.CommandText = "BEGIN TRANSACTION " +
				" SELECT @ConsolidateItemName = (select ConsolidateItemName from ConsolidateItem where ConsolidateItemCode = @ConsolidateItemCode)" +
				"\tINSERT EliminationVoucherItem_" + sampleID +
				"(EliminationVoucherID,VoucherSummary,ConsolidateItemCode,ConsolidateItemName,DebtorMoney,LenderMoney,OtherFirmCode,OtherFirmName)" + "   " +
				"SELECT\t@EliminationVoucherID,\t@VoucherSummary,\t @ConsolidateItemCode,  @ConsolidateItemName,\t@DebtorMoney," + "\t" +
				"@LenderMoney,\t@OtherFirmCode,\t@OtherFirmName" + "   " + "COMMIT TRANSACTION";
			insertVoucherItemCommand.Connection = connection;
			// The "regulateitem" set also binds OtherFirmCode and OtherFirmName, which the item
			// insert writes.
			this.GetBatchSqlParam(insertVoucherItemCommand,"regulateitem");

			// The same persistent change to the shared adapter as in the instance batch save.
			dsCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			try
			{
				deleteDSCommand.Connection.Open();
				transaction = deleteDSCommand.Connection.BeginTransaction();
				deleteDSCommand.Transaction = transaction;
				// The firm's old adjusting vouchers for the period are removed inside the
				// transaction, so a failed insert brings them back on rollback.
				deleteDSCommand.ExecuteNonQuery();

				//批量保存分录头数据
				dsCommand.InsertCommand = insertVoucherCommand;
				insertVoucherCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucher");

				//批量保存分录体数据
				dsCommand.InsertCommand = insertVoucherItemCommand;
				insertVoucherItemCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucherItem");

				// No status procedure and no balance-rule step run here; the commit covers only
				// the delete and the two inserts.
				transaction.Commit();
			}
			catch (Exception e)
			{
				if (transaction != null) transaction.Rollback();
				throw e;
			}
			finally
			{
				deleteDSCommand.Connection.Close();
				insertVoucherCommand.Connection.Close();
				insertVoucherItemCommand.Connection.Close();
			}
			// Same result handling as the instance batch: clear the first error row of each table
			// and return false, or accept all changes and return true.
			if (data.HasErrors)
			{
				data.Tables["EliminationVoucher"].GetErrors()[0].ClearErrors();
				data.Tables["EliminationVoucherItem"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}

		/// <summary>
		/// 插入手工调整抵消凭证
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="data">EliminationVoucherData</param>
		/// <returns>插入调整抵消凭证是否成功</returns>
		public bool InsertSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			// The instance for the status procedure is read from the first header row. data must
			// therefore hold at least one EliminationVoucher row, or this line throws before any
			// connection is opened.
			int instanceID = SYDAFENString.ToInt(data.Tables["EliminationVoucher"].Rows[0]["ConsolidateInstanceID"]);

			insertVoucherCommand = CreateSqlCommand();
			insertVoucherItemCommand = CreateSqlCommand();

			insertVoucherCommand.CommandType = CommandType.StoredProcedure;
			insertVoucherCommand.CommandText = "HB_EV_InsertSample" + sampleID
				+ "SingleEliminationVoucher";
			insertVoucherCommand.Connection = connection;
			// "insert" leaves @VoucherCode as InputOutput and @VoucherTimeStamp as Output, so the
			// values the procedure sets there can be copied back into the header row.
			this.GetSingleSqlParam(insertVoucherCommand,"insert","voucher");

			insertVoucherItemCommand.CommandType = CommandType.Text;
			// The line insert is inline text. @@IDENTITY, the last identity value generated on the
			// connection, is assigned to the Output parameter @VoucherItemID, which maps back to
			// the VoucherItemID column.
			insertVoucherItemCommand.CommandText =" BEGIN TRANSACTION"+ 
				" INSERT " +
				"EliminationVoucherItem_" + sampleID.ToString() +
				"(EliminationVoucherID,VoucherSummary,ConsolidateItemCode,ConsolidateItemName,DebtorMoney,LenderMoney,OtherFirmCode,OtherFirmName)" + " " +
				"SELECT @EliminationVoucherID," + " @VoucherSummary," + " " + "@ConsolidateItemCode," +
				"\t@ConsolidateItemName," + "\t@DebtorMoney," + "\t@LenderMoney,\t@OtherFirmCode,\t@OtherFirmName"+
				" SELECT @VoucherItemID = @@IDENTITY"+
				" COMMIT TRANSACTION" ;
			insertVoucherItemCommand.Connection = connection;
			this.GetSingleSqlParam(insertVoucherItemCommand,"insert","item");

			SqlCommand commandStatusProc = CreateSqlCommand("HB_SORT_SET_ELIMI_STATUS", connection);
			commandStatusProc.CommandType = CommandType.StoredProcedure;
			SqlParameter paraIID = new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int);
			paraIID.Value = instanceID;
			commandStatusProc.Parameters.Add(paraIID);
			
			try
			{
				// The connection is opened directly here; all three commands share it and enlist
				// in the one transaction.
				connection.Open();
				transaction = connection.BeginTransaction();

				//批量保存分录头数据
				dsCommand.InsertCommand = insertVoucherCommand;
				insertVoucherCommand.Transaction = transaction;
				// Headers are sent before lines, then the status procedure runs for the instance,
				// all before the commit.
				dsCommand.Update(data,"EliminationVoucher");

				//批量保存分录体数据
				dsCommand.InsertCommand = insertVoucherItemCommand;
				insertVoucherItemCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucherItem");

				commandStatusProc.Transaction = transaction;
				commandStatusProc.ExecuteNonQuery();

				transaction.Commit();
			}
			catch (Exception e)
			{
				// Rollback removes any header or line already inserted, and the exception is
				// rethrown to the caller.
				if (transaction != null) transaction.Rollback();
				throw e;
			}
			finally
			{
				insertVoucherCommand.Connection.Close();
				insertVoucherItemCommand.Connection.Close();
				commandStatusProc.Connection.Close();
				connection.Close();
			}

			// Same error and AcceptChanges handling as the batch saves.
			if (data.HasErrors)
			{
				data.Tables["EliminationVoucher"].GetErrors()[0].ClearErrors();
				data.Tables["EliminationVoucherItem"].GetErrors()[0].ClearErrors();
				
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}

		/// <summary>
		/// 修改手工调整抵消凭证
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="data">EliminationVoucherData</param>
		/// <returns>修改调整抵消凭证是否成功</returns>
		public bool UpdateSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			// 先删除原分录明细数据，重新插入明细数据
			SqlCommand commandInsertSample2EliminationVoucherItemByVoucherID 
				= CreateSqlCommand("HB_EV_DeleteSample" + sampleID 	+ "EliminationVoucherItemByVoucherID",
				connection);
			// commandInsertSample2EliminationVoucherItemByVoucherID runs the per-sample delete
			// procedure. It removes every stored line of the voucher whose ID is read from the
			// first header row, so data must hold at least one header row.
			commandInsertSample2EliminationVoucherItemByVoucherID.CommandType = CommandType.StoredProcedure;
			SqlParameter paraELIMINATIONVOUCHERID = new SqlParameter(ELIMINATIONVOUCHERID, SqlDbType.Int);
			paraELIMINATIONVOUCHERID.Value = SYDAFENString.ToInt(data.Tables["EliminationVoucher"].Rows[0]["EliminationVoucherID"]);
			commandInsertSample2EliminationVoucherItemByVoucherID.Parameters.Add(paraELIMINATIONVOUCHERID);

			updateVoucherCommand = CreateSqlCommand();
			insertVoucherItemCommand = CreateSqlCommand();

			updateVoucherCommand.CommandType = CommandType.StoredProcedure;
			updateVoucherCommand.CommandText = "HB_EV_UpdateSample" + sampleID
				+ "SingleEliminationVoucher";
			updateVoucherCommand.Connection = connection;
			// "update" turns @VoucherCode back into an input, adds @EliminationVoucherID and makes
			// @VoucherTimeStamp InputOutput. The row's current timestamp is sent, and whatever the
			// procedure writes back replaces it in the row.
			this.GetSingleSqlParam(updateVoucherCommand,"update","voucher");

			//明细表的插入存储过程直接附入字符
			insertVoucherItemCommand.CommandType = CommandType.Text;
			// This is the same inline line insert as the single-insert path, so every re-inserted
			// line receives a new VoucherItemID.
			insertVoucherItemCommand.CommandText =" BEGIN TRANSACTION"+ 
				" INSERT " +
				"EliminationVoucherItem_" + sampleID.ToString() +
				"(EliminationVoucherID,VoucherSummary,ConsolidateItemCode,ConsolidateItemName,DebtorMoney,LenderMoney,OtherFirmCode,OtherFirmName)" + " " +
				"SELECT @EliminationVoucherID," + " @VoucherSummary," + " " + "@ConsolidateItemCode," +
				"\t@ConsolidateItemName," + "\t@DebtorMoney," + "\t@LenderMoney,\t@OtherFirmCode,\t@OtherFirmName"+
				" SELECT @VoucherItemID = @@IDENTITY"+
					" COMMIT TRANSACTION" ;
			insertVoucherItemCommand.Connection = connection;
			this.GetSingleSqlParam(insertVoucherItemCommand,"insert","item");

			try
			{
				connection.Open();
				transaction = connection.BeginTransaction();

				// The header update runs first, then the line delete, then the re-insertion. All
				// three share the transaction, so a failure at any step restores both the header
				// and its old lines.
				dsCommand.UpdateCommand = updateVoucherCommand;
				updateVoucherCommand.Transaction = transaction;
				// UpdateCommand is used for Modified header rows; the adapter keeps this command
				// on its UpdateCommand after the call.
				dsCommand.Update(data,"EliminationVoucher");

				commandInsertSample2EliminationVoucherItemByVoucherID.Transaction = transaction;
				commandInsertSample2EliminationVoucherItemByVoucherID.ExecuteNonQuery();

				// Every remaining line is sent as an insert, since the stored lines were just deleted.
				MarkRowsAdded(data.Tables["EliminationVoucherItem"]);
 
				//批量保存分录体数据
				dsCommand.InsertCommand = insertVoucherItemCommand;
				insertVoucherItemCommand.Transaction = transaction;
				// Lines are inserted only after the delete, so the voucher ends up with exactly
				// the lines currently in the DataSet.
				dsCommand.Update(data,"EliminationVoucherItem");

				transaction.Commit();
			}
			catch (Exception e)
			{
				if (transaction != null) transaction.Rollback();
				throw e;
			}
			finally
			{
				updateVoucherCommand.Connection.Close();
				commandInsertSample2EliminationVoucherItemByVoucherID.Connection.Close();
				insertVoucherItemCommand.Connection.Close();
				connection.Close();
			}

			// Same error and AcceptChanges handling as the other write paths.
			if (data.HasErrors)
			{
				data.Tables["EliminationVoucher"].GetErrors()[0].ClearErrors();
				data.Tables["EliminationVoucherItem"].GetErrors()[0].ClearErrors();
				
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}

		/// <summary>
		/// 修改手工调整/抵消凭证状态
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="eliminationVoucherID">调整/抵消凭证ID</param>
		/// <param name="status">调整/抵消凭证状态"T"平衡/"F"未平衡</param>
		/// <param name="voucherTimeStamp">调整/抵消凭证时间戳</param>
		/// <returns>调整/抵消凭证时间戳</returns>
		public string UpdateSingleManualEliminationVoucherStatus(int sampleID, int eliminationVoucherID, string status, string voucherTimeStamp)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			updateVoucherCommand = CreateSqlCommand();

			updateVoucherCommand.CommandType = CommandType.StoredProcedure;
			updateVoucherCommand.CommandText = "HB_EV_UpdateSample" + sampleID
				+ "SingleManualEliminationVoucherStatus";
			updateVoucherCommand.Connection = connection;
			SqlParameter paraELIMINATIONVOUCHERID = new SqlParameter(ELIMINATIONVOUCHERID, SqlDbType.Int);
			// @Status is a single NChar; @VoucherTimeStamp is an NVarChar(40) string in the
			// style-121 form the readers return.
			SqlParameter paraSTATUS = new SqlParameter(STATUS,SqlDbType.NChar,1);
			SqlParameter paraVOUCHERTIMESTAMP = new SqlParameter(VOUCHERTIMESTAMP,SqlDbType.NVarChar,40);
			paraELIMINATIONVOUCHERID.Value = eliminationVoucherID;
			// char.Parse needs a string of exactly one character. Anything else, including null,
			// throws here, before the connection is opened.
			paraSTATUS.Value = char.Parse(status);
			paraVOUCHERTIMESTAMP.Value = voucherTimeStamp;
			// The caller's timestamp goes in, and the procedure's new value comes back out through
			// the same parameter.
			paraVOUCHERTIMESTAMP.Direction = ParameterDirection.InputOutput;

			updateVoucherCommand.Parameters.Add(paraELIMINATIONVOUCHERID);
			updateVoucherCommand.Parameters.Add(paraSTATUS);
			updateVoucherCommand.Parameters.Add(paraVOUCHERTIMESTAMP);

			try
			{
				connection.Open();
				transaction = connection.BeginTransaction();

				updateVoucherCommand.Transaction = transaction;
				// recordAffected is the row count that ExecuteNonQuery reports. It is read
				// together with the output timestamp before the commit.
				int recordAffected = updateVoucherCommand.ExecuteNonQuery();
				string strVOUCHERTIMESTAMP = SYDAFENString.ToString(updateVoucherCommand.Parameters[VOUCHERTIMESTAMP].Value);

				transaction.Commit();
				
				//验证数据是否过期
				if (recordAffected == 1)
				{
					// Exactly one affected row counts as success, and the new timestamp string is
					// returned for the caller's next update.
					return strVOUCHERTIMESTAMP;
				}
				else
				{
					// Any other count is reported as VoucherDataIsOldError. This throw happens
					// after Commit, so the transaction is already finished when the catch block
					// runs.
					CommonException ex = new CommonException();
					ex.FindErrorByNumber(VoucherDataIsOldError);
					throw ex;
				}
			}
			catch (Exception e)
			{
				// After Commit the transaction's Connection is null. This check keeps Rollback
				// from being called on the finished transaction when the stale-data exception
				// passes through.
				if (transaction != null && transaction.Connection != null)
				{
					transaction.Rollback();
				}
				throw e;
			}
			finally
			{
				updateVoucherCommand.Connection.Close();
				connection.Close();
			}

		}


		/// <summary>
		/// 批量引入模板数据,将模板数据当作手工调整/抵消凭证数据保存
		/// </summary>
		/// <param name="sampleID">样本账号</param>
		/// <param name="instanceID">合并实例代码</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="data">EliminationVoucherData</param>
		/// <returns>批量引入模板数据保存是否成功</returns>
		public bool BatchImportVoucherTemplateAsManualData(int sampleID, int instanceID, string firmCode, EliminationVoucherData data)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			SqlConnection connection = GetPrivateConn(sampleID);
			SqlTransaction transaction = null;

			// Uses the same header and line procedures and parameter sets as the automatic batch
			// save, but deletes nothing first, so imported vouchers are added to what the instance
			// already has.
			insertVoucherCommand = CreateSqlCommand();
			insertVoucherItemCommand = CreateSqlCommand();

			insertVoucherCommand.CommandType = CommandType.StoredProcedure;
			insertVoucherCommand.CommandText = "HB_EV_InsertSample" + sampleID
				+ "BatchEliminationVoucher";
			insertVoucherCommand.Connection = connection;
			// The first returned record is copied into each header row, as in the automatic batch
			// save.
			insertVoucherCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
			this.GetBatchSqlParam(insertVoucherCommand,"voucher");

			insertVoucherItemCommand.CommandType = CommandType.StoredProcedure;
			insertVoucherItemCommand.CommandText = "HB_EV_InsertSample" + sampleID
				+ "BatchEliminationVoucherItem";
			insertVoucherItemCommand.Connection = connection;
			this.GetBatchSqlParam(insertVoucherItemCommand,"item");

			dsCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			SqlCommand commandStatusProc = CreateSqlCommand("HB_SORT_SET_ELIMI_STATUS", connection);
			commandStatusProc.CommandType = CommandType.StoredProcedure;
			SqlParameter paraIID = new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int);
			paraIID.Value = instanceID;
			commandStatusProc.Parameters.Add(paraIID);

			try
			{
				// The connection is opened through the header command; the line and status
				// commands share it.
				insertVoucherCommand.Connection.Open();
				transaction = insertVoucherCommand.Connection.BeginTransaction();

				//批量保存分录头数据
				dsCommand.InsertCommand = insertVoucherCommand;
				insertVoucherCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucher");

				//批量保存分录体数据
				dsCommand.InsertCommand = insertVoucherItemCommand;
				insertVoucherItemCommand.Transaction = transaction;
				dsCommand.Update(data,"EliminationVoucherItem");

				commandStatusProc.Transaction = transaction;
				// The status procedure runs for the instance after both tables are written.
				commandStatusProc.ExecuteNonQuery();

				transaction.Commit();
			}
			catch (Exception)
			{
				// Any failure inside the try is rolled back and replaced by a CommonException
				// carrying BatchImportVoucherTemplateDataFailed; the original exception is not
				// passed on.
				if (transaction != null) transaction.Rollback();
				CommonException ex = new CommonException();
				ex.FindErrorByNumber(BatchImportVoucherTemplateDataFailed);
				throw ex;
			}
			finally
			{
				insertVoucherCommand.Connection.Close();
				insertVoucherItemCommand.Connection.Close();
				commandStatusProc.Connection.Close();
				
			}

			// Same error and AcceptChanges handling as the other write paths.
			if (data.HasErrors)
			{
				data.Tables["EliminationVoucher"].GetErrors()[0].ClearErrors();
				data.Tables["EliminationVoucherItem"].GetErrors()[0].ClearErrors();
				
				return false;
			}
			else
			{
				data.AcceptChanges();
				return true;
			}
		}
		#endregion Interface Members

		#region Private Members

    /// <summary>
    /// 得到分库连接
    /// </summary>
    /// <param name="sampleID">样本账ＩＤ</param>
    /// <returns>分库连接</returns>
    private SqlConnection GetPrivateConn(int sampleID)
    {
	    string connectionStrPrivate;

	    // Resolves the sample's own connection string from the account connection string through
	    // DBConnString, which the using block disposes. Returns a new, unopened SqlConnection;
	    // callers open it themselves or let Fill do so.
	    try
	    {
		    using (DBConnString dbConnStr = new DBConnString(this.GetAccConnStr()))
		    {
			    connectionStrPrivate = dbConnStr.GetPrivateCnnStrBySampleID(sampleID);	
		    }

		    return new SqlConnection(connectionStrPrivate);
	    }
	    catch (Exception)
	    {
		    // Any failure in the lookup or in building the connection surfaces as a
		    // CommonException with ConnectionPrivateDbError, and the original exception is
		    // dropped.
		    CommonException ex = new CommonException(ConnectionPrivateDbError);
		    throw ex;
	    }
    }

		private static void AddStringParam(SqlCommand command, string name, string value)
		{
			// Binds the value as NVarChar with no fixed size, and null is sent as an empty string.
			// A null firmCode therefore matches rows holding '' and never rows where the column is
			// NULL.
			command.Parameters.Add(name, SqlDbType.NVarChar).Value = (object)value ?? string.Empty;
		}

		private SqlCommand GetBalanceDealRuleSqlParam(SqlCommand command)
		{
			// Binds ten rule parameters to same-named columns of the BalanceDealRule table, so
			// dsCommand.Update fills them from each Added row; the same command is returned.
			SqlParameterCollection @params = command.Parameters;

			@params.Add(new SqlParameter(RULEID, SqlDbType.Int));
			@params.Add(new SqlParameter(SAMPLEID, SqlDbType.Int));
			@params.Add(new SqlParameter(INSTANCEID,SqlDbType.Int));
			@params.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar,20));
			@params.Add(new SqlParameter(ELIMINATIONRELATEID, SqlDbType.Int));
			@params.Add(new SqlParameter(ELIMINATIONRELATENAME, SqlDbType.NVarChar,50));
			@params.Add(new SqlParameter(PRIORITYFIRMCODE, SqlDbType.NVarChar,20));
			@params.Add(new SqlParameter(PRIORITYFIRMNAME, SqlDbType.NVarChar,50));
			@params.Add(new SqlParameter(BALANCERULE, SqlDbType.NChar,1));
			@params.Add(new SqlParameter(ISINCLUDE, SqlDbType.NChar,1));

			// Each SourceColumn must name a column of bDRData's BalanceDealRule table, or Update
			// cannot fill the parameter from the row.
			@params[RULEID].SourceColumn = "RuleID";
			@params[SAMPLEID].SourceColumn = "SampleID";
			@params[INSTANCEID].SourceColumn = "InstanceID";
			@params[FIRMCODE].SourceColumn = "FirmCode";
			@params[ELIMINATIONRELATEID].SourceColumn = "EliminationRelateID";
			@params[ELIMINATIONRELATENAME].SourceColumn = "EliminationRelateName";
			@params[PRIORITYFIRMCODE].SourceColumn = "PriorityFirmCode";
			@params[PRIORITYFIRMNAME].SourceColumn = "PriorityFirmName";
			@params[BALANCERULE].SourceColumn = "BalanceRule";
			@params[ISINCLUDE].SourceColumn = "IsInclude";
			return command;
		}

		private SqlCommand GetBatchSqlParam(SqlCommand command,string table) 
		{
			// Adds the parameter set for the key. "voucher" is the header without a period,
			// "regulate" the header plus @During, "item" six line columns, and "regulateitem" the
			// line columns plus the other-firm pair. A key matching none of these adds nothing,
			// and the command is returned as is.
			SqlParameterCollection @params = command.Parameters;
			// Keys are compared exactly, so "Voucher" matches nothing; a null key throws
			// NullReferenceException at the Equals call.
			if(table == "voucher" || table.Equals("voucher"))
			{
				@params.Add(new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERCODE,SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(VOUCHERSORT, SqlDbType.NChar,1));
				@params.Add(new SqlParameter(ELIMINATIONRELATEID, SqlDbType.Int));
				@params.Add(new SqlParameter(STATUS,SqlDbType.NChar, 1));
				@params.Add(new SqlParameter(DATEFILL, SqlDbType.DateTime, 8));
				@params.Add(new SqlParameter(FILLER,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMNAME,SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(VOUCHERTIMESTAMP,SqlDbType.NVarChar,40));
				// @VoucherTimeStamp is an Output parameter, so the procedure sets it and no value
				// is sent from the row.
				@params[VOUCHERTIMESTAMP].Direction = ParameterDirection.Output;

				@params[CONSOLIDATEINSTANCEID].SourceColumn = "ConsolidateInstanceID";
				@params[VOUCHERCODE].SourceColumn = "VoucherCode";
				@params[VOUCHERSORT].SourceColumn = "VoucherSort";
				@params[ELIMINATIONRELATEID].SourceColumn = "EliminationRelateID";
				@params[STATUS].SourceColumn = "Status";
				@params[DATEFILL].SourceColumn = "DateFill";
				@params[FILLER].SourceColumn = "Filler";
				@params[FIRMCODE].SourceColumn = "FirmCode";
				@params[FIRMNAME].SourceColumn = "FirmName";
				@params[VOUCHERTIMESTAMP].SourceColumn = "VoucherTimeStamp";
			}
			else if(table.ToUpper() == "REGULATE" || table.ToUpper().Equals("REGULATE"))
			{
				@params.Add(new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERCODE,SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(VOUCHERSORT, SqlDbType.NChar,1));
				@params.Add(new SqlParameter(ELIMINATIONRELATEID, SqlDbType.Int));
				@params.Add(new SqlParameter(STATUS,SqlDbType.NChar, 1));
				@params.Add(new SqlParameter(DATEFILL, SqlDbType.DateTime, 8));
				@params.Add(new SqlParameter(FILLER,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMNAME,SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(DURING,SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(VOUCHERTIMESTAMP,SqlDbType.NVarChar,40));
				@params[VOUCHERTIMESTAMP].Direction = ParameterDirection.Output;

				@params[CONSOLIDATEINSTANCEID].SourceColumn = "ConsolidateInstanceID";
				@params[VOUCHERCODE].SourceColumn = "VoucherCode";
				@params[VOUCHERSORT].SourceColumn = "VoucherSort";
				@params[ELIMINATIONRELATEID].SourceColumn = "EliminationRelateID";
				@params[STATUS].SourceColumn = "Status";
				@params[DATEFILL].SourceColumn = "DateFill";
				@params[FILLER].SourceColumn = "Filler";
				@params[FIRMCODE].SourceColumn = "FirmCode";
				@params[FIRMNAME].SourceColumn = "FirmName";
				@params[DURING].SourceColumn = "During";
				@params[VOUCHERTIMESTAMP].SourceColumn = "VoucherTimeStamp";
			}
			else if(table == "item" || table.Equals("item"))
			{

				// The line set has no @VoucherItemID; the batch line procedure receives only the
				// parent ID and the line values.
				@params.Add(new SqlParameter(ELIMINATIONVOUCHERID,SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERSUMMARY,SqlDbType.NVarChar,100));
				@params.Add(new SqlParameter(CONSOLIDATEITEMCODE, SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(CONSOLIDATEITEMNAME, SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(DEBTORMONEY, SqlDbType.Money, 8));
				@params.Add(new SqlParameter(LENDERMONEY, SqlDbType.Money, 8));

				@params[ELIMINATIONVOUCHERID].SourceColumn = "EliminationVoucherID";
				@params[VOUCHERSUMMARY].SourceColumn = "VoucherSummary";
				@params[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
				@params[CONSOLIDATEITEMNAME].SourceColumn = "ConsolidateItemName";
				@params[DEBTORMONEY].SourceColumn = "DebtorMoney";
				@params[LENDERMONEY].SourceColumn = "LenderMoney";
			}
			else if(table == "regulateitem" || table.Equals("regulateitem"))
			{
				// Same as the "item" set plus OtherFirmCode and OtherFirmName, which the inline
				// regulate line insert writes.
				@params.Add(new SqlParameter(ELIMINATIONVOUCHERID,SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERSUMMARY,SqlDbType.NVarChar,100));
				@params.Add(new SqlParameter(CONSOLIDATEITEMCODE, SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(CONSOLIDATEITEMNAME, SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(DEBTORMONEY, SqlDbType.Money, 8));
				@params.Add(new SqlParameter(LENDERMONEY, SqlDbType.Money, 8));
				@params.Add(new SqlParameter(OTHERFIRMCODE, SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(OTHERFIRMNAME, SqlDbType.NVarChar,20));

				@params[ELIMINATIONVOUCHERID].SourceColumn = "EliminationVoucherID";
				@params[VOUCHERSUMMARY].SourceColumn = "VoucherSummary";
				@params[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
				@params[CONSOLIDATEITEMNAME].SourceColumn = "ConsolidateItemName";
				@params[DEBTORMONEY].SourceColumn = "DebtorMoney";
				@params[LENDERMONEY].SourceColumn = "LenderMoney";
				@params[OTHERFIRMCODE].SourceColumn = "OtherFirmCode";
				@params[OTHERFIRMNAME].SourceColumn = "OtherFirmName";
			}
			else 
			{
			  @params = null;
			}
			return command;
		}

		private SqlCommand GetSingleSqlParam(SqlCommand command,string commandType, string table)
		{
			// "voucher" builds the full header set, including @During. "item" builds the line set
			// with @VoucherItemID as Output for the generated ID. Any other table key adds
			// nothing.
			SqlParameterCollection @params = command.Parameters;
			if(table == "voucher" || table.Equals("voucher"))
			{
				@params.Add(new SqlParameter(CONSOLIDATEINSTANCEID, SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERCODE,SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(VOUCHERSORT, SqlDbType.NChar,1));
				@params.Add(new SqlParameter(ELIMINATIONRELATEID, SqlDbType.Int));
				@params.Add(new SqlParameter(STATUS,SqlDbType.NChar, 1));
				@params.Add(new SqlParameter(DATEFILL, SqlDbType.DateTime, 8));
				@params.Add(new SqlParameter(FILLER,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMCODE,SqlDbType.NVarChar, 20));
				@params.Add(new SqlParameter(FIRMNAME,SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(DURING,SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(VOUCHERTIMESTAMP,SqlDbType.NVarChar,40));
				@params[VOUCHERTIMESTAMP].Direction = ParameterDirection.Output;
				// For an insert, @VoucherCode is both sent and read back, so a code the procedure
				// assigns can reach the row.
				@params[VOUCHERCODE].Direction = ParameterDirection.InputOutput;

				if(commandType == "update" || commandType.Equals("update"))
				{
					// For an update the code is input only, and @EliminationVoucherID identifies
					// the row to change.
					@params[VOUCHERCODE].Direction = ParameterDirection.Input;
					@params.Add(new SqlParameter(ELIMINATIONVOUCHERID, SqlDbType.Int));
					@params[ELIMINATIONVOUCHERID].SourceColumn = "EliminationVoucherID";
					// The update sends the row's timestamp and receives the new one in the same
					// parameter.
					@params[VOUCHERTIMESTAMP].Direction = ParameterDirection.InputOutput;
				}

				@params[CONSOLIDATEINSTANCEID].SourceColumn = "ConsolidateInstanceID";
				@params[VOUCHERCODE].SourceColumn = "VoucherCode";
				@params[VOUCHERSORT].SourceColumn = "VoucherSort";
				@params[ELIMINATIONRELATEID].SourceColumn = "EliminationRelateID";
				@params[STATUS].SourceColumn = "Status";
				@params[DATEFILL].SourceColumn = "DateFill";
				@params[FILLER].SourceColumn = "Filler";
				@params[FIRMCODE].SourceColumn = "FirmCode";
				@params[FIRMNAME].SourceColumn = "FirmName";
				@params[DURING].SourceColumn = "During";
				@params[VOUCHERTIMESTAMP].SourceColumn = "VoucherTimeStamp";
			}
			else if(table == "item" || table.Equals("item"))
			{
				@params.Add(new SqlParameter(VOUCHERITEMID,SqlDbType.Int));
				@params.Add(new SqlParameter(ELIMINATIONVOUCHERID,SqlDbType.Int));
				@params.Add(new SqlParameter(VOUCHERSUMMARY,SqlDbType.NVarChar,100));
				@params.Add(new SqlParameter(CONSOLIDATEITEMCODE, SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(CONSOLIDATEITEMNAME, SqlDbType.NVarChar,40));
				@params.Add(new SqlParameter(DEBTORMONEY, SqlDbType.Money, 8));
				@params.Add(new SqlParameter(LENDERMONEY, SqlDbType.Money, 8));
				@params.Add(new SqlParameter(OTHERFIRMCODE, SqlDbType.NVarChar,20));
				@params.Add(new SqlParameter(OTHERFIRMNAME, SqlDbType.NVarChar,20));


				// @VoucherItemID is Output, filled by the inline insert from @@IDENTITY and mapped
				// back to the row's VoucherItemID column.
				@params[VOUCHERITEMID].Direction = ParameterDirection.Output;
				@params[VOUCHERITEMID].SourceColumn = "VoucherItemID";
				@params[ELIMINATIONVOUCHERID].SourceColumn = "EliminationVoucherID";
				@params[VOUCHERSUMMARY].SourceColumn = "VoucherSummary";
				@params[CONSOLIDATEITEMCODE].SourceColumn = "ConsolidateItemCode";
				@params[CONSOLIDATEITEMNAME].SourceColumn = "ConsolidateItemName";
				@params[DEBTORMONEY].SourceColumn = "DebtorMoney";
				@params[LENDERMONEY].SourceColumn = "LenderMoney";
				@params[OTHERFIRMCODE].SourceColumn = "OtherFirmCode";
				@params[OTHERFIRMNAME].SourceColumn = "OtherFirmName";
			}
			else 
			{
				@params = null;
			}
			return command;
		}
		#endregion Private member functions
		#region 本单位调整抵消表存储过程
		/// <summary>
		/// 通过调整分录序时簿代码、合并实例号获取一张未平衡调整分录凭证
		/// </summary>
		/// <param name="sampleID">样本账ＩＤ</param>
		/// <param name="during">期间"YYYYQQ"</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="voucherSort">分录序时簿代码</param>
		/// <param name="voucherCode">模板代码代码</param>
		/// <returns>RegualteVoucher的数据集</returns>
		public EliminationVoucherData GetSingleRegulateVoucherBySortCodeAndFirmCode(int sampleID, string during, string firmCode, string voucherSort, string voucherCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();
			SqlCommand command = dsCommand.SelectCommand;

			// Firm-level counterpart of the instance lookup. The header is found by firm, code and
			// period instead of instance, all bound as parameters, and During is also returned.
			string strSQL = " select EliminationVoucherID,ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,";
			strSQL += "Status,DateFill,Filler,FirmCode,FirmName,During,";
			strSQL += "RTRIM(CONVERT(nchar,CONVERT(datetime,EliminationVoucher_" + sampleID.ToString() +".VoucherTimeStamp),121)) as VoucherTimeStamp ";
			strSQL += "\tfrom EliminationVoucher_" + sampleID.ToString() + " where FirmCode = @FirmCode";
			strSQL += " and VoucherCode = @VoucherCode";
			strSQL += " and During = @During ";
			// Same sort rule as the instance lookup: "A" takes every non-'M' sort, and any other
			// value must equal VoucherSort.
			if(voucherSort == "A") 
				strSQL += " and (VoucherSort <> 'M')";
			else
				strSQL += " and (VoucherSort = @VoucherSort)";	

			// The line query repeats the firm, code, period and sort filter, so the lines match
			// the returned headers.
			strSQL += " select E.VoucherItemID,E.EliminationVoucherID,E.VoucherSummary,E.ConsolidateItemCode,C.ConsolidateItemName,E.DebtorMoney,E.LenderMoney,E.OtherFirmCode,E.OtherFirmName ";
			strSQL += " from EliminationVoucherItem_" + sampleID.ToString() + " As E left outer join ConsolidateItem As C" ;
			strSQL += " on E.ConsolidateItemCode = C.ConsolidateItemCode where E.EliminationVoucherID in  ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString() + " where " ;
			strSQL += " FirmCode = @FirmCode";
			strSQL += " and VoucherCode = @VoucherCode";
			strSQL += " and During = @During";
			if(voucherSort == "A")
				strSQL += " and (VoucherSort <> 'M'))"; 
			else 
				strSQL += " and (VoucherSort = @VoucherSort))";

			// The shared command is cleared before binding, and @VoucherSort is bound even when
			// "A" leaves it out of the text.
			command.Parameters.Clear();
			AddStringParam(command, FIRMCODE, firmCode);
			AddStringParam(command, VOUCHERCODE, voucherCode);
			AddStringParam(command, DURING, during);
			AddStringParam(command, VOUCHERSORT, voucherSort);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// Headers and lines arrive through the Table and Table1 mappings into the two
				// voucher tables.
				dsCommand.Fill(data);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 获得当前合并实例最后一张平衡调整（A）或者抵消（M）凭证
		/// </summary>
		/// <param name="sampleID">样本账ID</param>
		/// <param name="during">期间"YYYYQQ"</param>
		/// <param name="firmCode">本单位代码</param>
		/// <param name="voucherSort">“A”--调整凭证/“M”--抵消凭证</param>
		/// <returns>EliminationVuocherData</returns>
		public EliminationVoucherData GetBottomRegulateVoucherBySortCodeAndFirmCode(int sampleID, string during, string firmCode, string voucherSort)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();
			SqlCommand command = dsCommand.SelectCommand;
			
			// Same last-voucher rule as the instance version, scoped to firm and period. Example:
			// a firm with four adjusting vouchers in a period gets @Count 4, and the one coded 4
			// is returned.
			string strSQL = " DECLARE @Count Int SELECT @Count = COUNT(*) FROM EliminationVoucher_" + sampleID.ToString();
			// "A" counts every non-'M' sort; any other value is treated as 'M'.
			if(voucherSort == "A")
				strSQL += " WHERE During = @During AND VoucherSort <> 'M' AND FirmCode = @FirmCode ";
			else 
				strSQL += " WHERE During = @During AND VoucherSort = 'M' AND FirmCode = @FirmCode ";

			strSQL += "\tSELECT EliminationVoucherID,ConsolidateInstanceID,VoucherCode,VoucherSort,EliminationRelateID,";
			strSQL += "Status,DateFill,Filler,FirmCode,FirmName,";
			strSQL += " RTRIM(CONVERT(nchar,CONVERT(datetime,EliminationVoucher_" + sampleID.ToString() +".VoucherTimeStamp),121)) as VoucherTimeStamp";
			strSQL += "\tFROM EliminationVoucher_" + sampleID.ToString();
			// The period and firm are bound as parameters here, not written into the text.
			strSQL += " WHERE During = @During AND FirmCode = @FirmCode";
			if(voucherSort == "A")
				strSQL += " AND VoucherSort <> 'M' AND VoucherCode = @Count";
			else
				strSQL += " AND VoucherSort = 'M' AND VoucherCode = @Count";

			strSQL += " select E.VoucherItemID,E.EliminationVoucherID,E.VoucherSummary,E.ConsolidateItemCode,C.ConsolidateItemName,E.DebtorMoney,E.LenderMoney,E.OtherFirmCode,E.OtherFirmName ";
			strSQL += " from EliminationVoucherItem_" + sampleID.ToString() + " As E left outer join ConsolidateItem As C" ;
			strSQL += " on E.ConsolidateItemCode = C.ConsolidateItemCode where E.EliminationVoucherID in  ";
			strSQL += "\t(SELECT EliminationVoucherID from EliminationVoucher_" + sampleID.ToString() + "  where " ;
			strSQL += " During = @During AND FirmCode = @FirmCode";
			if(voucherSort == "A")
				strSQL += " AND VoucherSort <> 'M' AND VoucherCode = @Count";
			else
				strSQL += " AND VoucherSort = 'M' AND VoucherCode = @Count";

			strSQL += ") order by EliminationVoucherID ";

			// Only @During and @FirmCode are needed; @Count is declared inside the batch itself.
			command.Parameters.Clear();
			AddStringParam(command, DURING, during);
			AddStringParam(command, FIRMCODE, firmCode);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				dsCommand.Fill(data);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}


		/// <summary>
		/// 横向浏览汇总分析表，填充数据集
		/// </summary>
        /// <param name="sampleID">样本账号</param>
        /// <param name="during">期间"YYYYQQ"</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>横向浏览汇总分析表数据集</returns>
		public EliminationVoucherData GetVoucherSumDataForBrowseByFirmCodeAndDuring(int sampleID,string during, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			string strSampleID = SYDAFENString.ToString(sampleID);

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// Same roll-up as the instance browse query, summing each code together with every
			// code that extends it, for vouchers chosen by period, firm and Status 'T' instead of
			// by instance.
			string strSQL = "declare @consolidateCode nvarchar(20) \n";
			strSQL += " CREATE TABLE #consolidateCodeStack (ConsolidateItemCode nvarchar(20)) \n";
			strSQL += " CREATE TABLE #ConsolidateSumStack (ConsolidateItemCode\tnvarchar(20),DebtorMoney Money,LenderMoney Money) \n";
			strSQL += " CREATE TABLE #DirectionStack (ConsolidateItemCode\tnvarchar(20),Direction nvarchar(20)) \n";
			strSQL += " insert into #consolidateCodeStack select ConsolidateItemCode from ConsolidateItem ";
			strSQL += " while exists (select top 1 * from #consolidateCodeStack) begin select top 1 @consolidateCode = ConsolidateItemCode from #consolidateCodeStack ";
			strSQL += " delete from #consolidateCodeStack where ConsolidateItemCode = @consolidateCode ";
			strSQL += " insert into #ConsolidateSumStack select @consolidateCode AS ConsolidateItemCode,Sum(DebtorMoney) AS DebtorMoney,";
			strSQL += " Sum(LenderMoney) AS LenderMoney from EliminationVoucherItem_" + strSampleID + " where EliminationVoucherID in ";
			strSQL += " (select EliminationVoucherID from EliminationVoucher_" +  strSampleID + " where During = @During" ;
			strSQL += " and FirmCode=@FirmCode ";
			strSQL += " and Status = 'T') and ConsolidateItemCode like @consolidateCode + '%' end ";
			strSQL += " insert into #DirectionStack select D.ColidateItemCode as ConsolidateItemCode, D.ColidateDirection AS Direction from DraftDefine_" + strSampleID + " D where D.DraftDefineID in ";
			strSQL += " (select min(D.DraftDefineID) from DraftDefine_" + strSampleID +  " D where D.ColidateItemCode <>'' group BY ColidateItemCode) ";
			strSQL += " select\tC.ConsolidateItemID as ConsolidateItemID,S.ConsolidateItemCode as ConsolidateItemCode,";
			strSQL += " C.ConsolidateItemName as ConsolidateItemName,S.DebtorMoney AS DebtorMoney,S.LenderMoney AS LenderMoney,";
			// As in the instance version, items without a DraftDefine direction still appear, with
			// a NULL Direction, and codes with NULL sums are dropped.
			strSQL += " DS.Direction AS Direction from #ConsolidateSumStack S,#DirectionStack DS right outer join ConsolidateItem C on C.ConsolidateItemCode = DS.ConsolidateItemCode";
			strSQL += " where S.ConsolidateItemCode = C.ConsolidateItemCode and (S.DebtorMoney is not null and S.LenderMoney is not null)";
			strSQL += " ORDER BY C.ConsolidateItemCode";

			strSQL += " drop table #consolidateCodeStack";
			strSQL += " drop table #ConsolidateSumStack";
            strSQL += " drop table #DirectionStack";

			// The shared command is cleared so that no earlier read's parameters are sent with
			// this batch.
			command.Parameters.Clear();
			AddStringParam(command, DURING, during);
			AddStringParam(command, FIRMCODE, firmCode);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// The first result set, the final select, is filled into EliminationVoucherSum.
				dsCommand.Fill(data.Tables["EliminationVoucherSum"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 按借贷平衡表浏览调整项目分析表
		/// </summary>
        /// <param name="sampleID">样本账号</param>
        /// <param name="during">期间"YYYYQQ"</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>借贷平衡表浏览调整项目分析表数据集</returns>
		public EliminationVoucherData GetVoucherScheduleByFirmCodeAndDuring(int sampleID,string during, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			string strSampleID = SYDAFENString.ToString(sampleID);

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// Same two-pass schedule as the instance version, filtered by period and firm, with
			// each line's OtherFirmCode carried as an extra column.
			string strSQL = "CREATE TABLE #VoucherSumStack ( DateFill\t\tDateTime,VoucherSort\t\tnchar,";
			strSQL += " VoucherCode\t\tnvarchar(20),VoucherSummary\t\tnvarchar(100),ConsolidateItemCode\tnvarchar(20),";
			strSQL += " ConsolidateItemName\tnvarchar(40),DebtorMoney\t\tMoney,LenderMoney\t\tMoney,Status nvarchar(1),OtherFirmCode  nvarchar(20)) insert into #VoucherSumStack ";
			strSQL += " SELECT E.DateFill,E.VoucherSort,E.VoucherCode,EI.VoucherSummary,EI.ConsolidateItemCode,C.ConsolidateItemName,EI.DebtorMoney,EI.LenderMoney,E.Status,EI.OtherFirmCode ";
			strSQL += " FROM EliminationVoucher_" + strSampleID + " as E inner join EliminationVoucherItem_" + strSampleID + " as EI ";
			strSQL += " on E.EliminationVoucherID = EI.EliminationVoucherID left outer join ConsolidateItem as C ";
			strSQL += " on EI.ConsolidateItemCode = C.ConsolidateItemCode ";
			strSQL += " where E.During = @During and E.VoucherSort <> 'M' and E.FirmCode = @FirmCode";
			// As in the instance version, a non-numeric VoucherCode among the selected rows makes
			// the cast, and so the whole batch, fail.
			strSQL += " order by cast (E.VoucherCode as int) ";

			strSQL += " insert into #VoucherSumStack\t";
			strSQL += " SELECT  E.DateFill,E.VoucherSort,E.VoucherCode,EI.VoucherSummary,EI.ConsolidateItemCode,C.ConsolidateItemName,EI.DebtorMoney,EI.LenderMoney,E.Status,EI.OtherFirmCode";
			strSQL += " FROM EliminationVoucher_" + strSampleID + " as E inner join EliminationVoucherItem_" + strSampleID + " as EI ";
			strSQL += " on E.EliminationVoucherID = EI.EliminationVoucherID left outer join ConsolidateItem as C ";
			strSQL += " on EI.ConsolidateItemCode = C.ConsolidateItemCode ";
			strSQL += " where E.During = @During and E.VoucherSort = 'M' and E.FirmCode = @FirmCode";
			strSQL += " order by cast (E.VoucherCode as int) ";
			// The temp table's rows are the only result set and go into
			// EliminationVoucherSchedule.
			strSQL += " select * from #VoucherSumStack";
			strSQL += " drop table #VoucherSumStack";

			command.Parameters.Clear();
			AddStringParam(command, DURING, during);
			AddStringParam(command, FIRMCODE, firmCode);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				dsCommand.Fill(data.Tables["EliminationVoucherSchedule"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}

		/// <summary>
		/// 横向集成汇总分析表，填充数据集
		/// </summary>
        /// <param name="sampleID">样本账号</param>
        /// <param name="during">期间"YYYYQQ"</param>
		/// <param name="firmCode">本单位代码</param>
		/// <returns>横向集成汇总分析表数据集</returns>
		public EliminationVoucherData GetVoucherSumDataForConsolidationByDuring(int sampleID, string during, string firmCode)
		{
			if (dsCommand == null)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			EliminationVoucherData data = new EliminationVoucherData();

			SqlCommand command = dsCommand.SelectCommand;

			// Same line-by-line copy and grouped total as the instance version, over DraftDefine
			// codes, for vouchers chosen by period, firm and Status 'T'. A line matching several
			// codes by prefix is counted under each of them.
			string strSQL = " declare @consolidateCode nvarchar(20) \n CREATE TABLE #consolidateCodeStack(\tConsolidateItemCode\tnvarchar(20)\t)\n CREATE TABLE #ConsolidateSumStack(ConsolidateItemCode\tnvarchar(20), DebtorMoney Money, LenderMoney Money)\n\n insert into #consolidateCodeStack\n select distinct ColidateItemCode\n from DraftDefine_" + sampleID.ToString() + " where ColidateItemCode <> ''\n\n while exists (select top 1 * from #consolidateCodeStack)\n begin\n   select top 1 @consolidateCode = ConsolidateItemCode from #consolidateCodeStack\n   delete from #consolidateCodeStack where ConsolidateItemCode = @consolidateCode\n\n   insert into #ConsolidateSumStack\n   select @consolidateCode AS ConsolidateItemCode, DebtorMoney AS DebtorMoney, LenderMoney AS LenderMoney\n   from EliminationVoucherItem_" + sampleID.ToString() + "\n   where EliminationVoucherID in\n           (select EliminationVoucherID from EliminationVoucher_" + sampleID.ToString() + "\n            where During = @During and FirmCode = @FirmCode and Status = 'T')\n       and ConsolidateItemCode like @consolidateCode + '%'\n end \n select ConsolidateItemCode, sum(DebtorMoney) AS DebtorMoney, sum(LenderMoney) AS LenderMoney\n from #ConsolidateSumStack\n GROUP BY ConsolidateItemCode\n\n drop table #ConsolidateSumStack drop table #consolidateCodeStack";

			// Period and firm are the only client parameters; @consolidateCode is declared and
			// driven inside the batch.
			command.Parameters.Clear();
			AddStringParam(command, DURING, during);
			AddStringParam(command, FIRMCODE, firmCode);

			command.CommandText = strSQL;
			command.CommandType = CommandType.Text;
			command.Connection = GetPrivateConn(sampleID);
			command.CommandTimeout = COMMANDTIMEOUT;

			try
			{
				// Totals per code fill EliminationVoucherItem's code, debit and credit columns, as
				// in the instance version.
				dsCommand.Fill(data.Tables["EliminationVoucherItem"]);
			}
			catch (Exception e)
			{
				throw e;
			}

			return data;
		}
		#endregion 本单位调整抵消表存储过程
	}
}
