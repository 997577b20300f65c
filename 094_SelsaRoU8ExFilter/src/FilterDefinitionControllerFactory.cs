/*
 * Builds the filter definition controller and its single model, a DataView of definitions loaded
 * on a thread-pool thread while a modal progress window is shown. getModels queues getModel,
 * blocks in ShowDialog, and afterwards rethrows any error the worker stored or returns its result.
 * The ProgressArgs object is the only state the two threads share, and the worker calls End on the
 * callback in its finally block on every path.
 */
using System.Data.SqlClient;
using System;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.MVCFramework;
using System.Data;
using SelsaRo.U8.Ex.Progress;
using System.Threading;

namespace SelsaRo.U8.Ex.Filter
{
	public class FilterDefinitionControllerFactory : ControllerFactory
	{
		public FilterDefinitionControllerFactory() :
			base()
		{
		}

		protected override Controller getController()
		{
			return new FilterDefinitionController();
		}

		protected override object[] getModels()
		{
			ProgressWindow pw = new ProgressWindow();
			pw.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingData");
			ProgressArgs processArgs = new ProgressArgs();
			processArgs.CallBack = pw;

			// The work is queued before ShowDialog because ShowDialog blocks this thread until the
			// window closes.
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.getModel), processArgs);
			pw.ShowDialog();
			if (processArgs.Error != null)
			{
				throw processArgs.Error;
			}
			return processArgs.Result;
		}

		private void getModel(object state)
		{
			ProgressArgs args = state as ProgressArgs;
			IProgressCallback callbackFromChild = args.CallBack;

			try
			{
				callbackFromChild.Begin(0, 100);

				// Progress moves through fixed positions (0 to 14, 15 to 59, 60 to 100), not
				// through measured work.
				for (int i = 0; i < 15; i++)
				{
					callbackFromChild.StepTo(i);
				}

				SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
				if (conn.State != ConnectionState.Open)
				{
					conn.Open();
				}

				for (int i = 15; i < 60; i++)
				{
					callbackFromChild.StepTo(i);
				}

				try
				{
					SqlCommand cmd = new SqlCommand();
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;

					// A non-empty second view argument limits the list to definitions whose source
					// belongs to that source id; both queries sort by Name.
					if (this._viewArgs[1].ToString() != string.Empty)
					{
						cmd.CommandText = "select Guid,Name,isnull(bSystem,0) as bSystem,Convert(money,ts) as ts from VQD_V_FilterDefinition where csystemid =@systemid and source in(select source from vqd_subsource where sourceid=@sourceid) order by Name";
						cmd.Parameters.Add(new SqlParameter("@sourceid", this._viewArgs[1].ToString()));
					}
					else
					{
						cmd.CommandText = "select Guid,Name,isnull(bSystem,0) as bSystem,Convert(money,ts) as ts from VQD_V_FilterDefinition where csystemid =@systemid order by Name";
					}
					cmd.Parameters.Add(new SqlParameter("@systemid", IDataDictionary.SystemID.ToString()));

					DataSet ds = new DataSet();
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					da.Fill(ds, "FilterModels");

					// The controller reads element 0 of this array as its definition view.
					args.Result = new object[] { ds.Tables[0].DefaultView };
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					conn.Close();
				}

				for (int i = 60; i <= 100; i++)
				{
					callbackFromChild.StepTo(i);
				}
			}
			catch (ThreadAbortException) { }
			catch (ThreadInterruptedException) { }
			catch (Exception ex)
			{
				args.Error = ex;
			}
			finally
			{
				if (callbackFromChild != null)
				{
					callbackFromChild.End();
				}
			}
		}
	}
}
