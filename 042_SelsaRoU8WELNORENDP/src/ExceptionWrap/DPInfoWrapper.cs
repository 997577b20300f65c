/*
 * Moves information, warning and check-error messages from a data object into a UIP TaskResult for
 * the UI. Each public method picks a message type and a fallback title resource and calls
 * __ProcessUIPTaskMessage. That method fetches the messages and title from the IDPInfoGetter, asks
 * it how they are shown, and dispatches to a grid, text-box or message-box writer. The writers set
 * Title, ErrorType (Grid, Text or Message) and either Message text or flattened grid keys, and the
 * bool result is true only when something was written.
 */
using System.Text;
using SelsaRo.U8.Framework.LoginContext;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DP.ExceptionWrap
{
    /// <summary>
    /// 信息（提示性信息、错误、警告）包装类，将IDP传递的信息加载到TaskResult上带出到UI层
    /// </summary>
    public class DPInfoWrapper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private DPInfoWrapper()
        { }

        #region 公共函数列表
        /// <summary>
        /// 处理提示性信息
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="result">对应UIP的TaskResult，用来将提示性信息传递到UI层</param>
        public static bool ProcessMessagesInfo(IDPInfoGetter dp, TaskResult result)
        {
            // The resource id is the fallback title when the data object supplies none.
            return __ProcessUIPTaskMessage(dp, result, EnumDPInfoType.Information
                , "U8.WELNOREN.Information.Title");
        }

        /// <summary>
        /// 处理警告信息
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="result">对应UIP的TaskResult，用来将警告信息传递到UI层</param>
        public static bool ProcessWarningsInfo(IDPInfoGetter dp, TaskResult result)
        {
            return __ProcessUIPTaskMessage(dp, result, EnumDPInfoType.Warning
                , "U8.WELNOREN.Warnning.Title");
        }

        /// <summary>
        /// 处理错误信息
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="result">对应UIP的TaskResult，用来将错误信息传递到UI层</param>
        public static bool ProcessCheckErrorsInfo(IDPInfoGetter dp, TaskResult result)
        {
            return __ProcessUIPTaskMessage(dp, result, EnumDPInfoType.CheckError, "U8.WELNOREN.Error.Title");
        }
        #endregion

        #region 信息处理，有Grid，TextBox，MessageBox三种方式
        /// <summary>
        /// 处理MessageBox方式显示的信息
        /// 需求富客户端单据实现，显示在GUI上的msgBOX
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="dp">TaskResult，用来将信息方法信息传递到UI层</param>
        /// <returns>是否成功处理状态</returns>
        private static bool __ProcessMessageBoxGUIMessageData(IDPInfoGetter dp, WELNORENInfoObjectCollection errColl, CResource errTitle
            , SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // A null collection means nothing is written and false is returned.
            if (errColl == null) return false;
            //标题
            if (errTitle != null)
            {
                result.AddError("Title", ResourceFormatter.Format(errTitle));
            }
            else
            {
                result.AddError("Title",
                    ResourceFormatter.Format(CResource.CreateResource("U8.WELNOREN.Information.Title")));
            }
            // ErrorType "Message" selects a message box; the text-box writer uses "Text" instead.
            result.Add("ErrorType", "Message");
            //信息框内容
            System.Text.StringBuilder strbMess = new System.Text.StringBuilder();
            // Plain text is appended as is and resource text with a line break, so an entry with
            // text "A" and a resource that formats to "B" adds "AB\r\n".
            foreach (WELNORENInfoObject errDes in errColl)
            {
                if (errDes.MessText != null) strbMess.Append(errDes.MessText);
                if (errDes.MessResource != null) strbMess.Append(ResourceFormatter.Format(errDes.MessResource) + "\r\n");
            }
            result.AddError("Message", strbMess.ToString());
            return true;
        }

        /// <summary>
        /// 处理TextBox方式显示的信息
        /// 需求富客户端单据实现，显示在GUI上的积极提示
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="dp">TaskResult，用来将信息方法信息传递到UI层</param>
        /// <returns>是否成功处理状态</returns>
        private static bool __ProcessTextBoxGUIMessageData(
            IDPInfoGetter dp, WELNORENInfoObjectCollection errColl,
            CResource errTitle, TaskResult result)
        {
            if (errColl == null) return false;
            //标题
            if (errTitle != null)
            {
                result.AddError("Title", ResourceFormatter.Format(errTitle));
            }
            else
            {
                // The default title here is the check-logic error title, not the information title
                // used by the message-box writer.
                result.AddError("Title",
                    ResourceFormatter.Format(CResource.CreateResource("U8.WELNOREN.CheckLogic.Error")));
            }
            result.Add("ErrorType", "Text");
            //信息框内容
            System.Text.StringBuilder strbMess = new System.Text.StringBuilder();
            foreach (WELNORENInfoObject errDes in errColl)
            {
                if (errDes.MessText != null) strbMess.Append(errDes.MessText);
                if (errDes.MessResource != null) strbMess.Append(ResourceFormatter.Format(errDes.MessResource) + "\r\n");
            }
            result.AddError("Message", strbMess.ToString());
            return true;
        }

        /// <summary>
        /// 处理Grid方式显示的信息
        /// 需求富客户端单据实现，显示在GUI上的grid
        /// </summary>
        /// <param name="dp">IDPInfoGetter，提供IDP数据的接口</param>
        /// <param name="dp">TaskResult，用来将信息方法信息传递到UI层</param>
        /// <returns>是否成功处理状态</returns>
        private static bool __ProcessGridGUIMessageData(IDPInfoGetter dp, DataSet errDS, CResource errTitle, TaskResult result)
        {
            // Only the first table is renamed "ErrorDataSet", and the grid keys written below use
            // that prefix.
            if (errDS == null) return false;
            errDS.Tables[0].TableName = "ErrorDataSet";
            //标题
            if (errTitle != null)
            {
                // The grid title goes in through Add rather than AddError, unlike the other two
                // writers.
                result.Add("Title", ResourceFormatter.Format(errTitle));
            }
            else
            {
                result.Add("Title",
                    ResourceFormatter.Format(CResource.CreateResource("U8.WELNOREN.CheckLogic.Error")));
            }
            result.Add("ErrorType", "Grid");
            // dp must be a DPObject here, because its ModuleName selects the caption resources;
            // passing true adds a caption for each column.
            internalUtility.ProcessGridData((dp as DPObject).ModuleName, errDS, true, result);
            return true;
        }

        private static bool __ProcessUIPTaskMessage(IDPInfoGetter dp, TaskResult result, EnumDPInfoType messType, string resourceID)
        {
            IDPInfoGetter dpGetter = dp;
            CResource errTitle;
            WELNORENInfoObjectCollection errColl = dpGetter.GetDPInfos(messType, out errTitle);
            // If there are no messages of this type, nothing is written and false is returned, so
            // callers can test each type in turn.
            if (errColl == null || errColl.Count == 0) return false;
            // The data object's own title wins; the resource id is used only when it supplied
            // none.
            if (errTitle == null) errTitle = CResource.CreateResource(resourceID);
            switch (dpGetter.GetInfoShowType(messType))
            {
                case EnumDPInfoShowType.Grid:
                    {
                        // Grid display uses only the first message's detail data. If that is not a
                        // DataSet, the grid writer gets null and returns false.
                        WELNORENInfoObject errInfo = errColl[0];
                        DataSet errGrid = errInfo.DetailInfoData as DataSet;
                        return __ProcessGridGUIMessageData(dp, errGrid, errTitle, result);
                    }
                case EnumDPInfoShowType.TextBox:
                    {
                        return __ProcessTextBoxGUIMessageData(dp,errColl , errTitle, result);
                    }
                case EnumDPInfoShowType.Message:
                    {
                        return __ProcessMessageBoxGUIMessageData(dp, errColl, errTitle, result);
                    }
                default:
                    {
                        // An unrecognized show type writes nothing.
                        return false;
                    }
            }
        }
        #endregion
    }
}
