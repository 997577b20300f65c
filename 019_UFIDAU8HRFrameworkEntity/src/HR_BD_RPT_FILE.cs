/*
 * Exposes the iRptCode and imgfile entries of the inherited Items collection as read-only
 * properties, each looked up by its own name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// HR_BD_RPT_FILE, 统计分析报表图片文件
    /// </summary>
    public class HR_BD_RPT_FILE : EntityManaged
    {
        public EntityItem iRptCode { get { return base.Items["iRptCode"]; } }		
        public EntityItem imgfile { get { return base.Items["imgfile"]; } }		
    }
}
