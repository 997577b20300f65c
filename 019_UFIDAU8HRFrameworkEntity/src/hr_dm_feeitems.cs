using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_dm_feeitems ManagedClass
    /// </summary>
    public class hr_dm_feeitems : EntityManaged
    {
        /// <summary>
        /// ID for LocalID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem LocalID
        {
            get
            {
                // This key is "LocalID" and differs from "LocaleID" in HR_BD_QueryBusType. Each
                // must match its own column.
                return Items["LocalID"];
            }
        }
        /// <summary>
        /// 费用项目编码 for feecode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem feecode
        {
            get
            {
                // The fee code is read from the lower-case key "feecode", while the name key is
                // "feeName".
                return Items["feecode"];
            }
        }
        /// <summary>
        /// 费用项目名称 for feeName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem feeName
        {
            get
            {
                return Items["feeName"];
            }
        }
        /// <summary>
        /// ??? for FeeQuantity
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem FeeQuantity
        {
            get
            {
                // The quantity key starts with a capital letter, "FeeQuantity", unlike "feeRate".
                // Keys are case-exact.
                return Items["FeeQuantity"];
            }
        }
        /// <summary>
        /// ??? for feeRate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem feeRate
        {
            get
            {
                // The rate value sits in "feeRate", and its display name sits in "feeRateName"
                // further down.
                return Items["feeRate"];
            }
        }
        /// <summary>
        /// ??? for IsPrefab
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem IsPrefab
        {
            get
            {
                // This is a preset flag. It, along with IsShare, IsDisplay and IsCalculate, is
                // read as a separate column.
                return Items["IsPrefab"];
            }
        }
        /// <summary>
        /// 可共享 for IsShare
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem IsShare
        {
            get
            {
                return Items["IsShare"];
            }
        }
        /// <summary>
        /// ??? for IsDisplay
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem IsDisplay
        {
            get
            {
                return Items["IsDisplay"];
            }
        }
        /// <summary>
        /// 时间戳 for hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get
            {
                // This is the shared timestamp column.
                return Items["hrts"];
            }
        }
        /// <summary>
        /// ??? for feeRateName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem feeRateName
        {
            get
            {
                // This column holds the name shown for the rate, kept apart from the rate value.
                return Items["feeRateName"];
            }
        }
        /// <summary>
        /// ??? for feeQuantityName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem feeQuantityName
        {
            get
            {
                // This column holds the name shown for the quantity, kept apart from
                // "FeeQuantity".
                return Items["feeQuantityName"];
            }
        }
        /// <summary>
        /// 可以计算 for IsCalculate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem IsCalculate
        {
            get
            {
                // This flag marks whether the item takes part in calculation.
                return Items["IsCalculate"];
            }
        }
        /// <summary>
        /// 序号 for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                // These sequence and status columns match the pattern used by the other record
                // classes.
                return Items["iRecordID"];
            }
        }
        /// <summary>
        /// 更新标志 for blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get
            {
                return Items["blastflag"];
            }
        }
        /// <summary>
        /// 字符状态1 for vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }
        /// <summary>
        /// 数字状态2 for nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }

    }
}
