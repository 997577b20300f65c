/*
 * Maps a data-accessor type string to a new IDataAccessor. "bizdae" and "sqlquery", matched
 * case-insensitively after trimming, pick the two built-in accessors. Any other string is treated
 * as a type name and instantiated by reflection. Blank input returns null.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.DataAccess.BizDAE;
using UFIDA.U8.UAP.UI.Runtime.List.DataAccess.SQLQuery;

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess
{
    /// <summary>
    /// 数据访问对象的工厂类
    /// </summary>
    public class DataAccessorFactory
    {
        /// <summary>
        /// 创建一个IDataAccessor对象
        /// </summary>
        /// <param name="type">DataAccessor的类型全名。</param>
        /// <returns></returns>
        public static IDataAccessor CreateInstance(string type)
        {
            if (type == null || type.Trim() == "") return null;

            IDataAccessor dataAccessor = null;
            if (type.Trim().ToLower() == "bizdae")
            {
                dataAccessor = new BizDAEDAC();

            }
            else if (type.Trim().ToLower() == "sqlquery")
            {
                dataAccessor = new SQLQueryDAC();
            }
            else
            {
                // The untrimmed name is used here. The type needs a public parameterless
                // constructor and must implement IDataAccessor, or the cast throws
                // InvalidCastException.
                Type t = Type.GetType(type);
                dataAccessor = (IDataAccessor)Activator.CreateInstance(t);
            }

            return dataAccessor;
        }
    }
}
