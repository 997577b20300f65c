/*
 * Runs a CellOperator and turns the error text it records into a thrown Exception, so callers see
 * failures as exceptions instead of checking Error.
 */
using System;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
	public class CellOperation
	{
		private CellOperator Operator;
		private string error;

		public CellOperation (CellOperator Operator)
		{
			this.Operator = Operator;
		}
		
		public string Operate()
		{
			Operator.Start();
			if(Operator.Error != "")
			{
				throw new Exception( Operator.Error);
			}
			// This is the Base64 text of the cell that Start saved after DO ran.
			return Operator.Base64Str;
		}

		public void OperateNotCell()
		{
			Operator.StartNotCell();
			if(Operator.Error != "")
			{
				throw new Exception( Operator.Error);
			}
		}
		public void OperateNotThreadCell()
		{
			Operator.Start();
			if(Operator.Error != "")
			{
				throw new Exception( Operator.Error);
			}
		}
		
	}
}
