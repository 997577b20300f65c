/*
 * Supplies a small set of document-state conditions for one document type. Only the audit and
 * workflow operations add a condition, and each of them is limited to version 1. There are no
 * closer or draft checks.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 《FCL运杂费 过滤字符串 基类》
    /// </summary>
    public class FareFilterString : FilterStringBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public FareFilterString(LoginService login) : base(login) { }


        #region 重载基类方法

        ///<summary>
        ///当业务逻辑类据 获取不同数据有有不同的所有权权限 都重载本方法
        ///如 [CreateFS] 
        ///</summary>
        ///<returns></returns>
        public override object CreateFS()
        {
            // The new instance shares the login but starts with the default OperationType.
            FareFilterString filterString = new FareFilterString(login);
            return filterString;

        }

        ///<summary>
        ///《FCL运杂费 》
        ///</summary>
        ///<returns></returns>
        public override string GetObjectID()
        {
            // ID used by the base GetAuthString when it asks DataAuthManager for the permission
            // condition.
            return "EX29";
        }

        ///<summary>
        ///获取业务控制类型〖状态控制〗
        ///</summary>
        ///<returns></returns>
        public override string GetBizOperationString(bool bHeader)
        {
            string strBizOptionString = string.Empty;
            switch (this.OperationType)
            {
                // An empty string here means the later empty check skips the parentheses and
                // nothing is appended.
                case UFBizOperationTypeEnum.ubot_Operation_Conspire:                                       //合谋
                    strBizOptionString = "";
                    break;
                case UFBizOperationTypeEnum.Audit:                                               //审核
                    // Audit takes non-workflow rows whose verify state is not 2. UnAudit below
                    // takes those whose verify state is not 0.
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 2) and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.UnAudit:                                          //弃审
                    strBizOptionString = "(isnull(iswfcontrolled,0) = 0 and isnull(iverifystate , 0) <> 0) and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Approve:                                          //审批
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and (isnull(iflowstate,0) = 0 or isnull(ireturncount,0) > 0) and iversion = 1";
                    break;
                case UFBizOperationTypeEnum.ubot_Operation_Watching:                                         //审批中
                    strBizOptionString = "isnull(iswfcontrolled , 0) = 1 and isnull(iflowstate,0) <> 0 and iversion = 1";
                    break;
                // Close and Open add no condition for this type.
                case UFBizOperationTypeEnum.Close:                                            //行关闭
                    break;
                case UFBizOperationTypeEnum.Open://行关闭取消
                    break;
            }

            if (string.Empty != strBizOptionString)
            {
                strBizOptionString = "(" + strBizOptionString + ")";
            }
            return strBizOptionString;
        }


        #endregion






    }
}
