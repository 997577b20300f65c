/*
 * Serves three lookups through BOCBom as service calls marked EnterpriseServiceOption.Required.
 * These are the ids tied to a parent part, an ATO component dataset for a BOM, and whether a code
 * already exists. Each method unwraps its parameter, transfers user context to new business
 * objects, calls them and wraps the result.
 */
namespace SelsaRo.U8.BO.BF
{
	using System.Data;

    using SelsaRo.U8.WELNOREN.BF;
	using SelsaRo.U8.WELNOREN.DAC;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    using SelsaRo.U8.WELNOREN.Exceptions;
	using SelsaRo.U8.Framework;
	using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.DBConnection;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ServiceMarkable;
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.BO.BO;
    using SelsaRo.U8.BAS.BO;

    [ServiceVisible(true)    
    ,EnterpriseService(EnterpriseServiceOption.Required)
    ]
    public class BFCBom : BFObject	
	{
        public IServiceReturn GetCBomIdsByParentId(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // The "PartId" entry must be a boxed int; the int array from BOCBom is returned as it
            // is.
            int PartId = (int)param["PartId"];
            IServiceReturn result = new ServiceReturn();

            BOCBom bo = new BOCBom();
            UserContextHelper.TransUserContext(this, bo);
            int[] data = bo.GetCBomIdsByParentId(PartId);
            result.Datas.DataObject = data;

            return _WrapObject(param, result);		 
        }
		
        public IServiceReturn GetATOComponentDsInterface(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            int bomId = (int)param["BomId"];
            BOScale scaleBo = new BOScale();
            UserContextHelper.TransUserContext(this, scaleBo);
            // The quantity scale is read from BOScale first, which gets its own user context, and
            // is passed in so the component dataset is built with it.
            int quantityScale = scaleBo.GetScale();
            IServiceReturn result = new ServiceReturn();

            BOCBom bo = new BOCBom();
            UserContextHelper.TransUserContext(this, bo);
            DataSet ds = bo.GetATOComponentDsInterface(bomId,quantityScale);

            result.Datas.DataObject = ds;
            return _WrapObject(param, result);
        }

        /// <summary>
        /// 判断code是否存在
        /// </summary>
        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            this._UnWrapObject(param);

            // A non-string "Code" entry makes this cast throw, while a null one passes through to
            // IsCodeExist as null.
            string Code =(string) param["Code"];
            IServiceReturn result = new ServiceReturn();

            BOCBom bo = new BOCBom();
            UserContextHelper.TransUserContext(this, bo);
            result.Datas.DataObject = bo.IsCodeExist(Code);

            return _WrapObject(param, result);		 
        }
	}

}
