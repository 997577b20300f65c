/*
 * Holds one department record as a set of typed fields. Each property reads its private field and,
 * when set, also writes the value into the EntityObject indexer under the property's own name.
 */
using System;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.Department;

namespace SelsaRo.U8.CRM.ViewDO.Department
{
	/// <summary>
	/// 部门
	/// </summary>
	[Serializable]
	public class DepartmentRefViewData : EntityObject
	{
		/// <summary>
		/// Backing fields; each is changed only through its matching property, which keeps the base
		/// indexer in step.
		/// </summary>
		private string mcDepCode;
		private bool mbDepEnd;
		private string mcDepName;
		private byte miDepGrade;
		private string mcDepPerson;
		private string mcDepProp;
		private string mcDepPhone;
		private string mcDepAddress;
		private string mcDepMemo;
		private double miCreLine;
		private string mcCreGrade;
		private int miCreDate;
		private string mcOfferGrade;
		private double miOfferRate;
		private byte[] mpubufts;


		/// <summary>
		/// Property mcDepCode
		/// </summary>
		public string cDepCode
		{
			get
			{
				return this.mcDepCode;
			}

			// Writes the field first and then the base entry keyed "cDepCode"; the key string must
			// match the property name for code that reads the indexer.
			set
			{
				this.mcDepCode = value;
				base["cDepCode"] = value;
			}
		}

		/// <summary>
		/// Property mbDepEnd
		/// </summary>
		public bool bDepEnd
		{
			get
			{
				return this.mbDepEnd;
			}

			set
			{
				this.mbDepEnd = value;
				base["bDepEnd"] = value;
			}
		}

		/// <summary>
		/// Property mcDepName
		/// </summary>
		public string cDepName
		{
			get
			{
				return this.mcDepName;
			}

			set
			{
				this.mcDepName = value;
				base["cDepName"] = value;
			}
		}

		/// <summary>
		/// Property miDepGrade
		/// </summary>
		public byte iDepGrade
		{
			// Typed as byte, so the grade can only hold values from 0 to 255.
			get
			{
				return this.miDepGrade;
			}

			set
			{
				this.miDepGrade = value;
				base["iDepGrade"] = value;
			}
		}

		/// <summary>
		/// Property mcDepPerson
		/// </summary>
		public string cDepPerson
		{
			get
			{
				return this.mcDepPerson;
			}

			set
			{
				this.mcDepPerson = value;
				base["cDepPerson"] = value;
			}
		}

		/// <summary>
		/// Property mcDepProp
		/// </summary>
		public string cDepProp
		{
			get
			{
				return this.mcDepProp;
			}

			set
			{
				this.mcDepProp = value;
				base["cDepProp"] = value;
			}
		}

		/// <summary>
		/// Property mcDepPhone
		/// </summary>
		public string cDepPhone
		{
			get
			{
				return this.mcDepPhone;
			}

			set
			{
				this.mcDepPhone = value;
				base["cDepPhone"] = value;
			}
		}

		/// <summary>
		/// Property mcDepAddress
		/// </summary>
		public string cDepAddress
		{
			get
			{
				return this.mcDepAddress;
			}

			set
			{
				this.mcDepAddress = value;
				base["cDepAddress"] = value;
			}
		}

		/// <summary>
		/// Property mcDepMemo
		/// </summary>
		public string cDepMemo
		{
			get
			{
				return this.mcDepMemo;
			}

			set
			{
				this.mcDepMemo = value;
				base["cDepMemo"] = value;
			}
		}

		/// <summary>
		/// Property miCreLine
		/// </summary>
		public double iCreLine
		{
			// Typed as double despite the "i" prefix, so fractional values are kept as given.
			get
			{
				return this.miCreLine;
			}

			set
			{
				this.miCreLine = value;
				base["iCreLine"] = value;
			}
		}

		/// <summary>
		/// Property mcCreGrade
		/// </summary>
		public string cCreGrade
		{
			get
			{
				return this.mcCreGrade;
			}

			set
			{
				this.mcCreGrade = value;
				base["cCreGrade"] = value;
			}
		}

		/// <summary>
		/// Property miCreDate
		/// </summary>
		public int iCreDate
		{
			// A plain int, unlike iCreLine and iOfferRate, which are doubles.
			get
			{
				return this.miCreDate;
			}

			set
			{
				this.miCreDate = value;
				base["iCreDate"] = value;
			}
		}

		/// <summary>
		/// Property mcOfferGrade
		/// </summary>
		public string cOfferGrade
		{
			get
			{
				return this.mcOfferGrade;
			}

			set
			{
				this.mcOfferGrade = value;
				base["cOfferGrade"] = value;
			}
		}

		/// <summary>
		/// Property miOfferRate
		/// </summary>
		public double iOfferRate
		{
			get
			{
				return this.miOfferRate;
			}

			set
			{
				this.miOfferRate = value;
				base["iOfferRate"] = value;
			}
		}

		/// <summary>
		/// Property mpubufts
		/// </summary>
		public byte[] pubufts
		{
			// Returns the stored array reference itself, so changes to its bytes affect this
			// object and the value held in the base indexer alike.
			get
			{
				return this.mpubufts;
			}

			// Assigns the caller's array reference to both the field and the base entry; no copy
			// is made here.
			set
			{
				this.mpubufts = value;
				base["pubufts"] = value;
			}
		}
	}




}
