using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 出入库对象接口
    /// 
    /// 名称：IArrivalBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 此类里主要是到货单的方法，该方法具体含义参照到货单BO类
    /// </summary>
    public interface IArrivalBO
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
        /// 新增一物料明细行
        /// </summary>
        /// <param name="data">当前单据数据集</param>
        void AddDetail(DataSet data);

        /// <summary>
        /// 删除一行明细
        /// </summary>
        /// <param name="data">单据数据</param>
        /// <param name="index">行号</param>
        void RomoveDetail(DataSet data, int index);

        /// <summary>
        /// 删除整张单据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errState"></param>
        void Delete(DataSet data, UFBizException errState);

        /// <summary>
        /// 保存 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errState"></param>
        void Save(DataSet data, UFBizException errState);

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errState"></param>
        void Close(DataSet data, UFBizException errState);

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errState"></param>
        void Open(DataSet data, UFBizException errState);

        /// <summary>
        /// 关闭检查
        /// </summary>
        /// <param name="data"></param>
        void CloseCheck(DataSet data);

        /// <summary>
        /// 批量关闭采购入库单
        /// </summary>
        /// <param name="args"></param>
        void BatchClose(CloseArgs[] args);

        /// <summary>
        /// 批量重开采购入库单
        /// </summary>
        /// <param name="args"></param>
        void BatchOpen(CloseArgs[] args);

        /// <summary>
        /// 关闭后数量检查,为委外入库单新加的方法
        /// </summary>
        /// <param name="args"></param>
        /// <param name="showSumType"></param>
        void CloseCheck(CloseArgs[] args,bool showSumType);

        /// <summary>
        /// 批量关闭委外出入库单,为委外入库单新加的方法
        /// </summary>
        /// <param name="args"></param>
        void BatchCloseVoucher(CloseArgs[] args);

        /// <summary>
        /// 批量重开委外出入库单,为委外入库单新加的方法
        /// </summary>
        /// <param name="args"></param>
        void BatchOpenVoucher(CloseArgs[] args);
    }
}
