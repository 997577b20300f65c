/*
 * Reads, saves and navigates the OpTransform document through a DataSet. It also updates its
 * document numbers and answers count and id lookups. Each call passes a statement key from the
 * "SQLCOpTransform" group under "SF", plus named parameters, to the inherited _Fill,
 * _ExecuteScalar, _ExecuteNonQuery or _Persist helpers. Every scalar lookup maps a null result to
 * a sentinel: -1, 0 or an empty string, depending on the method. The IDataNavigateDAC members
 * always turn on data-permission parameters. Their previous and next steps are keyed on the
 * document code, while first and last return numeric ids.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.SF.DAC
{
	/// <summary>
	/// Has no fields of its own, so each method builds a fresh ExecuteParameters set and shares
	/// nothing with other calls.
	/// </summary>
	public class DACOpTransForm:DACObject, IDataNavigateDAC
	{
		public int RetrieveById(DataSet doObj, int id)
		{
			int count = 0;
			ExecuteParameters p = new ExecuteParameters();
			p.Add("@TransformId", id);
            // Uses the CallFunction mode with key "OpTransform" to fill table OpTransform, and the
            // fill's return value is passed straight back.
            count = _Fill(doObj, "OpTransform", "SF", "SQLCOpTransform", "OpTransform", EnumSqlFunctionType.CallFunction, p);
			return count;
		}
		/// <summary>
		/// 按编码取得事务物料完工/领料转换单主键
		/// </summary>
		/// <param name="Code">事务物料完工/领料转换单编码</param>
		/// <returns>返回事务物料完工/领料转换单主键</returns>
		public int GetIdByCode(string Code)
		{
            ExecuteParameters p = new ExecuteParameters();
			p.Add("@Code",Code);
			object objId = _ExecuteScalar("SF","SQLCOpTransform","GetIdByCode",EnumSqlFunctionType.Query,p);
			// A null scalar means no document matched, and -1 is returned as the not-found id, so
			// an unknown code gives -1 rather than 0.
			if (!object.Equals(objId,null))
			{
				return (int)objId;
			}
			return -1;
		}
		
		/// <summary>
		/// 获取单据审核信息
		/// </summary>
		/// <param name="type">1审核信息，2弃审信息</param>
		/// <param name="id">单据id</param>
		/// <returns></returns>
		public string GetCheckCodeById(int type,int id)
		{
            ExecuteParameters p = new ExecuteParameters();
			p.Add("@Id",id);
			object objId = null;
			// Only type 1 reads the audit info, and every other value, not just 2, reads the
			// un-audit info; for example, GetCheckCodeById(2, 15) runs GetUnCheckCodeById with @Id
			// 15.
			if (type == 1)
			     objId = _ExecuteScalar("SF","SQLCOpTransform","GetCheckCodeById",EnumSqlFunctionType.Query,p);
			else
				 objId = _ExecuteScalar("SF","SQLCOpTransform","GetUnCheckCodeById",EnumSqlFunctionType.Query,p);
			if (!object.Equals(objId,null))
			{
				return (string)objId;
			}
			// No result gives an empty string, so callers never get null from this method.
			return "";
		}
         
		/// <summary>
		/// 按编码取得事务物料完工/领料转换单个数
		/// </summary>
		/// <param name="Code">事务物料完工/领料转换单编码</param>
		/// <returns>返回事务物料完工/领料转换单个数</returns>
		public int GetCntByCode(string Code)
		{
            ExecuteParameters p = new ExecuteParameters();
			p.Add("@Code",Code);
			object objId = _ExecuteScalar("SF","SQLCOpTransform","GetCntByCode",EnumSqlFunctionType.Query,p);
			// Null gives -1, which stays separate from a real count of 0, so a failed lookup can
			// be told apart from a code with zero matches.
			if (object.Equals(objId,null))
			{
				return -1;
			}
			return (int)objId;
		}
		
		//保存工序转换单信息
		public void Save(DataSet doObj)
		{
            PKSetterParameter setterParameter = new PKSetterParameter();
            setterParameter.Add(doObj, "OpTransform", "sfc_optransform");
            // Identity values for new rows of table OpTransform, mapped to sfc_optransform, are
            // assigned before either persist pass runs.
            _SetIdentityValue(setterParameter);
            // The DeleteWithCondition pass runs before the Save pass, and both use the same
            // "OpTransform" statement key.
            _Persist(doObj, "OpTransform", "SF", "SQLCOpTransform", "OpTransform", EnumSqlFunctionType.DeleteWithCondition, null);
            _Persist(doObj, "OpTransform", "SF", "SQLCOpTransform", "OpTransform", EnumSqlFunctionType.Save, null);
		}
        
		/// <summary>
		/// 按数组列表获取工序转换单
		/// </summary>
		/// <param name="ds">数据</param>
		/// <param name="Ids">编号列表</param>
		/// <returns>Bool</returns>
		public int GetOpTransFormListInterface(DataSet ds,int[] Ids)
		{
			int count = -1;
            int len;
			string strIds = "";
			ExecuteParameters p = new ExecuteParameters();
			Hashtable customParam = new Hashtable();
			// The id array becomes a comma list; for example, {3,7,9} gives "3,7,9". Ids must be
			// non-null because Length is read directly.
			len = Ids.Length;
			if(len > 0)
			{
				strIds = Ids[0].ToString();
				for(int i=1;i < len;i++)
				{
					strIds = strIds+","+Ids[i].ToString() ;
				}
			}
            // The list is wrapped in parentheses and passed as the custom "Ids" value rather than
            // as a SQL parameter, and an empty array yields "()".
            customParam.Add("Ids", "(" + strIds + ")");
            
            try
			{
				// The parameter set p stays empty, so the ids reach the statement only through
				// customParam.
				count = _Fill(ds, "OpTransform", "SF", "SQLCOpTransform", "GetOpTransFormListInterface", EnumSqlFunctionType.Query, p, customParam);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return count;
		}
		public int GetOpTransFormDs(DataSet ds,int Id)
		{
			int count = -1;
			ExecuteParameters p = new ExecuteParameters();
			p.Add("@Id",Id);
			try
			{
				count = _Fill(ds, "OpTransform", "SF", "SQLCOpTransform", "GetOpTransFormDs", EnumSqlFunctionType.Query, p);
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return count;

		}
		public bool UpdDocNo(int id,string docno)
		{
            ExecuteParameters param = new ExecuteParameters();
			param.Add("@TransformId", id);
			param.Add("@DocCode",docno);
			//执行存储过程
			int count = _ExecuteNonQuery("SF","SQLCOpTransform","UpdDocNo",param);
			// Success means at least one row changed, and 0 affected rows reports false.
			if(count<1)
				return false;
			return true;
		}

		/// <summary>
		/// 取得第一个记录工序转换单ID
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <returns></returns>
		public int GetFirstTransformId(bool dataAuthControl)
		{
			Hashtable customParam=null;
			if (dataAuthControl)
			{
				// With the flag set, the base class builds the permission table starting from
				// null; with it clear, customParam is passed as null.
				customParam=base._AddDataAuthControlParams(customParam);
			} 
			object objId = _ExecuteScalar("SF","SQLCOpTransform","FirstTransformId",EnumSqlFunctionType.Query,null,customParam);
			if (object.Equals(objId,null))
			{
				return -1;
			}
			return (int)objId;
		}

		/// <summary>
		/// 取得最后一个记录工序转换单ID
		/// </summary>
		/// <param name="dataAuthControl"></param>
		/// <returns></returns>
		public int GetLastTransformId(bool dataAuthControl)
		{
			Hashtable customParam=null;
			if (dataAuthControl)
			{
				customParam=base._AddDataAuthControlParams(customParam);
			} 
			object objId = _ExecuteScalar("SF","SQLCOpTransform","LastTransformId",EnumSqlFunctionType.Query,null,customParam);
			if (object.Equals(objId,null))
			{
				return -1;
			}
			return (int)objId;
		}

		/// <summary>
		/// 取得上一个记录工序转换单ID
		/// </summary>
		/// <param name="code">当前单据编码</param>
		/// <param name="dataAuthControl"></param>
		/// <returns></returns>		
		public int GetPrevTransformId(string code,bool dataAuthControl)
		{
			ExecuteParameters param=new ExecuteParameters();
			param.Add("@DocCode",code);
			Hashtable customParam=null;
			if (dataAuthControl)
			{
				customParam=base._AddDataAuthControlParams(customParam);
			} 
			// The current document code is the anchor, so this step moves relative to @DocCode
			// rather than a numeric id.
			object objId = _ExecuteScalar("SF","SQLCOpTransform","PrevTransformId",EnumSqlFunctionType.Query,param,customParam);
			if (object.Equals(objId,null))
			{
				return -1;
			}
			return (int)objId;
		}
		
		/// <summary>
		/// 取得下一个记录工序转换单ID
		/// </summary>
		/// <param name="code">当前单据编码</param>
		/// <param name="dataAuthControl"></param>
		/// <returns></returns>
		public int GetNextTransformId(string code,bool dataAuthControl)
		{
			ExecuteParameters param=new ExecuteParameters();
			param.Add("@DocCode",code);
			Hashtable customParam=null;
			if (dataAuthControl)
			{
				customParam=base._AddDataAuthControlParams(customParam);
			} 
			object objId = _ExecuteScalar("SF","SQLCOpTransform","NextTransformId",EnumSqlFunctionType.Query,param,customParam);
			if (object.Equals(objId,null))
			{
				return -1;
			}
			return (int)objId;
		}
		#region IDataNavigateDAC 成员

		/// <summary>
		/// Navigation through the interface always passes true for data-permission control.
		/// </summary>
		object IDataNavigateDAC.GetFirstId()
		{
			return GetFirstTransformId(true);
		}

		object IDataNavigateDAC.GetLastId()
		{
			return GetLastTransformId(true);
		}

		object IDataNavigateDAC.GetNextId(object id)
		{
			// The interface id is cast to string and used as the document code, so a boxed int
			// here throws InvalidCastException.
			return GetNextTransformId((string)id,true);
		}

		object IDataNavigateDAC.GetPrevId(object id)
		{
			return GetPrevTransformId((string)id,true);
		}
		#endregion

        public DataSet GetOpTransFormDataByWorkHrId(int id)
        {
            DataSet ds = new DataSet();
            int ret = -1;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@WorkHrId", id);

            //DataPermissions
            Hashtable customParam = null;
            // Data permission is applied unconditionally here, unlike the navigation lookups that
            // take a flag.
            customParam = _AddDataAuthControlParams(customParam);
            try
            {
                ret = _Fill(ds, "OpTransFormData", "SF", "SQLCOpTransform", "GetOpTransFormDataByWorkHrId", EnumSqlFunctionType.Query, param, customParam);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            // An empty result returns null instead of an empty DataSet, so callers must check for
            // null.
            if (ret < 1)
                return null;
            return ds;
        }

        public int GetCntByCheckId(int CheckId, int QcType)
        {
            object objId;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@CheckId", CheckId);
            param.Add("@QcType", QcType);
            objId = _ExecuteScalar("SF", "SQLCOpTransform", "GetCntByCheckId", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
            {
                // Null counts as zero matches here, unlike GetCntByCode, which returns -1.
                return 0;
            }
            return (int)objId;    
        }
        public bool UpdInterfaceDocNo(int id, string docno)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@TransformId", id);
            param.Add("@GuiDocCode", docno);
            //执行存储过程
            int count = _ExecuteNonQuery("SF", "SQLCOpTransform", "UpdInterfaceDocNo", param);
            // Follows the same row-count rule as UpdDocNo, but writes @GuiDocCode through the
            // UpdInterfaceDocNo statement.
            if (count < 1)
                return false;
            return true;
        }

	}
}
