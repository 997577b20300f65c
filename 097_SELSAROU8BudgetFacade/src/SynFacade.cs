/*
 * Turns style and expression XML from callers into SynStyleCollection or SynExprCollection
 * objects, hands them to a SynRules instance or to SynCalc, and turns the results back into
 * strings or XML. One SynRules is created lazily on first use and shared by every later call on
 * the same facade. Update, UpdateMast, Select and Delete turn an AppException into its message
 * string. CalcSynExprs, SelectAllSyn and SelectAll rethrow it to the caller instead.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
	public class SynFacade : FacadeBase
	{
		public SynFacade(LoginData objLogin) : base(objLogin)
		{
		}

		/// <summary>
		/// Creates the SynRules on first call, using this facade's login data and a null second
		/// argument. Every later call returns that same instance.
		/// </summary>
		private SynRules GetRules()
		{
			if (mRules == null)
			{
				mRules = new SynRules(GetLoginData(), null);
			}
			return mRules;
		}

		/// <summary>
		/// Cache filled by GetRules. It stays null until the first rules call.
		/// </summary>
		private SynRules mRules = null;

		/// <summary>
		/// 更新风格
		/// </summary>
		/// <param name="synXML">风格XML</param>
		/// <returns>更新是否成功</returns>
		public string Update(string synXML)
		{
			// Only AppException is caught. Any other exception, including one from ReadXml,
			// reaches the caller. A result and an error message both come back as a plain string,
			// so the caller cannot tell them apart by type.
			try
			{
				SynStyleCollection objSynStyleCollection = new SynStyleCollection();
				objSynStyleCollection.ReadXml(synXML);

				return GetRules().Update(objSynStyleCollection).ToString();
			}
			catch (AppException err)
			{
				return err.Message;
			}
		}

		/// <summary>
		/// Same parse-then-delegate flow as Update, but it calls the rules' UpdateMast.
		/// </summary>
		public string UpdateMast(string synXML)
		{
			try
			{
				SynStyleCollection objSynStyleCollection = new SynStyleCollection();
				objSynStyleCollection.ReadXml(synXML);

				return GetRules().UpdateMast(objSynStyleCollection).ToString();
			}
			catch (AppException err)
			{
				return err.Message;
			}
		}

		/// <summary>
		/// 获取风格格式
		/// </summary>
		/// <param name="synCode">风格ID</param>
		/// <returns>风格XML</returns>
		public string Select(string synCode)
		{
			try
			{
				SynStyleCollection objSynStyleCollection = new SynStyleCollection();
				// The single style returned by the rules is put into a new collection so it can be
				// serialized with GetXml.
				objSynStyleCollection.Add(GetRules().Select(synCode));

				return objSynStyleCollection.GetXml();
			}
			catch (AppException err)
			{
				return err.Message;
			}
		}

		/// <summary>
		/// 对表达式进行取值运算
		/// </summary>
		/// <param name="ExprCollectionXML">表达式集合XML</param>
		/// <param name="designUnit">登陆的组织</param>
		/// <param name="versionCode">版本</param>
		/// <param name="periodType">制单日期类型</param>
		/// <param name="periodNum">制单日期</param>
		/// <returns>表达式集合XML</returns>
		public string CalcSynExprs(string ExprCollectionXML, string designUnit, string versionCode, string periodType, string periodNum)
		{
			try
			{

				SynExprCollection objExprCollection = new SynExprCollection();
				objExprCollection.ReadXml(ExprCollectionXML);

				foreach (SynExpr objExpr in objExprCollection)
				{
					// A new SynCalc is built for each expression. From each calculation, only
					// CalcResult is copied back onto the parsed expression.
					SynCalc objCalc = new SynCalc(this.GetLoginData(), null);
					// Convert.ToInt32 turns a null periodNum into 0. A non-numeric value raises
					// FormatException, which the AppException handler below does not catch.
					objExpr.CalcResult = objCalc.SynFormulaCalculate(objExpr, designUnit, versionCode, periodType, Convert.ToInt32(periodNum)).CalcResult;


				}

				// Returns the same collection that was read in, now with every CalcResult filled
				// in.
				return objExprCollection.GetXml();
			}
			catch (AppException err)
			{
				throw err;
			}
		}
		/// <summary>
		/// 获取风格，供整体平台风格模型使用
		/// </summary>
		/// <returns></returns>
		public SynStyleCollection SelectAllSyn()
		{
			try
			{

				// Returns the collection object itself, not its XML.
				return GetRules().SelectAllSyn();

			}
			catch (AppException err)
			{
				throw err;
			}

		}
		/// <summary>
		/// 获取全部风格
		/// </summary>
		/// <returns>风格集合</returns>
		public SynStyleCollection SelectAll()
		{
			try
			{

				SynStyleCollection objSynStyleCol;

				objSynStyleCol = GetRules().SelectAll();


				return objSynStyleCol;

			}
			catch (AppException err)
			{
				throw err;
			}
		}

		/// <summary>
		/// 删除风格格式
		/// </summary>
		/// <param name="SynCode">风格</param>
		/// <returns>删除是否成功</returns>
		public string Delete(string SynCode)
		{
			try
			{
				// Returns the rules result as text, or the AppException message if one is thrown.
				return GetRules().Delete(SynCode).ToString();
			}
			catch (AppException err)
			{
				return err.Message;
			}
		}

	}
}
