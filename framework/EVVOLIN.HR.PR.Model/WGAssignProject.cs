using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>A work-group wage assignment project (工资方案): its header and, as rows, its steps.</summary>
    [Serializable]
    public class WGAssignProject : PRTableData
    {
        public OperateType Operate = OperateType.None;
        public string ProjectCode = "";
        public string ProjectName = "";
        /// <summary>a preset project, which cannot be changed</summary>
        public bool IsPrefab;

        public WGAssignProject() : base("cstepcode")
        {
        }
    }
}
