/*
 * Judges a component installed by whether an MSI file exists in the Ufcomsql folder under the
 * system directory, and sets isConform and a result message to match.
 */
using System;
using System.IO;

namespace UFida.U8.PUB.DetectorTool
{
    public class SCMComPlusCheck : AbstractCheck
    {
        public override void Check()
        {
            // isConform is reset first, so a rerun after the file is removed reports failure.
            isConform = false;
            string comPlusMsiFile = string.Format("{0}\\Ufcomsql\\U8SCMWorkflowApp.msi", Environment.SystemDirectory);
            if (File.Exists(comPlusMsiFile))
            {
                isConform = true;
                resultString = "SCM COM+组件已安装";
            }
            else
            {
                resultString = "SCM COM+组件没有安装";
            }
        }
        public SCMComPlusCheck()
        {
            title = "SCM COM+ 组件注册";
            checkCategory = Category.Common;
            todoString = "请安装System32\\Ufcomsql目录下的U8SCMWorkflowApp.msi文件";
        }
    }
}
