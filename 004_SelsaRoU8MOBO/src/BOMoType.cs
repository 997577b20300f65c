/*
 * Reads and saves MO type data (MoTypeDs), creating a new DACMoType with this object's user
 * context on every call. Save also tells the entity remover about each MO type deleted in the
 * saved data set.
 */
using System.Data;

using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.MO.BE;

using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.BFDispatcher;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// 工单类型BO类
    /// </summary>
    public class BOMoType : BusinessObject
    {

        /// <summary>
        /// 按Code 读取工单类型数据
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public MoTypeDs LoadByCode(string code)
        {
            DACMoType dac = new DACMoType();
            UserContextHelper.TransUserContext(this, dac);
            MoTypeDs ds = new MoTypeDs();
            int iCount = dac.RetrieveByCode(ds, code);
            if (iCount < 1)
            {
                // Unlike LoadById and LoadAll, a code with no match yields null instead of
                // UFNoDataException, so callers must check for null.
                return null;
            }

            return ds;
        }

        /// <summary>
        /// 按ID读取工单类型数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MoTypeDs LoadById(int id)
        {
            DACMoType dac = new DACMoType();
            UserContextHelper.TransUserContext(this, dac);
            MoTypeDs ds = new MoTypeDs();
            int iCount = dac.RetrieveById(ds, id);
            if (iCount < 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// 读取所有工单类型
        /// </summary>
        /// <returns></returns>
        public MoTypeDs LoadAll()
        {
            DACMoType dac = new DACMoType();
            UserContextHelper.TransUserContext(this, dac);

            MoTypeDs ds = new MoTypeDs();
            int iCount = dac.RetrieveAll(ds);
            if (iCount < 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }

            return ds;
        }

        public int GetIdByCode(string code)
        {
            DACMoType dac = new DACMoType();
            UserContextHelper.TransUserContext(this, dac);
            // Returns the DAC's answer unchanged; no not-found check is made at this level.
            return dac.GetIdByCode(code);
        }

        /// <summary>
        /// save
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DataSet Save(DataSet ds)
        {
            // The copy keeps each row's state and Original values from before dac.Save. That way
            // deleted rows and their MoTypeId can still be found afterwards, whatever the save
            // does to ds.
            DataSet dsCopy = ds.Copy();

            DACMoType dac = new DACMoType();
            UserContextHelper.TransUserContext(this, dac);

            dac.Save(ds);
            foreach (DataRow row in dsCopy.Tables[0].Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    int id = (int)row["MoTypeId", DataRowVersion.Original];
                    // Removal runs only after the DAC save has returned, once per deleted row. The
                    // cast requires MoTypeId to hold a boxed int.
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.MOType, id, this);
                }
            }

            return ds;
        }
    }
}
