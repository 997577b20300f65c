/*
 * Tests the business API adapter service against the BizAPI.config beside the test binaries, with
 * a small stock module defined here as the target. A test looks up an API by name and version,
 * sets its parameters and calls Execute, which is expected to build the configured adapter, run
 * its three hooks around the method on the business object from BF, and write out parameters back.
 * Store and StoreAdapter keep static state so tests can observe the call; each test resets the
 * entries it reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using MSXML2;
using SelsaRo.U8.Business.Interface;
using Xunit;

namespace Workflow.Tests
{
	/// <summary>The business object of the test stock module: receives goods and tells the stock.</summary>
	public class Store
	{
		public static readonly Dictionary<string, int> Stock = new Dictionary<string, int>();
		public static string LastNote;

		/// <summary>
		/// Unknown items start from zero because TryGetValue leaves stock at 0; the total is stored
		/// and returned through the out parameter, e.g. 10 plus 3 gives 13.
		/// </summary>
		public string Receive(string item, int quantity, DOMDocumentClass note, out int stock)
		{
			Stock.TryGetValue(item, out stock);
			stock += quantity;
			Stock[item] = stock;
			LastNote = note == null ? null : note.xml;
			return item + " received";
		}
	}

	/// <summary>The test stock module's concrete adapter (what a module registers as an adapter's typeinfo), also a COM class.</summary>
	[ProgId("Stock.StoreAdapter")]
	public class StoreAdapter : IAdapterConcrete
	{
		/// <summary>
		/// Records each hook in order, including the login, the API name and the stock parameter
		/// after the call.
		/// </summary>
		public static readonly List<string> Calls = new List<string>();
		private readonly Store store = new Store();

		public object BF { get { return store; } }

		public void Initialize(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction) { Calls.Add("Initialize " + login + " " + api.Name); }

		public void OnInvokingFunction(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction) { Calls.Add("OnInvoking"); }

		public void OnInvokedFunction(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction) { Calls.Add("OnInvoked " + api.GetParameterValue("stock")); }
	}

	public class BizAPITests
	{
		private static BizAdapterService Service()
		{
			BizAdapterService service = new BizAdapterService();
			service.ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BizAPI", "BizAPI.config");
			return service;
		}

		[Fact]
		public void RegisteredApiCallsItsAdaptersBusinessObject()
		{
			StoreAdapter.Calls.Clear();
			// Quantity is set as the string "3" and stock ends at 13, so the value is expected to
			// be converted to int and the out parameter copied back.
			Store.Stock["A-1"] = 10;
			IBizAPI api = Service().GetBizAPI("Stock/Store/Receive", "2.0");
			api.SetParameterValue("item", "A-1");
			api.SetParameterValue("quantity", "3");

			object result = api.Execute("login");

			Assert.Equal("A-1 received", result);
			Assert.Equal(13, api.GetParameterValue("stock"));
			Assert.Equal(new[] { "Initialize login Receive", "OnInvoking", "OnInvoked 13" }, StoreAdapter.Calls);
		}

		[Fact]
		public void OlderVersionApiIsMappedOntoTheCurrentOne()
		{
			Store.Stock["B-2"] = 1;
			// Version 1.0 of AddStock is expected to map onto the current Receive, with code, qty
			// and total taking the places of item, quantity and stock: 1 plus 4 gives 5.
			IBizAPI api = Service().GetBizAPI2("Stock", "Warehouse", "AddStock", "1.0");
			api.SetParameterValue("code", "B-2");
			api.SetParameterValue("qty", 4);

			Assert.Equal("B-2 received", api.Execute("login"));
			Assert.Equal(5, api.GetParameterValue("total"));
		}

		[Fact]
		public void BlankVersionIsTheCurrentOneAndUnknownNamesFindNothing()
		{
			BizAdapterService service = Service();
			// A blank version resolves to the current API; an unknown method, class or version
			// gives null, while a name without all three slash-separated parts is expected to
			// throw.
			Assert.Equal("Receive", service.GetBizAPI("Stock/Store/Receive", "").Name);
			Assert.Null(service.GetBizAPI("Stock/Store/Issue", ""));
			Assert.Null(service.GetBizAPI("Stock/Shop/Receive", ""));
			Assert.Null(service.GetBizAPI("Stock/Store/Receive", "3.0"));
			Assert.Throws<ArgumentException>(() => service.GetBizAPI("Stock/Receive", ""));
		}

		[Fact]
		public void ComAdapterIsMadeByItsProgId()
		{
			StoreAdapter.Calls.Clear();
			Store.Stock["D-4"] = 0;
			// This API's adapter is created from its COM ProgId; stock goes from 0 to 1 with no
			// quantity set, so a quantity of 1 reaches Receive.
			IBizAPI api = Service().GetBizAPI("Stock/Counter/Receive", "2.0");
			api.SetParameterValue("item", "D-4");

			Assert.Equal("D-4 received", api.Execute("login"));
			Assert.Equal(new[] { "Initialize login Receive", "OnInvoking", "OnInvoked 1" }, StoreAdapter.Calls);
		}

		[Fact]
		public void MissingRequiredParameterStopsTheCall()
		{
			IBizAPI api = Service().GetBizAPI("Stock/Store/Receive", "2.0");
			Exception e = Assert.Throws<Exception>(() => api.Execute("login"));
			Assert.Equal("APIParameter:item is null!", e.Message);
		}

		[Fact]
		public void UnknownConcreteAdapterIsRefused()
		{
			IBizAPI api = Service().GetBizAPI("Stock/Missing/Receive", "2.0");
			Exception e = Assert.Throws<Exception>(() => api.Execute("login"));
			Assert.Equal("the concrete adapter:'Workflow.Tests.NoSuchAdapter, Workflow.Tests' is invalid!", e.Message);
		}

		[Fact]
		public void DomDocumentParameterTakesXmlAndWritesItBack()
		{
			IBizAPI api = Service().GetBizAPI("Stock/Store/Receive", "2.0");
			api.SetParameterValue("item", "C-3");
			// A DOMDocument parameter takes an XML string, is held as a parsed document,
			// serializes inside a Parameter element's Data child, and reaches Receive's note
			// argument.
			api.SetParameterValue("note", "<note>by truck</note>");

			Assert.IsType<DOMDocumentClass>(api.GetParameterValue("note"));
			Assert.Equal("<Parameter name=\"note\" type=\"DOMDocument\"><Data><note>by truck</note></Data></Parameter>", api.Parameters["note"].ToXml());
			api.Execute("login");
			Assert.Equal("<note>by truck</note>", Store.LastNote);
		}

		[Fact]
		public void BaseTypesConvertThroughCurrency()
		{
			// A double becomes the decimal inside a currency wrapper, e.g. 12.5 gives 12.5m, and
			// that converts to the int 12; a non-numeric string raises FormatException.
			BaseTypeParameterHandler handler = new BaseTypeParameterHandler();
			CurrencyWrapper money = (CurrencyWrapper)handler.ConvertTo(12.5, handler.GetType(BaseTypeParameterHandler.Currency));
			Assert.Equal(12.5m, money.WrappedObject);
			Assert.Equal(12, handler.ConvertTo(money, typeof(int)));
			Assert.Throws<FormatException>(() => handler.ConvertTo("abc", typeof(int)));
		}
	}
}
