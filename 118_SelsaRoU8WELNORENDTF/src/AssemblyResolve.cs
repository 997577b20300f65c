/*
 * Resolves assemblies the runtime cannot find by probing an install folder and two of its
 * subfolders, builds an XML error report in memory, maps reference-type enum values to shared
 * reference objects, and holds string constants for namespaces, BOM tables and a default WHERE
 * clause. The install folder comes from a registry value, or from the executing assembly's folder
 * when the key is missing. AssemblyResolve computes its three paths in its static constructor
 * before it attaches the handler, so the handler only ever sees paths that are set. XmlDataCreator
 * expects NewDataRow, then AddData calls, then EndDataRow for each row, followed by a single
 * PushData call, which closes its writers.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.DTF
{

    /// <summary>
    /// 从安装目录加载缺失的程序集
    /// </summary>
    internal class AssemblyResolve
    {
        /// <summary>
        /// Install root, always ending in a backslash; the other two paths are built by appending
        /// to it.
        /// </summary>
        private static readonly string _u8Root;
        private static readonly string _welnorenPath;
        private static readonly string _u8frameworkPath;

        /// <summary>
        /// Runs once, before the type is first used; assigning the fields before subscribing keeps
        /// the handler from reading unset paths.
        /// </summary>
        static AssemblyResolve()
        {
            _u8Root = __GetU8InstallPath();
            _welnorenPath = _u8Root + "WELNOREN\\";
            _u8frameworkPath = _u8Root + "Framework\\";
            // Nothing shown removes the handler, so it stays attached for the life of the
            // AppDomain.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(__CurrentDomain_AssemblyResolve);
        }

        private static string __GetU8InstallPath()
        {
            string installPath;
            // A missing key yields null and selects the fallback branch below.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
            if (key == null)
            {
                // CodeBase is a file URI; Uri.LocalPath turns it into a local path, and
                // GetDirectoryName drops the file name, leaving the assembly's folder.
                installPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            }
            else
            {
                // Reads the key's default, unnamed value.
                installPath = key.GetValue(string.Empty).ToString();
            }
            // The trailing backslash lets the callers build paths by plain string concatenation,
            // e.g. root + "WELNOREN\\".
            return installPath + "\\";
        }

        /// <summary>
        /// Returns an assembly that is already loaded if its full name matches exactly; otherwise
        /// it loads the first matching DLL found on disk, or returns null.
        /// </summary>
        private static Assembly __CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The comparison is an exact, case-sensitive match on FullName. A request by partial
            // name such as "Foo" will not match a loaded "Foo, Version=…" and falls through to
            // file probing.
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (args.Name.Equals(loaded.FullName))
                {
                    return loaded;
                }
            }

            int commaIndex = args.Name.IndexOf(',');
            string fileName = (commaIndex < 0 ? args.Name : args.Name.Substring(0, commaIndex)) + ".dll";
            // The folders are probed in a fixed order: install root, then WELNOREN, then Framework. The
            // first folder holding the file wins, so a same-named DLL in the root hides the
            // others.
            if (File.Exists(_u8Root + fileName))
            {
                // LoadFrom loads by path and does not compare the file's version with the one
                // requested.
                return Assembly.LoadFrom(_u8Root + fileName);
            }
            if (File.Exists(_welnorenPath + fileName))
            {
                return Assembly.LoadFrom(_welnorenPath + fileName);
            }
            if (File.Exists(_u8frameworkPath + fileName))
            {
                return Assembly.LoadFrom(_u8frameworkPath + fileName);
            }
            // A null return tells the runtime this handler could not resolve the name, so the
            // original load fails with its usual exception.
            return null;
        }
    }

    /// <summary>
    /// Writes Error elements carrying attributes into a string buffer and can wrap them in an
    /// ErrorStack root.
    /// </summary>
    internal class XmlDataCreator
    {
        public const string Const_Entity_RowNo = "RowNo";

        #region Error Consts
        public const string Const_ErrorRoot = "ErrorStack";
        public const string Const_ErrorNode = "Error";
        public const string Const_Message = "Message";
        public const string Const_Success = "Success";

        public const string Const_ExceptionNode = "Exception";
        public const string Const_Exception_Title = "Title";
        public const string Const_Exception_Message = "Message";
        public const string Const_Exception_Source = "Source";
        public const string Const_Exception_Stack = "Stack";

        #endregion

        #region Const Value
        /// <summary>
        /// String flag values for an import result: "1" means success and "0" means failure.
        /// </summary>
        public const string Const_ImportSuccess = "1";
        public const string Const_ImportFailure = "0";
        #endregion

		/// <summary>
		/// Receives the XML text; PushData returns its contents.
		/// </summary>
		private TextWriter __tw = new StringWriter();
		private System.Xml.XmlWriter __writer;
		private bool __writeRoot;

		/// <summary>
		/// No root element is opened here, and __writeRoot stays false, so PushData has no extra
		/// element to close.
		/// </summary>
		public XmlDataCreator()
		{
			__writer = new  System.Xml.XmlTextWriter(__tw);
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="writeRootNode">是否写入根节点</param>
		public XmlDataCreator(bool writeRootNode)
        {
			__writeRoot=writeRootNode;
			__writer = new System.Xml.XmlTextWriter(__tw);
			if (__writeRoot)
			{
				// Opened here and closed only in PushData.
				__writer.WriteStartElement(XmlDataCreator.Const_ErrorRoot);
			}
		}
		/// <summary>
		/// 新的数据行
		/// </summary>
		public void NewDataRow()
		{
			// Must be followed by its attributes before anything else is written to the element,
			// and closed with EndDataRow.
			__writer.WriteStartElement(XmlDataCreator.Const_ErrorNode);
		}

		public void AddData(string name, string value)
		{
			// Writes an attribute on whichever element is currently open. Between NewDataRow and
			// EndDataRow that is the Error row; with only the root open, the attribute lands on
			// ErrorStack.
			__writer.WriteAttributeString(name,value);
		}
		public void AddData(string message)
		{
            __writer.WriteAttributeString(XmlDataCreator.Const_Message, message);
		}

		public void AddException(Exception ex)
		{
		}

		public void EndDataRow()
		{
			__writer.WriteEndElement();
		}
		/// <summary>
		/// Closes the root if one was opened, flushes, reads the text and closes both writers, so
		/// an instance can produce output only once.
		/// </summary>
		public string PushData()
		{
            if (__writeRoot)
            {
                __writer.WriteEndElement();
            }
            __writer.Flush();
            // Both writers are flushed before ToString so that all buffered text appears in the
            // returned string.
            __tw.Flush();
			string str = __tw.ToString();
			__tw.Close();
			__writer.Close();
			return str;
		}
    }

	#region PreReferenceDefine
	/// <summary>
	/// 参照数据对象定义
	/// </summary>
	internal class PreReferenceDefine
	{
		/// <summary>
		/// 参照类型(BasEnumDefine.cs)
		/// </summary>
		public EnumBASRefType RefDataType;
		/// <summary>
		/// 数据加载方法
		/// </summary>
		public string LoadDataMethod;
		/// <summary>
		/// 数据内容所在数据表
		/// </summary>
		public string TableName;
		/// <summary>
		/// 字段名
		/// </summary>
		public string ColumName;
		/// <summary>
		/// 加载方法的代理
		/// </summary>
		private DelegateLoadRefObjectDataByCodes __delegateMethod;

		/// <summary>
		/// Stores the descriptive fields only; LoadMethodDelegate stays null until
		/// SetLoadMethodDelegate is called.
		/// </summary>
		public PreReferenceDefine(EnumBASRefType aRefDataType, string aLoadDataMethod, string aTableName, string aColumnName)
		{
			RefDataType = aRefDataType;
			LoadDataMethod = aLoadDataMethod;
			TableName = aTableName;
			ColumName = aColumnName;
		}

		/// <summary>
		/// 设定数据加载方法的委托
		/// </summary>
		/// <param name="aMethod"></param>
		public void SetLoadMethodDelegate(DelegateLoadRefObjectDataByCodes aMethod)
		{
			__delegateMethod = aMethod;
		}

        /// <summary>
        /// 数据加载方法代理
        /// </summary>
		public DelegateLoadRefObjectDataByCodes LoadMethodDelegate
		{
			get
			{
				return __delegateMethod;
			}
        }

        /// <summary>
        /// Returns the shared Instance for each listed enum value. Any other value leaves refObject
        /// null, so callers must handle a null result.
        /// </summary>
        public static BASReferenceObject GetReferenceObject(EnumBASRefType enumRefType)
        {
            BASReferenceObject refObject = null;
            switch (enumRefType)
            {
                case EnumBASRefType.Department:
                    refObject = DepartmentRef.Instance;
                    break;
                case EnumBASRefType.Inventory:
                    refObject = InventoryRef.Instance;
                    break;
                case EnumBASRefType.InvFree:
                    refObject = InvFreeRef.Instance;
                    break;
                case EnumBASRefType.MetricUnit:
                    refObject = MetricUnitRef.Instance;
                    break;
                case EnumBASRefType.PartsBom:
                    refObject = PartRef.Instance;
                    break;
                case EnumBASRefType.QCheckProject:
                    refObject = QCheckProjectRef.Instance;
                    break;
                case EnumBASRefType.SalesOrder:
                    refObject = SalesOrderRef.Instance;
                    break;
                case EnumBASRefType.Vendor:
                    refObject = VendorRef.Instance;
                    break;
                case EnumBASRefType.Warehouse:
                    refObject = WarehouseRef.Instance;
                    break;
                case EnumBASRefType.WorkCenter:
                    refObject = WorkCenterRef.Instance;
                    break;
                case EnumBASRefType.Calendar:
                    refObject = CalendarRef.Instance;
                    break;
                case EnumBASRefType.EcnGrade:
                    refObject = EcnGradeRef.Instance;
                    break;
                case EnumBASRefType.EcnReason:
                    refObject = EcnReasonRef.Instance;
                    break;
                case EnumBASRefType.Forecast:
                    refObject = ForecastRef.Instance;
                    break;
                case EnumBASRefType.ForecastVersion:
                    refObject = ForecastVersionRef.Instance;
                    break;
                case EnumBASRefType.MoType:
                    refObject = MoTypeRef.Instance;
                    break;
                case EnumBASRefType.Operation:
                    refObject = OperationRef.Instance;
                    break;
                case EnumBASRefType.ProLine:
                    refObject = ProLineRef.Instance;
                    break;
                case EnumBASRefType.Resource:
                    refObject = ResourceRef.Instance;
                    break;
                case EnumBASRefType.SubPRouting:
                    refObject = SubPRoutingRef.Instance;
                    break;
                case EnumBASRefType.TimeBucket:
                    refObject = TimeBucketRef.Instance;
                    break;
                case EnumBASRefType.TimeFence:
                    refObject = TimeFenceRef.Instance;
                    break;
                case EnumBASRefType.WorkShift:
                    refObject = WorkShiftRef.Instance;
                    break;
                case EnumBASRefType.UserDefine:
                    refObject = UserDefineRef.Instance;
                    break;
                case EnumBASRefType.User:
                    refObject = UserRef.Instance;
                    break;
            }
            return refObject;

        }

    }

	#endregion

    /// <summary>
    /// Holds constants only; the private constructor prevents instances.
    /// </summary>
    internal class ConstDef
    {
        public const string Current_AssamblyName = "SelsaRo.U8.WELNOREN.DTF";
        public const string BizImporter_NameSpace = "SelsaRo.U8.WELNOREN.DTF.Biz";
        public const string DataSchema_NameSpace = "SelsaRo.U8.WELNOREN.DTF.DataSchema";
        public const string DataSchema_XmlFileSuffix = ".xsd";

        public const string UIPMap_NameSpace = "SelsaRo.U8.WELNOREN.DTF.UIPMap";
        public const string UIPMap_XmlFileSuffix = ".xml";

        #region BOM
        public const string BOM_Table_Bom = "Version";
        public const string BOM_Table_Parent = "Parent";
        public const string BOM_Table_Component = "Component";
        public const string BOM_Table_ComponentOption = "ComponentOpt";
        public const string BOM_Table_ComponentSubstitute = "ComponentSub";
        public const string BOM_Table_ComponentLoc = "ComponentLoc";

        public const string BOM_UIPName_Bom = "BO01001";
        public const string BOM_UIPName_ComponentLoc = "BO01001_ComponentLoc";
        public const string BOM_UIPName_ComponentSubstitute = "BO01001_ComponentSubstitute";
        #endregion

        /// <summary>
        /// An always-true predicate, so used as a WHERE clause on its own it filters out no rows.
        /// </summary>
        public const string Where_Default_Conditon = " ( 1 = 1 ) ";

        private ConstDef()
        { }
    }

}
