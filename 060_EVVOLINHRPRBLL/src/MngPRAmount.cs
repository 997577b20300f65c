/*
 * Wraps a payroll amount data-access object for one payroll type. It reads a page of payroll table
 * data, then generates pay data for a filter, a category code, a year and a month. Setting
 * PRAmountType creates the DAPRAmount that every other member reaches through DASrv, so it must be
 * set first. GetPRTableData stores the page's column fields in _prFields, and CollectPRPay hands
 * those fields to the data layer, so table data should be read before pay is generated. For the
 * overtime type, generation goes on through two month-closure checks and a wage update.
 */
using EVVOLIN.HR.PR.Model; 
using EVVOLIN.HR.PR.MultiLan;
using EVVOLIN.HR.PR.DAL;

namespace EVVOLIN.HR.PR.BLL
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class MngPRAmount : SetPRBaseClass
    {
        //--------------------------------------------------
        public MngPRAmount()
        { }
        //----------------------------------------------------------------------------------
        //--  Properties
        //----------------------------------------------------------------------------------
        public PRType PRAmountType
        {
            get { return DASrv.PRAmountType; }
            // Each assignment builds a fresh DAPRAmount, so an IsWGAssign value set earlier
            // belongs to the replaced object; set the type before IsWGAssign.
            set { _daSrv = new DAPRAmount(value); }
        }
        public bool IsWGAssign
        {
            get { return DASrv.IsWGAssign; }
            set { DASrv.IsWGAssign = value; }
        }
        private DAPRAmount DASrv
        {
            get { return (DAPRAmount)_daSrv; }
        }

        //----------------------------------------------------------------------------------
        //-- Get Data 
        //----------------------------------------------------------------------------------
        public override EVVOLIN.HR.PR.Model.Result GetPRTableData(string sqlWhere, string sqlOrder, int pageSize, int pageIndex)
        {
            // Only an empty string is replaced, not null; the always-true condition keeps the
            // WHERE clause valid when no filter is given.
            if (sqlWhere == "") sqlWhere = " 1=1 ";
            Result result = DASrv.GetPRData(ref _prTD, sqlWhere, sqlOrder, pageSize, pageIndex);
            // _prFields is what CollectPRPay later passes to the data layer, so it reflects
            // whichever page was read last.
            _prFields = _prTD.ColFields;
            return result;
        }
        //-----------------------------------------------------------------
        // 检查是否已经算过工资
        //-----------------------------------------------------------------
        public Result CheckAmountPay(string sqlWhere, string gZGradeNum, int year, int month)
        {
            return DASrv.CheckAmountPay(sqlWhere, gZGradeNum, year, month);
        }
        //-----------------------------------------------------------------
        // 删除该人事类别的上月工资数据
        //-----------------------------------------------------------------
        public Result DelAmountPay(string sqlWhere, string gZGradeNum, int year, int month)
        {
            return DASrv.DelAmountPay(sqlWhere, gZGradeNum, year, month);
        }
        

        //-----------------------------------------------------------------
        // 生成工资  
        //-----------------------------------------------------------------
        /// <summary>
        /// 利用工资项目模型生成工资计算数据
        /// </summary>
        /// <param name="sqlWhere">人员过滤条件</param>
        /// <param name="gZGradeNum">人事类别编码</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>成功标志</returns>
        public Result CollectPRPay(string sqlWhere, string gZGradeNum, int year, int month)
        {
            Result result;
            Month curMonth = new Month();

            //如果有工时计算，则将工时导入工时表
            result = DASrv.CollectPRPay(_prFields, sqlWhere, gZGradeNum, year, month);
            // Other types stop after collection. For overtime, each later step runs only when the
            // one before it succeeded, and the first failing Result is returned.
            if (result.Success && PRAmountType == PRType.PROverTime)
            {
                // The period is carried as strings without zero padding; for example, month 3
                // becomes "3".
                curMonth.AccMonth = month.ToString();
                curMonth.AccYear = year.ToString();
                result = DASrv.CheckWALastMonthIsOff(curMonth, gZGradeNum);
                if (result.Success)
                {
                    result = DASrv.CheckWAAccMonthIsOff(curMonth, gZGradeNum);
                    if (result.Success)
                    {
                        result = DASrv.GetCurGZDataCheckedPsn(sqlWhere, gZGradeNum, year, month);
                        
                        // The wage update runs only after a successful checked-person lookup; a
                        // failing update throws.
                        if (result.Success)
                            DASrv.UpdateWA(sqlWhere, gZGradeNum, year, month);
                    }
                }
            }
            // Returns the Result of the last step that ran; UpdateWA's own return value is never
            // inspected.
            return result;
        }

        // 获取包含了当前会计月的会计日期 
        public string[] GetDatesWhenAssByMonth(string sqlWhere)
        {
            return DASrv.GetDatesWhenAssByMonth(sqlWhere);
        }


    }

}
