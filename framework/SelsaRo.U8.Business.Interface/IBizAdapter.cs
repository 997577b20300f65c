using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>A registered adapter: the concrete adapter type (TypeInfo) whose business object the APIs call.</summary>
	public interface IBizAdapter
	{
		string Name { get; }

		AdapterType Type { get; }

		string TypeInfo { get; }

		string Description { get; }

		IAPIRegUnit RegUnit { get; }

		void Init(XmlNode node);

		IBizAPI GetAPI(string name);
	}
}
