/*
 * Rules for sample definitions, each opening a SampleAttribAccess that is disposed at the end of a
 * using block. Insert and Update reject a name another sample of the same firm already uses, with
 * error 2050. Update and Delete act only on a sample whose apply state, read with its stamp, is
 * Unapplyed. Failures surface as CommonException loaded by error number.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;

using System;
using System.Data;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 表样定义处理
	/// </summary>
	public class SampleAttrib:RuleBase
	{
		//表样名称重复error num
		private const int ERROR_SAMESAMPLENAME = 2050;
		//修改后生成表样名称重复error num
		private const int ERROR_UPDATEEXCEPTION = 2051;
		//修改后生成表样名称重复message
		private const string SAMESAMPLENAMEFAILED = "SameSampleNameFailed";
		//（删除意外出错）error num
		private const int ERROR_DELETE_EXCEPTION = 2056;

		private System.Resources.ResourceManager resMgr=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public SampleAttrib(string AccConnStr):base(AccConnStr)
		{

		}

    ///<summary>
    /// 插入表样定义数据
    ///<param name="data">表样定义数据集</param>
    ///<returns></returns>
    ///</summary>
		public void Insert(SampleAttribData data)
		{
			// A null data set fails the assertion with the SampleFormatNotNull resource message
			// before any access object is opened.
			ApplicationAssert.CheckCondition(data!=null,resMgr.GetString("Error.SampleFormatNotNull"),ApplicationAssert.LineNumber);

			using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
			{
				// Name and firm are read from the first row only, so the table needs at least one
				// row, while the whole data set is passed to InsertSampleAttrib.
				DataRow row = data.Tables["SampleAttrib"].Rows[0];
		
		
				string sampleName = row["SName"].ToString();
				string firmCode = row["FirmCode"].ToString();

				// The name lookup is limited to the firm code, as in Update.
				SampleAttribData sampleData = rule.GetSampleByName(sampleName,firmCode);
				// Any match blocks the insert with error 2050, whatever the existing sample's
				// state.
				if(sampleData.Tables["SampleAttrib"].Rows.Count != 0)
				{
					CommonException e = new CommonException();
					e.FindErrorByNumber(
						ERROR_SAMESAMPLENAME);		
					throw e;
				}
				else
				{
					rule.InsertSampleAttrib(data);
				}
			}
		}

    ///<summary>
    /// 更新表样定义数据
    ///<param name="data">表样定义数据集</param>
    ///<returns></returns>
    ///</summary>
		public bool Update(SampleAttribData data)
		{
			ApplicationAssert.CheckCondition(data!=null,resMgr.GetString("Error.SampleFormatNotNull"),ApplicationAssert.LineNumber);

			using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
			{
				DataRow row =data.Tables["SampleAttrib"].Rows[0];
				//SampleID
				int sampleAttribID = (int)data.Tables["SampleAttrib"].Rows[0]["SampleAttribID"];
				//SampleStamp
				string sampleStamp = data.Tables["SampleAttrib"].Rows[0]["SampleAttribStamp"].ToString();

				// The state is read before the name check but acted on only after it. So a name
				// clash reports 2050 even for a sample that is not Unapplyed.
				SampleAttribData.SampleState sampleState = rule.GetSampleApplyState(Convert.ToInt32(sampleAttribID),sampleStamp);

				//判断是否存在同名的表样
				string sampleName = row["SName"].ToString();
				string firmCode = row["FirmCode"].ToString();
				
				// The lookup excludes the sample's own ID, so keeping its current name does not
				// count as a duplicate.
				SampleAttribData sameSampleData = rule.GetSampleByNameExcSelf(sampleAttribID,sampleName,firmCode);
				//存在同名的表样
				if(sameSampleData.Tables["SampleAttrib"].Rows.Count != 0)
				{
					CommonException e = new CommonException();
					e.FindErrorByNumber(
						ERROR_SAMESAMPLENAME);		
					throw e;
				}
				//不存在同名的表样
				else
				{
					// Only a sample in Unapplyed state may be changed; any other state throws error
					// 2051 and nothing is written.
					if(sampleState == SampleAttribData.SampleState.Unapplyed)
					{
						rule.UpdateSampleAttrib(data);
						// Update never returns false: it either returns true or throws.
						return true;
					}
					//修改后生成表样与同名表样冲突
					else
					{
						CommonException e = new CommonException();
						e.FindErrorByNumber(
							ERROR_UPDATEEXCEPTION);					
						throw e;
					}
				}
			
			}
		}

    ///<summary>
    /// 删除表样定义数据
    ///<param name="sampleAttribID">sampleAttrib ID </param>
    ///<param name="sampleAttribStamp">sampleAttrib sampleAttribStamp</param>
    ///<returns></returns>
    ///</summary>
		public bool Delete(int sampleAttribID,string sampleAttribStamp)
		{
			// IDs of 0 or below fail the assertion before any database access.
			ApplicationAssert.CheckCondition(sampleAttribID>0,resMgr.GetString("Error.SampleAttribIDError"),ApplicationAssert.LineNumber);
			
			using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
			{
				// Deletion is allowed only in Unapplyed state; other states throw error 2056.
				if(rule.GetSampleApplyState(sampleAttribID, sampleAttribStamp) == SampleAttribData.SampleState.Unapplyed)
				{
					rule.DeleteSampleAttrib(sampleAttribID,sampleAttribStamp);
					return true;
				}
				else
				{
					CommonException e = new CommonException();
					e.FindErrorByNumber(
						ERROR_DELETE_EXCEPTION);					
					throw e;
				}				
				
			}
		}

    ///<summary>
    /// 停用表样定义数据
    ///<param name="sampleAttribID">sampleAttrib ID </param>
    ///<param name="sampleAttribStamp">sampleAttrib sampleAttribStamp</param>
    ///<returns></returns>
    ///</summary>
    public void Cease(int SampleAttribID , string SampleStamp)
    {
      ApplicationAssert.CheckCondition(SampleAttribID>0,resMgr.GetString("Error.SampleAttribIDError"),ApplicationAssert.LineNumber);

      using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
      {
        // This sets the state to Ceased without checking the current state, and passes the stamp
        // through to the access layer.
        rule.UpdateApplyState(SampleAttribID , SampleAttribData.SampleState.Ceased , SampleStamp);
      }
    }

    ///<summary>
    /// 启用表样定义数据
    ///<param name="sampleAttribID">sampleAttrib ID </param>
    ///<param name="sampleAttribStamp">sampleAttrib sampleAttribStamp</param>
    ///<returns></returns>
    ///</summary>
    public void Employ(int SampleAttribID , string SampleStamp)
    {
      ApplicationAssert.CheckCondition(SampleAttribID>0,resMgr.GetString("Error.SampleAttribIDError"),ApplicationAssert.LineNumber);

      using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
      {
        // Works like Cease, but sets the state to Applyed.
        rule.UpdateApplyState(SampleAttribID , SampleAttribData.SampleState.Applyed , SampleStamp);
      }
    }

    ///<summary>
    /// 判断表样是不是合并表样
    ///<param name="sampleAttribID">sampleAttrib ID </param>
    ///<returns></returns>
    ///</summary>
    public bool IsConsolidationSample(int SampleAttribID)
    {
      using(DataAccess.SampleAttribAccess rule = new DataAccess.SampleAttribAccess(GetAccConnStr()))
      {
        // The check is delegated to the access layer, using a new access object for each call.
        return rule.IsConsolidationSample (SampleAttribID);
      }
    }
	}
}
