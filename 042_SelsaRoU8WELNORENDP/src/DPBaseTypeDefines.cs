using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.Framework.BizBase;
using System.Collections;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using System.Data.Common;
using SelsaRo.U8.Framework.ContextSrv;


namespace SelsaRo.U8.WELNOREN.DP
{
    #region 公共接口定义

    /// <summary>
    /// Clears cached reference data, either all of it or only for one reference object type.
    /// </summary>
    public interface IReferenceObjectUIP
    {
        /// <summary>
        /// 清空参照信息
        /// </summary>
        void Clear();

        /// <summary>
        /// 清空某种参照的信息
        /// </summary>
        void Clear(Type referenceObjectType);
    }

    /// <summary>
    /// 业务档案的接口
    /// </summary>
    public interface IBizArchive
    {
        /// <summary>
        /// 编辑单据
        /// </summary>
        void Edit();

        /// <summary>
        /// 删除指定的浏览行
        /// </summary>
        void Delete(int row);

        /// <summary>
        /// 保存当前所做的操作，如果返回结果为-1表示保存失败
        /// </summary>
        int Save();

        /// <summary>
        /// 撤销当前的编辑
        /// </summary>
        void Undo();

        /// <summary>
        /// 装载业务所需的数据
        /// </summary>
        DataSet LoadData();

        /// <summary>
        /// 获取指定的显示栏数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        string GetGridProperty(int row, string propertyName);

        /// <summary>
        /// 设置指定的显示栏数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyName"></param>
        /// <param name="data"></param>
        void SetGridProperty(int row, string propertyName, string data);

        /// <summary>
        /// 浏览型数据的记录总行数
        /// </summary>
        int DataCount { get;} 	     
    }

    /// <summary>
    /// 单据档案的接口
    /// </summary>
    public interface IBill
    {
        /// <summary>
        /// 单据头数据
        /// </summary>
        string HeadXml { get;}

        /// <summary>
        /// 单据体数据
        /// 因为单据体可能是结构化的，暂时简化处理。
        /// </summary>
        string DetailXml { get;}

        /// <summary>
        /// 获取指定的单据头数据
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        string GetHeadProperty(string propertyName);

        /// <summary>
        /// 设置指定的单据头数据
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="data"></param>
        void SetHeadProperty(string propertyName, string data);

        /// <summary>
        /// 获取指定的单据体数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        string GetDetailProperty(int row, string propertyName);

        /// <summary>
        /// 设置指定的单据体数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="propertyName"></param>
        /// <param name="data"></param>
        void SetDetailProperty(int row, string propertyName, string data);

        /// <summary>
        /// 单据体的记录总行数
        /// </summary>
        int DetailCount { get; }
    }

    /// <summary>
    /// 单据型档案的Command对象
    /// </summary>
    public interface IBillCommand
    {
        /// <summary>
        /// 新增单据
        /// </summary>
        void New();

        /// <summary>
        /// 修改单据
        /// </summary>
        void Edit();

        /// <summary>
        /// 删除单据
        /// </summary>
        void Delete();

        /// <summary>
        /// 删除单据体指定行
        /// </summary>
        /// <param name="row"></param>
        void DeleteDetail(int row);

        /// <summary>
        /// 保存单据,如果返回结果为-1表示保存失败
        /// </summary>
        int Save();

        /// <summary>
        /// 撤消
        /// </summary>
        void Undo();

        /// <summary>
        /// 单据的数据装载器
        /// </summary>
        IDataLoad DataLoader { get; }
    }

    /// <summary>
    /// 带过滤条件的业务档案
    /// </summary>
    public interface IBillQuery:IBizArchive
    {
        /// <summary>
        /// 设置给定数据名称的过滤数据
        /// </summary>
        void SetQueryData(string dataName, string data);

        /// <summary>
        /// 获取给定数据名称的过滤数据
        /// </summary>
        /// <param name="dataName"></param>
        string GetQueryData(string dataName);
    }

    /// <summary>
    /// 业务档案的数据排序接口
    /// </summary>
    public interface IDPDataSort
    {
        /// <summary>
        /// Sort property names and sort orders are paired by index, so both arrays should have the
        /// same length.
        /// </summary>
        void SetSortCondition(string[] sortDetailProperties, string[] sortOrderes);

        /// <summary>
        /// This overload adds property types, also paired by index with the property names.
        /// </summary>
        void SetSortCondition(string[] sortDetailProperties, string[] propertyTypes, string[] sortOrderes);

        void DataSort();

        /// <summary>
        /// Applies an order already computed elsewhere, given as the sorted key values.
        /// </summary>
        void SetDataSort(string[] sortedKeyValues);

        void RestoreOriginalSort();

        /// <summary>
        /// Converts a displayed row number to the business data row number after sorting.
        /// </summary>
        int GetBizRowNo(int row);
    }

