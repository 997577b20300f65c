/*
 * Loads the draft definitions and elimination voucher sums a consolidation needs, and saves
 * consolidated datasets through Report. RestoreConsolidate tags each of the five result rows of a
 * run with its version and saves them. UpdateConsolidateReportData instead turns a posted XML
 * document into a one-row dataset and saves that.
 */
using System;
using System.Data;
using System.Xml;
using System.Resources;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.GenerateEliminationItem;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Consolidation.
	/// </summary>
	public class Consolidation : RuleBase
	{
		public Consolidation(string accConnStr) : base (accConnStr)
		{
		}

		public DefineDraftData GetDraftData(int sampleID)
		{
			using(DefineDraftAccess rule = new DefineDraftAccess(GetAccConnStr()))
			{
				return rule.GetHasDefinedDraftDataBySampleID(sampleID);
			}
		}

		/// <summary>
		/// 获取抵消分录的结果集
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="instanceID"></param>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		public EliminationVoucherData GetEliminateData(int sampleID, int instanceID, string firmCode)
		{
			using(EliminationVoucherAccess rule = new EliminationVoucherAccess(GetAccConnStr()))
			{
				return rule.GetVoucherSumDataForConsolidationByInstance(sampleID, instanceID, firmCode);
			}
		}

		public bool RestoreConsolidate(ConsolidateArguments args, DataSet cnsDataSet)
		{
			try
			{
				//为DataTable增加version ＋公司编码
				DataColumn versionCol = new DataColumn("Version", typeof(string));
				// This adds the Version column to table 0, so the table must not already have one.
				// Calling the method twice on the same dataset throws DuplicateNameException.
				cnsDataSet.Tables[0].Columns.Add(versionCol);
				//根据During字段来判断是普通合并还是调整期合并
				if(args.During == string.Empty)
				{
					// Rows 0 to 4 are taken as Sum, ElimDebit, ElimLoan, Consolidation and Adjust,
					// so table 0 needs at least five rows in that order. VersionHelper maps each
					// of them to a version for the category.
					cnsDataSet.Tables[0].Rows[0]["Version"] = VersionHelper.GetVersion(args.CategoryID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "Sum"));
					cnsDataSet.Tables[0].Rows[1]["Version"] = VersionHelper.GetVersion(args.CategoryID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "ElimDebit"));
					cnsDataSet.Tables[0].Rows[2]["Version"] = VersionHelper.GetVersion(args.CategoryID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "ElimLoan"));
					cnsDataSet.Tables[0].Rows[3]["Version"] = VersionHelper.GetVersion(args.CategoryID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "Consolidation"));
					cnsDataSet.Tables[0].Rows[4]["Version"] = VersionHelper.GetVersion(args.CategoryID, (VersionEnum)Enum.Parse(typeof(VersionEnum), "Adjust"));					
				}
				else
				{
					// When During is set, the rows get fixed version codes in the same row order
					// instead of category-based ones.
					cnsDataSet.Tables[0].Rows[0]["Version"] = "4";
					cnsDataSet.Tables[0].Rows[1]["Version"] = "2";
					cnsDataSet.Tables[0].Rows[2]["Version"] = "3";
					cnsDataSet.Tables[0].Rows[3]["Version"] = "1";
					cnsDataSet.Tables[0].Rows[4]["Version"] = "5";
				}

				Report reportRule = new Report();
				reportRule.SetAccConnStr(GetAccConnStr());
				return reportRule.SaveConsolidateData(args.SampleID.ToString(), cnsDataSet, 
					args.UserCode, args.DealFirmCode, args.ParentFirmCode, args.ParentFirmName, args.FisPeriod , args.InstanceID.ToString() ,args.WorkData );
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public bool UpdateConsolidateReportData(string xmlDataSet, string categoryID, 
			string sampleID, string period, string dealFirmCode)
		{
			// The XML becomes a single row whose Version is "-" plus categoryID, for example "-7"
			// for category 7. That row is saved with the five-argument SaveConsolidateData
			// overload.
			DataSet cnsDataSet = BuildConsolidateDataSet(xmlDataSet, categoryID);
			ConsolidateArguments args = BuildArgsForConsolidateReport(categoryID, sampleID);

			Report reportRule = new Report();
			reportRule.SetAccConnStr(GetAccConnStr());
			return reportRule.SaveConsolidateData( sampleID, cnsDataSet, 
				                             categoryID, dealFirmCode, period);
		}

		private DataSet BuildConsolidateDataSet(string xmlDataSet, string categoryID)
		{
			DataSet cnsDataSet = new DataSet();
			cnsDataSet.Tables.Add(new DataTable());

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlDataSet);
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			//add column "version"
			int totalColCount = 1;
			// There is one slot for Version plus one per child of each table element except its
			// first. Two table elements with 3 and 4 children give 1 + 2 + 3 = 6 values.
			foreach(object tableRow in xmlRoot.ChildNodes)
			{
				XmlElement table = (XmlElement)tableRow;
				totalColCount += table.ChildNodes.Count-1;
			}
			object[] values = new object[totalColCount];
			int valueNo = 0;

			//create cols in CnsDataSet
			//begin at 1 ,avoid row's name
			foreach(object tableRow in xmlRoot.ChildNodes)
			{
				XmlElement table = (XmlElement)tableRow;
				int num = table.ChildNodes.Count;
				// The first child of each table element is skipped because it holds the row's
				// name. The other child names become decimal columns, and they must be unique
				// across all table elements or Columns.Add throws DuplicateNameException.
				for(int i = 1; i < num; i++)
				{
					string colName = table.ChildNodes[i].Name;
					string ss=table.ChildNodes[i].InnerXml;
					cnsDataSet.Tables[0].Columns.Add(new DataColumn(colName, typeof(decimal)));
					// The values stay InnerXml strings here; the DataTable converts them to
					// decimal when the row is added.
					values[valueNo] = table.ChildNodes[i].InnerXml;
					valueNo++;
				}
			}
			//add column 'version'
			DataColumn versionCol = new DataColumn("Version", typeof(string));
			cnsDataSet.Tables[0].Columns.Add(versionCol);
			values[valueNo] = "-" + categoryID;
			cnsDataSet.Tables[0].Rows.Add(values);
			return cnsDataSet;
		}

		private ConsolidateArguments BuildArgsForConsolidateReport(string categoryID, string sampleID)
		{
			return new ConsolidateArguments();
		}
	}
}
