namespace SelsaRo.U8.IM.Framework.DataModle
{
	#region 强类型数据集
	public partial class Credit : IMDataSet
	{
		#region 强类型集合		
		#region CreditHeaderDataTable
		/// <summary>
		///表示CreditHeader表的强类型行。
		/// </summary>
		public partial class CreditHeaderRow : IMDataRow
		{
			/// <summary>
			///获取或设置 dcreditdate 列中的值。
			/// </summary>
			public global::System.DateTime dcreditdate
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.dcreditdateColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.dcreditdateColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbank 列中的值。
			/// </summary>
			public string ccreditbank
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankaccount 列中的值。
			/// </summary>
			public string ccreditbankaccount
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankaccountColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankaccountColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankaddr 列中的值。
			/// </summary>
			public string ccreditbankaddr
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankaddrColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankaddrColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankenaddr1 列中的值。
			/// </summary>
			public string ccreditbankenaddr1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankenaddr1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankenaddr1Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankenaddr2 列中的值。
			/// </summary>
			public string ccreditbankenaddr2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankenaddr2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankenaddr2Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankenaddr3 列中的值。
			/// </summary>
			public string ccreditbankenaddr3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankenaddr3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankenaddr3Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbankenaddr4 列中的值。
			/// </summary>
			public string ccreditbankenaddr4
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbankenaddr4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbankenaddr4Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditbackensure 列中的值。
			/// </summary>
			public string ccreditbackensure
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditbackensureColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditbackensureColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditman 列中的值。
			/// </summary>
			public string ccreditman
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditmanaddr 列中的值。
			/// </summary>
			public string ccreditmanaddr
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanaddrColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanaddrColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditmanebaddr1 列中的值。
			/// </summary>
			public string ccreditmanebaddr1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanebaddr1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanebaddr1Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditmanebaddr2 列中的值。
			/// </summary>
			public string ccreditmanebaddr2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanebaddr2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanebaddr2Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditmanebaddr3 列中的值。
			/// </summary>
			public string ccreditmanebaddr3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanebaddr3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanebaddr3Column] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditmanebaddr4 列中的值。
			/// </summary>
			public string ccreditmanebaddr4
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditmanebaddr4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditmanebaddr4Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiary 列中的值。
			/// </summary>
			public string cbeneficiary
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiaryaddr 列中的值。
			/// </summary>
			public string cbeneficiaryaddr
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryaddrColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryaddrColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiaryenaddr1 列中的值。
			/// </summary>
			public string cbeneficiaryenaddr1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryenaddr1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryenaddr1Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiaryenaddr2 列中的值。
			/// </summary>
			public string cbeneficiaryenaddr2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryenaddr2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryenaddr2Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiaryenaddr3 列中的值。
			/// </summary>
			public string cbeneficiaryenaddr3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryenaddr3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryenaddr3Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cbeneficiaryenaddr4 列中的值。
			/// </summary>
			public string cbeneficiaryenaddr4
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbeneficiaryenaddr4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbeneficiaryenaddr4Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cinformbank 列中的值。
			/// </summary>
			public string cinformbank
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cinformbankColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cinformbankColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cbname 列中的值。
			/// </summary>
			public string cbname
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbnameColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbnameColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cbcode 列中的值。
			/// </summary>
			public string cbcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cbaccount 列中的值。
			/// </summary>
			public string cbaccount
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cbaccountColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cbaccountColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cpaybank 列中的值。
			/// </summary>
			public string cpaybank
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cpaybankColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cpaybankColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cpaybankaccount 列中的值。
			/// </summary>
			public string cpaybankaccount
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cpaybankaccountColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cpaybankaccountColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cpayperson 列中的值。
			/// </summary>
			public string cpayperson
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cpaypersonColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cpaypersonColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 dcreditvaliddate 列中的值。
			/// </summary>
			public global::System.DateTime dcreditvaliddate
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.dcreditvaliddateColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.dcreditvaliddateColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditvaliddesc 列中的值。
			/// </summary>
			public string ccreditvaliddesc
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditvaliddescColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditvaliddescColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ccreditvalidsite 列中的值。
			/// </summary>
			public string ccreditvalidsite
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ccreditvalidsiteColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ccreditvalidsiteColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 dsubmitdate 列中的值。
			/// </summary>
			public global::System.DateTime dsubmitdate
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.dsubmitdateColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.dsubmitdateColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 fcreditmoney 列中的值。
			/// </summary>
			public decimal fcreditmoney
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.fcreditmoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.fcreditmoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cenglishcreditmoney 列中的值。
			/// </summary>
			public string cenglishcreditmoney
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cenglishcreditmoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cenglishcreditmoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ipaystyle 列中的值。
			/// </summary>
			public short ipaystyle
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.ipaystyleColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ipaystyleColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ipayday 列中的值。
			/// </summary>
			public short ipayday
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.ipaydayColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ipaydayColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 icancelid 列中的值。
			/// </summary>
			public short icancelid
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.icancelidColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.icancelidColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 iconvertid 列中的值。
			/// </summary>
			public short iconvertid
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.iconvertidColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.iconvertidColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 csccode 列中的值。
			/// </summary>
			public string csccode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.csccodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.csccodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 csportcode 列中的值。
			/// </summary>
			public string csportcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.csportcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.csportcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 caportcode 列中的值。
			/// </summary>
			public string caportcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.caportcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.caportcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ctportcode 列中的值。
			/// </summary>
			public string ctportcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ctportcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ctportcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ibatchshippingid 列中的值。
			/// </summary>
			public short ibatchshippingid
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.ibatchshippingidColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ibatchshippingidColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 itransportid 列中的值。
			/// </summary>
			public short itransportid
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.itransportidColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.itransportidColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 dlastedshippingdate 列中的值。
			/// </summary>
			public global::System.DateTime dlastedshippingdate
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.dlastedshippingdateColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.dlastedshippingdateColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cvouchitem 列中的值。
			/// </summary>
			public string cvouchitem
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cvouchitemColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cvouchitemColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cotheritem 列中的值。
			/// </summary>
			public string cotheritem
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cotheritemColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cotheritemColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cincotermcode 列中的值。
			/// </summary>
			public string cincotermcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cincotermcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cincotermcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cvencode 列中的值。
			/// </summary>
			public string cvencode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cvencodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cvencodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 ctmcode 列中的值。
			/// </summary>
			public string ctmcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.ctmcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.ctmcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 iimbustype 列中的值。
			/// </summary>
			public short iimbustype
			{
				get
				{
					try
					{
						return ((short)(this[this.tableCreditHeader.iimbustypeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.iimbustypeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cptcode 列中的值。
			/// </summary>
			public string cptcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cptcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cptcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cexch_name 列中的值。
			/// </summary>
			public string cexch_name
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cexch_nameColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cexch_nameColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 fexchrate 列中的值。
			/// </summary>
			public decimal fexchrate
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.fexchrateColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.fexchrateColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 fensuremoney 列中的值。
			/// </summary>
			public decimal fensuremoney
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.fensuremoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.fensuremoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cdepcode 列中的值。
			/// </summary>
			public string cdepcode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdepcodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdepcodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cpersoncode 列中的值。
			/// </summary>
			public string cpersoncode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cpersoncodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cpersoncodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 csvencode 列中的值。
			/// </summary>
			public string csvencode
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.csvencodeColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.csvencodeColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine1 列中的值。
			/// </summary>
			public string cdefine1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine1Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine2 列中的值。
			/// </summary>
			public string cdefine2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine2Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine3 列中的值。
			/// </summary>
			public string cdefine3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine3Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine4 列中的值。
			/// </summary>
			public global::System.DateTime cdefine4
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.cdefine4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine4Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine5 列中的值。
			/// </summary>
			public int cdefine5
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCreditHeader.cdefine5Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine5Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine6 列中的值。
			/// </summary>
			public global::System.DateTime cdefine6
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCreditHeader.cdefine6Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine6Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine7 列中的值。
			/// </summary>
			public decimal cdefine7
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.cdefine7Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine7Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine8 列中的值。
			/// </summary>
			public string cdefine8
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine8Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine8Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine9 列中的值。
			/// </summary>
			public string cdefine9
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine9Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine9Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine10 列中的值。
			/// </summary>
			public string cdefine10
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine10Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine10Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine11 列中的值。
			/// </summary>
			public string cdefine11
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine11Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine11Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine12 列中的值。
			/// </summary>
			public string cdefine12
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine12Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine12Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine13 列中的值。
			/// </summary>
			public string cdefine13
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine13Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine13Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine14 列中的值。
			/// </summary>
			public string cdefine14
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cdefine14Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine14Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine15 列中的值。
			/// </summary>
			public int cdefine15
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCreditHeader.cdefine15Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine15Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cdefine16 列中的值。
			/// </summary>
			public double cdefine16
			{
				get
				{
					try
					{
						return ((double)(this[this.tableCreditHeader.cdefine16Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cdefine16Column] = value;
				}
			}
			/// <summary>
			///获取或设置 cmemos 列中的值。
			/// </summary>
			public string cmemos
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cmemosColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cmemosColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cinvgeneraldesc 列中的值。
			/// </summary>
			public string cinvgeneraldesc
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cinvgeneraldescColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cinvgeneraldescColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 fsummoney 列中的值。
			/// </summary>
			public decimal fsummoney
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.fsummoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.fsummoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cchinesesummoney 列中的值。
			/// </summary>
			public string cchinesesummoney
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cchinesesummoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cchinesesummoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 cenglishsummoney 列中的值。
			/// </summary>
			public string cenglishsummoney
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCreditHeader.cenglishsummoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.cenglishsummoneyColumn] = value;
				}
			}
			/// <summary>
			///获取或设置 fnatsummoney 列中的值。
			/// </summary>
			public decimal fnatsummoney
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCreditHeader.fnatsummoneyColumn]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set
				{
					this[this.tableCreditHeader.fnatsummoneyColumn] = value;
				}
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
