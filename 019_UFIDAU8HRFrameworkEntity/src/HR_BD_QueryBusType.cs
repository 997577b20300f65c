using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity{
    /// <summary>
    ///HR_BD_QueryBusType ManagedClass
    /// </summary>
    public class HR_BD_QueryBusType : EntityManaged
    {
        /// <summary>
        /// 查询业务类型 for vBusTypeCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vBusTypeCode
        {
            get
            {
                // The business type code is stored per language, keyed together with LocaleID.
                return Items["vBusTypeCode"];
            }
        }

        /// <summary>
        /// 语言 for LocaleID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem LocaleID
        {
            get
            {
                // This is the language key, which lets one type code have a name in each language.
                return Items["LocaleID"];
            }
        }

        /// <summary>
        /// 查询业务名称 for vBusTypeName
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vBusTypeName
        {
            get
            {
                return Items["vBusTypeName"];
            }
        }

    }
}
