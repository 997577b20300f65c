/*
 * Declares reading enumeration data by table name and saving a field value into a named table.
 */
using System.Data;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 枚举型基础数据业务对象接口
    /// 
    /// 名称：IEnumBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 此类主要用于枚举档案的相关接口，供实现类使用。
    /// </summary>
    public interface IEnumBO
    {
        DataSet GetEnumData(string enumTablename);

        void SaveArcToDB(string tablename, string fieldvalue);
    }
}
