/*
 * Runs a consolidation through a builder in a fixed order. It builds the summed dataset (or the
 * regulated one when During is set), then fills a debit row and a lender row from the elimination
 * voucher items, then runs the builder's elimination and consolidation steps. Each step takes and
 * returns the dataset held in cnsDataSet. The builder's DraftData and EliminationData must be set
 * before Construct is called.
 */
using System;
using System.Data;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Director.
	/// </summary>
	public class ConsolidateDirector
	{
		DataSet cnsDataSet = null;
		ConsolidateArguments args = null;//optional
		private string accConnStr = string.Empty;

		public ConsolidateDirector(ConsolidateArguments args, string cnn )
		{
			this.args = args;
			accConnStr = cnn;
		}

		public DataSet Construct(ConsolidateBuilder builder)
		{
			try
			{
        // An empty During selects the normal sum. Any other value casts the builder to
        // ConcreteBuilder, so a builder of another type throws InvalidCastException here.
        if (args.During == string.Empty)
          cnsDataSet = builder.BuildSum(args);
        else
          cnsDataSet = ((ConcreteBuilder)builder).BuildRegualte(args);
			
				//deal with consolidate data of eliminate items
				DefineDraftData defDataSet = builder.DraftData;
				EliminationVoucherData elmDataSet = builder.EliminationData;
				// This must come after the sum step, because it appends to the table that step
				// left in cnsDataSet.
				FillEliminationData(defDataSet, elmDataSet);

				cnsDataSet = builder.BuildElimination(args, cnsDataSet);			
				//deal with consolidate data of Consolidation items
				cnsDataSet = builder.BuildConsolidation(args, cnsDataSet);
				return cnsDataSet;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

	
		private bool FillEliminationData(DefineDraftData defDataSet, EliminationVoucherData elmDataSet)
		{
			try
			{
				//创建抵消类型的记录对象，并添加到将要存储的DataTable中
				//row1
				DataRow debitRow = cnsDataSet.Tables[0].NewRow();
				DataRow lenderRow = cnsDataSet.Tables[0].NewRow();

				// Both rows are added to table 0 before they are filled, so later writes show up
				// in the table. If the sum step left exactly one row, these become rows 1 and 2,
				// which RestoreConsolidate stamps ElimDebit and ElimLoan.
				cnsDataSet.Tables[0].Rows.Add(debitRow);
				cnsDataSet.Tables[0].Rows.Add(lenderRow);

				string draftColAliasName = string.Empty;
				string coldColName = string.Empty;
				DataRow[] rows;
				//遍历跟抵消分录相关的草案节点，将具体的数值导入到数据集中去
				foreach(DataRow eliminationItem in elmDataSet.Tables["EliminationVoucherItem"].Rows)
				{
					// Single quotes in the item code are doubled so the code stays one string
					// literal in the Select filter. One item can feed several AliasName columns.
					rows = defDataSet.Tables["DraftDefine"].Select("ColidateItemCode = '" + 
						            eliminationItem["ConsolidateItemCode"].ToString().Replace("'", "''") + "'");
					foreach(DataRow draftRow in rows)
					{
						draftColAliasName = draftRow["AliasName"].ToString();
						// Amounts add up per AliasName column. Two items mapped to alias A1 with
						// DebtorMoney 100 and 50 leave 100 after the first item, then 150 as a
						// double.
						if(debitRow[draftColAliasName] == System.DBNull.Value)
						{
							debitRow[draftColAliasName] = eliminationItem["DebtorMoney"];
						}
						else
						{
							debitRow[draftColAliasName] = 
								double.Parse(debitRow[draftColAliasName].ToString()) + 
											  double.Parse(eliminationItem["DebtorMoney"].ToString());
						}

						if(lenderRow[draftColAliasName] == System.DBNull.Value)
						{
							lenderRow[draftColAliasName] = eliminationItem["LenderMoney"];
						}
						else
						{
							lenderRow[draftColAliasName] = 
								double.Parse(lenderRow[draftColAliasName].ToString()) + 
								double.Parse(eliminationItem["LenderMoney"].ToString());
						}
					}
				}
				return false;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public ConsolidateArguments Arguments
		{
			get
			{
				return args;
			}
			set
			{
				args = value;
			}
		}
	}
}
