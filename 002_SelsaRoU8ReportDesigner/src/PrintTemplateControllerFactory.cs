/*
 * Loads the print-template models for the controller. getModels shows a modal progress window and
 * queues getModel on the thread pool, passing a shared ProgressArgs. The worker runs one batch
 * that returns categories and print-template definitions for the current system. It stores both
 * table views in ProgressArgs.Result, which getModels returns after the dialog closes.
 */
using System.Threading;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;
namespace SelsaRo.U8.Report.Designer
{
    public class PrintTemplateControllerFactory : ControllerFactory
    {
        protected override Controller getController()
        {
            return new PrintTemplateController();
        }

        protected override object[] getModels()
        {
            // The window also serves as the worker's progress callback through arg.CallBack.
            ProgressWindow f = new ProgressWindow();
            f.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingPrintTemplate");
            ProgressArgs arg = new ProgressArgs();
            arg.CallBack = f;
            ThreadPool.QueueUserWorkItem(new WaitCallback(getModel), arg);
            // Blocks the calling thread until the dialog closes, so arg.Result is read only
            // afterward.
            f.ShowDialog();
            return arg.Result;
        }

        private void getModel(object state)
        {
            ProgressArgs arg = state as ProgressArgs;
            SelsaRo.U8.Ex.Progress.IProgressCallback _call = arg.CallBack;
            try
            {
                // Progress runs from 0 to 100 in three fixed bands: 0–14 before connecting, 15–59
                // after opening, and 60–100 after loading.
                _call.Begin(0, 100);
                int i;
                for (i = 0; i < 15; i++)
                {
                    _call.StepTo(i);
                }
                SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                for (i = 15; i < 60; i++)
                {
                    _call.StepTo(i);
                }
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "select * from VQD_V_Categorys where csystemid = @SystemID"
                        + ";select * from VQD_V_Rpt_VoucherPrintTemplateDef where Type='PrintTemplate' and csystemid = @SystemID"
                        + " order by CategoryName";
                    // A null SystemID becomes an empty string, so the parameter always has a
                    // value.
                    cmd.Parameters.AddWithValue("@SystemID", IDataDictionary.SystemID ?? string.Empty);
                    DataSet ds = new DataSet();
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // Both result sets go into one DataSet: table 0 holds the categories and table
                    // 1 the template definitions, ordered by CategoryName.
                    sda.Fill(ds, "Reports");
                    arg.Result = new object[] { ds.Tables[0].DefaultView, ds.Tables[1].DefaultView };
                }
                catch (System.Exception ex)
                { throw ex; }
                finally
                {
                    conn.Close();
                }
                for (i = 60; i <= 100; i++)
                {
                    _call.StepTo(i);
                }
            }
            catch (ThreadAbortException)
            { }
            catch (ThreadInterruptedException)
            { }
            catch (System.Exception)
            { }
            finally
            {
                // Runs on success and after any exception, since those are all caught above. On
                // failure arg.Result is left unset.
                if (_call != null)
                {
                    _call.End();
                }
            }
        }
    }
}
