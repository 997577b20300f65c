using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Resources;
using System.Globalization;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Draft 的摘要说明。
	/// </summary>
	public class Draft : RuleBase
	{
		/// <summary>
		/// All the builder methods below share this field and it is never cleared, so each
		/// GetDraftXmlData call on the same instance appends after the output of earlier calls.
		/// </summary>
		StringBuilder xmlData= new StringBuilder(10000);
		private ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public Draft(string accConnStr) : base(accConnStr)
		{
		}


		///<summary>
		///取出要上报的数据
		///<summary>
		///<param name="args">参数体</param>
		public StringBuilder GetDraftXmlData(ConsolidateArguments args,DraftTypeEnum type)
		{
			string[] versions = null;

			// The order is sum, elimination debit, elimination lender, consolidation, and
			// versions[0] is the one checked below. A non-empty During uses fixed codes instead of
			// category-based ones.
			if(args.During==string.Empty)
				versions=new string[]{VersionHelper.GetVersion(args.CategoryID,(VersionEnum)Enum.Parse(typeof(VersionEnum), "Sum")),
										VersionHelper.GetVersion(args.CategoryID,(VersionEnum)Enum.Parse(typeof(VersionEnum), "ElimDebit")),
										VersionHelper.GetVersion(args.CategoryID,(VersionEnum)Enum.Parse(typeof(VersionEnum), "ElimLoan")),
										VersionHelper.GetVersion(args.CategoryID,(VersionEnum)Enum.Parse(typeof(VersionEnum), "Consolidation"))};
			else
				versions=new string[]{"4","2","3","1"};

			// This is disposed in the finally block. Before any XML is written, it checks that
			// data for versions[0] exists for the firm, period and sample, and otherwise
			// NotDoneConsolidation is thrown.
			ReportAccess rule = new ReportAccess(GetAccConnStr());
			System.Data.DataSet ds;

			try
			{
				//判断下列报并是否做过合并
				if(!rule.HasGetConsolidateData(args.DealFirmCode, args.FisPeriod, args.SampleID.ToString(),versions[0]))
					throw new NotDoneConsolidation(resMgr.GetString("Consolidation.NotDoneConsolidation"));
			
			
				//根据类型取要上报的数据
				//补充流程
				if(type == DraftTypeEnum.Simple)
				{
					//根据表样ID，找出要上报表的数据
					if (args.During==string.Empty)
						ds=  rule.GetSimpleTableData(args.DealFirmCode, args.FisPeriod,args.SampleID.ToString(),versions);
					else
						ds=  rule.GetRegulateTableData(args.DealFirmCode, args.FisPeriod,args.SampleID.ToString(),versions);

					xmlData = BuildXmlData(args ,ds);
				}
					//上报处理
				else if(type == DraftTypeEnum.Complete)
				{
					//根据表样ID，找出要上报表的数据
					try
					{
						// Complete also passes JoinFirmInfo, while Simple picks regulated or
						// simple table data depending on During.
						ds = rule.GetDraftData(args.DealFirmCode, args.FisPeriod,args.SampleID.ToString(),versions,args.JoinFirmInfo);
						//写XML文件
						xmlData = BuildXmlData(args, ds);
					}
					catch(ConsolidateAttribNotDefined e)
					{
						throw e;
					}
					catch(Exception e)
					{
						throw e;
					}
				}
			}
			finally
			{
				if(rule!= null) rule.Dispose();
			}
			// A type other than Simple or Complete skips both branches and returns the builder
			// unchanged.
			return xmlData;
		}
	
		///<summary>
		///根据参数体,数据集来生成XML文件
		///<summary>
		///<param name="args">参数对象</param>
		///<param name="dtb">数据集</param>
		private StringBuilder BuildXmlData(ConsolidateArguments args, System.Data.DataSet cnsDataSet)
		{	
			xmlData.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
			xmlData.Append("<CosolidationTable xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" >\n");

			//为简单的XML文档建立
			BuildTableSet(args, cnsDataSet);

			xmlData.Append("</CosolidationTable>\n");

			return xmlData;
		}	

	

		///<summary>
		///为简单的XML文档建立TableSet节点
		///<summary>
		///<param name="args">参数体</param>
		///<param name="dtb">数据集</param>
		private void BuildTableSet(ConsolidateArguments args, System.Data.DataSet cnsDataSet)
		{
			// Table names are collected from the draft definition, collapsing only consecutive
			// repeats. SName values A, A, B, A give A, B, A, so the rows are expected to arrive
			// grouped by SName.
			string tmpStr = string.Empty;
			ArrayList tableNameList =new ArrayList();
			DataRow row;
			DefineDraftData	DefineData=GetDraftData(args.SampleID);
			IEnumerator myEnumerator=DefineData.Tables[0].Rows.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				row = myEnumerator.Current as DataRow;
				if(tmpStr != row["SName"].ToString())
				{
					tableNameList.Add(row["SName"].ToString());
					tmpStr = row["SName"].ToString();
				}				
			}

			// 建立table表
      IEnumerator number = tableNameList.GetEnumerator();
      // Sheet numbers start at 1, so the k-th table name reads cnsDataSet.Tables[k]. The dataset
      // therefore needs one more table than there are names, and Tables[0] is not read.
      int i = 1;
      while(number.MoveNext())
      {
        BuileTable(number.Current.ToString(), args,cnsDataSet,i,DefineData);
        i ++;
      }
    }//private void BuildTableSet 

    /// <summary>
    /// 建立单个表
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="args"></param>
    /// <param name="cnsDataSet"></param>
    /// <param name="sheetNum"></param>
    /// <param name="draftData"></param>
    private void BuileTable(string tableName ,ConsolidateArguments args, 
      System.Data.DataSet cnsDataSet,int sheetNum ,DefineDraftData draftData)
    {
      double cellValue = double.MinValue;

      // 设置数字格式 四舍五入保留两下数
      string cultureName = CultureInfo.CurrentCulture.Name;
      CultureInfo ci = CultureInfo.CreateSpecificCulture(cultureName);
      NumberFormatInfo numinfo = ci.NumberFormat;

      // 按表名找出所有草案节点
      DataRow[] rows = draftData.Tables["DraftDefine"].Select("SName = '" + 
        (tableName == null ? null : tableName.Replace("'", "''")) + "'");
      xmlData.Append("\t\t<T N=\"" + tableName +"\">\n");
      for(int i = 0; i < rows.Length; i ++)
      {
        // Only items with ShowType Y, in either case, are written, and only when the sheet has
        // rows. A sheet with one to three rows throws on the row indexing below.
        if(rows[i]["ShowType"].ToString().ToUpper() == "Y")
        {
          if(cnsDataSet.Tables[sheetNum].Rows.Count > 0)
          {
            // 判断数据集中是否为空，即必须做过合并操作
            xmlData.Append("\t\t\t<I N=\"" + rows[i]["DraftItemName"].ToString() + "\"");
            string colName = rows[i]["AliasName"].ToString();

            // Rows 0 to 3 give attributes S, D, L and C in that order. DBNull counts as 0, and
            // values use the current culture's "n" format, so 1234.5 becomes 1,234.50 under en-US.
            // A result of exactly 0.00 is written as an empty attribute.
            cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[0])[colName] 
              is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[0])[colName]);

            // 取得小数点后两位的数据完整性
            xmlData.Append(" S=\"" + (cellValue.ToString("n" ,numinfo)=="0.00"? "" :
              cellValue.ToString("n" ,numinfo)) + "\"");
            cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[1])[colName]
              is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[1])[colName]);
            xmlData.Append(" D=\"" + (cellValue.ToString("n" ,numinfo)=="0.00"? "" :
              cellValue.ToString("n" ,numinfo)) + "\"");
            cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[2])[colName] 
              is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[2])[colName]);
            xmlData.Append(" L=\"" + (cellValue.ToString("n" ,numinfo)=="0.00"? "" :
              cellValue.ToString("n" ,numinfo)) + "\"");
            cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[3])[colName] 
              is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[3])[colName]);
            xmlData.Append(" C=\"" + (cellValue.ToString("n" ,numinfo)=="0.00"? "" :
              cellValue.ToString("n" ,numinfo)) + "\"");

            // 使用"|"是为了在Web页面中使用Split方法时有非空值
            xmlData.Append(" F=\"");
            int j;
            // F joins rows 4 through the last with "|" and no trailing separator. Seven rows give
            // "a|b|c" from rows 4, 5 and 6; four rows leave F empty.
            for(j = 4; j < cnsDataSet.Tables[sheetNum].Rows.Count - 1; j ++)
            {
              cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[j])[colName]
                is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[j])[colName]);  
              xmlData.Append((cellValue.ToString("n" ,numinfo)== "0.00"? "" :
                cellValue.ToString("n" ,numinfo)) + "|");
            }
            // With exactly five rows the loop does not run and the row at index 4 is written
            // here as the only per-firm value.
            if(j < cnsDataSet.Tables[sheetNum].Rows.Count)
            {
              cellValue = Convert.ToDouble((cnsDataSet.Tables[sheetNum].Rows[j])[colName]
                is System.DBNull ? 0 : (cnsDataSet.Tables[sheetNum].Rows[j])[colName]);
              xmlData.Append((cellValue.ToString("n" ,numinfo)== "0.00"? "" :
                cellValue.ToString("n" ,numinfo)));
            }
            xmlData.Append("\">");
            xmlData.Append("\t\t\t</I>\n");
          }
        }
      }
      xmlData.Append("\t\t</T>\n");
    }
		///<summary>
		///取草案数据集
		///<summary>
		///<param name="args">参数对象</param>
		private DefineDraftData GetDraftData(int sampleID)
		{
			// This uses the variant without consolidate items, while Consolidation.GetDraftData
			// calls GetHasDefinedDraftDataBySampleID.
			using(DefineDraftAccess rule = new DefineDraftAccess(GetAccConnStr()))
			{
				return rule.GetDraftDataExceptConsolidateItemBySampleID(sampleID);
			}
		}
	}
}
