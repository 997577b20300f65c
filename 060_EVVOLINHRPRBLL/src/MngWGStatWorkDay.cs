/*
 * Validates and saves the rows of a table through a data-access object that is chosen by the
 * IsWorkDay flag. Setting IsWorkDay creates that object. The getter, MakeData and SavePRTableData
 * all go through it, so the flag has to be set before any of them is called. CheckPRData marks bad
 * rows in place, and SavePRTableData resets row states once a save succeeds.
 */
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.Model;

namespace EVVOLIN.HR.PR.BLL
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class MngWGStatWorkDay : SetPRBaseClass
	{
        public MngWGStatWorkDay()
		{}
        /// <summary>
        /// Every data-access call depends on this cast of the shared _daSrv field, so it works only
        /// while _daSrv holds a DAWGStatWorkDay, which the IsWorkDay setter supplies.
        /// </summary>
        private DAWGStatWorkDay DASrv
        {
            get { return (DAWGStatWorkDay)_daSrv; }
        }


        public bool IsWorkDay
        {
            get { return this.DASrv.IsWorkDay; }
            // Replaces the whole data-access object instead of changing a flag on it, so each
            // assignment gives MakeData and SavePRTableData a new instance.
            set
            {   
                _daSrv = new DAWGStatWorkDay(value);
            }            
        }

        /// <summary>
        /// Appends each failure message to rd.ErrMsg after a \n\r separator and switches rd.Operate
        /// to ErrorRecord. Deleted rows skip the checks and still return Success false. A row that
        /// already arrives as ErrorRecord also fails, even when both checks pass.
        /// </summary>
        public Result CheckPRData(PRRowData rd)
        {
            Result rs = new Result();

            if (rd.Operate != OperateType.DeleteRecord)
            {
                rs = this.CheckRowData(rd);
                rd.ErrMsg = "";
                //基本检测的结果
                if (!rs.Success)
                {
                    rd.ErrMsg = rd.ErrMsg + "\n\r" + rs.ErrMsg;
                    rd.Operate = OperateType.ErrorRecord;
                }

                //业务检测
                rs = this.CheckPRDatasByBusiness(rd);
                if (!rs.Success)
                {
                    rd.ErrMsg = rd.ErrMsg + "\n\r" + rs.ErrMsg;
                    rd.Operate = OperateType.ErrorRecord;
                }
            }
            // Only a row that ends as neither an error nor a deletion passes, and its message is
            // cleared.
            if (rd.Operate != OperateType.ErrorRecord && rd.Operate != OperateType.DeleteRecord)
            {
                rs.Success = true;
                rd.ErrMsg = "";
            }
            else
            {
                rs.Success = false;
            }

            return rs;
        }

        /// <summary>
        /// Always succeeds, so in this class only CheckRowData can flag a row.
        /// </summary>
        protected override Result CheckPRDatasByBusiness(PRRowData rd)
        {
            Result rs = new Result();
            rs.Success = true;

            return rs;
        }

        /// <summary> 根据传入的参数,确定需要初始化的记录
        /// 
        /// </summary>
        /// <param name="cGZGradeNum">工资项目表组号</param>
        /// <param name="cDept">部门</param>
        /// <param name="cWorkGroup">班组</param>
        /// <param name="sDate">日期(起始日期)</param>
        /// <param name="eDate">日期(终止日期)</param>
        /// <param name="GetDataFromTM">是否从考勤获取数据</param>
        /// <returns></returns>
        public Result MakeData(string cGZGradeNum, string cDept, string cWorkGroup, string sDate, string eDate, bool GetDataFromTM)
        {
            return this.DASrv.MakeData(cGZGradeNum, cDept, cWorkGroup, sDate, eDate, GetDataFromTM);
        }

        /// <summary>
        /// After a successful save, added and edited rows become NoAction with ExistInBase true, so
        /// a later save does not send them again. After a failed save every row keeps its state.
        /// </summary>
        public Result SavePRTableData(ref PRTableData td)
        {
            Result rs = this.DASrv.SavePRData(td);

            if(rs.Success)
            {
                foreach(PRRowData rd in td)
                {
                    if( rd.Operate == OperateType.AddRecord ||
                        rd.Operate == OperateType.EditRecord)
                    {
                        rd.Operate = OperateType.NoAction;
                        rd.ExistInBase = true;
                    }
                }
            }
            return rs;
        }
    }
}
