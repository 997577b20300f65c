using System.Data;

namespace SelsaRo.U8.CustomVoucher.RuleInterface
{
	/// <summary>
	/// The integration (EAI) templates of a custom voucher, kept by the rule service that the
	/// voucher definition loads by name: one template per voucher, with its sections and columns.
	/// </summary>
	public interface IEAI
	{
		void AddTemplate(object login, string code, string name, DataView sections, DataView columns);
		void DeleteTemplate(object login, string code, string name);
	}
}
