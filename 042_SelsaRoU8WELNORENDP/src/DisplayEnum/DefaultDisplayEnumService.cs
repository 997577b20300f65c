/*
 * Maps each EnumDisplayType to a table of Id, ResId and DisplayString rows, and converts between
 * enum values, key strings and localized display text. Tables are built on first use and cached.
 * Names starting with "Enum_" are filled by a protected _Name_FillDisplayTable method found
 * through reflection and use row position as their value. Other types are read from an embedded
 * XML resource and matched to the same-named enum in the Common assembly. One static instance
 * serves all calls, and any refresh clears the cache so tables reload from the kept XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Reflection;
using System.IO;

using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.Exceptions;

using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum
{
	/// <summary>
	/// DefaultDisplayEnumService 的摘要说明。
	/// </summary>
	public class DefaultDisplayEnumService : IDisplayEnumService, IRefreshDomain
	{
		public const string ConDefaultEnumNamespace = "SelsaRo.U8.WELNOREN.Common";
		public const string ConDefaultEnumAssembly = "SelsaRo.U8.WELNOREN.Common";
		public const string ConEnumDisplayDefineFileName = "SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumResource.xml";
		private const string refreshDomainKey = "SelsaRo.U8.WELNOREN.DP.DisplayEnum.DefaultDisplayEnumService";

		///xml定义资源文件的全局数据
		XmlDocument __docOfAllDataDefine;

		///不变的显示列表模板(只有这一种格式)；显示列表，从定义中读出的基本，不会根据UI模板或者数据库而变化的部分。
		DisplayEnumDs.DisplayEnumResDataTable __dtDVTemplate;

		///储存各种枚举类型的显示列表，缓存
		protected Dictionary<EnumDisplayType, DisplayEnumDs.DisplayEnumResDataTable> __tblDisplayDataList = new Dictionary<EnumDisplayType, DisplayEnumDs.DisplayEnumResDataTable>();

		protected DefaultDisplayEnumService ()
		{
			// __docOfAllDataDefine is still null when the constructor runs, so loading always
			// happens here; a failure is rethrown with the assembly's directory joined to the
			// resource name.
			if (__docOfAllDataDefine == null)
			{
				__docOfAllDataDefine = new XmlDocument();
				// Empty typed table used only as a schema template, cloned for each type.
				__dtDVTemplate = new DisplayEnumDs.DisplayEnumResDataTable();

                try
                {

                    __docOfAllDataDefine = __LoadEnumResource();

                }
                catch (Exception ex)
                {
                    string location = Path.GetDirectoryName(typeof(DefaultDisplayEnumService).Assembly.CodeBase);
                    location = Path.Combine(location , ConEnumDisplayDefineFileName);
                    throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("cann't load EnumResource(xml) file " + location, ex);
                }
			}
		}

		/// <summary>
		/// Created by a static field initializer, so a resource load failure surfaces on first use
		/// of the type, wrapped in a TypeInitializationException.
		/// </summary>
		private static IDisplayEnumService __service = new DefaultDisplayEnumService();

		/// <summary>
		/// 获取服务的唯一实例，在得到以后，对象Attach到刷新领域中
		/// </summary>
		public static IDisplayEnumService Instance
		{
			get 
			{ 
				//注册刷新
				RefreshDomainObserver.Instance.Attach(DefaultDisplayEnumService.refreshDomainKey, (IRefreshDomain)(object)__service);

				// Attach runs on every read, always with the same key and the same instance.
				return __service;
			}
		}

		#region IDisplayEnumService 成员 (6+2个)

		string[] IDisplayEnumService.GetDisplayDataListByName(string typeName)
		{
			// Enum.Parse throws ArgumentException for a name that is not an EnumDisplayType
			// member.
			return __service.GetDisplayDataList ((EnumDisplayType)Enum.Parse (typeof (EnumDisplayType), typeName));
		}

		string[] IDisplayEnumService.GetDisplayDataList (EnumDisplayType type)
		{
			// Display strings come out in table row order, parallel to the key and value lists.
			DataTable dt = this[type];

			//准备数组 //sparse
			string[] resValue = new string [dt.Rows.Count];
			int i = 0;
			foreach (DataRow dr in dt.Rows)
			{
				resValue[i] = dr["DisplayString"].ToString();
				i++;
			}

			return resValue;
		}

		string[] IDisplayEnumService.GetKeyDataList (EnumDisplayType type)
		{
			DataTable dt = this[type];

			//准备数组 //sparse
			string[] resKey = new string [dt.Rows.Count];
			int i = 0;
			foreach (DataRow dr in dt.Rows)
			{
				resKey[i] = dr["Id"].ToString();
				i++;
			}

			return resKey;
		}

		int[] IDisplayEnumService.GetValueDataList (EnumDisplayType type)
		{
			DataTable dt = this[type];
			//准备数组 //sparse
			int[] resValue = new int [dt.Rows.Count];
			int i = 0;
			foreach (DataRow dr in dt.Rows)
			{
				// Each value is derived back from the row's display text, so for Enum_ types two
				// rows with the same display string both yield the smaller ordinal.
				resValue[i] = Instance.TransDisplay2IntValue (type, dr["DisplayString"].ToString());
				i++;
			}

			return resValue;
		}

		string IDisplayEnumService.TransValue2Display (EnumDisplayType type, object id)
		{
			DisplayEnumDs.DisplayEnumResDataTable dt = this[type];

			//特殊处理 自定义类型，以序数作为ID
			if (__IsCustomEnum(type))
			{
				// For Enum_ types the id is a row position, e.g. with Enum_BoolType 0 gives the
				// false row's text and 1 gives the true row's text.
				int KeyIndex = Convert.ToInt32 (id);
				if (dt.Rows.Count <= KeyIndex)
					__PopUpOutOfRangeException (type, "EnumID", id.ToString());

				return dt.Rows[KeyIndex]["DisplayString"].ToString();
			}

			Type enumType = __GetEnumClassType(DefaultDisplayEnumService.ConDefaultEnumAssembly, DefaultDisplayEnumService.ConDefaultEnumNamespace, type);
			// The same-named enum supplies the member name used as Id. If no row has that name,
			// every member with the same numeric value is tried and the first one that has a row
			// is used; the error helper always throws, so the return only runs with a row.
			string enumName = Enum.GetName (enumType, id);
			DisplayEnumDs.DisplayEnumResRow row = dt.FindById (enumName);
			// a member the screens name in several ways is listed under one of its names
			foreach (string name in Enum.GetNames (enumType))
			{
				if (row == null && Convert.ToInt64 (Enum.Parse (enumType, name)) == Convert.ToInt64 (id)) row = dt.FindById (name);
			}
			if (row == null)
				__PopUpOutOfRangeException (type, "EnumID", id.ToString());
            return row.DisplayString;
		}

		string IDisplayEnumService.TransStringValue2Display (EnumDisplayType type, string enumKey)
		{
			// A null or empty key returns an empty string without loading the table.
			if(enumKey == null || enumKey.Length == 0)
                return string.Empty ;

			DisplayEnumDs.DisplayEnumResDataTable dt = this[type];
			DisplayEnumDs.DisplayEnumResRow row = dt.FindById (enumKey);
			if (row == null)
				__PopUpOutOfRangeException (type, "EnumKey", enumKey);

			return row.DisplayString;
		}

		int IDisplayEnumService.TransDisplay2IntValue (EnumDisplayType type, string display)
		{
			//特殊处理 自定义类型，以序数作为ID - 要搜索查询
			if (__IsCustomEnum(type))
			{
				// Returns the position of the first row whose display text matches exactly, with
				// letter case counted.
				DisplayEnumDs.DisplayEnumResDataTable dt = this[type];

				int Keycount = 0;
				foreach (DisplayEnumDs.DisplayEnumResRow row in dt)
				{
					if (display == row.DisplayString)
						return Keycount;
					else
						Keycount++;
				}

				__PopUpOutOfRangeException (type, "DisplayValue", display);
				// Never reached, since the helper always throws; this return only satisfies the
				// compiler.
				return 0;
			}

			// The display text is turned into its Id, which must be a member name of the enum,
			// then parsed and cast to int.
			return (int) Enum.Parse (
				__GetEnumClassType(DefaultDisplayEnumService.ConDefaultEnumAssembly, DefaultDisplayEnumService.ConDefaultEnumNamespace, type),
				__service.TransDisplay2StringValue (type, display));
		}

		string IDisplayEnumService.TransDisplay2StringValue (EnumDisplayType type, string display)
		{
			DataTable dt = this[type];
			// Quotes are doubled for DataTable filter syntax, e.g. O'Brien becomes
			// DisplayString='O''Brien'; the first matching row's Id is returned.
			string filterValue = (display == null) ? null : display.Replace("'", "''");
			DataRow[] drs = dt.Select("DisplayString='" + filterValue + "'");
			if (drs.Length == 0)
				__PopUpOutOfRangeException (type, "DisplayValue", display);

			return drs[0]["Id"].ToString();
		}

		#endregion


		/// <summary>
		/// 得到某一枚举值对应的DataView(实施加载数据到内存)
		/// </summary>
		protected DisplayEnumDs.DisplayEnumResDataTable this[EnumDisplayType type]
		{
			get
			{
				// Loads and caches the table on first request; later requests get the cached table
				// until a refresh clears it.
				if (! __tblDisplayDataList.ContainsKey (type))
					__loadDisplayDataFromResource (type);

				return __tblDisplayDataList[type];
			}
		}

		private MethodInfo __GetCustomDisplayTableMethod (EnumDisplayType type)
		{
			string typeName = Enum.GetName (typeof(EnumDisplayType), type);
			// Enum_BoolType maps to _BoolType_FillDisplayTable; every Enum_ type needs such a
			// non-public instance method, here or in a subclass, taking the table.
			string methodName = "_" + typeName.Substring ("Enum_".Length);
			methodName += "_FillDisplayTable";

			return GetType().GetMethod (methodName, BindingFlags.Instance|BindingFlags.NonPublic);
		}

		private bool __IsCustomEnum (EnumDisplayType type)
		{
			return Enum.GetName (typeof(EnumDisplayType), type).StartsWith("Enum_");
		}

		protected void _BoolType_FillDisplayTable (DisplayEnumDs.DisplayEnumResDataTable dt)
		{
			// Row order sets the value: false is row 0 and true is row 1, which the ordinal
			// lookups depend on; the Ids are the lowercase words false and true.
			DisplayEnumDs.DisplayEnumResRow row = dt.NewDisplayEnumResRow();
			row.Id = false.ToString().ToLower();
			row.DisplayString = ResourceHelper.GetString ("U8.WELNOREN.false");
			row.ResId = string.Empty;
			dt.Rows.Add (row);

			row = dt.NewDisplayEnumResRow();
			row.Id = true.ToString().ToLower();
			row.DisplayString = ResourceHelper.GetString ("U8.WELNOREN.true");
			row.ResId = "";
			dt.Rows.Add (row);
		}

		/// <summary>
		/// 从xml节点里获取数据
		/// </summary>
		private void __ImportDataForXmlNodeList (DataTable dt, XmlNodeList xstTableData, EnumDisplayType type, string[] fldList)
		{
			foreach (XmlNode node in xstTableData)
			{
				DataRow row = dt.NewRow ();
				foreach (string field in fldList)
				{
                    try
                    {
                        // Every listed field must be an attribute of each node, and a missing one
                        // is reported as a UFRunTimeException.
                        row[field] = node.Attributes[field].Value;
                    }
                    catch (Exception ex)
                    {
                        throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException(string.Format("EnumResource(xml) file error\n\rXml Schema Error In Line: {0}", node.ToString()), ex);
                    }
				}
				dt.Rows.Add (row);
			}
		}

		private void __FillDisplayFldByResourceIdFld (DataTable dt, string resourceIdFld, string displayFld)
		{
			foreach (DataRow row in dt.Rows)
			{
				string resourceId = row[resourceIdFld].ToString();
				// Display text is resolved once at load time, so it reflects the resources current
				// when the table was cached.
				row[displayFld] = ResourceHelper.GetString (resourceId);
			}
		}

		/// <summary>
		/// 得到枚举类型
		/// </summary>
		private Type __GetEnumClassType (string assemblyName, string namespaces, EnumDisplayType type)
		{
			// The enum is looked up by the Common namespace followed by the EnumDisplayType
			// member's name, so each non-custom member needs a same-named enum there.
			return SelsaRo.U8.Framework.AssemblyAssist.TypeBuffer.GetType(assemblyName, namespaces + "." + Enum.GetName (
				typeof(EnumDisplayType), type));
		}

		private XmlDocument __LoadEnumResource ()
		{
			Stream ins;
			XmlDocument doc = new XmlDocument();
			ins = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ConEnumDisplayDefineFileName);
			XmlTextReader reader = new XmlTextReader (ins);
			// With no XmlResolver, external resources referenced by the document are not fetched.
			reader.XmlResolver = null;
			doc.Load (reader);
			reader.Close ();
			ins.Close();
			return doc;
		}

		/// <summary>
		/// util
		/// </summary>
		private void __PopUpOutOfRangeException (EnumDisplayType type, string para1, string para2)
		{
			CResource errorText = CResource.CreateResource (
				"U8.WELNOREN.EnumConvert.OutOfRange", 
				string.Format ("EnumType ({0}) Error, when {1} = {2}", type, para1, para2));
			// The detailed type and value go only to trace output; the exception carries just the
			// error code and the GUI message resource, and this method always throws.
			Trace.WriteLine (ResourceFormatter.Format (errorText));
			
			throw new WELNORENEnumConvertException (-1019602, CResource.CreateResource ("U8.WELNOREN.EnumConvert.OutOfRange.GUI"));
		}

		#region IRefreshDomain 成员
		void IRefreshDomain.RefreshDataBaseData()
		{
			// Only cached tables are dropped; the XML document stays loaded, so tables rebuild
			// from it on next access.
			__tblDisplayDataList.Clear();
		}

		void IRefreshDomain.RefreshUserContext()
		{
			__tblDisplayDataList.Clear();
		}

		void IRefreshDomain.ClearData()
		{
			__tblDisplayDataList.Clear();
		}

		#endregion

		public void PrepareDisplayData (EnumDisplayType type)
		{
		}

		/// <summary>
		/// 得到某一枚举类型的显示值、数值与键值列表
		/// </summary>
		public EnumListData GetDisplayData (EnumDisplayType type)
		{
			if (! IsReady (type))
				__loadDisplayDataFromResource (type);

			IDisplayEnumService service = this;
			// The three arrays are parallel and in table row order.
			return new EnumListData (service.GetDisplayDataList (type), service.GetValueDataList (type), service.GetKeyDataList (type));
		}

		/// <summary>
		/// 该枚举类型的显示列表是否已加载
		/// </summary>
		public bool IsReady (EnumDisplayType type)
		{
			return __tblDisplayDataList.ContainsKey (type);
		}

		/// <summary>
		/// 加载某一枚举类型的显示列表到缓存
		/// </summary>
		private void __loadDisplayDataFromResource (EnumDisplayType type)
		{
			// Each type starts from a fresh, row-less copy of the template schema.
			DisplayEnumDs.DisplayEnumResDataTable dt = __dtDVTemplate.Clone() as DisplayEnumDs.DisplayEnumResDataTable;

			if (__IsCustomEnum (type))
			{
				MethodInfo fillMethod = __GetCustomDisplayTableMethod (type);
				fillMethod.Invoke (this, new object[] { dt });
			}
			else
			{
				// Selects the Row elements under the DisplayType whose Name equals the member
				// name; a type with no entry gives an empty table.
				string xpath = string.Format ("//DisplayTypeList/DisplayType[@Name=\"{0}\"]/RowList/Row", type.ToString());
				XmlNodeList nodeList = __docOfAllDataDefine.SelectNodes (xpath);
				__ImportDataForXmlNodeList (dt, nodeList, type, new string[] { "Id", "ResId" });
				__FillDisplayFldByResourceIdFld (dt, "ResId", "DisplayString");
			}

			// Indexer assignment replaces any existing entry, so reloading a cached type does not
			// throw.
			__tblDisplayDataList[type] = dt;
		}
	}
}
