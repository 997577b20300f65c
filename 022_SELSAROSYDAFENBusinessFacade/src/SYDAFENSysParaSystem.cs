namespace SELSARO.SYDAFEN.BusinessFacade
{
    using SELSARO.SYDAFEN.BusinessRules;

    /// <summary>
    /// Read-only facade over SYDAFENSysPara; every property passes straight through, so values reflect
    /// whatever that object loaded for the connection string given at construction.
    /// </summary>
    public class SYDAFENSysParaSystem : SystemBase
    {
        /// <summary>
        /// Not referenced by any member shown here.
        /// </summary>
        public const string Flag_NoDefineFirmField = "no";
        private SYDAFENSysPara sysPara;

        public SYDAFENSysParaSystem( string AccConnStr ) : base( AccConnStr )
        {
            // Built once per facade instance, so all properties below read the same underlying
            // settings object.
            sysPara = new SYDAFENSysPara( GetAccConnStr() );
        }

        #region 属性

        /// <summary>
        /// 每页行数
        /// </summary>
        public int LineNumPerPage
        {
            get
            {
                return sysPara.LineNumPerPage;
            }
        }

        /// <summary>
        /// 公司代码长度，可以通过 计算出机构层次
        /// </summary>
        public int FirmCodeLen
        {
            get
            {
                return sysPara.FirmCodeLen;
            }
        }

        /// <summary>
        /// 动态表页数据量最大值
        /// </summary>
        public int MaxAnalyseFirmNum
        {
            get
            {
                return sysPara.MaxAnalyseFirmNum;
            }
        }

        /// <summary>
        /// 任务内公司数最大值
        /// </summary>
        public int MaxFirmNum
        {
            get
            {
                return sysPara.MaxFirmNum;
            }
        }
        #endregion
    }
}
