/*
 * Serializable set of settings handed to an elimination run: a type string, four on/off switches,
 * user, firm and parent-firm codes and names, a connection string, and a Hashtable of joined-firm
 * information. Every setter just stores its value, with no checks or derived state.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.GenerateEliminationItem
{
	[Serializable]
	public class EliminationArgs
	{
		private string strQyType;
		private bool bLongTermInvest;
		private bool bInvestIncome;
		private bool bYygj;
		private bool bSell;
		private string strCASet;
		private string strUserCode;
		private string strFirmCode;
		private string strFirmName;
		private string strBelongFirmCode;
		private string strBelongFirmName;
		private string strCnn;
		/// <summary>
		/// Created with the object and exposed only through a getter, so callers fill this
		/// Hashtable in place instead of replacing it.
		/// </summary>
		private Hashtable joinFirmInfo=new Hashtable();
		
		public string QyType
		{
			get {return strQyType;}
			set {strQyType = value;}
		}

		public bool LongTermInvest
		{
			get {return bLongTermInvest;}
			set {bLongTermInvest = value;}
		}

		public bool InvestIncome
		{
			get {return bInvestIncome;}
			set {bInvestIncome = value;}
		}

		public bool Yygj
		{
			get {return bYygj;}
			set {bYygj = value;}
		}

		public bool Sell
		{
			get {return bSell;}
			set {bSell = value;}
		}

		public string CASet
		{
			get {return strCASet;}
			set {strCASet = value;}
		}

		public string UserCode
		{
			get {return strUserCode;}
			set {strUserCode = value;}
		}

		public string FirmCode
		{
			get {return strFirmCode;}
			set {strFirmCode = value;}
		}

		public string FirmName
		{
			get {return strFirmName;}
			set {strFirmName = value;}
		}

		public string BelongFirmCode
		{
			get {return strBelongFirmCode;}
			set {strBelongFirmCode = value;}
		}

		public string BelongFirmName
		{
			get {return strBelongFirmName;}
			set {strBelongFirmName = value;}
		}

		public string Cnn
		{
			get {return strCnn;}
			set {strCnn = value;}
		}

		public Hashtable JoinFirmInfo
		{
			get{return joinFirmInfo;}
		}

	}
}
