/*
 * Generates the automatic elimination vouchers of a consolidation instance, and the share figures
 * behind them. Execute loads the user's work parameters and maps the father firm and joining
 * firms, code to name, into a range. It then turns each compressed audited investment row and each
 * chosen relation's intercompany trade rows inside that range into a voucher with lines. Vouchers,
 * lines and newly recorded balance rules collect in this instance's own data sets. SaveToDb drops
 * the empty vouchers, renumbers the rest and writes everything in one batch. The share-proportion
 * methods stand apart from this flow, summing products of direct shares along ownership chains.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.GenerateEliminationItem
{
	/// <summary>
	/// 抵销算法: builds a user's consolidation work parameters, computes equivalent share
	/// proportions through the investment chain, and generates the automatic ("A") elimination
	/// vouchers of a consolidation instance from the reported investment and trade data.
	/// </summary>
	public class EliminationArithmatic
	{
		//自动生成的抵销分录类型
		private const string VOUCHERSORT_AUTO = "A";
		//长期股权投资对应合并项目代码
		private const string CQGQTZCODE = "1006";
		//净利润对应合并项目代码
		private const string BQJLRCODE = "2001";
		//投资收益对应合并项目代码
		private const string TZSYCODE = "2002";
		//期初未分配利润对应合并项目代码
		private const string QCWFPLRCODE = "2004";
		//已审核的个别报表数据
		private const string REPORTSTATE_AUDITED = "A";
		//工作参数未定义
		private const string WORKPARAUNDEFINEDFAILED = "WorkParaUndefinedFailed";

		/// <summary>
		/// Connection string for every data-access object opened here; each access object lives
		/// inside a single using block.
		/// </summary>
		private string accConnStr;
		/// <summary>
		/// Set only by the two-argument constructor; Execute, both voucher generators,
		/// CreateVoucher and AddBalanceDealRule all read it.
		/// </summary>
		private EliminationArgs arguments;
		/// <summary>
		/// Supplies the localized message text for NoWorkParamsException.
		/// </summary>
		private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		/// <summary>
		/// Collects every voucher and line this instance creates; nothing in this class clears it,
		/// so rows from each generation call on the instance remain in it.
		/// </summary>
		private EliminationVoucherData voucherData = new EliminationVoucherData();
		/// <summary>
		/// Holds balance rules recorded during generation, kept apart from the rules read from the
		/// database; SaveToDb passes it to the batch update.
		/// </summary>
		private BalanceDealRuleData balanceDealRuleData = new BalanceDealRuleData();
		/// <summary>
		/// Provisional voucher number, incremented per voucher created; SaveToDb later replaces
		/// these numbers with consecutive ones.
		/// </summary>
		private int voucherCode = 1;

		#region 投资路径的数据结构
		/// <summary>一条投资关系: 投资单位 --> 被投资单位</summary>
		public class InvestItem
		{
			public string selfFirmCode;
			/// <summary>
			/// GetSonNode filters on this code as the investor, stepping one level down from the
			/// investee.
			/// </summary>
			public string OtherFirmCode;
		}

		/// <summary>从新增投资关系开始的一条投资路径</summary>
		public class Route
		{
			private ArrayList items = new ArrayList();

			public int Count
			{
				get { return items.Count; }
			}

			public object this[int index]
			{
				get { return items[index]; }
			}

			public void Add(InvestItem item)
			{
				items.Add(item);
			}

			public Route Clone()
			{
				Route route = new Route();
				// ArrayList.Clone is shallow: the new route has its own list, so adding to it
				// leaves this route unchanged, but both share the same InvestItem objects.
				route.items = (ArrayList)items.Clone();
				return route;
			}
		}

		/// <summary>深度优先查找时待查的路径栈</summary>
		public class OrderStack
		{
			/// <summary>
			/// The last route pushed is popped first, which gives a depth-first order.
			/// </summary>
			private Stack stack = new Stack();

			public int Count
			{
				get { return stack.Count; }
			}

			public void Push(Route route)
			{
				stack.Push(route);
			}

			public Route Pop()
			{
				return (Route)stack.Pop();
			}
		}
		#endregion

		/// <summary>
		/// Leaves arguments null, so only the members that do not read it can be used: the work
		/// parameters, share proportions, CompressInvestData, GetSonNode and ConvertToDecimal.
		/// </summary>
		public EliminationArithmatic(string AccConnStr)
		{
			accConnStr = AccConnStr;
		}

		/// <summary>
		/// The arguments are the page's EliminationArgs; the connection string is the account
		/// database of the session.
		/// </summary>
		public EliminationArithmatic(object Arguments, string AccConnStr)
		{
			accConnStr = AccConnStr;
			arguments = (EliminationArgs)Arguments;
		}

		#region 工作参数
		/// <summary>
		/// 为指定的用户构造工作参数: the saved parameters of the user, with WorkParaStatus telling
		/// whether the instance still fits the reported firms. With showErr, a user without saved
		/// parameters gets NoWorkParamsException; without it, the empty data set is returned.
		/// </summary>
		public ConsolidateWorkParaData BuildConsolidateWorkParaByUserCode(string userCode, bool showErr)
		{
			ConsolidateWorkParaData workData;
			using (ConsolidateWorkParaAccess access = new ConsolidateWorkParaAccess(accConnStr))
			{
				workData = access.GetConsolidateWorkParaByUsercCode(userCode);
			}
			DataTable main = workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_TABLE];
			// Execute passes showErr true, so a user without saved parameters stops generation
			// before any report data is read.
			if (main.Rows.Count == 0)
			{
				if (showErr)
					throw new NoWorkParamsException(rm.GetString(WORKPARAUNDEFINEDFAILED));
				return workData;
			}
			// Only the first row is checked and updated; the son table is returned as read.
			DataRow row = main.Rows[0];
			using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(accConnStr))
			{
				// The status compares the saved father firm, sample and instance with the current
				// instance, and is stored as the enum name's text.
				InstanceEnum.InstanceStatus status = access.IsChangeInstance(SYDAFENString.ToString(row[ConsolidateWorkParaData.FATHERFIRM_CODE]),
					SYDAFENString.ToString(row[ConsolidateWorkParaData.SAMPLE_ID]), SYDAFENString.ToString(row[ConsolidateWorkParaData.INSTANCE_ID]));
				row[ConsolidateWorkParaData.WORK_PARA_STATUS] = status.ToString();
			}
			// Makes the status write Unchanged rather than Modified in the returned rows.
			workData.AcceptChanges();
			return workData;
		}

		/// <summary>
		/// 根据合并实例构造工作参数: the instance's header and its joining firms, under the instance's
		/// own sample, firm sort and father firm; nothing is saved.
		/// </summary>
		public ConsolidateWorkParaData BuildConsolidateWorkParaByUserCode(int intInstanceID, int intSampleId, int intFirmSortID, string strPeriod, string strFatherFirmCode, bool showErr)
		{
			ConsolidateInstanceData instanceData;
			using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(accConnStr))
			{
				instanceData = access.GetConsolidateInstanceByID(intSampleId.ToString(), intInstanceID.ToString());
			}
			DataTable instance = instanceData.Tables[ConsolidateInstanceData.CONSOLIDATEINSTANCE_TABLE];
			ConsolidateWorkParaData workData = new ConsolidateWorkParaData();
			// With no instance row, the son rows are never read and the empty data set is returned
			// unless showErr throws.
			if (instance.Rows.Count == 0)
			{
				if (showErr)
					throw new NoWorkParamsException(rm.GetString(WORKPARAUNDEFINEDFAILED));
				return workData;
			}
			DataRow source = instance.Rows[0];
			DataRow row = workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_TABLE].NewRow();
			// USERCODE takes the father firm code, not a user code; the son rows below do the same
			// with USERCODE_SON.
			row[ConsolidateWorkParaData.USERCODE] = strFatherFirmCode;
			row[ConsolidateWorkParaData.INSTANCE_ID] = intInstanceID;
			row[ConsolidateWorkParaData.SAMPLE_ID] = intSampleId;
			row[ConsolidateWorkParaData.FIRM_SORT_ID] = intFirmSortID;
			row[ConsolidateWorkParaData.DURING] = strPeriod;
			row[ConsolidateWorkParaData.FATHERFIRM_CODE] = strFatherFirmCode;
			// Each of these columns is copied only when the instance table has it, so a missing
			// column stays unset instead of throwing.
			foreach (string column in new string[] { ConsolidateWorkParaData.SAMPLE_NAME, ConsolidateWorkParaData.SAMPLE_TYPE,
				ConsolidateWorkParaData.SORT_ID, ConsolidateWorkParaData.SORT_NAME, ConsolidateWorkParaData.DURINGINPAGE,
				ConsolidateWorkParaData.FATHERFIRM_NAME, ConsolidateWorkParaData.FIRM_SORT_VERSION_ID })
			{
				if (instance.Columns.Contains(column))
					row[column] = source[column];
			}
			// Read without a column check, so the instance table must contain INSTANCESTAMP.
			row[ConsolidateWorkParaData.INSTANCE_STAMP] = SYDAFENString.ToString(source[ConsolidateInstanceData.INSTANCESTAMP]);
			workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_TABLE].Rows.Add(row);

			DataTable sons = workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_SON_TABLE];
			foreach (DataRow son in instanceData.Tables[ConsolidateInstanceData.CONSOLIDATEINSTANCE_SON_TABLE].Rows)
			{
				DataRow sonRow = sons.NewRow();
				sonRow[ConsolidateWorkParaData.USERCODE_SON] = strFatherFirmCode;
				sonRow[ConsolidateWorkParaData.INSTANCE_ID] = intInstanceID;
				// Copies each son column by matching name, except the two set just above; columns
				// the instance son table lacks stay unset.
				foreach (DataColumn column in sons.Columns)
				{
					if (column.ColumnName != ConsolidateWorkParaData.USERCODE_SON && column.ColumnName != ConsolidateWorkParaData.INSTANCE_ID
						&& son.Table.Columns.Contains(column.ColumnName))
						sonRow[column] = son[column.ColumnName];
				}
				sons.Rows.Add(sonRow);
			}
			// The new rows stay in the Added state; nothing here saves them.
			return workData;
		}
		#endregion

		#region 权益比例
		/// <summary>
		/// 计算等值持股比例: the father firm's share in each son firm, direct and through the other
		/// son firms (the sum over every ownership chain of the product of its shares), from the
		/// audited investment data of the period.
		/// </summary>
		public EquivalentShareProportionData ComputingEquivalentShareProportion(string sampleID, string period, string fatherFirmCode, string fatherFirmName, DataTable sonFirmRange)
		{
			InvestData investData;
			using (ReportAccess access = new ReportAccess(accConnStr))
			{
				investData = access.GetPeriodInvestData(sampleID, period, REPORTSTATE_AUDITED);
			}
			// Compressing first means that for a duplicated investor and investee pair the larger
			// share is used.
			return ComputingEquivalentShareProportion(CompressInvestData(investData), fatherFirmCode, fatherFirmName, sonFirmRange);
		}

		/// <summary>The computation on investment data already read; sonFirmRange holds NodeCode and NodeName.</summary>
		public EquivalentShareProportionData ComputingEquivalentShareProportion(InvestData investData, string fatherFirmCode, string fatherFirmName, DataTable sonFirmRange)
		{
			// Maps firm code to name; a son row carrying the father's code overwrites the father's
			// name with its own.
			Hashtable range = new Hashtable();
			range[fatherFirmCode] = fatherFirmName;
			foreach (DataRow son in sonFirmRange.Rows)
			{
				range[SYDAFENString.ToString(son[FirmSortData.NODECODE])] = SYDAFENString.ToString(son[FirmSortData.NODENAME]);
			}

			// shares[A][B]: A's direct share in B, inside the range.
			Hashtable shares = new Hashtable();
			foreach (DataRow row in investData.Tables[InvestData.INVEST_TABLE].Rows)
			{
				string self = SYDAFENString.ToString(row[InvestData.SELFFIRM_CODE]);
				string other = SYDAFENString.ToString(row[InvestData.OTHERFIRM_CODE]);
				decimal share = ConvertToDecimal(row[InvestData.INVEST_SHARE]);
				// Keeps only links between two firms in the range, dropping self-investment and
				// zero or negative shares, so every chain runs over positive links.
				if (!range.ContainsKey(self) || !range.ContainsKey(other) || self == other || share <= 0)
					continue;
				// If two rows name the same pair, the later row's share replaces the earlier one.
				if (shares[self] == null)
					shares[self] = new Hashtable();
				((Hashtable)shares[self])[other] = share;
			}

			EquivalentShareProportionData result = new EquivalentShareProportionData();
			DataTable table = result.Tables[EquivalentShareProportionData.EQUIVALENTSHAREPROPORTION_TABLENAME];
			foreach (DataRow son in sonFirmRange.Rows)
			{
				string sonCode = SYDAFENString.ToString(son[FirmSortData.NODECODE]);
				// The father firm gets no row of its own, even when it appears in sonFirmRange.
				if (sonCode == fatherFirmCode)
					continue;
				DataRow row = table.NewRow();
				row[EquivalentShareProportionData.SELFFIRMCODE] = fatherFirmCode;
				row[EquivalentShareProportionData.SELFFIRMNAME] = fatherFirmName;
				row[EquivalentShareProportionData.OTHERFIRMCODE] = sonCode;
				row[EquivalentShareProportionData.OTHERFIRMNAME] = range[sonCode];
				// Each son starts with a fresh, empty visited list.
				row[EquivalentShareProportionData.SHAREPROPORTION] = ChainShare(shares, fatherFirmCode, sonCode, new ArrayList());
				table.Rows.Add(row);
			}
			return result;
		}

		// Sum over the chains from one firm to another that pass no firm twice.
		private decimal ChainShare(Hashtable shares, string from, string to, ArrayList visited)
		{
			// Example: F holds 0.6 of A and 0.1 of B, and A holds 0.5 of B. ChainShare(F,B) adds
			// the direct 0.1, then 0.6 times ChainShare(A,B)=0.5, giving 0.1+0.3=0.4.
			Hashtable direct = (Hashtable)shares[from];
			// A firm with no recorded investments ends any chain through it with 0, and is not
			// marked visited.
			if (direct == null)
				return 0;
			// The firm stays marked while its investees are explored, so a cycle such as A to B to
			// A stops instead of recursing without end.
			visited.Add(from);
			decimal total = 0;
			foreach (DictionaryEntry entry in direct)
			{
				string next = (string)entry.Key;
				// Reaching the target ends the chain there; the target's own investments are not
				// followed.
				if (next == to)
					total += (decimal)entry.Value;
				else if (!visited.Contains(next))
					total += (decimal)entry.Value * ChainShare(shares, next, to, visited);
			}
			// Unmarking lets another branch pass through this firm on a different chain, e.g. both
			// F to A to C to B and F to C to B.
			visited.Remove(from);
			return total;
		}
		#endregion

		#region 投资数据
		/// <summary>
		/// 压缩投资数据: one row per investor and investee, the larger share kept; rows without both
		/// firm codes, investing in themselves, or with no share are left out.
		/// </summary>
		public InvestData CompressInvestData(InvestData investData)
		{
			InvestData compressed = new InvestData();
			DataTable target = compressed.Tables[InvestData.INVEST_TABLE];
			Hashtable kept = new Hashtable();
			foreach (DataRow row in investData.Tables[InvestData.INVEST_TABLE].Rows)
			{
				// Reading fields of a deleted row throws, so such rows are skipped.
				if (row.RowState == DataRowState.Deleted)
					continue;
				string self = SYDAFENString.ToString(row[InvestData.SELFFIRM_CODE]);
				string other = SYDAFENString.ToString(row[InvestData.OTHERFIRM_CODE]);
				decimal share = ConvertToDecimal(row[InvestData.INVEST_SHARE]);
				if (self.Length == 0 || other.Length == 0 || self == other || share <= 0)
					continue;
				// The newline separator keeps pairs like "AB","C" and "A","BC" from sharing a key.
				string key = self + "\n" + other;
				DataRow existing = (DataRow)kept[key];
				if (existing == null)
				{
					// ImportRow copies the row into the new table, so later ItemArray writes touch
					// only the copy; that copy, the last row of target, is stored under the key.
					target.ImportRow(row);
					kept[key] = target.Rows[target.Rows.Count - 1];
				}
				else if (ConvertToDecimal(existing[InvestData.INVEST_SHARE]) < share)
				{
					existing.ItemArray = row.ItemArray;
				}
			}
			// Leaves every kept row Unchanged, whatever state it was imported with.
			compressed.AcceptChanges();
			return compressed;
		}

		/// <summary>被投资单位向下的投资关系: the rows of data in which the item's investee invests a share above 0.</summary>
		public DataRowView[] GetSonNode(InvestItem item, InvestData data)
		{
			DataView view = new DataView(data.Tables[InvestData.INVEST_TABLE]);
			// Doubling single quotes keeps the code a single string literal inside the filter
			// expression.
			view.RowFilter = "SelfFirmCode='" + item.OtherFirmCode.Replace("'", "''") + "' and InvestShare>0";
			DataRowView[] rows = new DataRowView[view.Count];
			for (int i = 0; i < view.Count; i++)
				rows[i] = view[i];
			return rows;
		}

		/// <summary>Empty, null and DBNull give 0; anything else is read as a decimal.</summary>
		public decimal ConvertToDecimal(object value)
		{
			// Whitespace-only text counts as empty; other non-numeric text makes Convert.ToDecimal
			// throw FormatException.
			if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
				return 0;
			return Convert.ToDecimal(value);
		}
		#endregion

		#region 生成抵销分录
		/// <summary>
		/// 生成抵销分录: for the user's consolidation instance, replaces the automatic vouchers with
		/// the eliminations the arguments ask for: the investments between the joining firms
		/// (QyType: long-term investment and investment income) and the intercompany amounts of
		/// the chosen elimination relations (CASet).
		/// </summary>
		public void Execute()
		{
			// With showErr true this throws when the user has no saved parameters, so Rows[0]
			// below exists.
			ConsolidateWorkParaData workData = BuildConsolidateWorkParaByUserCode(arguments.UserCode, true);
			DataRow work = workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_TABLE].Rows[0];
			int sampleID = SYDAFENString.ToInt(work[ConsolidateWorkParaData.SAMPLE_ID]);
			int instanceID = SYDAFENString.ToInt(work[ConsolidateWorkParaData.INSTANCE_ID]);
			string period = SYDAFENString.ToString(work[ConsolidateWorkParaData.DURING]);

			// Maps each firm allowed on a voucher to the name used in summaries: the father firm
			// plus each joining firm.
			Hashtable range = new Hashtable();
			range[SYDAFENString.ToString(work[ConsolidateWorkParaData.FATHERFIRM_CODE])] = SYDAFENString.ToString(work[ConsolidateWorkParaData.FATHERFIRM_NAME]);
			foreach (DataRow son in workData.Tables[ConsolidateWorkParaData.CONSOLIDATEWORKPARA_SON_TABLE].Rows)
				range[SYDAFENString.ToString(son[ConsolidateWorkParaData.JOINFIRM_CODE])] = SYDAFENString.ToString(son[ConsolidateWorkParaData.JOINFIRM_NAME]);

			using (ReportAccess access = new ReportAccess(accConnStr))
			{
				// Investment vouchers are built only for a non-empty QyType; LongTermInvest and
				// InvestIncome then choose which lines are written.
				if (arguments.QyType != null && arguments.QyType.Length > 0)
					GenerateInvestVouchers(CompressInvestData(access.GetPeriodInvestData(sampleID.ToString(), period, REPORTSTATE_AUDITED)), range, instanceID);
			}
			if (arguments.CASet != null && arguments.CASet.Length > 0)
			{
				TradeData tradeData;
				using (ReportAccess access = new ReportAccess(accConnStr))
				{
					tradeData = access.GetPeriodTradeData(sampleID.ToString(), period, REPORTSTATE_AUDITED);
				}
				BalanceDealRuleData rules;
				using (BalanceDealRuleAccess access = new BalanceDealRuleAccess(accConnStr))
				{
					// Rules are read once and shared by all relations in CASet.
					rules = access.GetBalanceDealRuleDataBySampleAndInstanceID(sampleID, instanceID, arguments.FirmCode);
				}
				// Blank entries in the comma-separated ID list are skipped; a non-numeric ID makes
				// int.Parse throw before anything is saved.
				foreach (string relationID in arguments.CASet.Split(','))
				{
					if (relationID.Trim().Length == 0)
						continue;
					EliminationRelateData relation;
					using (EliminationRelateAccess access = new EliminationRelateAccess(arguments.FirmCode, accConnStr))
					{
						relation = access.GetEliminationRelateByID(int.Parse(relationID.Trim()));
					}
					// An ID with no relation row produces no vouchers.
					if (relation.Tables[EliminationRelateData.ELIMINATIONRELATE_TABLE].Rows.Count > 0)
						GenerateTradeVouchers(relation.Tables[EliminationRelateData.ELIMINATIONRELATE_TABLE].Rows[0], tradeData, rules, range, instanceID);
				}
			}
			// Saving happens once, after both kinds of voucher are built, so an exception earlier
			// writes nothing.
			SaveToDb(sampleID, instanceID);
		}

		/// <summary>
		/// One voucher per investment between two firms of the range: the investment is taken out
		/// of long-term investment against the investee's opening undistributed profit, and the
		/// investment income against net profit.
		/// </summary>
		internal void GenerateInvestVouchers(InvestData investData, Hashtable range, int instanceID)
		{
			foreach (DataRow row in investData.Tables[InvestData.INVEST_TABLE].Rows)
			{
				string self = SYDAFENString.ToString(row[InvestData.SELFFIRM_CODE]);
				string other = SYDAFENString.ToString(row[InvestData.OTHERFIRM_CODE]);
				// Investor and investee must both be in range, in either role, father or joining
				// firm.
				if (!range.ContainsKey(self) || !range.ContainsKey(other))
					continue;
				string otherName = SYDAFENString.ToString(range[other]);
				string summary = SYDAFENString.ToString(range[self]) + "对" + otherName + "的投资抵销";
				// A voucher is made for every such row, even when both flags are off or the
				// amounts are zero; SaveToDb drops those without lines.
				DataRow voucher = CreateVoucher(instanceID, 0);
				int voucherID = (int)voucher[EliminationVoucherData.ELIMINATIONVOUCHERID];
				if (arguments.LongTermInvest)
				{
					// Example: a value of 1000 with 200 devaluation gives 800 in DebtorMoney on
					// 2004 and in LenderMoney on 1006, both naming the investee.
					decimal invest = ConvertToDecimal(row[InvestData.INVEST_VALUE]) - ConvertToDecimal(row[InvestData.INVEST_DEVALUE_ARRANGED]);
					CreateVoucherItem(voucherID, invest, 0, QCWFPLRCODE, summary, other, otherName);
					CreateVoucherItem(voucherID, 0, invest, CQGQTZCODE, summary, other, otherName);
				}
				if (arguments.InvestIncome)
				{
					decimal income = ConvertToDecimal(row[InvestData.INVEST_INCOME]);
					CreateVoucherItem(voucherID, income, 0, TZSYCODE, summary, other, otherName);
					CreateVoucherItem(voucherID, 0, income, BQJLRCODE, summary, other, otherName);
				}
			}
		}

		/// <summary>
		/// One voucher per pair of firms of the range for a relation: the creditor's debtor item is
		/// credited and the debtor's lender item debited. When the two sides differ, the amount of
		/// the priority firm of the relation's balance rule counts for both; without a rule, the
		/// smaller amount is eliminated and a rule naming the creditor is recorded.
		/// </summary>
		internal void GenerateTradeVouchers(DataRow relation, TradeData tradeData, BalanceDealRuleData rules, Hashtable range, int instanceID)
		{
			int relationID = SYDAFENString.ToInt(relation[EliminationRelateData.ELIMINATIONRELATE_ID]);
			string debtorItem = SYDAFENString.ToString(relation[EliminationRelateData.DEBTORITEM_CODE]);
			string lenderItem = SYDAFENString.ToString(relation[EliminationRelateData.LENDERITEM_CODE]);
			DataTable trade = tradeData.Tables[TradeData.TRADE_TABLE];
			// Each row of the debtor item gives one pair: the creditor is its SelfFirmCode, the
			// debtor its OtherFirmCode.
			foreach (DataRow debtorRow in trade.Select("ItemCode='" + debtorItem.Replace("'", "''") + "'"))
			{
				string creditor = SYDAFENString.ToString(debtorRow[TradeData.SELFFIRM_CODE]);
				string debtor = SYDAFENString.ToString(debtorRow[TradeData.OTHERFIRM_CODE]);
				if (!range.ContainsKey(creditor) || !range.ContainsKey(debtor))
					continue;
				decimal debtorMoney = ConvertToDecimal(debtorRow[TradeData.TRADE_VALUE]);
				decimal lenderMoney = 0;
				// The other side is the debtor's own report of the lender item against the
				// creditor, summed over all matching rows.
				foreach (DataRow lenderRow in trade.Select("ItemCode='" + lenderItem.Replace("'", "''") + "' and SelfFirmCode='" + debtor.Replace("'", "''") + "' and OtherFirmCode='" + creditor.Replace("'", "''") + "'"))
					lenderMoney += ConvertToDecimal(lenderRow[TradeData.TRADE_VALUE]);

				// Example: 500 on the debtor side and 450 on the lender side give 450 by default;
				// a rule naming the creditor gives 500, one naming the debtor gives 450.
				decimal amount = Math.Min(debtorMoney, lenderMoney);
				if (debtorMoney != lenderMoney)
				{
					string priority = PriorityFirm(rules, relationID);
					if (priority == creditor)
						amount = debtorMoney;
					else if (priority == debtor)
						amount = lenderMoney;
					else
						AddBalanceDealRule(relation, instanceID, creditor, SYDAFENString.ToString(range[creditor]));
				}
				string summary = SYDAFENString.ToString(range[creditor]) + "与" + SYDAFENString.ToString(range[debtor]) + "的" + SYDAFENString.ToString(relation[EliminationRelateData.ELIMINATIONRELATE_NAME]) + "抵销";
				DataRow voucher = CreateVoucher(instanceID, relationID);
				int voucherID = (int)voucher[EliminationVoucherData.ELIMINATIONVOUCHERID];
				// The debtor's line carries the amount in DebtorMoney on the lender item and the
				// creditor's in LenderMoney on the debtor item; a zero amount writes neither line,
				// leaving the voucher empty.
				CreateVoucherItem(voucherID, amount, 0, lenderItem, summary, debtor, SYDAFENString.ToString(range[debtor]));
				CreateVoucherItem(voucherID, 0, amount, debtorItem, summary, creditor, SYDAFENString.ToString(range[creditor]));
			}
		}

		private static string PriorityFirm(BalanceDealRuleData rules, int relationID)
		{
			// The first rule with this relation ID decides; an empty string stands for no rule.
			foreach (DataRow rule in rules.Tables[BalanceDealRuleData.BALANCEDEALRULE_TABLE].Rows)
			{
				if (SYDAFENString.ToInt(rule[BalanceDealRuleData.ELIMINATIONRELATEID]) == relationID)
					return SYDAFENString.ToString(rule[BalanceDealRuleData.PRIORITYFIRMCODE]);
			}
			return "";
		}

		private void AddBalanceDealRule(DataRow relation, int instanceID, string firmCode, string firmName)
		{
			DataTable table = balanceDealRuleData.Tables[BalanceDealRuleData.BALANCEDEALRULE_TABLE];
			int relationID = SYDAFENString.ToInt(relation[EliminationRelateData.ELIMINATIONRELATE_ID]);
			// At most one rule per relation is recorded, naming the first creditor met.
			if (table.Select("EliminationRelateID=" + relationID).Length > 0)
				return;
			DataRow rule = table.NewRow();
			rule[BalanceDealRuleData.INSTANCEID] = instanceID;
			rule[BalanceDealRuleData.FIRMCODE] = arguments.FirmCode;
			rule[BalanceDealRuleData.ELIMINATIONRELATEID] = relationID;
			rule[BalanceDealRuleData.ELIMINATIONRELATENAME] = relation[EliminationRelateData.ELIMINATIONRELATE_NAME];
			rule[BalanceDealRuleData.PRIORITYFIRMCODE] = firmCode;
			rule[BalanceDealRuleData.PRIORITYFIRMNAME] = firmName;
			// The relation's balance setting and include flag are copied as text.
			rule[BalanceDealRuleData.BALANCERULE] = SYDAFENString.ToString(relation[EliminationRelateData.BANLANCE_DEAL]);
			rule[BalanceDealRuleData.ISINCLUDE] = SYDAFENString.ToString(relation[EliminationRelateData.ISINCLUDE]);
			table.Rows.Add(rule);
		}

		private DataRow CreateVoucher(int instanceID, int relationID)
		{
			DataRow voucher = voucherData.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].NewRow();
			// Example: the provisional codes run 1, 2, 3 in creation order.
			voucher[EliminationVoucherData.VOUCHERCODE] = voucherCode.ToString();
			voucher[EliminationVoucherData.CONSOLIDATEINSTANCEID] = instanceID;
			voucher[EliminationVoucherData.VOUCHERSORT] = VOUCHERSORT_AUTO;
			voucher[EliminationVoucherData.STATUS] = "T";
			// Today's date as text, e.g. in yyyy-MM-dd form.
			voucher[EliminationVoucherData.DATEFILL] = DateTime.Now.ToString("yyyy-MM-dd");
			voucher[EliminationVoucherData.FILLER] = arguments.UserCode;
			voucher[EliminationVoucherData.FIRMCODE] = arguments.FirmCode;
			voucher[EliminationVoucherData.FIRMNAME] = arguments.FirmName;
			// Investment vouchers pass 0 here; trade vouchers pass their relation ID.
			voucher[EliminationVoucherData.ELIMINATIONRELATEID] = relationID;
			voucherData.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE].Rows.Add(voucher);
			voucherCode++;
			// Callers cast ELIMINATIONVOUCHERID of this row to int to link the lines, so that
			// column must hold an int once the row is added.
			return voucher;
		}

		// A line with no amount on either side is not written.
		private void CreateVoucherItem(int voucherID, decimal debtorMoney, decimal lenderMoney, string itemCode, string summary, string otherFirmCode, string otherFirmName)
		{
			if (debtorMoney == 0 && lenderMoney == 0)
				return;
			DataRow item = voucherData.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE].NewRow();
			item[EliminationVoucherData.ELIMINATIONVOUCHERID] = voucherID;
			// Only the non-zero side is set; the other column keeps its default.
			if (debtorMoney != 0)
				item[EliminationVoucherData.DEBTORMONEY] = Math.Round(debtorMoney, 2).ToString("F2");
			if (lenderMoney != 0)
				item[EliminationVoucherData.LENDERMONEY] = Math.Round(lenderMoney, 2).ToString("F2");
			item[EliminationVoucherData.CONSOLIDATEITEMCODE] = itemCode;
			item[EliminationVoucherData.VOUCHERSUMMARY] = summary;
			item[EliminationVoucherData.OTHERFIRMCODE] = otherFirmCode;
			item[EliminationVoucherData.OTHERFIRMNAME] = otherFirmName;
			voucherData.Tables[EliminationVoucherData.ELIMINATIONVOUCHERITEM_TABLE].Rows.Add(item);
		}

		/// <summary>The vouchers made so far (vouchers without lines are dropped when saving).</summary>
		public EliminationVoucherData VoucherData
		{
			// Returns the live data set itself, with any vouchers not yet saved.
			get { return voucherData; }
		}

		// Vouchers without lines are dropped and the rest numbered 1, 2, 3 before the batch save.
		private void SaveToDb(int sampleID, int instanceID)
		{
			DataTable vouchers = voucherData.Tables[EliminationVoucherData.ELIMINATIONVOUCHER_TABLE];
			for (int index = 0; index < vouchers.Rows.Count; index++)
			{
				DataRow voucher = vouchers.Rows[index];
				// Relations[0] must be the voucher-to-line relation; a voucher with no child line
				// is dropped.
				if (voucher.GetChildRows(voucherData.Relations[0]).Length == 0)
				{
					// Rows added by CreateVoucher are in the Added state, so Delete removes them
					// from Rows at once; index-- makes the loop revisit the row that moved into
					// this slot.
					voucher.Delete();
					index--;
				}
				else
				{
					// Example: vouchers 1, 2 and 3, where 2 has no lines, are saved as 1 and 2.
					voucher[EliminationVoucherData.VOUCHERCODE] = (index + 1).ToString();
				}
			}
			using (EliminationVoucherAccess access = new EliminationVoucherAccess(accConnStr))
			{
				// Both the vouchers and the newly recorded rules go to the batch update, scoped by
				// sample, instance and firm.
				access.UpdateAutoEliminationVoucherByBatch(sampleID, instanceID, arguments.FirmCode, voucherData, balanceDealRuleData);
			}
		}
		#endregion
	}
}
