using System.Collections.Generic;

namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
    /// <summary>
    /// Powers of two so roles can be combined as bit flags, e.g. Principal and Self gives 17. Note
    /// DirectJunior is 32 and Homopolarity is 8, out of declaration order.
    /// </summary>
    public enum RoleType
    {
        //负责人
        Principal = 1,

        //间接上级
        IndirectSuperior = 2,

        /// <summary>
        /// Value 4, unlike DirectnessSuperior, which is 2 in the other enums.
        /// </summary>
        DirectSuperior = 4,

        //直接下级
        DirectJunior=32,

        //同事
        Homopolarity = 8,

        //自己
        Self=16,

        /// <summary>
        /// 总分查看方（汇总看分细节）
        /// </summary>
        TotalScoreViewer=64,
    }

    /// <summary>
    /// Also bit values, so No and Yes can be OR-ed with other levels. No attribute marks them as
    /// flags, so ToString prints combined values as numbers.
    /// </summary>
    public enum PopedomValue
    {
        No = 1,
        MoveCheck = 2,
        Self = 4,
        Yes = 8
    }

    /// <summary>
    /// Implicit values start at 0, so reordering members changes any stored numbers.
    /// </summary>
    public enum PopedomModules
    {
        /// <summary>
        /// 被评人选择模块
        /// </summary>
        TableAssign,

        /// <summary>
        /// 评估结果录入模块
        /// </summary>
        PerformanceAppraise,

        /// <summary>
        /// 评估结果查看模块
        /// </summary>
        PerformanceResult,

        /// <summary>
        /// 绩效结果反馈
        /// </summary>
        PerformanceFeedback
	}

    /// <summary>
    /// Numbered implicitly from 0, so PerformanceTableData is the default value.
    /// </summary>
    public enum AccessDataType
    {
        /// <summary>
        /// 绩效考核表数据
        /// </summary>
        PerformanceTableData,
        
        /// <summary>
        /// 评核方数据
        /// </summary>
        AppraiserData,
        
        /// <summary>
        /// 被评核方数据
        /// </summary>
        QuizzeeData
    }
    /// <summary>
    /// 指标的访问权限级别
    /// </summary>
    public enum TableAssignAccessLevel
    {
        /// <summary>
        /// 新增
        /// </summary>
        Add,

        /// <summary>
        /// 修改
        /// </summary>
        Modify,

        /// <summary>
        /// 删除
        /// </summary>
        Delete,

        /// <summary>
        /// 发布
        /// </summary>
        publish,

        /// <summary>
        /// 读取
        /// </summary>
        Read
    }
    /// <summary>
    /// 评估内容的访问权限级别
    /// </summary>
    public enum AppraiseAccessLevel
    {
        /// <summary>
        /// 新增
        /// </summary>
        Add,

        /// <summary>
        /// 修改
        /// </summary>
        Modify,

        /// <summary>
        /// 删除
        /// </summary>
        Delete,

        /// <summary>
        /// 提交
        /// </summary>
        Submit,

        /// <summary>
        /// 读取
        /// </summary>
        Read
    }
    /// <summary>
    /// 结果反馈的访问权限级别
    /// </summary>
    public enum FeedBackAccessLevel
    {
        /// <summary>
        /// 新增
        /// </summary>
        Add,

        /// <summary>
        /// 修改
        /// </summary>
        Modify,

        /// <summary>
        /// 删除
        /// </summary>
        Delete,

        /// <summary>
        /// 提交
        /// </summary>
        Submit,

        /// <summary>
        /// 读取
        /// </summary>
        Read
    }

    /// <summary>
    /// Members are implicit from 0 and are not bit values, so levels cannot be combined.
    /// </summary>
    public enum ResultAccessLevel
    {
        /// <summary>
        /// 汇总
        /// </summary>
        collect,

        /// <summary>
        /// 列表
        /// </summary>
        List,

        /// <summary>
        /// 查看得分细节
        /// </summary>
        Check,

        /// <summary>
        /// 修改
        /// </summary>
        Modify,

        /// <summary>
        /// 读取
        /// </summary>
        Read

    }
}
