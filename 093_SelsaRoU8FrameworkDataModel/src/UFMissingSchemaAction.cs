using System;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// Specifies how UF DataSet.Merge(...) completes the target DataSet schema when it encounters extra DataTable, DataRelation, or Constraint objects.
	/// </summary>
    [Serializable]
	public enum UFMissingSchemaAction {
		/// <summary>
		/// Add any extra DataTable, DataRelation, or Constraint objects to the target DataSet schema and keep the processed data.
		/// </summary>
		Add = 1,
		/// <summary>
		/// Ignore any extra DataTable, DataRelation, or Constraint objects and keep the processed data.
		/// </summary>
		Ignore = 2,
		/// <summary>
		/// Throw an InvalidOperationException if any extra DataTable, DataRelation, or Constraint objects are encountered. 
		/// Any changes made to the target DataSet are rolled back.
		/// </summary>
		Error = 3,
		/// <summary>
		/// Add any extra DataTable, DataRelation, or Constraint objects to the target DataSet schema and keep the processed data. For missing primary keys, the data is keyed either on the DataColumnCollection that is appropriate based on the value of the schema mapping attribute property or on the first column.
		/// </summary>
		AddWithKey = 4
	}
}
