// Stand-in for the graphical SQL query designer's document (COM class UFQueryDefineLib.ClsDocument): it keeps the
// SELECT statement that the designer's dialog (GraphForm) last produced.
namespace UFQueryDefineLib
{
	public partial class ClsDocumentClass
	{
		internal string SQLString = "";

		/// <summary>The statement the designer last produced; empty before the first design.</summary>
		public void GetSQLString(ref string sql)
		{
			sql = SQLString;
		}
	}
}
