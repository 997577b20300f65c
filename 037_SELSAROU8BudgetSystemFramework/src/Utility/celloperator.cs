/*
 * Base for work on a report cell. Start loads CellBytes into a cell, hands it to the overridable
 * DO, then saves it into Base64Str. StartNotCell calls DO with no cell. Both catch any exception
 * and keep its message in Error instead of letting it propagate.
 */
using System;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
	//classA的作用：起到打开cell、关闭cell、返回字符串形式的cell数据的作用。
	//将打开cell的操作留给程序原有部分，将关闭cell、返回字符串操作写入start方法中，
	//由classB负责报表控制权，并提供do方法，已override方法实现。
	public class CellOperator
	{
		//二进制cell
		private byte[] cellBytes;
			
		public byte[] CellBytes
		{
			set
			{
				this.cellBytes = value;
			}
			get
			{
				return this.cellBytes;
			}
		}
		//错误,供终端程序访问
		private string error = "";
		public string Error
		{
			get
			{
				return error;
			}
		}

		private string base64Str = "";
		public string Base64Str
		{
			set
			{
				base64Str = value;
			}
			get
			{
				return base64Str;
			}
		}
		
	
		internal void Start()
		{
			CELL50LibU.CellClass cell = null;
			try
			{
				cell = CellFunction.GetCellFromStream(cellBytes);				
				DO(cell);
			
				object result = null;
				// This save runs only if DO finished without throwing, so a failure leaves
				// Base64Str at its previous value.
				cell.SaveToBuffer(ref result);
				base64Str = Convert.ToBase64String((byte[]) result);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			finally
			{
				CellFunction.Dispose(cell);
			}	
		}

		internal void StartNotCell()
		{
			try
			{
				// An override reached through this path must accept a null cell.
				DO(null);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			
		}

		/// <summary>
		/// cell的控制权转交子类，写数据库之类的工作，以及一些杂活在子类do方法
		/// </summary>
		protected virtual void DO(CELL50LibU.CellClass cell)
		{
		}
		
	}
}
