using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>The parameter maps of a map.</summary>
	public interface IParameterMaps
	{
		IParameterMap[] this[string name, bool beOldName] { get; }

		IParameterMap this[int index] { get; }

		int Count { get; }

		void Init(XmlNode node);
	}
}
