/*
 * Builds the data-source controller and, in getModels, its model, while a modal progress dialog is
 * shown. A thread-pool worker takes the VoucherSource in _viewArgs[0]. It either reuses that
 * source's own Data or runs a stored procedure keyed by its Guid to fill a DataSet. The worker
 * reports fixed progress steps through the dialog's callback and calls End in finally. getModels
 * then returns whatever pa.Result holds.
 */
#region 引入命名空间
using System;
using System.Text;
using System.Data.SqlClient;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;
#endregion

namespace SelsaRo.U8.Report.Designer
{
    public class DataSourceControllerFactory : ControllerFactory
    {
        public DataSourceControllerFactory()
            : base()
        {
        }

        protected override Controller getController()
        {
            return new DataSourceController();
        }

        protected override object[] getModels()
        {
            ProgressWindow pw = new ProgressWindow();
            pw.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingVoucherDataSourceDefinition");
            ProgressArgs pa = new ProgressArgs();
            pa.CallBack = pw;

            // The worker is queued before ShowDialog, which blocks this thread until the dialog
            // closes, so pa.Result is read only after that.
            ThreadPool.QueueUserWorkItem(new WaitCallback(getModel), pa);
            pw.ShowDialog();

            return pa.Result;
        }

        private void getModel(object state)
        {
            ProgressArgs arg = state as ProgressArgs;
            IProgressCallback callBack = arg.CallBack;
            try
            {
                callBack.Begin(0, 100);
                #region 构造延时
                // These loops do no work; they only move the bar through fixed ranges: 0–14, then
                // 15–59, then 60–100.
                for (int i = 0; i < 15; i++)
                {
                    callBack.StepTo(i);
                }
                #endregion

                // If _viewArgs[0] is not a VoucherSource, vs is null, and reading ListName throws
                // into the outer catch.
                VoucherSource vs = _viewArgs[0] as VoucherSource;

                #region 构造延时
                for (int i = 15; i < 60; i++)
                {
                    callBack.StepTo(i);
                }
                #endregion

                // A non-null ListName means the source already carries its data, so no database
                // call is made.
                if (vs.ListName != null)
                {
                    arg.Result = new object[] { vs.Data };
                }
                else
                {
                    SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
                    // A newly built connection starts closed, so this always opens it.
                    if (conn.State != ConnectionState.Open)
                        conn.Open();

                    try
                    {

                        SqlCommand cmd = new SqlCommand();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "VQD_getVoucherDataSource";
                        SqlParameter p1 = new SqlParameter("@Guid", vs.Guid);

                        cmd.Parameters.Add(p1);

                        DataSet ds = new DataSet();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(ds, "DataSources");
                        arg.Result = new object[] { ds };
                    }
                    catch (Exception e)
                    {
                        // The rethrown exception reaches the outer catch (Exception) and is
                        // dropped there, after finally has closed the connection.
                        throw e;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
                #region 构造延时
                for (int i = 60; i <= 100; i++)
                {
                    callBack.StepTo(i);
                }
                #endregion
            }
            catch (ThreadAbortException)
            {
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception)
            {
                // A failed load leaves Result unset; the dialog still closes in finally.
            }
            finally
            {
                // End runs on success and on every caught failure alike.
                if (callBack != null)
                    callBack.End();
            }
        }
    }
}
