/*
 * Creates objects from an assembly name and a full class name, caching each resolved Type under
 * that name pair so later calls skip assembly lookup. Every call still builds a new instance
 * through the parameterless constructor. An assembly name is reduced to a simple name and resolved
 * in this order: an assembly already loaded in the domain, then a dll beside the program, then the
 * runtime's normal probing.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace SelsaRo.U8.Framework.AssemblyAssist
{
    /// <summary>
    /// Creates an object from an assembly name (or a dll file name, with or without path) and a
    /// full class name. Assemblies are looked for among those loaded, then beside the program.
    /// </summary>
    public class ClassFactory
    {
        private static readonly ClassFactory instance = new ClassFactory();
        private readonly Hashtable types = Hashtable.Synchronized(new Hashtable());

        public static ClassFactory Instance
        {
            get { return instance; }
        }

        public object Create(string assemblyName, string className)
        {
            // The key uses the name exactly as passed, so "Foo" and "Foo.dll" get separate cache
            // entries for the same type.
            string key = assemblyName + "|" + className;
            Type type = (Type)types[key];
            if (type == null)
            {
                Assembly assembly = LoadAssembly(assemblyName);
                // Passing true makes a missing class throw TypeLoadException instead of caching
                // null.
                type = assembly.GetType(className, true);
                types[key] = type;
            }
            // The type needs a parameterless constructor; otherwise this throws
            // MissingMethodException.
            return Activator.CreateInstance(type);
        }

        private static Assembly LoadAssembly(string assemblyName)
        {
            // Turning '\\' into '/' strips directories in either style; for example,
            // "lib\\Foo.Bar.dll" becomes "Foo.Bar.dll" and then "Foo.Bar".
            string name = Path.GetFileName(assemblyName.Replace('\\', '/'));
            if (name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                name = Path.GetFileNameWithoutExtension(name);
            }
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(loaded.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return loaded;
                }
            }
            // Only a .dll file is looked for here, even when the name given ended in .exe.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            if (File.Exists(file))
            {
                return Assembly.LoadFrom(file);
            }
            // As a last resort the name is loaded by simple name, which throws
            // FileNotFoundException if it cannot be resolved.
            return Assembly.Load(name);
        }
    }
}
