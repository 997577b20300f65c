using System.Data;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 名称：IEditBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 此类主要是单据的编辑接口，供实现类使用。
    /// </summary>
    public interface IEditBO
    {
        /// <summary>
        /// 新增一张单据，并将单据默认值返回
        /// </summary>
        /// <returns>返回一张单据的默认值对象</returns>
        DataSet Create();

        /// <summary>
        /// 是否可以修改
        /// </summary>
        /// <param name="data">单据数据集</param>
        /// <returns>如果可以修改为true,否则返回false</returns>
        bool CanModify(DataSet data);
        
        /// <summary>
        /// 删除整张单据
        /// </summary>
        /// <param name="data"></param>
        void Delete(DataSet data);
        
        /// <summary>
        /// 新增一物料明细行
        /// </summary>
        /// <param name="data">当前单据数据集</param>
        void AddDetail(DataSet data);
        
        /// <summary>
        /// 删除一行明细
        /// </summary>
        /// <param name="data">单据数据</param>
        /// <param name="index">行号</param>
        void RomoveDetail(DataSet data,int index);
        
        /// <summary>
        /// 保存 
        /// </summary>
        /// <param name="data"></param>
        void Save(DataSet data);
    }
}
