/*
 * Holds one sales opportunity as a reference row. It has the same core fields as
 * OpptHeaderViewData plus CourseID and iCourseSeq, with the start, end and creation dates and
 * custom fields 4 and 6 typed as DateTime instead of string. It has none of the header's
 * cTradeCName, cDCName, iQuanPrec, iPricePrec, contact, dRevisetime, cCloser or verification
 * members. Each setter writes a backing field and the inherited EntityObject indexer, with the
 * property's name as key. Each getter reads the field, and the two amount getters return their
 * field passed through Communal.Round with 2.
 */
using System;

using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    [Serializable]
    public class OpptRefViewData : EntityObject
    {
        /// <summary>
        /// CourseID is a string and iCourseSeq an int. The class does not tie the sequence to the
        /// id or check it for gaps or duplicates.
        /// </summary>
        private string mCourseID;

        public string CourseID
        {
            get { return mCourseID; }
            // The key literal is independent of the property name, so renaming CourseID does not
            // change "CourseID" in the indexer.
            set { mCourseID = value; base["CourseID"] = value; }
        }
        /// <summary>
        /// As with every property here, a value that is never set stays at its type's default, and
        /// this class writes no indexer key for it.
        /// </summary>
        private int miCourseSeq;

        public int iCourseSeq
        {
            get { return miCourseSeq; }
            set { miCourseSeq = value; base["iCourseSeq"] = value; }
        }
        private string mcCusAbbName;

        /// <summary>
        /// 客户名称
        /// </summary>
        public string cCusAbbName
        {
            // String setters accept null; the null goes into both the field and the indexer.
            get { return mcCusAbbName; }
            set { mcCusAbbName = value; base["cCusAbbName"] = value; }
        }
        private string mcOppStateName;

        /// <summary>
        /// 机会状态名称
        /// </summary>
        public string cOppStateName
        {
            get { return mcOppStateName; }
            set { mcOppStateName = value; base["cOppStateName"] = value; }
        }
        private string mcSalModeName;

        /// <summary>
        /// 销售方式名称
        /// </summary>
        public string cSalModeName
        {
            get { return mcSalModeName; }
            set { mcSalModeName = value; base["cSalModeName"] = value; }
        }
        private string mcSalPhaseName;

        /// <summary>
        /// 销售阶段名称
        /// </summary>
        public string cSalPhaseName
        {
            get { return mcSalPhaseName; }
            set { mcSalPhaseName = value; base["cSalPhaseName"] = value; }
        }
        private string mcOppGradeName;

        /// <summary>
        /// 机会等级名称
        /// </summary>
        public string cOppGradeName
        {
            get { return mcOppGradeName; }
            set { mcOppGradeName = value; base["cOppGradeName"] = value; }
        }
        private string mcOppSourceName;

        /// <summary>
        /// 机会来源名称
        /// </summary>
        public string cOppSourceName
        {
            get { return mcOppSourceName; }
            set { mcOppSourceName = value; base["cOppSourceName"] = value; }
        }
        private string mcOppPrincipalName;

        /// <summary>
        /// 负责人名称
        /// </summary>
        public string cOppPrincipalName
        {
            get { return mcOppPrincipalName; }
            set { mcOppPrincipalName = value; base["cOppPrincipalName"] = value; }
        }
        private string mcDepName;

        /// <summary>
        /// 部门名称
        /// </summary>
        public string cDepName
        {
            get { return mcDepName; }
            set { mcDepName = value; base["cDepName"] = value; }
        }
        private bool mMulDiv;

        /// <summary>
        /// 换算率方式标志
        /// </summary>
        public bool MulDiv
        {
            get { return mMulDiv; }
            set { mMulDiv = value; base["MulDiv"] = value; }
        }
        private int miDec;

        /// <summary>
        /// 换算率小数位数
        /// </summary>
        public int iDec
        {
            // No range check is made on iDec; any int passes.
            get { return miDec; }
            set { miDec = value; base["iDec"] = value; }
        }
        private string m_OID;

        public string OID
        {
            get { return m_OID; }
            set { m_OID = value; base["OID"] = value; }
        }
        private int mID;

        /// <summary>
        /// 机会ID
        /// </summary>
        public int ID
        {
            get { return mID; }
            set { mID = value; base["ID"] = value; }
        }
        private int mVT_ID;

        public int VT_ID
        {
            get { return mVT_ID; }
            set { mVT_ID = value; base["VT_ID"] = value; }
        }
        private string mSourceID;

        /// <summary>
        /// 源头单据类型标识
        /// </summary>
        public string SourceID
        {
            get { return mSourceID; }
            set { mSourceID = value; base["SourceID"] = value; }
        }
        private string mcOppCode;

        /// <summary>
        /// 机会编码
        /// </summary>
        public string cOppCode
        {
            get { return mcOppCode; }
            // No uniqueness check is made on cOppCode or ID.
            set { mcOppCode = value; base["cOppCode"] = value; }
        }
        private string mcCusCode;

        /// <summary>
        /// 客户编码
        /// </summary>
        public string cCusCode
        {
            get { return mcCusCode; }
            set { mcCusCode = value; base["cCusCode"] = value; }
        }
        private string mcOppName;

        /// <summary>
        /// 机会名称
        /// </summary>
        public string cOppName
        {
            get { return mcOppName; }
            set { mcOppName = value; base["cOppName"] = value; }
        }
        private int mbcOppState;

        /// <summary>
        /// 1执行中2挂起3丢单4赢单5新报机会
        /// </summary>
        public int bcOppState
        {
            // Any int is stored. A fresh object reads 0, which is not among the listed states.
            get { return mbcOppState; }
            set { mbcOppState = value; base["bcOppState"] = value; }
        }
        /// <summary>
        /// Unlike the header's string dates, these are DateTime and read DateTime.MinValue until
        /// set; a null from a data source cannot be assigned to them directly.
        /// </summary>
        private DateTime mdPreStartDate;

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime dPreStartDate
        {
            get { return mdPreStartDate; }
            set { mdPreStartDate = value; base["dPreStartDate"] = value; }
        }
        private DateTime mdPreEndDate;

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime dPreEndDate
        {
            // No check keeps the end date on or after the start date.
            get { return mdPreEndDate; }
            set { mdPreEndDate = value; base["dPreEndDate"] = value; }
        }
        private string mSalesModeID;

        /// <summary>
        /// 销售方式
        /// </summary>
        public string SalesModeID
        {
            get { return mSalesModeID; }
            set { mSalesModeID = value; base["SalesModeID"] = value; }
        }
        private string mSalesPhaseID;

        /// <summary>
        /// 销售阶段
        /// </summary>
        public string SalesPhaseID
        {
            get { return mSalesPhaseID; }
            set { mSalesPhaseID = value; base["SalesPhaseID"] = value; }
        }
        private double mfSucceedRate;

        /// <summary>
        /// 成功率
        /// </summary>
        public double fSucceedRate
        {
            // No range check is made; the double is stored as given.
            get { return mfSucceedRate; }
            set { mfSucceedRate = value; base["fSucceedRate"] = value; }
        }
        private string mcExchName;

        /// <summary>
        /// 汇率
        /// </summary>
        public string cExchName
        {
            get { return mcExchName; }
            set { mcExchName = value; base["cExchName"] = value; }
        }
        private double mfExchRate;

        /// <summary>
        /// 汇率
        /// </summary>
        public double fExchRate
        {
            // fExchRate is a double while the amounts are decimal, so any conversion between them
            // needs an explicit cast.
            get { return mfExchRate; }
            set { mfExchRate = value; base["fExchRate"] = value; }
        }
        private decimal mmIntendSaleroom;

        /// <summary>
        /// 预计成交额
        /// </summary>
        public decimal mIntendSaleroom
        {
            get
            {
                // The rounding happens on read: the getter returns
                // Communal.Round(mmIntendSaleroom, 2), while the indexer keeps the value exactly
                // as assigned, so the two can disagree.
                return Communal.Round(mmIntendSaleroom, 2);
            }
            set { mmIntendSaleroom = value; base["mIntendSaleroom"] = value; }
        }
        private decimal mmIntendNatSaleroom;

        /// <summary>
        /// 本币预计成交额
        /// </summary>
        public decimal mIntendNatSaleroom
        {
            get
            {
                // The local-currency amount is rounded the same way on read, and it is set
                // independently of mIntendSaleroom and fExchRate.
                return Communal.Round(mmIntendNatSaleroom, 2);
            }
            set { mmIntendNatSaleroom = value; base["mIntendNatSaleroom"] = value; }
        }
        private int mbcOppGrade;

        /// <summary>
        /// 机会等级
        /// </summary>
        public int bcOppGrade
        {
            get { return mbcOppGrade; }
            // Grade and source are int codes, with cOppGradeName and cOppSourceName held as
            // separate text; setting one does not update the other.
            set { mbcOppGrade = value; base["bcOppGrade"] = value; }
        }
        private int mbcOppSource;

        /// <summary>
        /// 机会来源
        /// </summary>
        public int bcOppSource
        {
            get { return mbcOppSource; }
            set { mbcOppSource = value; base["bcOppSource"] = value; }
        }
        private string mcOppPrincipal;

        /// <summary>
        /// 负责人
        /// </summary>
        public string cOppPrincipal
        {
            get { return mcOppPrincipal; }
            // cOppPrincipal and cDepCode sit beside cOppPrincipalName and cDepName with no link
            // between them; a changed code leaves its name unchanged.
            set { mcOppPrincipal = value; base["cOppPrincipal"] = value; }
        }
        private string mcDepCode;

        /// <summary>
        /// 部门编码
        /// </summary>
        public string cDepCode
        {
            get { return mcDepCode; }
            set { mcDepCode = value; base["cDepCode"] = value; }
        }
        private string mcCreator;

        /// <summary>
        /// 录入人
        /// </summary>
        public string cCreator
        {
            get { return mcCreator; }
            set { mcCreator = value; base["cCreator"] = value; }
        }
        /// <summary>
        /// The creation date is a DateTime here but a string in OpptHeaderViewData, so copying it
        /// across needs a conversion.
        /// </summary>
        private DateTime mdCreatDate;

        /// <summary>
        /// 录入日期
        /// </summary>
        public DateTime dCreatDate
        {
            get { return mdCreatDate; }
            set { mdCreatDate = value; base["dCreatDate"] = value; }
        }
        private string mcRevisor;

        /// <summary>
        /// 修改人
        /// </summary>
        public string cRevisor
        {
            get { return mcRevisor; }
            set { mcRevisor = value; base["cRevisor"] = value; }
        }
        private string mcOppMemo;

        /// <summary>
        /// 备注
        /// </summary>
        public string cOppMemo
        {
            get { return mcOppMemo; }
            set { mcOppMemo = value; base["cOppMemo"] = value; }
        }
        private string mcDefine1;

        /// <summary>
        /// 自定义项1
        /// </summary>
        public string cDefine1
        {
            get { return mcDefine1; }
            set { mcDefine1 = value; base["cDefine1"] = value; }
        }
        private string mcDefine2;

        /// <summary>
        /// 自定义项2
        /// </summary>
        public string cDefine2
        {
            get { return mcDefine2; }
            set { mcDefine2 = value; base["cDefine2"] = value; }
        }
        private string mcDefine3;

        /// <summary>
        /// 自定义项3
        /// </summary>
        public string cDefine3
        {
            get { return mcDefine3; }
            set { mcDefine3 = value; base["cDefine3"] = value; }
        }
        /// <summary>
        /// Custom fields 4 and 6 are DateTime here and string in the header; 5 and 15 are int, and
        /// 7 and 16 are double, in both classes.
        /// </summary>
        private DateTime mcDefine4;

        /// <summary>
        /// 自定义项4
        /// </summary>
        public DateTime cDefine4
        {
            get { return mcDefine4; }
            set { mcDefine4 = value; base["cDefine4"] = value; }
        }
        private int mcDefine5;

        /// <summary>
        /// 自定义项5
        /// </summary>
        public int cDefine5
        {
            get { return mcDefine5; }
            set { mcDefine5 = value; base["cDefine5"] = value; }
        }
        private DateTime mcDefine6;

        /// <summary>
        /// 自定义项6
        /// </summary>
        public DateTime cDefine6
        {
            get { return mcDefine6; }
            set { mcDefine6 = value; base["cDefine6"] = value; }
        }
        private double mcDefine7;

        /// <summary>
        /// 自定义项7
        /// </summary>
        public double cDefine7
        {
            get { return mcDefine7; }
            set { mcDefine7 = value; base["cDefine7"] = value; }
        }
        private string mcDefine8;

        /// <summary>
        /// 自定义项8
        /// </summary>
        public string cDefine8
        {
            get { return mcDefine8; }
            set { mcDefine8 = value; base["cDefine8"] = value; }
        }
        private string mcDefine9;

        /// <summary>
        /// 自定9
        /// </summary>
        public string cDefine9
        {
            get { return mcDefine9; }
            set { mcDefine9 = value; base["cDefine9"] = value; }
        }
        private string mcDefine10;

        /// <summary>
        /// 自定义项10
        /// </summary>
        public string cDefine10
        {
            get { return mcDefine10; }
            set { mcDefine10 = value; base["cDefine10"] = value; }
        }
        private string mcDefine11;

        /// <summary>
        /// 自定义项11
        /// </summary>
        public string cDefine11
        {
            get { return mcDefine11; }
            set { mcDefine11 = value; base["cDefine11"] = value; }
        }
        private string mcDefine12;

        /// <summary>
        /// 自定义项12
        /// </summary>
        public string cDefine12
        {
            get { return mcDefine12; }
            set { mcDefine12 = value; base["cDefine12"] = value; }
        }
        private string mcDefine13;

        /// <summary>
        /// 自定义项13
        /// </summary>
        public string cDefine13
        {
            get { return mcDefine13; }
            set { mcDefine13 = value; base["cDefine13"] = value; }
        }
        private string mcDefine14;

        /// <summary>
        /// 自定义项14
        /// </summary>
        public string cDefine14
        {
            get { return mcDefine14; }
            set { mcDefine14 = value; base["cDefine14"] = value; }
        }
        private int mcDefine15;

        /// <summary>
        /// 自定义项15
        /// </summary>
        public int cDefine15
        {
            get { return mcDefine15; }
            set { mcDefine15 = value; base["cDefine15"] = value; }
        }
        private double mcDefine16;

        /// <summary>
        /// 自定义项16
        /// </summary>
        public double cDefine16
        {
            get { return mcDefine16; }
            set { mcDefine16 = value; base["cDefine16"] = value; }
        }
        /// <summary>
        /// ufts is a string here, as in the header, but a byte array in the contact class.
        /// </summary>
        private string mufts;

        /// <summary>
        /// 整数丢失重刷字段
        /// </summary>
        public string ufts
        {
            get { return mufts; }
            set { mufts = value; base["ufts"] = value; }
        }
    }
}
