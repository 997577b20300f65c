using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.ServerInterface.BF
{
    /// <summary>The editing facade of a voucher type (or archive): a new one, opening one for editing, saving, deleting and leaving an edited voucher (passed by ref: the server's changes come back).</summary>
    public interface IBF : IContextContainer
    {
        UFDataSet Create();
        void Modify(ref UFDataSet data);
        void Save(ref UFDataSet data);
        void Save(ref UFDataSet data, string accessory);
        void Save(ref UFDataSet data, UFBizException errState);
        void Save(ref UFDataSet data, UFBizException errState, string accessory);
        void Delete(ref UFDataSet data);
        void Cancel(ref UFDataSet data);
        void Exit();
    }

    /// <summary>The query facade of a voucher type: vouchers by id and by position, new and copied vouchers, lists and versions.</summary>
    public interface IQueryBF : IContextContainer
    {
        UFBizOperationTypeEnum OperationType { get; set; }
        UFDataSet Create();
        UFDataSet CopyVoucher(ref UFDataSet data);
        void Modify(ref UFDataSet data);
        UFDataSet GetDefault(UFBizOperationTypeEnum operation);
        UFDataSet GetData(int id);
        UFDataSet GetData(string guid);
        UFDataSet GetData(int id, bool withAuth);
        UFDataSet GetFirst(string filter, UFBizOperationTypeEnum operation);
        UFDataSet GetLast(string filter, UFBizOperationTypeEnum operation);
        UFDataSet GetNext(int id, string filter, UFBizOperationTypeEnum operation);
        UFDataSet GetPrevious(int id, string filter, UFBizOperationTypeEnum operation);
        UFDataSet GetListData(string filter, UFBizOperationTypeEnum operation);
        UFDataSet GetListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation);
        UFDataSet GetListData(string filter, string oqlFilter, int rowOffset, UFBizOperationTypeEnum operation, bool withAuth);
        UFDataSet GetHeaderListData(string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation);
        UFDataSet GetHeaderListData(string filter, UFBizOperationTypeEnum operation);
        /// <summary>The voucher as it is printed (its header and all its lines).</summary>
        UFDataSet GetListPrintData(int id);
        UFDataSet GetListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation);
        UFDataSet GetHeaderListDataHistory(int id, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation);
        UFDataSet GetDataHistory(int id, int iversion, int variationlogid);
        ModuleAuthType[] GetModuleAuthList();
        UFDataSet GetVtids(string cardNum, bool horizontal);
        string GetMustInputConfigFree(string invCode);
        UFDataSet GetDefaultTempletItems();
        UFDataSet GetAuthIdList(string ids);
        string GetSourceVoucherFree(string tableName, string fieldNames, string keyFieldName, string guid);
    }

    /// <summary>Line work on an edited voucher.</summary>
    public interface ICommonVoucherBF : IContextContainer
    {
        int AddDetail(ref UFDataSet data);
        void RemoveDetail(ref UFDataSet data, int row);
        int CopyLine(ref UFDataSet data, int row);
        void AfterRefer(ref UFDataSet data, string sourceObjectId, string destObjectId, int sourceId);
        void Cancel(ref UFDataSet data);
    }

    public interface IAuditableBF : IContextContainer
    {
        void Audit(ref AuditArgs arg);
        void UnAudit(ref AuditArgs arg);
        void BatchAudit(ref AuditArgs[] args);
        void BatchUnAudit(ref AuditArgs[] args);
        void AuditVoucher(ref AuditArgs arg, UFDataSet data);
        void UnAuditVoucher(ref AuditArgs arg, UFDataSet data);
    }

    public interface ICloseableBF : IContextContainer
    {
        void Close(ref CloseArgs arg);
        void Open(ref CloseArgs arg);
        void BatchClose(ref CloseArgs[] args);
        void BatchOpen(ref CloseArgs[] args);
        void BatchMultiClose(ref CloseArgs[] args);
        void BatchMultiOpen(ref CloseArgs[] args);
    }

    public interface ILockableBF : IContextContainer
    {
        void Lock(ref LockArgs arg);
        void UnLock(ref LockArgs arg);
        void BatchLock(ref LockArgs[] args);
        void BatchUnLock(ref LockArgs[] args);
        void LockVoucher(ref LockArgs arg, UFDataSet data);
        void UnLockVoucher(ref LockArgs arg, UFDataSet data);
    }

    /// <summary>Changes (new versions) of an audited voucher.</summary>
    public interface IChangeableBF : IContextContainer
    {
        UFDataSet Change(int id);
        void ChangeModify(ref UFDataSet data);
        void SaveChangedVoucher(ref UFDataSet data, string accessory);
        void SaveChangedVoucher(ref UFDataSet data, UFBizException errState, string accessory);
        void DeleteChangeVoucher(UFDataSet data);
        void ChangeAuditOne(ref AuditArgs arg);
        void ChangeAudit(ref AuditArgs[] args);
        void ChangeUnAudit(ref AuditArgs[] args);
        void ChangeAuditVoucher(ref AuditArgs arg, UFDataSet data);
        void ChangeUnAuditVoucher(ref AuditArgs arg, UFDataSet data);
    }

    public interface IDraftableBF : IContextContainer
    {
        void SaveAsDraft(ref UFDataSet data, string accessory);
    }

    /// <summary>The face and side marks of a voucher.</summary>
    public interface IMarkBF : IContextContainer
    {
        int AddFaceMarkDetail(ref UFDataSet data);
        int AddSideMarkDetail(ref UFDataSet data);
        void RemoveFaceMarkDetail(ref UFDataSet data, int row);
        void RemoveSideMarkDetail(ref UFDataSet data, int row);
    }

    /// <summary>The profit calculation (foreign and local profit lines) of a voucher.</summary>
    public interface IProfitBF : IContextContainer
    {
        int AddForeignProfitDetail(ref UFDataSet data);
        int AddLocalProfitDetail(ref UFDataSet data);
        void RemoveForeignProfitLine(ref UFDataSet data, int row);
        void RemoveLocalProfitLine(ref UFDataSet data, int row);
        /// <summary>Accrues the voucher's charges into its profit; the number of profit lines it made.</summary>
        int Charge(ref UFDataSet data);
    }

    /// <summary>The queries the profit calculation of a voucher reads.</summary>
    public interface IProfitQueryBF : IContextContainer
    {
    }

    /// <summary>Checks a voucher's prices against the lowest sale prices.</summary>
    public interface IPriceCheckBF : IContextContainer
    {
        void PriceCheck(UFDataSet data);
    }

    /// <summary>The vouchers of other products that a voucher's lines were made from or went on to.</summary>
    public interface IUniQueryBF : IContextContainer
    {
        UFDataSet UniQuery(string objectId, UFDataSet data, string uniQueryType);
    }

    /// <summary>Copies vouchers of one type into vouchers of another (the source and destination vouchers as the screen lists them); what could not be copied goes into errInfo.</summary>
    public interface ICopyableBF : IContextContainer
    {
        UFDataSet CopyVoucher(string sourceObjectId, string destObjectId, object[] sourceDataInfo, object[] destDataInfo, ref UFBizException errInfo);
    }

    /// <summary>The executions of a process plan.</summary>
    public interface IPlanExecutionBF : IContextContainer
    {
        UFDataSet QueryPlanExecution(string ordercode, string processguid, int iexecutetime, string objectid);
        UFDataSet GetExecuteionByQuotation(string quotationcode, string processguid);
    }
}
