/*
 * Keeps a process-wide registry of observer instances keyed by type full name. It answers which of
 * them implement a given interface or derive from a given class. The static constructor registers
 * three observers before any member is first used, and RemoveObserver can later take them out.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SelsaRo.U8.CRM.BO.Observer
{
    public class ObserverFactory
    {
        #region 私有变量
        static Hashtable observerTable;
        #endregion

        static ObserverFactory()
        {
            observerTable = new Hashtable();

            //初始化
            AddObserver(new SelsaRo.U8.CRM.BO.Observer.OpptObserver());
            AddObserver(new SelsaRo.U8.CRM.BO.Observer.ActiveMappingObserver());
            AddObserver(new SelsaRo.U8.CRM.BO.Observer.ComplaintObserver());
        }

        public static void AddObserver(Object observer)
        {
            // Hashtable.Add throws on a duplicate key, so a second instance of an already
            // registered type is rejected.
            observerTable.Add(observer.GetType().FullName, observer);
        }

        public static void RemoveObserver(Type observer)
        {
            // Removing a type that is not registered does nothing.
            observerTable.Remove(observer.FullName);
        }

        /// <summary>从Factory中获得应实现 interface 的实现类集合/从Factory中获得应继承于 子类的子类集合
        /// 
        /// </summary>
        public static IList GetImplObservers(Type observer)
        {
            if (observer.IsInterface)
            {
                return GetImplInterfaceObservers(observer);
            }

            else if (observer.IsClass)
            {
                return GetImplClassObservers(observer);
            }

            // A type that is neither an interface nor a class, such as a struct, gets an empty
            // list.
            return new ArrayList();
        }

        private static IList GetImplInterfaceObservers(Type observerType)
        {
            IList ret = new ArrayList();
            foreach (object oper in observerTable.Values)
            {
                if (oper.GetType().GetInterface(observerType.FullName) != null)
                {
                    ret.Add(oper);
                }
            }
            return ret;
        }

        private static IList GetImplClassObservers(Type observerType)
        {
            IList ret = new ArrayList();
            foreach (object oper in observerTable.Values)
            {
                // IsSubclassOf is false for the type itself, so asking for a registered concrete
                // class returns only its subclasses.
                if (oper.GetType().IsSubclassOf(observerType))
                {
                    ret.Add(oper);
                }
            }
            return ret;
        }
    }
}
