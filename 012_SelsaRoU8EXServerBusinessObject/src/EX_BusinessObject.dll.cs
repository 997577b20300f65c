namespace SelsaRo.U8.EX.Server.BusinessObject {
    
    
    /// <summary>
    /// 审核参数
    /// </summary>
    public enum ArciveCheckResult {
        
        /// <summary>
        /// 有效
        /// </summary>
        Valid,
        
        /// <summary>
        /// 无效的ID
        /// </summary>
        UnExist,
        
        /// <summary>
        /// 无效的日期
        /// </summary>
        InvalidDate,
    }
    
    /// <summary>
    /// 命令类型
    /// </summary>
    public enum CmdType {
        
        /// <summary>
        /// 增加
        /// </summary>
        Add,
        
        /// <summary>
        /// 修改
        /// </summary>
        Modify,
        
        /// <summary>
        /// 删除
        /// </summary>
        Delete,
    }
    
    /// <summary>
    /// 实现对象（视图）具有审核/弃审功能的接口，继承于IBO
    /// </summary>
    public interface IAuditableBO : SelsaRo.U8.EX.Server.BusinessObject.IBO {
        
        /// <summary>
        /// 审核方法
        /// </summary>
        /// <param name="arg">审核参数</param>
        void Audit(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 弃审方法
        /// </summary>
        /// <param name="arg">审核参数</param>
        void UnAudit(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 批量审核
        /// </summary>
        /// <param name="args">审核参数数组</param>
        void BatchAudit(SelsaRo.U8.EX.Common.Args.AuditArgs[] args);
        
        /// <summary>
        /// 批量弃审
        /// </summary>
        /// <param name="args">审核参数数组</param>
        void BatchUnAudit(SelsaRo.U8.EX.Common.Args.AuditArgs[] args);
        
        /// <summary>
        /// 根据对应的源审核单据
        /// </summary>
        /// <param name="arg">审核参数</param>
        void AuditVoucher(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 根据对应的源弃审单据
        /// </summary>
        /// <param name="arg">审核参数</param>
        void UnAuditVoucher(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
    }
    
    /// <summary>
    /// 实现BO的接口，实现所有BO（包括Archive、View）的增删改查等功能
    /// </summary>
    public interface IBO {
        
        /// <summary>
        /// 登录用户信息（解析为LoginService类型）
        /// </summary>
        SelsaRo.U8.EX.Common.LoginService login { set; get; }
        
        /// <summary>
        /// 从客户端或其他方式传入的数据（解析为UFDataSet类型）
        /// </summary>
        SelsaRo.U8.Framework.DataModel.UFDataSet data { set; get; }
        
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns>UFDataSet数据集</returns>
        SelsaRo.U8.Framework.DataModel.UFDataSet Create();
        
        /// <summary>
        /// 修改方法
        /// </summary>
        void Modify();
        
        /// <summary>
        /// 保存方法
        /// </summary>
        void Save();
        
        /// <summary>
        /// 带异常类型的保存方法，用于保存时有特殊异常情况的处理
        /// </summary>
        /// <param name="errState"></param>
        void Save(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState);
        
        /// <summary>
        /// 带操作的保存方法
        /// </summary>
        /// <param name="accessory">操作信息如：Add</param>
        void Save(string accessory);
        
        /// <summary>
        /// 带异常类型和操作的保存方法，包含上述两个方法的功能
        /// </summary>
        /// <param name="errState"></param>
        /// <param name="accessory"></param>
        void Save(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState, string accessory);
        
        /// <summary>
        /// 删除方法
        /// </summary>
        void Delete();
        
        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns>UFDataSet数据集</returns>
        SelsaRo.U8.Framework.DataModel.UFDataSet CopyVoucher();
    }
    
    /// <summary>
    /// 实现对象（视图）具有变更功能的接口
    /// </summary>
    public interface IChangeableBO {
        
        /// <summary>
        /// 变更方法
        /// </summary>
        /// <param name="ID">标识（数据库表的_ID字段）</param>
        /// <returns>UFDataSet数据集</returns>
        SelsaRo.U8.Framework.DataModel.UFDataSet Change(int ID);
        
        /// <summary>
        /// 变更的修改方法
        /// </summary>
        void ChangeModify();
        
        /// <summary>
        /// 保存变更的方法
        /// </summary>
        /// <param name="Accessory">操作信息如（Add）</param>
        void SaveChangedVoucher(string Accessory);
        
        /// <summary>
        /// 带异常类型的保存变更的方法，接口及相关方法的实现者可以通过异常类型枚举判断做什么操作。如报价单的变更制单时就在这里实现报价单的弃审。
        /// </summary>
        /// <param name="errState"></param>
        /// <param name="Accessory"></param>
        void SaveChangedVoucher(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState, string Accessory);
        
        /// <summary>
        /// 删除变更单的方法
        /// </summary>
        void DeleteChangeVoucher();
        
        /// <summary>
        /// 变更批量审核方法
        /// </summary>
        /// <param name="arg"></param>
        void ChangeAudit(SelsaRo.U8.EX.Common.Args.AuditArgs[] arg);
        
        /// <summary>
        /// 变更批量弃审方法
        /// </summary>
        /// <param name="arg"></param>
        void ChangedUnAudit(SelsaRo.U8.EX.Common.Args.AuditArgs[] arg);
        
        /// <summary>
        /// 变更单独审核方法
        /// </summary>
        /// <param name="arg"></param>
        void ChangeAuditOne(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 变更单独弃审方法
        /// </summary>
        /// <param name="arg"></param>
        void ChangeUnAuditOne(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 变更单对应源单的审核
        /// </summary>
        /// <param name="arg"></param>
        void ChangeAuditVoucher(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
        
        /// <summary>
        /// 变更单对应源单的弃审
        /// </summary>
        /// <param name="arg"></param>
        void ChangeUnAuditVoucher(SelsaRo.U8.EX.Common.Args.AuditArgs arg);
    }
    
    /// <summary>
    /// 实现对象（视图）具有关闭/打开功能的接口
    /// </summary>
    public interface ICloseableBO {
        
        /// <summary>
        /// 关闭方法
        /// </summary>
        void Close(SelsaRo.U8.EX.Common.Args.CloseArgs arg);
        
        /// <summary>
        /// 打开方法
        /// </summary>
        void Open(SelsaRo.U8.EX.Common.Args.CloseArgs arg);
        
        /// <summary>
        /// 批量关闭
        /// </summary>
        void BatchClose(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);
        
        /// <summary>
        /// 批量打开
        /// </summary>
        void BatchOpen(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);
        
        /// <summary>
        /// 多单据的批量打开
        /// </summary>
        /// <param name="args"></param>
        void BatchMultiOpen(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);
        
        /// <summary>
        /// 多单据的包量关闭
        /// </summary>
        /// <param name="args"></param>
        void BatchMultiClose(SelsaRo.U8.EX.Common.Args.CloseArgs[] args);
    }
    
    /// <summary>
    /// 启用主从表的字段
    /// </summary>
    public interface ICommonArchiveDO {
        
        /// <summary>
        /// Archives that keep a master table and a detail table use this as the record code.
        /// </summary>
        string Code { set; get; }
        
        /// <summary>
        /// Display name shown next to Code. The interface puts no rule on it being unique or
        /// non-empty.
        /// </summary>
        string Name { set; get; }
    }
    
    /// <summary>
    /// 实现判断档案数据合法性的接口
    /// </summary>
    public interface IContains {
        
        /// <summary>
        /// 验证方法
        /// </summary>
        /// <param name="item">档案数据，解析为档案项</param>
        /// <returns>验证结果，解析为当前接口的ArciveCheckResult枚举</returns>
        SelsaRo.U8.EX.Server.BusinessObject.ArciveCheckResult Contains(SelsaRo.U8.EX.Server.BusinessObject.ArchiveItem item);
    }
    
    /// <summary>
    /// 存为草稿的接口
    /// </summary>
    public interface IDraftableBO {
        
        /// <summary>
        /// 保存为草稿
        /// </summary>
        /// <remarks>最新的方法，草稿也只是临时的一个状态，我们的EX里面走的也是这一套东西
        /// 只有那些对草稿有后续处理的才有这些个步骤草稿->生成正式单据，单据操作实现草稿功能没意义
        /// </remarks>
        /// <param name="accessory"></param>
        void SaveAsDraft(string accessory);
    }
    
    /// <summary>
    /// 协同工作平台接口
    /// </summary>
    public interface IEaiBO {
        
        /// <summary>
        /// 保存界面反传来的数据。
        /// </summary>
        /// <param name="data">用于保存DataSet通过引用传递</param>
        void EaiSave(ref SelsaRo.U8.Framework.DataModel.UFDataSet data);
        
        /// <summary>
        /// EAI项目取代码转换。
        /// </summary>
        void EaiCodeTrans();
    }
    
    /// <summary>
    /// 具有默认参数设置功能的接口
    /// </summary>
    public interface IHaveDefault {
        
        /// <summary>
        /// BO可以通过这个接口，向客户端提供默认产品系统默认参数的数据
        /// </summary>
        /// <returns>对象类型</returns>
        object GetDefault();
        
        /// <summary>
        /// 介于GetDefault()和GetArchive()之间的一个方法，用于某字段以外的数据，如deptID,personID等。
        /// </summary>
        /// <param name="ccode">账套与语言信息</param>
        /// <returns></returns>
        object GetArchive(string ccode);
    }
    
    /// <summary>
    /// 对象（视图）具有锁定功能接口
    /// </summary>
    public interface ILockableBO {
        
        /// <summary>
        /// 锁定方法
        /// </summary>
        /// <param name="arg"></param>
        void Lock(SelsaRo.U8.EX.Common.Args.LockArgs arg);
        
        /// <summary>
        /// 解锁方法
        /// </summary>
        /// <param name="arg"></param>
        void UnLock(SelsaRo.U8.EX.Common.Args.LockArgs arg);
        
        /// <summary>
        /// 批量锁定方法
        /// </summary>
        /// <param name="args"></param>
        void BatchLock(SelsaRo.U8.EX.Common.Args.LockArgs[] args);
        
        /// <summary>
        /// 批量解锁方法
        /// </summary>
        /// <param name="args"></param>
        void BatchUnLock(SelsaRo.U8.EX.Common.Args.LockArgs[] args);
    }
    
    /// <summary>
    /// 标嘜项目
    /// </summary>
    public interface IMarkableBO {
        
        /// <summary>
        /// set only
        /// </summary>
        SelsaRo.U8.Framework.DataModel.UFDataSet data { set; }
        
        /// <summary>
        /// 增加正面唛头
        /// </summary>
        /// <returns></returns>
        int AddFaceMarkDetail();
        
        /// <summary>
        /// 增加侧唛
        /// </summary>
        /// <returns></returns>
        int AddSideMarkDetail();
        
        /// <summary>
        /// 删除正面唛头
        /// </summary>
        /// <param name="index"></param>
        void RemoveFaceMarkDetail(int index);
        
        /// <summary>
        /// 删除测唛
        /// </summary>
        /// <param name="index"></param>
        void RemoveSideMarkDetail(int index);
    }
    
    /// <summary>
    /// 提供业务日期与会计期验证接口
    /// </summary>
    public interface IPeriodValidate {
        
        /// <summary>
        /// 会计期内有效性检查
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        SelsaRo.U8.EX.Server.BusinessObject.ArciveCheckResult InPeriodValidity(SelsaRo.U8.EX.Server.BusinessObject.ArchiveItem item);
        
        /// <summary>
        /// 合法性检查
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="i"></param>
        /// <param name="r"></param>
        /// <param name="item"></param>
        void CheckAttributes(string objectId, int i, SelsaRo.U8.Framework.DataModel.UFDataRowView r, SelsaRo.U8.EX.Server.BusinessObject.ArchiveItem item);
        
        /// <summary>
        /// 合法性检查
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="i"></param>
        /// <param name="r"></param>
        /// <param name="item"></param>
        void CheckAttributes_Free(string objectId, int i, SelsaRo.U8.Framework.DataModel.UFDataRowView r, SelsaRo.U8.EX.Server.BusinessObject.ArchiveItem item);
    }
    
    /// <summary>
    /// 工序计划具有的部分操作。
    /// 比如，根据合同查询工序计划
    /// </summary>
    public interface IPlanExecutionBO {
        
        /// <summary>
        /// 查询工序计划，审核切线等操作时使用。
        /// </summary>
        /// <returns></returns>
        SelsaRo.U8.Framework.DataModel.UFDataSet QueryPlanExecution(string ordercode, string processguid, int iexecutetime, string objectid);
        
        /// <summary>
        /// 根据报价单号和工序任务号，关联查询工序计划的执行。
        /// </summary>
        /// <param name="cquotationcode"></param>
        /// <param name="processguid"></param>
        /// <returns></returns>
        SelsaRo.U8.Framework.DataModel.UFDataSet GetExecuteionByQuotation(string cquotationcode, string processguid);
        
        /// <summary>
        /// 设置执行数据集
        /// </summary>
        /// <param name="header">头表</param>
        /// <param name="detail">体表</param>
        /// <param name="objectid"></param>
        void SetPhaseExecution(SelsaRo.U8.Framework.DataModel.UFDataTable header, SelsaRo.U8.Framework.DataModel.UFDataTable detail, string objectid);
        
        /// <summary>
        /// 审核工序计划的执行
        /// </summary>
        void Audit();
        
        /// <summary>
        /// 弃审工序计划的执行
        /// </summary>
        void UnAudit();
        
        /// <summary>
        /// 数据集
        /// </summary>
        SelsaRo.U8.Framework.DataModel.UFDataSet data { set; get; }
        
        /// <summary>
        /// 插入工序计划执行表
        /// </summary>
        /// <param name="cordercode"></param>
        /// <param name="guid"></param>
        /// <param name="vouchguid"></param>
        /// <param name="cvouchcode"></param>
        /// <param name="dvouchdate"></param>
        /// <param name="cexecutedepcode"></param>
        /// <param name="cexecutepersoncode"></param>
        /// <param name="dactualend"></param>
        /// <param name="iactualperiod"></param>
        /// <param name="dactualbegin"></param>
        /// <param name="cmaker"></param>
        /// <param name="iexecutetime"></param>
        /// <param name="iorderrowno"></param>
        /// <param name="cvouchtype"></param>
        /// <param name="cquotationcode"></param>
        void InsertProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, System.DateTime dvouchdate, string cexecutedepcode, string cexecutepersoncode, System.DateTime dactualend, int iactualperiod, System.DateTime dactualbegin, string cmaker, int iexecutetime, int iorderrowno, string cvouchtype, string cquotationcode);
        
        /// <summary>
        /// 更新工序计划执行表
        /// </summary>
        /// <param name="cordercode"></param>
        /// <param name="guid"></param>
        /// <param name="vouchguid"></param>
        /// <param name="cvouchcode"></param>
        /// <param name="dvouchdate"></param>
        /// <param name="cexecutedepcode"></param>
        /// <param name="cexecutepersoncode"></param>
        /// <param name="dactualend"></param>
        /// <param name="iactualperiod"></param>
        /// <param name="dactualbegin"></param>
        /// <param name="cmaker"></param>
        /// <param name="cverifier"></param>
        /// <param name="dverifydate"></param>
        /// <param name="baudit"></param>
        void UpdateProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, System.DateTime dvouchdate, string cexecutedepcode, string cexecutepersoncode, System.DateTime dactualend, int iactualperiod, System.DateTime dactualbegin, string cmaker, string cverifier, System.DateTime dverifydate, bool baudit);
        
        /// <summary>
        /// 根据制单guid，删除工序计划执行
        /// </summary>
        /// <param name="vouchguid"></param>
        void DeleteProcessExecution(string vouchguid);
        
        /// <summary>
        /// 根据制单guid和合同号删除工序计划执行
        /// </summary>
        /// <param name="vouchguid"></param>
        /// <param name="cordercode"></param>
        void DeleteProcessExecution(string vouchguid, string cordercode);
        
        /// <summary>
        /// 审核工序计划执行
        /// </summary>
        /// <param name="vouchguid"></param>
        /// <param name="cverifier"></param>
        /// <param name="dverifydate"></param>
        /// <param name="baudit"></param>
        void AuditProcessExecution(string vouchguid, string cverifier, System.DateTime dverifydate, bool baudit);
    }
    
    /// <summary>
    /// 实现表体设置利润中心分摊，利润中心费用计提，外部利润中心分摊功能的接口
    /// </summary>
    public interface IProfitBO {
        
        /// <summary>
        /// 设置BO所持有的data
        /// </summary>
        SelsaRo.U8.Framework.DataModel.UFDataSet data { set; }
        
        /// <summary>
        /// 移除一块外部利润数据
        /// </summary>
        /// <param name="index"></param>
        void RemoveForeignProfitDetail(int index);
        
        /// <summary>
        /// 移除一块内部利润数据
        /// </summary>
        /// <param name="index"></param>
        void RemoveLocalProfitDetail(int index);
        
        /// <summary>
        /// 增加一块外部利润数据
        /// </summary>
        /// <returns></returns>
        int AddForeignProfitDetail();
        
        /// <summary>
        /// 增加一块内部利润数据
        /// </summary>
        /// <returns></returns>
        int AddLocalProfitDetail();
        
        /// <summary>
        /// 费用计提
        /// </summary>
        /// <returns></returns>
        int Charge();
    }
    
    /// <summary>
    /// 实现视图表单（即主子表）对象的接口，继承于IBO
    /// </summary>
    public interface IVoucherBO : SelsaRo.U8.EX.Server.BusinessObject.IBO {
        
        /// <summary>
        /// 增加表体行
        /// </summary>
        /// <returns>整型</returns>
        int AddDetail();
        
        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="row">行号</param>
        void RemoveDetail(int row);
        
        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="row">行号</param>
        /// <returns>整型</returns>
        int CopyLine(int row);
    }
    
    /// <summary>
    /// 实现视图参照对象的接口
    /// </summary>
    public interface IVoucherReferBO : SelsaRo.U8.EX.Server.BusinessObject.IBO {
        
        /// <summary>
        /// 参照到了某个单据后做的事情
        /// </summary>
        /// <param name="SourceObjectID">当前bo的id</param>
        /// <param name="DestObjectID">buddy bo's id</param>
        /// <param name="sourceId"></param>
        void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId);
    }
    
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum Operation {
        /// <summary>
        /// Members take their values from their position, counting from 0 in this order, so
        /// QuotationAudit is 0, QuotationUnAudit 1 and so on. If any number is stored or compared
        /// as an integer, adding, removing or reordering a member shifts every later value. New
        /// members belong only at the end.
        /// </summary>
        QuotationAudit,
        QuotationUnAudit,
        QuotationClose,
        QuotationOpen,
        /// <summary>
        /// The order operations start at 4, after the four quotation operations. Quotations have no
        /// save, delete or change member here, while orders have all of them.
        /// </summary>
        OrderSave,
        OrderDelete,
        OrderClose,
        OrderOpen,
        OrderAudit,
        OrderUnaudit,
        /// <summary>
        /// OrderChange opens a change voucher. The following Save, Delete, Audit and Unaudit
        /// members act on that change voucher, not on the source order.
        /// </summary>
        OrderChange,
        OrderChangeSave,
        OrderChangeDelete,
        OrderChangeAudit,
        OrderChangeUnaudit,
        /// <summary>
        /// Consignment operations take values 15 to 26. Their change operations are listed before
        /// ConsignmentClose and ConsignmentOpen, unlike orders, where Close and Open come first.
        /// </summary>
        ConsignmentSave,
        ConsignmentDelete,
        ConsignmentAudit,
        ConsignmentUnaudit,
        ConsignmentChange,
        ConsignmentChangeSave,
        ConsignmentChangeDelete,
        ConsignmentChangeAudit,
        ConsignmentChangeUnaudit,
        ConsignmentClose,
        ConsignmentOpen,
        /// <summary>
        /// Stockup has only save and delete here. It has no audit, close or change members.
        /// </summary>
        StockupSave,
        StockupDelete,
        InvoiceSave,
        InvoiceDelete,
        InvoiceAudit,
        InvoiceUnaudit,
        /// <summary>
        /// The Un-prefixed consignment members are separate operations, not the reverse of
        /// ConsignmentSave and the ones after it. Each has its own save, delete, audit, unaudit,
        /// close and open values.
        /// </summary>
        UnConsignmentSave,
        UnConsignmentDelete,
        UnConsignmentAudit,
        UnConsignmentUnaudit,
        UnConsignmentClose,
        UnConsignmentOpen,
        /// <summary>
        /// The UnInvoice operations run from 39 to 42. They are treated the same way as the Invoice
        /// operations before them.
        /// </summary>
        UnInvoiceSave,
        UnInvoiceDelete,
        UnInvoiceAudit,
        UnInvoiceUnaudit,
        /// <summary>
        /// Credit has change operations but no audit or unaudit members.
        /// </summary>
        CreditSave,
        CreditDelete,
        CreditChange,
        CreditChangeSave,
        CreditChangeDelete,
        /// <summary>
        /// FareSave is 47 and FareDelete is 48, the highest values. The trailing comma after
        /// FareDelete is allowed in C# and does not add a member.
        /// </summary>
        FareSave,
        FareDelete,
    }
}

namespace SelsaRo.U8.EX.Server.BusinessObject.Common {
    
    
    /// <summary>
    /// 这个TYPE是成本计算的依据. 用于28 中计算 materialcost
    /// </summary>
    public enum CostMeasureType {

        /// <summary>
        /// Sets which price the material cost calculation uses. Values count from 0 in declaration
        /// order, so PurchareOrImportOrder is 0 and CostOnHand is 6. Reordering the members changes
        /// the meaning of any number that has been stored.
        /// </summary>
        PurchareOrImportOrder,

        /// <summary>
        /// Reference is value 1.
        /// </summary>
        Reference,

        /// <summary>
        /// PlanedPrice is value 2.
        /// </summary>
        PlanedPrice,

        /// <summary>
        /// LatestBanlanced is value 3. Keep the name exactly as it is spelled, because code that
        /// parses the member name as a string must match it.
        /// </summary>
        LatestBanlanced,

        /// <summary>
        /// LatestInput is value 4.
        /// </summary>
        LatestInput,

        /// <summary>
        /// LatestOutput is value 5. It comes before CostOnHand, so new members should go after
        /// CostOnHand so that 0 to 6 keep their meaning.
        /// </summary>
        LatestOutput,

        /// <summary>
        /// 车间现有量
        /// </summary>
        CostOnHand,
    }
    
    /// <summary>
    /// 设置成本
    /// </summary>
    public interface ISetCost {
        
        /// <summary>
        /// 设置成本
        /// </summary>
        /// <param name="data">数据集</param>
        void SetCost(ref SelsaRo.U8.Framework.DataModel.UFDataSet data, string tableName);
    }
}

namespace SelsaRo.U8.EX.Server.BusinessObject.MakeVouch {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// 复制规则接口，用来定义两个档案属性的映射。请根据业务情况考察对象是否需要实现该接口。
    /// </summary>
    public interface ICopyRule {
        
        /// <summary>
        /// 取得表头映射
        /// </summary>
        /// <returns>返回两个类型之间的映射points</returns>
        System.Collections.Generic.Dictionary<string, string> GetHeaderMapping();
        
        /// <summary>
        /// 取得表体映射
        /// </summary>
        /// <returns>返回注意两个表体之间映射的points</returns>
        System.Collections.Generic.Dictionary<string, string> GetDetailMapping();
    }
}
