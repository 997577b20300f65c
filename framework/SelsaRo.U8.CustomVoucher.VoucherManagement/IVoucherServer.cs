using System;
using System.Collections;
using System.Windows.Forms;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Report.Designer;
using SelsaRo.U8.Report.Exhibition;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>
	/// What other programs do with custom vouchers, given a login: open a voucher type's list
	/// (after its filter), a new voucher, or a voucher; audit, take back, delete, print, preview
	/// or output one. A voucher is named by a context: a dictionary with "VoucherType" (its code)
	/// and "ID" (its Guid); its other entries are starting values of a generated voucher.
	/// </summary>
	public static class IVoucherServer
	{
		public static void OpenVoucherList(string vouchertype, object login, UniqueryHookInHandler handler)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(vouchertype);
			string filter = "";
			if (def.ListQueryCode != "")
			{
				filter = IQueryService.OpenFilter(def.ListQueryCode, null, null, login, null);
				if (filter == "Canceled")
					throw new CanceledException();
			}
			new VoucherListForm(def, VoucherStore.List(def, filter), handler).ShowDialog();
		}

		/// <summary>A new voucher of the type.</summary>
		public static void OpenVoucher(string vouchertype, object login, UniqueryHookInHandler handler)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(vouchertype);
			new VoucherForm(def, VoucherStore.New(def), handler).ShowDialog();
		}

		public static void OpenVoucher(object login, object context, UniqueryHookInHandler handler)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(Code(context));
			new VoucherForm(def, VoucherStore.Load(def, Id(context)), handler).ShowDialog();
		}

		public static void OpenVoucher(string vouchertype, Guid id, object login)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(vouchertype);
			new VoucherForm(def, VoucherStore.Load(def, id), null).ShowDialog();
		}

		/// <summary>
		/// A new voucher of the context's type, its header filled with the context's other entries
		/// whose names are columns of the header.
		/// </summary>
		public static void GenerateVoucher(object login, object context, UniqueryHookInHandler handler)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(Code(context));
			System.Data.DataSet data = VoucherStore.New(def);
			System.Data.DataRow header = data.Tables[def.HeaderTable].Rows[0];
			foreach (DictionaryEntry e in Entries(context))
			{
				string key = e.Key.ToString();
				if (key != "VoucherType" && key != "ID" && header.Table.Columns.Contains(key))
					header[key] = e.Value ?? DBNull.Value;
			}
			new VoucherForm(def, data, handler).ShowDialog();
		}

		public static void AuditVoucher(object login, object context)
		{
			IDataDictionary.setLogin(login);
			VoucherStore.Audit(VoucherDefinition.Load(Code(context)), Id(context), true);
		}

		public static void UnAuditVoucher(object login, object context)
		{
			IDataDictionary.setLogin(login);
			VoucherStore.Audit(VoucherDefinition.Load(Code(context)), Id(context), false);
		}

		public static void DeleteVoucher(object login, object context)
		{
			IDataDictionary.setLogin(login);
			VoucherStore.Delete(VoucherDefinition.Load(Code(context)), Id(context));
		}

		public static void PrintVoucher(object login, object context)
		{
			Printer(login, context).Print();
		}

		public static void PrintPreviewVoucher(object login, object context)
		{
			Printer(login, context).PrintPreview();
		}

		public static void OutputVoucher(object login, object context)
		{
			Printer(login, context).OutPut();
		}

		/// <summary>The voucher with its type's print template; a type without one throws.</summary>
		private static PrintComponent Printer(object login, object context)
		{
			IDataDictionary.setLogin(login);
			VoucherDefinition def = VoucherDefinition.Load(Code(context));
			if (def.PrintLayout == null)
				throw new Exception(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.NoPrintTemplate"));
			System.Data.DataSet data = VoucherStore.Load(def, Id(context));
			data.Tables.Add(IDesignerServer.GenerateUserInfo(login));
			PrintComponent pc = new PrintComponent();
			pc.Initialize(def.PrintLayout, data);
			return pc;
		}

		private static IDictionary Entries(object context)
		{
			IDictionary d = context as IDictionary;
			if (d == null)
				throw new ArgumentException("context");
			return d;
		}

		private static string Code(object context)
		{
			object code = Entries(context)["VoucherType"];
			if (code == null)
				throw new ArgumentException("VoucherType");
			return code.ToString();
		}

		private static Guid Id(object context)
		{
			object id = Entries(context)["ID"];
			if (id == null)
				throw new ArgumentException("ID");
			return id is Guid ? (Guid)id : new Guid(id.ToString());
		}
	}
}
