/*
 * Pass-through layer over TaskDataAccess for the task queue: time spans, each with a start, an end
 * and a description, and the tasks themselves. Each method creates a TaskDataAccess from the
 * connection string passed to the RuleBase constructor, makes one call and returns its result. The
 * using block disposes the access object whether the call returns or throws. Each catch block
 * rethrows the exception object it caught, so callers receive the data layer's exceptions without
 * translation.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class TaskManageBusiness : RuleBase{

		public TaskManageBusiness(string accConnStr):base(accConnStr)
		{
		}

		public DataSet GetAllTimeSpan()
		{
			try
			{
				using(TaskDataAccess taskDataAccess=new TaskDataAccess(this.GetAccConnStr()))
				{
					// Returns the DataSet built by the data layer as is, with no filtering or
					// shaping here.
					return taskDataAccess.GetAllTimeSpan();
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public DataSet GetQueueInfo(int timeSpanId)
		{
			try
			{
				using(TaskDataAccess taskDataAccess=new TaskDataAccess(this.GetAccConnStr()))
				{
                    // Queue details for the single time span identified by timeSpanId.
                    return taskDataAccess.GetQueueInfo(timeSpanId);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public bool UpdateQueueInfo(int timeSpanId, DateTime startTime, DateTime endTime, string queueDescription)
		{
			try
            {
                using (TaskDataAccess taskDataAccess = new TaskDataAccess(this.GetAccConnStr()))
				{
                    // Replaces the start, end and description of the span identified by
                    // timeSpanId; the bool comes straight from the data layer.
                    return taskDataAccess.UpdateQueueInfo(timeSpanId, startTime, endTime, queueDescription);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public bool DeleteTimeSpan(int timeSpanId) {
            try
            {
                using (TaskDataAccess taskDataAccess = new TaskDataAccess(this.GetAccConnStr()))
                {
                    // True or false comes straight from TaskDataAccess.DeleteTimeSpan for the
                    // given id.
                    return taskDataAccess.DeleteTimeSpan(timeSpanId);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool InsertQueueInfo(DateTime startTime, DateTime endTime, string queueDescription)
        {
            try
            {
                using (TaskDataAccess taskDataAccess = new TaskDataAccess(this.GetAccConnStr()))
                {
                    // Creates a new span; this layer does not compare startTime with endTime or
                    // check for overlaps.
                    return taskDataAccess.InsertQueueInfo(startTime, endTime, queueDescription);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


		public DataSet GetAllUndoTasks()
		{
			try
			{
				using (TaskDataAccess dataAccess = new TaskDataAccess(GetAccConnStr()))
				{
					// Tasks the data layer reports as not yet done.
					return dataAccess.GetAllUndoTasks();
				}
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}


        public DataSet GetAllSubmittedTasks()
		{
			try
			{
                using (TaskDataAccess dataAccess = new TaskDataAccess(GetAccConnStr()))
				{
                    // Tasks already submitted, as returned by the data layer.
                    return dataAccess.GetAllSubmittedTasks();
				}
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

        public DataSet GetSubmitorAndCategory()
        {
            try
            {
                using (TaskDataAccess dataAccess = new TaskDataAccess(GetAccConnStr()))
                {
                    // Submitters and categories, usable as values for the filters of
                    // GetQueryResult.
                    return dataAccess.GetSubmitorAndCategory();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public DataSet GetQueryResult(string submittedBy, string category, SELSARO.SYDAFEN.Common.Enum.StatusQueryCondition status)
        {
            try
            {
                using (TaskDataAccess dataAccess = new TaskDataAccess(GetAccConnStr()))
                {
                    // The submitter, category and status condition are forwarded unchanged as
                    // filters.
                    return dataAccess.GetQueryResult(submittedBy, category,status);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// 调整任务优先级
        /// </summary>
        /// <param name="taskId">TaskID</param>
        /// <returns>true:成功</returns>
        public bool AdjustTaskPriority(string taskId, int newIndex)
        {
            try
            {
                using (TaskDataAccess taskAccess = new TaskDataAccess(GetAccConnStr()))
                {
                    // Moves the task to position newIndex in the queue order; the result reports
                    // whether the data layer succeeded.
                    return taskAccess.AdjustTaskPriority(taskId, newIndex);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 删除队列中的任务
        /// </summary>
        /// <param name="taskId">TaskID</param>
        /// <returns>true:成功</returns>
        public bool RemoveTask(string taskId)
        {
            try
            {
                using (TaskDataAccess taskAccess = new TaskDataAccess(GetAccConnStr()))
                {
                    // The return value of DeleteTaskInfo is not used, so the method returns true
                    // whenever no exception is thrown.
                    taskAccess.DeleteTaskInfo(taskId);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
