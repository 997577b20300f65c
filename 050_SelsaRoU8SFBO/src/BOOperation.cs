/*
 * Reads, navigates and saves operation records. Each method builds a DACOperation and passes this
 * object's user context before calling it. The navigation loaders resolve an id and reuse
 * LoadByID. Save writes the dataset and then calls the entity remover for every row that was
 * marked deleted; BASReferenceObject is cleared afterwards in all cases.
 */
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.BO
{
    public class BOOperation : BusinessObject
    {
        public BOOperation()
        { }

        #region Get And Is 方法
        public int GetIdByCode(string code)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            int id = dac.GetIdByCode(code);


            return id;
        }


        public int GetIdByDescription(string code)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            int id = dac.GetIdByDescription(code);


            return id;
        }


        public bool GetCrpFlagByWcIdResId(int WcId, int ResId)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCrpFlagByWcIdResId(WcId, ResId);
        }

        public DataSet GetLaborHrbyId(int id)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            DataSet ds = new DataSet();
            int iRow = dac.GetLaborHrbyId(ds, id);
            // When the DAC reports zero rows for the id, the caller gets null rather than an empty
            // DataSet.
            if (iRow < 1)
            {
                return null;
            }
            return ds ;
        }

        #endregion

        #region 载入方法

        public OperationDs LoadByID(int id)
        {
            DACOperation dac = new DACOperation();
            UserContextHelper.TransUserContext(this, dac);

            OperationDs ds = new OperationDs();
            int iRowCount = dac.RetrieveById(ds, id);

            // Zero rows becomes UFNoDataException. LoadFirst, LoadLast, LoadPrev and LoadNext
            // inherit this when their id lookup yields no row.
            if (iRowCount < 1)
            {
                throw new UFNoDataException();
            }

            return ds;
        }

        public bool IsIdExist(int id)
        {
            DACOperation dac = new DACOperation();
            UserContextHelper.TransUserContext(this, dac);

            return dac.IsIdExist(id);
        }

        public OperationDs LoadFirst()
        {
            DACOperation dac = new DACOperation();
            UserContextHelper.TransUserContext(this, dac);

            int Id = dac.GetFirstOperationId();
            return LoadByID(Id);
        }

        public OperationDs LoadLast()
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            int Id = dac.GetLastOperationId();
            return LoadByID(Id);
        }

        public OperationDs LoadPrev(int opId)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            // The DAC resolves the operation before opId, and the id it returns is loaded as it
            // is.
            int Id = dac.GetPrevOperationId(opId);
            return LoadByID(Id);
        }


        public OperationDs LoadNext(int opId)
        {
            DACOperation dac = new DACOperation();

            UserContextHelper.TransUserContext(this, dac);

            int Id = dac.GetNextOperationId(opId);
            return LoadByID(Id);
        }

        #endregion


        #region 保存方法

        /// <summary>
        /// 保存方法。
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public OperationDs Save(OperationDs ds)
        {

            try
            {
                #region 

                // The copy is taken before dac.Save, so deleted rows and their original
                // OperationId are still available to the remover loop after the save.
                OperationDs oldDs = (OperationDs)ds.Copy();

                DataRowState drsChange = ds.Operation[0].RowState;


                /* 保存经过验证的业务实体 */
                DACOperation dac = new DACOperation();
                UserContextHelper.TransUserContext(this, dac);

                dac.Save(ds);

                #endregion

                #region 删除引用对象
                //需要删除引用的OperationMC [大赛日程表明确规定:维护工序组关系时，需要删除引用的工序，强行解除引用关系，直接对数据进行删除。]
                foreach (DataRow dr in oldDs.Tables[0].Rows)
                {
                    // Deleted rows expose only the Original version, so the id is read from it.
                    // Each deleted row in the first table gets its own remover call; two deleted
                    // operations mean two calls.
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        int Id = (int)dr["OperationId", DataRowVersion.Original];
                        BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.Operation, Id, this);

                    }
                }
                #endregion

            }
            finally
            {
                // There is no catch block, so exceptions from the save or the remover propagate,
                // and this clear still runs.
                BASReferenceObject.ClearAll();
            }
            return ds;
        }
        #endregion
    }
}
