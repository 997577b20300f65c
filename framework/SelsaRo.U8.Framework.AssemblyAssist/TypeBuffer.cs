using System;
using System.Collections;

namespace SelsaRo.U8.Framework.AssemblyAssist
{
    /// <summary>
    /// A type found by assembly (simple name) and full name, kept once found.
    /// </summary>
    public class TypeBuffer
    {
        private static readonly Hashtable types = Hashtable.Synchronized(new Hashtable());

        public static Type GetType(string assemblyName, string typeName)
        {
            string key = assemblyName + "|" + typeName;
            Type type = (Type)types[key];
            if (type == null)
            {
                type = System.Reflection.Assembly.Load(assemblyName).GetType(typeName, true);
                types[key] = type;
            }
            return type;
        }
    }
}
