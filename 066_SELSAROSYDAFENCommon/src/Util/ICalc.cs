/*
 * Calculator contract with write-only FuncsPeriod and Alias inputs and a string result from Calc.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Util
{
	public interface ICalc
	{
        DateTime[] CurrentPeriod
        {
            get;
        }

        string[] FuncsPeriod
		{
			set;
		}

		string Alias
		{
			set;
		}


		string Calc();

	}
}
