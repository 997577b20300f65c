using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:劳动合同_合同变更</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class hr_ht_job : EntityManaged
    {
        /// <summary>
        /// 	<para>序号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk ,自动增加</para>
        /// </summary>
        public EntityItem PK_hr_ht_job
        {
            // The key is the literal column name and is looked up on each read, so a rename of the
            // property leaves the key untouched. Keep the key string in step with the table
            // column, not with the member name.
            get { return Items["PK_hr_ht_job"]; }
        }
    
        /// <summary>
        /// 	<para>合同编号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vcontractcode
        {
            // This contract-code column also appears in hr_ht_HtBasic under the same key. Both
            // classes read it through an identical string, so a column rename has to be made in
            // both.
            get { return Items["vcontractcode"]; }
        }
    
        /// <summary>
        /// 	<para>人员ID</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRecordID
        {
            // Person ID and person number are separate columns here, each with its own key.
            // Changing one key does not redirect the other.
            get { return Items["iRecordID"]; }
        }
    
        /// <summary>
        /// 	<para>人员编号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }
    
        /// <summary>
        /// 	<para>状态</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rHtState
        {
            get { return Items["rHtState"]; }
        }
    
        /// <summary>
        /// 	<para>签约情况</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rSignState
        {
            get { return Items["rSignState"]; }
        }
    
        /// <summary>
        /// 	<para>累计续签次数</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iConTimes
        {
            // Marked not null alongside the state columns. Writers that build a new record must
            // fill it, because the getter itself supplies no default.
            get { return Items["iConTimes"]; }
        }
    
        /// <summary>
        /// 	<para>合同签订日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dsigndate
        {
            get { return Items["dsigndate"]; }
        }
    
        /// <summary>
        /// 	<para>合同期限</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iLimit
        {
            get { return Items["iLimit"]; }
        }
    
        /// <summary>
        /// 	<para>合同开始日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dbegindate
        {
            get { return Items["dbegindate"]; }
        }
    
        /// <summary>
        /// 	<para>合同结束日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem denddate
        {
            get { return Items["denddate"]; }
        }
    
        /// <summary>
        /// 	<para>合同实际终止日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dEndDate2
        {
            // The actual termination date is a different column from denddate. The keys differ
            // only in letter case and a trailing digit, so both strings must be kept exactly as
            // written.
            get { return Items["dEndDate2"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除原因</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rcancelReason
        {
            get { return Items["rcancelReason"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dCancelDate
        {
            get { return Items["dCancelDate"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除凭证号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vcancelDocNo
        {
            get { return Items["vcancelDocNo"]; }
        }
    
        /// <summary>
        /// 	<para>合同单位缴款公式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vCompFormula
        {
            get { return Items["vCompFormula"]; }
        }
    
        /// <summary>
        /// 	<para>单位每月缴款总金额</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nunitPay
        {
            // The per-month unit amount and the month count below sit in separate columns. Any
            // total derived from them is not stored under these keys.
            get { return Items["nunitPay"]; }
        }
    
        /// <summary>
        /// 	<para>单位缴费总月数</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nUnitPaid
        {
            get { return Items["nUnitPaid"]; }
        }
    
        /// <summary>
        /// 	<para>合同补贴公式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vAmenFormula
        {
            get { return Items["vAmenFormula"]; }
        }
    
        /// <summary>
        /// 	<para>个人每月缴费总金额</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem npersonalPay
        {
            get { return Items["npersonalPay"]; }
        }
    
        /// <summary>
        /// 	<para>个人缴费总月数</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nPersonPaid
        {
            get { return Items["nPersonPaid"]; }
        }
    
        /// <summary>
        /// 	<para>证书是否收回</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bHasBook
        {
            get { return Items["bHasBook"]; }
        }
    
        /// <summary>
        /// 	<para>合同文体</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mHtFile
        {
            get { return Items["mHtFile"]; }
        }
    
        /// <summary>
        /// 	<para>最后标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem blastflag
        {
            // The last-flag column is shared by name with the basic-info and dispute tables. Its
            // key text is identical in all three classes.
            get { return Items["blastflag"]; }
        }
    
        /// <summary>
        /// 	<para>备注</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vmemo
        {
            get { return Items["vmemo"]; }
        }
    
        /// <summary>
        /// 	<para>调出单位</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"]; }
        }
    
        /// <summary>
        /// 	<para>补贴标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"]; }
        }
    
        /// <summary>
        /// 	<para>企保编号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mHtFileqpb
        {
            // The documented meaning differs from what the property name suggests. The key stays
            // "mHtFileqpb" whatever the description says.
            get { return Items["mHtFileqpb"]; }
        }
    
        /// <summary>
        /// 	<para>时间戳</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem hrts
        {
            // The timestamp column name "hrts" recurs across several classes here. Each getter
            // reads its own record's item collection, not a shared one.
            get { return Items["hrts"]; }
        }
    
        /// <summary>
        /// 	<para>岗位编号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vJobNum
        {
            // The job-number column exists only in this class and not in hr_ht_HtBasic. Code that
            // copies fields between the two classes must skip it.
            get { return Items["vJobNum"]; }
        }
    
    }
    /// <summary>
    /// 	<para>表名称:劳动合同_合同基本信息</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class hr_ht_HtBasic : EntityManaged
    {
        /// <summary>
        /// 	<para>序号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk ,自动增加</para>
        /// </summary>
        public EntityItem PK_hr_ht_HtBasic
        {
            // Each class uses its own primary-key column name. This one differs from PK_hr_ht_job,
            // so the two records cannot be keyed through one common string.
            get { return Items["PK_hr_ht_HtBasic"]; }
        }
    
        /// <summary>
        /// 	<para>合同编号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vcontractcode
        {
            get { return Items["vcontractcode"]; }
        }
    
        /// <summary>
        /// 	<para>人员ID</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }
    
        /// <summary>
        /// 	<para>人员编号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }
    
        /// <summary>
        /// 	<para>合同类型编码</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vHtTypeNum
        {
            // The contract type code is not null here and has no counterpart in hr_ht_job. That is
            // one of the columns that sets the two contract classes apart.
            get { return Items["vHtTypeNum"]; }
        }
    
        /// <summary>
        /// 	<para>状态</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rHtState
        {
            get { return Items["rHtState"]; }
        }
    
        /// <summary>
        /// 	<para>签约情况</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rSignState
        {
            get { return Items["rSignState"]; }
        }
    
        /// <summary>
        /// 	<para>累计续签次数</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iConTimes
        {
            get { return Items["iConTimes"]; }
        }
    
        /// <summary>
        /// 	<para>合同签订日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dsigndate
        {
            get { return Items["dsigndate"]; }
        }
    
        /// <summary>
        /// 	<para>合同期限</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iLimit
        {
            get { return Items["iLimit"]; }
        }
    
        /// <summary>
        /// 	<para>合同开始日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dbegindate
        {
            get { return Items["dbegindate"]; }
        }
    
        /// <summary>
        /// 	<para>合同结束日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem denddate
        {
            get { return Items["denddate"]; }
        }
    
        /// <summary>
        /// 	<para>合同实际终止日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dEndDate2
        {
            get { return Items["dEndDate2"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除原因</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rcancelReason
        {
            get { return Items["rcancelReason"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dCancelDate
        {
            get { return Items["dCancelDate"]; }
        }
    
        /// <summary>
        /// 	<para>合同解除凭证号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vcancelDocNo
        {
            get { return Items["vcancelDocNo"]; }
        }
    
        /// <summary>
        /// 	<para>合同单位缴款公式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vCompFormula
        {
            get { return Items["vCompFormula"]; }
        }
    
        /// <summary>
        /// 	<para>单位每月缴款总金额</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nunitPay
        {
            get { return Items["nunitPay"]; }
        }
    
        /// <summary>
        /// 	<para>单位缴费总月数</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nUnitPaid
        {
            get { return Items["nUnitPaid"]; }
        }
    
        /// <summary>
        /// 	<para>合同补贴公式</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vAmenFormula
        {
            get { return Items["vAmenFormula"]; }
        }
    
        /// <summary>
        /// 	<para>个人每月缴费总金额</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem npersonalPay
        {
            get { return Items["npersonalPay"]; }
        }
    
        /// <summary>
        /// 	<para>个人缴费总月数</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nPersonPaid
        {
            get { return Items["nPersonPaid"]; }
        }
    
        /// <summary>
        /// 	<para>证书是否收回</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bHasBook
        {
            get { return Items["bHasBook"]; }
        }
    
        /// <summary>
        /// 	<para>合同文体</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mHtFile
        {
            get { return Items["mHtFile"]; }
        }
    
        /// <summary>
        /// 	<para>企保编号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mHtFileqpb
        {
            // In this class the column is declared before blastflag, whereas hr_ht_job declares it
            // after. Member order does not affect lookup, because each getter goes by key.
            get { return Items["mHtFileqpb"]; }
        }
    
        /// <summary>
        /// 	<para>最后标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }
    
        /// <summary>
        /// 	<para>备注</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vmemo
        {
            get { return Items["vmemo"]; }
        }
    
        /// <summary>
        /// 	<para>调出单位</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"]; }
        }
    
        /// <summary>
        /// 	<para>补贴标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"]; }
        }
    
        /// <summary>
        /// 	<para>时间戳</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem hrts
        {
            get { return Items["hrts"]; }
        }
    
    }
    /// <summary>
    /// 	<para>表名称:劳动合同_劳动争议</para>
    /// 	<para>表说明:</para>
    /// </summary>
    
    public class hr_ht_Dispu : EntityManaged
    {
        /// <summary>
        /// 	<para>序号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk ,自动增加</para>
        /// </summary>
        public EntityItem PK_Hr_HT_Dispu
        {
            // The key's case differs from the class name (Hr_HT versus hr_ht). The string is kept
            // exactly as the column is named.
            get { return Items["PK_Hr_HT_Dispu"]; }
        }
    
        /// <summary>
        /// 	<para>争议编号</para>
        /// 	<para>非空</para>
        /// 	<para>Pk </para>
        /// </summary>
        public EntityItem vDispuNo
        {
            // The documentation marks this as part of the key together with the sequence column.
            // Both must be set to identify a dispute row.
            get { return Items["vDispuNo"]; }
        }
    
        /// <summary>
        /// 	<para>人员ID</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }
    
        /// <summary>
        /// 	<para>人员编号</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }
    
        /// <summary>
        /// 	<para>人员姓名</para>
        /// 	<para>非空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem cPsn_Name
        {
            // This table holds the person's name directly as a not-null column. The two contract
            // classes carry only the person ID and number.
            get { return Items["cPsn_Name"]; }
        }
    
        /// <summary>
        /// 	<para>证书是否收回</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem bHasBook
        {
            get { return Items["bHasBook"]; }
        }
    
        /// <summary>
        /// 	<para>争议文体</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mDispuFile
        {
            // The file column here is named mDispuFile rather than mHtFile. Shared code that
            // expects the contract file key will not find it on this record.
            get { return Items["mDispuFile"]; }
        }
    
        /// <summary>
        /// 	<para>企保编号</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem mDispuFileqpb
        {
            get { return Items["mDispuFileqpb"]; }
        }
    
        /// <summary>
        /// 	<para>时间戳</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem hrts
        {
            get { return Items["hrts"]; }
        }
    
        /// <summary>
        /// 	<para>争议日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dDispuDate
        {
            // The mediation, arbitration and judgment stages each have their own begin and end
            // columns. The shown code imposes no ordering between them.
            get { return Items["dDispuDate"]; }
        }
    
        /// <summary>
        /// 	<para>劳动者请求</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vWorkerAsk
        {
            get { return Items["vWorkerAsk"]; }
        }
    
        /// <summary>
        /// 	<para>争议原因</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vDispuReason
        {
            get { return Items["vDispuReason"]; }
        }
    
        /// <summary>
        /// 	<para>争议处理部门</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem rDispuDealDept
        {
            get { return Items["rDispuDealDept"]; }
        }
    
        /// <summary>
        /// 	<para>争议处理结果</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vDispuDealResult
        {
            get { return Items["vDispuDealResult"]; }
        }
    
        /// <summary>
        /// 	<para>调解委员会</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vIntercedeUnit
        {
            get { return Items["vIntercedeUnit"]; }
        }
    
        /// <summary>
        /// 	<para>调解开始日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dIntercedeBegin
        {
            get { return Items["dIntercedeBegin"]; }
        }
    
        /// <summary>
        /// 	<para>调解结束日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dIntercedeEnd
        {
            get { return Items["dIntercedeEnd"]; }
        }
    
        /// <summary>
        /// 	<para>调解意见</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vIntercedeResult
        {
            get { return Items["vIntercedeResult"]; }
        }
    
        /// <summary>
        /// 	<para>仲裁委员会</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vMediateUnit
        {
            get { return Items["vMediateUnit"]; }
        }
    
        /// <summary>
        /// 	<para>仲裁开始日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dMediateBegin
        {
            get { return Items["dMediateBegin"]; }
        }
    
        /// <summary>
        /// 	<para>仲裁结束日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dMediateEnd
        {
            get { return Items["dMediateEnd"]; }
        }
    
        /// <summary>
        /// 	<para>仲裁结果</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vMediateResult
        {
            get { return Items["vMediateResult"]; }
        }
    
        /// <summary>
        /// 	<para>裁判单位</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vLawUnit
        {
            get { return Items["vLawUnit"]; }
        }
    
        /// <summary>
        /// 	<para>裁判开始日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dLawBegin
        {
            get { return Items["dLawBegin"]; }
        }
    
        /// <summary>
        /// 	<para>裁判结束日期</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem dLawEnd
        {
            get { return Items["dLawEnd"]; }
        }
    
        /// <summary>
        /// 	<para>裁判结果</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vLawResult
        {
            get { return Items["vLawResult"]; }
        }
    
        /// <summary>
        /// 	<para>最后标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }
    
        /// <summary>
        /// 	<para>备注</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vmemo
        {
            get { return Items["vmemo"]; }
        }
    
        /// <summary>
        /// 	<para>调出单位</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"]; }
        }
    
        /// <summary>
        /// 	<para>补贴标志</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"]; }
        }
    
        /// <summary>
        /// 	<para>部门名称</para>
        /// 	<para>可空</para>
        /// 	<para></para>
        /// </summary>
        public EntityItem m_DeptName
        {
            // The key keeps the "m_" prefix with the underscore. It must be written exactly that
            // way to reach the department name column.
            get { return Items["m_DeptName"]; }
        }
    
    }
}
