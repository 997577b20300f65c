using System.Collections;

namespace SelsaRo.U8.Framework.Common
{
    /// <summary>The named parameters of a service call.</summary>
    public interface IParameterBase
    {
        object this[string name] { get; set; }

        void Add(string name, object value);

        System.Collections.Specialized.StringCollection KeysList { get; }
    }
}
