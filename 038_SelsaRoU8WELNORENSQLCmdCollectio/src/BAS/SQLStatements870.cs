namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
    /// <summary>
    /// The SQLStatements class defines SQL statements for other classes.
    /// </summary>
    internal class SQLStatements870
    {
        /// <summary>
        /// The SQL statement for the default select of crule.
        /// </summary>
        public const string SQLC870_DefaultSelectCrule = "SELECT CruleCode, CruleName FROM QMRANDORCHECK with(nolock) WHERE CruleCode = @CruleCode";


        /// <summary>
        /// The SQL statement for the default select of reason.
        /// </summary>
        public const string SQLC870_DefaultSelectReason = "SELECT cReasonCode, cReasonName, iReasontype, cReasonMemo FROM Reason with(nolock) WHERE cReasonCode = @ReasonCode";


        /// <summary>
        /// The SQL statement for the default select of code.
        /// </summary>
        public const string SQLC870_DefaultSelectCode = "SELECT i_id, cclass, cclass_engl, cclassany, cclassany_engl, ccode, ccode_name, ccode_engl, igrade, " +
                                                        "bproperty, cbook_type, cbook_type_engl, chelp, cexch_name, cmeasure, bperson, bcus, bsup, bdept, bitem, " +
                                                        "cass_item, br, be, cgather, bend, bexchange, bcash, bbank, bused, bd_c, dbegin, dend, itrans, bclose, cother, " +
                                                        "iotherused, bcDefine1, bcDefine2, bcDefine3, bcDefine4, bcDefine5, bcDefine6, bcDefine7, bcDefine8, " +
                                                        "bcDefine9, bcDefine10, iViewItem, bGCJS, bCashItem, pubufts, bcDefine11, bcDefine12, bcDefine13, " +
                                                        "bcDefine14, bcDefine15, bcDefine16, bReport, cUserDefineType FROM code with(nolock) WHERE ccode = @CCode ";
        //这里select上nolock已经考虑，不能修改，修改新的SQL语句找出相等的
        public const string SQLC870_DefaultSelectDigest = "SELECT i_id, cid, ctext, ccode, pubufts FROM GL_bdigest with(nolock) WHERE cid = @ID ";

        /// <summary>
        /// The SQL statement for the default select of ATP Rule by code.
        /// </summary>
        public const string SQLC870_DefaultSelectATPRuleByCode = "SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM mps_atp ATPRule with(nolock) WHERE ATPCode = @ATPCode";


        /// <summary>
        /// The SQL statement for the default select of ATP Rule by ID.
        /// </summary>
        public const string SQLC870_DefaultSelectATPRuleByID = "SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag " +
                                                               ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM mps_atp ATPRule with(nolock) WHERE ATPId = @ATPId";


        /// <summary>
        /// The SQL statement for the default select of plan code by code.
        /// </summary>
        public const string SQLC870_DefaultSelectPlanCodeByCode = "SELECT PlanCodeId AS PlanCodeId, PlanCode AS PlanCode, Description AS Description, PlanType AS PlanType,DefPlanFlag AS DefPlanFlag " +
                                                                  ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM mps_plancode PlanCode with(nolock) WHERE PlanCode = @PlanCode";


        /// <summary>
        /// The SQL statement for the default select of plan code by ID.
        /// </summary>
        public const string SQLC870_DefaultSelectPlanCodeByID = "SELECT PlanCodeId AS PlanCodeId, PlanCode AS PlanCode, Description AS Description, PlanType AS PlanType,DefPlanFlag AS DefPlanFlag " +
                                                                ", CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts FROM mps_plancode PlanCode with(nolock) WHERE PlanCodeId = @PlanCodeId";

        /// <summary>
        /// The SQL statement for the default select of metric group.
        /// </summary>
        public const string SQLC870_DefaultSelectMetricGroup = "SELECT cGroupCode AS GroupCode, cGroupName AS GroupName, iGroupType AS GroupType FROM ComputationGroup MetricGroup with(nolock) WHERE cGroupCode = @GroupCode";


        /// <summary>
        /// The SQL statement for the default select of metric unit.
        /// </summary>
        public const string SQLC870_DefaultSelectMetricUnit = "SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural FROM ComputationUnit MetricUnit WHERE cComunitCode = @UnitCode";


        /// <summary>
        /// The SQL statement for the default select of metric unit in group.
        /// </summary>
        public const string SQLC870_DefaultSelectMetricUnitInGroup = "SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural FROM ComputationUnit MetricUnit WHERE cGroupCode = @GroupCode AND cComunitCode = @UnitCode";


        /// <summary>
        /// The SQL statement for the default select of metric group unit.
        /// </summary>
        public const string SQLC870_DefaultSelectMetricGroupUnit = "SELECT Distinct cComunitCode AS UnitCode, cComUnitName AS UnitName, cGroupCode AS GroupCode,cBarCode AS  BarCode, bMainUnit AS MainUnit, coalesce(iChangRate,1.0) AS ChangeRate, iProportion AS Proportion,iNumber AS Number, cEnSingular AS EnSingular, cEnPlural AS EnPlural FROM ComputationUnit MetricUnit WHERE cGroupCode = @GroupCode ";
    }
}
