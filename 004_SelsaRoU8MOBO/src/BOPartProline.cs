/*
 * Loads, navigates and saves part process-line assembly data (PartProlineDs). Each public method
 * builds its own DACPartProline and copies the user context into it before use. The navigation
 * methods ask the DAC for a target id, by id order or by inventory code order, and then call
 * LoadById, so a target with no record throws UFNoDataException. Save reads the id of a deleted
 * header row before the DAC save and hands it to the entity remover afterwards, clearing
 * BASReferenceObject in every case.
 */
using System;
using System.Data;

using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.BFDispatcher;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// 物料工序组装BO类
    /// </summary>
    public class BOPartProline : BusinessObject
    {
        public int GetPartLineIdByPartId(int partid)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);

            // These two lookups return the DAC's value as is; no not-found check or exception is
            // raised at this level.
            return dac.GetPartLineIdByPartId(partid);
        }

        public int GetPartLineDIdByWcCode(int partid, string wccode)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetPartLineDIdByWcCode(partid, wccode);
        }

        /// <summary>
        /// 按主键读取物料工序组装数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PartProlineDs LoadById(int id)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);

            PartProlineDs ds = new PartProlineDs();
            int iCount = dac.RetrieveById(ds, id);
            if (iCount < 1)
            {
                // Any count below 1 throws, and every navigation method below relies on this to
                // report a missing target.
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// save
        /// </summary>
        /// <param name="ds">从前端传来的数据集</param>
        /// <returns></returns>
        public DataSet Save(DataSet ds)
        {

            try
            {
                // The cast requires ds to be a PartProlineDs. Any other DataSet throws
                // InvalidCastException, and the finally block still runs.
                PartProline partproBE = new PartProline((PartProlineDs)ds);
                UserContextHelper.TransUserContext(this, partproBE);
                // Only the first PartProline row is examined. A table with no rows throws
                // IndexOutOfRangeException here.
                DataRow partproRow = ds.Tables["PartProline"].Rows[0];
                int partproid = 0;
                if (partproRow.RowState == DataRowState.Deleted)
                {
                    // The id is read before the save because a deleted row's values can only be
                    // reached through its Original version. For any other row state it stays 0.
                    partproid = Convert.ToInt32(partproRow["PartProLineId", DataRowVersion.Original]);
                }


                DACPartProline dac = new DACPartProline();
                UserContextHelper.TransUserContext(this, dac);

                dac.Save(ds);
                // RowState is checked again after dac.Save, so the remover is called only if the
                // row still reports Deleted at that point. The id it uses is the one captured
                // before the save.
                if (partproRow.RowState == DataRowState.Deleted)
                {
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.PartProLine, partproid, this);
                }


            }
            finally
            {
                // Runs whether the save succeeds or throws, including a failed cast above.
                BASReferenceObject.ClearAll();
            }

            return ds;
        }

        /// <summary>
        /// 读取第一条记录,按物料工序组装ID排序
        /// </summary>
        /// <returns></returns>
        public PartProlineDs LoadFirst()
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            // Passes true through to the DAC. LoadById then throws if the returned id has no
            // record.
            int iPrimaryId = dac.GetFirstId( true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取最后一条记录,按物料工序组装ID排序
        /// </summary>
        /// <returns></returns>
        public PartProlineDs LoadLast()
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            int iPrimaryId = dac.GetLastId( true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取上一条记录,按物料工序组装ID排序
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PartProlineDs LoadPrev(int Id)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            // Prev and next step from the given id, and the result still goes through LoadById and
            // its no-data exception.
            int iPrimaryId = dac.GetPrevId( Id, true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取下一条记录,按物料工序组装ID排序
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PartProlineDs LoadNext(int Id)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            int iPrimaryId = dac.GetNextId( Id, true );
            return this.LoadById( iPrimaryId );
        }

        public bool IsPartProLineIdExist(int id)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            // Returns the DAC's bool directly, with no UFNoDataException check at this level.
            return dac.IsPartProLineIdExist(id);
        }


        #region 按存货编小规则，进行导航

        /// <summary>
        /// 读取第一条记录,按存货编码排序
        /// </summary>
        /// <returns></returns>
        public PartProlineDs LoadFirstByInvCode()
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            // Inventory-code ordering: first and last take no argument, while prev and next take
            // the current inventory code instead of an id.
            int iPrimaryId = dac.GetFirstIdByInvCode( true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取最后一条记录,按存货编码排序
        /// </summary>
        /// <returns></returns>
        public PartProlineDs LoadLastByInvCode()
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            int iPrimaryId = dac.GetLastIdByInvCode( true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取上一条记录,按存货编码排序
        /// </summary>
        /// <param name="invcode"></param>
        /// <returns></returns>
        public PartProlineDs LoadPrevByInvCode(string invcode)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            int iPrimaryId = dac.GetPrevIdByInvCode( invcode, true );
            return this.LoadById( iPrimaryId );
        }

        /// <summary>
        /// 读取下一条记录,按存货编码排序
        /// </summary>
        /// <param name="invcode"></param>
        /// <returns></returns>
        public PartProlineDs LoadNextByInvCode(string invcode)
        {
            DACPartProline dac = new DACPartProline();
            UserContextHelper.TransUserContext(this, dac);
            int iPrimaryId = dac.GetNextIdByInvCode( invcode, true );
            return this.LoadById( iPrimaryId );
        }

        #endregion
    }
}
