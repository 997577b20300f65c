/*
 * Typed read and write access to the columns of one detail row of the UnInvoice data set, with one
 * property per column. Each property reaches its cell through the row's base indexer, using the
 * column object exposed by tableUnInvoiceDetail, so the lookup never depends on a column name
 * string. Getters cast the stored object to the property's declared type. Any
 * InvalidCastException, such as the one a database null causes, is rethrown as a
 * StrongTypingException that carries the original as its inner exception. Setters hand the value
 * straight to the same indexer, and the row and its table hold all the state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Framework.DataModle
{
	/// <summary>
	///表示无发票结算单的类。
	/// </summary>
	public partial class UnInvoice : IMDataSet
	{
		public partial class UnInvoiceDetailRow : IMDataRow
		{
			/// <summary>
			/// Every property below follows the pattern of this first one: same indexer, same
			/// column source, same exception translation, with only the cast type changing.
			/// </summary>
			public string cinvname
			{
				get
				{
					// This is a reference cast to string, so DBNull.Value, which is not a string,
					// makes it throw. A stored string comes back as the same reference, and an
					// empty string passes through unchanged.
					try { return (string)base[tableUnInvoiceDetail.cinvnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// No conversion or validation happens here. Whether a value is accepted for this
				// column is decided by the base indexer and the column definition.
				set { base[tableUnInvoiceDetail.cinvnameColumn] = value; }
			}

			/// <summary>
			/// Read pattern as for cinvname: a row whose cell is DBNull throws rather than
			/// returning null or an empty string.
			/// </summary>
			public string cinvaddcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvaddcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Assigning a string overwrites the cell in place. Nothing else in this class
				// reacts to the change.
				set { base[tableUnInvoiceDetail.cinvaddcodeColumn] = value; }
			}

			public string cenglishname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cenglishnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cenglishnameColumn] = value; }
			}

			/// <summary>
			/// Like the other string getters, this one gives no default for a missing value.
			/// Callers that may meet a null cell must be ready for StrongTypingException.
			/// </summary>
			public string cinvstd
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvstdColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvstdColumn] = value; }
			}

			/// <summary>
			/// This column and ccomunitname are separate cells, and the accessors do nothing to
			/// keep them consistent with each other.
			/// </summary>
			public string ccomunitcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.ccomunitcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.ccomunitcodeColumn] = value; }
			}

			public string ccomunitname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.ccomunitnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.ccomunitnameColumn] = value; }
			}

			/// <summary>
			/// Same read and write path as ccomunitcode, but bound to a different column object.
			/// </summary>
			public string cpucomunitcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cpucomunitcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cpucomunitcodeColumn] = value; }
			}

			public string cpucomunitname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cpucomunitnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cpucomunitnameColumn] = value; }
			}

			/// <summary>
			/// The first decimal accessor. From here on some getters unbox value types, and
			/// unboxing is stricter than the string casts above.
			/// </summary>
			public decimal fchangrate
			{
				get
				{
					// Unboxing to decimal succeeds only when the cell holds a boxed decimal. A
					// stored 2.5m returns 2.5, while a boxed double 2.5 or DBNull throws
					// InvalidCastException here, which is then rewrapped.
					try { return (decimal)base[tableUnInvoiceDetail.fchangrateColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// A decimal is boxed on assignment. Because decimal can't be null, this setter
				// can't write a database null into the column.
				set { base[tableUnInvoiceDetail.fchangrateColumn] = value; }
			}

			public decimal fquantity
			{
				get
				{
					// Reading returns a copy of the decimal. Changing the result does not touch
					// the row until it is assigned back through the setter.
					try { return (decimal)base[tableUnInvoiceDetail.fquantityColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.fquantityColumn] = value; }
			}

			public decimal fnum
			{
				get
				{
					// Same strict unboxing as fchangrate: a boxed int 3 in this cell would throw,
					// even though it converts to 3m without loss.
					try { return (decimal)base[tableUnInvoiceDetail.fnumColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.fnumColumn] = value; }
			}

			public decimal finqty
			{
				get
				{
					try { return (decimal)base[tableUnInvoiceDetail.finqtyColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.finqtyColumn] = value; }
			}

			public decimal finnum
			{
				get
				{
					// Read path as for the other decimal columns, so a DBNull cell surfaces as
					// StrongTypingException with the cast failure as its inner exception.
					try { return (decimal)base[tableUnInvoiceDetail.finnumColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.finnumColumn] = value; }
			}

			public decimal fprice
			{
				get
				{
					// The value comes back exactly as stored. No rounding or scale change is
					// applied, so 12.3400m keeps its trailing zeros.
					try { return (decimal)base[tableUnInvoiceDetail.fpriceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.fpriceColumn] = value; }
			}

			public decimal fmoney
			{
				get
				{
					// The getter does not derive this value from quantity and price. It returns
					// only whatever is stored in this cell.
					try { return (decimal)base[tableUnInvoiceDetail.fmoneyColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Writing this cell does not update any related price or quantity cell. Callers
				// that need them to agree must set each one.
				set { base[tableUnInvoiceDetail.fmoneyColumn] = value; }
			}

			public decimal fnatprice
			{
				get
				{
					try { return (decimal)base[tableUnInvoiceDetail.fnatpriceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.fnatpriceColumn] = value; }
			}

			public decimal fnatmoney
			{
				get
				{
					try { return (decimal)base[tableUnInvoiceDetail.fnatmoneyColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.fnatmoneyColumn] = value; }
			}

			/// <summary>
			/// The first DateTime accessor.
			/// </summary>
			public DateTime dcalcdate
			{
				get
				{
					// Unboxing to DateTime needs a boxed DateTime. A date held as a string, for
					// example, throws here just as DBNull does.
					try { return (DateTime)base[tableUnInvoiceDetail.dcalcdateColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// The DateTime is stored as given, including its Kind and time-of-day parts. No
				// truncation to a date happens in this code.
				set { base[tableUnInvoiceDetail.dcalcdateColumn] = value; }
			}

			public string citem_class
			{
				get
				{
					// A string column again: the reference-cast rules from cinvname apply.
					try { return (string)base[tableUnInvoiceDetail.citem_classColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.citem_classColumn] = value; }
			}

			public string citem_cname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.citem_cnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.citem_cnameColumn] = value; }
			}

			public string citemcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.citemcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Setting this code leaves citemname and the other item columns unchanged. Each
				// column is written only by its own setter.
				set { base[tableUnInvoiceDetail.citemcodeColumn] = value; }
			}

			public string citemname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.citemnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.citemnameColumn] = value; }
			}

			public decimal foverflowrange
			{
				get
				{
					// Decimal unboxing as in fchangrate. This getter applies no range check, so
					// whatever value is stored is returned.
					try { return (decimal)base[tableUnInvoiceDetail.foverflowrangeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.foverflowrangeColumn] = value; }
			}

			public string cveninvcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cveninvcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cveninvcodeColumn] = value; }
			}

			public string cveninvname
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cveninvnameColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cveninvnameColumn] = value; }
			}

			public string cnlostcode
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cnlostcodeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cnlostcodeColumn] = value; }
			}

			public decimal ilostquan
			{
				get
				{
					// Though typed decimal, this cell is read like the other decimal ones: exact
					// boxed decimal or a wrapped exception.
					try { return (decimal)base[tableUnInvoiceDetail.ilostquanColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.ilostquanColumn] = value; }
			}

			public decimal mnlosttax
			{
				get
				{
					// The same rules apply to every decimal getter in this group, and each reads
					// only its own cell.
					try { return (decimal)base[tableUnInvoiceDetail.mnlosttaxColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.mnlosttaxColumn] = value; }
			}

			public decimal inlostquan
			{
				get
				{
					try { return (decimal)base[tableUnInvoiceDetail.inlostquanColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.inlostquanColumn] = value; }
			}

			public decimal inlostMoney
			{
				get
				{
					try { return (decimal)base[tableUnInvoiceDetail.inlostMoneyColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.inlostMoneyColumn] = value; }
			}

			public string objectid_source
			{
				get
				{
					// Plain string read. DBNull in the cell throws instead of yielding null.
					try { return (string)base[tableUnInvoiceDetail.objectid_sourceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.objectid_sourceColumn] = value; }
			}

			public int autoid_source
			{
				get
				{
					// The first int accessor. Unboxing to int accepts only a boxed Int32, so a
					// stored Int16 or Int64, or a decimal such as 7m, throws InvalidCastException
					// and is wrapped.
					try { return (int)base[tableUnInvoiceDetail.autoid_sourceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// A boxed int is written. Like the other value-type setters, it can't store a
				// database null.
				set { base[tableUnInvoiceDetail.autoid_sourceColumn] = value; }
			}

			public string ufts_source
			{
				get
				{
					// This column is typed string here and is returned as the stored string
					// without parsing.
					try { return (string)base[tableUnInvoiceDetail.ufts_sourceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.ufts_sourceColumn] = value; }
			}

			public int irowno_source
			{
				get
				{
					// Same exact-Int32 unboxing as autoid_source.
					try { return (int)base[tableUnInvoiceDetail.irowno_sourceColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.irowno_sourceColumn] = value; }
			}

			/// <summary>
			/// cfree1 to cfree10 are ten independent string columns. Each reads and writes only its
			/// own column object.
			/// </summary>
			public string cfree1
			{
				get
				{
					// DBNull in any of these columns throws on read, so an unfilled cell can't be
					// read as empty through the property.
					try { return (string)base[tableUnInvoiceDetail.cfree1Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree1Column] = value; }
			}

			public string cfree2
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree2Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree2Column] = value; }
			}

			public string cfree3
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree3Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree3Column] = value; }
			}

			public string cfree4
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree4Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree4Column] = value; }
			}

			public string cfree5
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree5Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree5Column] = value; }
			}

			public string cfree6
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree6Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree6Column] = value; }
			}

			public string cfree7
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree7Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree7Column] = value; }
			}

			public string cfree8
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree8Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree8Column] = value; }
			}

			public string cfree9
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree9Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cfree9Column] = value; }
			}

			public string cfree10
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cfree10Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Last of the ten; its column object is cfree10Column.
				set { base[tableUnInvoiceDetail.cfree10Column] = value; }
			}

			/// <summary>
			/// A run of string columns, cdefine22 through cdefine35, all using the cinvname read
			/// and write pattern.
			/// </summary>
			public string cdefine22
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine22Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine22Column] = value; }
			}

			public string cdefine23
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine23Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine23Column] = value; }
			}

			public string cdefine24
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine24Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine24Column] = value; }
			}

			public string cdefine25
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine25Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine25Column] = value; }
			}

			public string cdefine26
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine26Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine26Column] = value; }
			}

			public string cdefine27
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine27Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine27Column] = value; }
			}

			public string cdefine28
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine28Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine28Column] = value; }
			}

			public string cdefine29
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine29Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine29Column] = value; }
			}

			public string cdefine30
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine30Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine30Column] = value; }
			}

			public string cdefine31
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine31Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine31Column] = value; }
			}

			public string cdefine32
			{
				get
				{
					// Same string read path. Nothing here trims or normalises the text.
					try { return (string)base[tableUnInvoiceDetail.cdefine32Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine32Column] = value; }
			}

			public string cdefine33
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine33Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine33Column] = value; }
			}

			public string cdefine34
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine34Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine34Column] = value; }
			}

			public string cdefine35
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cdefine35Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine35Column] = value; }
			}

			/// <summary>
			/// cdefine36 and cdefine37 break the string run of the cdefine properties and are typed
			/// DateTime, so they use the stricter unboxing from dcalcdate.
			/// </summary>
			public DateTime cdefine36
			{
				get
				{
					// Only a boxed DateTime passes. Text that looks like a date throws.
					try { return (DateTime)base[tableUnInvoiceDetail.cdefine36Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cdefine36Column] = value; }
			}

			public DateTime cdefine37
			{
				get
				{
					try { return (DateTime)base[tableUnInvoiceDetail.cdefine37Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Assigning a DateTime boxes it into the cell. No null can be written through this
				// property.
				set { base[tableUnInvoiceDetail.cdefine37Column] = value; }
			}

			/// <summary>
			/// cinvdefine1 to cinvdefine10 are strings. Numbers 11 to 16 change type, so the cast
			/// rules differ within this prefix.
			/// </summary>
			public string cinvdefine1
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine1Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine1Column] = value; }
			}

			public string cinvdefine2
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine2Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine2Column] = value; }
			}

			public string cinvdefine3
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine3Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine3Column] = value; }
			}

			public string cinvdefine4
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine4Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine4Column] = value; }
			}

			public string cinvdefine5
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine5Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine5Column] = value; }
			}

			public string cinvdefine6
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine6Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine6Column] = value; }
			}

			public string cinvdefine7
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine7Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine7Column] = value; }
			}

			public string cinvdefine8
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine8Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine8Column] = value; }
			}

			public string cinvdefine9
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine9Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine9Column] = value; }
			}

			public string cinvdefine10
			{
				get
				{
					try { return (string)base[tableUnInvoiceDetail.cinvdefine10Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine10Column] = value; }
			}

			/// <summary>
			/// cinvdefine11 and cinvdefine12 unbox to int. A cell holding a boxed long or decimal
			/// throws, as in autoid_source.
			/// </summary>
			public int cinvdefine11
			{
				get
				{
					try { return (int)base[tableUnInvoiceDetail.cinvdefine11Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine11Column] = value; }
			}

			public int cinvdefine12
			{
				get
				{
					try { return (int)base[tableUnInvoiceDetail.cinvdefine12Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine12Column] = value; }
			}

			public double cinvdefine13
			{
				get
				{
					// Unboxing to double needs a boxed Double. A boxed decimal 1.5m or a boxed
					// float throws here, even though both convert to double.
					try { return (double)base[tableUnInvoiceDetail.cinvdefine13Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// The double is boxed as a Double. Any change of representation the column may
				// need is left to the base indexer.
				set { base[tableUnInvoiceDetail.cinvdefine13Column] = value; }
			}

			public double cinvdefine14
			{
				get
				{
					try { return (double)base[tableUnInvoiceDetail.cinvdefine14Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine14Column] = value; }
			}

			public DateTime cinvdefine15
			{
				get
				{
					// cinvdefine15 and cinvdefine16 follow the DateTime rules from dcalcdate.
					try { return (DateTime)base[tableUnInvoiceDetail.cinvdefine15Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine15Column] = value; }
			}

			public DateTime cinvdefine16
			{
				get
				{
					try { return (DateTime)base[tableUnInvoiceDetail.cinvdefine16Column]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				set { base[tableUnInvoiceDetail.cinvdefine16Column] = value; }
			}

			/// <summary>
			/// The only byte accessor. Its range is 0 to 255, enforced by the type itself on
			/// assignment.
			/// </summary>
			public byte igrouptype
			{
				get
				{
					// Unboxing to byte requires a boxed Byte. A stored Int32 1 throws
					// InvalidCastException here, which is then wrapped.
					try { return (byte)base[tableUnInvoiceDetail.igrouptypeColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Any byte value from 0 to 255 is written as given. No narrower set of values is
				// checked in this code.
				set { base[tableUnInvoiceDetail.igrouptypeColumn] = value; }
			}

			public int iid
			{
				get
				{
					// Exact-Int32 unboxing again. A DBNull cell, for a row whose value was never
					// set, throws StrongTypingException.
					try { return (int)base[tableUnInvoiceDetail.iidColumn]; }
					catch (InvalidCastException e) { throw new StrongTypingException("无法获取值，因为它是 DBNull。", e); }
				}
				// Writes the int without any uniqueness or key check in this code. Any constraint
				// on the column is handled outside these accessors.
				set { base[tableUnInvoiceDetail.iidColumn] = value; }
			}
		}
	}
}
