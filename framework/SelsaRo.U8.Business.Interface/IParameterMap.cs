using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>One parameter of an older API and the current API's parameter it maps onto.</summary>
	public interface IParameterMap
	{
		string OldParameterName { get; }

		string NewParameterName { get; }

		void Init(XmlNode node);
	}
}
