using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>A registration unit: one registration file of adapters and parameter handlers, for one version.</summary>
	public interface IAPIRegUnit
	{
		string Name { get; }

		string File { get; }

		string Description { get; }

		string Version { get; }

		IAPIConfiger Configer { get; }

		void Init(XmlNode node);

		IAPIParameterHandler GetParameterHandler(string name);

		IBizAdapter GetAdapter(string name);
	}
}
