/*
 * Tests whether an application server host can be reached by asking a login component for its data
 * sources with a fixed demo login XML. The host name comes from a property marked with
 * CheckProperty. Check reports failure without calling out when no host is set, and turns any
 * exception from the call into a failure with a firewall port hint.
 */
using System;
using SelsaRo.U8.Framework.Login.UI;

namespace UFida.U8.PUB.DetectorTool
{
	public class RemotingCheck : AbstractCheck
	{
		protected string appSrvHostName="";

        [CheckProperty]
        public string AppSrvHostName
        {
            get { return appSrvHostName; }
            set
            {
                // Empty assignments are ignored so an earlier host name is kept; null is not
                // filtered and is stored.
                if (value == string.Empty)
                    return;

                appSrvHostName = value;
           }
        }

        public RemotingCheck(string title):base()
		{
            this.title = title;
			checkCategory = Category.Client;
		}

		public override void Check()
		{
            if (appSrvHostName == string.Empty)
            {
                isConform = false;
                resultString = ResourceAccess.GetString("连接失败");
                todoString = ResourceAccess.GetString("没有指定应用服务器");
            }
            else
            {
                try
                {
                    clsLogin login = new clsLogin();
                    AbstractCheck.log.Debug("GetDataSource appSrvHostName is: " + appSrvHostName);
                    login.GetDataSource(appSrvHostName, "<logininfo userid='demo' password='' languageid='zh-cn' />");
                    // Success means only that GetDataSource returned without throwing; its result
                    // is not inspected.
                    isConform = true;
                    resultString = ResourceAccess.GetString("连接成功");
                }
                catch (Exception ex)
                {
                    AbstractCheck.log.Error("login:" + ex.Message);
                    AbstractCheck.log.Debug(ex.StackTrace);
                    isConform = false;
                    resultString = ResourceAccess.GetString("连接失败");
                    // The number 11520 fills the {0} placeholder of the localized message.
                    todoString = string.Format(ResourceAccess.GetString("服务未启动，或防火墙端口未打开（默认 {0}）"), 11520);
                }
            }
		}
	}
}
