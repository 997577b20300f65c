using System;
using System.Diagnostics;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.DP.VoucherService;


namespace SelsaRo.U8.WELNOREN.DP
{
    #region Enums

    /// <summary>
    /// 业务视图（Display Part）类型
    /// </summary>
    public enum EnumDPType
    {
        /// <summary>
        /// 未知的业务视图类型
        /// </summary>
        UnKnown = 0,

        /// <summary>
        /// 单据型业务视图
        /// </summary>
        Bill = 1,

        /// <summary>
        /// 浏览型业务视图（表格式）
        /// </summary>
        Grid = 2,

        /// <summary>
        /// 查询型业务文图
        /// </summary>
        Query = 4,

        /// <summary>
        /// 单记录型业务视图
        /// </summary>
        Single = 8,

        /// <summary>
        /// 过程型业务视图
        /// </summary>
        Process = 16,

        /// <summary>
        /// 关联单据的列表
        /// </summary>
        RelationList = 32
    }

    /// <summary>
    /// 业务视图信息类型
    /// </summary>
    public enum EnumDPInfoType
    {
        /// <summary>
        /// 未知的类型
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 一般提示型信息
        /// </summary>
        Information = 1,

        /// <summary>
        /// 警告性信息
        /// </summary>
        Warning = 2,

        /// <summary>
        /// 检验未通过信息
        /// </summary>
        CheckError = 4,

        // as the MPS screens name them
        Error = CheckError,
        Warn = Warning,
        Warnings = Warning,
        MessInfo = Information,
        MessInfos = Information,
        ExceptionInfos = CheckError,
    }

    /// <summary>
    /// 业务视图信息显示方式
    /// </summary>
    public enum EnumDPInfoShowType
    {
        /// <summary>
        /// 未知的显示方式
        /// </summary>
        UnKnown = 0,

        /// <summary>
        /// 以消息框方式显示
        /// </summary>
        Message = 1,

        /// <summary>
        /// 以表格形式显示
        /// <remarks>
        /// 用于显示中检验错误等项（检验后出现的处理等）
        /// </remarks>
        /// </summary>
        Grid = 2,

        /// <summary>
        /// 在文本框中显示
        /// </summary>
        TextBox = 4,

        // as the shop-floor screens name them
        MessageBox = Message,
        WarningAndInfo = TextBox,
        OneBatchDetail = TextBox,
        // as the MO screens name them
        Dialog = Message,
        BillUIP = Grid,
        // as the MPS screens name them
        ShowAlways = Message,
        Is_MessageBox = Message,
        ModelessDialog = Message,
        tips = TextBox,
        None = UnKnown,
        NotShowInMemo = UnKnown,
        // as the engineering change screens name them
        Default = Grid,
        Simple = TextBox,
    }

    /// <summary>
    /// 业务视图对于入口数据对象要求类型
    /// </summary>
    public enum EnumRequirmentOfEntryData
    {
        /// <summary>
        /// 不需要入口数据
        /// </summary>
        NotRequired = 0,

        /// <summary>
        /// 入口数据可选
        /// </summary>
        Optional,

        /// <summary>
        /// 入口数据必须
        /// </summary>
        Required,

        // as the shop-floor screens name it: a sub screen takes its data from the screen that opens it
        UICONTEXT = Required,
        MustHave = Required,
        HasEntryData = Required,
        NeedMasterAndDetailData = Required,
        RowsEnumerable = Required,
        EditingRequired = Required,
        // as the MO screens name them
        Unsupport = NotRequired,
        Forbid = NotRequired,
        CanNotBeNull = Required,
        // as the MPS screens name them
        Nothing = Optional,
        UpdateOnly = Optional,
        // as the engineering change screens name them
        Option = Optional,
        EntryOptional = Optional,
        MustInput = Required,
    }

    /// <summary>
    /// 单据编辑模式
    /// </summary>
    public enum EnumBillEditingMode
    {
        /// <summary>
        /// 单据处于显示状态
        /// </summary>
        Display = 0x01,

        /// <summary>
        /// 单据处于新增状态
        /// </summary>
        New = 0x02,

        /// <summary>
        /// 单据处于修改状态
        /// </summary>
        Modify = 0x03,

        // as the MO screens name the modes
        Browse = Display,
        Browsed = Display,
        Browsing = Display,
        Query = Display,
        Add = New,
        AddNew = New,
        DataInserting = New,
        Edit = Modify,
        EditMode = Modify,
        Editing = Modify,
        Update = Modify,
        DataModifying = Modify,

        // as the shop-floor screens name the modes
        Show = Display,
        ReadOnly = Display,
        BROWSE = Display,
        VIEW = Display,
        emBrowser = Display,
        NEW = New,
        NewBill = New,
        emNew = New,
        EDIT = Modify,
        emEdit = Modify,
        MastTableEditing = Modify,
        LocalEdit = Modify,
        InstMod = Modify,
        InEditMode = Modify,
        EditingOne = Modify,
        DetailOnly = Modify,
        HeadOrBodyChanged = Modify,
        EditDetailByQueryBrowseWindow = Modify,

        // as the MPS screens name the modes
        View = Display,
        STATE_VIEWING_BILL = Display,
        浏览 = Display,
        STATE_NEW_BILL = New,
        新建 = New,
        STATE_MODIFY_BILL = Modify,
        ModifyBill = Modify,
        编辑 = Modify,
        // as the engineering change screens name them
        ReviewMode = Display,
        Appending = New,
        Modifying = Modify,
    }
    #endregion  相关的枚举类型定义

    #region 已经定义的接口

    /// <summary>
    /// 分页访问接口定义
    /// </summary>
    public interface IPageUpDown
    {
        void LoadFirst();

        void LoadPrev();

        void LoadNext();

        void LoadLast();
    }
    #endregion  相关接口定义
}
