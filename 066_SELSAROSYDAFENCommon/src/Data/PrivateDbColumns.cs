using System.Collections.Generic;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary> 列定义 </summary>
    internal class PrivateDbColumns{
        /// <summary> 私有库注册号 </summary>
        internal static Dictionary<string, int> DbRegisterIDs;
        /// <summary> 数据库-注册号对照关系 </summary>
        internal static Dictionary<string, int> DbNameRegisterIDs;
    }
}
