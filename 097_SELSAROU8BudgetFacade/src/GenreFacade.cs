/*
 * Exposes budget-type maintenance to callers that exchange strings, records or collections. Every
 * call goes through one GenreRules bound to this facade's login, and results come back as returned
 * values, text or collection XML.
 */
using System;
using System.Linq;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;

namespace SELSARO.U8.Budget.Facade
{
    public class GenreFacade : FacadeBase
    {
        /// <summary>
        /// Created on first use by GetRules and then kept for the life of the facade.
        /// </summary>
        private GenreRules mRules;

        public GenreFacade(LoginData objLogin) 
            : base(objLogin)
        { 
        }

        private GenreRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new GenreRules(this.GetLoginData(), null);
            }

            return mRules;
        }

        /// <summary>
        /// Success returns "true". A failure whose message mentions BG_Genre is rethrown as an
        /// AppException with code 9999 saying the type is still referenced. Any other failure comes
        /// back as its message text rather than an exception.
        /// </summary>
        public string Delete(string genrecode)
        {
            try
            {
                GetRules().Delete(genrecode);
                return "true";
            }
            catch (AppException e)
            {
                if (e.Message.IndexOf("BG_Genre") >= 0)
                {
                    throw new AppException("该预算类型已被引用 ，不能删除，请检查！", 9999);
                }
                else
                {
                    return e.Message;
                }
            }
            catch (Exception e)
            {
                if (e.Message.IndexOf("BG_Genre") >= 0)
                {
                    throw new AppException("该预算类型已被引用 ，不能删除，请检查！", 9999);
                }
                else
                {
                    return e.Message;
                }
            }
        }

        /// <summary>
        /// The XML may carry several records, but only the record for genrecode is read back after
        /// the update and returned.
        /// </summary>
        public string Update(string genrecode, string objsxml)
        {
            GenreCollection objs = new GenreCollection();
            objs.ReadXml(objsxml);

            GetRules().Update(objs);

            return GetGenreXml(genrecode);
        }

        public Genre GetGenre(string genrecode)
        {
            return GetRules().GetGenre(genrecode);
        }

        public GenreCollection GetGenres()
        {
            return GetRules().GetGenres();
        }

        public string GetGenreXml(string genrecode)
        {
            // One record is wrapped in a collection so the output has the same shape as collection
            // XML.
            GenreCollection objs=new GenreCollection();
            objs.Add(GetRules().GetGenre(genrecode));
            return objs.GetXml();
        }

        public bool Contains(string genrecode)
        {
            return GetRules().Contains(genrecode);
        }

        public GenreCollection GetEndGenres()
        {
            return GetRules().GetLastGenres();
        }
    }
}
