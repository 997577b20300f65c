/*
 * Evaluates a report's user-defined fetch functions through Calc.CalcReportUserFuncData and
 * serialises the results as an XML string. Failures are reported as an <error> element instead of
 * being thrown.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class ReportNoDTS : RuleBase
	{
		public ReportNoDTS(string AccConnStr):base(AccConnStr)
		{
		}

		//报表取数用户自定义函数计算
		public string GetReportUserFuncData(string sampleID,string period,string firmCode) {

			try {
                System.Collections.Specialized.StringDictionary result = Calc.CalcReportUserFuncData(GetAccConnStr(), sampleID, period, firmCode);
				
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				builder.Append("<root>");
				foreach (System.Collections.DictionaryEntry de in result) {
					// Keys are upper-cased, so a result f1 with value 10 becomes
					// <funcvalue><func>F1</func><value>10</value></funcvalue>.
					builder.Append("<funcvalue><func>"+de.Key.ToString().ToUpper()+"</func><value>"+de.Value+"</value></funcvalue>");
				}
				builder.Append("</root>");
				
				return builder.ToString();
			}
			catch(UserFuncParseException ex) {
				// A parse error returns its own message, while any other exception yields a fixed
				// message.
				return "<error>" + ex.Message + "</error>";
			}
			catch(System.Exception) {
				return "<error>在计算取数函数时出错！</error>";
			}
		}

	}//end of ReportNoDTS
}
