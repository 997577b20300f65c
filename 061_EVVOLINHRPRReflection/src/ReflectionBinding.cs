/*
 * Wraps late-bound access to an object named by a ProgID. A constructor resolves the type and can
 * create the instance, and every later call goes through Type.InvokeMember on that stored type and
 * instance. The two fields are the shared state: the type is fixed by the constructor or, failing
 * that, by the first non-null instance given to ClassValue. An instance must exist, from
 * createExam or from ClassValue, before any member is reached. Each wrapper packs its arguments
 * into an object array, passes them to InvokeMember and rethrows whatever that call raises.
 */
using System;
using System.Reflection;

namespace EVVOLIN.HR.PR.Reflection
{
    public class ReflectionBinding
    {
        /// <summary>
        /// Target of every call; stays null until createExam is true or ClassValue is set, and
        /// calls on instance members need it.
        /// </summary>
        private object _objClass;
        /// <summary>
        /// Type used to look members up by name; null when the ProgID resolved to nothing.
        /// </summary>
        private Type _typeClass;

        //用途：初始化，创建对象句柄
        public ReflectionBinding(string progID, bool createExam)
        {
            // GetTypeFromProgID returns null for an unregistered ProgID instead of throwing, so
            // the failure only shows up at the first CreateInstance or InvokeMember call (unless
            // ClassValue is given an instance first, whose type is then taken).
            try { this._typeClass = Type.GetTypeFromProgID(progID); }
            catch (NotImplementedException) { this._typeClass = ComType(progID); }
            // With createExam false nothing is created, so the caller has to supply the instance
            // through ClassValue before the first call.
            if (createExam)
                this._objClass = Activator.CreateInstance(this._typeClass);
        }

        /// <summary>
        /// Resolves the type the same way as the constructor above, but hands args to
        /// Activator.CreateInstance, which picks the constructor whose parameters match them. args
        /// is ignored when createExam is false.
        /// </summary>
        public ReflectionBinding(string progID, bool createExam, params object[] args)
        {
            try { this._typeClass = Type.GetTypeFromProgID(progID); }
            catch (NotImplementedException) { this._typeClass = ComType(progID); }
            if (createExam)
                this._objClass = Activator.CreateInstance(this._typeClass, args);
        }

