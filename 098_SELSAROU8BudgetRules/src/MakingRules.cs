/*
 * Reads and saves budget-compilation data for a version, form and organ, and answers form-state,
 * hypothesis and single-row queries. Save methods parse XML whose first child holds the header
 * (Version, Form, Organ, FormType) and whose second and third children hold numeric and text rows.
 * They stamp version and organ onto those rows, run a calculator over the numeric rows and pass
 * both sets to MakingAccess. Read methods check query rights, load cells through
 * StaticFormQueryRules, then mark read-only cells and apply constant calculation, plus reference
 * calculation only when the IsRefFormula setter has been called beforehand. GetFormState gates
 * every plan save by rejecting forms whose state is above Submit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

using System.Xml;
using System.Text.RegularExpressions;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO.MakingData;
using MakingData = SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules.Calc;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 编制业务类。
	/// 编制预算数据的查询及保存。
	/// </summary>
	public partial class MakingRules : RulesBase
	{
        //标记计算时是否需要递归计算引用项或任务指标
        private bool _IsRefFormula = false;

		public MakingRules( LoginData objLogin) : base(objLogin,null)
		{
		}
		
		/// <summary>
		/// Internal constructor that takes an existing TransactionWrapper, so work done here can
		/// run inside a transaction the caller already manages.
		/// </summary>
		internal MakingRules( LoginData objLogin,TransactionWrapper transaction) : base(objLogin,transaction)
		{
		}
		#region 取得报表状态
		/// <summary>
		/// 
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <param name="throwError">无状态时是否抛错误</param>
		/// <returns></returns>
		public int GetFormState(string versionCode,string formCode,string organCode,bool throwError)
		{
			// Defaults to Release. It is replaced by the form's own type and passed to
			// NotIsExecVersion below.
			BGEnum.FormType objType = BGEnum.FormType.Release;
			using(FormAccess objAccess = new FormAccess(base.GetLoginData(),this.Transaction))
			{
				Form objForm = objAccess.GetForm(formCode);
				objType = objForm.Type;
				// A form without an auditor has no reportable state. In throwing mode it raises
				// Making.5007; otherwise it returns -1, which makes the "< 2" test in
				// GetHypothesisValues true.
				if(objForm.Auditor.Length==0)
				{
					if(throwError)
						throw new AppException("Making.5007",new string[]{});
					else
						return -1;
				}
			}

			MakingData.StateData dsState = new MakingData.StateData();
			MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(),this.Transaction);
			try
			{
				dsState = objMakingAccess.TableStateList(versionCode,-1,formCode,organCode);
			}
			finally
			{
				if(objMakingAccess != null)
					objMakingAccess.Dispose();
			}
			// The executing-version check runs only in throwing mode, so the non-throwing overload
			// still returns a state for a version that NotIsExecVersion would reject.
			if(throwError)
				this.NotIsExecVersion(versionCode,objType);
			// A missing state row is reported as Edit. Otherwise only the first row's iState is
			// used, and any further rows are ignored.
			if(dsState.BG_State.Rows.Count==0)
			{
				return (int)(BGEnum.FormStatusEnum.Edit);
			}
			else
			{
				return Convert.ToInt16(dsState.BG_State[0].iState);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public int GetFormState(string versionCode,string formCode,string organCode)
		{
			// Throwing overload: a missing auditor or an executing version aborts with an
			// AppException instead of returning -1.
			return this.GetFormState(versionCode,formCode,organCode,true);
		}
		#endregion

		#region 保存编制预算数据
		/// <summary>
		/// Plain save. It expects root children in the order header, numeric rows, text rows. On a
		/// state above Submit it returns false with the Making.5029 text in ShareString.
		/// </summary>
		public bool SaveBudgetData(string xmlData,string organizer)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlData);
			XmlNode xmlRoot = xmlDoc.DocumentElement;

			// Returns before any database access, including the state check, so a payload with
			// both data sections empty succeeds even for a form that could not be saved.
			if(!xmlRoot.ChildNodes[1].HasChildNodes && !xmlRoot.ChildNodes[2].HasChildNodes)
				return true;

			string sVersion = xmlRoot.ChildNodes[0].SelectSingleNode("Version").InnerText;
			string sForm = xmlRoot.ChildNodes[0].SelectSingleNode("Form").InnerText;
			string sOrgan = xmlRoot.ChildNodes[0].SelectSingleNode("Organ").InnerText;
			// Convert.ToInt16 throws on non-numeric or out-of-range text; the result is widened to
			// int.
			int iFormType = Convert.ToInt16(xmlRoot.ChildNodes[0].SelectSingleNode("FormType").InnerText);

			if(this.GetFormState(sVersion,sForm,sOrgan,true)>(int)BGEnum.FormStatusEnum.Submit)
			{
				this.ShareString = BudgetResMgr.GetResString("Making.5029");
				return false;
			}
			else
			{
				MakingData.BudgetData dsBGData = new MakingData.BudgetData();
				MakingData.BudgetDataText dsBGDataText = new MakingData.BudgetDataText();

				// Rows go into the typed tables of fresh datasets, and then the header's version
				// and organ overwrite whatever the rows carried.
				DataTypeConvert.ConvertXmlToDataTable(dsBGData.BG_FormBGDatas,xmlRoot.ChildNodes[1].OuterXml,"");
				DataTypeConvert.ConvertXmlToDataTable(dsBGDataText.BG_FormBGDatas,xmlRoot.ChildNodes[2].OuterXml,"");

				this.AddVersionOrganToData(dsBGData.BG_FormBGDatas,sVersion,sOrgan);
				this.AddVersionOrganToData(dsBGDataText.BG_FormBGDatas,sVersion,sOrgan);

				//计算
				if(dsBGData.BG_FormBGDatas.Rows.Count>0)
				{
					// The calculator runs only when numeric rows exist. Its returned dataset
					// replaces dsBGData, so calculated values are what gets saved; text rows are
					// never calculated.
					BudgetCalculator objCalculator = new BudgetCalculator(base.GetLoginData(),this.Transaction);
					try
					{
						dsBGData = objCalculator.Calc(dsBGData);
					}
					finally
					{
						objCalculator.Dispose();
					}
				}
				

				//保存
				return this.SaveBudgetData(dsBGData,dsBGDataText,sVersion,sForm,sOrgan,iFormType,organizer);
			}
		}
		/// <summary>
		/// 保存编制数据。
		/// </summary>
		/// <param name="bgData">数值型数据集　</param>
		/// <param name="bgDataText">文本型数据集</param>
		/// <param name="versionCode">预算版本</param>
		/// <param name="formCode">表单编码</param>
		/// <param name="organCode">部门编码</param>
		/// <param name="formType">表单类型</param>
		/// <param name="organizer">编制人</param>
		/// <returns></returns>
		public bool SaveBudgetData(MakingData.BudgetData bgData,MakingData.BudgetDataText bgDataText,string versionCode,
										string formCode,string organCode,int formType,string organizer)
		{
			// Uses this.Transaction, so the save joins any transaction the caller opened.
			using(MakingAccess objAccess = new MakingAccess(base.GetLoginData(),this.Transaction))
			{
				// On success, a dynamic form puts its list-form fact data string into ShareString
				// for the caller to read back. On failure, ShareString carries the access layer's
				// message instead.
				if(objAccess.SaveBudgetData(bgData,bgDataText,versionCode,formCode,organCode,formType,organizer))
				{
					using(FormAccess objFormAccess = new FormAccess(base.GetLoginData(),this.Transaction))
					{
						// The form is looked up again by code here, so formCode must still resolve
						// to a form definition.
						if(objFormAccess.GetForm(formCode).IsDynamic)
						{
							string sListValue = new CtrlFactDatasAccess(base.GetLoginData(),this.Transaction).GetFactDatasForListForm(formCode);
							base.ShareString = sListValue ;
						}
					}
					return true;
				}
				else
				{
					this.ShareString = objAccess.ShareString ;
					return false;
				}
			}
		}

		/// <summary>
		/// 编制界面的‘保存’，‘提交后保存’，‘引用’(调用建模引用公式)，‘查询’后调用　
		/// </summary>
		/// <param name="xmlData">前台保存数据的XML</param>
        /// <param name="organizer">制单人</param>
		/// <param name="keyword">操作关键字</param>
		/// <returns>是否保存成功</returns>
		public bool SaveBudgetData(string xmlData,string organizer,string keyword)
		{
			XmlDocument xmlDoc = new XmlDocument();

            // Set only for the Consult keyword, whose payload root also carries an OldVersion
            // element naming the version whose data is read and restamped with the new version.
            string oldSVersion = null;

            DataSet ds = null;

			xmlDoc.LoadXml(xmlData);
			XmlNode xmlRoot = xmlDoc.DocumentElement;

            // Keywords handled specially are Consult and AfterSubmitSave; any other value takes
            // the plain save path through the same steps.
            if (keyword == "Consult")
                oldSVersion = xmlRoot.SelectSingleNode("OldVersion").InnerText;

			string sVersion = xmlRoot.ChildNodes[0].SelectSingleNode("Version").InnerText;    
			string sForm = xmlRoot.ChildNodes[0].SelectSingleNode("Form").InnerText;
			string sOrgan = xmlRoot.ChildNodes[0].SelectSingleNode("Organ").InnerText;
		    int iFormType = Convert.ToInt16(xmlRoot.ChildNodes[0].SelectSingleNode("FormType").InnerText);


			// Uses throwing mode, so a missing auditor or an executing version aborts before any
			// payload rows are parsed.
			int formState = this.GetFormState(sVersion,sForm,sOrgan,true);
			if(formState>(int)BGEnum.FormStatusEnum.Submit)
			{
                // Above Submit, only AfterSubmitSave with a raw state of exactly 2 is let through.
                // Every other case yields Making.5029.
                if (!(keyword == "AfterSubmitSave" && formState==2))
                {
                    this.ShareString = BudgetResMgr.GetResString("Making.5029");
                    return false;
                }
            }

            MakingData.BudgetData dsBGData = new SELSARO.U8.Budget.BO.MakingData.BudgetData();
            MakingData.BudgetDataText dsBGDataText = new SELSARO.U8.Budget.BO.MakingData.BudgetDataText();

            // Payload rows are parsed into detached copies of the empty typed tables, so they can
            // later be overlaid onto whatever the target datasets hold.
            DataTable tab = dsBGData.BG_FormBGDatas.Copy();    
            DataTable tabText = dsBGDataText.BG_FormBGDatas.Copy();   
            DataTypeConvert.ConvertXmlToDataTable(tab, xmlRoot.ChildNodes[1].OuterXml, "");            
            DataTypeConvert.ConvertXmlToDataTable(tabText, xmlRoot.ChildNodes[2].OuterXml, ""); 		

			try
			{				
				MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(), this.Transaction);
				try
				{
					this.AddVersionOrganToData(tab, sVersion, sOrgan);
					this.AddVersionOrganToData(tabText, sVersion, sOrgan);
					if (keyword=="AfterSubmitSave")
					{
						// Only AfterSubmitSave opens and begins the shared transaction. This lets
						// the submission cancels and the data save below commit or roll back
						// together.
						Transaction.Open();
						Transaction.Begin();
					}
                    else if (keyword =="Consult")
                    {
                        // Consult reads the old version's numeric rows (table 0) and text rows
                        // (table 1), restamps them with the new version and organ, and merges them
                        // in before the payload rows are overlaid.
                        ds = objMakingAccess.BudgetConsultQuery(oldSVersion, sForm, sOrgan);

                        this.AddVersionOrganToData(ds.Tables[0],sVersion,sOrgan);
                        this.AddVersionOrganToData(ds.Tables[1],sVersion,sOrgan);

                        dsBGData.Merge(ds.Tables[0]);
                        dsBGDataText.Merge(ds.Tables[1]);
                    }
					DataConvert objConvert = new DataConvert(null);
					// The overlay runs for every keyword. Without Consult, the destination tables
					// start empty.
					objConvert.OverlayBudgetData(dsBGData.BG_FormBGDatas,tab);
					objConvert.OverlayBudgetData(dsBGDataText.BG_FormBGDatas,tabText);

					//计算
					if(dsBGData.BG_FormBGDatas.Rows.Count>0)
					{
						// Calculation follows the overlay, so formulas see both consulted values
						// and values entered in the payload.
						BudgetCalculator objCalculator = new BudgetCalculator(base.GetLoginData(),this.Transaction);
                        try
						{
							dsBGData = objCalculator.Calc(dsBGData);
						}
						finally
						{
							objCalculator.Dispose();
						}
					}
					 
					// Consult sets IsSaveAndDelOldData on the same access object that performs the
					// save below.
					if(keyword=="Consult")
						objMakingAccess.IsSaveAndDelOldData = true;


                    bool cancelSubmit=true;

					if (keyword=="AfterSubmitSave")
					{
						//提交后保存，取消提交后保存报表及其被引用报表的提交
						NavigationRules objRule = new NavigationRules(base.GetLoginData(),this.Transaction);
						try
						{
							// Collects the forms returned by GetNavAfterStringCollect for sForm,
							// adds sForm itself, and cancels submission of each one inside the
							// open transaction.
							ArrayList lstForm = objRule.GetNavAfterStringCollect(sForm);
							lstForm.Add(sForm);
                            
                            MakingSubmitAccess objMakingSubmitReturn = new MakingSubmitAccess(base.GetLoginData(),this.Transaction);
                            try
                            {
                                for (int i=0;i<lstForm.Count;i++)
                                {
                                    // A failed cancel aborts only when the form's state is 2 or
                                    // higher; otherwise the loop moves on. On abort, the
                                    // transaction is rolled back and the submit access object's
                                    // message goes to ShareString. This GetFormState overload can
                                    // also throw, which reaches the catch below.
                                    cancelSubmit = objMakingSubmitReturn.CancelSubmit(sVersion,lstForm[i].ToString(),
                                                                        sOrgan,"");
                                    if(!cancelSubmit)
                                    {
                                        //取消提交失败，提交者!=当前用户
                                        if(this.GetFormState(sVersion,lstForm[i].ToString(),sOrgan)>=2)
                                        {
                                            Transaction.RollBack();
                                            this.ShareString = objMakingSubmitReturn.ShareString ;
                                            return false;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                objMakingSubmitReturn.Dispose();
                            }
						}
						finally
						{
							objRule.Dispose();
						}
					}
				
					// With AfterSubmitSave, success commits and failure rolls back, so the
					// cancelled submissions are undone whenever the save fails.
					if(objMakingAccess.SaveBudgetData(dsBGData,dsBGDataText,sVersion,sForm,sOrgan,iFormType,organizer))
					{                        
						if(keyword=="AfterSubmitSave")
							Transaction.Commit();
						return true;
					}
					else
					{
						if(keyword=="AfterSubmitSave")
							Transaction.RollBack();
						this.ShareString = objMakingAccess.ShareString ;
						return false;
					}
				}
				finally
				{
					objMakingAccess.Dispose();
				}
			}
			catch(Exception objException)
			{
				// Under AfterSubmitSave, any exception rolls back before it is rethrown. Close in
				// the finally runs on every path, including the early returns above.
				if(keyword=="AfterSubmitSave")
					Transaction.RollBack();
				throw objException;
			}	
			finally
			{
				Transaction.Close();
			}		

		}
		#endregion

		#region 保存执行数据
		/// <summary>
		/// Saves execution data from the same three-part payload, reading only Form and Organ from
		/// the header. It returns true without saving when both data sections are empty.
		/// </summary>
		public bool SaveExecBudgetData(string xmlData)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlData);
			XmlNode xmlRoot = xmlDoc.DocumentElement;

			if(!xmlRoot.ChildNodes[1].HasChildNodes && !xmlRoot.ChildNodes[2].HasChildNodes)
				return true;

			string sForm = xmlRoot.ChildNodes[0].SelectSingleNode("Form").InnerText;
            string sOrgan = xmlRoot.ChildNodes[0].SelectSingleNode("Organ").InnerText;

            MakingData.BudgetData dsBGData = new MakingData.BudgetData();
			MakingData.BudgetDataText dsBGDataText = new MakingData.BudgetDataText();

			DataTypeConvert.ConvertXmlToDataTable(dsBGData.BG_FormBGDatas,xmlRoot.ChildNodes[1].OuterXml,"");
			DataTypeConvert.ConvertXmlToDataTable(dsBGDataText.BG_FormBGDatas,xmlRoot.ChildNodes[2].OuterXml,"");

			//编辑的是预算执行
			//需要调整为当前的费用部门
			//需要调整为编制执行预算的指标
            if (sOrgan.Length > 0)
            {
                // Unlike AddVersionOrganToData, no version is stamped. An empty organ leaves each
                // row's caliber 1 as parsed.
                for (int i = 0; i < dsBGData.BG_FormBGDatas.Rows.Count; i++)
                {
                    dsBGData.BG_FormBGDatas.Rows[i]["cCaliberCode1"] = sOrgan;
                    dsBGData.BG_FormBGDatas.Rows[i]["cCaliberKey1"] = "Organ";
                }

                for (int i = 0; i < dsBGDataText.BG_FormBGDatas.Rows.Count; i++)
                {
                    dsBGDataText.BG_FormBGDatas.Rows[i]["cCaliberCode1"] = sOrgan;
                    dsBGDataText.BG_FormBGDatas.Rows[i]["cCaliberKey1"] = "Organ";
                }
            }

			// The second character of every target code is replaced by "2": for example, "A1B3"
			// becomes "A2B3". A code of length 1 or 0 makes Substring throw.
			for(int i=0;i<dsBGData.BG_FormBGDatas.Rows.Count;i++)
			{
				string cTargetCode = dsBGData.BG_FormBGDatas.Rows[i]["cTargetCode"].ToString();
				dsBGData.BG_FormBGDatas.Rows[i]["cTargetCode"] = cTargetCode.Substring(0,1)+"2"+cTargetCode.Substring(2);
			}

			for(int i=0;i<dsBGDataText.BG_FormBGDatas.Rows.Count;i++)
			{
				string cTargetCode = dsBGDataText.BG_FormBGDatas.Rows[i]["cTargetCode"].ToString();
				dsBGDataText.BG_FormBGDatas.Rows[i]["cTargetCode"] = cTargetCode.Substring(0,1)+"2"+cTargetCode.Substring(2);
			}

			
			MakingAccess objMaking = new MakingAccess(base.GetLoginData(),this.Transaction);
			try
			{
				// FetchCalc.CalcTarget replaces the numeric dataset before saving; text rows are
				// saved as rewritten above, without calculation.
				dsBGData = new FetchCalc(base.GetLoginData(),this.Transaction).CalcTarget(dsBGData);

				if(objMaking.SaveExecBudgetData(dsBGData,dsBGDataText))
					return true;
				else
				{
					// On failure, the access layer's message is passed up through ShareString and
					// false is returned.
					this.ShareString = objMaking.ShareString ;
					return false;
				}
			}
			finally
			{
				objMaking.Dispose();
			}		
		}
		#endregion

        #region 取编制数据和组合数据

		/// <summary>
		/// Loads a form's cells for the editing view. It checks query rights, loads static or
		/// dynamic cells, adds prior-year data when that year's database exists, and, unless
		/// isCollect, applies read-only marks and constant calculation.
		/// </summary>
		public MakingData.BudgetDataCell GetBudgetData(string versionCode,string formCode,string organCode,bool isCollect)
		{
            //鉴权
            Hashtable htKeys = new Hashtable();
            // The rights lookup is keyed by Form and Organ. Without query rights, Making.5050 is
            // thrown before any data is read.
            htKeys.Add("Form",formCode);
            htKeys.Add("Organ",organCode);
            ModuleAuth authSetColl = new AuthSetAccess(base.GetLoginData(),this.Transaction).GetModuleAuth(htKeys);
            if (!authSetColl.IsQuery)
            {
                throw new AppException("Making.5050");
            }
			MakingData.BudgetDataCell ds = new MakingData.BudgetDataCell();

			//先取出报表定义
			LoginData objLoginData = base.GetLoginData();
            // The form definition and MakingAccess use a null transaction, while the rights check
            // and the query rules use this.Transaction.
            FormAccess objAccess = new FormAccess(objLoginData,null);
			Form objForm = objAccess.GetForm(formCode);
            
			//取编制数据
            using (MakingAccess objMakingAccess = new MakingAccess(objLoginData,null))
            {
                using (StaticFormQueryRules objRules = new StaticFormQueryRules(base.GetLoginData(),this.Transaction))
                {
                    // AuthControlType is copied so the query rules apply the same authorization
                    // scope as this object.
                    objRules.AuthControlType = this.AuthControlType;

                    if (objForm.IsDynamic)
                    {
                        ds = objRules.GetDynamicBudgetDataCell(formCode, organCode, versionCode);
                    }
                    else
                    {
                        ds = objRules.GetBudgetDataCell(formCode, organCode, versionCode);
                    }
                }
                //取前期数据进行处理
                if (objLoginData.IsExistsDatabase(Convert.ToString(Convert.ToDateTime(objLoginData.OpDate).Year - objForm.RelativeYear)))
                {
                    string strDbName = objLoginData.GetAccountDatabaseNameByYear(Convert.ToDateTime(objLoginData.OpDate).Year - objForm.RelativeYear);
                    objMakingAccess.BudgetForepartQuery(versionCode, formCode, organCode, ds, BGEnum.FormType.Release, strDbName);
                }

                // Both early returns hand back ds without read-only marks or constant calculation,
                // and they also skip the Transaction.Close at the end.
                if (ds.Tables.Count == 0)
                    return ds;//编制界面需要

                if (ds.Tables[0].Rows.Count == 0)
                    return ds;
            }


            // Dynamic forms that are not entirely dynamic-row forms pass through
            // SetCaliberUpReadOnly, which clears bInput on cells outside the form's coordinate
            // constitution.
            if (objForm.IsDynamic)
            {
                MakingServiceAccess objRule = new MakingServiceAccess(base.GetLoginData(),this.Transaction);
                try
                {
                    if (!objRule.IsAllDynamicRowForm(formCode))
                        this.SetCaliberUpReadOnly(versionCode, formCode, organCode, ds);
                }
                finally
                {
                    objRule.Dispose();
                }
            }
				
			//处理假设和缺省值　
			if(!isCollect)
			{
				// With isCollect true, this whole block is skipped, and the cells are returned as
				// loaded.
				ConstCalculator objConstCalculator = new ConstCalculator(base.GetLoginData(),null);
                try
                {
                    // SetReadOnly runs before Calc on the same dataset, so the read-only flags are
                    // in place when constants are calculated.
                    objConstCalculator.SetReadOnly(ds);

                    objConstCalculator.Calc(ds, versionCode, organCode);

                    // _IsRefFormula stays false unless the write-only IsRefFormula property was
                    // set before this call.
                    if (_IsRefFormula)
                    {
                        RefCalculator objCalculator = new RefCalculator(base.GetLoginData(), null);
                        try
                        {
                            objCalculator.Calc(ds, versionCode, organCode);
                        }
                        finally
                        {
                            objCalculator.Dispose();
                        }
                    }
                }
                finally
                {
                    objConstCalculator.Dispose();
                }
			}

            base.Transaction.Close();
            return ds;
		}

		/// <summary>
		/// 取分级数据
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public MakingData.BudgetDataCell GetGroupData(string versionCode,string formCode,string organCode)
		{
				// An empty organ list throws Group.004. If the requested organ is not among the
				// form's group organs, the first listed organ is used instead.
				MakingData.BudgetDataCell ds = new MakingData.BudgetDataCell();

				GroupFormOrganAccess objGroupOrgans = new GroupFormOrganAccess(base.GetLoginData(),null);
				ArrayList lstOrgans = objGroupOrgans.GetOrgans(formCode);
				if(lstOrgans.Count==0)
					throw new AppException("Group.004");
				else
				{
					if(!lstOrgans.Contains(organCode))
						organCode = lstOrgans[0].ToString();
				}

				try
				{
					// The transaction is rolled back only when an exception occurs; Close runs in
					// the finally on every path, including the normal return.
					base.Transaction.Open();
					base.Transaction.Begin();
							
					MakingServiceAccess objMakingAccess = new MakingServiceAccess(base.GetLoginData(),base.Transaction);
					try
					{
						string strTbName = "BG_FormBGDatas";
						using (GroupFormAccess objAccess = new GroupFormAccess(base.GetLoginData(),base.Transaction))
						{
						// Dynamic forms aggregate with a last argument of 0. The result is turned
						// into a constitute table, mapped from local to group constitution for
						// this version, and GetGroupCaliberData then fills ds. Static forms use a
						// last argument of 3 and skip the mapping.
						bool isDynamic = objAccess.GetForm(formCode).IsDynamic;                        
                        if (isDynamic)
                        {
                            ds = (MakingData.BudgetDataCell)objMakingAccess.GroupBudgetDataUp(versionCode, formCode, organCode, BGEnum.BudgetDataType.Number, strTbName, 0);
                            // ConvertBudgetDataToConstituteTable takes an array, so the single
                            // dataset is wrapped in a one-element array.
                            DataSet[] datas = new DataSet[1];
                            datas[0] = ds;
                            ConstituteTable groupCons = this.ConvertBudgetDataToConstituteTable(datas);
                            using (ConstituteConvertAccess access = new ConstituteConvertAccess(base.GetLoginData(), base.Transaction))
                            {
                                access.Version = versionCode;
                                ConstituteTable cons = access.LocalConstituteToGroup(groupCons, false);
                                new MakingServiceRules(base.GetLoginData(), base.Transaction).GetGroupCaliberData(cons, groupCons, ds);
                            }
                        }
                        else
                            ds = (MakingData.BudgetDataCell)objMakingAccess.GroupBudgetDataUp(versionCode, formCode, organCode, BGEnum.BudgetDataType.Number, strTbName, 3);                        
						}
					}
					finally
					{
						objMakingAccess.Dispose();
					}
					return ds;
				}
				catch(Exception objException)
				{
					base.Transaction.RollBack();
					throw objException;
				}
                finally
                {
                    base.Transaction.Close();

                }

		}


        //比较分级汇总数据
        public MakingData.BudgetDataCell GetCompareGroupData(string versionCode, string formCode, string organCode)
        {

            // groupData receives BudgetQuery rows and is what this method returns, while
            // budgetData receives GroupBudgetQuery rows and serves only as the lookup source.
            MakingData.BudgetDataCell budgetData = null;
            MakingData.BudgetDataCell groupData = null;
            using (MakingAccess access = new MakingAccess(base.GetLoginData(), null))
            {
                GroupFormOrganAccess objGroupOrgans = new GroupFormOrganAccess(base.GetLoginData(), null);
                // Only checks that the form has group organs. Unlike GetGroupData, organCode is
                // not replaced when it is missing from the list.
                ArrayList lstOrgans = objGroupOrgans.GetOrgans(formCode);
                if (lstOrgans.Count == 0)
                    throw new AppException("Group.004");
                groupData = access.BudgetQuery(versionCode, formCode, organCode);
                budgetData = access.GroupBudgetQuery(versionCode, formCode, organCode);
            }

            DataConvert convert = new DataConvert(null);
            Hashtable caliberTable = new Hashtable();

            // Each key is GetKey plus an apostrophe plus iPeriod. Hashtable.Add throws
            // ArgumentException when two lookup rows share a key and period.
            foreach (DataRow row in budgetData.Tables[0].Rows)
            {
                string key = convert.GetKey(row)+"'"+row["iPeriod"].ToString();
                caliberTable.Add(key, row);
            }

            // Matched rows get both values joined by an apostrophe, so 10 and 12 become "10'12". A
            // row with no match ends with a bare apostrophe, as in "10'".
            foreach (DataRow row in groupData.Tables[0].Rows)
            {
                string key = convert.GetKey(row)+"'"+row["iPeriod"].ToString() ;
                if (caliberTable.Contains(key))                    
                    row["fPeriod"] = row["fPeriod"] + "'" + ((DataRow)caliberTable[key])["fPeriod"];
                else
                    row["fPeriod"] = row["fPeriod"] + "'";
            }

            return groupData;
        }
		#endregion

        #region 取预算执行数据

		/// <summary>
		/// Execution-data read. It applies the same rights check as GetBudgetData, requires at
		/// least one control version for dynamic forms, loads the cells for one period, and marks
		/// them read-only via AddTargetReadOnly.
		/// </summary>
		public MakingData.BudgetDataCell GetExecBudgetData(string formCode,string organCode,bool isCollect,int period)
		{
            //鉴权
            Hashtable htKeys = new Hashtable();
            htKeys.Add("Form",formCode);
            htKeys.Add("Organ",organCode);
            ModuleAuth authSetColl = new AuthSetAccess(base.GetLoginData(),this.Transaction).GetModuleAuth(htKeys);
            if (!authSetColl.IsQuery)
            {
                throw new AppException("Making.5050");
            }

			MakingData.BudgetDataCell ds = new MakingData.BudgetDataCell();

			//先取出报表定义
			FormAccess objAccess = new FormAccess(base.GetLoginData(),this.Transaction);
			Form objForm = objAccess.GetForm(formCode);

			if(objForm.IsDynamic)
			{
				CtrlVersionRules rules = new CtrlVersionRules(base.GetLoginData(),this.Transaction);
				// A dynamic form with no control versions throws Making.5048 before any cell
				// query.
				if(rules.GetCtrlVersions().Count == 0)
					throw new AppException("Making.5048");
			}

            using (MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(),null))
            {
                using (StaticFormQueryRules objRules = new StaticFormQueryRules(base.GetLoginData(),this.Transaction))
                {
                    objRules.AuthControlType = this.AuthControlType;

                    if(objForm.IsDynamic)
                    {
                        ds = objRules.GetExecDynamicBudgetDataCell(formCode,organCode,period);
                    }
                    else
                    {
                        ds = objRules.GetExecBudgetDataCell(formCode,organCode,"",period);
                    }
                }
            }

			// An empty first table is returned without read-only marking.
			if(ds.Tables[0].Rows.Count == 0)
				return ds;

			this.AddTargetReadOnly(ds.Tables[0]);

			return ds;

		}


        #endregion

        #region 取得下级单行数据

		/// <summary>
		/// 据传单行数据，返回编制界面可以赋值使用的字符串
		/// 格式：${xx源来数据的编码},值1,值2……
		/// </summary>
		/// <param name="strXml"></param>
		/// <returns></returns>
		public string GetSingleRowData(string strXml)
		{
			// Everything except iRowPos and iColPos defaults to empty, isPeriodType defaults to
			// "0", and iPeriod is required further down.
			string cell = "";
			string rowc = "";
			string formCode = "";
			string organCode = "";
			string itemCode1 = "";
			string targetCode = "";
			string itemKey = "";
			string cCaliberKey1 = "";
			string cCaliberKey2 = "";
			string cCaliberKey3 = "";
			string cCaliberCode1 = "";
			string cCaliberCode2 = "";
			string cCaliberCode3 = "";
			string isPeriodType = "0";
			int iPeriod;
			string rtnStr = "";


			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(strXml);
			XmlNode xmlRoot = xmlDoc.DocumentElement;

			// XmlHasAttribute returns the attribute's index or -1. Row and column positions are
			// read here unconditionally and are used only to filter static forms.
			int tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"iRowPos");
			rowc = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"iColPos");
			cell = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"Organ");
			if (tmpIndex!=-1)
				organCode = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"Form");
			if (tmpIndex!=-1)
				formCode = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cItemCode");
			if (tmpIndex!=-1)
				itemCode1 = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cTargetCode");
			if (tmpIndex!=-1)
				targetCode = xmlRoot.Attributes[tmpIndex].Value;
			// Applies the same second-character rewrite as SaveExecBudgetData. If cTargetCode is
			// absent, the empty string makes Substring throw.
			targetCode = targetCode.Substring(0,1) + "2" + targetCode.Substring(2);



			// When an organ is given, caliber key 1 is forced to Organ and the passed cCaliberKey1
			// attribute is ignored.
			if(organCode.Length>0)
			{
				cCaliberKey1="Organ";
			}
			else
			{
				tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberKey1");
				if (tmpIndex!=-1)
					cCaliberKey1 = xmlRoot.Attributes[tmpIndex].Value;
			}
			
			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberKey2");
			if (tmpIndex!=-1)
				cCaliberKey2 = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberKey3");
			if (tmpIndex!=-1)
				cCaliberKey3 = xmlRoot.Attributes[tmpIndex].Value;


			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberCode1");
			if (tmpIndex!=-1)
				cCaliberCode1 = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberCode2");
			if (tmpIndex!=-1)
				cCaliberCode2 = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"cCaliberCode3");
			if (tmpIndex!=-1)
				cCaliberCode3 = xmlRoot.Attributes[tmpIndex].Value;

			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"iPeriodType");
			if (tmpIndex!=-1)
				isPeriodType = xmlRoot.Attributes[tmpIndex].Value;

			// Without iPeriod, the method returns an empty string before any database access.
			tmpIndex = SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlHasAttribute(xmlRoot,"iPeriod");
			if (tmpIndex!=-1)
				iPeriod = Convert.ToInt32(xmlRoot.Attributes[tmpIndex].Value);
			else return "";

			DataSet dsReturn = null;

			MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(),null);
			try
			{				
				// Rows are fetched by form, organ, item and rewritten target code. If nothing
				// comes back, rtnStr stays empty.
				dsReturn = objMakingAccess.GetSingleRowData(formCode,organCode,itemCode1,targetCode);
				if(dsReturn!=null && dsReturn.Tables.Count>0 && dsReturn.Tables[0].Rows.Count>0)
				{
					//找值
					FormAccess objFormAccess = new FormAccess(base.GetLoginData(),this.Transaction);
					Form objForm = objFormAccess.GetForm(formCode);
					DataRow[] drs = null;
					// Static forms match on cell position. Dynamic forms match on caliber codes 2
					// and 3 and on the period, adding caliber code 1 only when it is non-empty;
					// codes 2 and 3 pass through ReplaceSqlWildcard first.
					if(!objForm.IsDynamic)
						drs = dsReturn.Tables[0].Select("iRowPos="+rowc+" and iColPos="+cell);
					else
					{
						string sFilter = "";
						if (cCaliberCode1.Length>0)
						   sFilter =  "cCaliberCode1='"+cCaliberCode1+"' and ";
						sFilter = sFilter + "cCaliberCode2='"+objMakingAccess.ReplaceSqlWildcard(cCaliberCode2)+"' and cCaliberCode3='" + objMakingAccess.ReplaceSqlWildcard(cCaliberCode3) +
							"' and iPeriod=" + iPeriod;
						
						drs = dsReturn.Tables[0].Select(sFilter);
					}

					if(drs.Length==0)//未指定计量单位不用去判断
						return "";
					

					// Only the first matching row is used when several match.
					DataRow dr = drs[0];
					// In quarterly mode, iPeriod is a quarter whose months map to columns
					// (iPeriod-1)*3+1 to +3: quarter 2 reads fPeriod4, fPeriod5 and fPeriod6,
					// joined by apostrophes.
					if(isPeriodType =="1")//分季度
					{
						// A target code whose fourth character is "7" keeps the stored text as is,
						// while other codes pass through ConvertToDecimal.
						if(targetCode.Substring(3,1) == "7")  //人均分配率类型 主要是为了截位
						{
							rtnStr = dr["fPeriod"+Convert.ToString((iPeriod-1)*3+1)].ToString()+ "'";
							rtnStr = rtnStr + dr["fPeriod"+Convert.ToString((iPeriod-1)*3+2)].ToString()+ "'";
							rtnStr = rtnStr + dr["fPeriod"+Convert.ToString((iPeriod-1)*3+3)].ToString();
						}
						else
						{
							rtnStr = DataTypeConvert.ConvertToDecimal(dr["fPeriod"+Convert.ToString((iPeriod-1)*3+1)]).ToString()+ "'";
							rtnStr = rtnStr + DataTypeConvert.ConvertToDecimal(dr["fPeriod"+Convert.ToString((iPeriod-1)*3+2)]).ToString()+ "'";
							rtnStr = rtnStr + DataTypeConvert.ConvertToDecimal(dr["fPeriod"+Convert.ToString((iPeriod-1)*3+3)]).ToString();
						}
					}
					else if (isPeriodType=="2")//全年
					{
						// In full-year mode, all twelve fPeriod columns are each prefixed with an
						// apostrophe, and the leading apostrophe is then cut off to give
						// "v1'v2'…'v12".
						for(int tmp=1;tmp<=12;tmp++)
						{
							if(targetCode.Substring(3,1) == "7")  //人均分配率类型 主要是为了截位
								rtnStr = rtnStr + "'" + dr["fPeriod"+Convert.ToString(tmp)].ToString();
							else
								rtnStr = rtnStr + "'" + DataTypeConvert.ConvertToDecimal(dr["fPeriod"+Convert.ToString(tmp)]).ToString();
						}
						rtnStr = rtnStr.Substring(1);
					}
					else//分月度
					{
						// Any isPeriodType other than "1" or "2" reads the single column named by
						// the period: iPeriod 7 reads fPeriod7.
						if(targetCode.Substring(3,1) == "7")  //人均分配率类型 主要是为了截位
							rtnStr =  dr["fPeriod"+iPeriod.ToString()].ToString();
						else
							rtnStr = DataTypeConvert.ConvertToDecimal(dr["fPeriod"+iPeriod.ToString()]).ToString();
					}
				}
			}
			finally
			{
				objMakingAccess.Dispose();
			}
			return rtnStr;
		}
        #endregion

        #region 编制表单提交状态
		/// <summary>
		/// 判断报表状态和编制多本中是否有当前提交的表单
        /// 在预算编制数据后调用
        /// 查询某表单的编制数据后调用
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public int GetFormIsSubmit(string versionCode,string formCode,string organCode)
		{
			// A stricter version of GetFormState. Only Control and Release forms are accepted, a
			// missing auditor always throws Making.5007, and the executing-version check always
			// runs.
			BGEnum.FormType objType = BGEnum.FormType.Release;
			using(FormAccess objAccess = new FormAccess(base.GetLoginData(),this.Transaction))
			{
				Form objForm = objAccess.GetForm(formCode);
				objType = objForm.Type;
				if(objForm.Type != BGEnum.FormType.Control && objForm.Type != BGEnum.FormType.Release)
				{
					throw new AppException("Making.5007",new string[]{});
				}
				if(objForm.Auditor.Length==0)
				{
					AppException objException = new AppException("Making.5007",new string[]{});
					throw objException;
				}
			}
			
			using(MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(),this.Transaction))
			{
				MakingData.StateData dsState = new MakingData.StateData();
				dsState = objMakingAccess.TableStateList(versionCode,-1,formCode,organCode);
                // The executing-version check runs after the state query but before its result is
                // returned, so an executing version throws Making.5008 whatever the state.
                this.NotIsExecVersion(versionCode,objType);
				if(dsState.BG_State.Rows.Count==0)
				{
					return (int)(BGEnum.FormStatusEnum.Edit);
				}
				// No state row gives Edit; otherwise the first row's iState is converted to Int32.
				return Convert.ToInt32(dsState.BG_State[0].iState);
			}
		}
        #endregion

        #region 获得编制界面的版本目录
		/// <summary>
		/// 获得编制界面的版本树结构
		/// </summary>
		/// <param name="releaseFormType"></param>
		/// <returns></returns>
		public VersionData GetVersionStateList(bool releaseFormType)
		{
			// The flag chooses between Release and Control form types for the version list.
			using(MakingAccess objMakingAccess = new MakingAccess(base.GetLoginData(),null))
			{
				int iFormType = 0;
				if (releaseFormType)
					iFormType = Convert.ToInt32 (BGEnum.FormType.Release);
				else
					iFormType = Convert.ToInt32 (BGEnum.FormType.Control);

				VersionData dsReturn = objMakingAccess.GetVersionStateList(iFormType);
                
                string colName ="cState";
                // A new cState text column is filled from resource strings by iState. States other
                // than Edit, Submit, Audit and Done leave cState as DBNull.
                dsReturn.Tables[0].Columns.Add(colName,typeof(string));

				for (int i=0;i<dsReturn.Tables[0].Rows.Count;i++)
				{
					switch(SELSARO.U8.Budget.BO.BGEnum.ToFormStatus(dsReturn.Tables[0].Rows[i]["iState"]))
					{
						case BGEnum.FormStatusEnum.Edit :
							dsReturn.Tables[0].Rows[i][colName] = BudgetResMgr.GetResString("Making.FormState0");
							break;
						case BGEnum.FormStatusEnum.Submit :            						  
							dsReturn.Tables[0].Rows[i][colName] = BudgetResMgr.GetResString("Making.FormState1");
							break;
						case BGEnum.FormStatusEnum.Audit :
							dsReturn.Tables[0].Rows[i][colName] = BudgetResMgr.GetResString("Making.FormState3");
							break;
						case BGEnum.FormStatusEnum.Done :
							dsReturn.Tables[0].Rows[i][colName] = BudgetResMgr.GetResString("Making.FormState4");
							break;
					}
				}
				return dsReturn;
			}
		}
        #endregion
		/// <summary>
		/// Throws Making.5008 when versionCode equals any cVersionCode returned by
		/// GetExecuteVersion for the given form type. Otherwise it returns normally, including when
		/// that list is empty.
		/// </summary>
		public void NotIsExecVersion(string versionCode,BGEnum.FormType formType)
		{
			using(MakingReleaseAccess objRules = new MakingReleaseAccess(base.GetLoginData(),this.Transaction))
			{
				objRules.FormType = formType;
				DataTable dtVersion = objRules.GetExecuteVersion();
				for(int i=0;i<dtVersion.Rows.Count;i++)
				{
					string vCode = dtVersion.Rows[i]["cVersionCode"].ToString();
					if (vCode!=null && vCode==versionCode)
					{
						AppException objException = new AppException("Making.5008",new string[]{});
						throw objException;
					}
				}
			}
		}

		/// <summary>
		/// 读取编制假设
		/// </summary>
		/// <param name="versionCode"></param>
		/// <param name="formCode"></param>
		/// <param name="organCode"></param>
		/// <returns></returns>
		public FormHypothesisValueCollection GetHypothesisValues(string versionCode,string formCode,string organCode)
        {
            // An empty organCode reads hypotheses from the group form definition, and any other
            // value reads them from the ordinary form.
            FormHypothesisCollection formHyps;
            if (organCode == "")
            {
                GroupFormAccess access = new GroupFormAccess(base.GetLoginData(),null);
                formHyps = access.GetFormHypothesis(formCode);
            } 
            else
            {
                FormAccess access = new FormAccess(base.GetLoginData(),null);
                formHyps = access.GetFormHypothesis(formCode);
            }


			// A form with no hypotheses returns an empty collection without reading state.
			if(formHyps.Count == 0)
				return new MakingData.FormHypothesisValueCollection();

			// Non-throwing mode: a state below 2, including -1 for a form with no auditor, reads
			// current hypothesis values. Otherwise the values come from
			// ReadHypothesisWhenSubmitAfter.
			if(this.GetFormState(versionCode,formCode,organCode,false) < 2)
			{
				HypothesisAccess objAccess = new HypothesisAccess(base.GetLoginData(),null);
				try
				{
					HypothesisCollection hypsReturn = objAccess.GetHypothesiss();
					FormHypothesisValueCollection hypValues = new FormHypothesisValueCollection();

					foreach(FormHypothesis formHypo in formHyps)
					{
						FormHypothesisValue objValue = new FormHypothesisValue();
						objValue.VersionCode = versionCode;
						objValue.OrganCode = organCode;
						objValue.FormCode = formCode;
						objValue.Col = formHypo.Col ;
						objValue.Row= formHypo.Row;
						objValue.Dimension = formHypo.Dimension;
						objValue.HypCode = formHypo.HypCode;
						// Each value is taken from the current hypothesis list by the form
						// hypothesis's code.
						objValue.HypValue = hypsReturn[formHypo.HypCode].HypValue;

						// This branch adds an entry only when Contains reports false; the other
						// branch adds every entry without that test.
						if(!hypValues.Contains(objValue))
							hypValues.Add(objValue);
					}
					return hypValues;
				}
				finally
				{
					objAccess.Dispose();
				}
			}
			else
			{
				
				MakingHypothesisAccess objHyp = new MakingHypothesisAccess(base.GetLoginData(),base.Transaction);
				try
				{
					MakingData.FormHypothesisValueCollection objHypCollection = objHyp.ReadHypothesisWhenSubmitAfter( versionCode,
						formCode, organCode);
					
					// An empty stored collection is returned as is, even though the form itself
					// defines hypotheses.
					if(objHypCollection.Count == 0)
						return objHypCollection;

					MakingData.FormHypothesisValueCollection hypValues = new FormHypothesisValueCollection();

					
					foreach(FormHypothesis formHypo in formHyps)
					{
						FormHypothesisValue objValue = new FormHypothesisValue();
						objValue.VersionCode = versionCode;
						objValue.OrganCode = organCode;
						objValue.FormCode = formCode;
						objValue.Col = formHypo.Col ;
						objValue.Row= formHypo.Row;
						objValue.Dimension = formHypo.Dimension;
						objValue.HypCode = formHypo.HypCode;
						// Each stored value is looked up by hypothesis code through
						// GetItemByHyCode.
						objValue.HypValue = objHypCollection.GetItemByHyCode(formHypo.HypCode).HypValue;

						hypValues.Add(objValue);
					}
					return hypValues;
				}
				finally
				{
					objHyp.Dispose();
				}
			}
		}
        public void SetFormOrganizer(string versionCode, string formCode, string organCode, BGEnum.FormType formType, string organizer) 
        {
            using (MakingAccess access = new MakingAccess(base.GetLoginData(), this.Transaction))
            {
                // The form type is passed as its integer value, inside this.Transaction.
                access.SetFormOrganizer(versionCode, formCode,organCode ,Convert.ToInt32( formType),organizer);
            }
        }

        /// <summary>
        /// Returns null when the root has no children. The form code is read from the first child's
        /// cFormCode attribute, and all children are loaded into table 0 before organ replacement
        /// and read-only marking.
        /// </summary>
        public MakingData.BudgetDataCell GetDynamicRowState(string xmlString ,string organCode)
        {
            MakingData.BudgetDataCell ds = new MakingData.BudgetDataCell();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            XmlNode xmlRoot = xmlDoc.DocumentElement;

            if (!xmlRoot.HasChildNodes)
                return null;

            string formCode = xmlRoot.ChildNodes[0].Attributes.GetNamedItem("cFormCode").InnerText;
            DataTypeConvert.ConvertXmlToDataTable(ds.Tables[0], xmlRoot.OuterXml, "");

            //创建新版本，新部门的单行数据时，部门需要替换成当前部门
            FormAccess objAccess = new FormAccess(base.GetLoginData(), this.Transaction);
            if (objAccess.GetForm(formCode).IsMakingDutyOrganSame)
                this.AddVersionOrganToData(ds.Tables[0], "", organCode);

                ConstCalculator objConstCalculator = new ConstCalculator(base.GetLoginData(), null);
                try
                {
                 // Only SetReadOnly is applied here; no constant calculation runs on these rows.
                 objConstCalculator.SetReadOnly(ds);

                }
                finally
                {
                    objConstCalculator.Dispose();
                }
            return ds;
        }


        
		/// <summary>
		/// 当单位不属于表单的编制单位时，设置表单别的单位的执行数据的只读状态
		/// </summary>
		/// <param name="dt"></param>
		public void AddTargetReadOnly(DataTable dt)
		{
			// Decides bReadOnly for each row from single characters of cTargetCode. With sDataMode
			// fixed at "2", a fourth character of "4" or "5" makes the row read-only. Otherwise, a
			// third character of "3" does so when iPeriodType is neither "1" nor "2".
			for (int i=0;i<dt.Rows.Count;i++)
			{
				string strTargetCode = dt.Rows[i]["cTargetCode"].ToString();
				// Target codes shorter than four characters make Substring throw.
				string sBGMode = strTargetCode.Substring(0,1);
				string sDataMode = "2";
				string sAttr = strTargetCode.Substring(2,1);   
				string sTargatKey = strTargetCode.Substring(3,1);  
				
				bool bReadOnly=false;
				
				if(sDataMode=="2" &&(sTargatKey=="4" || sTargatKey=="5"))
					bReadOnly = true;
				else if(sDataMode=="1" &&((sAttr=="1" || sAttr=="3" || sAttr=="4")&&(sTargatKey=="4" || sTargatKey=="5" )))
					bReadOnly = true;
				else if (sAttr=="3" && (dt.Rows[i]["iPeriodType"].ToString() != "1" && dt.Rows[i]["iPeriodType"].ToString() != "2"))
					bReadOnly = true;

				if(bReadOnly)
				{
					dt.Rows[i]["bReadOnly"] = true;
				}
				else
					dt.Rows[i]["bReadOnly"] =false;

				// A first character of "2" overrides the result: "2x10" would otherwise be
				// editable but ends up read-only.
				if(sBGMode == "2")
					dt.Rows[i]["bReadOnly"] = true;
			}
		}

        #region 标记计算时是否需要递归计算引用项或任务指标
        /// <summary>
        /// 标记计算时是否需要递归计算引用项或任务指标
        /// </summary>
        public bool IsRefFormula
        {
            // Write-only: GetBudgetData reads the stored flag to decide whether RefCalculator
            // runs.
            set { _IsRefFormula = value; }
        }
        #endregion 标记计算时是否需要递归计算引用项或任务指标


        #region 增加编制数据的预算版本和选单部门
		/// <summary>
		/// With an organ, every row gets it as caliber 1 with key Organ, plus the version when the
		/// table has cVersionCode. Without an organ, only cVersionCode is written, and that column
		/// must exist or the indexer throws.
		/// </summary>
		private void AddVersionOrganToData(DataTable dt,string versionCode,string organCode)
		{
            if (organCode.Length > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["cCaliberCode1"] = organCode;
                    dt.Rows[i]["cCaliberKey1"] = "Organ";
                    if (dt.Columns.Contains("cVersionCode"))
                        dt.Rows[i]["cVersionCode"] = versionCode  ;
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["cVersionCode"] = versionCode  ;
                }
            }
		}
        #endregion

        #region 设置上级指标是否可用
        private void SetCaliberUpReadOnly(string versionCode, string formCode, string organCode, BudgetDataCell ds)
        {
            DataConvert convert = new DataConvert(null);
            Hashtable caliberKeys = new Hashtable();
            using (FormAccess access = new FormAccess(base.GetLoginData(),this.Transaction))
            {
                // Builds a set of caliber keys, via GetCaliberKey with false, from every cell of
                // the form's coordinate constitution.
                BudgetDataCell allCellDs = access.GetCoordinateConstitute(versionCode, formCode, organCode, true);
                foreach (DataRow row in allCellDs.Tables[0].Rows)
                {
                    string cKey = convert.GetCaliberKey(row, false);
                    if (!caliberKeys.Contains(cKey))
                        caliberKeys.Add(cKey,"");
                }

                // Any input cell whose caliber key is not in that set has bInput turned off, so
                // only calibers in the constitution remain editable.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Equals(true) matches only a boxed true, so DBNull and false cells are left
                    // unchanged.
                    if ( ds.Tables[0].Rows[i]["bInput"].Equals(true))
                    {
                        string cKey =  convert.GetCaliberKey(ds.Tables[0].Rows[i], false);
                        if (!caliberKeys.Contains(cKey))
                            ds.Tables[0].Rows[i]["bInput"] = false;
                    }
                }
            }       
        }
        #endregion

        /// <summary>
        /// Flattens table 0 of each non-null dataset into one constitute row per distinct GetKey
        /// value. The first row seen for a key wins, and later duplicates are dropped, even when
        /// they come from later datasets.
        /// </summary>
        internal ConstituteTable ConvertBudgetDataToConstituteTable(DataSet[] dsCollection)
        {
            ConstituteTable tableReturn = new ConstituteTable();
            DataConvert convert = new DataConvert(null);
            Hashtable cellTable = new Hashtable();
            for (int j = 0; j < dsCollection.Length; j++)
            {
                if (dsCollection[j] == null)
                    continue;
                foreach (DataRow row in dsCollection[j].Tables[0].Rows)
                {
                    string key = convert.GetKey(row);
                    if (!cellTable.Contains(key))
                    {
                        cellTable.Add(key, row);
                        // Copies item, target, the three caliber keys and codes, and bDynamic,
                        // mapping the c-prefixed source columns to the constitute table's column
                        // names.
                        DataRow newRow = tableReturn.NewRow();
                        newRow["ItemCode"] = row["cItemCode"];
                        newRow["TargetCode"] = row["cTargetCode"];
                        newRow["CaliberKey1"] = row["cCaliberKey1"];
                        newRow["CaliberKey2"] = row["cCaliberKey2"];
                        newRow["CaliberKey3"] = row["cCaliberKey3"];
                        newRow["CaliberCode1"] = row["cCaliberCode1"];
                        newRow["CaliberCode2"] = row["cCaliberCode2"];
                        newRow["CaliberCode3"] = row["cCaliberCode3"];
                        newRow["bDynamic"] = row["bDynamic"];
                        tableReturn.Rows.Add(newRow);
                    }
                }
            }
            return tableReturn;
        }
	}
}
