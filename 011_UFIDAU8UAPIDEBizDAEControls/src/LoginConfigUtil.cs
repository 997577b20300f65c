/*
 * Keeps the last used server name and the application and metadata connection strings in a small
 * XML file next to the executable. GetLoginInfo fills its ref parameters with defaults and then
 * overrides them from the login element's attributes, while SaveLoginInfo rewrites the file from a
 * fixed template. Both switch the process's current directory to the startup path so the relative
 * file name resolves there.
 */
namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
    /// <summary>
    /// LoginConfigUtil 的摘要说明。
    /// </summary>
    public class LoginConfigUtil
    {
        //用户上次登陆的命名
        private static string _path = "./ConfigureUtil.LoginInfo.config";
        public LoginConfigUtil()
        {
        }

        /// <summary>
        /// 获取用户上次的登陆信息
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="appDBConnStr"></param>
        /// <param name="metaDBConnStr"></param>
        public static void GetLoginInfo(ref string serverName ,ref string appDBConnStr,ref string metaDBConnStr)
        {
			// Defaults are set first, so they survive a missing file, a missing element, a missing
			// attribute or any read error.
			serverName = "localhost";
			metaDBConnStr = @"Data Source=db-server.example; Initial Catalog = UFMeta_001 ; User ID=sa; Password=<password>;";
			appDBConnStr = @"Data Source=db-server.example; Initial Catalog = UFDATA_001_2006 ; User ID=sa; Password=<password>;";
			System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);

            if (!System.IO.File.Exists(_path))
            {
                return;
            }
            // Any exception while loading or parsing is swallowed, keeping whatever values were
            // already assigned.
            try
            {
                //创建配置文件对象
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(_path);

				string path="//configuration/u8.uap.ide/bizDAE/login";
				System.Xml.XmlNode node = doc.SelectSingleNode(path);
				if(node==null)return;
				if(node.Attributes["serverName"]!=null)
				{
					serverName = node.Attributes["serverName"].Value;
				}
				if(node.Attributes["appDBConnStr"]!=null)
				{
					appDBConnStr = node.Attributes["appDBConnStr"].Value;
				}
				if(node.Attributes["metaDBConnStr"]!=null)
				{
					metaDBConnStr = node.Attributes["metaDBConnStr"].Value;
				}
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 保存用户登陆信息
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="appDBConnStr"></param>
        /// <param name="metaDBConnStr"></param>
        public static void SaveLoginInfo(string serverName ,string appDBConnStr,string metaDBConnStr)
        {
			System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);

            // The old file is removed and a fresh document is built from the template, so only
            // these three attributes are written.
            if (System.IO.File.Exists(_path))
            {
                System.IO.File.Delete(_path);
            }
            try
            {
                //创建配置文件对象
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(@"<configuration><u8.uap.ide><bizDAE><login serverName="""" appDBConnStr="""" metaDBConnStr=""""/></bizDAE></u8.uap.ide></configuration>");

                string path="//configuration/u8.uap.ide/bizDAE/login";
                System.Xml.XmlNode node  = doc.SelectSingleNode(path);
                // The template ensures the node and its three attributes exist; any failure here
                // or while saving is swallowed.
                node.Attributes["serverName"].Value = serverName;
                node.Attributes["appDBConnStr"].Value = appDBConnStr;
                node.Attributes["metaDBConnStr"].Value = metaDBConnStr;
				
                doc.Save(_path);

            }
            catch
            {
                
            }
        }
    }
}
