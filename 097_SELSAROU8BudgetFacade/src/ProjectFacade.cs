/*
 * Serves budget project data for one account connection. Listing, lookup by key, update from XML
 * and delete go to a ProjectAccess held for the instance. The formula and form-use checks, the
 * currency and archive lists and the code rule each build their own access or rules object from
 * the same connection string. ProjectListByXml reshapes the list for display by replacing three
 * caliber key columns with one readable column before serializing.
 */
using System;
using System.Collections.Generic;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;

namespace SELSARO.U8.Budget.Facade
{
	public class ProjectFacade :FacadeBase
	{
		private ProjectAccess mProjectAccess;

		public ProjectFacade(string AccountSqlConnectionString):base(AccountSqlConnectionString)
		{
			mProjectAccess=new ProjectAccess(AccountSqlConnectionString);
		}

		//得到项目列表
		public ProjectData ProjectList(int iType)
		{
			return mProjectAccess.ProjectList(iType);
		}

		//得到项目列表，并转换为xml
		public string ProjectListByXml(int iType)
		{
			ArchiveAccess mArchiveAccess=new ArchiveAccess(AccountSqlConnectionString);
			ProjectData dt=ProjectList(iType);
            // The added cCaliber column holds the caliber keys' archive names joined with "+". For
            // example, names A and B with an empty third key give "A+B". A null key reads as an
            // empty string through ToString and is skipped.
            dt.Columns.Add("cCaliber", typeof(System.String));
			foreach(DataRow row in dt.Rows)
			{
                string strCaliber = "";
                if (row["cCaliberKey1"].ToString()!="" && row["cCaliberKey1"]!=System.DBNull.Value)
                {
                    strCaliber = mArchiveAccess.GetArchiveName(row["cCaliberKey1"].ToString());
                }
                if (row["cCaliberKey2"].ToString() != "" && row["cCaliberKey1"] != System.DBNull.Value)
                {
                    // The separator is added only when a name is already present, so a row whose
                    // first key is empty but second is set yields just the second name with no
                    // leading "+".
                    if (strCaliber != "")
                        strCaliber += "+";
                    strCaliber += mArchiveAccess.GetArchiveName(row["cCaliberKey2"].ToString());
                }
                if (row["cCaliberKey3"].ToString() != "" && row["cCaliberKey1"] != System.DBNull.Value)
                {
                    if (strCaliber != "")
                        strCaliber += "+";
                    strCaliber += mArchiveAccess.GetArchiveName(row["cCaliberKey3"].ToString());
                }
                row["cCaliber"] = strCaliber;
			}
            // The raw key columns are dropped after the loop so the XML carries only the joined
            // name. AcceptChanges then marks the edited rows as unchanged before the table is
            // wrapped in a new DataSet for GetXml.
            dt.Columns.Remove("cCaliberKey1");
            dt.Columns.Remove("cCaliberKey2");
            dt.Columns.Remove("cCaliberKey3");
            dt.AcceptChanges();
			DataSet ds=new DataSet();
			ds.Tables.Add(dt);
			return ds.GetXml();
		}

		//删除项目
		public bool ProjectDel(string strID)
		{
			return mProjectAccess.ProjectDel(strID);
		}

        //更新
        public bool ProjectUpdate(string strXml) {
            ProjectData dg = new ProjectData();
            //通过Xml字符串得到DataTable数据
            DataTable dt = dg.getProjectData(strXml);
            return mProjectAccess.ProjectUpdate(dt);
        }
		
		//得到项目类型列表
		public ProjectTypeData ProjectTypeList()
		{
			return mProjectAccess.ProjectTypeList();
		}

		//按主键得到项目
		public ProjectData GetProjectByID(string strID)
		{
			// Throws AppException rather than returning an empty table, so callers such as
			// isHaveForm can read Rows[0] without a count check.
			ProjectData dt=mProjectAccess.GetProjectByID(strID);
			if(dt.Rows.Count<1)
			{
				throw new AppException("没有找到预算项目，建议重新进入重试！");
			}
			return dt;
		}

		//取得币种列表
		public DataTable GetCashTypeList() 
		{
			ArchiveAccess mArchiveAccess=new ArchiveAccess(AccountSqlConnectionString);
			return mArchiveAccess.GetArchiveBasicData("ForeignCurrency",null); //一级，所有
		}

		//取得档案类别列表
		public Archive[] GetArchiveTypeList(bool bGroup)
		{
			ArchiveAccess archAccess=new ArchiveAccess(AccountSqlConnectionString);
			Archive[] archvs;
			if(bGroup)
			{
                archvs = archAccess.GetArchives(Common.BGEnum.DrawUpOrganizationEnum.Group); 
			}
			else
			{
                archvs = archAccess.GetArchives(Common.BGEnum.DrawUpOrganizationEnum.Company); 
			}
			return archvs;
		}

		//判断是否存在公式
		public bool isHavFormula(string strProjectID) 
		{
			FormulaRules formulaRules=new FormulaRules(AccountSqlConnectionString);
			return formulaRules.IsExistsFormulaByItemID(strProjectID); 
		}

		//判断报表中是否存在该项目
		public bool isHaveForm(string strProjectID)
		{
			BgFormAccess formAccess=new BgFormAccess(AccountSqlConnectionString);
			// A project whose iSource is "1" counts as used in a form without querying forms.
			// Otherwise the item name is looked up and passed with the key to IsItemInForm. Each
			// GetProjectByID call queries again and throws if the project is gone.
			if(GetProjectByID(strProjectID).Rows[0]["iSource"].ToString()=="1")
			{
				return true;
			}
			else
			{
                string strItemName = GetProjectByID(strProjectID).Rows[0]["cItemName"].ToString();
				return formAccess.IsItemInForm(strProjectID,strItemName,""); 
			}	
		}

        //取项目编码规则
        public int[] GetProjectCodeRule() {
            CodingRuleManager crm = new CodingRuleManager(AccountSqlConnectionString);
            return crm.GetRule("BgItem");
        }
	}
}
