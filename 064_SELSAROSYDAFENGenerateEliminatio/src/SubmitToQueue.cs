/*
 * Runs one elimination job by building an EliminationArithmatic from the arguments and their Cnn
 * connection string, then calling Execute.
 */
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.GenerateEliminationItem {
	public class SubmitToQueue { 
		public void Execute(EliminationArgs Arguments){
			EliminationArithmatic elimination
				= new EliminationArithmatic(Arguments,Arguments.Cnn);
			elimination.Execute();
		}
	}
}
