/*
 * Creates and saves an automatic operation transfer document from one row of inspection data.
 * SaveOpTransForm reads the first row of the incoming DataSet. It skips the save when a count for
 * the same check and QC type is positive, the entity could not be built, or TransOutQty is null.
 * Otherwise it fills an OpTransform entity from the row, converting quantities by the auxiliary
 * unit rate, and hands the entity with a document number parameter to BFTransformSave. Material
 * vouch verification then runs for the returned document code, and the reply is a boolean either
 * way.
 */
using System;
using System.Data;
using System.EnterpriseServices; 
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.SF.BF;  // BFTransformSave class

namespace SelsaRo.U8.SF.BF
{
	/// <summary>
	/// 委外工序转移的相关业务处理(两段式包括BFOpTransForm和BFOpTransForm_R)
	/// </summary>
    [ServiceVisibleAttribute(true)]
	public class BFOpTransForm_R : SelsaRo.U8.WELNOREN.BF.BFObject
    {
        /// <summary>
        /// 保存委外工段转移单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
		public IServiceReturn SaveOpTransForm(IPersistParameterBase param)
		{
			// Unwrap the Wrapped Object
			// 
			this._UnWrapObject(param);
			// Carries the reply for both outcomes: true when the save is skipped, otherwise the
			// value returned by __SaveOpTransFormEntity.
			bool blExist = false;

			// Do the business operation
            // 
			DataSet ds = (DataSet)param.DataObject;

			// Only the first row of the first table is used, and an empty table throws here.
			// CheckId and QcType must be stored as ints for the unboxing casts.
			DataRow dr = ds.Tables[0].Rows[0]; //生产检验单ID
			int iChkId = (int)dr["CheckId"];
			int iQcType = (int)dr["QcType"];

			BOOpTransForm bo = new BOOpTransForm();
            UserContextHelper.TransUserContext(this, bo);

			IServiceReturn retValue = new ServiceReturn();
			// Any positive count for this check and QC type stops the save, so the same inspection
			// row does not produce a second transfer through this method.
			int iCnt = bo.GetCntByCheckId(iChkId,iQcType);

			OpTransform opTransInsert = this.__CreateOpTransFormEntity();
			// TransOutQty is tested for null before the fill and save steps read it with
			// Convert.ToDecimal, which throws on DBNull.
			if(iCnt > 0 || opTransInsert == null || dr.IsNull("TransOutQty"))
			{
				blExist = true;
				retValue.Datas.DataObject = blExist;
				return this._WrapObject(param, retValue);
			}

			this.__InsertDataFromDataRow(opTransInsert, dr); //将从DataRow取值，赋值到转移单实体对象里

			// 保存转移单对象
			blExist = this.__SaveOpTransFormEntity(opTransInsert, Convert.ToDecimal(dr["TransOutQty"]));

			retValue.Datas.DataObject = blExist;
			return this._WrapObject(param, retValue);

		}

		/// <summary>
		/// 创建转移单实体对象 
		/// </summary>
		/// <returns></returns>
		private OpTransform __CreateOpTransFormEntity()
        {
            // Builds a fresh typed dataset holding exactly one added, still empty OpTransform row,
            // and wraps it in the entity.
            OpTransformDs ds = new OpTransformDs();
            OpTransformDs.OpTransformRow newrow = ds.OpTransform.NewOpTransformRow();
            ds.OpTransform.AddOpTransformRow(newrow);
            return new OpTransform(ds);
        }

