using System;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>Marks a controller method as the handler of the task of this name.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class TaskAttribute : Attribute
    {
        private readonly string name;

        public TaskAttribute(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
