using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>The parameters of a business API, by name or position.</summary>
	public interface IAPIParameters
	{
		IAPIParameter this[string name] { get; }

		IAPIParameter this[int index] { get; }

		int Count { get; }

		IAPIParameter GetParameter(string name);

		bool Contains(string name);

		void Init(XmlNode node);

		string ToXml();

		void Check();
	}
}
