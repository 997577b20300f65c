using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>One parameter of a business API: its declaration and its value.</summary>
	public interface IAPIParameter
	{
		IBizAPI API { get; }

		string Name { get; }

		APIParameterDirection Direction { get; }

		bool Optional { get; }

		/// <summary>A property of the API only, not passed to the method.</summary>
		bool BeOddProperty { get; }

		string Description { get; }

		/// <summary>The parameter's type as "Handler.Type", e.g. BaseType.Int32.</summary>
		string Type { get; }

		bool HasValue { get; }

		object GetValue();

		void SetValue(object value);

		void Init(XmlNode node);

		string ToXml();
	}
}
