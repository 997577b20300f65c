using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_wm_pay_wm51 ManagedClass
    /// </summary>
    public class hr_wm_pay_wm51 : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_wm_pay_wm51
        {
            get
            {
                // The primary key is separate from the employee code, so one person can have many
                // payment rows.
                return Items["PK_wm_pay_wm51"];
            }
        }
        /// <summary>
        /// 职员编码 for cpsn_num
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cpsn_num
        {
            get
            {
                // This is the employee code, under the lower-case key "cpsn_num". Other classes
                // spell it "cPsn_Num" or "cPsn_num" for their own columns.
                return Items["cpsn_num"];
            }
        }
        /// <summary>
        /// 职员姓名 for cpsn_name
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cpsn_name
        {
            get
            {
                return Items["cpsn_name"];
            }
        }
        /// <summary>
        /// 职员部门 for cdepcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cdepcode
        {
            get
            {
                return Items["cdepcode"];
            }
        }
        /// <summary>
        /// 发放点 for rpaytype
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rpaytype
        {
            get
            {
                // This is the payment point.
                return Items["rpaytype"];
            }
        }
        /// <summary>
        /// 发放日期 for dpaydate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dpaydate
        {
            get
            {
                return Items["dpaydate"];
            }
        }
        /// <summary>
        /// 缴费年度 for vpayyear
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpayyear
        {
            get
            {
                // The year and month columns mark the contribution period.
                return Items["vpayyear"];
            }
        }
        /// <summary>
        /// 缴费月份 for vpaymonth
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpaymonth
        {
            get
            {
                return Items["vpaymonth"];
            }
        }
        /// <summary>
        /// 调资原因 for vpaycause
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpaycause
        {
            get
            {
                // This is the reason for the pay adjustment.
                return Items["vpaycause"];
            }
        }
        /// <summary>
        /// 变动起始日 for dstartdate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dstartdate
        {
            get
            {
                // The start and end dates bound the adjustment period.
                return Items["dstartdate"];
            }
        }
        /// <summary>
        /// 变动终止日 for denddate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem denddate
        {
            get
            {
                return Items["denddate"];
            }
        }
        /// <summary>
        /// 变动月份数 for vpaymonths
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpaymonths
        {
            get
            {
                // This holds the number of months in the adjustment period.
                return Items["vpaymonths"];
            }
        }
        /// <summary>
        /// 职工个人缴费额 for ninviprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ninviprice
        {
            get
            {
                // This is the employee's own contribution amount.
                return Items["ninviprice"];
            }
        }
        /// <summary>
        /// 职工单位缴费额 for ncorpprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ncorpprice
        {
            get
            {
                // This is the employer's contribution amount.
                return Items["ncorpprice"];
            }
        }
        /// <summary>
        /// 职工单位缴费抽出额 for ncorppullprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ncorppullprice
        {
            get
            {
                // This is the amount drawn out of the employer's contribution.
                return Items["ncorppullprice"];
            }
        }
        /// <summary>
        /// 补差的缴费基数 for nPatchcustbase
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcustbase
        {
            get
            {
                // The "nPatch" columns hold back-pay differences. The base comes first, then the
                // personal, company and drawn-out shares.
                return Items["nPatchcustbase"];
            }
        }
        /// <summary>
        /// 补差的个人缴费 for nPatchinviscale
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchinviscale
        {
            get
            {
                // The columns ending in "scale" are read apart from the amount columns ending in
                // "price".
                return Items["nPatchinviscale"];
            }
        }
        /// <summary>
        /// 补差的单位缴费 for nPatchcorpscale
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorpscale
        {
            get
            {
                return Items["nPatchcorpscale"];
            }
        }
        /// <summary>
        /// 补差的单位抽出额为 for nPatchcorppullscale
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorppullscale
        {
            get
            {
                return Items["nPatchcorppullscale"];
            }
        }
        /// <summary>
        /// 补差的个人缴费额 for nPatchinviprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchinviprice
        {
            get
            {
                // This is the back-pay personal amount, which pairs with ninviprice.
                return Items["nPatchinviprice"];
            }
        }
        /// <summary>
        /// 补差的单位缴费额 for nPatchcorpprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorpprice
        {
            get
            {
                // This is the back-pay employer amount, which pairs with ncorpprice.
                return Items["nPatchcorpprice"];
            }
        }
        /// <summary>
        /// 补差的单位抽出额 for nPatchcorppullprice
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchcorppullprice
        {
            get
            {
                // This is the back-pay drawn-out amount, which pairs with ncorppullprice.
                return Items["nPatchcorppullprice"];
            }
        }
        /// <summary>
        /// 备注 for vmemo
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vmemo
        {
            get
            {
                return Items["vmemo"];
            }
        }
        /// <summary>
        /// ??? for hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get
            {
                return Items["hrts"];
            }
        }
        /// <summary>
        /// ??? for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                return Items["iRecordID"];
            }
        }
        /// <summary>
        /// ??? for blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get
            {
                return Items["blastflag"];
            }
        }
        /// <summary>
        /// ??? for vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }
        /// <summary>
        /// ??? for nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }
        /// <summary>
        /// 增减资金 for nFund
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nFund
        {
            get
            {
                // This is the increase or decrease in fund.
                return Items["nFund"];
            }
        }
        /// <summary>
        /// 补差增减金额 for nPatchFund
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPatchFund
        {
            get
            {
                // This is the back-pay increase or decrease, which pairs with nFund.
                return Items["nPatchFund"];
            }
        }

    }
}
