/*
 * Base argument type for data-permission checks, holding the form code, login data, transaction
 * wrapper, rule strings and an authorization-control object that the derived argument classes
 * extend with their own data. Copy, setValue and getValue let callers duplicate an argument object
 * and read or write any public property by name through reflection. Because GetType returns the
 * runtime type, those by-name accessors also reach properties added by subclasses.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 数据权限事件类型基类
    /// </summary>
    public class DataAuthMethodEventArgs : EventArgs, IBudgetDataAuthEventArgs
    {
        private string formcode;
        private LoginData logindata;
        private TransactionWrapper wrapper;
        private string[] authruleStrs = null;
        private SELSARO.U8.Budget.SystemFramework.IAuthControlApp authcontrol;

        /// <summary>
        /// 报表编号
        /// </summary>
        public string FormCode
        {
            get { return formcode; }
            set { this.formcode = value; }
        }

        /// <summary>
        /// 登入信息
        /// </summary>
        public LoginData LoginDatas
        {
            get { return logindata; }
            set { this.logindata = value; }
        }

        /// <summary>
        /// 事务处理
        /// </summary>
        public TransactionWrapper TransactionWrappers
        {
            get { return wrapper; }
            set { this.wrapper = value; }
        }

        /// <summary>
        /// 权限串
        /// </summary>
        public string[] AuthruleStrs
        {
            get { return authruleStrs; }
            set { this.authruleStrs = value; }
        }

        /// <summary>
        /// 复制函数
        /// </summary>
        public DataAuthMethodEventArgs Copy
        {
            // MemberwiseClone is shallow: the copy shares the same LoginData, TransactionWrapper,
            // rule-string array and, once created, the same AuthControl instance; if AuthControl
            // has not yet been read, the original and the copy each create their own later.
            get { return (DataAuthMethodEventArgs)this.MemberwiseClone(); }
        }

        /// <summary>
        /// 设置属性方法
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="value"></param>
        public void setValue(string PropertyName, object value)
        {
            try
            {
                // The name must match a public property exactly; an unknown name gives a null
                // PropertyInfo and a NullReferenceException, and a value of the wrong type makes
                // SetValue throw ArgumentException.
                this.GetType().GetProperty(PropertyName).SetValue(this, value, null);
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 获取属性方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        public T getValue<T>(string PropertyName)
        {
            try
            {
                // For a value-type T the stored value must be exactly T, since unboxing to another
                // type throws InvalidCastException.
                return (T)this.GetType().GetProperty(PropertyName).GetValue(this, null);
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 权限验证控制
        /// </summary>
        public SELSARO.U8.Budget.SystemFramework.IAuthControlApp AuthControl
        {
            get {
                // Created lazily on first read; assigning null makes the next read create a new
                // AuthControlApp.
                if (authcontrol == null)
                    authcontrol = new AuthControlApp();
                return authcontrol; 
            }
            set { authcontrol = value; }
        }
    }
}
