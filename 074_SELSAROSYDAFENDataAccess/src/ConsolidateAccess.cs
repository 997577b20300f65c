/*
 * Queries formula data for a sample ID through stored procedures, filling a new DataSet on each
 * call with one shared SqlDataAdapter. The constructor gives the adapter select, insert, update
 * and delete commands, each on its own SqlConnection built from the same connection string, and
 * the query methods here use only the select command. Both queries re-point that single select
 * command at their procedure, so calls on one instance must not overlap. Dispose releases the
 * commands and connections and sets the adapter to null, after which each query throws
 * ObjectDisposedException.
 */
using System;
using System.Data;
using System.Resources;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	///	该类是对公式表的操作
	///	这里主要实现对公式的查询
	/// </summary>
	public class ConsolidateAccess:AccessBase
	{
		//定义Adapter对象
		
		private SqlDataAdapter dsCommand;
		//定义字符串类型的Connection
		private string cnnString=string.Empty;
		//定义自己的ResourceManager
		private ResourceManager	resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		//构造函数
		public ConsolidateAccess(string accConnStr):base(accConnStr)
		{
			try
			{
				cnnString=accConnStr;
				dsCommand=new SqlDataAdapter();
				// Each command gets its own SqlConnection object from the same string, so the
				// connections open and close independently. Fill opens the select connection when
				// it is closed and closes it again afterwards.
				dsCommand.SelectCommand=AccessBase.CreateSqlCommand();
				dsCommand.SelectCommand.Connection=new SqlConnection(cnnString);

				dsCommand.InsertCommand=AccessBase.CreateSqlCommand();
				dsCommand.InsertCommand.Connection=new SqlConnection(cnnString);

				dsCommand.UpdateCommand=AccessBase.CreateSqlCommand();
				dsCommand.UpdateCommand.Connection=new SqlConnection(cnnString);

				dsCommand.DeleteCommand=AccessBase.CreateSqlCommand();
				dsCommand.DeleteCommand.Connection=new SqlConnection(cnnString);
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#region 外部调用函数

		#region 垃圾回收的函数Dispose()
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(true);
		}
	
		protected virtual void  Dispose(bool disposing)
		{
			// With disposing false nothing is released, so the commands and connections are only
			// touched on an explicit Dispose call.
			if(!disposing)return;
			if(null!= this.dsCommand)
			{
				if(null!=this.dsCommand.SelectCommand)
				{
					if( null!=this.dsCommand.SelectCommand.Connection)
						this.dsCommand.SelectCommand.Connection.Dispose();
					this.dsCommand.SelectCommand.Dispose();
				}
				if(null!=this.dsCommand.InsertCommand)
				{
		
					if( null!=this.dsCommand.InsertCommand.Connection)
						this.dsCommand.InsertCommand.Connection.Dispose();
					this.dsCommand.InsertCommand.Dispose();
				}
				if(null!=this.dsCommand.UpdateCommand)
				{
					if( null!=this.dsCommand.UpdateCommand.Connection)
						this.dsCommand.UpdateCommand.Connection.Dispose();
					this.dsCommand.UpdateCommand.Dispose();
				}

				this.dsCommand.Dispose();
				// Setting the adapter to null is the flag both query methods test. A second
				// Dispose call skips the whole block.
				this.dsCommand = null;
			}
		}
		#endregion

		/// <summary>
		///根据SampleID返回公式数据集
		/// </summary>
		/// <returns>DataSet对象</returns>
		public DataSet GetFormulaBySampleID(int sampleID)
		{
			if(this.dsCommand==null)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			try
			{
				DataSet ds= new DataSet();
				SqlCommand cmd=this.dsCommand.SelectCommand;
				cmd.CommandText="HB_CS_GetFormulaBySampleID";
				cmd.CommandType=CommandType.StoredProcedure;
				// Both queries share this command, so the previous @SampleID must be removed
				// first. Otherwise each call would add another @SampleID to the same command.
				cmd.Parameters.Clear();
				cmd.Parameters.Add("@SampleID",sampleID);				
				dsCommand.Fill(ds,"Formulas");
				return ds;
				
			}
			catch(Exception e)
			{
				throw e;
			}
			
		}

		/// <summary>
		/// 根据SampleID从公式表中得到SheetID
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		public DataSet GetConsolidateSheetIDBySampleID(int sampleID)
		{
			if(this.dsCommand==null)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			try
			{
				DataSet ds= new DataSet();
				SqlCommand cmd=this.dsCommand.SelectCommand;
				cmd.CommandText="HB_CS_GetConsolidateSheetBySampleID";
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.Parameters.Clear();
				cmd.Parameters.Add("@SampleID",sampleID);				
				// Rows land in a table named "SheetID", while GetFormulaBySampleID names its table
				// "Formulas".
				dsCommand.Fill(ds,"SheetID");
				return ds;
				
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		#endregion
	}
}
