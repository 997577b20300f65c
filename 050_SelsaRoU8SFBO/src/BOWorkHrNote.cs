/*
 * Business-object layer for work-hour notes. Each public method builds a fresh DACWorkHrNote,
 * passes it with this object through UserContextHelper.TransUserContext, then hands one query or
 * update to it. The first, last, previous and next loaders only find an id and then reuse
 * LoadById, so a missing record surfaces as UFNoDataException in every case. Save runs
 * WorkHrNote.CheckCoherence before writing unless the first row is deleted.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using System;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.SF.BO
{
	public class BOWorkHrNote : BusinessObject
	{
	    #region 接口方法
	    /// <summary>
	    /// 提供一个接口，加载工时单业务对象模型,该接口不提供权限检查!
	    /// </summary>
	    /// <param name="Id">工时单的主键值</param>
	    public WorkHrNoteDs LoadById(int Id)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            WorkHrNoteDs ds = new WorkHrNoteDs();
            // RetrieveById fills ds and returns a count; a count below 1, such as 0 for an unknown
            // Id, becomes UFNoDataException instead of an empty dataset being returned.
            int i = dac.RetrieveById(ds, Id);
            if (i < 1)
            {
                throw new UFNoDataException();
            }
            return ds;
        }

		/// <summary>
		/// 提供一个接口，加载第一张工时单业务对象模型
		/// </summary>
		public WorkHrNoteDs LoadFirst(EnumWorkHrNoteStyle ews)
		{
			DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
			// The id is chosen by the data-access object filtered by the note style, then loaded
			// through LoadById, so the same not-found rule applies.
			int Id = dac.GetFirstId(true, ews);
			return LoadById(Id);
		}

		/// <summary>
        /// 提供一个接口，加载最后一张工时单业务对象模型
		/// </summary>
		public WorkHrNoteDs LoadLast(EnumWorkHrNoteStyle ews)
		{
			DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
			int Id = dac.GetLastId(true, ews);
			return LoadById(Id);
		}

		/// <summary>
		/// 提供一个接口，加载上一张工时单业务对象模型
		/// </summary>
		public WorkHrNoteDs LoadPrev(string code, EnumWorkHrNoteStyle ews)
		{
			DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
			// Neighbouring notes are located from a code, not an id; the id found goes through
			// LoadById like the other navigation methods.
			int Id = dac.GetPrevId(code, true, ews);
			return LoadById(Id);
		}
		/// <summary>
		/// 提供一个接口，加载下一张工时单业务对象模型
		/// </summary>
        public WorkHrNoteDs LoadNext(string code, EnumWorkHrNoteStyle ews)
		{
			DACWorkHrNote dac= new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
			int Id = dac.GetNextId(code, true, ews);
			return LoadById(Id);
		}
		/// <summary>
		/// 提供一个接口，用于保存工时单业务对象模型数据
		/// </summary>
		public DataSet Save(DataSet ds)
		{
			DataSet dsReturn;

			try
			{
                DACWorkHrNote dacWorkHrNote = new DACWorkHrNote();
                UserContextHelper.TransUserContext(this, dacWorkHrNote);
                // Only the first row of the first table decides the path, so that table needs at
                // least one row; an empty table makes Rows[0] throw before anything is saved.
                DataRowState state = ds.Tables[0].Rows[0].RowState;

				if( state != DataRowState.Deleted )
				{
					// For rows not deleted, ds must be a WorkHrNoteDs or this cast throws, and if
					// CheckCoherence throws, dacWorkHrNote.Save is never reached.
					WorkHrNote workHrNote = new WorkHrNote( (WorkHrNoteDs)ds ) ;
                    UserContextHelper.TransUserContext(this, workHrNote);
					workHrNote.CheckCoherence( );
				}

                dacWorkHrNote.Save(ds);
				
				dsReturn = ds;
			}
			catch( Exception exp )
			{
				throw exp;
			}
			finally
			{
				// Because this is in finally, ClearAll runs both after a successful save and after
				// one that throws.
				BASReferenceObject.ClearAll();
			}
			return dsReturn;
		}

        public int GetIdByCode(string code)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByCode(code);
        }

        public string GetCodeById(int id)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCodeById(id);
        }

       public decimal GetCompletedQtyByMoRoutingShiftId(int id)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCompletedQtyByMoRoutingShiftId(id);
        }

       public decimal GetCompletedQtyByMoRoutingDId(int id)
       {
           DACWorkHrNote dac = new DACWorkHrNote();
           UserContextHelper.TransUserContext(this, dac);
           return dac.GetCompletedQtyByMoRoutingDId(id);
       }
        public bool IsWorkShiftIdExist(int MoRoutingDId, int WorkShiftId)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            // True when the count for this MoRoutingDId and WorkShiftId pair is above zero.
            return dac.GetCntByShiftId(MoRoutingDId, WorkShiftId) > 0;
        }

        public int AddMoRoutingShift(Hashtable ht)
        {
             DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.AddMoRoutingShift(ht);
        }

        public int GetMoRoutingShiftIdByCode(Hashtable ht)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetMoRoutingShiftIdByCode(ht);

        }

        public bool IsMoRoutingDIdExist(int MoRoutingDId)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetCntByMoRoutingDId(MoRoutingDId) > 0;
        }

		#endregion //接口方法
	#region 内部
        #region 更新DocNo
        /// <summary>
        /// Base-class hook: a document number counts as taken when GetCntByCode finds one or more
        /// records with it.
        /// </summary>
        protected override bool _IsAutoDocNoExist(string docNo)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            int count = dac.GetCntByCode(docNo);
            return count > 0;
        }
        /// <summary>
        /// Base-class hook that writes docNo onto the note with the given id.
        /// </summary>
        protected override void _UpdateDocNo(int id, string docNo)
        {
            DACWorkHrNote dac = new DACWorkHrNote();
            UserContextHelper.TransUserContext(this, dac);
            dac.UpdDocNo(id, docNo);
        }
        #endregion
        #endregion //内部
	}
}
