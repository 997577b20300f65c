using System;
using System.Runtime.InteropServices;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs;

namespace SelsaRo.U8.BO.UIP
{
    #region 接口定义
    /// <summary>
    /// ICOM接口定义
    /// </summary>
    [Guid("7F317B6E-9A4A-470d-91A9-940E493F81CF")]//此处的GUID不应该改变
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBO02000
    {
        #region BO02000
        /// <summary>
        /// 设置条件的值
        /// </summary>
        /// <param name="value">GUID+key+fieldName+value</param>
        /// <returns>值</returns>
        [DispId(0)]
        String SetConditionValue(string value);

        /// <summary>
        /// 获取当前选中的版本的生效日期
        /// </summary>
        /// <returns>当前选中的版本的生效日期</returns>
        [DispId(1)]
        DateTime GetVersiontEffDate();

        /// <summary>
        /// 获取表头的XML
        /// </summary>
        /// <returns>表头的XML</returns>
        [DispId(2)]
        string GetHeadXML();

        /// <summary>
        /// 获取树的XML
        /// </summary>
        /// <returns>树的XML</returns>
        [DispId(3)]
        string GetTreeViewXML();

        /// <summary>
        /// 获取表体内存的对象的XML
        /// </summary>
        /// <returns>内存的XML</returns>
        [DispId(4)]
        string GetDetailXML();

        /// <summary>
        /// 获取子件的分录信息XML
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="orderby">排序字段</param>
        /// <returns>分录信息的XML数据</returns>
        [DispId(5)]
        string GetComponentSubXML(int row,string orderby);
        /// <summary>
        /// DispIds number the members in order for late-bound COM callers; changing or reusing an
        /// id breaks clients that call by id.
        /// </summary>
        [DispId(6)]
        bool LoadData(string value);
        #endregion
    }
    #endregion

    #region 批量用的接口
    /// <summary>
    /// BOM批量处理的功能接口，提供需要处理的BOM并收集处理的结果。
    /// </summary>
    internal interface IBomBatchProcess
    {
        /// <summary>
        /// 得到需要处理的BOM的ID进行返回
        /// </summary>
        int[] SelectedBom
        {
            // Ids of the BOMs chosen for batch work; callers treat each id as one unit to process.
            get;
        }
        /// <summary>
        /// 向最终的处理列表当中插入处理的结果
        /// </summary>
        /// <param name="aResult">当前需要进行处理插入的结果</param>
        /// <param name="aProcessDesc">处理过程的一个描述， 也就是当前的BOM行正在进
        /// 行的操作过程的一个描述。</param>
        void PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc);
        /// <summary>
        /// 把结果进行处理之前准备的工作
        /// </summary>
        /// <param name="aResult">用来保存执行的结果</param>
        void PrepareOutPutResult(BatchProcessResult aResult);
    }
    #endregion

}
