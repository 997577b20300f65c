/*
 * Runs one consolidation: a director drives a ConcreteBuilder built from the same arguments to
 * produce the report DataSet, and Consolidation.RestoreConsolidate stores it and returns the
 * boolean result.
 */
using System;
using System.Data;


namespace SELSARO.SYDAFEN.BusinessRules
{
	public class ConsolidateHelper
	{
		public bool ExecuteConsolidation(Common.Data.ConsolidateArguments args)
		{
			try
			{
				ConsolidateDirector director = new ConsolidateDirector(args, args.ConnString);
				ConsolidateBuilder builder = new ConcreteBuilder(args, args.ConnString);					
				DataSet cnsDataSet = director.Construct(builder);					
										
				Consolidation consolidation = new Consolidation(args.ConnString);			
							
				return consolidation.RestoreConsolidate(args,cnsDataSet);					
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	}
}
