/*
 * Exposes delivery mail records, passing every operation to a DataDeliverMailRules object that is
 * created on first use and kept for the facade's life. Write methods catch exceptions and return
 * the message text instead. Callers therefore tell success from failure by the returned string:
 * "true" for Delete, an XML document for Update with an id, and an empty string for Update with a
 * collection. Read methods let exceptions propagate.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 数据接收邮件外观类
    /// </summary>
    public class DataDeliverMailFacade : FacadeBase
    {
        /// <summary>
        /// 数据接收邮件的数据操作规则类
        /// </summary>
        private Rules.DataDeliverMailRules mRules;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin">登陆信息</param>
        public DataDeliverMailFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// 返回数据操作规则类，包括必要的初始化
        /// </summary>
        /// <returns></returns>
        private Rules.DataDeliverMailRules GetRules()
        {
            if (mRules == null)
            {
                // Built lazily with the facade's login data; later calls reuse the same instance.
                mRules = new Rules.DataDeliverMailRules(this.GetLoginData(), null);
            }
            return mRules;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public string Delete(string id)
        {
            try
            {
                GetRules().Delete(id);
                // The literal string "true" marks success; any other value is an exception
                // message.
                return "true";
            }
            catch (AppException objE)
            {
                // Both catch branches return only the message, so an AppException and any other
                // exception look the same to the caller.
                return objE.Message;
            }
            catch (System.Exception objE)
            {
                return objE.Message;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="objsxml">objsxml</param>
        /// <returns></returns>
        public string Update(string id, string objsxml)
        {
            try
            {
                DataDeliverMailCollection objs = new DataDeliverMailCollection();
                objs.ReadXml(objsxml);
                // The whole collection is updated, then only the mail with the given id is read
                // back and returned as XML.
                GetRules().Update(objs);
                return GetDataDeliverMailXml(id);
            }
            catch (AppException appe)
            {
                return appe.Message;
            }
            catch (System.Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="objs">objs</param>
        /// <returns></returns>
        public string Update(DataDeliverMailCollection objs)
        {
            try
            {
                this.GetRules().Update(objs);
                // An empty string means success for this overload.
                return "";
            }
            catch (AppException appe)
            {
                return appe.Message;
            }
            catch (System.Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 返回数据接收邮件实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public DataDeliverMail GetDataDeliverMail(string id)
        {
            return GetRules().GetDataDeliverMail(id);
        }

        /// <summary>
        /// 返回数据接收邮件数据集
        /// </summary>
        /// <returns></returns>
        public DataDeliverMailCollection GetDataDeliverMails()
        {
            return GetRules().GetDataDeliverMails();
        }

        /// <summary>
        /// 返回指定Id的数据接收邮件实体类数据集的XML
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetDataDeliverMailXml(string id)
        {
            DataDeliverMailCollection Mails = new DataDeliverMailCollection();
            // The single mail is wrapped in a collection so the result takes the collection's XML
            // form.
            Mails.Add(GetRules().GetDataDeliverMail(id));
            return Mails.GetXml();
        }

        /// <summary>
        /// 判断是否含有指定Id的邮箱数据
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>含有返回True</returns>
        public bool Contains(string id)
        {
            return GetRules().Contains(id);
        }
    }
}
