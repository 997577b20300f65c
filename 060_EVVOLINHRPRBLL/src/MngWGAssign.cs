/*
 * Handles the assignment ledger rows: it validates them, marks them as audited or unaudited, saves
 * them, and passes queries and calculations to a DAWGAssign. The constructor puts that data object
 * in the inherited _daSrv, and DASrv casts it back for use. Each PRRowData's Operate value drives
 * the flow. The checks fail rows marked Error or Delete, and a row that is already audited and has
 * a pending change is reset to None. SavePRTableData turns New and Update rows into None after a
 * successful save. Audit and UnAudit flip the bisaudit field, either row by row before saving or
 * in bulk through a WHERE condition.
 */
using System;
using System.Runtime.InteropServices;

using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class MngWGAssign: SetPRBaseClass
	{
		public MngWGAssign()
		{
           // Every DASrv call in this class, and any base-class use of _daSrv, depends on this
           // assignment.
           _daSrv = new DAWGAssign();
		}

        //取得组建对象，以此控制业务逻辑
        private DAWGAssign DASrv
        {
            // The cast back to DAWGAssign gives access to its audit, assignment and calculation
            // members, which the base field type does not expose.
            get
            {
                return (DAWGAssign)_daSrv;
            }
        }

		#region 工资的业务逻辑处理

        /// <summary>
        /// 根据检查规则，逐条数据进行检查,行检查
        /// </summary>
        /// <param name="rd">待检查的行记录</param>
        /// <returns>是否都检查通过</returns>
        public Result CheckPRData(PRRowData rd)
        {
            Result	result=new Result();

            // Deleted rows skip both checks and fall through to a failed result.
            if(rd.Operate!=OperateType.Delete)
            {
                result=CheckRowData(rd);

                // ErrMsg is cleared after CheckRowData has already returned its result, so only
                // text from this pass is kept. Both checks always run, and each failure adds a
                // "\n\r"-prefixed message, so ErrMsg starts with that separator.
                rd.ErrMsg="";

                if(!result.Success)
                {
                    rd.ErrMsg=rd.ErrMsg+"\n\r"+result.ErrMsg;
                    rd.Operate=OperateType.Error;
                }

                result=CheckPRDatasByBusiness(rd);

                if(!result.Success)
                {
                    rd.ErrMsg=rd.ErrMsg+"\n\r"+result.ErrMsg;
                    // CheckPRDatasByBusiness resets Operate to None when it fails, and this line
                    // sets it back to Error, so the net state is Error.
                    rd.Operate=OperateType.Error;
                }

            }

            // The result depends on Operate, not only on this pass. A row already marked Error
            // from an earlier call stays Error and fails even if both checks now pass.
            if(rd.Operate==OperateType.Error || rd.Operate==OperateType.Delete)
            {
                result.Success=false;
            }
            else
            {
            result.Success=true;
            rd.ErrMsg="";
            }

            return result;
        }

        /// <summary>
        /// 根据检查规则，逐条数据进行检查,table检查
        /// </summary>
        /// <param name="td">待检查的表记录</param>
        /// <returns>是否都检查通过</returns>
        public Result CheckPRDatas(PRTableData td)
        {
        Result	result=new Result();
            
        // Stops at the first failing row and returns that row's result, so later rows are not
        // checked. An empty table succeeds.
        foreach(PRRowData rd in td)
        {
            result=CheckPRData(rd);
            if(!result.Success)
                return result;
        }

       result.Success=true;
       return result;
        }

        // 取得本界面的默认检查，20070530
        protected override Result CheckPRDatasByBusiness(PRRowData rd)
        {
            // Fails a row whose bisaudit text, lowercased, is "true" and which still has a pending
            // operation. A bool true prints as "True" and so matches. The message is built from
            // the PRValue behind cpsn_num and the text of cprdate.
            Result result = new Result();

            // 本月已经审核过，则不能修改  20060315
            if (rd["bisaudit"].ToString().ToLower() == "true" && rd.Operate != OperateType.None)
            {
                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00006", ((PRValue)rd["cpsn_num"]).Value.ToString(), rd["cprdate"].ToString());
            }

            //检查“是否审核”
            if (result.ErrMsg == "" || result.ErrMsg == null)
                result.Success = true;
            else
            {
                result.Success = false;
                // Resetting Operate to None drops the pending change, so a later save leaves the
                // audited row alone.
                rd.Operate = OperateType.None;
            }

            return result;
        }

        /// <summary>
        /// 检查是否已经审核
        /// </summary>
        /// <param name="rd">待检查的行记录</param>
        public Result CheckPRAudit(PRRowData rd)
        {
            // Applies the same rule as CheckPRDatasByBusiness, exposed publicly so callers can
            // test audit status on its own.
            Result result = new Result();
            // 本月已经审核过，则不能修改  20060315
            if (rd["bisaudit"].ToString().ToLower() == "true" && rd.Operate != OperateType.None)
            {
                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.mngprdetail.00006", ((PRValue)rd["cpsn_num"]).Value.ToString(), rd["cprdate"].ToString());
            }

            //检查“是否审核”
            if (result.ErrMsg == "" || result.ErrMsg == null)
                result.Success = true;
            else
            {
                result.Success = false;
                rd.Operate = OperateType.None;
            }
            return result;
        }

        /// <summary>
        /// 检查是否已经审核
        /// </summary>
        /// <param name="td">待检查的表记录</param>
        public Result CheckPRAudit(PRTableData td)
        {
            Result result = new Result();

            // Unlike CheckPRDatas, this goes through every row and joins the messages with "\n\r",
            // so all locked rows are reported. Each failing row also has Operate reset to None.
            foreach (PRRowData rd in td)
            {
                Result r = CheckPRAudit(rd);
                if (!r.Success)
                {
                    if (result.ErrMsg != "" && result.ErrMsg != null)
                        result.ErrMsg = result.ErrMsg + "\n\r" + r.ErrMsg;
                    else
                        result.ErrMsg = r.ErrMsg;
                }
            }

            // The overall result fails if any row added a message. An empty table succeeds.
            if (result.ErrMsg != "" && result.ErrMsg != null)
                result.Success = false;
            else
                result.Success = true;

            return result;
        }

        /// <summary>
        /// 入账
        /// </summary>
        /// <param name="td">符合条件的台账记录</param>
        /// <returns>入账成功或失败</returns>
        public Result Audit(ref PRTableData td)
        {
            foreach (PRRowData rd in td)
            {
                // Only rows whose bisaudit reads "false" are flipped and marked Update. Other rows
                // keep their current Operate, so any pending New or Update rows are saved along
                // with them.
                if (rd["bisaudit"].ToString().ToLower() == "false")
                {
                    rd["bisaudit"] = true;
                    rd.Operate = OperateType.Update;
                }
            }
            // The save resets the marked rows to None once it succeeds.
            return SavePRTableData(ref td);
        }

        public Result Audit(string strWhere)
        {
            Result result = new Result();
            // The caller's condition is joined to an always-true clause, so strWhere "x" becomes "
            // 1=1 and x" before the data layer sets the audit flag in bulk.
            string strWhereSQL = " 1=1 and " + strWhere;
            try
            {
                DASrv.Audit(true, strWhereSQL);
                result.Success = true;
            }
            catch (Exception ee)
            {
                // Errors come back in ExceptionMsg and ErrMsg is left unset, unlike the check
                // methods.
                result.Success = false;
                result.ExceptionMsg = ee.Message;
            }

            return result;
        }

        // 5.	弃账应用解析
        //   已经提交是否未入账，已经入账为未入账，则将中间表“台账表”是否审核标志改为“否”；反之亦然

        /// <summary>
        /// 弃账
        /// </summary>
        /// <param name="td">符合条件的台账记录</param>
        /// <returns>弃账成功或失败</returns>
        public Result UnAudit(ref PRTableData td)
        {
            foreach (PRRowData rd in td)
            {
                // This mirrors Audit: only rows that read "true" are flipped to false and marked
                // Update before the save.
                if (rd["bisaudit"].ToString().ToLower() == "true")
                {
                    rd["bisaudit"] = false;
                    rd.Operate = OperateType.Update;
                }
            }
            return SavePRTableData(ref td);
        }

        public Result UnAudit(string strWhere)
        {
            Result result = new Result();
            string strWhereSQL = " 1=1 and " + strWhere;
            try
            {
                // This is the same bulk path as Audit(string), with the flag passed as false.
                DASrv.Audit(false, strWhereSQL);
                result.Success = true;
            }
            catch (Exception ee)
            {
                result.Success = false;
                result.ExceptionMsg = ee.Message;
            }

            return result;
        }

        #endregion

        #region 执行SP保存数据到SQL Server数据库表中

        /// <summary>
        /// 向数据引擎传送数据
        /// </summary>
        /// <param name="td">中间表的记录</param>
        /// <returns>是否保存成功</returns>
        public Result SavePRTableData(ref PRTableData td)
        {
            // Rows change only after a successful save. New and Update rows become None with
            // ExistInBase true, so they now count as stored. Error and Delete rows are not
            // touched, and on failure every row keeps its pending state.
            Result result = DASrv.SavePRData(td);
            if (result.Success)
            {
                foreach (PRRowData rd in td)
                {
                    if (rd.Operate == OperateType.New || rd.Operate == OperateType.Update)
                    {
                        rd.Operate = OperateType.None;
                        rd.ExistInBase = true;
                    }
                }
            }

            return result;
        }

        #endregion

        #region 与数据库操作相关的事务处理

        /// <summary>
        /// 取得满足条件(某年某月中)的相关时间
        /// </summary>
        /// <param name="sqlWhere">满足条件</param>
        /// <returns>某个月的时间</returns>
        public string[] GetDatesWhenAssByMonth(string sqlWhere)
        {
            // Passes straight to the data layer and returns its array unchanged.
            return DASrv.GetDatesWhenAssByMonth(sqlWhere);
        }

        /// <summary>
        /// 取得分配记录 不取弃账数据  sqlWhere(cgzgradecode,iyear,iperiod,iassigntype,cpsn_num)
        /// </summary>
        /// <returns>计算成功或失败</returns>
        public Result GetAssignRecords(string cGZGradeNum,int year, int month, int assignType, string beginDate, string endDate, string wgWhere)
        {
            // 如果已经入账，则不能修改  20060315
            if (DASrv.CheckAssignRecordsIsAudit(cGZGradeNum, year, month, assignType,beginDate, endDate, wgWhere) > 0)
            {
                // If the data layer counts more than zero audited records in the selection, the
                // whole fetch is refused. Records are loaded only when that count is zero.
                Result resultIsAudited = new Result();
                resultIsAudited.Success = false;
                resultIsAudited.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.mngwgassign.00117"); 
                return resultIsAudited;
            }
            else
                return DASrv.GetAssignRecords(cGZGradeNum, year, month, assignType, beginDate, endDate, wgWhere);
        }

        /// <summary>
        /// 取得适合的台账记录
        /// </summary>
        /// <param name="td">返回的记录集</param>
        /// <param name="sqlOrder">排序条件 person_id,defaultsort</param>
        /// <returns>取得台账记录是否成功</returns>
        public Result GetPRTableDataByTD(ref PRTableData td, string sqlOrder)
        {
            // The caller's table is filled by reference by the data layer, ordered by sqlOrder.
            return DASrv.GetPRTableDataByTD(ref td, sqlOrder);
        }

        /// <summary>
        /// 问题单11858
        /// 按照台账对象进行薪资发放计算 新计算机制20070829
        /// </summary>
        /// <param name="td">满足条件的中间表记录</param>
        /// <returns>计算成功或失败</returns>
        public Result CalcuteAssignResult(PRTableData td, string cPRItem)
        {
            // cPRItem is passed through as given. The single-row overload below adds the table
            // prefix itself.
            return DASrv.CalcuteAssignResult(td, cPRItem);
        }

      /// <summary>
        /// 按照当前对象重新计算某项目的值
      /// </summary>
      /// <param name="cPRItem">不带表名的项目名</param>
      public Result CalcuteAssignResult(ref PRRowData rd, string cPRItem)
      {
          // The row is wrapped in a one-row table that uses the inherited column list, so the
          // table-level calculation can run on it.
          PRTableData td = new PRTableData();
          td.Add(rd);
          td.ColFields = this.PRFieldsArrayList;

          // Qualifies the item with the table code: item "x" with table code "T" becomes "T.x".
          cPRItem = this.DASrv.PRTableCode + "." + cPRItem;

          Result result = DASrv.CalcuteAssignResult(td, cPRItem);
          if (result.Success)
          {
              //查询当前记录返回到界面
              result=DASrv.GetPRData(ref td, " " + DASrv.PRTableCode + "." + DASrv.KeyCode + " = '" + rd["ckey"].ToString().Replace("'", "''") + "' ", "", -1, -1);
              // The caller's rd is replaced through ref only if the read returned a row; otherwise
              // it stays as passed in.
              if (td.Count >= 1)
                  rd = (PRRowData)td[0];
          }

          return result;
      }

        /// <summary>
        /// 取得计算过程，工资的特有功能
        /// </summary>
        /// <param name="assignResults">计算后的结果记录</param>
        /// <param name="assignProcess">计算后的中间过程记录</param>
        /// <returns>计算成功或失败</returns>
        public Result GetWGAssignProcess(PRTableData assignResults,out PRTableData assignProcess)
        {
            // assignProcess is always assigned by the data layer's out parameter, even when the
            // result reports a failure.
            return DASrv.GetWGAssignProcess(assignResults,out assignProcess);
        }
	

		#endregion

	}
}
