/*
 * Runs one archive or restore pass for manufacturing orders on the source database. Archiving
 * loads the rows that match the task's MOCondition and builds a display dataset of order details
 * for confirmation. After confirmation it deletes the source rows and saves a copy of the loaded
 * data as the archive, all inside one transaction that is committed only on success. Restoring
 * passes an archived dataset to the business layer and reports the outcome through the output
 * dispatcher instead of throwing.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO
{
    #region Imports

    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Collections;
    using System.Text;
    using System;

    using SelsaRo.U8.DBArchiver.Core;
    using SelsaRo.U8.DBArchiver.Core.BLL;
    using SelsaRo.U8.DBArchiver.Core.DAL;
    using SelsaRo.U8.DBArchiver.Core.Task;
    using SelsaRo.U8.DBArchiver.Core.Filter;

    using SelsaRo.U8.DBArchiver.WELNOREN.V870;
    using SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO;

    using SelsaRo.U8.DBArchiver.WELNOREN.Resources;
    using SelsaRo.U8.DBArchiver.WELNOREN.MO;
    using SelsaRo.U8.DBArchiver.Core.ViewBase;
    using SelsaRo.U8.DBArchiver.Core.Ouput;
    using SelsaRo.U8.DBArchiver.WELNOREN;
    using System.Data;
    #endregion

    /// <summary>
    /// MO任务
    /// </summary>
	public class MOTask : EntityTaskBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MOTask"/> class.
		/// </summary>
		public MOTask()
		{
		}

        /// <summary>
        /// The as-cast yields null when the base Condition is not an MOCondition.
        /// </summary>
        protected MOCondition MyCondition
        {
            get
            {
                return Condition as MOCondition;
            }
        }

        protected override SelsaRo.U8.DBArchiver.Core.EnumArchiveResult ExecuteArchive()
        {
            OutputDispatcher _Dispatcher = ServiceManager.Instance.OutputDispatcher;
            MOPrcocess _biz = new MOPrcocess();
            // The transaction is opened on the SourceDB connection and handed to _biz, so the
            // loads and deletes that _biz runs share it.
            SqlTransaction _trans = SourceDB.Connection.BeginTransaction() as SqlTransaction;
            _biz.SetConnection(SourceDB.Connection as SqlConnection, _trans);

            // Starts as FAILURE, so an exception thrown below leaves it there and the finally
            // block rolls back.
            EnumArchiveResult _result = EnumArchiveResult.FAILURE;
            try
            {
                _Dispatcher.SendMessage(this, string.Empty);
                _Dispatcher.SendMessage(this, Resource.MOTask_Begin);

                //加载数据
                MOrderDs _ds = _biz.LoadData(MyCondition) as MOrderDs;
                // Reports how many detail rows were loaded, counted from mom_orderdetail rather
                // than from headers.
                _Dispatcher.SendMessage(this,
                    string.Format(Resource.MOTask_Total, _ds.mom_orderdetail.Rows.Count.ToString()));

                //创建Disp DataSet
                DispOrderDetailDs _dispDs = _CreateDispDataSet(_ds);
                ArrayList _scanedIds = new ArrayList();
                //确认归档
                if (ConfirmArchive(_dispDs, "OrderDetail", new DispOrderDetailView(), "MoDId", _scanedIds)){

                    // The archive is saved from this copy of the loaded dataset, which is taken
                    // before DeleteData runs.
                    MOrderDs _Archived = _ds.Copy() as MOrderDs;

                    //删除数据 
                    _Dispatcher.SendMessage(this, Resource.MOTask_Delete);
                    // Deletion is driven by MyCondition again, not by the loaded rows. Saving the
                    // archive comes after it but before commit, so a failure while saving also
                    // rolls this deletion back.
                    _biz.DeleteData(MyCondition);

                    //归档
                    ServiceManager.Instance.ProcessManager.Save_Archive_Data(_Archived, this);

                    _Dispatcher.SendMessage(this, Resource.MOTask_End);

                    _result = EnumArchiveResult.SUCCESS;
                }
                else
                    _result = EnumArchiveResult.Cancel;


            }
            catch (Exception e)
            {
                //抛出异常
                throw e;
            }
            finally
            {
                // Commits only after confirmation and a successful save; a cancel or any exception
                // rolls back every delete.
                if (_result == EnumArchiveResult.SUCCESS)
                    _trans.Commit();
                else
                    _trans.Rollback();
            }

            return _result;
        }

        /// <summary>
        /// Builds one display row per loaded detail row. It adds the header's code and create date,
        /// copies quantities and free fields, and turns class and status codes into resource text
        /// for the confirmation view.
        /// </summary>
        private DispOrderDetailDs _CreateDispDataSet(MOrderDs ds)
        {
            DataTable _Dt = ds.mom_orderdetail.Copy();
            MOrderDs.mom_orderRow _orderRow;
            MOrderDs.mom_morderRow _mOrderRow;
            MOrderDs.mom_remorderRow _remOrderRow;
            DispOrderDetailDs _DispOrderDetailDs = new DispOrderDetailDs();
            DispOrderDetailDs.OrderDetailRow _DetailRow;
            foreach (MOrderDs.mom_orderdetailRow r in ds.mom_orderdetail)
            {
                _DetailRow = _DispOrderDetailDs.OrderDetail.NewOrderDetailRow();
                _orderRow = ds.mom_order.FindByMoId(r.MoId);
                _mOrderRow = ds.mom_morder.FindByMoDId(r.MoDId);
                _remOrderRow = ds.mom_remorder.FindByMoDId(r.MoDId);

                _DetailRow.MoId = r.MoId;
                _DetailRow.MoDId = r.MoDId;
                _DetailRow.MoCode = _orderRow.MoCode;
                _DetailRow.CreateDate = _orderRow.CreateDate;
                _DetailRow.SortSeq = r.SortSeq;
                _DetailRow.Qty = r.Qty;
                _DetailRow.InvCode = r.InvCode;
                // Copies Free1 to Free10 by building each column name, so both tables need all ten
                // columns.
                for (int i = 1; i <= 10; i++)
                {
                    _DetailRow[string.Concat("Free" , i)] = r[string.Concat("Free" , i)];
                }

                if (_mOrderRow != null)
                {
                    if (r.MoClass == 1)
                        _DetailRow.MoClass = Resource.MOConditionUC_TypeNormal;
                    else
                        _DetailRow.MoClass = Resource.MOConditionUC_TypeAbnormal;
                    _DetailRow.StartDate = _mOrderRow.StartDate;
                    _DetailRow.DueDate = _mOrderRow.DueDate;
                }
                // Checked after the mom_morder branch, so when a detail has both rows, the
                // remaining-order class label replaces the normal or abnormal one.
                if (_remOrderRow != null)
                {
                    _DetailRow.MoClass = Resource.MOConditionUC_TypeRemOrder;
                    _DetailRow.LUSD = _remOrderRow.LUSD;
                    _DetailRow.LUCD = _remOrderRow.LUCD;
                    _DetailRow.FUSD = _remOrderRow.FUSD;
                    _DetailRow.FUCD = _remOrderRow.FUCD;
                }
                // Maps status codes to text; for example, Status 3 becomes the
                // MOConditionUC_StatusOP resource. Codes outside 1 to 4 leave Status unset.
                switch (r.Status)
                {
                    case 1:
                        _DetailRow.Status = Resource.MOConditionUC_StatusNA;
                        break;
                    case 2:
                        _DetailRow.Status = Resource.MOConditionUC_StatusFM;
                        break;
                    case 3:
                        _DetailRow.Status = Resource.MOConditionUC_StatusOP;
                        break;
                    case 4:
                        _DetailRow.Status = Resource.MOConditionUC_StatusCL;
                        break;
                }

                _DispOrderDetailDs.OrderDetail.AddOrderDetailRow(_DetailRow);
            }

            // Marks the added rows as unchanged, so the display dataset carries no pending
            // changes.
            _DispOrderDetailDs.AcceptChanges();

            return _DispOrderDetailDs;

        }

        protected override EnumArchiveResult ExecuteRestore(object archiveData)
        {
            OutputDispatcher _Dispatcher = ServiceManager.Instance.OutputDispatcher;
            MOPrcocess _biz = new MOPrcocess();
            // Restore runs on the connection without a transaction.
            _biz.SetConnection(SourceDB.Connection as SqlConnection, null);

            MOrderDs _ds = archiveData as MOrderDs;
            try
            {
                _biz.RestoreData(_ds);
            }
            catch (Exception e)
            {
                _Dispatcher.SendMessage(this, Resource.MOTask_Restore_Failure +
                    e.Message);
                // Failures are reported with the exception message and returned as FAILURE rather
                // than rethrown.
                return EnumArchiveResult.FAILURE;
            }

            _Dispatcher.SendMessage(this, Resource.MOTask_Restore_Success);

            return EnumArchiveResult.SUCCESS;
        }

        #region 合并异常信息
        /// <summary>
        /// Appends each message on its own line, then one block per exception, walking
        /// InnerException from the outermost inward. An exception wrapping one inner exception
        /// yields two blocks.
        /// </summary>
        private StringBuilder MergeString(Exception ex, params string[] aMessages)
        {
            StringBuilder _string = new StringBuilder();
            foreach (string _s in aMessages)
            {
                _string.Append(_s + Environment.NewLine);
            }
            Exception iter = ex;
            while (iter != null)
            {
             _string.Append(string.Format("Exception : Type[{0}]\r\n\tMessage[{1}]]" +
                    "\r\n\tSource[{2}]\r\n\tTrace[{3}]", iter.GetType().FullName, iter.Message,
                iter.Source, iter.StackTrace) + Environment.NewLine);
                iter = iter.InnerException;
            }
            return _string;
        }
        #endregion

        public override string ToString()
        {
            // Returns the localized task name from resources.
            return Resource.MOArchiveClass_Name;
        }
	}

}
