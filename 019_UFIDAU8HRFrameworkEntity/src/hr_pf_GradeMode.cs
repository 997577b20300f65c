/*
 * Represents one grading-mode record through read-only properties. Each returns the EntityItem
 * stored in the inherited Items collection under the property's own name, and the class adds no
 * fields or logic.
 */
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 评分模式 表Entity
	/// </summary> 
    public class hr_pf_GradeMode : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
        /// <summary>
        /// 表主键
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_pf_grademode
        {
            // The key starts with upper-case PK and ends in lower-case grademode. The lookup uses
            // this literal exactly, whatever the casing of the class name.
            get { return this.Items["PK_hr_pf_grademode"]; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGradeModeCode
        {
            get { return this.Items["vGradeModeCode"]; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vGradeModeName
        {
            get { return this.Items["vGradeModeName"]; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vRemark
        {
            get { return this.Items["vRemark"]; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rGradeModeType
        {
            get { return this.Items["rGradeModeType"]; }
        }

        /// <summary>
        /// 备用字段二
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
        {
            // nStatus2 is declared before vStatus1, but declaration order has no effect on which
            // key each property reads.
            get { return this.Items["nStatus2"]; }
        }

        /// <summary>
        /// 备用字段一
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1
        {
            get { return this.Items["vStatus1"]; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get { return this.Items["hrts"]; }
        }


        /// <summary>
        /// Construction adds nothing beyond the implicit base constructor call.
        /// </summary>
        public hr_pf_GradeMode()
		{
		}
	}
}
