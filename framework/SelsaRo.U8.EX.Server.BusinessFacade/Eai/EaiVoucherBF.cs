using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade.Eai.Vouchers
{
    /// <summary>
    /// The integration's (EAI) facade of a voucher type: a new voucher, its lines, and the save of an
    /// imported voucher (whose archives are given by code, which the voucher's EaiSave turns into ids).
    /// </summary>
    public abstract class EaiVoucherBF<TBO> : BusinessFacadeBase where TBO : IBO, IEaiBO
    {
        protected abstract TBO NewBO(LoginService login);

        public UFDataSet Create()
        {
            return NewBO(login).Create();
        }

        /// <summary>Adds a line to the voucher; the line's index.</summary>
        public int AddDetail(ref UFDataSet data)
        {
            TBO bo = NewBO(login);
            bo.data = data;
            int row = ((IVoucherBO)bo).AddDetail();
            data = bo.data;
            return row;
        }

        public void EaiSave(ref UFDataSet data)
        {
            NewBO(login).EaiSave(ref data);
        }

        public void Save(ref UFDataSet data)
        {
            TBO bo = NewBO(login);
            bo.data = data;
            bo.Save();
            data = bo.data;
        }
    }

    /// <summary>The integration's queries of a voucher type: a voucher by id, and the list of those a condition selects.</summary>
    public abstract class EaiVoucherQueryBF : BusinessFacadeBase
    {
        protected abstract VoucherPersist NewPersist(LoginService login);

        /// <summary>The voucher with the id.</summary>
        public UFDataSet GetEAIData(int id)
        {
            return NewPersist(login).GetData(id);
        }

        public UFDataSet GetData(int id)
        {
            return GetEAIData(id);
        }

        /// <summary>The vouchers (headers) the condition selects, by the order column; at most top of them (0: all).</summary>
        public UFDataSet GetEAIListData(string condition, string orderBy, int top)
        {
            return NewPersist(login).GetList(condition, orderBy, top);
        }
    }

    public class EaiQuotationBF : EaiVoucherBF<QuotationBO>
    {
        protected override QuotationBO NewBO(LoginService login) { return new QuotationBO(login); }
    }

    public class EaiOrderBF : EaiVoucherBF<OrderBO>
    {
        protected override OrderBO NewBO(LoginService login) { return new OrderBO(login); }
    }

    public class EaiCreditBF : EaiVoucherBF<CreditBO>
    {
        protected override CreditBO NewBO(LoginService login) { return new CreditBO(login); }
    }

    public class EaiFareBF : EaiVoucherBF<FareBO>
    {
        protected override FareBO NewBO(LoginService login) { return new FareBO(login); }
    }

    public class EaiPriceArchiveBF : EaiVoucherBF<PriceArchiveBO>
    {
        protected override PriceArchiveBO NewBO(LoginService login) { return new PriceArchiveBO(login); }
    }

    public class EaiQuotationQueryBF : EaiVoucherQueryBF
    {
        protected override VoucherPersist NewPersist(LoginService login) { return new QuotationPersist(login); }
    }

    public class EaiOrderQueryBF : EaiVoucherQueryBF
    {
        protected override VoucherPersist NewPersist(LoginService login) { return new OrderPersist(login); }
    }

    public class EaiCreditQueryBF : EaiVoucherQueryBF
    {
        protected override VoucherPersist NewPersist(LoginService login) { return new CreditPersist(login); }
    }

    public class EaiFareQueryBF : EaiVoucherQueryBF
    {
        protected override VoucherPersist NewPersist(LoginService login) { return new FarePersist(login); }
    }

    public class EaiPriceArchiveQueryBF : EaiVoucherQueryBF
    {
        protected override VoucherPersist NewPersist(LoginService login) { return new PriceArchivePersist(login); }
    }
}
