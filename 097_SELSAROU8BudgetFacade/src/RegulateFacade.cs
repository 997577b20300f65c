/*
 * Serves budget adjustment forms for one account. Most methods create a RegulateRules from the
 * stored LoginData and forward the call. When the rules report failure with false or null, the
 * rules' ShareString message is copied into this facade's ShareString for the caller. Lookups
 * about forms, versions, genres and archives go directly to access classes opened on the account
 * connection string, most in using blocks. The two list methods rewrite each row for display, and
 * QueryRegulateForm turns an XML search description into a SQL where clause before the rules run
 * the query.
 */
using System;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using static SELSARO.U8.Budget.Common.BGEnum;


namespace SELSARO.U8.Budget.Facade
{
	public class RegulateFacade:FacadeBase
	{
        private LoginData mLogin;
		/// <summary>
		/// This constructor leaves mLogin null, so GetOrganData, which reads mLogin.IsGroupVer,
		/// needs the LoginData constructor. SetShowPeriod uses only the connection string.
		/// </summary>
		public RegulateFacade(string AccountSqlConnection):base(AccountSqlConnection)
		{
			ShareString="";
		}

        public RegulateFacade(LoginData data)
            : base(data.AccountDatabaseConnectionString)
        {
            mLogin = data;
            ShareString = "";
        }

		//根据状态取得预算调整单信息
        public RegulateData GetRegulateFormInfoByStatus(Int16 nStatus)
        {
            RegulateRules rgRules = new RegulateRules(mLogin);
            RegulateData ds = rgRules.GetRegulateFormInfoByStatus(nStatus);

            // A null result means the rules failed: their message is kept in ShareString and null
            // is returned before the table is touched.
            if (ds == null)
            {
                ShareString = rgRules.ShareString;
                return null;
            }

            DataTable dt = ds.Tables["RegulateInfoTable"];
            foreach (DataRow row in dt.Rows)
            {
                // Each date is parsed and rewritten as a short date string in the current culture,
                // dropping the time. An iType of 0 gives the company label, and any other value
                // gives the group label.
                DateTime temp = Convert.ToDateTime(row["dRegulateDate"].ToString());
                row["dRegulateDate"] = temp.Date.ToShortDateString();
                if (Convert.ToInt16(row["iType"]) == 0)
                    row["cType"] = "公司调整单";
                else
                    row["cType"] = "集团调整单";
            }


            return ds;
        }

		//取得调整单类型列表,从Metadata_Genre中取
		public GenreData GetFormGenreList() 
		{
			GenreAccess genAccess=new GenreAccess(AccountSqlConnectionString);
			return genAccess.GenreList(); 
		}

		//得到报表是否允许下级填报
		public bool IsMakeByDepartment(string strFormCode)
		{	
			using(BgFormAccess formAccess=new BgFormAccess(AccountSqlConnectionString))
			{
				BgFormHeadData formdata=formAccess.GetBgFormByID(strFormCode);
				// Converts the first header row's bDepartment value, so a missing row or a null
				// value makes this throw rather than return false.
				return Convert.ToBoolean(formdata.Rows[0]["bDepartment"]);
			}	
		}

		//取得调整单机构
		public string GetRegulateOrgan()
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetRegulateOrgan();
		}