    /// <summary>
    /// 单据数据装载接口
    /// </summary>
    public interface IDataLoad
    {
        /// <summary>
        /// 设置/获取当前打开的单据
        /// </summary>
        object CurrentId
        {
            // Typed as object so either numeric or string ids can identify the current bill.
            set;
            get;
        }

        /// <summary>
        /// Loads the bill identified by Id; the parameter is an object for the same reason as
        /// CurrentId.
        /// </summary>
        void LoadById(object Id);
    }

    /// <summary>
    /// 关联单据列表显示的接口
    /// </summary>
    public interface IRelationList
    {
        /// <summary>
        /// 设置关联单据上级名称
        /// </summary>
        /// <param name="voucherName"></param>
        void SetUpriverVoucher(string voucherName);

        /// <summary>
        /// 设置关联单据的查询条件
        /// </summary>
        void SetFilterData(string dataName, string data);

        /// <summary>
        /// 获取关联单据的查询条件
        /// </summary>
        string GetFilterData(string dataName);

        /// <summary>
        /// 关联单据的编号，格式"Voucher in (id1,id2,...)"
        /// </summary>
        string ListXml { get;}

        /// <summary>
        /// 装载查询出来的数据
        /// </summary>
        void LoadListData();
    }

    /// <summary>
    /// 批量被链接的DP接口
    /// </summary>
    public interface IBatchLinkedDP
    {
        /// <summary>
        /// 获取用户要操作的实际单据DP
        /// </summary>
        /// <param name="linkUIPtype"></param>
        /// <returns></returns>
        DPObject GetLinkedBillDP(string linkUIPtype);
    }

    /// <summary>
    /// 入口接口
    /// 如果要求用户输入添入口数据，只需使档案实体类支持该接口。
    /// </summary>
    public interface IEntry
    {
        /// <summary>
        /// 输入入口数据
        /// </summary>
        /// <param name="entryType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        object EntryData(string entryType, object param);

        /// <summary>
        /// 设置添入口数据
        /// </summary>
        /// <param name="data"></param>
        void InitEntryData(object data);

        /// <summary>
        /// 验证入口数据和关闭
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isOk"></param>
        /// <returns></returns>
        bool QueryClose(bool isOk, out object data);

        /// <summary>
        /// 设置入口数据
        /// </summary>
        /// <param name="data"></param>
        void GetEntryReturnData(object data);

        /// <summary>
        /// 声明入口数据是否是必须的
        /// </summary>
        EnumRequirmentOfEntryData IsEntryDataRequired { get; }
    }

    /// <summary>
    /// 类似甘特图的业务档案接口
    /// </summary>
    public interface IGant
    {
        /// <summary>
        /// 获取类似甘特图的图形数据
        /// </summary>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        DataSet GetGantData(string angleType, string sortType);
    }

    /// <summary>
    /// 业务档案提示信息获取接口
    /// </summary>
    public interface IDPInfoGetter
    {
        /// <summary>
        /// 获取指定类型的提示信息
        /// </summary>
        /// <param name="infoType">提示信息的类型</param>
        /// <param name="infoTitle">传回表格的标题</param>
        /// <returns></returns>
        WELNORENInfoObjectCollection GetDPInfos(EnumDPInfoType infoType, out CResource infoTitle);
        /// <summary>
        /// 获取指定类型信息提示方式
        /// </summary>
        /// <param name="infoType"></param>
        /// <returns></returns>
        EnumDPInfoShowType GetInfoShowType(EnumDPInfoType infoType);
    }

    /// <summary>
    /// 业务档案的业务过程处理接口
    /// </summary>
    public interface IBizProcess
    {
        /// <summary>
        /// 设置业务过程的数据
        /// </summary>
        void SetData(string dataName, string data);

        /// <summary>
        /// 获取业务过程执行数据
        /// </summary>
        /// <param name="dataName"></param>
        /// <returns></returns>
        string GetData(string dataName);

        /// <summary>
        /// 执行业务
        /// </summary>
        void Process();
    }

    /// <summary>
    /// 库存查询接口。
    /// </summary>
    public interface IQueryInventory
    {
        /// <summary>
        /// 获取被查询对象属性值。
        /// </summary>
        /// <param name="code">存货编码券。</param>
        /// <param name="properties">属性名称数组。</param>
        /// <returns></returns>
        Hashtable GetProperties(string code, string[]properties);

        /// <summary>
        /// 获取被查询对象属性值。(根据存货辅助档案编码)
        /// </summary>
        /// <param name="addCode">存货辅助编码券。</param>
        /// <param name="properties">属性名称数组。</param>
        /// <returns></returns>
        Hashtable GetPropertiesByAddCode(string addCode, string[] properties);

        /// <summary>
        /// 获取用户自定义项参照名称。
        /// </summary>
        /// <param name="idValuePairs">自定义项标志及参照值集合</param>
        /// <returns>返回键值为属性名称，值为对应值。</returns>
        Hashtable GetUserDefineItems(Hashtable idValuePairs);
    }
    #endregion
}
