/*
 * Shared constants and static helpers for maintaining master-data archives: incoterms, trade
 * modes, nations, ports and marks. It holds column-name constants, resource keys for validation
 * and system errors, per-archive code character sets and preset-code markers. The helpers turn
 * archive data sets into ADODB recordsets, write values and errors into a TaskResult under fixed
 * keys, and translate between ids and values in two-column lookup tables. Every TaskResult writer
 * removes an existing entry before adding, so a key holds at most one value and repeated calls
 * replace it. The error helpers all store under ErrorSign, so a result carries only the latest
 * error message.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// Only static members and constants, so it is used without creating an instance.
    /// </summary>
    public class ArchivesCommon
    {
        #region 公有 Const
        /// <summary>
        /// The single TaskResult key that all error helpers below write to; storing a new error
        /// drops the previous one.
        /// </summary>
        public const string ErrorSign = "Error";
        
        //以下是业务规则中特别要说明的说明如下：
        public const string ArcIncoterm_IllegalCodeChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
        public const string ArcIncoterm_SysCode = "EX41"; //预置档案最后一个编码

        public const string ArcTradeMode_IllegalCodeChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
        public const string ArcTradeMode_SysCode = "EX42"; //预置档案最后一个编码

        public const string ArcNation_IllegalCodeChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
        public const string ArcNation_SysCode = "EX43"; //预置档案最后一个编码

        public const string ArcPort_IllegalCodeChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
        public const string ArcPort_SysCode = "EX44"; //预置档案最后一个编码
        public const string ArcMark_IllegalCodeChars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
        public const string ArcMark_SysCode = "EX16"; //预置档案最后一个编码


        #region ArcIncoterm
        /// <summary>
        /// Column-name constants used to read archive rows. Several archive kinds share the names
        /// guid and ufts, so equal constants can refer to different tables.
        /// </summary>
        public const string ArcIncoterm_guid = "guid";
        public const string ArcIncoterm_iincotermid = "iincotermid";
        public const string ArcIncoterm_cincotermcode = "cincotermcode";
        public const string ArcIncoterm_iincotermsremarkid = "iincotermsremarkid";
        public const string ArcIncoterm_cincotermsremark = "cincotermsremark";
        public const string ArcIncoterm_istartused = "istartused";
        public const string ArcIncoterm_cstartused = "cstartused";
        public const string ArcIncoterm_idefault = "idefault";
        public const string ArcIncoterm_cdefault = "cdefault";
        public const string ArcIncoterm_iincotermsmemoid = "iincotermsmemoid";
        public const string ArcIncoterm_cincotermsmemo = "cincotermsmemo";
        public const string ArcIncoterm_bprefab = "bprefab";
        public const string ArcIncoterm_ufts = "ufts";
        #endregion

        #region ArcTradeMode
        public const string ArcTradeMode_guid = "guid";
        public const string ArcTradeMode_itmid = "itmid";
        public const string ArcTradeMode_ctmcode = "ctmcode";
        public const string ArcTradeMode_ctmname = "ctmname";
        public const string ArcTradeMode_ibustype = "ibustype";
        public const string ArcTradeMode_cbustype = "cbustype";
        public const string ArcTradeMode_cstcode = "cstcode";
        public const string ArcTradeMode_cstname = "cstname";
        public const string ArcTradeMode_iimbustype = "iimbustype";
        public const string ArcTradeMode_cimbustype = "cimbustype";
        public const string ArcTradeMode_cptcode = "cptcode";
        public const string ArcTradeMode_cptname = "cptname";
        public const string ArcTradeMode_itpmid = "itpmid";
        public const string ArcTradeMode_cprocessmode = "cprocessmode";
        public const string ArcTradeMode_ctmremark = "ctmremark";
        public const string ArcTradeMode_idefault = "idefault";
        public const string ArcTradeMode_cdefault = "cdefault";
        public const string ArcTradeMode_ufts = "ufts";
        #endregion

        #region ArcNation
        public const string ArcNation_guid = "guid";
        public const string ArcNation_inationid = "inationid";
        public const string ArcNation_cnationcode = "cnationcode";
        public const string ArcNation_cnationname = "cnationname";
        public const string ArcNation_cnationenglish = "cnationenglish";
        public const string ArcNation_ufts = "ufts";

        #endregion

        #region ArcPort
        /// <summary>
        /// ArcPort_inationid and ArcPort_cnationname have the same values as the ArcNation
        /// constants, so port rows and nation rows use those column names alike.
        /// </summary>
        public const string ArcPort_guid = "guid";
        public const string ArcPort_iportid = "iportid";
        public const string ArcPort_cportcode = "cportcode";
        public const string ArcPort_cportname = "cportname";
        public const string ArcPort_cportenglish = "cportenglish";
        public const string ArcPort_inationid = "inationid";
        public const string ArcPort_cnationname = "cnationname";
        public const string ArcPort_cdccode = "cdccode";
        public const string ArcPort_cdcname = "cdcname";
        public const string ArcPort_iportattrid = "iportattrid";
        public const string ArcPort_cportattr = "cportattr";
        public const string ArcPort_cportremark = "cportremark";
        public const string ArcPort_ufts = "ufts";
        #endregion
        #endregion
        #region 错误资源
        /// <summary>
        /// Each value is a dotted key made of a fixed prefix and the constant's own name, not
        /// message text; Arc_SysError is the key passed to AddSysException in the system-error
        /// helpers.
        /// </summary>
        public const string Arc_CanNotFindArcInDB = "SelsaRo.U8.EX.Arc_CanNotFindArcInDB"; //更新时未找到记录，可能其它人已将它删除
        public const string Arc_SaveHasError = "SelsaRo.U8.EX.Arc_SaveHasError"; //保存失败
        public const string Arc_SysError = "SelsaRo.U8.EX.Arc_SysError"; //系统异常

        public const string ArcIncoterm_SystemPrefabCanNotDelete = "SelsaRo.U8.EX.ArcIncoterm_SystemPrefabCanNotDelete";  //预置档案不能删/改
        public const string ArcIncoterm_CodeCanNotNull = "SelsaRo.U8.EX.ArcIncoterm_CodeCanNotNull";  //编码不能为空
        public const string ArcIncoterm_CodeTooLong = "SelsaRo.U8.EX.ArcIncoterm_CodeTooLong";  //编码太长
        public const string ArcIncoterm_RemarkTooLong = "SelsaRo.U8.EX.ArcIncoterm_RemarkTooLong"; //简要说明太长
        public const string ArcIncoterm_MemoTooLong = "SelsaRo.U8.EX.ArcIncoterm_MemoTooLong";  //备注说明太长
        public const string ArcIncoterm_CodeHasIllegalChar = "SelsaRo.U8.EX.ArcIncoterm_CodeHasIllegalChar";  //编码含非法字符
        public const string ArcIncoterm_CodeRepeated = "SelsaRo.U8.EX.ArcIncoterm_CodeRepeated";  //编码重复
        public const string ArcIncoterm_CodeRepeatedInDB = "SelsaRo.U8.EX.ArcIncoterm_CodeRepeatedInDB";  //编码在数据中已存在
        public const string ArcIncoterm_CodeHasDeleteInDB = "SelsaRo.U8.EX.ArcIncoterm_CodeHasDeleteInDB"; // 编码在数据库中己经不存在与该贸易术语相关的档案


        /// <summary>
        /// Trade mode, nation and port keys follow the same pattern. Trade mode, nation and port
        /// also have name checks next to the code checks, and nation and port add English-name
        /// length checks.
        /// </summary>
        public const string ArcTradeMode_CodeCanNotNull = "SelsaRo.U8.EX.ArcTradeMode_CodeCanNotNull";  //编码不能为空
        public const string ArcTradeMode_CodeTooLong = "SelsaRo.U8.EX.ArcTradeMode_CodeTooLong";  //编码太长
        public const string ArcTradeMode_CodeHasIllegalChar = "SelsaRo.U8.EX.ArcTradeMode_CodeHasIllegalChar";  //编码含非法字符
        public const string ArcTradeMode_CodeRepeated = "SelsaRo.U8.EX.ArcTradeMode_CodeRepeated";  //编码重复
        public const string ArcTradeMode_CodeRepeatedInDB = "SelsaRo.U8.EX.ArcTradeMode_CodeRepeatedInDB";  //编码在数据中已存在
        public const string ArcTradeMode_NameCanNotNull = "SelsaRo.U8.EX.ArcTradeMode_NameCanNotNull";  //名称不能为空
        public const string ArcTradeMode_NameTooLong = "SelsaRo.U8.EX.ArcTradeMode_NameTooLong";  //名称太长
        public const string ArcTradeMode_NameHasIllegalChar = "SelsaRo.U8.EX.ArcTradeMode_NameHasIllegalChar";  //名称含非法字符
        public const string ArcTradeMode_NameRepeated = "SelsaRo.U8.EX.ArcTradeMode_NameRepeated";  //名称重复
        public const string ArcTradeMode_NameRepeatedInDB = "SelsaRo.U8.EX.ArcTradeMode_NameRepeatedInDB";  //名称在数据中已存在
        public const string ArcTradeMode_STCodeCanNotNull = "SelsaRo.U8.EX.ArcTradeMode_STCodeCanNotNull";  //货主类型编码未输入
        public const string ArcTradeMode_PTCodeCanNotNull = "SelsaRo.U8.EX.ArcTradeMode_PTCodeCanNotNull";  //付款类型类型编码未输入
        public const string ArcTradeMode_CodeHasDeleteInDB = "SelsaRo.U8.EX.ArcTradeMode_CodeHasDeleteInDB"; // 编码在数据库中己经不存在
        public const string ArcTradeMode_RemarkTooLong = "SelsaRo.U8.EX.ArcTradeMode_RemarkTooLong"; //简要说明太长
       
        public const string ArcNation_CodeCanNotNull = "SelsaRo.U8.EX.ArcNation_CodeCanNotNull";  //编码不能为空
        public const string ArcNation_CodeTooLong = "SelsaRo.U8.EX.ArcNation_CodeTooLong";  //编码太长
        public const string ArcNation_CodeHasIllegalChar = "SelsaRo.U8.EX.ArcNation_CodeHasIllegalChar";  //编码含非法字符
        public const string ArcNation_CodeRepeated = "SelsaRo.U8.EX.ArcNation_CodeRepeated";  //编码重复
        public const string ArcNation_CodeRepeatedInDB = "SelsaRo.U8.EX.ArcNation_CodeRepeatedInDB";  //编码在数据中已存在
        public const string ArcNation_NameCanNotNull = "SelsaRo.U8.EX.ArcNation_NameCanNotNull";  //名称不能为空
        public const string ArcNation_NameTooLong = "SelsaRo.U8.EX.ArcNation_NameTooLong";  //名称太长
        public const string ArcNation_NameHasIllegalChar = "SelsaRo.U8.EX.ArcNation_NameHasIllegalChar";  //名称含非法字符
        public const string ArcNation_NameRepeated = "SelsaRo.U8.EX.ArcNation_NameRepeated";  //名称重复
        public const string ArcNation_NameRepeatedInDB = "SelsaRo.U8.EX.ArcNation_NameRepeatedInDB";  //名称在数据中已存在
        public const string ArcNation_CodeHasDeleteInDB = "SelsaRo.U8.EX.ArcNation_CodeHasDeleteInDB"; // 编码在数据库中己经不存在
        public const string ArcNation_ENameTooLong = "SelsaRo.U8.EX.ArcNation_ENameTooLong"; //英文名称太长

        public const string ArcPort_CodeCanNotNull = "SelsaRo.U8.EX.ArcPort_CodeCanNotNull";  //编码不能为空
        public const string ArcPort_CodeTooLong = "SelsaRo.U8.EX.ArcPort_CodeTooLong";  //编码太长
        public const string ArcPort_CodeHasIllegalChar = "SelsaRo.U8.EX.ArcPort_CodeHasIllegalChar";  //编码含非法字符
        public const string ArcPort_CodeRepeated = "SelsaRo.U8.EX.ArcPort_CodeRepeated";  //编码重复
        public const string ArcPort_CodeRepeatedInDB = "SelsaRo.U8.EX.ArcPort_CodeRepeatedInDB";  //编码在数据中已存在
        public const string ArcPort_CodeHasDeleteInDB = "SelsaRo.U8.EX.ArcPort_CodeHasDeleteInDB"; // 编码在数据库中己经不存在
        public const string ArcPort_NameCanNotNull = "SelsaRo.U8.EX.ArcPort_NameCanNotNull";  //名称不能为空
        public const string ArcPort_NameTooLong = "SelsaRo.U8.EX.ArcPort_NameTooLong";  //名称太长
        public const string ArcPort_NameHasIllegalChar = "SelsaRo.U8.EX.ArcPort_NameHasIllegalChar";  //名称含非法字符
        public const string ArcPort_NameRepeated = "SelsaRo.U8.EX.ArcPort_NameRepeated";  //名称重复
        public const string ArcPort_NameRepeatedInDB = "SelsaRo.U8.EX.ArcPort_NameRepeatedInDB";  //名称在数据中已存在
        public const string ArcPort_ENameTooLong = "SelsaRo.U8.EX.ArcPort_ENameTooLong"; //英文名称太长
        public const string ArcPort_RemarkTooLong = "SelsaRo.U8.EX.ArcPort_RemarkTooLong"; //简要说明太长
        public const string ArcPort_PortAttrCanNotNull = "SelsaRo.U8.EX.ArcPort_PortAttrCanNotNull";  //港口属性未选择

        /// <summary>
        /// The mark keys also cover change detection and a missing record, besides the usual code
        /// and remark checks.
        /// </summary>
        public const string ArcMark_CodeCanNotNull = "SelsaRo.U8.EX.ArcMark_CodeCanNotNull";  //编码不能为空
        public const string ArcMark_CodeTooLong = "SelsaRo.U8.EX.ArcMark_CodeTooLong";  //编码太长
        public const string ArcMark_CodeHasIllegalChar = "SelsaRo.U8.EX.ArcMark_CodeHasIllegalChar";  //编码含非法字符
        public const string ArcMark_CodeRepeated = "SelsaRo.U8.EX.ArcMark_CodeRepeated";  //编码重复
        public const string ArcMark_CodeRepeatedInDB = "SelsaRo.U8.EX.ArcMark_CodeRepeatedInDB";  //编码在数据中已存在
        public const string ArcMark_CodeHasDeleteInDB = "SelsaRo.U8.EX.ArcMark_CodeHasDeleteInDB"; // 编码在数据库中己经不存在
        public const string ArcMark_RemarkTooLong = "SelsaRo.U8.EX.ArcMark_RemarkTooLong"; //简要说明太长
        public const string ArcMark_HasChanged = "SelsaRo.U8.EX.ArcMark_HasChanged"; // 唛头档案已被改变
        public const string ArcMark_HasNoThisOne = "SelsaRo.U8.EX.ArcMark_HasNoThisOne"; // 无此档案
        public const string ArcMark_RemarkCanNotNull = "SelsaRo.U8.EX.ArcMark_RemarkCanNotNull";  //简要说明不能为空
        public const string ArcMark_DetailCannotNull = "SelsaRo.U8.EX.ArcMark_DetailCannotNull";  //唛头明细不能为空
        #endregion
        #region 公有静态函数And变量

        /// <summary>
        /// 将指定档案的所有表头存放到一个结果集
        /// </summary>
        /// <param name="mArc"></param>
        /// <returns></returns>
        public static ADODB.Recordset GetRecordSet(ArcIncoterms mArc)
        {
            UFDataSet UFDR = mArc;
            return GetRecordSet(UFDR, "ArcIncoterms");
        }

        /// <summary>
        /// 将指定档案的所有表头存放到一个结果集
        /// </summary>
        /// <param name="mArc"></param>
        /// <returns></returns>
        public static ADODB.Recordset GetRecordSet(ArcTradeMode mArc)
        {
            UFDataSet UFDR = mArc;
            return GetRecordSet(UFDR, "ArcTradeMode");
        }
        /// <summary>
        /// 将指定档案的所有表头存放到一个结果集
        /// </summary>
        /// <param name="mArc"></param>
        /// <returns></returns>
        public static ADODB.Recordset GetRecordSet(ArcNation mArc)
        {
            UFDataSet UFDR = mArc;
            return GetRecordSet(UFDR, "ArcNation");
        }
        /// <summary>
        /// Port version of the typed overloads; it reads the "ArcPort" table of the data set.
        /// </summary>
        public static ADODB.Recordset GetRecordSet(ArcPort mArc)
        {
            UFDataSet UFDR = mArc;
            return GetRecordSet(UFDR, "ArcPort");
        }
        /// <summary>
        /// 从数据集的TableName表中得到其结果集
        /// </summary>
        /// <param name="UFDR"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public static ADODB.Recordset GetRecordSet (UFDataSet UFDR,string TableName )
        {
            // All the work is done by UFVoucherListDisplayConvertor; this overload only forwards
            // the data set and table name.
            return UFVoucherListDisplayConvertor.GetVoucherListRecordSet(UFDR, TableName);
        }
        /// <summary>
        /// 获取服务器端的登录上下文
        /// </summary>
        /// <returns></returns>
        public static LoginService GetLogin()
        {
            // Builds a new LoginService on each call from the static LoginProductContext, so
            // callers don't share one instance.
            return new LoginService(LoginProductContext.ProductContext.calledContext);
        }


        #endregion
        #region 如果使用 ArchivesCommon需要这些 函数

        /// <summary>
        /// Remove-then-add replaces the value: calling it twice with "A" then "B" leaves one entry
        /// holding "B".
        /// </summary>
        public static void AddStringToTaskResult(TaskResult R, string VName, string VValue)
        {
            if (R.Contains(VName))
            {
                R.Remove(VName);
            }
            R.Add(VName, VValue);
        }
        /// <summary>
        /// The same replace rule as AddStringToTaskResult, for a UFBizOperationTypeEnum value.
        /// </summary>
        public static void AddUFBizOperationTypeToTaskResult(TaskResult R, string VName, UFBizOperationTypeEnum VValue)
        {
            if (R.Contains(VName))
            {
                R.Remove(VName);
            }
            R.Add(VName, VValue);
        }
        /// <summary>
        /// Does nothing when the key is absent, so it can be called without checking first.
        /// </summary>
        public static void RemoveItemFromTaskResult(TaskResult R, string VName)
        {
            if (R.Contains(VName))
            {
                R.Remove(VName);
            }
        }
        /// <summary>
        /// Only UE.Message is kept, not the exception object, and it replaces any earlier error
        /// under ErrorSign.
        /// </summary>
        public static void AddErrorToTaskResult(TaskResult R, UFBizException UE)
        {
            if (R.Contains(ErrorSign))
            {
                R.Remove(ErrorSign);
            }
            R.AddError(ErrorSign, UE.Message);
        }
        /// <summary>
        /// 非UFBizLogic类只能用这个
        /// </summary>
        /// <param name="R"></param>
        /// <param name="UE"></param>
        public static void AddErrorToTaskResult2(TaskResult R, UFBizException UE)
        {
            if (R.Contains(ErrorSign))
            {
                R.Remove(ErrorSign);
            }
            R.AddError(ErrorSign, UE.Message);
        }
        /// <summary>
        /// Wraps any exception in a UFBizException with an empty second argument and the
        /// Arc_SysError key, then stores it through AddErrorToTaskResult.
        /// </summary>
        public static void AddSysErrorToTaskResult(TaskResult R, Exception e)
        {
            UFBizException UE = new UFBizException();
            UE.AddSysException(e, "", Arc_SysError);
            ArchivesCommon.AddErrorToTaskResult(R, UE);
        }
        /// <summary>
        /// 非UFBizLogic类只能用这个
        /// </summary>
        /// <param name="R"></param>
        /// <param name="e"></param>
        public static void AddSysErrorToTaskResult2(TaskResult R, Exception e)
        {
            UFBizException UE = new UFBizException();
            UE.AddSysException(e, "", Arc_SysError);
            if (R.Contains(ErrorSign))
            {
                R.Remove(ErrorSign);
            }
            R.AddError(ErrorSign, UE.Message);
        }
        /// <summary>
        /// Column 0 holds the id and column 1 the value; the first matching row wins. Example: rows
        /// (1,"A") and (2,"B") with EnumID 2 return "B", and EnumID 3 returns null. Convert.ToInt32
        /// runs on each row scanned, so a non-numeric id throws.
        /// </summary>
        public static object ArcGetEnumValueByID(UFDataTable T, int EnumID)
        {
            for (int i = 0; i < T.Rows.Count; i++)
            {
                if (Convert.ToInt32(T.Rows[i][0]) == EnumID)
                {
                    return T.Rows[i][1];
                }
            }
            return null;
        }
        /// <summary>
        /// Compares string forms, so an int 1 matches a cell holding "1". Returns -1 when nothing
        /// matches; a null EnumValue throws at ToString before any row is checked.
        /// </summary>
        public static int ArcGetEnumIDByValue(UFDataTable T, object EnumValue)
        {
            for (int i = 0; i < T.Rows.Count; i++)
            {
                if (T.Rows[i][1].ToString() == EnumValue.ToString())
                {
                    return Convert.ToInt32(T.Rows[i][0]);
                }
            }
            return -1;
        }
        #endregion
    }
}
