/*
 * Exposes budget-making operations to a client as plain strings. Each public method builds rules
 * or access objects from the login data, calls them, and turns the result into one of these:
 * "True"/"False", apostrophe-joined fields, cell-stream text from MakingServiceFacade.WriteToCell,
 * or an "Err:"-prefixed message. The save methods wrap their work in ApplyTask/FreeTask on a task
 * code picked from the form type. The attachment methods keep the attachment records in step with
 * the files under a directory. The fact-bill methods parse request XML, query the
 * clsFactDatasClass COM class for each flagged source system, and build a base64 cell stream
 * through CellOperation.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Rules.Calc;

using U8BGControl;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 编制层Facade接口 
	/// </summary>
	public class MakingFacade : FacadeBase
	{
		/// <summary>
		/// Passes the login on to FacadeBase. The class has no fields of its own, so every method
		/// builds its rules and access objects from GetLoginData() each time it runs.
		/// </summary>
		public MakingFacade(LoginData objLogin) : base( objLogin ) {}

		#region 获取可编制单位
		/// <summary>
		/// 计算数据之后获取可编制单位
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		public string GetAllOrgan( string versionCode, string userId ,int iState)
		{
			try
			{
				// An empty userId falls back to the logged-in user's ID. A null userId throws
				// NullReferenceException here, which the second catch turns into a bare message.
				if( userId.Length == 0 ) 
					userId = GetLoginData().UserID;

				using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
				{
					return objAccess.GetAllOrgan( versionCode, userId, iState );
				}
			}
			catch( AppException e )
			{ 
				// Only AppException messages get the "Err:" prefix. Any other exception returns
				// its message with no prefix.
				return "Err:" + e.Message;
			}
			catch( Exception e )
			{
				return e.Message;
			}
		}
      
		/// <summary>
		/// This method has no try/catch, so access-layer exceptions reach the caller. The access
		/// layer sets All.
		/// </summary>
		public DataSet GetAllOrgan( bool isFormAudit, out bool All )
		{
			using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
			{
				return objAccess.GetAllOrgan( isFormAudit, out All );
			}
		}
		#endregion

		#region 获取编制层单位状态列表
		/// <summary>
		/// 获取编制层单位状态列表
		/// </summary>
		/// <param name="releaseFormType"></param>
		/// <returns></returns>
		public string GetVersionStateList( bool releaseFormType )
		{ 
			using( MakingRules objRules = new MakingRules( GetLoginData() ) )
			{
				MakingServiceFacade objCellFacade = new MakingServiceFacade( GetLoginData() );
				// ExportOrder is set before TurnToCell runs, so the state list is exported in the
				// column order 0,1,6,4,5. Changing this array changes which columns appear and in
				// what order.
				objCellFacade.ExportOrder = new int[]{0,1,6,4,5};
				return objCellFacade.TurnToCell( objRules.GetVersionStateList( releaseFormType ) );
			}
		}
		#endregion

		#region 跳转编制层汇总校验检查
		public string NavigationToMakingCheck( string formCode, string organCode )
		{
			try
			{
				using( FormAccess objAccess = new FormAccess( GetLoginData(), null ) )
				{
					// A form with an empty Auditor raises the "Making.5007" resource error, which
					// comes back as "Err:" plus its message. Success returns lowercase "true",
					// unlike the true.ToString() ("True") used by other methods.
					if( objAccess.GetForm( formCode ).Auditor == "" )
						throw new AppException( "Making.5007" );

					return "true";
				}
			}
			catch( Exception e )
			{
				return "Err:" + e.Message;
			}
		}
		#endregion

		#region 编制检查（若编制单位在编制检查中是已被保留字段）
		public string MakingCheck( string versionCode, string formCode, string organCode )
		{
			try
			{
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					string iResult = "";
					// The result has two parts joined by an apostrophe. The first part is "False"
					// when the form state is above 2 and "True" otherwise. The second part is "1"
					// when the organ's form codes include formCode, "0" when the organ is only a
					// legal making organ, and "-1" otherwise. Example: state 1, not listed, legal
					// gives "True'0".
					if( objRules.GetFormState( versionCode, formCode, organCode, false ) > 2 )
						iResult = false.ToString();
					else
						iResult = true.ToString();

					using( FormOrganAccess objAccess = new FormOrganAccess( GetLoginData(), null ) )
					{
						if( objAccess.GetFormCodes( organCode ).Contains( formCode ) )
							iResult += "'1";
						else
						{
							if( objAccess.IsLegalityMakingOrgan( formCode, organCode ) )
								iResult += "'0";
							else
								iResult += "'-1";
						}
					}
					
					return iResult;
				}
			}
			catch( AppException e )
			{
				return "Err:" + e.Message;
			}
			catch( Exception e )
			{
				return e.Message;
			}
		}
		#endregion

		#region 根据版本编码，表样编码，单位编码获得表头信息
		public string GetFormHeadInfo( string versionCode, string formCode , string organCode)
		{
			try
			{
				string strReturn;
				using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
				{
					// The access call must return at least three elements, which are joined with
					// apostrophes. A null result gives the NoFormHead error followed by the access
					// object's ShareString. Any exception, including a short array, gives the same
					// error without ShareString.
					Array arr = objAccess.GetFormHeadInfo( versionCode, formCode , organCode);
					if( arr == null )
						return "Err:" +  BudgetResMgr.GetResString( "Making.NoFormHead" ) + objAccess.ShareString;
                    strReturn = arr.GetValue(0).ToString() +"'";
                    strReturn += arr.GetValue(1).ToString() +"'";
					strReturn += arr.GetValue(2).ToString();
					return strReturn;
				}
			}
			catch( Exception )
			{
				return "Err:" +  BudgetResMgr.GetResString( "Making.NoFormHead" ) ;
			}
		}
		#endregion
      
		public string GetEveryMonthData( string strXml )
		{
			try
			{
				string strResult = "";
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					// The rules result comes back with the literal "<data>" appended. For
					// AppException, ErrorCause is reported, not Message.
					strResult = objRules.GetSingleRowData( strXml );
				}
				strResult += "<data>";    
				return strResult;
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
		} 

		#region 保存编制数据
		/// <summary>
		/// 保存编制数据
		/// </summary>
		/// <param name="xmlData"></param>
		/// <returns></returns>
		public string SaveBudgetData( string xmlData, string formType )
		{
			// This is the default task code. It is replaced only when formType equals the decimal
			// string of BGEnum.FormType.RPT2 cast to Int16.
			string strTaskID = "BM040202";
			try
			{
				if( formType == Convert.ToInt16( BGEnum.FormType.RPT2 ).ToString() )
					strTaskID = "BM030202";

				LoginData oLogin = GetLoginData();
				// The return sits inside the try, so the finally block still calls FreeTask on
				// this task code even when ApplyTask refused it.
				if( !oLogin.ApplyTask( strTaskID ) )
				{
					return "Err:" + oLogin.TaskErrDescript;
				}

				using( MakingRules objRules = new MakingRules( oLogin ) )
				{
					// A successful save is still reported as an error when the rules left a
					// non-empty ShareString. A failed save reports "Err:" with ShareString, even
					// if ShareString is empty.
					if( objRules.SaveBudgetData( xmlData, oLogin.UserName ) )
					{
						if( objRules.ShareString.Length > 0 )
							return "Err:" + objRules.ShareString;

						return true.ToString();
					}
					else
					{
						return "Err:" + objRules.ShareString;
					}
				}
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
			finally
			{
				// This runs on every path: success, refused task, and both catch branches.
				GetLoginData().FreeTask( strTaskID );
			}
		}
		#endregion

		#region 部门收集另存为：将预算数据另存为指定版本
		/// <summary>
		/// 报表部门收集另存为(将预算数据另存为指定版本)
		/// </summary>
		/// <param name="xmlData"></param>
		/// <param name="formType"></param>
		/// <returns></returns>
		public string SaveConsultData( string xmlData, string formType )
		{
			// Unlike SaveBudgetData, the task is applied outside the try. A refused task returns
			// without FreeTask, and an exception thrown by ApplyTask itself reaches the caller.
			string strTaskID = "BM040202";
			if( formType == Convert.ToInt16( BGEnum.FormType.RPT2 ).ToString() )
				strTaskID = "BM030202";

			LoginData oLogin = GetLoginData();
			if( !oLogin.ApplyTask( strTaskID ) )
			{
				return "Err:" + oLogin.TaskErrDescript;
			}

			// objRules is declared before the try and disposed by hand, so a constructor failure
			// leaves it null. The null check keeps finally from throwing in that case.
			MakingRules objRules = null;
			try
			{
				objRules = new MakingRules( oLogin );
				// The "Consult" mode string selects the save-as path inside MakingRules. Failure
				// returns "False" with no ShareString detail.
				if( objRules.SaveBudgetData( xmlData, oLogin.UserName , "Consult") )
					return true.ToString();
				else 
					return false.ToString();
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
			finally
			{
				if( objRules != null )
					objRules.Dispose();
				oLogin.FreeTask( strTaskID );
			}
		}
		#endregion

		#region 部门收集跨公式：将预算数据跨公式保存至指定表样
		/// <summary>
		/// 报表部门收集跨公式：将预算数据跨公式保存至指定表样
		/// </summary>
		/// <param name="xmlData"></param>
		/// <param name="formType"></param>
		/// <returns></returns>
		public string SaveRefFormulaData( string xmlData, string formType )
		{
			string strTaskID = "BM040202";
			if( formType == Convert.ToInt16( BGEnum.FormType.RPT2 ).ToString() )
				strTaskID = "BM030202";

			LoginData oLogin = GetLoginData();
			if( !oLogin.ApplyTask( strTaskID ) )
			{
				return "Err:" + oLogin.TaskErrDescript;
			}

			MakingRules objRules = null;
			try
			{
				objRules = new MakingRules( oLogin );
				// Same flow as SaveConsultData, with the "RefFormula" mode string passed to
				// SaveBudgetData.
				if( objRules.SaveBudgetData( xmlData, oLogin.UserName , "RefFormula") )
					return true.ToString();
				else 
					return false.ToString();
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
			finally
			{
				if( objRules != null )
					objRules.Dispose();
				oLogin.FreeTask( strTaskID );
			}
		}
		#endregion

		#region 保存执行预算数据
		/// <summary>
		/// 保存执行预算数据
		/// </summary>
		/// <param name="xmlData"></param>
		/// <param name="formType"></param>
		/// <returns></returns>
		public string SaveExecBudgetData( string xmlData, string formType )
		{
			// This method uses one fixed task code; formType plays no part in choosing it.
			string strTaskID = "BM070102";

			LoginData oLogin = GetLoginData();
			if( !oLogin.ApplyTask( strTaskID ) )
			{
				return "Err:" + oLogin.TaskErrDescript;
			}
			try
			{
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					// Failure returns "Err:" with the rules' ShareString. Exceptions map to
					// ErrorCause or a bare message, as in the other save methods.
					if( objRules.SaveExecBudgetData( xmlData ) )
						return true.ToString();
					else 
						return "Err:" + objRules.ShareString;
				}
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
			finally
			{
				oLogin.FreeTask( strTaskID );
			}
		}
		#endregion

		#region 提交保存编制数据，然后将公式指标预算数自动拉到编制层
		/// <summary>
		/// 保存编制数据
		/// </summary>
		/// <param name="xmlData"></param>
		/// <returns></returns>
		public string SaveBudgetDataAndToMaking( string xmlData, string formType )
		{
			string strTaskID = "BM040202";
			try
			{
				if( formType == Convert.ToInt16( BGEnum.FormType.RPT2 ).ToString() )
					strTaskID = "BM030202";

				LoginData oLogin = GetLoginData();
				if( !oLogin.ApplyTask( strTaskID ) )
				{
					return "Err:" + oLogin.TaskErrDescript;
				}

				using( MakingRules objRules = new MakingRules( oLogin ) )
				{
					// The "AfterSubmitSave" mode string routes the save through MakingRules'
					// after-submit path, which per the region title pulls formula budget values
					// into the making layer.
					if( objRules.SaveBudgetData( xmlData, oLogin.UserName, "AfterSubmitSave" ) )
						return true.ToString();
					else 
						return "Err:" + objRules.ShareString;
				}
			}
			catch( AppException e )
			{
				return "Err:" + e.ErrorCause;
			}
			catch( Exception e )
			{
				return e.Message;
			}
			finally
			{
				GetLoginData().FreeTask( strTaskID );
			}
		}
		#endregion

		#region 取数据
		/// <summary>
		/// 取数据
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public string GetBudgetData( string versionCode, string formCode, string organCode, string strCollect )
		{
			string strReturn = "";
			bool bCollect;
			// Only the exact string "0" disables collection. Any other value, including null or
			// "1", means collected data.
			if( strCollect == "0" )
				bCollect = false;
			else
				bCollect = true;
         // This check runs outside the try, so its exceptions reach the caller. Collection is
         // forced when the organ is a legal making organ for the form but is not among the form's
         // organs. Example: strCollect "0", legal organ, not listed, so bCollect becomes true.
         using(FormOrganAccess objAccess=new FormOrganAccess(GetLoginData(),null))
         {
             if( objAccess.IsLegalityMakingOrgan( formCode, organCode ) )
                 if( !objAccess.GetOrgansByFormCode( formCode ).Contains( organCode ) )
                     bCollect = true;
         }
			try
			{
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					// Full authorization is set before GetBudgetData, so the fetch is not limited
					// by the rules' default access control.
					objRules.AuthControlType = AuthType.Full;

					BudgetDataCell objBD = objRules.GetBudgetData( 
						versionCode, formCode, organCode, bCollect );

					MakingServiceFacade objFacade = 
						new MakingServiceFacade( GetLoginData() );
					objFacade.versionCode = versionCode;
					objFacade.organCode = organCode;
					// versionCode, organCode and isAuthShow must be set before WriteToCell, which
					// writes the cell as form type RPT0.
					objFacade.isAuthShow = true;

					strReturn = objFacade.WriteToCell( objBD, 
						Convert.ToInt32( BGEnum.FormType.RPT0 ), formCode );
					return strReturn;
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		#region 取汇总表数据
		/// <summary>
		/// 取汇总表数据
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public string GetQueryData( string versionCode, string formCode,  string organCode )
		{
			string strReturn = "";
           
			try
			{
				BudgetDataCell objBD;
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					objRules.AuthControlType = AuthType.Full;
					// The summary query always fetches collected data. The BudgetDataCell is used
					// after the rules object is disposed, then written as form type RPT1.
					objBD = objRules.GetBudgetData( versionCode, formCode,
					organCode, true );
				}
				MakingServiceFacade objFacade = 
					new MakingServiceFacade( GetLoginData() );
				objFacade.versionCode = versionCode;
				objFacade.organCode = organCode;
				strReturn = objFacade.WriteToCell( objBD, 
					Convert.ToInt32( BGEnum.FormType.RPT1 ), formCode );
				return strReturn;
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion
      
		#region 取汇总数据(跨表页公式)
		/// <summary>
		/// 取汇总数据(跨表页公式)
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="strCollect"></param>
		/// <returns></returns>
		public string GetRefFormulaData(	string versionCode, string formCode, 
		string organCode, string strCollect )
		{
			string strReturn = ""; 
			bool bCollect;
			if( strCollect == "0" )
				bCollect = false;
			else
				bCollect = true;
			try
			{
				BudgetDataCell objBD;
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					objRules.AuthControlType = AuthType.Full;
					// IsRefFormula is set before the fetch. Unlike GetBudgetData, there is no
					// organ-legality check here, so bCollect comes only from strCollect.
					objRules.IsRefFormula = true;
					objBD = objRules.GetBudgetData( 
						versionCode, formCode, organCode, bCollect );

					MakingServiceFacade objFacade = 
						new MakingServiceFacade( GetLoginData() );
					objFacade.versionCode = versionCode;
					objFacade.organCode = organCode;

					strReturn = objFacade.WriteToCell( objBD, 
						Convert.ToInt32( BGEnum.FormType.RPT0 ), formCode );
					return strReturn;
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		#region 取执行预算数据
		/// <summary>
		/// 取执行预算数据
		/// </summary>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="strCollect"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		public string GetExecBudgetData( string formCode, string organCode, string strCollect, string period )
		{ 
			string strReturn = "";
			bool bCollect;
			if( strCollect == "0" )
				bCollect = false;
			else
				bCollect = true;

			try
			{
				MakingServiceFacade objFacade = new MakingServiceFacade( GetLoginData() );
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					objFacade.organCode = organCode;
					objFacade.isAuthShow = true;
					objRules.AuthControlType = AuthType.Full;

					// A non-numeric period makes Convert.ToInt16 throw FormatException, which
					// returns as a bare message. The cell is written with the literal form type 1,
					// then its titles are passed through ChangeTitle.
					BudgetDataCell objBD = objRules.GetExecBudgetData( formCode, organCode, bCollect, Convert.ToInt16( period) );						
					strReturn = objFacade.WriteToCell( objBD, 
						1, formCode );
                
					AnalysisFormRules objAnalysis = new AnalysisFormRules( GetLoginData(), null );
					strReturn = objAnalysis.ChangeTitle( strReturn, "Target", "预算", "实际");
					return strReturn;
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		#region 合并执行与预算数据
		/// <summary>
		/// 合并执行与预算数据
		/// </summary>
		/// <param name="strResultExec"></param>
		/// <param name="strResultBudet"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public string Combination( string strResultExec, string strResultBudet, string type)
		{
            string strReturn = "";
            ArrayList arrLst = new ArrayList();
			try
			{
                // Only this exact empty-data fragment is stripped from the budget text. Any
                // variation in spacing or element order leaves it in place.
                if (strResultBudet.Contains("<data><root><MainData /><SubNumberData /><SubTextData /></root>"))
                {
                    strResultBudet = strResultBudet.Replace("<data><root><MainData /><SubNumberData /><SubTextData /></root>", "");
                }
                // The execution text goes into the list first and the budget text second, matching
                // the order of the labels "实际数,预算数" passed to Combination.
                arrLst.Add(strResultExec);
                arrLst.Add(strResultBudet);
                AnalysisFormRules objAnalysis = new AnalysisFormRules( GetLoginData(), null );
                strReturn = objAnalysis.Combination(arrLst, "实际数,预算数", type);
				return strReturn;
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		/// <summary>
		/// 插入预算数据指标编码函数项
		/// </summary>
		/// <param name="styleCell"></param>
		/// <returns></returns>
		public string InsertItemCode( string styleCell )
		{
			try
			{
				AnalysisFormRules objAnalysis = new AnalysisFormRules( GetLoginData(), null );
				// This passes straight through to AnalysisFormRules; only the exception mapping is
				// added here.
				return objAnalysis.InsertItemCode( styleCell );
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}

		#region 获取群组信息
		/// <summary>
		/// 获取群组信息
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public string GetGroupData( string versionCode, string formCode, string organCode )
		{
			try
			{
				MakingServiceFacade objFacade = 
					new MakingServiceFacade( GetLoginData() );
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					objFacade.versionCode = versionCode;
					// isGroup and versionCode are set before WriteToCell, which receives the group
					// data with form type 0.
					objFacade.isGroup = true;
					return objFacade.WriteToCell( 
						objRules.GetGroupData( versionCode, formCode, organCode ), 
						0 , formCode);
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		#region 获取群组对比信息
		/// <summary>
		/// 获取群组对比信息
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public string GetCompareGroupData( string versionCode, string formCode, string organCode )
		{
			try
			{
				MakingServiceFacade objFacade = 
					new MakingServiceFacade( GetLoginData() );
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					BudgetDataCell objBDMaking = objRules.GetCompareGroupData( versionCode, formCode, organCode );
					objFacade.versionCode = versionCode;
					objFacade.isGroup = true;
					// Group comparison sets both isGroup and isGroupCompare before writing with
					// form type 0.
					objFacade.isGroupCompare = true;
					return objFacade.WriteToCell( objBDMaking, 0, formCode );
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}
		#endregion

		#region 根据费用类型是否需要批量控制行能否编辑
		/// <summary>
		/// 取批量控制行的状态
		/// </summary>
		/// <param name="xmlString"></param>
		/// <param name="organCode">单位编码</param>
		/// <returns></returns>
		public string GetDynamicRowState( string xmlString, string organCode )
		{
			try
			{
				using( MakingRules objRules = new MakingRules( GetLoginData() ) )
				{
					// A null result from the rules returns an empty string, not an error.
					BudgetDataCell objBD = objRules.GetDynamicRowState( xmlString, organCode );
					if( objBD == null )
						return "";

					using( MakingCellStreamMaking objMakingFacade = new MakingCellStreamMaking( GetLoginData() ) )
					{
						objMakingFacade.organCode = organCode;
						objMakingFacade.SetItemReadOnly( objBD, false ); // 不加载样例数据

						// The returned XML is objBD's XML taken after SetItemReadOnly has been
						// applied to it for this organ.
						return objBD.GetXml();
					}
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{
				return err.Message;
			}
		}

		/// <summary>
		/// 取消该部门该版本该表样的批量录入环境
		/// </summary>
		/// <param name="versionCode">版本编码</param>
		/// <param name="formCode">表样编码</param>
		/// <param name="organCode">单位编码</param>
		/// <returns></returns>
		public string ResetDynamicRowMaking( string versionCode, string formCode, string organCode )
		{
			try
			{
				using( MakingRules objRules =  new MakingRules( GetLoginData() ) )
				{
					// The reset runs only when the form state is below 2. Otherwise the
					// "Making.5029" resource error comes back as "Err:" plus its ErrorCause.
					if( objRules.GetFormState( versionCode, formCode, organCode ) < 2 )
					{
						using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
						{
							objAccess.ResetDynamicRowMaking( versionCode, formCode, organCode );
							return true.ToString();
						}
					}
					else
						throw new AppException( "Making.5029" );
				}
			}
			catch( AppException err )
			{
				return "Err:" + err.ErrorCause;
			}
			catch( Exception err )
			{   
				return err.Message;
			}
		}
		#endregion

		#region 取附件表信息
		/// <summary>
		/// 取附件信息表中信息
		/// </summary>
		/// <param name="formCode">表样编码</param>
		/// <param name="organCode">单位编码</param>
		/// <returns></returns>
		public AccessoriesData GetAccessoriesData( string formCode, string organCode )
		{
			// There is no exception handling here; HaveAccessoriesData and other callers deal with
			// failures.
			using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
			{
				return objAccess.GetAccessoriesData( formCode, organCode );
			}
		}

		/// <summary>
		/// 判断附件是否存在
		/// </summary>
		/// <param name="formCode">表样编码</param>
		/// <param name="organCode">单位编码</param>
		/// <returns></returns>
		public string HaveAccessoriesData( string formCode, string organCode )
		{
			try
			{
				AccessoriesData objData = this.GetAccessoriesData( formCode, organCode );
				// Returns an empty string when there are no attachment rows and "[存在]" when there
				// is at least one. A null result fails with NullReferenceException and returns a
				// bare message.
				if( objData.Tables[0].Rows.Count == 0 )
					return "";
				else
					return "[存在]";
			}
			catch( AppException e )
			{
				return "Err:" + e.Message;
			}
			catch( Exception e )
			{
				return e.Message;
			}
		}

		/// <summary>
		/// 增加附件信息表中记录(别的已做检查：附件合法性,附件存在)
		/// </summary>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="fileName"></param>
		public void SaveAccessoriesData( string formCode, string organCode, string fileName )
		{
			// 添加记录至ACCESSORIESDATA表
			AccessoriesData objData = new AccessoriesData();
			// One row is built in a fresh AccessoriesData. dUpDate is stored as
			// DateTime.Now.ToString(), so its format follows the current culture.
			DataTable dt = objData.Tables[ 0 ];
			DataRow dr = dt.NewRow();
			dr[ "cFormCode" ] = formCode; 
			dr[ "cOrganCode" ] = organCode;
			dr[ "cFileName" ] = fileName;
			dr[ "cUpUserName" ] = GetLoginData().UserName;
			dr[ "dUpDate" ] = System.DateTime.Now.ToString();
			dt.Rows.Add( dr );

			using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
			{
				objAccess.SaveAccessoriesData( objData );
			}
		}

		/// <summary>
		/// 刷新ACCESSORIESDATA表中记录
		/// </summary>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="dir"></param>
		public void RefreshAccessoriesData( string formCode, string organCode, string dir )
		{
			// Keeps only the records whose files are missing, then deletes those. Rows whose file
			// still exists are removed from the table, and the rows left over are marked Deleted
			// and handed to DeleteAccessoriesData. Example: 3 records where 2 files exist leaves 1
			// row, which is deleted from the database.
			using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
			{
				// 取该表样下所有附件信息
				AccessoriesData objData = objAccess.GetAccessoriesData( formCode, organCode );

				// 标记删除ACCESSORIRESDATA表中记录
				FileFacade objFileFacade = new FileFacade( GetLoginData() );
				ArrayList arrPath = new ArrayList();
				// The loop runs backwards because RemoveAt shifts the later rows down, and forward
				// indexing would skip rows.
				for( int i = objData.Tables[ 0 ].Rows.Count - 1; i >= 0 ; i-- )
				{
					string strFilePath = dir + objData.Tables[ 0 ].Rows[i][ "cFileName" ].ToString();
					if( Convert.ToBoolean( objFileFacade.ExistFile( strFilePath ) ) )
					{
						objData.Tables[ 0 ].Rows.RemoveAt( i );
					}
				}

				// 更新到数据库中
				objData.AcceptChanges();
				for( int i = objData.Tables[ 0 ].Rows.Count - 1; i >= 0  ; i-- )
					objData.Tables[ 0 ].Rows[ i ].Delete();
				// Rows marked Deleted stay in Rows.Count, so this count is the number of records
				// whose files are gone.
				if( objData.Tables[ 0 ].Rows.Count > 0 )
					objAccess.DeleteAccessoriesData( objData );
			}
		}

		/// <summary>
		/// 删除附件及附件数据库记录，若出错刷新附件记录
		/// </summary>
		/// <param name="data"></param>
		/// <param name="dir"></param>
		public void DeleteAccessoriesData( AccessoriesData data, string dir )
		{
			using( MakingAccess objAccess = new MakingAccess( GetLoginData(), null ) )
			{
				string strFormCode = "";
				string strOrganCode = "";
				FileFacade objFileFacade = new FileFacade( GetLoginData() );
				try
				{
					// Rows are handled last to first. Each file path must resolve under dir before
					// the file is touched; a path outside it raises ArgumentException and stops
					// the loop. Files deleted before a failure stay deleted, which is why the
					// catch refreshes the records.
					for( int i = data.Tables[ 0 ].Rows.Count -1 ; i >= 0 ; i-- )
					{
						strFormCode = data.Tables[ 0 ].Rows[ i ][ "cFormCode" ].ToString();
						strOrganCode = data.Tables[ 0 ].Rows[ i ][ "cOrganCode" ].ToString();

						string strFilePath = dir + data.Tables[ 0 ].Rows[ i ][ "cFileName" ].ToString();
						if( !IsPathInFolder( dir, strFilePath ) )
							throw new ArgumentException( strFilePath );
						if( Convert.ToBoolean( objFileFacade.ExistFile( strFilePath ) ) )
						{
							objFileFacade.DeleteFile( strFilePath );
						}

						data.Tables[ 0 ].Rows[ i ].Delete();
					}
				}
				catch( Exception e )
				{
					// 刷新数据库记录
					RefreshAccessoriesData( strFormCode, strOrganCode, dir );
					// The refresh covers only the form and organ codes of the row being processed
					// when the error occurred, and then the exception is thrown again.
					throw e;
				}
				// Database records are deleted only after every row was processed without an
				// exception.
				objAccess.DeleteAccessoriesData( data );
			}
		}

		/// <summary>
		/// 判断文件路径是否位于附件目录之下
		/// </summary>
		/// <param name="dir"></param>
		/// <param name="filePath"></param>
		/// <returns></returns>
		private static bool IsPathInFolder( string dir, string filePath )
		{
			// A null or empty dir means the current directory. GetFullPath collapses ".." segments
			// before the prefix test. Example: dir "C:\att\" with file "C:\att\..\x.doc" resolves
			// to "C:\x.doc", which fails. A path equal to the base fails the length test. Invalid
			// path characters make GetFullPath throw.
			string strBase = Path.GetFullPath( string.IsNullOrEmpty( dir ) ? "." : dir );
			string strFull = Path.GetFullPath( filePath );
			return strFull.Length > strBase.Length
				&& strFull.StartsWith( strBase, StringComparison.OrdinalIgnoreCase );
		}
		#endregion

      #region 在编制中单户弹出账套下的函数查看财务明细账
      /// <summary>
		/// 查看财务明细账
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public string ShowFactBillDetail( string xml )
		{
         try
			{
				//解析xml以获知事物凭证来源系统信息并取得对应基础数据
				StringReader objStringReader = new StringReader( xml );
				// SourceSys is read from under the first child of the document. It is a string of
				// flags, one character per source system.
				XPathDocument objDoc = new XPathDocument( objStringReader );
				XPathNavigator objDocNavigator = objDoc.CreateNavigator();
				objDocNavigator.MoveToFirstChild();
				string strSourceSys = objDocNavigator.SelectSingleNode( "SourceSys" ).Value;
				objStringReader.Close();
				string strXml = "";

				string[] arrDataSetTableName = new string[ 2 ]{ "", "" };
				//保存从账套所取得的ArrayList对象
				DataSet objGetBillsResult = new DataSet();
            // 解决总账凭证赋值时指定了"fValue1"字段弹出不了明细账的问题
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml( xml );
            // Both values are blanked in the document element, and the edited XML replaces xml.
            // Everything later, including InParam, sees the blanked copy.
            XmlNode XmlFvalue1 = xmlDoc.DocumentElement.SelectSingleNode("fValue1");
            if ( XmlFvalue1 != null) XmlFvalue1.InnerText = "";
            XmlNode XmlFvalue2 = xmlDoc.DocumentElement.SelectSingleNode("fValue2");
            if ( XmlFvalue2 != null) XmlFvalue2.InnerText = "";
            xml = xmlDoc.InnerXml;

				using( FetchCalc objFetchCalc = new FetchCalc( GetLoginData(), null ) )
				{
					// FetchCalc returns two table names and may rewrite both xml and strSourceSys
					// through ref. Name 0 serves GL and name 1 serves every other system.
					arrDataSetTableName = objFetchCalc.ShowFactBillDetail( ref xml, ref strSourceSys );

					//使用clsFactDatas对象与账套交互
					clsFactDatasClass clsFactDatas = new clsFactDatasClass();
					string[] strSourceSystem = new string[ 4 ] { "GL", "AP", "NE", "ST" };

					// Flag position i maps to strSourceSystem[i]: 0 GL, 1 AP, 2 NE, 3 ST. Only "1"
					// includes a system, and the flag string must be at most four characters long.
					// Example: "1001" queries GL and ST.
					for( int i = 0; i < strSourceSys.Length; i++ )
					{
                  if( strSourceSys.Substring( i, 1 ) == "1" )
						{
							try
							{
                                if( strSourceSystem[ i ] == "GL" )
                                {
                                    // An empty table name skips that system entirely, so no table
                                    // is added for it.
                                    if( arrDataSetTableName[ 0 ] == "" )
                                        continue;

                                    strXml = clsFactDatas.ShowFactBillDetail( strSourceSystem[ i ], arrDataSetTableName[ 0 ] );
                                    LogFile.WriteLog( arrDataSetTableName[ 0 ] );
                                }
                                else
                                {
                                    if( arrDataSetTableName[ 1 ] == "" )
                                        continue;

                                    strXml = clsFactDatas.ShowFactBillDetail( strSourceSystem[ i ], arrDataSetTableName[ 1 ] );
                                    LogFile.WriteLog( arrDataSetTableName[ 1 ] );
                                }
							}
							catch( Exception err )
							{
                                // COM call failures are rethrown as AppException with the system
                                // code put in front of the message.
                                throw new AppException( strSourceSystem[ i ] + "  " + err.Message, 99 );
							}

							// Each included system adds one table, built by its own XML parser, to
							// the shared DataSet.
							if( strSourceSystem[ i ] == "GL" )
								objGetBillsResult.Tables.Add( objFetchCalc.GetDataSetFromGLBillXml( strXml ) );
							else if( strSourceSystem[ i ] == "NE" )
								objGetBillsResult.Tables.Add( objFetchCalc.GetDataSetFromNEBillXml( strXml ) );
							else if( strSourceSystem[ i ] == "ST" )
								objGetBillsResult.Tables.Add( objFetchCalc.GetDataSetFromSTBillXml( strXml ) );
							else if( strSourceSystem[ i ] == "AP" )
								objGetBillsResult.Tables.Add( objFetchCalc.GetDataSetFromAPBillXml( strXml ) );
						}
					}

					// Grouping and summing run once, after all systems have been collected. The
					// COM object is released while FetchCalc is still open.
					objFetchCalc.FactBillDetailGroupByAndSum( objGetBillsResult );
					MemoryManager.ReleaseComObject( clsFactDatas );
				}

					//数据取完，开始生成报表界面报文数据
					MakingCellStreamBill objBillFacade = 
                  new MakingCellStreamBill( GetLoginData() );
					// The bill cell builder needs both the request XML and the collected tables
					// set before CellOperation.Operate runs.
					objBillFacade.InParam = xml;
					objBillFacade.Data = objGetBillsResult;

					//操作方式
					CellOperation op = 
                  new CellOperation( objBillFacade );
					op.Operate();
					// A non-empty ErrorMessage after Operate becomes an exception, so the caller
					// gets "Err:" plus that text.
					if( objBillFacade.ErrorMessage.Length > 0 )
					{
						throw new Exception( objBillFacade.ErrorMessage );
					}

               // On success the result is "True" followed directly by the base64 stream, with no
               // separator.
               return true.ToString() + objBillFacade.Base64Str;
            }
			catch( Exception err )
			{ 
				return "Err:" + err.Message;
			}
        }
        #endregion

		#region 显示事物凭证详细
		/// <summary>
		/// 显示事物凭证详细
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="strSysID"></param>
		/// <returns></returns>
		public string ShowFactVoucherHtml( string xml, ref string strSysID )
		{ 
			try
			{
				XmlDocument objXmlDoc = new XmlDocument();
				// Wrapping the input in a root element lets a fragment with several top-level
				// elements parse. A missing SysID causes NullReferenceException, which returns as
				// "Err:".
				objXmlDoc.LoadXml( "<root>" + xml + "</root>" ); 

				strSysID = objXmlDoc.DocumentElement.SelectSingleNode( "SysID" ).InnerText;

				using( FetchCalc objFetchCalc = new FetchCalc( GetLoginData(), null ) )
				{
					XmlDocument objXmlDocParam = objFetchCalc.GetFactBillDetailHead( "", "", 0 );
					XmlNode objXmlNodeRoot = objXmlDocParam.DocumentElement;
					// The raw request XML replaces the contents of the second child of the header
					// template's root.
					objXmlNodeRoot.ChildNodes[ 1 ].InnerXml = xml;

					clsFactDatasClass objFactDatas = new clsFactDatasClass();
					string strResult = objFactDatas.ShowFactVoucherHtml( strSysID, objXmlDocParam.OuterXml );
					objXmlDocParam.LoadXml( strResult );

					// The success flag is the first child of the result's first element, compared
					// without regard to case. Note that strSysID has already been set through ref
					// even when this check fails.
					if( objXmlDocParam.DocumentElement.ChildNodes[ 0 ].FirstChild.InnerText.ToLower() == "true" )
					{
						// GL results are read from a lowercase voucherdata node and returned as
						// its inner text. Other systems return the whole VoucherData element as
						// XML.
						if( strSysID == "GL" )
							return objXmlDocParam.DocumentElement.SelectSingleNode( "//voucherdata" ).InnerText;

						XmlNode objNode = objXmlDocParam.DocumentElement.SelectSingleNode( "//VoucherData" );
						string strMessageHeader = objNode.SelectSingleNode( "MessageHeader" ).InnerText;
						string strMessageDetail = objNode.SelectSingleNode( "MessageDetail" ).InnerText;
						string strMessageTemplate = objNode.SelectSingleNode( "MessageTemplate" ).InnerText;

						return objNode.OuterXml;
					}

					// On failure, the message comes from the last child of the result's first
					// element.
					return "Err:" + objXmlDocParam.DocumentElement.ChildNodes[ 0 ].LastChild.InnerText;
				}
			}
			catch( Exception e )
			{ 
				return "Err:" + e.Message;
			}
		}
		#endregion
    }
}
