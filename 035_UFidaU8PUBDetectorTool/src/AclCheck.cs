/*
 * Checks that the Administrators account, or failing that Everyone, holds given access bits on
 * five paths, and records a pass or fail message. Check chains five calls to the path checker with
 * &&, so evaluation stops at the first failing path. The path checker skips drives that are not
 * NTFS. Otherwise it reads the path's DACL and decides on the first entry whose SID is either the
 * user or Everyone.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Win32.Security;

namespace UFida.U8.PUB.DetectorTool
{
    class AclCheck:AbstractCheck
    {
        public AclCheck(string title)
        {
            this.title = title;
            this.detial = ResourceAccess.GetString("检测U8所需要的目录是否拥有相应的权限");
            this.isInstalled = true;
            this.checkCategory = Category.Common;
        }

        public override void Check()
        {
             this.resultString = "";
             log.Error("begin acl check");
            // Because of short-circuit &&, paths after the first failure are never examined, so at
            // most one failure message is added per run.
            isConform = Check(System.Environment.SystemDirectory, "Administrators", (AccessType)0x00010000)
                && Check(GetWindowPath()+"\\temp", "Administrators", (AccessType)0x00020000)
                && Check(GetWindowPath() + "\\mailbox.mdb", "Administrators", (AccessType)0x00010000)
                && Check(System.Environment.SystemDirectory + "\\Ufcomsql", "Administrators", (AccessType)0x00020000)
                && Check(GetSelsaroPath(),"Administrators",unchecked((AccessType)0x80100000));

            if (isConform)
            {
                resultString = ResourceAccess.GetString("目录权限设置正确");
            }
            else
            {
                resultString = ResourceAccess.GetString("目录权限设置错误");
            }
        }

        private static string GetSelsaroPath()
        {
            return U8Version.GetCurrentInstalledVersion().U8softpath;
        }

        private static string GetWindowPath()
        {
            // Parent of the system directory, e.g. C:\Windows\System32 gives C:\Windows.
            return Directory.GetParent(System.Environment.SystemDirectory).FullName;
        }

        /// <summary>
        /// Any exception, such as a missing path or an unknown account name, is logged and leaves
        /// isOk false, so that path counts as failing and gets a message.
        /// </summary>
        internal bool Check(string filePath, string userName, AccessType accessType)
        {
            bool isOk=false;
            Sid user;
            Sid everyone;
            //先检查磁盘格式，只有NTFS支持ACL
            string driveName=Path.GetPathRoot(filePath);
            // The drive letter is the first character of the root, e.g. "C:\Windows\temp" gives
            // "C".
            DriveInfo drive=new DriveInfo(driveName.Substring(0,1));
            if (drive.DriveFormat!="NTFS")
            {
                return true;
            }
            try
            {
                user = new Sid(userName);
                everyone = new Sid("Everyone");
                using (SecurityDescriptor sd = SecurityDescriptor.GetFileSecurity(filePath, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION))
                {
                    // Only the first matching entry decides; if Everyone appears first without the
                    // bits, a later Administrators entry is never looked at.
                    foreach (Ace ace in sd.Dacl)
                    {
                        if (ace.Sid.SidString == user.SidString)
                        {
                            // One shared bit is enough: an entry holding any of the requested bits
                            // passes.
                            if ((ace.AccessType & accessType) != 0)
                            {
                                isOk = true;
                            }
                            break;
                        }
                        if (ace.Sid.SidString == everyone.SidString)
                        {
                            if ((ace.AccessType & accessType) != 0)
                            {
                                isOk = true;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
            
            if (!isOk)
            {
                todoString += string.Format(ResourceAccess.GetString("用户{0}对{1}没有读写权限"), userName, filePath);
            }
            return isOk;
        }
    }
}
