// Stand-in for the column-set COM interface clsColSet: a list's columns as a user set them, and the SQL parts for them.
namespace U8ColumnSet
{
	public partial interface clsColSet
	{
		bool ReturnDAEString { get; set; }
		bool isShowTitle { get; set; }
		void Init(string connString, string userID);
		void setColMode(string colSetID, int mode, string reserved);
		string getColInfo();
		void setCol();
		string GetSqlString();
		string GetSqlSumString();
		string GetSqlGroupString();
		string GetOrderString();
		string GetSumString();
	}
}
