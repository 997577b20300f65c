using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using log4net.Config;
using System.Collections;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.GenerateEliminationItem;


namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// Summary description for ReportSystem.
	/// </summary>
	public class ReportSystem : SystemBase
	{
		/// <summary>
		/// information:datestamp not consistent
		/// </summary>
		private const long ReportStampError = 4001;

        /// <summary>
        /// ReportSystem
        /// </summary>
        /// <param name="AccConnStr"></param>
		public ReportSystem(string AccConnStr):base(AccConnStr)
		{
		}

		/// <summary>
		/// 查询数据到web_client,在同一时间点有效
		/// </summary>
		/// <param name="surfaceID"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
        public string RetrieveSampleData(string surfaceID, string sampleID) 
		{
			// Concatenates the sheet XML for the requested surface and, for consolidation samples,
			// the four incident tables taken from the version "0" surface with the same firm and
			// period. It then rewrites that surface's ID tags to the requested one, so the client
			// sees one ID throughout.
			String RetXml = "";
			// get the origin table contents
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				RetXml = server.GetSampleData(surfaceID, sampleID);
			}

			//get the consolidate table contents
			string conSurfaceID = "";
			SurfaceData conSurfaceData = new SurfaceData();

			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// Reads the requested surface row to learn its reporting firm and its period
				// (TypeValue), which locate the version "0" surface below.
				conSurfaceData = server.GetSurfaceData(sampleID, surfaceID);
			}

			// When the requested surface is not found, conSurfaceID stays "", the incident queries
			// below run with an empty surface ID, and the final Replace searches for
			// "<SurfaceID></SurfaceID>".
			if(conSurfaceData.Tables[0].Rows.Count > 0)
			{
				string conReportFirmCode = SYDAFENString.ToString(conSurfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]);
				string conTypeValue = SYDAFENString.ToString(conSurfaceData.Tables["Surface"].Rows[0]["TypeValue"]);

				SurfaceData conSurfaceData2 = new SurfaceData();

				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					// Version "0" selects the base report for the same firm and period; if no row
					// matches, Rows[0] on the next line throws.
					conSurfaceData2 = server.GetSurfaceData(sampleID, conReportFirmCode,conTypeValue,"0");
				}

				conSurfaceID=SYDAFENString.ToString(conSurfaceData2.Tables["Surface"].Rows[0]["SurfaceID"]);
			}

			// Non-consolidation samples return the sheet XML alone; IsCons opens its own
			// connection for the check.
			if(IsCons(sampleID))
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					// Incident tables come from conSurfaceID, not from the requested surfaceID, so
					// every version reads the base report's trade, sell, invest and ready-rate
					// data.
					RetXml += server.GetTradeData(sampleID, conSurfaceID).GetXml();
				}

				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					RetXml += server.GetSellData(sampleID, conSurfaceID).GetXml();
				}

				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					RetXml += server.GetInvestData(sampleID, conSurfaceID).GetXml();
				}

				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					RetXml += server.GetReadyRateData(sampleID, conSurfaceID).GetXml();
				}
			}
            // Example: requested surface 12 whose base surface is 7 turns every
            // "<SurfaceID>7</SurfaceID>" in the concatenated XML into "<SurfaceID>12</SurfaceID>".
            RetXml = RetXml.Replace("<SurfaceID>"+conSurfaceID+"</SurfaceID>","<SurfaceID>"+surfaceID+"</SurfaceID>");
			return RetXml;
		}

		/// <summary>
		/// 按公司代码和报表期间检索样表数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="retrievableFirmCode"></param>
		/// <param name="period"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public string RetrieveSampleData(string sampleID,string retrievableFirmCode,string period,string version)
		{
			string RetXml="";
			// The period is split on '-' and the third part is zero-padded when it has one digit,
			// so "YYYY-MM-5" becomes "YYYY-MM-05" before the lookup; a period with fewer than
			// three parts makes tempperiod[2] throw.
			string[] tempperiod=period.Split(System.Convert.ToChar("-"));
			if(tempperiod[2].Length == 1)
			{
                tempperiod[2] = "0" + tempperiod[2];
				period = tempperiod[0]+"-"+tempperiod[1]+"-"+tempperiod[2];
			}

			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// The normalized period, firm and version select the report; the XML from the data
				// layer is returned unchanged.
				RetXml = server.GetSampleDataByPeriodAndFirmCode(sampleID,retrievableFirmCode,period,version);
			}
			
			return RetXml;

		}

        /// <summary>
        /// RetrieveSampleDataXML
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="retrievableFirmCode"></param>
        /// <param name="period"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public string RetrieveSampleDataXML(string sampleID, string retrievableFirmCode, string period, string version)
        {
            // Same period normalization as the four-argument RetrieveSampleData, followed by the
            // same data-layer call, so both methods return the same XML for the same input.
            string[] tempperiod = period.Split(System.Convert.ToChar("-"));
            string RetXml = "";
            if (tempperiod[2].Length == 1)
            {
                tempperiod[2] = "0" + tempperiod[2];
                period = tempperiod[0] + "-" + tempperiod[1] + "-" + tempperiod[2];
            }

            using (ReportAccess server = new ReportAccess(GetAccConnStr()))
            {
                RetXml = server.GetSampleDataByPeriodAndFirmCode(sampleID, retrievableFirmCode, period, version);
            }

            return RetXml;

        }

		/// <summary>
		/// 根据样表ID、公司代码和报表期间检索报表SurfaceID
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public string RetrieveSurfaceID(int sampleID,string firmCode,string period, string version)
		{
			// Returns the first matching SurfaceID as a string, or "" when no surface exists.
			// Callers such as DealClientData and GetReportDataForClient test for "" to tell a new
			// report from an existing one.
			string surfaceID="";
			SurfaceData surfaceData = new SurfaceData();
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// The integer sample ID is converted to a string because the data layer takes
				// string keys.
				surfaceData = server.GetSurfaceData(SYDAFENString.ToString(sampleID),firmCode,period, version);
			}
			if(surfaceData.Tables[0].Rows.Count > 0)
			{
				surfaceID=SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["SurfaceID"]);
			}
			return surfaceID;
		}

		/// <summary>
		/// 根据样表ID、公司代码和报表期间检索交易信息数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public TradeData RetrieveTradeData(int sampleID,string firmCode,string period)
		{
			string surfaceID="";
			// Only the version "0" surface is consulted; if none exists, an empty typed TradeData
			// is returned instead of null, so callers can call GetXml on it without a null check.
			surfaceID = RetrieveSurfaceID(sampleID,firmCode,period, "0");
			TradeData tradeData = new TradeData();
			if(!surfaceID.Equals(""))
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					tradeData = server.GetTradeData(SYDAFENString.ToString(sampleID),surfaceID);
				}
			}
			return tradeData;
		}

		/// <summary>
		/// 根据样表ID、公司代码和报表期间检索资产变卖数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public SellData RetrieveSellData(int sampleID,string firmCode,string period)
		{
			string surfaceID="";
            // Same lookup pattern as RetrieveTradeData: version "0" surface, or an empty SellData
            // when there is none.
            surfaceID = RetrieveSurfaceID(sampleID, firmCode, period, "0");
			SellData sellData = new SellData();
			if(!surfaceID.Equals(""))
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					sellData = server.GetSellData(SYDAFENString.ToString(sampleID),surfaceID);
				}
			}
			return sellData;
		}

		/// <summary>
		/// 根据样表ID、公司代码和报表期间检索投资数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public InvestData RetrieveInvestData(int sampleID,string firmCode,string period)
		{
			string surfaceID="";
			// Same lookup pattern as RetrieveTradeData, returning an empty InvestData when no
			// version "0" surface exists.
			surfaceID = RetrieveSurfaceID(sampleID,firmCode,period, "0");
			InvestData investData = new InvestData();
			if(!surfaceID.Equals(""))
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					investData = server.GetInvestData(SYDAFENString.ToString(sampleID),surfaceID);
				}
			}
			return investData;
		}

		/// <summary>
		/// 根据样表ID、公司代码和报表期间检索股权比率数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public ReadyRateData RetrieveReadyRateData(int sampleID,string firmCode,string period)
		{
			string surfaceID="";
			// Same lookup pattern as RetrieveTradeData, returning an empty ReadyRateData when no
			// version "0" surface exists.
			surfaceID = RetrieveSurfaceID(sampleID,firmCode,period, "0");
			ReadyRateData readyRateData = new ReadyRateData();
			if(!surfaceID.Equals(""))
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					readyRateData = server.GetReadyRateData(SYDAFENString.ToString(sampleID),surfaceID);
				}
			}
            return readyRateData;
		}

		/// <summary>
		/// retrieve SurfaceData
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		public string RetrieveSurfaceData(string sampleID,string surfaceID)
		{
			string RetXml="";
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// Returns the surface row set as XML, including its DataSet wrapper element;
				// GetReportDataForClient strips that wrapper afterwards.
				RetXml = server.GetSurfaceData(sampleID,surfaceID).GetXml();
			}
			return RetXml;
		}

		/// <summary>
		/// RetrievePeriod
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		public string RetrievePeriod(string sampleID,string surfaceID)
		{
			SurfaceData surfaceData = new SurfaceData();
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				surfaceData = server.GetSurfaceData(sampleID,surfaceID);
			}
            // TypeValue holds the report period; when the surface does not exist, Rows[0] throws
            // instead of returning an empty string.
            return Convert.ToString(surfaceData.Tables["Surface"].Rows[0]["TypeValue"]);
		}
		/// <summary>
		/// RetrieveProcessStamp
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		public string RetrieveProcessStamp(string sampleID,string surfaceID)
		{
			string processStamp="";
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// The stamp is returned as the data layer gives it.
				processStamp = server.GetProcessStamp(sampleID,surfaceID);
			}
            return processStamp;
		}
		
		/// <summary>
		/// Asks the sample attributes whether the sample is a consolidation sample, converting the
		/// string ID with SYDAFENString.ToInt. Each call opens a new connection, and the create,
		/// modify and retrieve paths each call it once per request.
		/// </summary>
		public bool IsCons(string sampleID)
		{
			bool cons = false;
			using(SampleAttribAccess sampleServer = new SampleAttribAccess(GetAccConnStr()))
			{
				cons = sampleServer.IsConsolidationSample(SYDAFENString.ToInt(sampleID));
			}
            return cons;
		}

		/// <summary>
		/// RetrieveFirmList
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="firmCode"></param>
		/// <param name="state">0: 查询出所有公司，且不改变公司状态，1：查出所有公司，改变公司状态，2：查出本期内已存报表数据的公司，且不改变公司状态</param>
		/// <returns></returns>
		public ReportFirmListData RetrieveFirmList(string sampleID,string surfaceID,string firmCode, int state)
		{
			// Builds the list of every company from FirmSystem.GetAllFirms (code from cComCode,
			// short name from cComAbbName) and drops the row for firmCode. By state it then
			// returns that list (0), the list with states set by CompareData against the firms
			// holding data for the period (1), or just the period's firms (2); any other state
			// returns null.
			ReportFirmListData firmData=new ReportFirmListData();
			ReportFirmListData firmData2 = new ReportFirmListData();

			DataTable firmTable=firmData.Tables["ReportFirmList"];

			FirmData formalData=new FirmData();
			FirmSystem fs=new FirmSystem(GetAccConnStr());
			formalData=fs.GetAllFirms();

			DataTable formalTable=formalData.Tables["Company"];

            for (int i = 0; i<formalTable.Rows.Count; i++)
			{
				DataRow dr=firmTable.NewRow();
				dr["ReportFirmCode"]=formalTable.Rows[i]["cComCode"];
				dr["ReportFirmName"]=formalTable.Rows[i]["cComAbbName"];
				firmTable.Rows.Add(dr);
			}

			// Removing the reporting firm's own row leaves the list as counterparties, which
			// DealClientData uses as OtherFirmCode values in its blank incident tables.
			for(int i=0;i<firmData.Tables["ReportFirmList"].Rows.Count;i++)
			{
				if(SYDAFENString.ToString(firmData.Tables["ReportFirmList"].Rows[i]["ReportFirmCode"]).Equals(firmCode))
				{
					firmData.Tables["ReportFirmList"].Rows.Remove(firmData.Tables["ReportFirmList"].Rows[i]);
					firmData.AcceptChanges();
				}
			}

			if (state == 0)
			{
				return firmData;
			}

			if (state == 1)
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					// GetReportFirmListForPeriod is called with surfaceID before sampleID, the
					// reverse of most ReportAccess calls here.
					firmData2 = server.GetReportFirmListForPeriod(surfaceID,sampleID);
				}
				return CompareData.SetFirmState(firmData,firmData2);
			}

			if (state == 2)
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					firmData2 = server.GetReportFirmListForPeriod(surfaceID,sampleID);
				}

				return firmData2;
			}
			return null;
		}

		/// <summary>
		/// RetrieveConsolidateItemList
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="state">0: 查询出所有末级合并科目，且不改变科目状态，1：查出所有末级合并科目，改变科目状态，2：查出本期内已存报表数据的末级合并科目，且不改变科目状态</param>
		/// <returns></returns>
		public ConsolidateItemData RetrieveConsolidateItemList(string sampleID,string surfaceID, int state)
		{
			// The firm code comes from the sample's attribute row, and Rows[0] throws if the
			// sample is missing. End-level consolidation items of type "C" are read through a
			// ConsolidateItemAccess bound to that firm. The state values work as in
			// RetrieveFirmList, and an unknown state returns null.
			SampleAttribSystem sampleSystem=new SampleAttribSystem(GetAccConnStr());

			SampleAttribData sampleData=sampleSystem.GetSampleAttribByID(SYDAFENString.ToInt(sampleID));
			DataTable sampleTable=sampleData.Tables["SampleAttrib"];
			string firmCode=SYDAFENString.ToString(sampleTable.Rows[0]["FirmCode"]);

			ConsolidateItemData itemData=new ConsolidateItemData();
			ConsolidateItemData itemData2=new ConsolidateItemData();

			if (state == 0)
			{
				using(ConsolidateItemAccess server = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
				{
					itemData=server.GetEndLevelConsolidateItemListByType("C");
				}
				return itemData;
			}

			if (state == 1)
			{
				using(ConsolidateItemAccess server = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
				{
					itemData=server.GetEndLevelConsolidateItemListByType("C");
				}

				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					itemData2 = server.GetConsolidateItemForPeriod(surfaceID,sampleID);
				}
				// CompareData merges the full item list with the items holding data in the period;
				// its rules for setting the state are in CompareData.
				return CompareData.SetConsolidateItemState(itemData,itemData2);
			}

			if (state == 2)
			{
				using(ReportAccess server = new ReportAccess(GetAccConnStr()))
				{
					itemData2 = server.GetConsolidateItemForPeriod(surfaceID,sampleID);
				}
				return itemData2;
			}
			return null;
		}

		/// <summary>
		/// RetrieveCoorAliasList
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public string RetrieveCoorAliasList(string sampleID)
		{
			string coorList = "";
			using(ReportAccess server=new ReportAccess(GetAccConnStr()))
			{
                // The alias list is passed through from the data layer as a string.
                coorList = server.GetCoorAliasList(sampleID);
			}
			return coorList;
		}

		/// <summary>
		/// CreateSampleData(software)
		/// </summary>
		/// <param name="xmlDataSet"></param>
		/// <param name="sampleID"></param>
		/// <param name="xmlSurfaceData"></param>
		/// <param name="incidentXml"></param>
		/// <returns></returns>
		public string CreateSampleData(string xmlDataSet, string sampleID, string xmlSurfaceData, string incidentXml)
		{
			// Return codes, in the order checked: "-6" sample missing, "-5" sample Apply flag not
			// "T", "-1" a report already exists for this sample, period and firm, "-4" firm not in
			// the company list, "-9" trade items include a parent item (consolidation only), "-2"
			// Report.Insert threw. Otherwise Insert's own result is returned. DealClientData maps
			// these codes to messages.
			string result="";
			SurfaceData surfaceData=new SurfaceData();
			DataSet ds=new DataSet();
			StringReader sr=new StringReader(xmlDataSet);
			StringReader sr1=new StringReader(xmlSurfaceData);


			// Sheet XML is read with InferSchema because its table names vary per sample. The
			// surface XML is read with IgnoreSchema into the typed SurfaceData, so only elements
			// matching its schema are loaded.
			ds.ReadXml(sr, XmlReadMode.InferSchema);
			surfaceData.ReadXml(sr1, XmlReadMode.IgnoreSchema);
			sr1.Close();
			sr.Close();

			// Every newly created report is stored as version "0", the version that the lookups in
			// this class search for.
			surfaceData.Tables["Surface"].Rows[0]["Version"] = "0";

			#region SampleAttrib check

			SampleAttribData sampleAttribData =new SampleAttribData();
			using(SampleAttribAccess server = new SampleAttribAccess(GetAccConnStr()))
			{
				sampleAttribData =server.LoadSampleAttribByID(SYDAFENString.ToInt(sampleID));
			}

			if(sampleAttribData.Tables[0].Rows.Count == 0)  // -6 sample is deleted
			{
				return "-6";
			}
			
			if(!SYDAFENString.ToString(sampleAttribData.Tables[0].Rows[0]["Apply"]).Equals("T")) //-5 sample is inactive
			{
				return "-5";
			}

			#endregion

			#region IsSaveSampleData

			bool isSaveSampleData = false;
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// Existence is keyed on sample, period (TypeValue) and reporting firm taken from
				// the uploaded surface row.
				isSaveSampleData = server.IsExist(sampleID,
					SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["TypeValue"]),
					SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]));
			}

			if (isSaveSampleData) return "-1";  //已经上报
			#endregion

			string firmCode=SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]);

			#region IsUsefulFirmCode

			// IsUsefulFirm reloads the whole company list on each call and compares codes without
			// regard to case.
			if(!IsUsefulFirm(firmCode))
			{
				return "-4";
			}

			#endregion

			if(IsCons(sampleID)) // 合并样表
			{
				DataSet incidentData=new DataSet();
				TradeData tradeData=new TradeData();
				SellData sellData=new SellData();
				InvestData investData=new InvestData();
				ReadyRateData readyRateData=new ReadyRateData(); 
				StringReader sr2=new StringReader(incidentXml);
				// Incident XML is read with InferSchema, so only the tables actually present in
				// the upload exist in incidentData.
				incidentData.ReadXml(sr2, XmlReadMode.InferSchema);
				sr2.Close();
				
				// 交易信息、资产变卖和投资需要对其他公司筛选，将非本公司报送的这三张表删除
				for(int i=0;i<incidentData.Tables.Count;i++)
				{
					if(incidentData.Tables[i].TableName == "Trade")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Trade");
					}
					else if(incidentData.Tables[i].TableName == "Sell")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Sell");
					}
					else if(incidentData.Tables[i].TableName == "Invest")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Invest");
					}
				}

				// Each incident table is copied into its typed DataSet through XML: merged into a
				// fresh DataSet, serialized with GetXml, then read into the typed set, so values
				// land by element name in the typed schema. A table absent from the upload leaves
				// its typed set empty, and CItemIsRight then sees no trade items.
				for(int i=0;i<incidentData.Tables.Count;i++)
				{					
					if(incidentData.Tables[i].TableName == "Trade")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Trade"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						tradeData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "Sell")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Sell"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						sellData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "Invest")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Invest"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						investData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "ReadyRate")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["ReadyRate"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						readyRateData.ReadXml(reader);
						reader.Close();
					}
				}

				//检查是否交易上报数据中科目是非末级科目
				if (!CItemIsRight(tradeData, sampleID))
					return "-9";

				#region ordinary insert
				// Report receives its connection string through SetAccConnStr after construction
				// and must have it before Insert runs. Any exception from Insert is turned into
				// "-2" and never reaches the caller.
				try
				{
					Report server = new Report();
					server.SetAccConnStr(GetAccConnStr());
					result = server.Insert(ds,sampleID,surfaceData,
						tradeData,sellData,investData,readyRateData);
				}
				catch(Exception ex)
				{
					// The trace text gathers the exception's message, inner exception, source,
					// stack trace and target site and is written through
					// ApplicationLog.WriteTrace, while the caller only sees "-2".
					String traceMsg = "\r\n//填报错误 "+DateTime.Now.ToString()+" -------------------------------------------------------------------\r\n" +
						"公司             --"+firmCode+"\r\n" +
						"样表             --"+firmCode+"\r\n" +
						"期间             --"+firmCode+"\r\n" +
						"Message          --"+ex.Message+"\r\n"+ 
						"InnerException   --"+ex.InnerException+"\r\n"+
						"Source           --"+ex.Source+"\r\n"+
						"StachTrace       --"+ex.StackTrace+"\r\n"+
						"TargetSite       --"+ex.TargetSite+"\r\n"+
						"//结束-------------------------------------------------------------------\r\n\r\n";

					ApplicationLog.WriteTrace(traceMsg);
					
					return "-2"; // 插入时出现错误
				}
				#endregion
				return result;
			}
			else // 非合并样表
			{
				#region ordinary insert
				try
				{
					Report server = new Report();
					server.SetAccConnStr(GetAccConnStr());
					// Non-consolidation samples pass null for all four incident sets.
					result = server.Insert(ds,sampleID,surfaceData,null,null,null,null);
				}
				catch(Exception ex)
				{
					// log4net is configured from the application configuration right before the
					// exception is logged at Debug level through the static logger.
					log4net.Config.DOMConfigurator.Configure();
					log.Debug("==================:\n"+ex);
					
					String traceMsg = "\r\n//填报错误 "+DateTime.Now.ToString()+" -------------------------------------------------------------------\r\n" +
						"公司             --"+firmCode+"\r\n" +
						"样表             --"+firmCode+"\r\n" +
						"期间             --"+firmCode+"\r\n" +
						"Message          --"+ex.Message+"\r\n"+ 
						"InnerException   --"+ex.InnerException+"\r\n"+
						"Source           --"+ex.Source+"\r\n"+
						"StachTrace       --"+ex.StackTrace+"\r\n"+
						"TargetSite       --"+ex.TargetSite+"\r\n"+
						"//结束-------------------------------------------------------------------\r\n\r\n";

					ApplicationLog.WriteTrace(traceMsg);
					
					return "-2"; // 插入时出现错误
				}
				#endregion
				return result;
			}
		}

		/// <summary>
		/// ModifySampleDate(software)
		/// </summary>
		/// <param name="xmlDataSet"></param>
		/// <param name="incidentXml"></param>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="reportNote"></param>
		/// <param name="stamp"></param>
		/// <param name="period"></param>
		/// <param name="reportFirmName"></param>
		/// <param name="pageType"></param>
		/// <returns></returns>
		public string ModifySampleData(string xmlDataSet, string incidentXml, string sampleID, string surfaceID, string reportNote, string stamp, string period, string reportFirmName, string pageType)
		{
			// The surface row is built from the parameters instead of being loaded. The caller's
			// stamp goes into STimeStamp and the period into TypeValue; pageType is not read.
			string result="";
			SurfaceData surfaceData=new SurfaceData();
			DataSet ds=new DataSet();
			StringReader sr=new StringReader(xmlDataSet);

			ds.ReadXml(sr, XmlReadMode.InferSchema);
			sr.Close();
			DataRow dr=surfaceData.Tables["Surface"].NewRow();
			dr["SurfaceID"]=surfaceID;
			dr["STimeStamp"]=stamp;
			dr["ReportFirmName"]=reportFirmName;
			dr["TypeValue"]=period;
			surfaceData.Tables["Surface"].Rows.Add(dr);
			// AcceptChanges runs before ReportNote is set, so the row reaches Report.Update in the
			// Modified state rather than Added.
			surfaceData.Tables["Surface"].AcceptChanges();
			dr["ReportNote"] = reportNote;

			#region SampleAttrib Check

			SampleAttribData sampleAttribData =new SampleAttribData();
			using(SampleAttribAccess server = new SampleAttribAccess(GetAccConnStr()))
			{
				sampleAttribData =server.LoadSampleAttribByID(SYDAFENString.ToInt(sampleID));
			}

			if(sampleAttribData.Tables[0].Rows.Count == 0)  // -6 sample is deleted
			{
				return "-6";
			}
			
			if(!SYDAFENString.ToString(sampleAttribData.Tables[0].Rows[0]["Apply"]).Equals("T")) // -5 sample is inactive
			{
				return "-5";
			}

			#endregion

			#region retrieve the origin origFirmCode and origTypeValue

			SurfaceData surfaceData2=new SurfaceData();

			using(ReportAccess server=new ReportAccess(GetAccConnStr()))
			{
				surfaceData2=server.GetSurfaceData(sampleID,surfaceID);
			}

			// ReportFirmCode is copied from the stored surface, so the firm of an existing report
			// is not taken from the caller; a missing surface ends with "-1".
			if(surfaceData2.Tables[0].Rows.Count != 0)
			{
				surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"] = surfaceData2.Tables["Surface"].Rows[0]["ReportFirmCode"];
			}
			else
			{
				return "-1"; // 原样表已经被删除
			}

			#endregion

			#region isSaveSampleData
			bool isSaveSampleData = false;
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// Unlike CreateSampleData, the existence check uses the stored surface's period
				// and firm, not the period parameter. "-1" on the next line means no saved report
				// matches.
				isSaveSampleData = server.IsExist(sampleID,
					SYDAFENString.ToString(surfaceData2.Tables["Surface"].Rows[0]["TypeValue"]),
					SYDAFENString.ToString(surfaceData2.Tables["Surface"].Rows[0]["ReportFirmCode"]));
			}

			if (!isSaveSampleData) return "-1";
			#endregion

			// firmCode now holds the stored firm code copied above, so IsUsefulFirm checks the
			// report's firm of record.
			string firmCode=SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]);

			#region IsUsefulFirmCode

			if(!IsUsefulFirm(firmCode))
			{
				return "-4";
			}

			#endregion

			// The consolidation branch repeats CreateSampleData's incident handling, self-row
			// removal, typed-set copying and parent-item check, then calls Update instead of
			// Insert.
			if(IsCons(sampleID)) // 合并样表
			{
				DataSet incidentData=new DataSet();
				TradeData tradeData=new TradeData();
				SellData sellData=new SellData();
				InvestData investData=new InvestData();
				ReadyRateData readyRateData=new ReadyRateData(); 
				StringReader sr2=new StringReader(incidentXml);
				incidentData.ReadXml(sr2, XmlReadMode.InferSchema);
				sr2.Close();

				// 交易信息、资产变卖和投资需要对其他公司筛选，将非本公司报送的这三张表删除
				for(int i=0;i<incidentData.Tables.Count;i++)
				{
					if(incidentData.Tables[i].TableName == "Trade")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Trade");
					}
					else if(incidentData.Tables[i].TableName == "Sell")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Sell");
					}
					else if(incidentData.Tables[i].TableName == "Invest")
					{
						DeleteSelfFirmData(incidentData,SYDAFENString.ToString(surfaceData.Tables["Surface"].Rows[0]["ReportFirmCode"]),"Invest");
					}
				}

				for(int i=0;i<incidentData.Tables.Count;i++)
				{					
					if(incidentData.Tables[i].TableName == "Trade")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Trade"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						tradeData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "Sell")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Sell"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						sellData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "Invest")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["Invest"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						investData.ReadXml(reader);
						reader.Close();
					}
					else if(incidentData.Tables[i].TableName == "ReadyRate")
					{
						DataSet ds1=new DataSet();
						ds1.Merge(incidentData.Tables["ReadyRate"]);
						string xml=ds1.GetXml();
						ds1.AcceptChanges();
						StringReader reader=new StringReader(xml);
						readyRateData.ReadXml(reader);
						reader.Close();
					}
				}

				//检查是否交易上报数据中科目是非末级科目
				if (!CItemIsRight(tradeData, sampleID))
					return "-9";

				#region ordinary update
				try
				{
					Report server = new Report();
					server.SetAccConnStr(GetAccConnStr());
					// Report.Update takes the incident sets before sampleID and surfaceData, an
					// argument order different from Insert.
					result = server.Update(ds,tradeData,sellData,investData,readyRateData,sampleID,surfaceData);
				}
				catch(Exception ex)
				{
					log4net.Config.DOMConfigurator.Configure();
					log.Debug("==================:\n"+ex);
					
					String traceMsg = "\r\n//填报错误 "+DateTime.Now.ToString()+" -------------------------------------------------------------------\r\n" +
						"公司             --"+firmCode+"\r\n" +
						"样表             --"+firmCode+"\r\n" +
						"期间             --"+firmCode+"\r\n" +
						"Message          --"+ex.Message+"\r\n"+ 
						"InnerException   --"+ex.InnerException+"\r\n"+
						"Source           --"+ex.Source+"\r\n"+
						"StachTrace       --"+ex.StackTrace+"\r\n"+
						"TargetSite       --"+ex.TargetSite+"\r\n"+
						"//结束-------------------------------------------------------------------\r\n\r\n";

					ApplicationLog.WriteTrace(traceMsg);
					
					return "-2"; // 插入时出现错误
				}
				#endregion
				return result;
			}
			else // 非合并样表
			{
				#region ordinary update
				try
				{
					Report server = new Report();
					server.SetAccConnStr(GetAccConnStr());
					// Non-consolidation samples pass null for all four incident sets; an exception
					// is traced and reported as "-2".
					result = server.Update(ds,null,null,null,null,sampleID,surfaceData);
				}
				catch(Exception ex)
				{
					String traceMsg = "\r\n//填报错误 "+DateTime.Now.ToString()+" -------------------------------------------------------------------\r\n" +
						"公司             --"+firmCode+"\r\n" +
						"样表             --"+firmCode+"\r\n" +
						"期间             --"+firmCode+"\r\n" +
						"Message          --"+ex.Message+"\r\n"+ 
						"InnerException   --"+ex.InnerException+"\r\n"+
						"Source           --"+ex.Source+"\r\n"+
						"StachTrace       --"+ex.StackTrace+"\r\n"+
						"TargetSite       --"+ex.TargetSite+"\r\n"+
						"//结束-------------------------------------------------------------------\r\n\r\n";

					ApplicationLog.WriteTrace(traceMsg);

					return "-2"; // 插入时出现错误
				}
				#endregion
				return result;
			}
		}

		/// <summary>
		/// DeleteSampleData
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="stamp"></param>
		/// <returns></returns>
		public bool DeleteSampleData(string sampleID, string surfaceID,string stamp)
		{
			// Returns true or throws CommonException carrying ReportStampError; a false result
			// never reaches the caller.
			bool result=false;
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				result = server.DeleteSampleData(sampleID, surfaceID, stamp);
			}
			if(!result)
			{
				CommonException ex=new CommonException(ReportStampError);
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// IsUsefulReport
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="hypoFirmCode"></param>
		/// <returns></returns>
		public string IsUsefulReport(string sampleID, string firmCode, out string hypoFirmCode)
		{
			// Runs the first checks of CreateSampleData, "-6", "-5" and "-4" in that order, and
			// returns null when all pass. The sample lookup is disposed in a finally block, which
			// has the same effect as a using block.
			SampleAttribData sampleAttribData =new SampleAttribData();
			SampleAttribAccess server = new SampleAttribAccess(GetAccConnStr());
			try
			{
				sampleAttribData =server.LoadSampleAttribByID(SYDAFENString.ToInt(sampleID));
			}
			finally
			{
				if (null != server) ((IDisposable)server).Dispose();
			}
			
			// hypoFirmCode is assigned before any early return, so the out parameter is set on
			// every path: the sample's FirmCode, or "" when the sample is missing.
			hypoFirmCode = sampleAttribData.Tables[0].Rows.Count > 0 ? SYDAFENString.ToString(sampleAttribData.Tables[0].Rows[0]["FirmCode"]) : "";

			if(sampleAttribData.Tables[0].Rows.Count == 0)  // -6 sample is deleted
			{
				return "-6";
			}
			
			if(!SYDAFENString.ToString(sampleAttribData.Tables[0].Rows[0]["Apply"]).Equals("T")) // -5 sample is inactive
			{
				return "-5";
			}

			if(!IsUsefulFirm(firmCode)) // -4 firm can't report the sample.
			{
				return "-4";
			}

			return null;
		}

		/// <summary>
		/// IsUsefulFirm
		/// </summary>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		private bool IsUsefulFirm(string firmCode)
		{
			// Compares upper-cased codes against every cComCode, so "ab01" matches "AB01"; a null
			// firmCode throws on ToUpper.
			FirmSystem firmSystem = new FirmSystem(GetAccConnStr());
			FirmData firmData=firmSystem.GetAllFirms();
			DataTable firmTable = firmData.Tables["Company"];
			foreach (DataRow dr in firmTable.Rows)
			{
				if (firmCode.ToUpper().Equals(Convert.ToString(dr["cComCode"]).ToUpper()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// GetAllHaveDataForPeriodFirmData
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public FirmData GetAllHaveDataForPeriodFirmData(string sampleID,string period)
		{
			FirmData haveDataFirm = new FirmData();
			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				// Firms that already have data for the sample and period are returned straight
				// from the data layer.
				haveDataFirm = server.GetAllHaveDataForPeriodFirmData(sampleID,period);
			}
			return haveDataFirm;
		}

		/// <summary>
		/// GetAllReportFirmList
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public ReportFirmListData GetAllReportFirmList(string sampleID)
		{

			// Builds the same company list as RetrieveFirmList with state 0, but keeps every firm,
			// the reporting firm included.
			ReportFirmListData firmData=new ReportFirmListData();

			DataTable firmTable = firmData.Tables["ReportFirmList"];
			
			FirmData formalData=new FirmData();
			FirmSystem fs=new FirmSystem(GetAccConnStr());
			formalData=fs.GetAllFirms();

			DataTable formalTable=formalData.Tables["Company"];

			for (int i = 0; i < formalTable.Rows.Count; i++)
			{
				DataRow dr=firmTable.NewRow();
				dr["ReportFirmCode"]=formalTable.Rows[i]["cComCode"];
				dr["ReportFirmName"]=formalTable.Rows[i]["cComAbbName"];
				firmTable.Rows.Add(dr);
			}

			return firmData;
		}

		/// <summary>
		/// GetRelationData
		/// </summary>
		/// <param name="userCode"></param>
		/// <returns></returns>
		public string GetRelationData(string userCode)
		{
			// The firm list starts with a comma and each firm code is appended quoted with a
			// trailing comma. The Substring below then drops the first and last comma: ",'A','B',"
			// becomes "'A','B'".
			string firmList=",";
			DataSet firmDs=new DataSet();

			OperateFirmSelectSystem server=new OperateFirmSelectSystem(GetAccConnStr());
			firmDs = server.GetUserFirmList();

			//删除用户公司中不属于该请求用户的公司，即该公司不能进行合并报表中的报表上报操作
			if(!userCode.Equals(""))
			{
				// Delete only marks rows until AcceptChanges, so indexes stay stable while the
				// loop runs; an empty userCode keeps every row.
				for(int i=0; i<firmDs.Tables[0].Rows.Count; i++)
				{ 
					if(!(Convert.ToString(firmDs.Tables[0].Rows[i]["UserCode"]).Trim()).Equals(userCode.Trim()))
					{
						firmDs.Tables[0].Rows[i].Delete();
					}
				}
			}

			firmDs.AcceptChanges();

			//判断该请求用户是否有合并报表上报操作权限
			if (firmDs.Tables[0].Rows.Count == 0)
				throw new Exception("请确认该用户是否有合并报表中上报操作权限！");

			//根据请求用户所属的公司查询样表信息
			for(int i=0; i<firmDs.Tables[0].Rows.Count; i++)
			{
				// The firm code column is read as "firmCode" here, in the same table whose user
				// column is "UserCode".
				string localFirmCode=Convert.ToString(firmDs.Tables[0].Rows[i]["firmCode"]);
				int pos=localFirmCode.IndexOf(firmList);
				if(pos == -1)
				{
					firmList = firmList + "'" + localFirmCode + "',";
				}
			}
			if (firmList.Equals(","))
			{
				throw new Exception("该用户没有相应的操作公司！");
			}
			firmList = firmList.Substring(1, firmList.Length - 2);

			DataSet sampleDs=new DataSet();
			using(SampleAttribAccess server1=new SampleAttribAccess(GetAccConnStr()))
			{
				// The quoted, comma-separated list is passed as one string for the sample lookup.
				sampleDs = server1.GetCanUsedSampleByFirmList(firmList);
			}

			for(int i=0; i<sampleDs.Tables[0].Rows.Count; i++)
			{
				// Single-letter SampleType codes are replaced by their period-type labels through
				// InitSampleType before the XML is produced.
				sampleDs.Tables[0].Rows[i]["SampleType"] = InitSampleType(Convert.ToString(sampleDs.Tables[0].Rows[i]["SampleType"]));
			}
			sampleDs.AcceptChanges();

			// Both DataSet wrappers are stripped and the two fragments are joined by a newline, so
			// the returned string has no single root element.
			return (firmDs.GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","")+"\n"+
				sampleDs.GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>",""));
		}

		/// <summary>
		/// GetReportDataForClient
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public string GetReportDataForClient(string sampleID,string firmCode,string period)
		{
			// Only the version "0" surface is looked up, and "" is returned when none exists.
			// Otherwise the result is the surface XML, the multi-sheet data and, for consolidation
			// samples, the four incident tables, all concatenated.
			string version = "0";
			string surfaceID = RetrieveSurfaceID(SYDAFENString.ToInt(sampleID),firmCode,period, version);
			
			//检测该请求是否是新建报表的操作
			if (surfaceID.Equals(""))
			{
				return "";
			}
			string reportData = "";
			reportData = RetrieveSurfaceData(sampleID, surfaceID);
			//如果该请求为请求指定报表数据，则需获得指定报表数据
			using(ReportAccess server=new ReportAccess(GetAccConnStr()))
			{
				reportData += server.GetSampleDataToMultiSheet(surfaceID, sampleID).GetXml();
			}

			//如果报表填报样表属于合并次级，则还需返回合并相关数据
			if (IsCons(sampleID))
			{
				using(ReportAccess server=new ReportAccess(GetAccConnStr()))
				{
					reportData += server.GetTradeData(sampleID, surfaceID).GetXml();
				}

				using(ReportAccess server=new ReportAccess(GetAccConnStr()))
				{
					reportData += server.GetSellData(sampleID, surfaceID).GetXml();
				}

				using(ReportAccess server=new ReportAccess(GetAccConnStr()))
				{
					reportData += server.GetInvestData(sampleID, surfaceID).GetXml();
				}

				using(ReportAccess server=new ReportAccess(GetAccConnStr()))
				{
					reportData += server.GetReadyRateData(sampleID, surfaceID).GetXml();
				}
			}
            // Strips the wrappers of every concatenated DataSet, including the empty form
            // "<NewDataSet />", leaving bare table elements.
            return reportData.Replace("<NewDataSet>", "").Replace("</NewDataSet>", "").Replace("<NewDataSet />", "");
        }

		/// <summary>
		/// InitSampleType
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private string InitSampleType(string type)
		{
			// Codes "D", "Y", "H" and "M" map to the daily, annual, half-year and monthly labels;
			// any other value, including "" or null, falls through to the quarterly label.
			if (type == "D") return "日报";
			if (type == "Y") return "年报";
			if (type == "H") return "半年报";
			if (type == "M") return "月报";
			return "季报";
		}
		
		/// <summary>
		/// GetChinesePeriod
		/// </summary>
		/// <param name="period"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		private string GetChinesePeriod(string period, string type)
		{
			// The period is split on '-'. The second part must be an exact two-digit month: with
			// type "H", "YYYY-07-01" gives the second-half label, and with any type other than D,
			// Y, H or M it gives the third-quarter label. "7" instead of "07" yields the error
			// text for half-year and quarterly periods.
			string[] spitPer=period.Split(System.Convert.ToChar("-"));
			if (spitPer.Length < 2) return "期间数据错误！";
			if (type == "D") return period; //日报
			if (type == "Y") return spitPer[0]+"年"; //年报
			if (type == "H") //半年报
			{
				if (spitPer[1].Equals("01"))
				{
					return spitPer[0]+"年上半年";
				}
				else if (spitPer[1].Equals("07"))
				{
					return spitPer[0]+"年下半年";
				}
				else
					return "期间数据错误！";
			}
			if (type == "M") //月报
				return spitPer[0]+"年第"+spitPer[1]+"月";

			//季报
			if (spitPer[1].Equals("01"))
			{
				return spitPer[0]+"年第一季度";
			}
			else if (spitPer[1].Equals("04"))
			{
				return spitPer[0]+"年第二季度";
			}
			else if (spitPer[1].Equals("07"))
			{
				return spitPer[0]+"年第三季度";
			}
			else if (spitPer[1].Equals("10"))
			{
				return spitPer[0]+"年第四季度";
			}
			else
				return "期间数据错误！";
		}

		/// <summary>
		/// RetrieveSurfaceData
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="firmCode"></param>
		/// <param name="period"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public SurfaceData RetrieveSurfaceData(string sampleID,string firmCode,string period,string version)
		{
			// Looks a surface up by sample, firm, period and version and returns the typed set
			// even when it has no rows.
			SurfaceData surfaceData = new SurfaceData();

			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				surfaceData = server.GetSurfaceData(sampleID,firmCode,period,version);
			}
			return surfaceData;
		}

		/// <summary>
		/// RetrieveSurfaceData
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		public SurfaceData RetrieveSurfaceData(string sampleID,int surfaceID)
		{
			// The integer surface ID is converted to a string for the data layer; DealClientData
			// uses this overload to read ReportFirmName and STimeStamp.
			SurfaceData surfaceData = new SurfaceData();

			using(ReportAccess server = new ReportAccess(GetAccConnStr()))
			{
				surfaceData = server.GetSurfaceData(sampleID,Convert.ToString(surfaceID));
			}
			return surfaceData;
		}

		/// <summary>
		/// DeleteSelfFirmData
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="selfFirmCode"></param>
		/// <param name="talbeName"></param>
		private void DeleteSelfFirmData ( DataSet ds, string selfFirmCode, string talbeName )
		{
			// A table name missing from ds makes ds.Tables[talbeName] null and the loop throws;
			// the callers here invoke it only after seeing that table.
			try
			{
				for(int i=0;i<ds.Tables[talbeName].Rows.Count;i++)
				{
					if(Convert.ToString(ds.Tables[talbeName].Rows[i]["OtherFirmCode"]).Equals(selfFirmCode))
					{
						// Delete followed by AcceptChanges removes the row at once, which commits
						// pending changes in every table of ds; i-- then revisits the same index,
						// which now holds the next row.
						ds.Tables[talbeName].Rows[i].Delete();
						ds.AcceptChanges();
						i--;
					}
				}

				if (ds.Tables[talbeName].Rows.Count>0)
				{
					if(Convert.ToString(ds.Tables[talbeName].Rows[0]["OtherFirmCode"]).Equals(selfFirmCode))
					{
						ds.Tables[talbeName].Rows[0].Delete();
					}
				}
			}
			catch(Exception ex)
			{
				//if No data in table.
				throw ex;
			}
		}

		/// <summary>
		/// DealOthersFirmData
		/// </summary>
		/// <param name="incidentData"></param>
		/// <param name="firmData"></param>
		/// <param name="talbeName"></param>
		private DataSet DealOthersFirmData ( DataSet incidentData, DataSet firmData , string talbeName )
		{
			// Chooses the typed set by table name, and any name other than "Invest" or "Sell" gets
			// a TradeData. Each incident row whose OtherFirmCode matches a firm in firmData is
			// copied by ItemArray, so the source and typed tables must have the same column order.
			// A row is added once for each matching firm entry.
			DataSet localData=null;
			if (talbeName.Equals("Invest"))
			{
				localData = new InvestData();
			}
			else if (talbeName.Equals("Sell"))
			{
				localData = new SellData();				
			}
			else 
			{
				localData = new TradeData();
			}

			//查询其他公司交易信息
			for(int i=0;i<incidentData.Tables[talbeName].Rows.Count;i++)
			{
				for(int j=0;j<firmData.Tables[0].Rows.Count;j++)
				{
					if(Convert.ToString(incidentData.Tables[talbeName].Rows[i]["OtherFirmCode"]).Equals
						(Convert.ToString(firmData.Tables["ReportFirmList"].Rows[j]["ReportFirmCode"])))
					{
						DataRow row = localData.Tables[talbeName].NewRow();
						row.ItemArray = incidentData.Tables[talbeName].Rows[i].ItemArray;
						localData.Tables[talbeName].Rows.Add(row);
					}
				}
			}
			return localData;
		}

		/// <summary>
		/// 冒泡排序
		/// </summary>
		/// <param name="ds"></param>
		private void OrderSampleSheetAndAlias(DataSet ds)
		{
			// Orders rows ascending by the number after the first character of AliasName ("N12"
			// gives 12). Each position is compared with every later one and the two rows'
			// ItemArray contents are swapped, so the DataRow objects stay in place and are marked
			// Modified.
			DataTable dt = ds.Tables[0];
			DataRowCollection rows = dt.Rows;
			int rowscount = rows.Count;
			for (int i = 0; i < rowscount-1; i++)
			{
				for (int j = i + 1; j < rowscount; j++)
				{
					// A row whose AliasName has no numeric part after the first character makes
					// Convert.ToInt32 throw.
					int iColH = Convert.ToInt32(rows[i]["AliasName"].ToString().Substring(1));
					int iColH2 = Convert.ToInt32(rows[j]["AliasName"].ToString().Substring(1));
					if (iColH > iColH2)
					{ 
						DataRow tRow = rows[i];
						DataRow t2Row = rows[j];

						object[] rowArray = (object[])tRow.ItemArray.Clone();
						tRow.ItemArray = t2Row.ItemArray ;
						t2Row.ItemArray = rowArray;
					}
				}
			}
		}

		/// <summary>
		/// GetSampleSheetAndAlias
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public DataSet GetSampleSheetAndAlias(string sampleID)
		{
			// Removes repeated sheet definitions, assuming rows for the same SheetName are
			// adjacent. Within each run it keeps the row with the smallest AliasName number and
			// deletes the rest, and AcceptChanges then drops them. An empty result makes Rows[0]
			// throw.
			DataSet sampleDs=new DataSet();
			using(SampleAttribAccess server=new SampleAttribAccess(GetAccConnStr()))
			{
				sampleDs=server.GetSampleAliasAndSheetDataBySampleID(sampleID);
			}

			//排除重复定义的纵坐标和工作表
			string addResult=Convert.ToString(sampleDs.Tables[0].Rows[0]["AliasName"]);
			string sheetResult=Convert.ToString(sampleDs.Tables[0].Rows[0]["SheetName"]);
			int j=0;
			for(int i=1; i<sampleDs.Tables[0].Rows.Count; i++)
			{
				if(sampleDs.Tables[0].Rows[i]["SheetName"].Equals(sheetResult))
				{
					string addTemp=Convert.ToString(sampleDs.Tables[0].Rows[i]["AliasName"]);
					// "N" is replaced by "0" before parsing, so "N12" becomes "012", that is 12.
					// Example: rows N5 then N3 for one sheet: 5 < 3 is false, so row j (N5) is
					// deleted and j moves to the N3 row.
					if(Convert.ToInt32(addResult.Replace("N","0")) < Convert.ToInt32(addTemp.Replace("N","0")))
					{
						sampleDs.Tables[0].Rows[i].Delete();						
					}
					else
					{
						addResult=addTemp;
						sampleDs.Tables[0].Rows[j].Delete();						
						j=i;
					}
				}
				else
				{
					addResult=Convert.ToString(sampleDs.Tables[0].Rows[i]["AliasName"]);
					sheetResult=Convert.ToString(sampleDs.Tables[0].Rows[i]["SheetName"]);
					j=i;
				}
			}

			sampleDs.AcceptChanges();
			return sampleDs;
		}

		/// <summary>
		/// DealClientData
		/// </summary>
		/// <param name="reportDataXml"></param>
		/// <returns></returns>
		public string DealClientData(string reportDataXml)
		{
			// Processes every ReportData node in order and appends a firm, sample and period line
			// plus an outcome message for each. Any exception inside a node returns a single
			// format-error message for the whole batch, dropping the text gathered so far, while
			// nodes already processed stay written.
			string result="";
			XmlDocument xmlDoc1=new XmlDocument();
			xmlDoc1.LoadXml(reportDataXml);
			XmlNodeList nodes=xmlDoc1.DocumentElement.GetElementsByTagName("ReportData");
			for(int i=0;i<nodes.Count;i++)
			{
				try
				{
					#region 得到报表相关数据
					DataSet ds=new DataSet();
					string dealReturn="";
					// Missing SampleID, SampleName or Surface child nodes give null and throw on
					// InnerText, which ends in the outer catch.
					string sampleID=nodes[i].SelectSingleNode("SampleID").InnerText;
					string sampleName=nodes[i].SelectSingleNode("SampleName").InnerText;

					XmlDocument xd = new XmlDocument();
					XmlNode xn=nodes[i].SelectSingleNode("Surface");
					SurfaceData surfacedata=new SurfaceData();
					DataRow dr=surfacedata.Tables["Surface"].NewRow();

					string reportFirmCode=xn.SelectSingleNode("ReportFirmCode").InnerText;
					string reportFirmName=xn.SelectSingleNode("ReportFirmName").InnerText;
					string period=xn.SelectSingleNode("TypeValue").InnerText;
					string sType=xn.SelectSingleNode("sType").InnerText;
					//拼写返回结果的部分信息
					result+=reportFirmName+"上报的样表 '"+sampleName+"' 的 '"+GetChinesePeriod(period,sType)+"' 数据：";


					//如果期间报表已经上报，则更改相应报表
					string surfaceID = RetrieveSurfaceID(Convert.ToInt32(sampleID),reportFirmCode,period,"0");

					// For an existing report, the stored firm name replaces the uploaded one and
					// is written to the surface row and the incident tables.
					if (!surfaceID.Equals(""))
						reportFirmName=Convert.ToString(RetrieveSurfaceData(sampleID,Convert.ToInt32(surfaceID)).Tables["Surface"].Rows[0]["ReportFirmName"]);

					dr["ReportFirmCode"]=reportFirmCode;
					dr["ReportFirmName"]=reportFirmName;
					dr["TypeValue"]=period;
					dr["SDealFirmCode"]=reportFirmCode;
					dr["sType"]=sType;
					dr["ReportNote"]="";
					surfacedata.Tables["Surface"].Rows.Add(dr);
					string xmlTables="";
					DataSet sheetDs=new DataSet();
					// Sheet definitions are de-duplicated and then sorted by alias number; the
					// range mapping below depends on that ascending order.
					sheetDs=GetSampleSheetAndAlias(sampleID);
					OrderSampleSheetAndAlias(sheetDs);
					if (!surfaceID.Equals(""))
					{	
						using(ReportAccess server=new ReportAccess(GetAccConnStr()))
						{
							ds=server.GetSampleDataToMultiSheet(surfaceID, sampleID);
						}

						//根据样表中定义的工作表和纵坐标来设置下载数据的映射关系（重新拼接成一个字符串）
						for (int j=0; j<ds.Tables.Count; j++)
						{
							// Each stored table is named by its first column. Example: with sorted
							// aliases N1, N100 and N200, a table whose first column is N150 gives
							// 150, fails [1,100), falls in [100,200) and is renamed
							// Content_<sampleID>_<SheetAttribID of the N100 row>. The last sheet's
							// upper bound is 500000.
							int localCol=Convert.ToInt32(ds.Tables[j].Columns[0].ColumnName.Replace("N","0"));
							int maxRows=sheetDs.Tables[0].Rows.Count;
							for(int k=0; k<maxRows; k++)
							{
								int sampleCol=Convert.ToInt32(Convert.ToString(sheetDs.Tables[0].Rows[k]["AliasName"]).Replace("N","0"));
								int sampleColNext=500000; //>50万的名称表示是基本信息表
								if (maxRows-1 > k)
									sampleColNext=Convert.ToInt32(Convert.ToString(sheetDs.Tables[0].Rows[k+1]["AliasName"]).Replace("N","0"));

								if (localCol >= sampleCol && localCol < sampleColNext)
								{
									ds.Tables[j].TableName="Content_"+sampleID+"_"+
										Convert.ToString(sheetDs.Tables[0].Rows[k]["SheetAttribID"]);
									break;
								}
							}							
						}						
					}


					// xd1 holds the stored sheet tables as fallback. When no surface exists, ds is
					// still an empty DataSet, and its GetXml still loads.
					XmlDocument xd1=new XmlDocument();
					xd1.LoadXml(ds.GetXml());
					for(int j=0;j<sheetDs.Tables[0].Rows.Count;j++)
					{
						string localTable="Content_"+sampleID+"_"+Convert.ToString(sheetDs.Tables[0].Rows[j]["SheetAttribID"]);
						try
						{
							// The uploaded node named after SheetName is wrapped in the Content_
							// table with Grade 0. A missing node makes InnerXml throw on null,
							// which the catch below handles.
							xmlTables+="<"+localTable+"><Grade>0</Grade>"+nodes[i].SelectSingleNode(Convert.ToString(sheetDs.Tables[0].Rows[j]["SheetName"])).InnerXml+"</"+localTable+">";
						}
						catch
						{
							if(!surfaceID.Equals(""))
							{
								// Fallback for a sheet absent from the upload: the stored table is
								// copied, or an empty Grade-only table is used when the stored one
								// has no text. A stored table that is also missing makes
								// SelectSingleNode return null, which reaches the outer catch.
								if(xd1.DocumentElement.SelectSingleNode(localTable).InnerText.Equals(""))
								{
									xmlTables+="<"+localTable+"><Grade>0</Grade></"+localTable+">";
								}								
								else
									xmlTables+=xd1.DocumentElement.SelectSingleNode(localTable).OuterXml;
							}
							else
							{
								xmlTables+="<"+localTable+"><Grade>0</Grade></"+localTable+">";
							}
						}
					}

					string incidentXmlExtend="";
					#region  投资
					ReportFirmListData firmData=new ReportFirmListData();
					// State 0 gives every firm except the reporter and every end-level
					// consolidation item; these feed the blank incident templates below.
					firmData=RetrieveFirmList(sampleID,surfaceID,reportFirmCode,0);
					ConsolidateItemData itemData=new ConsolidateItemData();
					itemData=RetrieveConsolidateItemList(sampleID,surfaceID,0);
					// Uploaded Invest nodes are used as sent, minus empty numeric children.
					// Without them, stored data filtered to the listed firms is used, or for a new
					// report one blank row per other firm.
					if(null != nodes[i].SelectSingleNode("Invest"))
					{
						XmlNodeList investNotes=nodes[i].SelectNodes("Invest");
						for(int inode=0;inode<investNotes.Count;inode++)
						{
							//修改客户端触发问题
							if(investNotes[inode].SelectSingleNode("InvestShare").InnerText.Equals(""))
							{
								// Removing empty elements keeps empty strings out of numeric
								// fields when the incident XML is later read into the typed
								// InvestData.
								investNotes[inode].RemoveChild(investNotes[inode].SelectSingleNode("InvestShare"));
							}
							//修改客户端触发问题
							if(investNotes[inode].SelectSingleNode("InvestValue").InnerText.Equals(""))
							{
								investNotes[inode].RemoveChild(investNotes[inode].SelectSingleNode("InvestValue"));
							}
							//修改客户端触发问题
							if(investNotes[inode].SelectSingleNode("InvestDevalueArranged").InnerText.Equals(""))
							{
								investNotes[inode].RemoveChild(investNotes[inode].SelectSingleNode("InvestDevalueArranged"));
							}
							//修改客户端触发问题
							if(investNotes[inode].SelectSingleNode("InvestmentIncome").InnerText.Equals(""))
							{
								investNotes[inode].RemoveChild(investNotes[inode].SelectSingleNode("InvestmentIncome"));
							}
							incidentXmlExtend+=investNotes[inode].OuterXml;
						}
					}
					else
					{
						if(!surfaceID.Equals(""))
						{
							incidentXmlExtend+=DealOthersFirmData(RetrieveInvestData(Convert.ToInt32(sampleID),reportFirmCode,period),firmData,"Invest").GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
						else
						{
							DataSet dataset=new DataSet();
							DataTable table = new DataTable("Invest");
							//以下属于通常实用的必要字段
							table.Columns.Add("SelfFirmCode");
							table.Columns.Add("SelfFirmName");
							table.Columns.Add("OtherFirmCode");
							table.Columns.Add("OtherFirmName");
							table.Columns.Add("InvestShare");
							table.Columns.Add("InvestValue");
							table.Columns.Add("InvestDevalueArranged");
							table.AcceptChanges();
							//初始化新表中各公司的投资比例、投资额等数据
							for(int j=0;j<firmData.Tables[0].Rows.Count;j++)
							{
								DataRow row = table.NewRow();
								row["OtherFirmCode"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[j]["ReportFirmCode"]);
								row["OtherFirmName"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[j]["ReportFirmName"]);
								row["SelfFirmCode"]=reportFirmCode;
								row["SelfFirmName"]=reportFirmName;
								table.Rows.Add(row);
							}
							table.AcceptChanges();
							// The table is added to a DataSet so GetXml emits it under the
							// standard wrapper that is stripped next; a table with no rows is not
							// appended at all.
							dataset.Tables.Add(table);
							dataset.AcceptChanges();
							//处理空数据客户端无法分析
							if (table.Rows.Count > 0)
								incidentXmlExtend+=dataset.GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
					}
					#endregion

					#region 资产变卖
					if(null != nodes[i].SelectSingleNode("Sell"))
					{
						XmlNodeList sellNotes=nodes[i].SelectNodes("Sell");
						for(int inode=0;inode<sellNotes.Count;inode++)
						{
							//修改客户端触发问题
							if(sellNotes[inode].SelectSingleNode("SellIncome").InnerText.Equals(""))
							{
								// Empty Sell figures are removed for the same reason as the empty
								// Invest children.
								sellNotes[inode].RemoveChild(sellNotes[inode].SelectSingleNode("SellIncome"));
							}
							//修改客户端触发问题
							if(sellNotes[inode].SelectSingleNode("SellGrossProfitsRate").InnerText.Equals(""))
							{
								sellNotes[inode].RemoveChild(sellNotes[inode].SelectSingleNode("SellGrossProfitsRate"));
							}
							//修改客户端触发问题
							if(sellNotes[inode].SelectSingleNode("SellInnerStock").InnerText.Equals(""))
							{
								sellNotes[inode].RemoveChild(sellNotes[inode].SelectSingleNode("SellInnerStock"));
							}
							incidentXmlExtend+=sellNotes[inode].OuterXml;
						}
					}
					else
					{
						if(!surfaceID.Equals(""))
						{
							// For an existing report without uploaded Sell nodes, stored sell rows
							// are kept for firms present in firmData.
							incidentXmlExtend+=DealOthersFirmData(RetrieveSellData(Convert.ToInt32(sampleID),reportFirmCode,period),firmData,"Sell").GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
						else
						{
							DataSet dataset=new DataSet();
							DataTable table = new DataTable("Sell");
							//以下属于通常实用的必要字段
							table.Columns.Add("SelfFirmCode");
							table.Columns.Add("SelfFirmName");
							table.Columns.Add("OtherFirmCode");
							table.Columns.Add("OtherFirmName");
							table.Columns.Add("SellIncome");
							table.Columns.Add("SellGrossProfitsRate");
							table.Columns.Add("SellInnerStock ");
							table.AcceptChanges();
							//初始化新表中各公司的收入、毛利等数据
							for(int j=0;j<firmData.Tables[0].Rows.Count;j++)
							{
								DataRow row = table.NewRow();
								row["OtherFirmCode"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[j]["ReportFirmCode"]);
								row["OtherFirmName"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[j]["ReportFirmName"]);
								row["SelfFirmCode"]=reportFirmCode;
								row["SelfFirmName"]=reportFirmName;
								table.Rows.Add(row);
							}
							table.AcceptChanges();
							dataset.Tables.Add(table);
							dataset.AcceptChanges();
							//处理空数据客户端无法分析
							if (table.Rows.Count > 0)
								incidentXmlExtend+=dataset.GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
					}
					#endregion

					#region 交易信息
					if(null != nodes[i].SelectSingleNode("Trade"))
					{
						// Trade nodes lose an empty TradeValue before being appended as sent.
						XmlNodeList tradeNotes=nodes[i].SelectNodes("Trade");
						for(int inode=0;inode<tradeNotes.Count;inode++)
						{
							//修改客户端触发问题
							if(tradeNotes[inode].SelectSingleNode("TradeValue").InnerText.Equals(""))
							{
								tradeNotes[inode].RemoveChild(tradeNotes[inode].SelectSingleNode("TradeValue"));
							}
							incidentXmlExtend+=tradeNotes[inode].OuterXml;
						}
					}
					else
					{
						if(!surfaceID.Equals(""))
						{
							incidentXmlExtend+=DealOthersFirmData(RetrieveTradeData(Convert.ToInt32(sampleID),reportFirmCode,period),firmData,"Trade").GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
						else
						{
							// The blank Trade template has one row per end-level item and other
							// firm, for example 3 items and 4 firms give 12 rows, each carrying
							// the item code.
							DataSet dataset=new DataSet();
							DataTable table = new DataTable("Trade");
							//以下属于通常实用的必要字段
							table.Columns.Add("SelfFirmCode");
							table.Columns.Add("SelfFirmName");
							table.Columns.Add("OtherFirmCode");
							table.Columns.Add("OtherFirmName");
							table.Columns.Add("ItemCode");
							table.Columns.Add("TradeValue");
							table.AcceptChanges();
							//初始化新表中各公司各合并科目的收入等数据
							for(int j=0;j<itemData.Tables["ConsolidateItem"].Rows.Count;j++)
							{
								for(int k=0;k<firmData.Tables["ReportFirmList"].Rows.Count;k++)
								{
									DataRow row = table.NewRow();
									row["OtherFirmCode"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[k]["ReportFirmCode"]);
									row["OtherFirmName"]=Convert.ToString(firmData.Tables["ReportFirmList"].Rows[k]["ReportFirmName"]);
									row["SelfFirmCode"]=reportFirmCode;
									row["SelfFirmName"]=reportFirmName;
									row["ItemCode"]=Convert.ToString(itemData.Tables["ConsolidateItem"].Rows[j]["ConsolidateItemCode"]);
									table.Rows.Add(row);
								}
							}
							table.AcceptChanges();
							dataset.Tables.Add(table);
							dataset.AcceptChanges();
							//处理空数据客户端无法分析
							if (table.Rows.Count > 0)
								incidentXmlExtend+=dataset.GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
					}
					#endregion

					#region 股权比率
					if(null != nodes[i].SelectSingleNode("ReadyRate"))
					{
						// Ready-rate nodes with an empty ReadyRateValue are dropped whole. With no
						// uploaded nodes, stored data is used for an existing report and nothing
						// is sent for a new one.
						XmlNodeList readyRateNotes=nodes[i].SelectNodes("ReadyRate");
						for(int inode=0;inode<readyRateNotes.Count;inode++)
						{
							//修改客户端触发问题
							if(!readyRateNotes[inode].SelectSingleNode("ReadyRateValue").InnerText.Equals(""))
							{
								incidentXmlExtend+=readyRateNotes[inode].OuterXml;
							}
						}
					}
					else
					{
						if(!surfaceID.Equals(""))
						{
							incidentXmlExtend+=RetrieveReadyRateData(Convert.ToInt32(sampleID),reportFirmCode,period).GetXml().Replace("<NewDataSet>","").Replace("</NewDataSet>","").Replace("<NewDataSet />","");
						}
					}
					#endregion
					#endregion
					//如果期间没有报表，则进入插入操作
					if (surfaceID.Equals(""))
					{
						// Without a surface for the period the report is created, otherwise
						// modified. ",C" or ",M" is appended so the split below knows which path
						// produced the code.
						dealReturn=CreateSampleData("<NewDataSet>"+
							xmlTables+"</NewDataSet>",
							sampleID,
							surfacedata.GetXml(),
							"<NewDataSet>"+incidentXmlExtend+"</NewDataSet>");
						dealReturn+=",C";
					}
					else //如果期间已经有报表，则进入修改操作
					{
						// The stored STimeStamp is sent back as the modification stamp, with an
						// empty report note and page type "M".
						string stamp=Convert.ToString(RetrieveSurfaceData(sampleID,Convert.ToInt32(surfaceID)).Tables["Surface"].Rows[0]["STimeStamp"]);
						dealReturn=ModifySampleData("<NewDataSet>"+
							xmlTables+
							"</NewDataSet>",
							"<NewDataSet>"+incidentXmlExtend+"</NewDataSet>",
							sampleID,
							surfaceID,
							"",
							stamp,
							period,
							reportFirmName,
							"M");							
						dealReturn+=",M";
					}

					char[] sep=new char[1];
					sep[0]=System.Convert.ToChar(",");
					// A bare code such as "-4" plus ",C" splits into two parts; a result that
					// itself holds one comma splits into three parts and is handled by the second
					// branch.
					string[] dealResult=dealReturn.Split(sep);

					// Two parts: known negative codes map to fixed messages, and "-1" reads
					// differently for create and modify. Any other first part is reported as
					// success.
					if (dealResult.Length == 2)
					{
						if (dealResult[0].Equals("-1") && dealResult[1].Equals("C"))
						{
							result+="该期报已经存在！";
						}
						else if(dealResult[0].Equals("-1") && dealResult[1].Equals("M"))
						{
							result+="该期数据已经上报，不能更改！";
						}
						else if(dealResult[0].Equals("-2"))
						{
							result+="后台发生异常，请联系系统管理员或请重新进入页面！";
						}
						else if(dealResult[0].Equals("-3"))
						{
							result+="链接超时，请重新登陆！";
						}
						else if(dealResult[0].Equals("-4"))
						{
							result+="您公司已经被取消该样表的下发或可能该样表不存在，您不能填报此样表！";
						}
						else if(dealResult[0].Equals("-5"))
						{
							result+="此样表已被停用，您不能填报该样表！";
						}
						else if(dealResult[0].Equals("-6"))
						{
							result+="此样表已被删除，您不能填报该样表！";
						}
						else if(dealResult[0].Equals("-9"))
						{
							result+="此期间的合并科目已经被更改成非末级科目，数据不能上传，请重新下载新数据进行填报！";
						}
						else
							result+="上传数据成功！！！";
					}
					else if(dealResult.Length == 3)
					{
						// Three parts: a negative first part shows the second part as the message.
						// A non-negative one reports success for a create and shows the second
						// part for a modify. A non-numeric first part makes ToInt32 throw into the
						// outer catch.
						if (dealResult[0].Equals("-1"))
						{
							result+=dealResult[1];
						}
						else if(Convert.ToInt32(dealResult[0]) < 0)
						{
							result+=dealResult[1];
						}
						else
						{
							if(dealResult[2].Equals("C"))
							{
								result+="上传数据成功！！！";
							}
							else
								result+=dealResult[1];
						}
					}
					else
					{
						result+="服务器错误！";
					}

					result+="\n\r";
				}
				catch(Exception)
				{
					return "上传数据格式错误，请联系管理员检查数据格式信息数据！\n\r";
				}
			}
			// The closing line is appended after every batch, including one with no ReportData
			// nodes.
			return result+"\n\r其它期间无数据！";
		}

		/// <summary>
		/// 检测交易信息表中付款公司中存在的科目是否为系统合并科目的末级科目
		/// </summary>
		/// <param name="tradeData"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		private bool CItemIsRight(TradeData tradeData, string sampleID)
		{
			// Collects ItemCode from the first table of the trade set. With no trade rows it
			// returns true without a query; otherwise it returns true when none of the codes is
			// reported as a parent item. Both create and modify return "-9" on false.
			bool result = false;
			ArrayList arrayItem = new ArrayList();
			for(int i=0; i<tradeData.Tables[0].Rows.Count; i++)
			{
				arrayItem.Add(Convert.ToString(tradeData.Tables[0].Rows[i]["ItemCode"]));
			}
			if (arrayItem.Count != 0)
			{
				// This ConsolidateItemAccess is built from the numeric sample ID instead of a firm
				// code; a non-numeric sampleID throws here.
				using(ConsolidateItemAccess server=new ConsolidateItemAccess(Convert.ToInt32(sampleID), GetAccConnStr()))
				{
					result = !server.IsIncludeFatherItem(arrayItem);
				}
			}
			else
				result = true;
			return result;
		}

		/// <summary>
		/// GetSampleTotalData
		/// </summary>
		/// <returns></returns>
		public DataSet GetSampleTotalData()
		{
			DataSet tmpSet=new DataSet();

			return tmpSet;

		}
		
		/// <summary>
		/// 提交期间报表校验函数的结果
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <param name="period">期间</param>
		/// <param name="firmCode">上报公司</param>
		/// <returns></returns>
		public string GetReportUserFuncData(string sampleID,string period,string firmCode){
			// Delegates to ReportNoDTS with the same connection string and returns its string as
			// is.
			ReportNoDTS tmpBiz = new ReportNoDTS(GetAccConnStr());
			return tmpBiz.GetReportUserFuncData(sampleID,period,firmCode);
		}

		/// <summary>
		/// Shared by every instance; the non-consolidation insert and the consolidation update
		/// catch blocks write exceptions through it.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(ReportSystem));

	}
}
