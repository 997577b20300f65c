using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;

namespace UFIDA.U8.WELNOREN
{
    /// <summary>
    /// Hands out the objects the modules look up by name. Each name is configured in the embedded
    /// AppContext.xml with its type and assembly; a shared object names the static property that
    /// holds it, any other one is created anew on each call.
    /// </summary>
    public sealed class AppContext
    {
        private static readonly AppContext __instance = new AppContext();
        private readonly Hashtable __objects = new Hashtable();

        private AppContext()
        {
            XmlDocument doc = new XmlDocument();
            using (Stream stream = typeof(AppContext).Assembly.GetManifestResourceStream("UFIDA.U8.WELNOREN.AppContext.xml"))
            {
                doc.Load(stream);
            }
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("object"))
            {
                __objects[node.GetAttribute("name")] = node;
            }
        }

        public static AppContext Instance
        {
            get { return __instance; }
        }

        public object GetObject(string name)
        {
            XmlElement node = (XmlElement)__objects[name];
            if (node == null)
                throw new ArgumentException("No object named " + name + " is configured.", "name");
            Type type = Assembly.Load(node.GetAttribute("assembly")).GetType(node.GetAttribute("type"), true);
            string instance = node.GetAttribute("instance");
            if (instance.Length > 0)
                return type.GetProperty(instance, BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
            return Activator.CreateInstance(type);
        }
    }
}
