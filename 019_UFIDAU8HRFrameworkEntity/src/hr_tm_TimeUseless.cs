/*
 * Maps one dated record onto read-only accessors that fetch EntityItems from the inherited Items
 * collection by name. The record holds a code, a name, effective, end and discard dates, and a
 * cross-day flag. No fields or checks are added.
 */
using System;
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
    public class hr_tm_TimeUseless : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
        public UFIDA.U8.HR.Framework.EM.EntityItem cCode
        {
            get { return this.Items["cCode"]; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cName
        {
            get { return this.Items["cName"]; }
        }
        /// <summary>
        /// 生效日期
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dTimeBegin
        {
            // dTimeBegin, dTimeEnd and dTimeDel are read independently, and nothing here requires
            // them to be in order.
            get { return this.Items["dTimeBegin"]; }
        }
        /// <summary>
        /// 终止日期
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dTimeEnd
        {
            get { return this.Items["dTimeEnd"]; }
        }
        /// <summary>
        /// 废弃日期
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dTimeDel
        {
            get { return this.Items["dTimeDel"]; }
        }
        /// <summary>
        /// 是否跨日
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ioverdate
        {
            // This class spells the keys ioverdate, vstatus1 and nstatus2 in lower case, where
            // other classes use vStatus1 and nStatus2. Each getter uses its own literal exactly.
            get { return this.Items["ioverdate"]; }
        }
        /// <summary>
        /// 备用1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }
        /// <summary>
        /// 备用2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }


		public hr_tm_TimeUseless()
		{
			
		}
	}
}
