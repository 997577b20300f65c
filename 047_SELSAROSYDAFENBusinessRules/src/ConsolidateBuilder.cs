/*
 * Abstract builder for a consolidation run. Subclasses build the summed dataset, then add
 * elimination and consolidation data to the dataset passed back to them. Callers set the draft
 * definition and elimination voucher data through properties, and ConsolidateDirector reads both
 * before the elimination step.
 */
using System.Data;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Builder.
	/// </summary>
	public abstract class ConsolidateBuilder
	{
		protected Consolidation consld;
		private DefineDraftData defDataSet;
		private EliminationVoucherData elmDataSet;

		protected ConsolidateBuilder()
		{}
		public abstract System.Data.DataSet BuildSum(ConsolidateArguments args);
		
		public abstract System.Data.DataSet BuildElimination(ConsolidateArguments args, System.Data.DataSet cnsDataSet);
		public abstract System.Data.DataSet BuildConsolidation(ConsolidateArguments args, System.Data.DataSet cnsDataSet);

		public Consolidation ConsldObject
		{
			get
			{
				return consld;
			}
			set
			{
				consld = value;
			}
		}

		public DefineDraftData DraftData
		{
			get
			{
				return defDataSet;
			}
			set
			{
				defDataSet = value;
			}
		}

		public EliminationVoucherData EliminationData
		{
			get
			{
				return elmDataSet;
			}
			set
			{
				elmDataSet = value;
			}
		}

	}
}
