/*
 * Facade for the task queue: its time spans, queue info and submitted tasks. One
 * TaskManageBusiness, created in the constructor with the same connection string, serves every
 * call except CanDeleteTaskByID, which opens its own TaskDataAccess in a using block. Each method
 * wraps its call in a try/catch that throws the caught exception again, so failures reach the
 * caller.
 */
using System;
using System.Data;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;


namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面TaskManageSystem
    /// </summary>
    public class TaskManageSystem :SystemBase
    {
		/// <summary>
		/// Shared by all queue and task methods for the life of this facade; it is not replaced
		/// after construction.
		/// </summary>
		private TaskManageBusiness taskMgr;


		public TaskManageSystem(string accConnStr) : base(accConnStr)
		{
			// accConnStr goes both to the base class and to the business object, so both use the
			// same connection string.
			this.taskMgr = new TaskManageBusiness(accConnStr);
		}


		/// <summary>
		/// 获取队列时间表
		/// </summary>
		/// <returns>队列时间表</returns>
		public DataSet GetAllTimeSpan()
		{
			try
			{
				return this.taskMgr.GetAllTimeSpan();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 获取队列信息
		/// </summary>
		/// <param name="timeSpanId">主键</param>
		/// <returns>返回数据集</returns>
		public DataSet GetQueueInfo(int timeSpanId)
		{
			try
			{
				// timeSpanId is the time span key; the queue info comes back as the business
				// object's DataSet.
				return this.taskMgr.GetQueueInfo(timeSpanId);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 队列时间
		/// </summary>
		/// <param name="timeSpanId">主键</param>
		/// <param name="startTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="queueDescription">队列描述</param>
		/// <returns>操作是否成功</returns>
		public bool UpdateQueueInfo(int timeSpanId, DateTime startTime, DateTime endTime, string queueDescription)
		{
			try
			{
				// startTime and endTime are passed without a check, so an end before the start
				// reaches the business layer as given.
				return this.taskMgr.UpdateQueueInfo(timeSpanId, startTime, endTime, queueDescription);
			}
			catch (Exception e)
			{
				throw e;
			}
		}


		/// <summary>
		/// 删除队列时间
		/// </summary>
		/// <param name="timeSpanId">主键</param>
		/// <returns>操作是否成功</returns>
		public bool DeleteTimeSpan(int timeSpanId)
		{
			try
			{
				return this.taskMgr.DeleteTimeSpan(timeSpanId);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 创建队列时间
		/// </summary>
		/// <param name="startTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="queueDescription">队列描述</param>
		/// <returns>操作是否成功</returns>
		public bool InsertQueueInfo(DateTime startTime, DateTime endTime, string queueDescription)
		{
			try
			{
				// Unlike UpdateQueueInfo, there is no timeSpanId; only the times and the
				// description are sent.
				return this.taskMgr.InsertQueueInfo(startTime, endTime, queueDescription);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

        /// <summary>
        /// 获取所有未执行的任务列表
        /// </summary>
        /// <returns>任务列表</returns>
        public DataSet GetAllUndoTasks() {
            try {
                return this.taskMgr.GetAllUndoTasks();
            } catch(Exception e) {
                throw e;
            }
        }
		
		/// <summary>
		/// 获取所有任务列表
		/// </summary>
		/// <returns>任务列表</returns>
		public DataSet GetAllSubmittedTasks()
		{
			try
			{
				return this.taskMgr.GetAllSubmittedTasks();
			}
			catch(Exception e)
			{
				throw e;
			}
		}


		/// <summary>
		/// 获取任务的提交人和分类
		/// </summary>
		/// <returns>包含提交人ID和名称、分类名称和ID</returns>
		public DataSet GetSubmitorAndCategory()
		{
			try
			{
				return this.taskMgr.GetSubmitorAndCategory();
			}
			catch(Exception e)
			{
				throw e;
			}
		}


		/// <summary>
		/// 获取查询结果
		/// </summary>
		/// <param name="submittedBy">提交人ID</param>
		/// <param name="category">任务分类名称</param>
		/// <param name="status">任务状态</param>
		/// <returns>查询到的任务列表</returns>
		public DataSet GetQueryResult
			(string submittedBy, string category, StatusQueryCondition status)
		{
			try
			{
				// status is a StatusQueryCondition value; submittedBy is an ID and category a
				// name, of the kind GetSubmitorAndCategory returns.
				return this.taskMgr.GetQueryResult(submittedBy, category, status);
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		
		
		
		/// <summary>
		/// 调整任务优先级
		/// </summary>
		/// <param name="taskId">任务ID</param>
		/// <param name="newIndex">调整到的新索引</param>
		/// <returns>操作是否成功</returns>
		public bool AdjustTaskPriority(string taskId, int newIndex)
		{
			try
			{
				// newIndex is the target position for the task; no range check happens here.
				return this.taskMgr.AdjustTaskPriority(taskId, newIndex);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// 删除任务
		/// </summary>
		/// <param name="taskId">任务ID</param>
		/// <returns>操作是否成功</returns>
		public bool RemoveTask(string taskId)
		{
			try
			{
				// RemoveTask returns nothing to forward, so true means only that the call did not
				// throw.
				this.taskMgr.RemoveTask(taskId);
				return true;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        /// <summary>
        /// 可否删除TASK中的相关记录
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="type">请求类型</param>
        /// <returns>操作是否成功</returns>
        public bool CanDeleteTaskByID(int ID,string type) 
        {
            try 
            {
                using(TaskDataAccess da=new TaskDataAccess(GetAccConnStr()))
                {
                    // type names the kind of request; the bool comes from TaskDataAccess, which is
                    // disposed before the caller sees the result.
                    return da.CanDeleteTaskByID(ID,type);
                }
            }
            catch(Exception e)
            {
                throw e;
            }
        }

		

		
    }
}
