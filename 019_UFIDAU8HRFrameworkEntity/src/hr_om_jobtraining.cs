using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_om_jobtraining ManagedClass
    /// </summary>
    public class hr_om_jobtraining : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_jobtraining
        {
            get
            {
                // The key string must match the column name exactly, because each property reads
                // its value from Items by that name.
                return Items["pk_hr_om_jobtraining"];
            }
        }

        /// <summary>
        /// 岗位编码 for cJobcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cJobcode
        {
            get
            {
                // The job code ties this training row to a job. Several rows can share one job
                // code and are told apart by iRecordID.
                return Items["cJobcode"];
            }
        }

        /// <summary>
        /// 序号 for iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get
            {
                // The sequence number separates the rows that belong to the same job code.
                return Items["iRecordID"];
            }
        }

        /// <summary>
        /// 更新标志 for blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get
            {
                // This is the update flag. It is shared, with vstatus1 and nstatus2, by the other
                // job-related record classes.
                return Items["blastflag"];
            }
        }

        /// <summary>
        /// 字符状态1 for vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get
            {
                return Items["vstatus1"];
            }
        }

        /// <summary>
        /// 数字状态2 for nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get
            {
                return Items["nstatus2"];
            }
        }

        /// <summary>
        /// 养成特征 for rtrainChara
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rtrainChara
        {
            get
            {
                // The training property column name is read as written, in mixed case.
                return Items["rtrainChara"];
            }
        }

        /// <summary>
        /// 养成时限 for ntriantime
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ntriantime
        {
            get
            {
                // The key keeps the column's own spelling "ntriantime". Correcting it here would
                // no longer match the column.
                return Items["ntriantime"];
            }
        }

        /// <summary>
        /// 养成内容 for vtriancont
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vtriancont
        {
            get
            {
                // This key also keeps the column's spelling "vtriancont" and must stay as written.
                return Items["vtriancont"];
            }
        }

        /// <summary>
        /// 训练项目 for vTrainProject
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vTrainProject
        {
            get
            {
                return Items["vTrainProject"];
            }
        }

    }
}
