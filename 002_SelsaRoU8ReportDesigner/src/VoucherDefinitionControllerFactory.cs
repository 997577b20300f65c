/*
 * Loads the models for a voucher-definition controller while a modal progress window is on screen.
 * getModels queues getModel on the thread pool and then blocks in ShowDialog. The worker queries
 * voucher definitions and categories for the current system and reports fixed progress steps. It
 * hands its result back through the shared ProgressArgs, which getModels returns once the dialog
 * closes.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.Progress;
using System.Threading;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.Filter;
using System.Data;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.Designer {
    public class VoucherDefinitionControllerFactory : ControllerFactory {

        public VoucherDefinitionControllerFactory()
            : base() {
        }

        /// <summary>
        /// Hands the base factory the controller that will be paired with the models from
        /// getModels.
        /// </summary>
        protected override Controller getController() {
            return new VoucherDefinitionController();
        }

        protected override object[] getModels() {
            ProgressWindow progress = new ProgressWindow();		//初始化进度窗口
            progress.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingVoucherDefinition");
            ProgressArgs args = new ProgressArgs();
            args.CallBack = progress;
            // The query runs off the calling thread, and args is the only state it shares with
            // getModels: the callback goes in and Result comes out.
            ThreadPool.QueueUserWorkItem(new WaitCallback(getModel), args);
            progress.ShowDialog();
            // This is only read after ShowDialog returns, so it holds whatever the worker stored
            // before it called End.
            return args.Result;
        }

        private void getModel(object state) {
            ProgressArgs args = state as ProgressArgs;
            IProgressCallback progress = args.CallBack;
            try{
                progress.Begin(0, 100);
                // The progress values are fixed markers rather than measured work: 0–14 before
                // connecting, 15–59 after opening, and 60–100 after the data arrives.
                for (int i = 0; i < 15; i++) {
                    progress.StepTo(i);
                }
                SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                for (int i = 15; i < 60; i++) {
                    progress.StepTo(i);
                }
                try {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // The two statements run as one batch, so Fill creates two tables in this
                    // order. The first holds definitions whose bsystem is null or 0, sorted by
                    // name; the second holds categories.
                    cmd.CommandText = "select * from VQD_V_VoucherDefinition where csystemid = @systemId"
                        + " and isnull(bsystem,0) = 0 order by name;"
                        + "select * from VQD_V_Categorys where csystemid = @systemId";
                    // A null SystemID is sent as an empty string so that the parameter always
                    // carries a value.
                    cmd.Parameters.AddWithValue("@systemId", (object)IDataDictionary.SystemID ?? string.Empty);
                    DataSet data = new DataSet();
                    SqlDataAdapter ada = new SqlDataAdapter(cmd);
                    ada.Fill(data);

                    // Only the first table is renamed; the second keeps the name Fill gave it.
                    data.Tables[0].TableName = "Reports";
                    // The order matters: the definitions view comes first and the categories view
                    // second.
                    args.Result = new object[] { data.Tables[0].DefaultView, data.Tables[1].DefaultView };


                } catch (Exception e) {
                    throw e;
                } finally {
                    // Closes the connection whether the query succeeds or throws.
                    conn.Close();
                }

                for (int i = 60; i <= 100; i++) {
                    progress.StepTo(i);
                }
            } catch (ThreadAbortException) {
            } catch (ThreadInterruptedException) {
            } catch (Exception) {
                // Result stays null so the caller sees that loading failed.
            } finally {
                // End is reached after success and after every caught failure alike.
                if (progress != null) {
                    progress.End();
                }
            }
        }
    }
}
