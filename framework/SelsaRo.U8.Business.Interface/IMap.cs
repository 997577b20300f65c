using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>The map of one older API onto its current API, parameter by parameter.</summary>
	public interface IMap
	{
		string OldAdapterName { get; }

		string NewAdapterName { get; }

		string OldAPIName { get; }

		string NewAPIName { get; }

		IParameterMaps ParameterMaps { get; }

		IMapRegUnit RegUnit { get; }

		string Handler { get; }

		void Init(XmlNode node);

		void Transform(ref IBizAPI newAPI, ref IBizAPI oldAPI, bool oldToNew);
	}
}
