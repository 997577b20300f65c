/*
 * Loads, navigates and saves RemOrderDs datasets, mostly through one lazily created DACRemOrder
 * held by the _DAC property. Each navigation method asks a data-access object for a boundary or
 * neighbouring order id and passes that id to LoadWithoutAllocatesById with checkAuth false. A
 * navigation lookup that finds no order therefore ends in UFNoDataException. Save wraps the
 * dataset in a RemOrder business entity. If the order is being deleted and any detail had an
 * original Status of 3 or 4, Save refuses. Otherwise it hands the dataset to the DAC. The two
 * protected overrides give the base class its automatic document-number check and update.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

namespace SelsaRo.U8.MO.BO
{
    public class BORemOrder : BusinessObject, IBOOrderSave
    {
        #region Public Methods

        /// <summary>
        ///根据ID获取订单
        /// </summary>
        public RemOrderDs LoadById(int moId)
        {
            RemOrderDs order = new RemOrderDs();
            int count = _DAC.RetrieveById(order, moId);
            // Any count below 1 throws, so callers never receive an empty RemOrderDs.
            if (count < 1)
            {
                throw new UFNoDataException();
            }
            return order;
        }

        public RemOrderDs LoadWithoutAllocatesById(int moId, bool checkAuth)
        {
            RemOrderDs order = new RemOrderDs();
            // With checkAuth true, the caller's id is replaced by whatever GetCurrentMoId returns,
            // and that id is the one loaded. Every navigation method passes false, so it loads the
            // id it was given.
            if (checkAuth)
            {
                moId = _DAC.GetCurrentMoId(moId, true);
            }
            int count = _DAC.RetrieveWithoutAllocatesById(order, moId);
            if (count < 1)
            {
                throw new UFNoDataException();
            }
            return order;
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadFirst()
        {
            // The id comes straight from the DAC and is not checked here. Only the row count in
            // LoadWithoutAllocatesById decides whether the load fails.
            int moId = _DAC.GetFirstMoId(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadLast()
        {
            int moId = _DAC.GetLastMoId(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadPrev(int moId)
        {
            // The neighbour is found relative to the id passed in. The caller's id itself is never
            // loaded.
            int tmpMoId = _DAC.GetPrevMoId(moId, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadNext(int moId)
        {
            int tmpMoId = _DAC.GetNextMoId(moId, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditFirst()
        {
            // Id-based audit navigation uses a fresh AuditRemOrderDataNavigate per call, not the
            // shared _DAC. Each instance needs the user context copied before use.
            AuditRemOrderDataNavigate dao = new AuditRemOrderDataNavigate();
            UserContextHelper.TransUserContext(this,dao);
            int moId = dao.GetAuditFirstMoId(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditLast()
        {
            AuditRemOrderDataNavigate dao = new AuditRemOrderDataNavigate();
            UserContextHelper.TransUserContext(this, dao);
            int moId = dao.GetAuditLastMoId(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditPrev(int moId)
        {
            AuditRemOrderDataNavigate dao = new AuditRemOrderDataNavigate();
            UserContextHelper.TransUserContext(this, dao);
            int tmpMoId = dao.GetAuditPrevMoId(moId, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditNext(int moId)
        {
            AuditRemOrderDataNavigate dao = new AuditRemOrderDataNavigate();
            UserContextHelper.TransUserContext(this, dao);
            int tmpMoId = dao.GetAuditNextMoId(moId, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// Creates one DACRemOrder on first access and copies the user context into it only then.
        /// Every later call on this object reuses that same instance.
        /// </summary>
        protected DACRemOrder _DAC
        {
            get
            {
                if (__dac == null)
                {
                    __dac = new DACRemOrder();
                    UserContextHelper.TransUserContext(this, __dac);
                }
                return __dac;
            }
        }

        /// <summary>
        /// 实现，保存订单
        /// </summary>
        public DataSet Save(DataSet ds)
        {
            // The cast requires a RemOrderDs; any other DataSet type throws InvalidCastException
            // here.
            SelsaRo.U8.MO.BE.RemOrder orderBe = new SelsaRo.U8.MO.BE.RemOrder((RemOrderDs)ds);
            UserContextHelper.TransUserContext(this, orderBe);

            // The first Order row stands for the whole order, so the table must contain at least
            // one row.
            DataRow mo = ds.Tables["Order"].Rows[0];
            if (mo.RowState == DataRowState.Deleted)
            {
                foreach (DataRow row in ds.Tables["RemOrderDetails"].Rows)
                {
                    // Status is read from the Original version because a deleted row's current
                    // values can't be read. One matching detail aborts the save before anything
                    // reaches the DAC.
                    if (Convert.ToInt16(row["Status", DataRowVersion.Original]) == 3 ||Convert.ToInt16(row["Status", DataRowVersion.Original]) == 4)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013029"));
                    }
                }
            }

            // The same dataset instance is returned after the DAC has processed it.
            _DAC.Save(ds);
            return ds;
        }

        /// <summary>
        /// These three methods are direct pass-throughs to the shared DAC and add no checks of
        /// their own.
        /// </summary>
        public bool UpdRemOrderCal(int moDId)
        {
            return _DAC.UpdRemOrderCal(moDId);
        }

        public bool UpdRemOrderCalByMoId(int moId)
        {
            return _DAC.UpdRemOrderCalByMoId(moId);
        }

        public int GetCalendarIdByPRLId(int id)
        {
            return _DAC.GetCalendarIdByPRLId(id);
        }

        #endregion

        #region Protected Methods

        protected override bool _IsAutoDocNoExist(string docNo)
        {
            DACMom mom = new DACMom();
            UserContextHelper.TransUserContext(this,mom);
            // Any count above zero means the number is taken. For example, a count of 2 returns
            // true and a count of 0 returns false.
            int cnt = mom.GetMoIdCntByCode(docNo);
            if (cnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void _UpdateDocNo(int id, string docNo)
        {
            // A separate DACMomProcess does the write and receives its own copy of the user
            // context.
            DACMomProcess dao = new DACMomProcess();
            UserContextHelper.TransUserContext(this, dao);
            dao.UpdDocNo(id, docNo);
        }

        #endregion

        #region Private Methods

        #endregion

        //导航
        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadFirstByMoCode()
        {
            // Code-based navigation uses the shared _DAC for both the ordinary and the audit
            // variants. This differs from the id-based audit methods, which build their own
            // navigator.
            int moId = _DAC.GetFirstMoIdByMoCode(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadLastByMoCode()
        {
            int moId = _DAC.GetLastMoIdByMoCode(true);
            return this.LoadWithoutAllocatesById(moId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadPrevByMoCode(string mocode)
        {
            // The current order's code, not its id, is the reference point for finding the
            // neighbour.
            int tmpMoId = _DAC.GetPrevMoIdByMoCode(mocode, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadNextByMoCode(string mocode)
        {
            int tmpMoId = _DAC.GetNextMoIdByMoCode(mocode, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditFirstByMoCode()
        {
            int tmpMoId = _DAC.GetAuditFirstMoIdByMoCode(true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditLastByMoCode()
        {
            int tmpMoId = _DAC.GetAuditLastMoIdByMoCode(true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditPrevByMoCode(string mocode)
        {
            int tmpMoId = _DAC.GetAuditPrevMoIdByMoCode(mocode, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 导航
        /// </summary>
        public RemOrderDs LoadAuditNextByMoCode(string mocode)
        {
            int tmpMoId = _DAC.GetAuditNextMoIdByMoCode(mocode, true);
            return this.LoadWithoutAllocatesById(tmpMoId, false);
        }

        /// <summary>
        /// 按明细ID获取重排订单
        /// </summary>
        public RemOrderDs LoadOrderDetailData(int moDId)
        {
            // Loads by detail id through a separate DACOrderDetail. The failure check throws only
            // when the reported row count is exactly 0.
            DACOrderDetail dac = new DACOrderDetail();
            UserContextHelper.TransUserContext(this, dac);
            RemOrderDs ds = new RemOrderDs();
            int row = dac.RetrieveRemOrderById(ds, moDId);
            if (row == 0)
            {
                throw new UFNoDataException();
            }
            return ds;
        }

        /// <summary>
        /// Backing field for _DAC; it stays null until the property is first read.
        /// </summary>
        private DACRemOrder __dac;
    }
}
