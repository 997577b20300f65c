/*
 * Extracts control-parameter metadata from a SQL framework schema by handing the work to the
 * shared base-class mining routine.
 */
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class ControlParameterMiner: ParameterMiner
	{
		
		internal ControlParameterMiner()
		{
		}

		internal Hashtable MineControlParameters(SQLFrameworkSchema sqlFrameworkSchema)
		{
			return MineParameters(sqlFrameworkSchema, ParameterType.ControlParameter);
		}
	}
}
