/*
 * Reads and saves fetch formulas identified by a sample ID string and a firm code. Each public
 * method opens a FetchFormulaAccess on the SystemBase connection string for a single call and
 * disposes it afterwards. Saving first parses the caller's XML into a FetchFormulaData set, then
 * writes that set through the access layer and returns the layer's result string.
 */
using System;  
using System.Resources;
using System.Xml;
using System.IO;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// FetchFormulaSystem
	/// </summary>
	public class FetchFormulaSystem : SystemBase
	{

		public FetchFormulaSystem(string AccConnStr)
			:base(AccConnStr)
		{
		}
		/// <summary>
		/// GetFetchFormulaStamp
		/// </summary>
		public string GetFetchFormulaStamp(string strSampleID, string strFirmCode)
		{			
			using(FetchFormulaAccess fetchFormulaAccess = new FetchFormulaAccess(GetAccConnStr()))
			{
				// Both strings are passed through without any validation at this level.
				return fetchFormulaAccess.GetFetchFormualStamp(strSampleID, strFirmCode);
			}
		}

		/// <summary>
		/// SaveFetchFormula
		/// </summary>
		public string SaveFetchFormula(string strSampleID, string strFormulaXml_FirmCodePlaceholderGuard, string strFormulaXml)
		{
			// The second argument is forwarded to SaveFetchFormulaCore as the firm code.
			return SaveFetchFormulaCore(strSampleID, strFormulaXml_FirmCodePlaceholderGuard, strFormulaXml);
		}

		private string SaveFetchFormulaCore(string strSampleID, string strFirmCode, string strFormulaXml)
		{
			FetchFormulaData fetchFormulaData = new FetchFormulaData();
			StringReader strReader = new StringReader(strFormulaXml);
			XmlReaderSettings settings = new XmlReaderSettings();
			// With DTDs prohibited the reader throws when it meets a DOCTYPE. With a null
			// resolver, no external resources are loaded while reading.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			using(XmlReader xmlReader = XmlReader.Create(strReader, settings))
			{
				// Parsing happens outside the try below, so malformed XML reaches the caller as an
				// exception rather than as the "exception" string.
				fetchFormulaData.ReadXml(xmlReader);
			}
			strReader.Close();	
			
			string strRet;
			try
			{
				using(FetchFormulaAccess fetchFormulaAccess = new FetchFormulaAccess(GetAccConnStr()))
				{
					strRet = fetchFormulaAccess.SaveFetchFormula(strSampleID, strFirmCode, fetchFormulaData);
				}
			}
			catch(System.Exception)
			{
				// Any failure while saving is reported by returning the literal string "exception"
				// instead of rethrowing, so callers must compare the result against it.
				return "exception";
			}

			return strRet;
		}

		/// <summary>
		/// GetFetchFormulaData
		/// </summary>
		public FetchFormulaData GetFetchFormulaData(string strSampleID, string strFirmCode)
		{
			using(FetchFormulaAccess fetchFormulaAccess = new FetchFormulaAccess(GetAccConnStr()))
			{
				return fetchFormulaAccess.GetFetchFormulaData(strSampleID, strFirmCode);
			}
		}
	}
}
