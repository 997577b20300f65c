/*
 * Holds one row of data about a competitor: codes and names, contact fields, creation and
 * modification stamps, free-text notes and a byte array named ufts. Every setter writes its
 * private field and then hands the same value to the inherited EntityObject indexer, under a key
 * spelled like the property. Code that reads through the indexer therefore sees what the setters
 * last wrote. Each property stands alone, and no setter touches another property.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Competitor
{
	/// <summary>
	/// 实体视图:竞争对手视图类。
	/// </summary>
	[System.Serializable]
	public class CompetitorRefViewData : EntityObject
	{
		#region 类变量

		/// <summary>
		/// Display names sit beside their codes (cDCCode, cTradeCCode and bcCompetitorLevelID
		/// below), but nothing here keeps a name and its code in step, so callers must set both.
		/// </summary>
		private string mcDCName;
		private string mcTradeCName;
		private string mcCompetitorLevelName;
		private string mOID;
		private string mcCompetitorCode;
		private string mcCompetitorName;
		private string mcCompetitorAbbr;
		private string mcDCCode;
		private string mcTradeCCode;
		private string mcCompetitorPCompany;
		/// <summary>
		/// This is an int field, so the level ID reads 0 until assigned, and an unset ID looks the
		/// same as an explicit 0.
		/// </summary>
		private int mbcCompetitorLevelID;
		private string mcCompetitorPrincipal;
		private string mcCompetitorAddress;
		private string mcCompetitorPhone;
		private string mcCompetitorFax;
		private string mcCompetitorPostcode;
		private string mcCompetitorHomepage;
		private string mcCreator;
		/// <summary>
		/// DateTime is a value type, so unset dates read DateTime.MinValue rather than null. The
		/// Complaint views keep their dates as strings instead.
		/// </summary>
		private DateTime mdCreateDate;
		private string mcRevisor;
		private DateTime mdModifyDate;
		private string mcCompetitorStockCode;
		private string mcCompetitorAdvantage;
		private string mcCompetitorDisadvantage;
		private string mcCompetitorMemo;
		/// <summary>
		/// The field keeps the caller's array by reference, so altering its bytes afterward alters
		/// what the getter returns.
		/// </summary>
		private byte[] mufts;
		#endregion

		/// <summary>
		/// Leaves every field at its default and writes nothing to the indexer.
		/// </summary>
		public CompetitorRefViewData()
		{
		}

		#region 类属性

	


		public string cDCName
		{
			get{ return mcDCName;}
			set
			{ 
				mcDCName = value;
				// The field is written before the indexer, so if the indexer call throws, the
				// field already holds the new value.
				this["cDCName"] = value;
			}
		}

	


		public string cTradeCName
		{
			get{ return mcTradeCName;}
			set
			{ 
				mcTradeCName = value;
				this["cTradeCName"] = value;
			}
		}

	


		public string cCompetitorLevelName
		{
			get{ return mcCompetitorLevelName;}
			set
			{ 
				mcCompetitorLevelName = value;
				this["cCompetitorLevelName"] = value;
			}
		}

	


		public string OID
		{
			get{ return mOID;}
			set
			{ 
				mOID = value;
				// OID is a plain string here, so no format is checked on assignment.
				this["OID"] = value;
			}
		}

	


		public string cCompetitorCode
		{
			get{ return mcCompetitorCode;}
			set
			{ 
				mcCompetitorCode = value;
				this["cCompetitorCode"] = value;
			}
		}

	


		public string cCompetitorName
		{
			get{ return mcCompetitorName;}
			set
			{ 
				mcCompetitorName = value;
				this["cCompetitorName"] = value;
			}
		}

	


		public string cCompetitorAbbr
		{
			get{ return mcCompetitorAbbr;}
			set
			{ 
				mcCompetitorAbbr = value;
				this["cCompetitorAbbr"] = value;
			}
		}

	


		public string cDCCode
		{
			get{ return mcDCCode;}
			set
			{ 
				mcDCCode = value;
				this["cDCCode"] = value;
			}
		}

	


		public string cTradeCCode
		{
			get{ return mcTradeCCode;}
			set
			{ 
				mcTradeCCode = value;
				this["cTradeCCode"] = value;
			}
		}

	


		public string cCompetitorPCompany
		{
			get{ return mcCompetitorPCompany;}
			set
			{ 
				mcCompetitorPCompany = value;
				this["cCompetitorPCompany"] = value;
			}
		}

	


		public int bcCompetitorLevelID
		{
			get{ return mbcCompetitorLevelID;}
			set
			{ 
				mbcCompetitorLevelID = value;
				// The key keeps the bc prefix of the property name, and any reader of the indexer
				// must use that same spelling.
				this["bcCompetitorLevelID"] = value;
			}
		}

	


		public string cCompetitorPrincipal
		{
			get{ return mcCompetitorPrincipal;}
			set
			{ 
				mcCompetitorPrincipal = value;
				this["cCompetitorPrincipal"] = value;
			}
		}

	


		public string cCompetitorAddress
		{
			get{ return mcCompetitorAddress;}
			set
			{ 
				mcCompetitorAddress = value;
				this["cCompetitorAddress"] = value;
			}
		}

	


		public string cCompetitorPhone
		{
			get{ return mcCompetitorPhone;}
			set
			{ 
				mcCompetitorPhone = value;
				this["cCompetitorPhone"] = value;
			}
		}

	


		public string cCompetitorFax
		{
			get{ return mcCompetitorFax;}
			set
			{ 
				mcCompetitorFax = value;
				this["cCompetitorFax"] = value;
			}
		}

	


		public string cCompetitorPostcode
		{
			get{ return mcCompetitorPostcode;}
			set
			{ 
				mcCompetitorPostcode = value;
				this["cCompetitorPostcode"] = value;
			}
		}

	


		public string cCompetitorHomepage
		{
			get{ return mcCompetitorHomepage;}
			set
			{ 
				mcCompetitorHomepage = value;
				this["cCompetitorHomepage"] = value;
			}
		}

	


		public string cCreator
		{
			get{ return mcCreator;}
			set
			{ 
				mcCreator = value;
				this["cCreator"] = value;
			}
		}

	


		public DateTime dCreateDate
		{
			get{ return mdCreateDate;}
			set
			{ 
				mdCreateDate = value;
				this["dCreateDate"] = value;
			}
		}

	


		public string cRevisor
		{
			get{ return mcRevisor;}
			set
			{ 
				mcRevisor = value;
				this["cRevisor"] = value;
			}
		}

	


		public DateTime dModifyDate
		{
			get{ return mdModifyDate;}
			set
			{ 
				mdModifyDate = value;
				// dModifyDate is not updated automatically when other properties change, so
				// callers must assign it alongside cRevisor.
				this["dModifyDate"] = value;
			}
		}

	


		public string cCompetitorStockCode
		{
			get{ return mcCompetitorStockCode;}
			set
			{ 
				mcCompetitorStockCode = value;
				this["cCompetitorStockCode"] = value;
			}
		}

	


		public string cCompetitorAdvantage
		{
			get{ return mcCompetitorAdvantage;}
			set
			{ 
				mcCompetitorAdvantage = value;
				this["cCompetitorAdvantage"] = value;
			}
		}

	


		public string cCompetitorDisadvantage
		{
			get{ return mcCompetitorDisadvantage;}
			set
			{ 
				mcCompetitorDisadvantage = value;
				this["cCompetitorDisadvantage"] = value;
			}
		}

	


		public string cCompetitorMemo
		{
			get{ return mcCompetitorMemo;}
			set
			{ 
				mcCompetitorMemo = value;
				this["cCompetitorMemo"] = value;
			}
		}

	


		public byte[] ufts
		{
			get{ return mufts;}
			set
			{ 
				mufts = value;
				this["ufts"] = value;
			}
		}

	
		#endregion
	}
}
