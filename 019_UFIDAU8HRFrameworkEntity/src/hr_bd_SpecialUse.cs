using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_bd_SpecialUse ManagedClass
    /// </summary>
    public class hr_bd_SpecialUse : EntityManaged
    {
        /// <summary>
        /// 用户1 for vUser1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser1
        {
            get
            {
                // The ten user columns are read by fixed names, from "vUser1" to "vUser10". Each
                // key must match its column.
                return Items["vUser1"];
            }
        }

        /// <summary>
        /// 用户2 for vUser2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser2
        {
            get
            {
                return Items["vUser2"];
            }
        }

        /// <summary>
        /// 用户3 for vUser3
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser3
        {
            get
            {
                return Items["vUser3"];
            }
        }

        /// <summary>
        /// 用户4 for vUser4
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser4
        {
            get
            {
                return Items["vUser4"];
            }
        }

        /// <summary>
        /// 用户5 for vUser5
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser5
        {
            get
            {
                return Items["vUser5"];
            }
        }

        /// <summary>
        /// 用户6 for vUser6
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser6
        {
            get
            {
                return Items["vUser6"];
            }
        }

        /// <summary>
        /// 用户7 for vUser7
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser7
        {
            get
            {
                return Items["vUser7"];
            }
        }

        /// <summary>
        /// 用户8 for vUser8
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser8
        {
            get
            {
                return Items["vUser8"];
            }
        }

        /// <summary>
        /// 用户9 for vUser9
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser9
        {
            get
            {
                return Items["vUser9"];
            }
        }

        /// <summary>
        /// 用户10 for vUser10
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUser10
        {
            get
            {
                // The last user column is "vUser10". There are no more user columns past this one.
                return Items["vUser10"];
            }
        }

    }
}
