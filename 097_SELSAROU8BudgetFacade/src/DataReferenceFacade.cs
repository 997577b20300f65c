/*
 * Answers lookup queries for many kinds of reference data by picking a data-access object from a
 * key and calling it through the IReference interface. Each call builds a new access object. The
 * same key that chose the object is then passed to that object's methods.
 */
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// Fasade类,提供数据参照服务
	/// </summary>
	public class DataReferenceFacade : FacadeBase
	{
        public DataReferenceFacade(LoginData objLogin)
            : base(objLogin)
		{
		}

        /// <summary>
        /// 创建对应的参照对象
        /// </summary>
        /// <param name="cKey">参照标识</param>
        /// <returns></returns>
        private IReference CreateReferenceObject(string cKey)
        {
            // Keys match exactly and are case-sensitive. "Code" is built from the account database
            // connection string rather than the login object. Every key not listed, including
            // null, falls through to the custom archive access.
            switch (cKey)
            {
                case "ItemType":
                    {
                        return new Access.ItemTypeAccess(GetLoginData(), null);
                    }
                case "Item":
                    {
                        return new Access.ItemAccess(GetLoginData(), null);
                    }
                case "Genre":
                    {
                        return new Access.GenreAccess(GetLoginData(), null);
                    }
                case "Form":
                    {
                        return new Access.FormAccess(GetLoginData(), null);
                    }
                case "Hypothesis":
                    {
                        return new Access.HypothesisAccess(GetLoginData(), null);
                    }
                case "Organ":
                    {
                        return new Access.OrganAccess(GetLoginData(), null);
                    }
                case "Code":
                    {
                        return new U8ArchiveAccess(this.GetLoginData().AccountDatabaseConnectionString);
                    }
                default:
                    {
                        return new Access.CustomArchiveAccess(this.GetLoginData(),null);
                    }
            }
        }

		/// <summary>
		/// 根据条件返回匹配的列表
		/// </summary>
		/// <param name="cKey"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
            IReference reference = CreateReferenceObject(cKey);
            // The key that chose the object is also handed to it, so it serves both as selector
            // and as the query's key.
            return reference.GetMatchedItems(cKey, condition);
        }

        /// <summary>
        /// 返回代码名称，严格匹配
        /// </summary>
        /// <param name="cKey"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetCodeName(string cKey, string text)
        {
            IReference reference = CreateReferenceObject(cKey);
            CodeName codeName = reference.GetCodeName(cKey, text);
            
            // No match gives an empty string. A match is joined as code, "<>", name, so code 101
            // with name Cash gives "101<>Cash".
            if (codeName == null)
            {
                return "";
            }
            else
            {
                return codeName.Code + "<>" + codeName.Name;
            }
        }
	}
}
