/*
 * Server-side stock service. Ledger-buffer inserts are passed to a new stock DAC on each call, and
 * stock commits go through a StockCOWrapper that is created lazily from the constructor's login.
 * CommitStock turns every failure into a UFBizException. CurrentStockException subtypes become
 * specific error entries through HandleCurrentStockException. Any other exception becomes a
 * generic error whose text starts with the Chinese phrase for "available quantity update failed".
 * CloseStockWrapper disposes the cached wrapper, so the next commit builds a fresh one.
 */
using System;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using ADODB;
using MSXML2;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
	public class CurrentStockServerBO:ICurrentStockServerBO
	{
		private LoginService login;
		public CurrentStockServerBO(LoginService login)
		{
			this.login = login;
		}

		/// <summary>
		/// No DAC is kept between calls; each call asks DACFactory for a new one.
		/// </summary>
		public void InsertDataToEntryLedgerBufferByAutoIds(string objectId, CurrentStockChangeAction action, int id, string autoids)
		{
			ICurrentStockDAC currentStockDAC = DACFactory.CreateCurrentStockDAC();
			currentStockDAC.InsertDataToEntryLedgerBufferByAutoIds(objectId, action, id, autoids);
		}

		public void InsertDataToEntryLedgerBufferById(string objectId, CurrentStockChangeAction action, int id)
		{
			ICurrentStockDAC currentStockDAC = DACFactory.CreateCurrentStockDAC();
			currentStockDAC.InsertDataToEntryLedgerBufferById(objectId, action, id);
		}

		public void CommitStock(LoginService login, string objectid, bool bcheck) 
		{ 
			try
			{
				stockwrapper.CommitStock(objectid, bcheck);
			}
			catch (CurrentStockException e)
			{
				// For the track subtype, the handler throws only when rows were found, so an empty
				// zero-out list lets CommitStock return normally.
				HandleCurrentStockException(e);
			}
			catch (System.Exception e)
			{				
				throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", "可用量修改失败："+ e.Message }, "", "");				
			}
		} 

		private StockCOWrapper _stockwrapper;
		/// <summary>
		/// The wrapper is created on first access and reused until CloseStockWrapper releases it.
		/// </summary>
		public StockCOWrapper stockwrapper
		{
			get
			{
				if (_stockwrapper == null)
				{
					_stockwrapper = new StockCOWrapper(login);
				}
				return _stockwrapper;
			}
		}

		public void CloseStockWrapper()
		{
			if (_stockwrapper != null)
			{
				// Nulling the field after Dispose makes a second close a no-op and forces the
				// getter to rebuild the wrapper.
				_stockwrapper.Dispose();
				_stockwrapper = null;
			}
		}
		/// <summary>
		/// 异常处理
		/// </summary>
		/// <param name="e"></param>
		private void HandleCurrentStockException( CurrentStockException e)
		{
			UFBizException exp = new UFBizException();

			// The plain zero-out case ignores docMsg and always reports a single fixed OVERSTOCK
			// error.
			if(e is CurrentStockZeroOutException)
			{
				
				exp.Errors.Add("stockcontrol", new UFException("SELSARO.U8.IM.CURRENTSTOCK.OVERSTOCK", "ArrivalDetail", "cinvcode", 0, false));

				throw exp;
			}
			else if (e is CurrentStockTrackZeroOutException)
			{
				string sinvcode ="";
				string sinvname ="";
				string swhcode="";
				string swhname ="";
				string sIfornum ="";
				string sIforquantity ="";

				CurrentStockTrackZeroOutException te = (CurrentStockTrackZeroOutException)e;

				// Each z:row becomes one error, with the warehouse and inventory formatted as
				// "(code)name", for example cwhcode "01" and cwhname "Main" give "(01)Main".
				foreach (IXMLDOMNode node in te.docMsg.selectNodes("//rs:data/zeroout/z:row"))
				{
					// Each row must carry all six attributes; getNamedItem returns null for a
					// missing one, and the read then fails.
					sinvcode = node.attributes.getNamedItem("cinvcode").nodeValue.ToString();
					sinvname = node.attributes.getNamedItem("cinvname").nodeValue.ToString();
					swhcode = node.attributes.getNamedItem("cwhcode").nodeValue.ToString();
					swhname = node.attributes.getNamedItem("cwhname").nodeValue.ToString();
					sIforquantity = node.attributes.getNamedItem("iforquantity").nodeValue.ToString();
					sIfornum = node.attributes.getNamedItem("ifornum").nodeValue.ToString();

					exp.AddException("", "SELSARO.U8.IM.Arrival.FailForCurrentStock", new string[]{"n1", "(" + swhcode + ")" + swhname, "n2", "(" + sinvcode + ")" + sinvname, "n3", sIforquantity, "n4", sIfornum}, "", "");						
				}
				if (exp.Errors.Count > 0)
					throw exp;
			}
			else
			{
				// Any other CurrentStockException is rethrown as a business exception with the
				// same message.
				throw new UFBizException(e.Message);
			}
		}
	}
}
