/*
 * Handles production orders (MOrderDs) for the business layer: reading them, moving from one order
 * to another, saving them and supplying document numbers. Most reads go through a DACMOrder that
 * is created once and reused, and they throw UFNoDataException when nothing comes back. Each
 * navigation method first asks a data component for a target MO id, by id order, MO code order or
 * audit order. It then loads that order through LoadWithoutAllocatesById with checkAuth off. Save
 * checks deletions against detail statuses, hands the data set to a fresh DACMOrder, and clears
 * BASReferenceObject afterwards in every case. The two protected overrides answer the base
 * BusinessObject's document-number checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// 生产订单BO
    /// </summary>
    public class BOMOrder : BusinessObject,IBOOrderSave
    {
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public MOrderDs LoadById(int moId)
        {
            // Uses RetrieveById, the counterpart of the WithoutAllocates retrieve used by the
            // navigation methods. Any count below 1, including zero, throws instead of returning
            // an empty data set.
            MOrderDs ds = new MOrderDs( );
            int iCount = _DAC.RetrieveById( ds, moId );
            if ( iCount < 1 )
            {
                throw new UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// 读取生产订单主表数据和
        /// </summary>
        /// <param name="moId">生产订单id</param>
        /// <returns></returns>
        public MOrderDs LoadWithoutAllocatesById(int moId,bool checkAuth)
        {
            MOrderDs ds = new MOrderDs( );
            // With checkAuth set, moId is replaced by whatever GetCurrentMoId returns for it, so
            // the order loaded need not be the id passed in. The navigation methods pass false
            // because their ids already come from DAC calls made with true.
            if ( checkAuth )
                moId = _DAC.GetCurrentMoId( moId , true );

            // Because a count below 1 throws, navigation that lands on an id with no order
            // surfaces as UFNoDataException and not as an empty data set.
            int iCount = _DAC.RetrieveWithoutAllocatesById( ds, moId );
            if ( iCount < 1 )
            {
                throw new UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// 读取明细表齐料数据
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public MOrderAllocatesDs LoadMoAllocatesByMoDId(int moDId)
        {
            MOrderAllocatesDs ds = new MOrderAllocatesDs();
            // Follows the same pattern for the allocate rows of a single detail line: if there are
            // no rows, it throws.
            int iCount = this._DAC.RetrieveMoAllocatesByMoDId(ds, moDId);
            if (iCount < 1)
            {
                throw new UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// 读取第一条记录,按生产订单id排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadFirst()
        {
            // Id-ordered navigation passes true to the DAC, then loads the result without
            // allocates and skips the checkAuth step.
            int iPrimaryId = _DAC.GetFirstMoId( true );
            return this.LoadWithoutAllocatesById( iPrimaryId ,false);
        }

        /// <summary>
        /// 读取最后一条记录,按生产订单ID排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadLast()
        {
            int iPrimaryId = _DAC.GetLastMoId( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取上一条记录,按生产订单ID排序
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public MOrderDs LoadPrev(int moId)
        {
            // Steps back from the given moId. If the DAC reports an id with no order behind it,
            // LoadWithoutAllocatesById throws.
            int iPrimaryId = _DAC.GetPrevMoId( moId, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取下一条记录,按生产订单ID排序
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public MOrderDs LoadNext(int moId)
        {
            int iPrimaryId = _DAC.GetNextMoId( moId, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }
        
        /// <summary>
        /// 读取第一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadAuditFirst()
        {
            // Audit-order navigation builds a separate AuditMoDataNavigate on every call. The user
            // context is copied into it before use, as is done for every data component in this
            // class.
            AuditMoDataNavigate moDataNagvi = new AuditMoDataNavigate();
            UserContextHelper.TransUserContext(this, moDataNagvi);
            int iPrimaryId = moDataNagvi.GetAuditFirstMoId( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取最后一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadAuditLast()
        {
            AuditMoDataNavigate moDataNagvi = new AuditMoDataNavigate();
            UserContextHelper.TransUserContext(this, moDataNagvi);
            int iPrimaryId = moDataNagvi.GetAuditLastMoId( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取上一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public MOrderDs LoadAuditPrev(int moId)
        {
            AuditMoDataNavigate moDataNagvi = new AuditMoDataNavigate();
            UserContextHelper.TransUserContext(this, moDataNagvi);
            int iPrimaryId = moDataNagvi.GetAuditPrevMoId( moId, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取下一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <param name="moId"></param>
        /// <returns></returns>
        public MOrderDs LoadAuditNext(int moId)
        {
            AuditMoDataNavigate moDataNagvi = new AuditMoDataNavigate();
            UserContextHelper.TransUserContext(this, moDataNagvi);
            int iPrimaryId = moDataNagvi.GetAuditNextMoId( moId, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }
        
        /// <summary>
        /// save
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DataSet Save(DataSet ds)
        {
            try
            {
                // The cast requires ds to actually be an MOrderDs. Any other DataSet throws
                // InvalidCastException before anything is saved, and the finally block still runs.
                MOrder orderBE = new MOrder((MOrderDs)ds);
                UserContextHelper.TransUserContext(this, orderBE );
                // Only the first row of the Order table is inspected. An Order table with no rows
                // throws IndexOutOfRangeException here.
                DataRow moDataRow = ds.Tables["Order"].Rows[0];
                if (moDataRow.RowState == DataRowState.Deleted)
                {
                    // Status is read from the Original version, which can still be read on deleted
                    // rows, unlike their Current version. If any detail originally had Status 3 or
                    // 4, the whole save is refused with resource U8.MOM.1013029 before the DAC is
                    // called.
                    foreach (DataRow row in ds.Tables["MOrderDetails"].Rows)
                    {
                        if (Convert.ToInt16( row["Status",DataRowVersion.Original])  == 3 ||
                            Convert.ToInt16(row["Status", DataRowVersion.Original]) == 4)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013029"));
                        }
                    }
                    
                }

                DACMOrder dmOrderDac = new DACMOrder();
                UserContextHelper.TransUserContext(this, dmOrderDac );

                // Uses a new DACMOrder here and not the cached _DAC. The same ds instance is
                // returned, in whatever state this save leaves it.
                dmOrderDac.Save(ds );

                    
            }
            finally
            {
                // Runs on success and on failure, including the status refusal above, so the
                // reference cache is emptied after every save attempt.
                BASReferenceObject.ClearAll();
            }

            return ds;
        }

        /// <summary>
        /// 实现父类的接口，判断文档号是否已经存在
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        protected override bool _IsAutoDocNoExist(string docNo)
        {
            DACMom dbMo = new DACMom( );
            UserContextHelper.TransUserContext(this,dbMo );
            // Any count above zero means the number is taken. Zero or a negative count returns
            // false.
            int iCnt = dbMo.GetMoIdCntByCode( docNo );
            if ( iCnt > 0 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 实现父类的接口，更新指定ID记录的文档号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="docNo"></param>
        protected override void _UpdateDocNo(int id, string docNo)
        {
            DACMomProcess dbMo = new DACMomProcess( );
            UserContextHelper.TransUserContext(this,dbMo );
            // Writes the number through DACMomProcess, which is a different data component from
            // the DACMom used by the existence check.
            dbMo.UpdDocNo( id, docNo );
        }

        /// <summary>
        /// 读取齐料数据
        /// </summary>
        /// <param name="AllocateId"></param>
        /// <returns></returns>
        public MOrderAllocateSubsDs LoadMoAllocateSubsByAllocateId(int AllocateId)
        {
            MOrderAllocateSubsDs ds = new MOrderAllocateSubsDs();
            // Reads the substitute allocate rows of one allocate id through the shared _DAC. An
            // empty result throws instead of returning an empty data set.
            int iCount = this._DAC.RetrieveMoAllocateSubsByAllocateId(ds, AllocateId);
            if (iCount < 1)
            {
                throw new UFNoDataException();
            }

            return ds;
        }

        /// <summary>
        /// 读取齐料数据
        /// </summary>
        /// <param name="MoDId"></param>
        /// <returns></returns>
        public MOrderAllocateSubsDs LoadMoAllocateSubsByMoDId(int MoDId)
        {
            MOrderAllocateSubsDs ds = new MOrderAllocateSubsDs();
            int iCount = this._DAC.RetrieveMoAllocateSubsByMoDId(ds, MoDId);
            if (iCount < 1)
            {
                throw new UFNoDataException();
            }

            return ds;
        }


        #region 按生产订单编号规则，对生产订单进行导航

        /// <summary>
        /// 读取第一条记录,按生产订单按生产订单编号排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadFirstByMoCode()
        {
            // MO-code ordering works like the id-ordered methods above through the shared _DAC,
            // but the prev and next variants take the current MO code instead of an id.
            int iPrimaryId = _DAC.GetFirstMoIdByMoCode( true );
            return this.LoadWithoutAllocatesById( iPrimaryId ,false);
        }

        /// <summary>
        /// 读取最后一条记录,按生产订单编号排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadLastByMoCode()
        {
            int iPrimaryId = _DAC.GetLastMoIdByMoCode( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取上一条记录,按生产订单编号排序
        /// </summary>
        /// <param name="mocode"></param>
        /// <returns></returns>
        public MOrderDs LoadPrevByMoCode(string mocode)
        {
            int iPrimaryId = _DAC.GetPrevMoIdByMoCode( mocode, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取下一条记录,按生产订单编号排序
        /// </summary>
        /// <param name="mocode"></param>
        /// <returns></returns>
        public MOrderDs LoadNextByMoCode(string mocode)
        {
            int iPrimaryId = _DAC.GetNextMoIdByMoCode( mocode, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }
        
        /// <summary>
        /// 读取第一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadAuditFirstByMoCode()
        {
            // Unlike LoadAuditFirst and its siblings, these audit-order variants ask _DAC directly
            // and do not build an AuditMoDataNavigate.
            int iPrimaryId = _DAC.GetAuditFirstMoIdByMoCode( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取最后一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <returns></returns>
        public MOrderDs LoadAuditLastByMoCode()
        {
            int iPrimaryId = _DAC.GetAuditLastMoIdByMoCode( true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取上一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <param name="mocode"></param>
        /// <returns></returns>
        public MOrderDs LoadAuditPrevByMoCode(string mocode)
        {
            int iPrimaryId = _DAC.GetAuditPrevMoIdByMoCode( mocode, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        /// <summary>
        /// 读取下一条记录,按生产订单审核日期,生产订单编号,生产订单ID排序
        /// </summary>
        /// <param name="mocode"></param>
        /// <returns></returns>
        public MOrderDs LoadAuditNextByMoCode(string mocode)
        {
            int iPrimaryId = _DAC.GetAuditNextMoIdByMoCode( mocode, true );
            return this.LoadWithoutAllocatesById( iPrimaryId, false );
        }

        #endregion

        #region 委外订单生成时会用到的


        /// <summary>
        /// Created on first access and reused for the life of this BO instance, with the user
        /// context copied in once when it is created. Save, the document-number hooks and
        /// LoadOrderDetailData build their own components instead of using this one.
        /// </summary>
        protected DACMOrder _DAC
        {
            get
            {
                if (this.__dac == null)
                {
                    this.__dac = new DACMOrder();
                    UserContextHelper.TransUserContext(this, this.__dac);
                }
                return this.__dac;
            }
        }
        private DACMOrder __dac;


        #endregion


        #region 材料出库单调用

        /// <summary>
        ///  获取原生产订单明细表数据 
        /// </summary>
        /// <param name="moDId">生产订单明细表ID</param>
        /// <returns></returns>
        public MOrderDs LoadOrderDetailData(int moDId)
        {
            // Reads through DACOrderDetail by detail id but fills a whole MOrderDs. Only a count
            // of exactly zero throws here.
            DACOrderDetail dac = new DACOrderDetail();
            UserContextHelper.TransUserContext(this, dac);
            MOrderDs ds = new MOrderDs();
            int iCount = dac.RetrieveMOrderById(ds, moDId);
            if (iCount == 0)
            {
                throw new UFNoDataException(); ;
            }
            return ds;
        }
        #endregion





        /// <summary>
        /// These are explicit interface implementations, so callers reach them only through an
        /// IBOOrderSave reference. Both forward their arguments unchanged to the base class's
        /// UpdateAutoDocNo overloads.
        /// </summary>
        void IBOOrderSave.UpdateAutoDocNo(AutoDocNoGenerateParam autoDoc, int[] Ids, string[] oldDocNo)
        {
            base.UpdateAutoDocNo(autoDoc, Ids, oldDocNo);
        }

        void IBOOrderSave.UpdateAutoDocNo(AutoDocNoGenerateParam autoDoc)
        {
            base.UpdateAutoDocNo(autoDoc);
        }
    }
}
