/*
 * Holds one document record as typed fields. Each property getter reads a private field, and each
 * setter writes that field and also the EntityObject indexer under the property's name.
 */
using System;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.Document;

namespace SelsaRo.U8.CRM.ViewDO.Document
{
	/// <summary>
	/// DocumentViewData
	/// </summary>
	[Serializable]
	public class DocumentViewData : EntityObject
	{
		/// <summary>
		/// Backing fields, written only through the matching properties so the base indexer stays
		/// in step.
		/// </summary>
		private string mOID;
		private int mAutoID;
		private int mbcSourceType;
		private string mSourceID;
		private string mcDocCode;
		private string mcSubject;
		private decimal mfFileSize;
		private string mcDocAddress;
		private string mcCreator;
		private System.DateTime mdCreatDate;
		private string mcRevisor;
		private string mcMemo;
		private byte[] mufts;


		/// <summary>
		/// Property mOID
		/// </summary>
		public string OID
		{
			get
			{
				return this.mOID;
			}

			// Sets the field, then the base entry keyed "OID"; other setters follow the same
			// two-step order with their own names.
			set
			{
				this.mOID = value;
				base["OID"] = value;
			}
		}

		/// <summary>
		/// Property mAutoID
		/// </summary>
		public int AutoID
		{
			get
			{
				return this.mAutoID;
			}

			set
			{
				this.mAutoID = value;
				base["AutoID"] = value;
			}
		}

		/// <summary>
		/// Property mbcSourceType
		/// </summary>
		public int bcSourceType
		{
			get
			{
				return this.mbcSourceType;
			}

			set
			{
				this.mbcSourceType = value;
				base["bcSourceType"] = value;
			}
		}

		/// <summary>
		/// Property mSourceID
		/// </summary>
		public string SourceID
		{
			get
			{
				return this.mSourceID;
			}

			set
			{
				this.mSourceID = value;
				base["SourceID"] = value;
			}
		}

		/// <summary>
		/// Property mcDocCode
		/// </summary>
		public string cDocCode
		{
			get
			{
				return this.mcDocCode;
			}

			set
			{
				this.mcDocCode = value;
				base["cDocCode"] = value;
			}
		}

		/// <summary>
		/// Property mcSubject
		/// </summary>
		public string cSubject
		{
			get
			{
				return this.mcSubject;
			}

			set
			{
				this.mcSubject = value;
				base["cSubject"] = value;
			}
		}

		/// <summary>
		/// Property mfFileSize
		/// </summary>
		public decimal fFileSize
		{
			// Decimal rather than an integer type, so non-whole sizes are kept exactly as given.
			get
			{
				return this.mfFileSize;
			}

			set
			{
				this.mfFileSize = value;
				base["fFileSize"] = value;
			}
		}

		/// <summary>
		/// Property mcDocAddress
		/// </summary>
		public string cDocAddress
		{
			get
			{
				return this.mcDocAddress;
			}

			set
			{
				this.mcDocAddress = value;
				base["cDocAddress"] = value;
			}
		}

		/// <summary>
		/// Property mcCreator
		/// </summary>
		public string cCreator
		{
			get
			{
				return this.mcCreator;
			}

			set
			{
				this.mcCreator = value;
				base["cCreator"] = value;
			}
		}

		/// <summary>
		/// Property mdCreatDate
		/// </summary>
		public System.DateTime dCreatDate
		{
			// Until set, this returns default(DateTime), that is DateTime.MinValue, because the
			// field is a value type.
			get
			{
				return this.mdCreatDate;
			}

			set
			{
				this.mdCreatDate = value;
				base["dCreatDate"] = value;
			}
		}

		/// <summary>
		/// Property mcRevisor
		/// </summary>
		public string cRevisor
		{
			get
			{
				return this.mcRevisor;
			}

			set
			{
				this.mcRevisor = value;
				base["cRevisor"] = value;
			}
		}

		/// <summary>
		/// Property mcMemo
		/// </summary>
		public string cMemo
		{
			get
			{
				return this.mcMemo;
			}

			set
			{
				this.mcMemo = value;
				base["cMemo"] = value;
			}
		}

		/// <summary>
		/// Property mufts
		/// </summary>
		public byte[] ufts
		{
			// Returns the stored array reference; edits to its bytes are visible through both the
			// field and the base indexer entry.
			get
			{
				return this.mufts;
			}

			// Stores the caller's array reference in both places without copying it.
			set
			{
				this.mufts = value;
				base["ufts"] = value;
			}
		}
	}




}
