/*
 * Holds one record of exchange-related settings as typed fields. Each setter stores the value in
 * its private field and also writes it into the EntityObject indexer under the property's name,
 * while getters read only the field.
 */
using System;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.Exch;

namespace SelsaRo.U8.CRM.ViewDO.Exch
{
	/// <summary>
	/// ExchRefViewData
	/// </summary>
	[Serializable]
	public class ExchRefViewData : EntityObject
	{
		/// <summary>
		/// Backing fields, changed only through the matching properties so the base indexer keeps
		/// the same values.
		/// </summary>
		private int mitype;
		private string mcdate;
		private double mnflat;
		private string mcexch_name;
		private string mcexch_code;
		private bool mbcal;
		private int midec;
		private decimal mnerror;
		private int miotherused;


		/// <summary>
		/// Property mitype
		/// </summary>
		public int itype
		{
			get
			{
				return this.mitype;
			}

			// Field first, then the base entry keyed "itype"; the remaining setters repeat this
			// order with their own names.
			set
			{
				this.mitype = value;
				base["itype"] = value;
			}
		}

		/// <summary>
		/// Property mcdate
		/// </summary>
		public string cdate
		{
			get
			{
				return this.mcdate;
			}

			set
			{
				this.mcdate = value;
				base["cdate"] = value;
			}
		}

		/// <summary>
		/// Property mnflat
		/// </summary>
		public double nflat
		{
			// Stored as a double, while nerror below is a decimal.
			get
			{
				return this.mnflat;
			}

			set
			{
				this.mnflat = value;
				base["nflat"] = value;
			}
		}

		/// <summary>
		/// Property mcexch_name
		/// </summary>
		public string cexch_name
		{
			get
			{
				return this.mcexch_name;
			}

			set
			{
				this.mcexch_name = value;
				base["cexch_name"] = value;
			}
		}

		/// <summary>
		/// Property mcexch_code
		/// </summary>
		public string cexch_code
		{
			get
			{
				return this.mcexch_code;
			}

			set
			{
				this.mcexch_code = value;
				base["cexch_code"] = value;
			}
		}

		/// <summary>
		/// Property mbcal
		/// </summary>
		public bool bcal
		{
			get
			{
				return this.mbcal;
			}

			set
			{
				this.mbcal = value;
				base["bcal"] = value;
			}
		}

		/// <summary>
		/// Property midec
		/// </summary>
		public int idec
		{
			get
			{
				return this.midec;
			}

			set
			{
				this.midec = value;
				base["idec"] = value;
			}
		}

		/// <summary>
		/// Property mnerror
		/// </summary>
		public decimal nerror
		{
			// Decimal, so the value keeps exact decimal digits instead of binary floating-point
			// rounding.
			get
			{
				return this.mnerror;
			}

			set
			{
				this.mnerror = value;
				base["nerror"] = value;
			}
		}

		/// <summary>
		/// Property miotherused
		/// </summary>
		public int iotherused
		{
			get
			{
				return this.miotherused;
			}

			set
			{
				this.miotherused = value;
				base["iotherused"] = value;
			}
		}
	}




}
