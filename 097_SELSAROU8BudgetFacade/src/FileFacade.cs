/*
 * Wraps basic file system calls for creating directories and for checking or deleting files at
 * paths given by the caller.
 */
using SELSARO.U8.Budget.SystemFramework;
using System.IO;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 文件管理的Facade
	/// </summary>
	public class FileFacade: FacadeBase
	{
        /// <summary>
        /// 文件保存地址ASP.NET网站目录下"upfiles"路径
        /// </summary>
        public readonly string UpFilesPath = "../../../upfiles/";
		
		public FileFacade(LoginData objLogin):base(objLogin)
		{
		}

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="dirPath"></param>
        public void CreateDirectory(string dirPath)
        {
            // Relative paths resolve against the process's current directory; these methods do not
            // apply UpFilesPath.
            DirectoryInfo objDI = new DirectoryInfo(dirPath);

            // 判断目录是否存在
            if (!objDI.Exists)
            {
                // 创建目录            
                objDI.Create();
            }
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        public string ExistFile(string fileName)
        {
            FileInfo objFI = new FileInfo(fileName);
            // Returns the text "true" or "false" in lower case rather than a bool.
            return objFI.Exists.ToString().ToLower();
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileName"></param>
        public void DeleteFile(string fileName)
        {
            FileInfo objFI = new FileInfo(fileName);
            // FileInfo.Delete does nothing when the file does not exist, so deleting a missing
            // file raises no error.
            objFI.Delete();
        }

    }
}
