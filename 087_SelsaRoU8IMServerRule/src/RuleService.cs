/*
 * Builds the field-validation rule tables for purchasing documents, selected by an object id
 * string such as "IM28" or "IM90". Every method is static and only writes into a Hashtable the
 * caller owns. The null-check methods map a field name to a message resource key. The zero-check
 * methods map a field name to a ZeroCheckInfo that holds a zeroCheckEnum rule, a message key and,
 * for Between, two bounds. Header and detail fields are filled by separate methods, so a caller
 * fills one table per part of the document. An object id not listed in a switch leaves the table
 * unchanged, so no rule applies to it.
 */
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Server.Rule
{
	/// <summary>
	/// 必输项；非零项 类
	/// </summary>
	public class RuleService
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public RuleService()
		{}
		/// <summary>
		///  表头非空字段的哈希表集合
		/// </summary>
		/// <param name="objectId">类型</param>
		/// <param name="ht">HashTable,非空字段的集合</param>
		public static void SetHeaderNullCheckFields(string objectId, System.Collections.Hashtable ht)
		{
			// Hashtable.Add throws ArgumentException when the key is already present. The table
			// passed in must therefore not already hold these field names, and calling this twice
			// on the same table fails.
			switch(objectId)
			{
            // Fourteen required header fields, all reported with the same header message key.
            case "IM28"://采购订单
					ht.Add("cgeneralordercode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ccreditcode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("dcreditdate","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ccreditbank","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ccreditbankaccount","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ccreditman","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("cbeneficiary","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("fexchrate","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("cpaystyle","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("cpayday","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ccancel","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("cconvert","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("cbatchshipping","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					ht.Add("ctransport","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					break;
            // cptCode is the only mixed-case key in this list. Hashtable's default comparer is
            // case-sensitive, so any lookup against this table must use exactly that spelling.
            case "IM23"://采购请购单
					//单据号can't be null.
					ht.Add("ccode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//币种名称
					ht.Add("cexch_name","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//采购部门
					ht.Add("cdepcode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//单据日期
					ht.Add("ddate","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//供应商编码
					ht.Add("cvencode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//运输方式
					ht.Add("ctmcode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//贸易术语编码
					ht.Add("cincotermcode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					//付款条件编码
					ht.Add("cptCode","SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
					break;
			}
		}

        /// <summary>
        /// Fills the required header fields for the invoice object ids; the list is chosen by
        /// objectId alone. Like SetHeaderNullCheckFields it uses unguarded Add, so a given table
        /// can be filled only once without an ArgumentException.
        /// </summary>
        public static void SetInvoiceHeaderNullCheckFields(string objectId, System.Collections.Hashtable ht, int invoiceType)
        {
            switch (objectId)
            {
                // IM90 and IM91 require the same six header fields, so keep the two lists aligned
                // when editing either one.
                case "IM90"://采购发票
                    //单据号
                        ht.Add("ccode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //采购订单
                        ht.Add("cgeneralordercode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //开票日期
                        ht.Add("dcreatedate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //发票日期
                        ht.Add("ddate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //供应商
                        ht.Add("cvenname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //部门
                        ht.Add("cdepname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        break;
                case "IM91"://费用发票
                    //单据号
                        ht.Add("ccode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //采购订单
                        ht.Add("cgeneralordercode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //开票日期
                        ht.Add("dcreatedate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //发票日期
                        ht.Add("ddate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //供应商
                        ht.Add("cvenname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    //部门
                        ht.Add("cdepname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    break;
                // IM92 and IM93 share one eight-field list, a wider set than IM90 and IM91 that
                // adds currency, purchase type and payment term.
                case "IM92"://专用发票
                        //单据编号
                            ht.Add("ccode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //部门
                            ht.Add("cdepname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //外币名称
                            ht.Add("cexch_name", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //采购类型
                            ht.Add("cimbustype", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //付款条件
                            ht.Add("cptname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //供应商
                            ht.Add("cvenname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //开票日期
                            ht.Add("dcreatedate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //发票日期
                            ht.Add("ddate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    break;
                case "IM93":
                        //单据编号
                        ht.Add("ccode", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //部门
                        ht.Add("cdepname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //外币名称
                        ht.Add("cexch_name", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //采购类型
                        ht.Add("cimbustype", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //付款条件
                        ht.Add("cptname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //供应商
                        ht.Add("cvenname", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //开票日期
                        ht.Add("dcreatedate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                        //发票日期
                        ht.Add("ddate", "SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL");
                    break;
            }
        }
		/// <summary>
        ///  发票表体非空字段的哈希表集合
        /// </summary>
		/// <param name="objectId">类型</param>
		/// <param name="ht">HashTable,非空字段的集合</param>
        public static void SetInvoiceDetailNullCheckFields(string objectId, System.Collections.Hashtable ht, int invoiceType)
        {
            // Unlike the other null-check methods, every Add here is guarded by Contains. The
            // table may already hold entries, and repeated calls are harmless: a key that is
            // already present keeps its existing message value.
            switch (objectId)
            {
                // IM90 and IM91 detail rows need an order code and an inventory name, whatever
                // invoiceType is.
                case "IM90":
                    if (!ht.Contains("cordercode"))
                        ht.Add("cordercode", "SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");//订单号
                    if (!ht.Contains("cinvname"))
                        ht.Add("cinvname", "SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");//存货名称
                    break;

                case "IM91":
                    if (!ht.Contains("cordercode"))
                        ht.Add("cordercode", "SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");//订单号
                    if (!ht.Contains("cinvname"))
                        ht.Add("cinvname", "SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");//存货名称
                    break;
                    
                case "IM92":
                    // For IM92 the required detail fields depend on invoiceType. Values 1 and 2
                    // fall through to one list, 3 and 4 to another, and any other value adds
                    // nothing.
                    switch (invoiceType)
                    {
                        case 1://正常
                        case 2://红字
                            if(!ht.Contains("cciqcode"))
									ht.Add("cciqcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("cinvname"))
								ht.Add("cinvname","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("ftax"))
								ht.Add("ftax","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("fmoney"))
								ht.Add("fmoney","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
                            break;
						// Types 3 and 4 require cexpcode and fmoney. fmoney is the only field both
						// groups share, so a type 1 table gets four keys and a type 3 table gets
						// two.
						case 3://费用
						case 4:
							if(!ht.Contains("cexpcode"))
								ht.Add("cexpcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("fmoney"))
								ht.Add("fmoney","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							break;
						default:
                            break;
                    }
                    break;

                // IM93 repeats IM92's invoiceType rules exactly. For example, invoiceType 4 adds
                // cexpcode and fmoney, while invoiceType 0 adds nothing.
                case "IM93":
                    switch (invoiceType)
                    {
                        case 1://正常
                        case 2://红字
							if(!ht.Contains("cciqcode"))
								ht.Add("cciqcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("cinvname"))
								ht.Add("cinvname","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("ftax"))
								ht.Add("ftax","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("fmoney"))
								ht.Add("fmoney","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
                            break;
						case 3://费用
						case 4:
							if(!ht.Contains("cexpcode"))
								ht.Add("cexpcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							if(!ht.Contains("fmoney"))
								ht.Add("fmoney","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
							break;
						default:
                            break;
                    }
                    break;

            }
        }
        /// <summary>
		/// 表体哈希表非空字段的集合
		/// </summary>
		/// <param name="objectId">类型</param>
		/// <param name="ht">HashTable,非空字段的集合</param>
		public static void SetDetailNullCheckFields(string objectId, System.Collections.Hashtable ht)
		{

			// Every id listed here needs cinvcode, and only IM23 also needs darrivedate. The
			// invoice ids IM90 to IM93 are absent here; their detail rules come from
			// SetInvoiceDetailNullCheckFields. The Adds are unguarded, so the same duplicate-key
			// rule as the header method applies.
			switch(objectId)
			{
				case "IM28":
					//存货编码
					ht.Add("cinvcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					break;
				case "IM23":
					//存货编码
					ht.Add("cinvcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					//需求日期
					ht.Add("darrivedate","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					break;
				case "IM25":
					//存货编码
					ht.Add("cinvcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					break;
				case "IM26":
					//存货编码
					ht.Add("cinvcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					break;
				case "IM27":
					//存货编码
					ht.Add("cinvcode","SELSARO.U8.IM.COMMON.DETAILITEMCANNOTNULL");
					break;
			}

		}
		/// <summary>
		///  表头非零项字段的哈希表集合
		/// </summary>
		/// <param name="objectId">类型</param>
		/// <param name="ht">HashTable,非空字段的集合</param>
		public static void SetHeaderZeroCheckFields(string objectId, System.Collections.Hashtable ht)
		{
			// Each value is a ZeroCheckInfo that pairs a zeroCheckEnum condition with a message
			// key. Ids that are not listed add nothing, and the Adds are unguarded against keys
			// already in the table.
			switch(objectId)
			{
				// For IM28, fcreditmoney and fexchrate get LargeThanZero, while fensuremoney gets
				// LargeOrEqualZero.
				case "IM28":
					ht.Add("fcreditmoney",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero, "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGOREQUALZERO"));
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero, "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					ht.Add("fensuremoney",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero , "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					break;
				case "IM90":
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					// Between takes two extra arguments, here 0 and 100, as the bounds for
					// fgeneraloverflowrange. IM91 and IM23 pass the same pair.
					ht.Add("fgeneraloverflowrange",new ZeroCheckInfo(zeroCheckEnum.Between, "SELSARO.U8.IM.COMMON.HEADER.BETWEEN", 0 ,100));
					break;
				case "IM91":
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero, "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					ht.Add("fgeneraloverflowrange",new ZeroCheckInfo(zeroCheckEnum.Between, "SELSARO.U8.IM.COMMON.HEADER.BETWEEN", 0 ,100));
					break;
				// IM92 and IM93 put only the exchange-rate rule in the header table.
				case "IM92":
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero, "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					break;
				case "IM93":
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero, "SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					break;
				case "IM23":
					ht.Add("fexchrate",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.HEADER.MUSTBIGTHANZERO"));
					ht.Add("fgeneraloverflowrange",new ZeroCheckInfo(zeroCheckEnum.Between, "SELSARO.U8.IM.COMMON.HEADER.BETWEEN", 0 ,100));
					break;
			}

		}



		/// <summary>
		///  表体非零项字段的哈希表集合
		/// </summary>
		/// <param name="objectId">类型</param>
		/// <param name="ht">HashTable,非空字段的集合</param>
		public static void SetDetailZeroCheckFields(string objectId, System.Collections.Hashtable ht)
		{
			// Detail numeric rules are filled the same unguarded way as the header table, one
			// ZeroCheckInfo per field name.
			switch(objectId)
			{
				case "IM28":
					ht.Add("fchangrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fnattaxprice",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("foverflowrange",new ZeroCheckInfo(zeroCheckEnum.Between,"SELSARO.U8.IM.COMMON.DETAIL.BETWEEN" , 0, 100));
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("ftaxprice",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
					break;
				case "IM90":
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					break;
				case "IM91":
					// IM91 reverses the sign rules of IM90. Here fquantity and fmoney get
					// SmallThanZero and fnum gets SmallOrEqualZero, whereas IM90 gives fquantity
					// and fnum LargeOrEqualZero.
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.SmallThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.SmallOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					ht.Add("fmoney",new ZeroCheckInfo(zeroCheckEnum.SmallThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					break;
				// IM92 keeps IM90's two quantity rules and adds itaxrate with LargeOrEqualZero.
				case "IM92":
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("itaxrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					break;
				case "IM93":
					// IM93 combines IM91's three negative rules with IM92's itaxrate rule, giving
					// four entries.
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.SmallThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.SmallOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					ht.Add("fmoney",new ZeroCheckInfo(zeroCheckEnum.SmallThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					ht.Add("itaxrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					break;
				// IM23 has five detail rules. foverflowrange must lie between 0 and 100, fprice
				// uses LargeThanZero, and the remaining three use LargeOrEqualZero.
				case "IM23":
					ht.Add("fchangrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fnum",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("foverflowrange",new ZeroCheckInfo(zeroCheckEnum.Between,"SELSARO.U8.IM.COMMON.DETAIL.BETWEEN" , 0, 100));
					ht.Add("fprice",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					break;
				// IM25 and IM27 give fquantity LargeThanZero, while IM26 gives it SmallThanZero.
				// All three share the LargeOrEqualZero rule on fchangrate.
				case "IM25":
					ht.Add("fchangrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
					break;
				case "IM26":
					ht.Add("fchangrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.SmallThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTSMALLTHANZERO"));
					break;
				case "IM27":
					ht.Add("fchangrate",new ZeroCheckInfo(zeroCheckEnum.LargeOrEqualZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
					ht.Add("fquantity",new ZeroCheckInfo(zeroCheckEnum.LargeThanZero,"SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGTHANZERO"));
					break;
			}
		}
	}
}