		/// <summary>
		/// 将值从datarow赋值到实体对象
		/// </summary>
		/// <param name="be"></param>
		/// <param name="dr"></param>
		private void __InsertDataFromDataRow(OpTransform be, DataRow dr)
		{
			// Marks the entity as automatic and finished. DocCode gets a fixed literal, and the
			// save step is given an AutoDocNoGenerateParam for document numbering.
			be.IsAuto = true;
			be.DocCode = "@@@";
			be.DocDate = UserContextGetter.U8LoginInfo.OperDate;
			be.MoId = (int)dr["MoId"];
			be.MoDId = (int)dr["MoDId"];
			be.MoRoutingId = (int)dr["MoRoutingId"];
			// MoRoutingDId and InMoRoutingDId both come from the same InMoRoutingDId column, and
			// the auxiliary unit lookup below uses that value.
			be.MoRoutingDId = (int)dr["InMoRoutingDId"];
			be.InMoRoutingDId = (int)dr["InMoRoutingDId"];

			//转入辅计量单位
			BOSfcProcess bo = new BOSfcProcess();


			UserContextHelper.TransUserContext(this, bo);

			DataSet ds = bo.GetAuxDataByMoRoutingDId(be.MoRoutingDId);
			// The rate defaults to 1, so quantities pass through unchanged when no auxiliary unit
			// row is found. When one is found, QualifiedQty, ScrapQty and RefusedQty are divided
			// by its ChangeRate; for example, 120 qualified at rate 12 becomes 10. UseQty keeps
			// the raw TransOutQty, and a ChangeRate of 0 throws DivideByZeroException.
			decimal fchangerate = 1;
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				if(!r.IsNull("AuxUnitCode"))
				{
					be.InAuxUnitCode = (string)r["AuxUnitCode"];
					fchangerate = Convert.ToDecimal(r["ChangeRate"]);
					be.InChangeRate = fchangerate;
				}
			}
			be.OpStatus = EnumOpStatus.Over;
			be.UseQty = Convert.ToDecimal(dr["TransOutQty"]);
			be.QualifiedQty = Convert.ToDecimal(dr["QualifiedQty"]) / fchangerate;
			be.ScrapQty = Convert.ToDecimal(dr["ScrapQty"]) / fchangerate;
			be.RefusedQty = Convert.ToDecimal(dr["RefusedQty"]) / fchangerate;
			be.QcFlag = true;
			be.OutQcFlag = true;
			be.QcType = (int)dr["QcType"];

			be.CheckId =(int)dr["CheckId"];


		}
		/// <summary>
		/// 传实体对象，和转移量保存业务操作
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="useqty"></param>
		/// <returns></returns>
		private bool __SaveOpTransFormEntity(OpTransform entity, decimal useqty)
		{
			// Integrity is checked and the entity packed before its DataObject is read as an
			// OpTransformDs for BFTransformSave.
			entity.CheckStructureIntegrity();
			entity.Pack();

			OpTransformDs ds = entity.DataObject as OpTransformDs;

			AutoDocNoGenerateParam doParam = this._PackDocParameter(entity);

			BFTransformSave boTranForm = new BFTransformSave();

				
			//进行保存
			UserContextHelper.TransUserContext(this, boTranForm);
			// Save returns a Hashtable whose DocCode entry is converted to a string and passed
			// with this service object to the material vouch verification.
			System.Collections.Hashtable saveResult = boTranForm.Save(ds, useqty, doParam);
			SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSfc_VerifyMaterialVouchEx(Convert.ToString(saveResult["DocCode"]), this);

            // Returns true whenever both calls complete; a failure shows up only as an exception.
            return true;


		}

		/// <summary>
		/// 得到单据号生成参数
		/// </summary>
		/// <param name="be"></param>
		/// <returns></returns>
		private AutoDocNoGenerateParam _PackDocParameter(OpTransform be)
		{
			AutoDocNoGenerateParam parameter;
			System.Collections.Hashtable custom = new System.Collections.Hashtable();
			custom["DocDate"] = be.DocDate;
			custom["CreateUser"] = be.CommonItem.CreateUser;
			// Numbering uses the SF document type and the FC31 code, with the document date and
			// creating user passed as custom values.
			parameter = new AutoDocNoGenerateParam(EnumAutoDocNoType.SF,"FC31",false, custom);


			return parameter;
		}
		
		public BFOpTransForm_R()
		{}


       
	}
}
