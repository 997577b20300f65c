/*
 * Static helpers that parse date strings with the zh-CN culture. They turn a date, or a year and a
 * month, into the first day of its year, half-year, quarter, month, ten-day span or day, or into a
 * Chinese label for a period. Period types arrive as Chinese words, single letters or report
 * names, and each method accepts a different set. GetDateTime is the shared parser; IsDate,
 * GetStandardDate and GetPeriodFirstDay turn its failures into false or null. GetChinesePeriod and
 * GetPeriodDay work on string parts and catch nothing.
 */
using System;
using System.Globalization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// HBBB公共模块时间类
	/// </summary>
	public class SYDAFENDate
	{
		//年
		public const string YEAR_PERIOD = "年";  
		//半年
		public const string HALFYEAR_PERIOD = "半年";
		//季
		public const string SEASON_PERIOD = "季";       
		//月
		public const string MONTH_PERIOD = "月";       
		//旬
		public const string TENDAYS_PERIOD = "旬";       
		//日
		public const string DAY_PERIOD = "日";       
		//无
		public const string NONE_PERIOD = "无";   
		//无日期
		public const string NONE_DATE = "0000-00-00";
		//上半年
		public const string YEAR_FORWARD = "上半年";
		//下半年
		public const string YEAR_BACKWARD = "下半年";
		//第一季度
		public const string SEASON_1 = "第一季度";
		//第二季度
		public const string SEASON_2 = "第二季度";
		//第三季度
		public const string SEASON_3 = "第三季度";
		//第四季度
		public const string SEASON_4 = "第四季度";


		/// <summary>
		/// 构造函数
		/// </summary>
		public SYDAFENDate()
		{
		}




		/// <summary>
		/// 验证日期格式
		/// </summary>
		/// <param name="strDate">日期(string)</param>
		/// <returns>如果是日期格式，则返回True否则返回False(boolean)/returns>
		public static bool IsDate(string strDate)
		{
			// Only FormatException counts as "not a date"; other exceptions from parsing reach the
			// caller. A null string converts to DateTime.MinValue, so IsDate(null) returns true.
			try
			{
				DateTime re = GetDateTime(strDate);
				return true;
			}
			catch (System.FormatException ex)
			{
				return false;
			}
			
		}

		/// <summary>
		/// 根据字表示符串获取DateTime对象
		/// </summary>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static DateTime GetDateTime(string strDate)
		{
			// Parsing follows zh-CN date conventions, so "2003-03-03" and "2003/3/3" both parse. A
			// string that does not parse throws FormatException.
			IFormatProvider format = new CultureInfo("zh-CN",true);
			return Convert.ToDateTime(strDate,format);
		}

		/// <summary>
		/// 将日期转换为标准形式yyyy-MM-dd格式
		/// </summary>
		/// <param name="strDate">日期</param>
		/// <returns>日期字符串</returns>
		public static string GetStandardDate(string strDate)
		{
			try
			{
				DateTime dt = GetDateTime(strDate);		
				// Example: "2003/3/3" becomes "2003-03-03", and any time part is dropped.
				return dt.ToString("yyyy-MM-dd");
			}
			catch (System.FormatException ex)
			{
				return null;
			}
		}

		/// <summary>
		/// 根据时间和期间类型得到该期间的第一日，如2003-03-03，期间"年"则输出2003-01-01
		/// </summary>
		/// <param name="strDate">日期</param>
		/// <param name="strPeriodType">期间类型:年：Y,半年：H,季：S,月：M</param>
		/// <returns>返回该期间的第一日，格式yyyy-MM-dd</returns>
		public static string GetPeriodFirstDay(string strDate,string strPeriodType)
		{
			try
			{

				DateTime dt = GetDateTime(strDate);

				// The result stays empty when no branch matches, so an unknown period type returns
				// an empty string. A bad date or a null type returns null from the catch instead.
				string strfirstday = "";
				if(strPeriodType.Equals(YEAR_PERIOD)||strPeriodType.Equals("Y"))
				{
					strfirstday = dt.ToString("yyyy") + "-01-01" ;
				}else if(strPeriodType.Equals(HALFYEAR_PERIOD)||strPeriodType.Equals("H"))
				{
					// Example: 2003-03-03 with H falls in case 3 and gives 2003-01-01. Any month
					// from 7 to 12 gives July 1.
					switch(dt.Month)
					{
						case 1: 
						case 2: 
						case 3: 
						case 4: 
						case 5: 
						case 6:
							strfirstday = dt.ToString("yyyy") + "-01-01" ;
							break;
						case 7: 
						case 8: 
						case 9: 
						case 10: 
						case 11: 
						case 12:
							strfirstday = dt.ToString("yyyy") + "-07-01" ;
							break;
					}
				}else if(strPeriodType.Equals(SEASON_PERIOD)||strPeriodType.Equals("S"))
				{
					// Example: 2003-08-15 with S gives 2003-07-01, the first day of its quarter.
					switch(dt.Month)
					{
						case 1: 
						case 2: 
						case 3: 
							strfirstday = dt.ToString("yyyy") + "-01-01" ;
							break;
						case 4: 
						case 5: 
						case 6:
							strfirstday = dt.ToString("yyyy") + "-04-01" ;
							break;
						case 7: 
						case 8: 
						case 9: 
							strfirstday = dt.ToString("yyyy") + "-07-01" ;
							break;
						case 10: 
						case 11: 
						case 12:
							strfirstday = dt.ToString("yyyy") + "-10-01" ;
							break;
					}
				}else if(strPeriodType.Equals(MONTH_PERIOD)||strPeriodType.Equals("M"))
				{
					strfirstday = dt.ToString("yyyy-MM") + "-01" ;
				}else if(strPeriodType.Equals(TENDAYS_PERIOD))
				{ 
					int nDay = dt.Day;

					if(nDay < 11)
					{
						strfirstday = dt.ToString("yyyy-MM") + "-01" ;
					}else if(nDay>10 && nDay <21)
					{
						strfirstday = dt.ToString("yyyy-MM") + "-11" ;
					}
					else
					{
						strfirstday = dt.ToString("yyyy-MM") + "-21" ;
					}
				}else if(strPeriodType.Equals(DAY_PERIOD)||strPeriodType.Equals("D"))
				{
					strfirstday = dt.ToString("yyyy-MM-dd") ;
				}
				else
				{
                    Exception ex = new Exception("don't find"); 
				}


				return strfirstday;
			}
			catch(Exception ex)
			{
				return null;

			}
		}

		/// <summary>
		/// Uses the default format of the current thread culture, not zh-CN, so the text can differ
		/// between machines.
		/// </summary>
		public static string Now()
		{
			return DateTime.Now.ToString();
		}

		/// <summary>
		/// 获取显示期间字符串
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleType"></param>
		/// <returns></returns>
		public static string GetChinesePeriod(string period, string sampleType)
		{
			string strPeriod = period ;
			// period must split on '-' into at least three parts, or the indexing below throws
			// IndexOutOfRangeException. All three parts are read even for yearly types.
			string [] arrPeriod = strPeriod.Split('-');
			string strPeriodFirst = arrPeriod[0] ;
			string strPeriodSecond = arrPeriod[1] ;
			string strPeriodThird = arrPeriod[2] ;

			// Example: "2004-03-01" with M gives 2004年03月, keeping the leading zero. An unmatched
			// type gives an empty string.
			if(sampleType.Equals("Y")|| sampleType.Equals(YEAR_PERIOD)|| sampleType.Equals("年报"))
				return strPeriodFirst + YEAR_PERIOD;
			else if(sampleType.Equals("H")|| sampleType.Equals(HALFYEAR_PERIOD)|| sampleType.Equals("半年报"))
			{
				if(strPeriodSecond.Equals("1")||strPeriodSecond.Equals("01"))
					return strPeriodFirst + YEAR_PERIOD + YEAR_FORWARD;
				else
					return strPeriodFirst + YEAR_PERIOD + YEAR_BACKWARD;
			}
			else if(sampleType.Equals("S")|| sampleType.Equals(SEASON_PERIOD)|| sampleType.Equals("季报"))
			{
				// Only months 1, 4 and 7 map to the first three quarters; any other second part,
				// such as "10" or "02", gives the fourth quarter. Example: "2004-07-01" with S
				// gives 2004年第三季度.
				if(strPeriodSecond.Equals("1")||strPeriodSecond.Equals("01"))
					return strPeriodFirst + YEAR_PERIOD + SEASON_1;
				else if(strPeriodSecond.Equals("4")||strPeriodSecond.Equals("04"))
					return strPeriodFirst + YEAR_PERIOD + SEASON_2;
				else if(strPeriodSecond.Equals("7")||strPeriodSecond.Equals("07"))
					return strPeriodFirst + YEAR_PERIOD + SEASON_3;
				else
					return strPeriodFirst + YEAR_PERIOD + SEASON_4;
			}
			else if(sampleType.Equals("M")|| sampleType.Equals(MONTH_PERIOD)|| sampleType.Equals("月报"))
				return strPeriodFirst + YEAR_PERIOD + strPeriodSecond + MONTH_PERIOD;
			else if(sampleType.Equals("D")|| sampleType.Equals(DAY_PERIOD)|| sampleType.Equals("日报"))
				return strPeriodFirst + YEAR_PERIOD + strPeriodSecond + MONTH_PERIOD + strPeriodThird + DAY_PERIOD;
			else
				return "";
		}

		/// <summary>
		/// 根据期间年和月的2004-03， 1，半年获得起始日。（主要在月报->半年报)
		/// </summary>
		/// <param name="strYear"></param>
		/// <param name="strMonth"></param>
		/// <param name="strPeriodType"></param>
		/// <returns></returns>
		public static string GetPeriodDay(string strYear,string strMonth,string strPeriodType)
		{
			// Months outside 1–12, and period types other than year, half-year, quarter or month,
			// leave this empty. A null period type throws, since nothing here catches.
			string strFirstDay = "";
			if (strPeriodType.Equals(YEAR_PERIOD) ||strPeriodType.Equals("年报")|| strPeriodType.Equals("Y"))
			{
				strFirstDay= strYear +"-01-01";
			}else if (strPeriodType.Equals(HALFYEAR_PERIOD) ||strPeriodType.Equals("半年报")||strPeriodType.Equals("H"))
			{
				switch(SYDAFENString.ToInt(strMonth))
				{
					case 1: 
					case 2: 
					case 3: 
					case 4: 
					case 5: 
					case 6:
						strFirstDay = strYear + "-01-01" ;
						break;
					case 7: 
					case 8: 
					case 9: 
					case 10: 
					case 11: 
					case 12:
						strFirstDay = strYear + "-07-01" ;
						break;
				}
			}else if (strPeriodType.Equals(SEASON_PERIOD)||strPeriodType.Equals("季报")||strPeriodType.Equals("S"))
			{
				switch(SYDAFENString.ToInt(strMonth))
				{
					case 1: 
					case 2: 
					case 3: 
						strFirstDay = strYear + "-01-01" ;
						break;
					case 4: 
					case 5: 
					case 6:
						strFirstDay = strYear + "-04-01" ;
						break;
					case 7: 
					case 8: 
					case 9: 
						strFirstDay = strYear + "-07-01" ;
						break;
					case 10: 
					case 11: 
					case 12:
						strFirstDay = strYear + "-10-01" ;
						break;
					}
			}else if (strPeriodType.Equals(MONTH_PERIOD)||strPeriodType.Equals("月报")||strPeriodType.Equals("M"))
			{
				// strMonth is joined as given: year "2004" with month "3" gives "2004-3-01", not
				// zero-padded.
				strFirstDay = strYear +"-"+ strMonth + "-01";
			}
         
			return strFirstDay;
		}


	}
}
