using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.SF.BO;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.U8VBInterface;
namespace SelsaRo.U8.SF.BF
{
    internal class BFTransformSave: IContextContainer
    {
        private Context __userContext;

        #region IContextContainer 成员

        public Context context
        {
            set
            {
                __userContext = value;
            }
            get
            {
                return __userContext;
            }
        }

        #endregion

        /// <summary>
        /// Returns a hashtable with ReId and DocCode. For a delete, ReId is the deleted TransformId
        /// and DocCode stays empty.
        /// </summary>
        public Hashtable Save(DataSet ds, decimal useqty, AutoDocNoGenerateParam docNoParam)
        {

            DataRowState rowstate = ds.Tables["OpTransform"].Rows[0].RowState;

            BOSfcProcess bosfcprocess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, bosfcprocess);
            BOOpTransForm boOpTransForm = new BOOpTransForm();
            UserContextHelper.TransUserContext(this, boOpTransForm);

            BOSfc bosfc = new BOSfc();
            UserContextHelper.TransUserContext(this, bosfc);
            int id = 0;
            int moid;
            int reid = -1;
            string doccode = "";
            string arg1 = string.Empty;
            string arg2 = string.Empty;

            // For a new row with auto-numbering, the typed code is kept in arg1 and a temporary
            // unique code is stored in its place: the first 30 characters of a GUID string, whose
            // full form has 36. The typed code is written back after the save.
            if (rowstate == DataRowState.Added && docNoParam != null)
            {
                arg1 = (string)ds.Tables["OpTransform"].Rows[0]["DocCode"];
                arg2 = System.Guid.NewGuid().ToString().Substring(0, 30);
                ds.Tables["OpTransform"].Rows[0]["DocCode"] = arg2;
            }

            if (rowstate == DataRowState.Deleted)
            {
                // A deleted row only keeps its Original version, so the transfer and order ids are
                // read from it. Routing quantities are reversed here, before the business object
                // saves.
                id = Convert.ToInt32(ds.Tables["OpTransform"].Rows[0]["TransformId", DataRowVersion.Original]);
                reid = id;
                moid = (int)ds.Tables["OpTransform"].Rows[0]["MoDId", DataRowVersion.Original];
                bosfcprocess.UpdMoRoutingBalQtyByTransFrom(id, (int)BFTransFormStatus.Delete);
                bosfcprocess.UpdMoRoutingQtyByTransFrom(id, (int)BFTransFormStatus.Delete);
            }
            else
            {
                moid = (int)ds.Tables["OpTransform"].Rows[0]["MoDId"];
            }
            // Runs in every mode, with moid taken from the original or the current version as set
            // above.
            BASExecutor.BFBasProcess_UpdSfcMOrder(moid, this);
            boOpTransForm.Save(ds, useqty);


            VoucherCO vco = null;
            foreach (DataRow row in ds.Tables["OpTransform"].Rows)
            {
                
                if (rowstate == DataRowState.Added)
                {
                    // Read after boOpTransForm.Save, so this is the id the row holds once saved.
                    id = (int)row["TransformId"];
                    bosfcprocess.UpdMoRoutingBalQtyByTransFrom(id, (int)BFTransFormStatus.Add);
                    bosfcprocess.UpdMoRoutingQtyByTransFrom(id, (int)BFTransFormStatus.Add);
                    DataSet dsTemp = bosfc.GetSFBFAllocate(id);
                    if (dsTemp != null)
                    {
                        vco = new VoucherCO(context.calledContext.token, "ST");
                        vco.Batch_InsertVouch("OpTransform", dsTemp);
                    }
                    if (dsTemp != null && dsTemp.Tables[0].Rows.Count > 0)
                    {
                        // Matches only nonzero quantities; a null Quantity satisfies neither
                        // condition.
                        DataRow[] rows = dsTemp.Tables[0].Select("Quantity > 0.0 OR Quantity < 0.0");
                        if (rows.Length > 0)
                        {
                            bosfcprocess.UpdBFedFlag(id);
                        }
                    }   
                }

                if (rowstate != DataRowState.Deleted)
                {
                    // Always read from the first row, so with several rows the result reflects
                    // only that one.
                    reid = Convert.ToInt32(ds.Tables["OpTransform"].Rows[0]["TransformId"]);
                    doccode = Convert.ToString(ds.Tables["OpTransform"].Rows[0]["DocCode"]);
                }
            }

            // For an auto-numbered new transfer, the typed code is written back to the row and
            // stored through UpdateAutoDocNo. UpdateMaterialOutCode is then called with the
            // temporary code and the new document id, and a VoucherCO is created for it if no
            // allocation produced one.
            if (rowstate == DataRowState.Added && docNoParam != null)
            {
                docNoParam.DocId = Convert.ToInt32(ds.Tables["OpTransform"].Rows[0]["TransformId"]);
                docNoParam.DocNo = arg1;
                ds.Tables["OpTransform"].Rows[0]["DocCode"] = arg1;
                boOpTransForm.UpdateAutoDocNo(docNoParam);
                doccode = arg1;
                if (vco == null)
                {
                    vco = new VoucherCO(context.calledContext.token, "ST");
                }
                vco.UpdateMaterialOutCode(arg2, docNoParam.DocId);
            }

            {
                Hashtable ht = new Hashtable();
                ht["ReId"] = reid;
                ht["DocCode"] = doccode;
                return ht;
            }
        }

    }
}