        /// <summary>
        /// Mono has no COM: its CreateObject makes the class in the program's folder that carries the ProgID; null if none.
        /// </summary>
        private static Type ComType(string progID)
        {
            // The object made here is not kept; only its type is returned. Any exception,
            // including one from a failed creation, turns into a null type.
            try { return Microsoft.VisualBasic.Interaction.CreateObject(progID).GetType(); }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Lets the caller attach an instance it already has, or swap the instance, while keeping
        /// the type resolved from the ProgID; where no type was found for it, the instance's own
        /// type is taken, as a late-bound COM call reaches the object's own members.
        /// </summary>
        public object ClassValue
        {
            get { return _objClass; }
            // Setting null keeps the current type, and replacing the instance never changes a type
            // that was already resolved.
            set { _objClass = value; if (_typeClass == null && value != null) _typeClass = value.GetType(); }
        }
        /// <summary>
        /// 指定对象的字段方法执行(两个参数)
        /// </summary>
        /// <param Name="memberName"></param>
        /// <param Name="param"></param>
        public void InvokeMethodVoid(String memberName, object param)
        {
            try
            {
                // Wraps the single argument in a one-element array, since InvokeMember takes its
                // arguments as an array. A null param becomes one null argument, not an empty
                // argument list.
                object[] _param = new object[1];
                _param[0] = param;
                // Instance, Public and InvokeMethod limit the lookup to public instance methods;
                // the method's result is discarded here.
                _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void InvokeMethodVoid(String memberName, ref object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
                // InvokeMember writes by-ref outputs back into the argument array, so copying slot
                // 0 hands the changed value to the caller. For example, a method that sets its ref
                // argument to 5 leaves param equal to 5.
                param = _param[0];
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        public object InvokeMethod(String memberName, object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                // The invoked method's return value is passed straight back; for a void method it
                // is null.
                object retValue = _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );

                return retValue;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public object InvokeMethod(String memberName, ref object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                object retValue = _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
                param = _param[0];
                return retValue;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 指定对象的字段方法执行(二个及其以上参数)
        /// </summary>
        /// <param Name="memberName"></param>
        /// <param Name="param"></param>
        public void InvokeMethodVoid(String memberName, object[] param)
        {
            try
            {
                // The caller's own array is handed over as it is, so by-ref outputs land in its
                // elements even in this non-ref overload. The binder matches its elements against
                // the method's parameters.
                object[] _param = param;
                _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        public void InvokeMethodVoid(String memberName, ref object[] param)
        {
            try
            {
                object[] _param = param;
                _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
                // The same array went in, so this assignment leaves the caller's reference as it
                // was; the outputs are already in its elements.
                param = _param;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        public object InvokeMethod(String memberName, object[] param)
        {
            try
            {
                // Same pass-through of the caller's array as above, with the method's return value
                // kept for the caller.
                object[] _param = param;
                object retValue = _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );

                return retValue;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        public object InvokeMethod(String memberName, ref object[] param)
        {
            try
            {
                object[] _param = param;
                object retValue = _typeClass.InvokeMember(memberName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    _objClass,
                    _param
                    );
                // param already points at this array, whose elements hold any by-ref outputs
                // written by InvokeMember.
                param = _param;
                return retValue;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// 指定对象的设置属性方法执行
        /// </summary>
        /// <param Name="propertyName"></param>
        /// <param Name="param"></param>
        public void SetProperty(String propertyName, object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                // Only the SetProperty flag is given, without the Instance and Public flags the
                // method wrappers use. The single element is the value to assign.
                _typeClass.InvokeMember(propertyName,
                    BindingFlags.SetProperty,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public object GetProperty(String propertyName)
        {
            // Forwards a null argument, so the underlying call still carries a one-element array
            // holding null.
            return GetProperty(propertyName, null);
        }

        public object GetProperty(String propertyName, object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                // param travels as the property's index argument; for example, GetProperty("Item",
                // 0) reads item 0 of an indexed property.
                return _typeClass.InvokeMember(propertyName,
                    BindingFlags.GetProperty,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 指定对象的设置属性方法执行
        /// </summary>
        /// <param Name="propertyName"></param>
        /// <param Name="param"></param>
        public void SetProperty(String propertyName, object[] param)
        {
            try
            {
                // For an indexed property the leading elements are the index and the last is the
                // value to store. For example, {2, "x"} sets item 2 to "x".
                _typeClass.InvokeMember(propertyName,
                    BindingFlags.SetProperty,
                    null,
                    _objClass,
                    param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public object GetProperty(String propertyName, object[] param)
        {
            try
            {
                // The array holds the index arguments in order; an empty array reads a property
                // that takes none.
                return _typeClass.InvokeMember(propertyName,
                    BindingFlags.GetProperty,
                    null,
                    _objClass,
                    param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 指定对象的设置字段方法执行
        /// </summary>
        /// <param Name="fieldName"></param>
        /// <param Name="param"></param>
        public void SetField(String fieldName, object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                // With BindingFlags.SetField the single element is the value assigned to the named
                // field.
                _typeClass.InvokeMember(fieldName,
                    BindingFlags.SetField,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public object GetField(String fieldName, object param)
        {
            try
            {
                object[] _param = new object[1];
                _param[0] = param;
                // param is passed as the only argument of the field read, and the field's value
                // comes back as object.
                return _typeClass.InvokeMember(fieldName,
                    BindingFlags.GetField,
                    null,
                    _objClass,
                    _param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 指定对象的设置字段方法执行
        /// </summary>
        /// <param Name="fieldName"></param>
        /// <param Name="param"></param>
        public void SetField(String fieldName, object[] param)
        {
            try
            {
                // The caller's array is passed unchanged as the arguments of the field assignment.
                _typeClass.InvokeMember(fieldName,
                    BindingFlags.SetField,
                    null,
                    _objClass,
                    param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public object GetField(String fieldName, object[] param)
        {
            try
            {
                // The caller's array is passed unchanged, and the field's value is returned as
                // object.
                return _typeClass.InvokeMember(fieldName,
                    BindingFlags.GetField,
                    null,
                    _objClass,
                    param
                    );
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
