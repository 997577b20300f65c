/*
 * Exchanges genre records. Export serializes every stored genre into the exchange object's content
 * XML. Import marks each received genre as sent, carries over the local stamp when the genre's
 * code already exists, and writes the collection through GenreRules.
 */
using System;
using System.Data.SqlClient;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;


using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Summary description for GenreExchange.
	/// </summary>
	public class GenreExchange : RulesBase
	{
		public GenreExchange(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{

		}

		public void Import(GenreCollection downGenres)
		{
			// The caller must already have begun a SQL transaction; this method neither opens nor
			// commits one, so its writes become part of the caller's transaction.
			if (!this.Transaction.IsSqlTransactionExist)
			{
				throw new AppException("GenreExchange::Import needs a SqlTransaction!");
			}

			GenreAccess objGenreAccess = new GenreAccess(this.GetLoginData(),Transaction);
			GenreCollection currentObjs = objGenreAccess.GetGenres();
			
			foreach(Genre objGenreTemp in downGenres){
				// The incoming objects are changed in place before being handed to Update.
				objGenreTemp.Source = Convert.ToInt32(BGEnum.SourceEnum.SENT);
				if (currentObjs.Contains(objGenreTemp.GenreCode))
				{
					objGenreTemp.Stamp = currentObjs[objGenreTemp.GenreCode].Stamp;	
				}
				else
				{
					objGenreTemp.Stamp = "";
				}
				
			}
			GenreRules objGenreRules = new GenreRules(this.GetLoginData(),Transaction); 
			objGenreRules.Update(downGenres);
		}

		public Condition GetCondition()
		{

			return (new SELSARO.U8.Budget.SystemFramework.DataExchange.Condition());


		}

		/// <summary>
		/// Only ContentValueXML is set, and the same object is returned.
		/// </summary>
		public DataExchange Export(DataExchange objDataExchange)
		{

			GenreAccess objGenreAccess = new GenreAccess(this.GetLoginData(),Transaction);
			GenreCollection downObjs = objGenreAccess.GetGenres();

			//transfer format,let activesoucetable can capture it
			objDataExchange.ContentValueXML = downObjs.GetXml();

			

			return objDataExchange;
		}
	}
}
