using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>
    /// Base of the facades. A facade call never throws: its error goes to context.warnings (as a
    /// BizException) and the call gives back its default; the controller reads the warnings after
    /// the call. Business objects get the facade's context; data objects and view data are copied
    /// into each other member by member (same name, any case), dates as text and back.
    /// </summary>
    public class BFBase : BOBase
    {
        protected T Try<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (BizException e)
            {
                context.warnings.Add(e);
            }
            catch (Exception e)
            {
                context.warnings.Add(new BizException(e));
            }
            return default(T);
        }

        protected void Try(Action work)
        {
            Try<object>(() => { work(); return null; });
        }

        /// <summary>A business object working in this facade's context.</summary>
        protected T Bo<T>() where T : BOBase, new()
        {
            T bo = new T();
            bo.context = context;
            return bo;
        }

        protected T Bo<T>(T bo) where T : BOBase
        {
            bo.context = context;
            return bo;
        }

        /// <summary>The queries of the signed-in account.</summary>
        protected ViewPersist Db
        {
            get { return new ViewPersist(context.calledContext); }
        }

        /// <summary>A new object of the type with the members of from copied in; null for null.</summary>
        public static T To<T>(object from) where T : new()
        {
            if (from == null)
            {
                return default(T);
            }
            T to = new T();
            Copy(from, to);
            return to;
        }

        /// <summary>Every object of the list copied into a new object of the type.</summary>
        public static ArrayList ToList<T>(IEnumerable from) where T : new()
        {
            ArrayList list = new ArrayList();
            if (from != null)
            {
                foreach (object item in from)
                {
                    list.Add(To<T>(item));
                }
            }
            return list;
        }

        private static MemberInfo[] Members(Type type)
        {
            ArrayList members = new ArrayList();
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance)) members.Add(f);
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length == 0) members.Add(p);
            }
            return (MemberInfo[])members.ToArray(typeof(MemberInfo));
        }

        /// <summary>Copies the values of from's public members into the same-named writable members of to.</summary>
        public static void Copy(object from, object to)
        {
            Hashtable source = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (MemberInfo m in Members(from.GetType()))
            {
                if (m is PropertyInfo && !((PropertyInfo)m).CanRead) continue;
                if (!source.ContainsKey(m.Name)) source[m.Name] = m;
            }
            foreach (MemberInfo m in Members(to.GetType()))
            {
                MemberInfo s = (MemberInfo)source[m.Name];
                if (s == null) continue;
                PropertyInfo tp = m as PropertyInfo;
                if (tp != null && !tp.CanWrite) continue;
                Type target = tp != null ? tp.PropertyType : ((FieldInfo)m).FieldType;
                object value = s is PropertyInfo ? ((PropertyInfo)s).GetValue(from, null) : ((FieldInfo)s).GetValue(from);
                object converted;
                if (!TryConvert(value, target, out converted)) continue;
                if (tp != null) tp.SetValue(to, converted, null);
                else ((FieldInfo)m).SetValue(to, converted);
            }
        }

        private static bool TryConvert(object value, Type target, out object result)
        {
            result = null;
            if (value == null)
            {
                return !target.IsValueType;
            }
            if (target.IsInstanceOfType(value))
            {
                result = value;
                return !(value is ICollection) || value is byte[] || value is string;
            }
            if (target == typeof(string))
            {
                if (value is DateTime) result = (DateTime)value == DateTime.MinValue ? null : Communal.ToDateTime((DateTime)value);
                else if (value is byte[]) result = Convert.ToBase64String((byte[])value);
                else if (value is IConvertible) result = Convert.ToString(value, CultureInfo.InvariantCulture);
                else return false;
                return true;
            }
            if (target == typeof(DateTime) && value is string)
            {
                result = Communal.ToDateTime((string)value);
                return true;
            }
            if (target == typeof(byte[]) && value is string)
            {
                try { result = Convert.FromBase64String((string)value); } catch (FormatException) { return false; }
                return true;
            }
            if (target.IsEnum)
            {
                try { result = Enum.ToObject(target, Convert.ToInt32(value, CultureInfo.InvariantCulture)); } catch { return false; }
                return true;
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
            {
                try
                {
                    result = value is string && ((string)value).Trim().Length == 0
                        ? Activator.CreateInstance(target)
                        : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                }
                catch (FormatException) { return false; }
                catch (InvalidCastException) { return false; }
                catch (OverflowException) { return false; }
                return true;
            }
            return false;
        }
    }
}
