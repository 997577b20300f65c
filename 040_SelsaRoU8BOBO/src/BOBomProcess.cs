/*
 * Exposes bill-of-materials maintenance operations as a business object over the DACBomProcess
 * data-access class. These cover common and shared BOMs, component replacement, ancestor
 * relations, version end dates, low-level codes and copying. Most methods build a new data-access
 * object, pass this object's user context to it with UserContextHelper.TransUserContext, and then
 * forward their arguments, so the context transfer always comes before the data call. The
 * ancestor-relation and ECN methods turn any non-zero data-access result into a
 * UFBusinessException. The version-date methods chain several lookups and updates, and BomCopy
 * works through BOStandardBom and BomEntity instead of the process data-access class.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;

using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.BO
{
	/// <summary>
	/// Declares no fields of its own, so each method creates its data-access object per call and
	/// nothing carries over between calls except the context of this instance.
	/// </summary>
	public class BOBomProcess : SelsaRo.U8.WELNOREN.BO.BusinessObject
	{
        public BOBomProcess()
		{
		}

		/// <summary>
		/// 创建公共BOM
		/// </summary>
		/// <param name="partId"></param>
		/// <param name="sharingPartId"></param>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int AddCommonBom(int partId, int sharingPartId, int bomId)
		{
			DACBomProcess dac = new DACBomProcess();
			// Copies this object's user context onto the data-access object; the call below relies
			// on it, so this step must stay ahead of it.
			UserContextHelper.TransUserContext(this, dac);
			// The integer result is returned unchanged with no error-code check, unlike the
			// ancestor-relation methods further down.
			return dac.AddCommonBom(partId, sharingPartId, bomId);
		}

		/// <summary>
		/// 刷入
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int AddSharingBom(int bomId)
		{
			DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			return dac.AddSharingBom(bomId);
		}

        /// <summary>
        /// BOM子件替换
        /// </summary>
        /// <param name="oId">原料件</param>
        /// <param name="nId">替换料件</param>
        /// <param name="bomType">替换范围</param>
        /// <param name="sinvcode">起始料件</param>
        /// <param name="einvcode">截止料件</param>
        /// <returns></returns>
        public DataSet BomComponentReplace(int oId, int nId, int bomType, string sinvcode, string einvcode)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            // This overload passes no dates; the DateTime overload below chooses between the
            // _Future and _Current replacement queries.
            return dac.BomComponentReplace(oId, nId, bomType, sinvcode, einvcode);
        }

        /// <summary>
        /// BOM子件替换
        /// </summary>
        /// <param name="oId">原料件</param>
        /// <param name="nId">替换料件</param>
        /// <param name="bomType">替换范围</param>
        /// <param name="sinvcode">起始料件</param>
        /// <param name="einvcode">截止料件</param>
        /// <returns></returns>
        public DataSet BomComponentReplace(int oId, int nId, int bomType, DateTime sDate, DateTime eDate
            , string sinvcode, string einvcode)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            DataSet ds;
            // An eDate equal to DateTime.MinValue selects BomComponentReplace_Future, and any
            // other value selects BomComponentReplace_Current. eDate itself is not passed to
            // either call; only sDate is.
            if (DateTime.Equals(eDate, DateTime.MinValue))
            {
                ds = dac.BomComponentReplace_Future(oId, nId, bomType, sDate, sinvcode, einvcode);
            }
            else
            {
                ds = dac.BomComponentReplace_Current(oId, nId, bomType, sDate, sinvcode, einvcode);
            }
            
            return ds;
        }

		/// <summary>
		/// 删除件号及其对应的子件
		/// </summary>
		public DataSet BomPartDelete(int partId)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			// Returns whatever DataSet the data-access call produces for the part, without
			// inspecting it.
			return dac.BomPartDelete(partId);
		}

		/// <summary>
		/// 校验其不存在二层循环
		/// </summary>
		public DataSet CheckBomLogic()
		{
			DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			return dac.CheckBomLogic();
		}

		/// <summary>
		/// 删除组件祖先关系表中对应于BOMId的记录
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int DelAncestorRelation(int bomId)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
            int result = dac.DelAncestorRelation(bomId);
			// Zero means success; any other value is treated as an error code and mapped to a
			// resource key. For example, result 3 becomes "U8.BOM.3" and is thrown as a
			// UFBusinessException.
			if (result != 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM." + result.ToString()));
			}
			// Only reached when result is 0, so a normal return always yields 0.
			return result;
		}

        /// <summary>
        /// 删除组件祖先关系表中对应于commonPartId的记录
        /// </summary>
        /// <param name="commonPartId"></param>
        /// <returns></returns>
        public int DelAncestorRelationByCommonBom(int commonPartId)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            int result = dac.DelAncestorRelationByCommonBom(commonPartId);
            // Same mapping as DelAncestorRelation: a non-zero code becomes a "U8.BOM.<code>"
            // business exception.
            if (result != 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM." + result.ToString()));
            }
            return result;
        }

		/// <summary>
		/// 删除已通知确认的Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public int DelEcnBomById(int id)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
            int result = dac.DelEcnBomById(id);
			// Non-zero results are raised as "U8.BOM.<code>" exceptions, so callers only ever see
			// 0 returned.
			if (result != 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM." + result.ToString()));
			}
			return result;
		}

		/// <summary>
		/// 删除公共Bom
		/// </summary>
		/// <param name="partId"></param>
		/// <param name="sharingPartId"></param>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int DeleteCommonBom(int partId,int sharingPartId,int bomId)
		{
            DACBomProcess dac = new DACBomProcess();

			UserContextHelper.TransUserContext(this, dac);
			// The result is returned without the error-code check used by the ancestor-relation
			// methods.
			return dac.DeleteCommonBom(partId,sharingPartId,bomId);
		}

		/// <summary>
		/// 删除已经刷入的共享Bom
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int DeleteSharingBom(int bomId)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			return dac.DeleteSharingBom(bomId);
		}

		/// <summary>
		/// BOM生成组件祖先关系表
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public int GenAncestorRelation(int bomId)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			int result = dac.GenAncestorRelation(bomId);
			// A non-zero code from generating the ancestor relation aborts with a "U8.BOM.<code>"
			// business exception.
			if (result != 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM." + result.ToString()));
			}
			return result;
		}

		/// <summary>
		/// 公共BOM生成组件祖先关系表
		/// </summary>
		/// <param name="partId"></param>
		/// <param name="sharingPartId"></param>
		/// <returns></returns>
		public int GenAncestorRelationByCommonBom(int partId,int sharingPartId)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
            int result = dac.GenAncestorRelationByCommonBom(partId, sharingPartId);
			// Same error mapping as GenAncestorRelation, applied to the common-BOM variant that
			// takes both part ids.
			if (result != 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM." + result.ToString()));
			}
			return result;
		}

		/// <summary>
		/// 生成工艺路线
		/// </summary>
		/// <param name="cBomId"></param>
		/// <param name="bomId"></param>
		public void GenCustRouting(int cBomId, int bomId)
		{
		}

        /// <summary>
        /// 修改公共Bom废品率，通过件号
        /// </summary>
        /// <param name="partId">件号</param>
        public int UpdCommonBomPScrap(int partId)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            // The row result from the data-access call is passed back as is; the method below does
            // the same keyed by common BOM id.
            return dac.UpdCommonBomPScrap(partId);
        }

        /// <summary>
        /// 修改公共Bom废品率，通过公共BomId
        /// </summary>
        /// <param name="bomId">公共BomId</param>
        /// <returns></returns>
        public int UpdCommonBomPScrapByBomId(int bomId)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            return dac.UpdCommonBomPScrapByBomId(bomId);
        }

		/// <summary>
		/// 新增时修改前一版本物料的版本失效日期
		/// </summary>
		/// <param name="partId"></param>
		/// <param name="effDate"></param>
		/// <returns></returns>
		public int UpdVersionEndDateByAdd(int partId, DateTime effDate)
		{
            DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);			
            // Finds the latest released BOM of the part relative to effDate. A value of 0 or less
            // means none was found, and the first update is skipped.
            int bomId = dac.GetLastVersionBomIdByPartId(partId, effDate, EnumBomState.Releast);
			if (bomId > 0)
			{
				// Ends that previous version at effDate. If no row is updated, the method returns
				// 0 at once and the second update is never attempted.
				int result1 = dac.UpdVersionEndDateByBomId(bomId, effDate);
				if(result1==0)
				{
					return 0;
				}
				else
				{
					// When rows were updated, their count is only written to the trace log and
					// processing continues.
					System.Diagnostics.Trace.Write("UpdVersionEndDateByBomId " + result1 + " Row Effected", "Info");
				}
			}
			DACStandardBom stdbomDac = new DACStandardBom();
			UserContextHelper.TransUserContext(this, stdbomDac);
			// bomId is reused here and now holds the BOM found through the standard-BOM
			// data-access class for this part and effDate as version date, not the previous
			// version.
			bomId = stdbomDac.GetIdByParentVersionDate(partId, effDate);
            // That BOM's end date becomes the effective date of the next released version after
            // effDate, so the previous version ends at effDate and the BOM found here ends where
            // the following one starts.
            DateTime versionEffDate = dac.GetNextVersionEffDateByPartId(partId, effDate, EnumBomState.Releast);
			int result2 = dac.UpdVersionEndDateByBomId(bomId, versionEffDate);
			// Returns 0 when the second update touches no row and 1 otherwise.
			if (result2==0)
				return 0;
			return 1;
		}

		/// <summary>
		/// 删除BOM时修改前一版本物料的版本失效日期
		/// </summary>
		/// <param name="partId"></param>
		/// <param name="effDate"></param>
		/// <returns></returns>
		public int UpdVersionEndDateByDel(int partId, DateTime effDate)
		{
			DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
            // Both lookups use the same partId and effDate: one finds the previous released BOM,
            // the other finds the next version's effective date.
            int bomId = dac.GetLastVersionBomIdByPartId(partId, effDate, EnumBomState.Releast);
            DateTime versionEffDate = dac.GetNextVersionEffDateByPartId(partId, effDate, EnumBomState.Releast);
			// The update runs only when a previous BOM exists (bomId > 0) and a next effective
			// date was found (not DateTime.MinValue). It sets that BOM's end date to the next
			// version's start.
			if (versionEffDate!= DateTime.MinValue&&bomId>0)
			{
				return dac.UpdVersionEndDateByBomId(bomId, versionEffDate);
			}
			// Returns 0 when either lookup found nothing; otherwise the method returns the
			// update's own result.
			return 0;
		}

		/// <summary>
		/// 计算低阶码
		/// </summary>
		/// <param name="errFlag"></param>
		/// <returns></returns>
		public DataSet CalLowLevelCode(bool errFlag)
		{
			DACBomProcess dac = new DACBomProcess();
			UserContextHelper.TransUserContext(this, dac);
			return dac.CalLowLevelCode(errFlag);
		}

        /// <summary>
        /// 标准BOM的复制
        /// </summary>
        /// <param name="bomId"></param>
        /// <returns></returns>
        public StandardBomDs BomCopy(int bomId)
        {
            // Loads the source through BOStandardBom, so an unknown bomId raises UFNoDataException
            // from LoadById instead of returning null.
            BOStandardBom bo = new BOStandardBom();
            UserContextHelper.TransUserContext(this, bo);
            StandardBomDs ds = bo.LoadById(bomId);

            // The array length follows the table count, but six slots are filled by position, so
            // the loaded dataset must hold at least six tables.
            string[] tableNames = new string[ds.Tables.Count];
            tableNames[0] = ds.StandardBom.TableName;
            tableNames[1] = ds.BomParent.TableName;
            tableNames[2] = ds.ComponentOption.TableName;
            tableNames[3] = ds.BomComponents.TableName;
            tableNames[4] = ds.ComponentSubstitutes.TableName;
            tableNames[5] = ds.ComponentLocs.TableName;
            // The copy, not ds, is the dataset edited and returned below.
            StandardBomDs newDs = (StandardBomDs)DataObjectReBuilder.CopyAsNewState(ds, tableNames);

            StandardBomDs.StandardBomRow stdRow = newDs.StandardBom[0];
            StandardBomDs.BomParentRow parentRow = newDs.BomParent[0];
            // BomType 1 gets a fresh version number for the same parent, with its effective and
            // end dates cleared. Any other type keeps its version and instead has its
            // identification code and description cleared.
            if (newDs.StandardBom[0].BomType == 1)
            {
                stdRow.Version = bo.GetNewVersion(parentRow.ParentId);
                stdRow.SetVersionEffDateNull();
                stdRow.SetVersionEndDateNull();
            }
            else
            {
                stdRow.SetIdentCodeNull();
                stdRow.SetIdentDescNull();
            }
			// Wraps the copy in a BomEntity that carries this object's user context, and applies
			// CommonItem defaults before newDs is returned.
			BomEntity be = new BomEntity(newDs);
			UserContextHelper.TransUserContext(this, be);
			be.CommonItem.SetDefaultValue();
            return newDs;
        }

        /// <summary>
        /// 查询Bom主要参数
        /// </summary>
        /// <param name="totLevel">总低阶码</param>
        /// <returns></returns>
        public DataSet LogicCheckForComponentSub(int totLevel)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            return dac.LogicCheckForComponentSub(totLevel);
        }

        /// <summary>
        /// 通过BOM权限控制判断BOM是否存在
        /// </summary>
        /// <param name="authType"></param>
        /// <param name="bomId"></param>
        /// <returns></returns>
        public bool IsBomExistsByAuth(EnumAuthControlType authType, int bomId)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            return dac.IsBomExistsByAuth(authType, bomId);
        }

        public int SaveVariation(int bomId, int status, int mode)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            return dac.SaveVariation(bomId, status, mode);
        }

        public int LogClear(System.Collections.Hashtable args)
        {
            DACBomProcess dac = new DACBomProcess();
            UserContextHelper.TransUserContext(this, dac);
            return dac.LogClear(args);
        }
    }
}
