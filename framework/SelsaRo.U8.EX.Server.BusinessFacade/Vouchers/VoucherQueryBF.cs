using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>
    /// The query facade of a voucher type: a new voucher, the vouchers by id, guid and position among
    /// those a filter selects, the lists of vouchers and their versions. The lists and the checked
    /// reads keep to the user's data permissions for the voucher type.
    /// </summary>
    public abstract class VoucherQueryBF<TBO> : BusinessFacadeBase where TBO : BOBase, IBO
    {
        private UFBizOperationTypeEnum _operationType = UFBizOperationTypeEnum.OPERATION;

        protected abstract TBO NewBO(LoginService login);

        protected abstract VoucherPersist NewPersist(LoginService login);

        /// <summary>The voucher type (EX20 ... EX31).</summary>
        protected abstract string ObjectId { get; }

        /// <summary>The operation the window runs (browse, edit, ...): the data permissions a list keeps to.</summary>
        public UFBizOperationTypeEnum OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }

        /// <summary>The filter with the user's data permissions for the operation added.</summary>
        protected string WithAuth(string filter, UFBizOperationTypeEnum operation)
        {
            string auth = DataAuthManager.GetAuthString(login, ObjectId, operation);
            if (auth.Length == 0)
            {
                return filter;
            }
            return string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? auth : "(" + filter + ") and " + auth;
        }

        #region new and edited vouchers
        public UFDataSet Create()
        {
            return NewBO(login).Create();
        }

        /// <summary>A new voucher copied from the one given.</summary>
        public UFDataSet CopyVoucher(ref UFDataSet data)
        {
            TBO bo = NewBO(login);
            bo.data = data;
            return bo.CopyVoucher();
        }

        /// <summary>Opens the voucher for editing (the business object's checks that it may be changed).</summary>
        public void Modify(ref UFDataSet data)
        {
            TBO bo = NewBO(login);
            bo.data = data;
            bo.Modify();
            data = bo.data;
        }
        #endregion

        #region vouchers
        /// <summary>The voucher a window opens with: the last one the user may see, else the empty voucher.</summary>
        public virtual UFDataSet GetDefault(UFBizOperationTypeEnum operation)
        {
            return GetLast(string.Empty, operation);
        }

        public UFDataSet GetData(int id)
        {
            return NewPersist(login).GetData(id);
        }

        /// <summary>Checks the voucher's line prices against the lowest prices (see PriceManagementBF).</summary>
        public void PriceCheck(UFDataSet data)
        {
            PriceManagementBF.CheckLowestPrices(login, data);
        }

        /// <summary>The window closes; the facade keeps nothing between calls.</summary>
        public void Exit()
        {
        }

        /// <summary>The voucher as it is printed: its header and all its lines.</summary>
        public UFDataSet GetListPrintData(int id)
        {
            return NewPersist(login).GetData(id);
        }

        public UFDataSet GetData(string guid)
        {
            VoucherPersist persist = NewPersist(login);
            return persist.GetData(persist.GetIdByGuid(guid));
        }

        /// <summary>The voucher; unless ignoreAuth, only when the user's data permissions let them read it (NoneAuthBizException otherwise).</summary>
        public UFDataSet GetData(int id, bool ignoreAuth)
        {
            VoucherPersist persist = NewPersist(login);
            if (!ignoreAuth)
            {
                string auth = WithAuth(string.Empty, UFBizOperationTypeEnum.OPERATION);
                if (auth.Length > 0 && persist.GetVoucherId(VoucherPosition.First, id, "id = " + id + " and " + auth) < 0)
                {
                    throw new NoneAuthBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Common.DoNotHaveDataAuth");
                }
            }
            return persist.GetData(id);
        }

        /// <summary>The voucher as a work (operation) on it reads it: for a source voucher another makes its lines from, the voucher with all its lines.</summary>
        public UFDataSet GetData(int id, UFBizOperationTypeEnum operation)
        {
            return NewPersist(login).GetData(id);
        }

        public UFDataSet GetFirst(string filter, UFBizOperationTypeEnum operation)
        {
            return At(VoucherPosition.First, -1, filter, operation);
        }

        public UFDataSet GetLast(string filter, UFBizOperationTypeEnum operation)
        {
            return At(VoucherPosition.Last, -1, filter, operation);
        }

        public UFDataSet GetNext(int id, string filter, UFBizOperationTypeEnum operation)
        {
            return At(VoucherPosition.Next, id, filter, operation);
        }

        public UFDataSet GetPrevious(int id, string filter, UFBizOperationTypeEnum operation)
        {
            return At(VoucherPosition.Previous, id, filter, operation);
        }

        /// <summary>The voucher at the position among those the filter and the user's permissions select; the empty voucher when there is none.</summary>
        private UFDataSet At(VoucherPosition position, int id, string filter, UFBizOperationTypeEnum operation)
        {
            VoucherPersist persist = NewPersist(login);
            return persist.GetData(persist.GetVoucherId(position, id, WithAuth(filter, operation)));
        }
        #endregion

        #region lists
        /// <summary>The list of the vouchers' lines the filter selects.</summary>
        public UFDataSet GetListData(string filter, UFBizOperationTypeEnum operation)
        {
            return GetListData(filter, string.Empty, 0, operation);
        }

        public UFDataSet GetListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return NewPersist(login).GetListData(WithAuth(filter, operation), orderBy, pageSize, true);
        }

        /// <summary>The list of lines from a row on (rowOffset rows skipped); unless ignoreAuth, within the user's data permissions.</summary>
        public UFDataSet GetListData(string filter, string oqlFilter, int rowOffset, UFBizOperationTypeEnum operation, bool ignoreAuth)
        {
            string where = ignoreAuth ? filter : WithAuth(filter, operation);
            UFDataSet list = NewPersist(login).GetListData(where, string.Empty, 0, true);
            DataTable rows = ((DataSet)list.InnerDataSet).Tables[0];
            for (int i = 0; i < rowOffset && rows.Rows.Count > 0; i++)
            {
                rows.Rows.RemoveAt(0);
            }
            rows.AcceptChanges();
            return list;
        }

        public UFDataSet GetHeaderListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return NewPersist(login).GetListData(WithAuth(filter, operation), orderBy, pageSize, false);
        }

        public UFDataSet GetHeaderListData(string filter, UFBizOperationTypeEnum operation)
        {
            return GetHeaderListData(filter, string.Empty, 0, operation);
        }

        /// <summary>The ids of those listed ("1,2,3") the user's data permissions let them read.</summary>
        public UFDataSet GetAuthIdList(string ids)
        {
            return NewPersist(login).GetIdList(ids, WithAuth(string.Empty, _operationType));
        }
        #endregion

        #region versions
        public UFDataSet GetListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return NewPersist(login).GetHistoryList(id, filter, orderBy, pageSize, true);
        }

        public UFDataSet GetHeaderListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return NewPersist(login).GetHistoryList(id, filter, orderBy, pageSize, false);
        }

        /// <summary>Version iversion of the voucher (the change log entry variationlogid is kept with the version).</summary>
        public UFDataSet GetDataHistory(int id, int iversion, int variationlogid)
        {
            return NewPersist(login).GetHistoryData(id, iversion);
        }
        #endregion

        #region templates and settings
        /// <summary>
        /// What the user may do with the voucher type: the kinds of work its business object carries
        /// out (query and edit always; audit, close, lock and change where it has them).
        /// </summary>
        public ModuleAuthType[] GetModuleAuthList()
        {
            TBO bo = NewBO(login);
            ArrayList types = new ArrayList();
            types.Add(ModuleAuthType.Query);
            types.Add(ModuleAuthType.Edit);
            if (bo is IAuditableBO)
            {
                types.Add(ModuleAuthType.Audit);
                types.Add(ModuleAuthType.UnAudit);
            }
            if (bo is ICloseableBO)
            {
                types.Add(ModuleAuthType.Close);
                types.Add(ModuleAuthType.Open);
            }
            if (bo is ILockableBO)
            {
                types.Add(ModuleAuthType.Lock);
                types.Add(ModuleAuthType.UnLock);
            }
            if (bo is IChangeableBO)
            {
                types.Add(ModuleAuthType.Alter);
            }
            return (ModuleAuthType[])types.ToArray(typeof(ModuleAuthType));
        }

        public UFDataSet GetVtids(string cardNum, bool horizontal)
        {
            return new VoucherPersistService(login).GetVtids(cardNum, horizontal);
        }

        public string GetMustInputConfigFree(string invCode)
        {
            return new VoucherPersistService(login).GetMustInputConfigFree(invCode);
        }

        /// <summary>The items of the voucher type's templates.</summary>
        public UFDataSet GetDefaultTempletItems()
        {
            return new VoucherPersistService(login).GetTemplateItems(ObjectId);
        }

        public string GetSourceVoucherFree(string tableName, string fieldNames, string keyFieldName, string guid)
        {
            return new VoucherPersistService(login).GetSourceVoucherFree(tableName, fieldNames, keyFieldName, guid);
        }
        #endregion
    }
}