		//生成单据编码
		public string GetNewBillCode()
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetNewBillCode();
		}

		//取得报表期间
		public string GetPeriodByForm(string strFormCode)
		{
			using(BgFormAccess formAccess=new BgFormAccess(AccountSqlConnectionString))
			{
				return formAccess.GetBgFormPeriod(strFormCode);
			}	
		}
		
		//取得预算报表单位
		public string GetBgFormUnit(string strID)
		{
			using(BgFormAccess formAccess=new BgFormAccess(AccountSqlConnectionString))
			{
				return formAccess.GetBgFormUnit(strID);
			}	
		}

		//取得执行版本
		public string[] GetExecuteVersion()
		{
			using(VersionAccess verAccess=new VersionAccess(AccountSqlConnectionString))
			{
				return verAccess.GetExecuteVersion();
			}	
		}    

		//取得调整单
		public DataView GetRegulateBillCodeByOrgan(string strOrgan)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
			return regulRules.GetRegulateBillCodeByOrgan(strOrgan); 
		}

		//保存调整单
		public bool SaveRegulateForm(RegulateData ds,bool isNew)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
			bool bl=false;
			// isNew chooses InsertRegulateForm, otherwise UpdateRegualteForm. On false the rules'
			// ShareString is copied for the caller.
			if(isNew)
			{
				bl=regulRules.InsertRegulateForm(ds); 
			}
			else
			{
				bl=regulRules.UpdateRegualteForm(ds); 
			}	
			if(!bl)
			{
				ShareString=regulRules.ShareString;
				return false;
			}
			return true;
		}

		//审核调整单
		public bool AuditRegulateForm(DataTable dt)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
			// ShareString is copied on success as well as failure, so a message from the rules
			// reaches the caller either way. False is passed as the second argument.
			if(regulRules.UpdateRegulateAudit(dt, false))
			{
				ShareString=regulRules.ShareString;
				return true;
			}
			else
			{
				ShareString=regulRules.ShareString;
				return false;
			}
		}

		//上报下级调整单
		public bool UpdateSubmitRegulateForm(string strFormCode,string strOrganCode,string strBillCode,string cSubmit)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
			bool bl=regulRules.UpdateRegualteSubmit(strFormCode,strOrganCode,strBillCode,cSubmit); 
			if(!bl)
			{
				ShareString=regulRules.ShareString;
				return false;
			}
			return true;
		}

		//删除调整单
		public bool DeleteRegulateForm(string strFormCode,string strCode)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
			bool bl=regulRules.DeleteRegulateFormByCode(strFormCode,strCode); 
			if(!bl)
			{
				ShareString=regulRules.ShareString;
				return false;
			}
			return true;
		}

		//查询调整单
		public RegulateData QueryRegulateForm(string strDataXml,Int16 nStatus)
		{
			// XmlResolver is set to null so external resources referenced by the query XML are not
			// resolved. Each of Unit, BillCode, Version, Form, Organizer, FirstDate and SecondDate
			// must be present, because reading InnerXml of a missing tag's [0] throws.
			XmlDocument xml=new XmlDocument();
			xml.XmlResolver=null;
			xml.LoadXml(strDataXml);
			string strOrgans=xml.GetElementsByTagName("Unit")[0].InnerXml.ToString().Trim();
			string strFilter="";
			string strTemp=xml.GetElementsByTagName("BillCode")[0].InnerXml.ToString().Trim();
			if(strTemp!="")
			{
				// Each filter term starts with " and " and doubles any single quote so the value
				// stays inside its SQL string literal. The leading " and" is removed when the
				// where clause is built.
				strFilter=strFilter+" and cBillCode = '"+strTemp.Replace("'","''")+"'";
			}
			strTemp=xml.GetElementsByTagName("Version")[0].InnerXml.ToString().Trim();
			if(strTemp!="")
			{
				strFilter=strFilter+" and cVersionName = '"+strTemp.Replace("'","''")+"'";
			}
			strTemp=xml.GetElementsByTagName("Form")[0].InnerXml.ToString().Trim();
			if(strTemp!="")
			{
				strFilter=strFilter+" and f.cFormName = '"+strTemp.Replace("'","''")+"'";
			}
			strTemp=xml.GetElementsByTagName("Organizer")[0].InnerXml.ToString().Trim();
			if(strTemp!="")
			{
				strFilter=strFilter+" and cOrganizer = '"+strTemp.Replace("'","''")+"'";
			}
			string strDate1=xml.GetElementsByTagName("FirstDate")[0].InnerXml.ToString().Trim();
			string strDate2=xml.GetElementsByTagName("SecondDate")[0].InnerXml.ToString().Trim();
			if(strDate1!="" && strDate2!="")
			{
				// These conversions keep no result; they throw FormatException when either date
				// does not parse, before the between clause is built.
				Convert.ToDateTime(strDate1);
				Convert.ToDateTime(strDate2);
				strFilter=strFilter+" and dRegulateDate between '"+strDate1.Replace("'","''")+"' and '"+strDate2.Replace("'","''")+"'";
			}
			else if(strDate1!="")
			{
				strFilter=strFilter+" and dRegulateDate >= '"+strDate1.Replace("'","''")+"'";
			}
			else if(strDate2!="")
			{
				strFilter=strFilter+" and dRegulateDate <= '"+strDate2.Replace("'","''")+"'";
			}
			// An nStatus of 3 matches iState 3 or 4, an nStatus of 0 matches iState 1 or 2, and
			// any other value adds no state filter.
			if(nStatus==3)
			{
				strFilter = strFilter + " and (b.iState = 3 or b.iState = 4)";
			}
			else if(nStatus==0)
			{
				strFilter = strFilter + " and (b.iState = 1 or b.iState = 2)";
			}

			if(strFilter!="")
			{
				// Substring(4) strips the first " and", so " and cBillCode = 'A1'" becomes " where
				// cBillCode = 'A1'". With no terms strFilter stays empty and no where clause is
				// sent.
				strFilter=" where "+strFilter.Substring(4);
			}

            RegulateRules rgRules = new RegulateRules(mLogin);
            RegulateData ds = rgRules.GetQueryResult(strFilter, strOrgans, nStatus);

			// Rows get the same date and cType rewriting as in GetRegulateFormInfoByStatus.
			DataTable dt = ds.Tables["RegulateInfoTable"]; 
			foreach(DataRow row in dt.Rows)
			{
				DateTime temp=Convert.ToDateTime(row["dRegulateDate"].ToString());
				row["dRegulateDate"]=temp.Date.ToShortDateString();
				if(Convert.ToInt16(row["iType"])==0)
					row["cType"]="公司调整单";
				else
					row["cType"]="集团调整单";
			}
			return ds;
		}

		//根据编码取得调整单
		public RegulateData GetRegulateFormByCode(string strBillCode)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetRegulateFormByCode(strBillCode, false);
		}

		//取得ds用来上报集团
		public RegulateData GetRegulateUpReportData()
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetRegulateUpReportData();
		}

		//生成集团调整单
		public RegulateData CreateGroupForm()
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            RegulateData ds = regulRules.CreateGroupForm();
            // ShareString is copied whatever the outcome, so the caller can read the rules'
            // message alongside the returned data.
            ShareString = regulRules.ShareString;
			return ds;
		}

        //得到调整已生效列表
        public RegulateData GetRegulateEffectListByCodes(string strCodes)
		{
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetRegulateEffectByCodes(strCodes);
		}
		
		//取得档案类别列表
		public DataTable GetOrganData()
		{	
			ArchiveAccess archAccess=new ArchiveAccess(AccountSqlConnectionString);
			// Group-version logins list EntityUnit archives, and other logins list Department
			// archives.
			if(mLogin.IsGroupVer)
			{
				return archAccess.GetArchiveBasicData("EntityUnit",null);
			}
			else
			{
				return archAccess.GetArchiveBasicData("Department",null);
			}	
		}

		//取得EAS单据号
		public string GetEASInfo(string strBillCode)
		{	
            RegulateRules regulRules = new RegulateRules(mLogin);
			string strTemp = regulRules.GetEASInfo(strBillCode);
			// A null result signals failure, and only then is the rules' ShareString copied; the
			// null is still returned. GetAuditName below follows the same rule.
			if(strTemp == null)
			{
				ShareString = regulRules.ShareString;
			}
			return strTemp;
		}

		//取得审核机构
		public string GetAuditName(string strBillCode)
		{	
            RegulateRules regulRules = new RegulateRules(mLogin);
			string strTemp = regulRules.GetAuditName(strBillCode);
			if(strTemp == null)
			{
				ShareString = regulRules.ShareString;
			}
			return strTemp;
		}
        
        //得到调整单EA是否流程
        public string[] IsInEAStream(string strBillCode) {
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.IsInEAStream(strBillCode);
        }

		//根据编码取得名称
		public string GetArchiveName(string strKey)
		{
			using(ArchiveAccess archiveAccess=new ArchiveAccess(AccountSqlConnectionString))
			{
				return archiveAccess.GetArchiveName(strKey);
			}	
		}

        /// <summary>
        /// 获取填报范本
        /// </summary>
        /// <returns></returns>
        public DataTable GetFormMakingList(string strVersionCode)
        {
            RegulateRules regulRules = new RegulateRules(mLogin);
            return regulRules.GetFormMakingList(strVersionCode); 
        }

        /// <summary>
        /// 判断是否有集团审核权限
        /// </summary>
        /// <returns></returns>
        public bool IsGroupAuditAuth()
        {
            OptionAccess _opAccess = new OptionAccess(AccountSqlConnectionString);
            // A zero audit authority value means no group audit right, and any other value returns
            // true.
            if (_opAccess.GetAuditAuth() == 0) return false;
            return true;
        }

        /// <summary>
        /// 取得集团下发到公司还未下传的表
        /// </summary>
        public DataTable GetUnDownGroupForm()
        {
            using (RegulateAccess accChange = new Access.RegulateAccess(AccountSqlConnectionString))
            {
                return accChange.GetUnDownGroupForm();
            }
        }

        /// <summary>
        /// [接口]设置打印的报表期间
        /// </summary>
        /// <param name="ds"></param>
        public void SetShowPeriod(RegulateData ds)
        {
            // This RegulateRules is built from the connection string, not from mLogin.
            RegulateRules rule = new RegulateRules(AccountSqlConnectionString);
            rule.SetShowPeriod(ds);
        }
	}
}
