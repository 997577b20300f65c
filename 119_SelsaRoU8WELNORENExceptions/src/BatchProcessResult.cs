/*
 * Collects the outcome of a batch run in four lazily created result sets (success, warning, error,
 * info) and renders them as one text report. Each set is a ProcessResult that keeps its entries in
 * insertion order as key/value pairs. A value is a plain string, a CResource or an exception, and
 * optional per-key flag text replaces the key in the report. Callers add entries through the
 * type-tagged Add and AddFlags methods or through the set properties. Output then prints the
 * description, a count line for each existing set, and each set's own Output. Reading a set
 * property creates that set, and this is what the Has* properties and Output test for.
 */
using System;
using System.Collections;
using System.Text;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
	/// <summary>
	/// 批处理结果类
	/// </summary>
	[Serializable]
	public sealed class BatchProcessResult
	{
		/// <summary>
		/// One result category: an ordered list of DictionaryEntry pairs plus an optional Hashtable
		/// of display flags keyed by the same key objects. Keys may repeat in the list, and a flag
		/// applies to every entry whose key is equal under Hashtable equality.
		/// </summary>
		[Serializable]
		public class ProcessResult
		{
			private ArrayList __result = new ArrayList();

			public ProcessResult(EnumProcessResultType aResultType)
			{
				__resultType = aResultType;
			}

			/// <summary>
			/// Stays null until the first AddFlags call, so KeyFlags returns null on a set that
			/// never had flags.
			/// </summary>
			private Hashtable __keyFlags;
			private EnumProcessResultType __resultType;
			public EnumProcessResultType ResultType
			{
				get { return __resultType; }
			}

			public void AddFlags(object aKey, string aFlags)
			{
				if (__keyFlags == null)
				{
					__keyFlags = new Hashtable();
				}
				// Indexer assignment overwrites an earlier flag for an equal key instead of
				// throwing, so the last flag set wins.
				__keyFlags[aKey] = aFlags;
			}

			public void AddFlags(object aKey, CResource aFlags)
			{
				if (__keyFlags == null)
				{
					__keyFlags = new Hashtable();
				}
				__keyFlags[aKey] = aFlags;
			}

			public void Add(object aKey, string aMessage)
			{
				// Entries are appended, not keyed, so the same key can be added several times and
				// each entry prints on its own line.
				__result.Add(new DictionaryEntry(aKey, aMessage));
			}
			public void Add(object aKey, CResource aResource)
			{
				__result.Add(new DictionaryEntry(aKey, aResource));
			}
			public void Add(object aKey, Exception aException)
			{
				__result.Add(new DictionaryEntry(aKey, aException));
			}

			public void Clear()
			{
				__result.Clear();
				if (__keyFlags != null)
				{
					__keyFlags.Clear();
				}
			}

			/// <summary>
			/// Returns the internal list itself, so changes made through it change this set and its
			/// Output.
			/// </summary>
			public ArrayList Values
			{
				get { return __result; }
			}

			public Hashtable KeyFlags
			{
				get { return __keyFlags; }
			}

			public object[] Keys
			{
				get
				{
					// An empty set yields null rather than an empty array, so callers must check
					// for null.
					if (__result.Count == 0)
					{
						return null;
					}

					object[] objKey = new object[__result.Count];

					for (int i = 0; i < __result.Count; i++)
					{
						objKey[i] = ((DictionaryEntry)__result[i]).Key;
					}
					return objKey;
				}
			}

			public int Count
			{
				get { return __result.Count; }
			}
			/// <summary>
			/// 返回批处理结果文本内容
			/// </summary>
			/// <returns></returns>
			public string Output()
			{
				// The header line is the formatted resource for this set's type, from the id built
				// by ProcessResultTypeCResource.
				StringBuilder strBuilder = new StringBuilder(ResourceFormatter.Format(BatchProcessResult.ProcessResultTypeCResource.GetResource(__resultType)) + "\r\n");
				Type vlazyType;

				foreach (DictionaryEntry de in __result)
				{
					// These are exact type checks. A CResource subclass, or a plain
					// System.Exception instance (IsSubclassOf is false for the type itself), falls
					// through to ToString in the last branch.
					vlazyType = de.Value.GetType();
					if (vlazyType == typeof(string))
					{
						__AppendMessage(strBuilder, de.Key, de.Value.ToString());
					}
					else if (vlazyType == typeof(CResource))
					{
						__AppendMessage(strBuilder, de.Key, ResourceFormatter.Format(de.Value as CResource));
					}
					else if (vlazyType.IsSubclassOf(typeof(Exception)))
					{
                        // Exception entries print the message ExceptionAdapter derives, after it
                        // strips TargetInvocationException layers and applies its per-type rules.
                        Exceptions.ExceptionWrap.ExceptionAdapter vlazyAdapter = new SelsaRo.U8.WELNOREN.Exceptions.ExceptionWrap.ExceptionAdapter(de.Value as Exception);
						__AppendMessage(strBuilder, de.Key, vlazyAdapter.Message);
					}
					else
					{
						__AppendMessage(strBuilder, de.Key, de.Value.ToString());
					}
				}

				strBuilder.Append("\r\n");

				return strBuilder.ToString();
			}


			/// <summary>
			/// Returns null when no flags exist or the key has none. String flags come back as they
			/// are, CResource flags are formatted, and any other stored type returns its type name.
			/// </summary>
			private string __GetKeyFlags(object aKey)
			{
				if (__keyFlags == null || !__keyFlags.ContainsKey(aKey))
				{
					return null;
				}
				object vlazyFlag = __keyFlags[aKey];
				Type vlazyType = vlazyFlag.GetType();
				if (vlazyType == typeof(string))
				{
					return vlazyFlag as string;
				}
				else if (vlazyType == typeof(CResource))
				{
					return ResourceFormatter.Format(vlazyFlag as CResource);
				}
				else
				{
					return vlazyType.ToString();
				}
			}
			private void __AppendMessage(StringBuilder aStrBuilder, object aKey, string aMessage)
			{
				string vlazyKeyFlags = __GetKeyFlags(aKey);
				// An empty flag counts as absent. Example: key 42 with no flag prints "[42]:", a
				// tab and the message; with flag "Order 42" it prints "[Order 42]:", a tab and the
				// message, each line ending in CRLF.
				if (vlazyKeyFlags == null || vlazyKeyFlags == string.Empty)
				{
					aStrBuilder.Append("[" + aKey.ToString() + "]:\t" + aMessage + "\r\n");
				}
				else
				{
					aStrBuilder.Append("[" + vlazyKeyFlags + "]:\t" + aMessage + "\r\n");
				}
			}

		}

		
        public BatchProcessResult(string aProcessDesc)
        {
            // Both constructors leave a CResource in __proceeDesc, so Output formats the
            // description the same way in either case.
            __proceeDesc = CResource.CreateStringAsResource(aProcessDesc);
		
        }
		
        public BatchProcessResult(CResource aProcessDesc)
        {
            __proceeDesc = aProcessDesc;
        }

		#region define item
		private ProcessResult __success;
		private ProcessResult __warning;
		private ProcessResult __error;
		private ProcessResult __info;
		private CResource __proceeDesc;

		#endregion define item

		/// <summary>
		/// 成功结果集
		/// </summary>
		public ProcessResult SuccessResult
		{
			// Reading this getter creates the set, after which HasSuccessResult is true even if
			// nothing is ever added.
			get
			{
				if (__success == null)
				{
					__success = new ProcessResult(EnumProcessResultType.Success);
				}
				return __success;
			}
		}
        /// <summary>
		/// 表示成功结果集是否包含项
		/// </summary>
		public bool HasSuccessResult
		{
			get
			{
                // Tests only that the set exists, not that it has entries.
                return __success != null;
			}
		}
		
		/// <summary>
		/// 警告结果集
		/// </summary>
		public ProcessResult WarningResult
		{
			get
			{
				if (__warning == null)
				{
					__warning = new ProcessResult(EnumProcessResultType.Warning);
				}
				return __warning;
			}
		}
        /// <summary>
		/// 表示警告结果集是否包含项
		/// </summary>
		public bool HasWarningResult
		{
			get
			{
                return __warning != null;
			}
		}
		
		/// <summary>
		/// 错误结果集
		/// </summary>
		public ProcessResult ErrorResult
		{
			get
			{
				if (__error == null)
				{
					__error = new ProcessResult(EnumProcessResultType.Error);
				}
				return __error;
			}
		}

		/// <summary>
		/// 表示错误结果集是否包含项
		/// </summary>
		public bool HasErrorResult
		{
			get
			{
                return __error != null;
			}
		}

		/// <summary>
		/// 信息结果集
		/// </summary>
		public ProcessResult InfoResult
		{
			get
			{
				if (__info == null)
				{
					__info = new ProcessResult(EnumProcessResultType.Info);
				}
				return __info;
			}
		}

		/// <summary>
		/// 表示信息结果集是否包含项
		/// </summary>
		public bool HasInfoResult
		{
			get
			{
                return __info != null;
			}
		}

		/// <summary>
		/// Maps a type to its set, creating the set through the property getters. Any value outside
		/// the four cases returns null, so the Add and AddFlags wrappers below then throw
		/// NullReferenceException.
		/// </summary>
		private ProcessResult __GetResultItem(EnumProcessResultType aResultType)
		{
			switch (aResultType)
			{
				case EnumProcessResultType.Success:
					return SuccessResult;
				case EnumProcessResultType.Error:
					return ErrorResult;
				case EnumProcessResultType.Warning:
					return WarningResult;
				case EnumProcessResultType.Info:
					return InfoResult;
				default:
					return null;
			}
		}

		public void AddFlags(object aKey, string aFlags, EnumProcessResultType aResultType)
		{
			__GetResultItem(aResultType).AddFlags(aKey, aFlags);
		}

		public void AddFlags(object aKey, CResource aFlags, EnumProcessResultType aResultType)
		{
			__GetResultItem(aResultType).AddFlags(aKey, aFlags);
		}

		/// <summary>
		/// 添加批处理结果项
		/// </summary>
		/// <param name="aKey"></param>
		/// <param name="aMessage"></param>
		/// <param name="aResultType"></param>
		public void Add(object aKey, string aMessage, EnumProcessResultType aResultType)
		{
			__GetResultItem(aResultType).Add(aKey, aMessage);
		}
		/// <summary>
		/// 添加批处理结果项
		/// </summary>
		/// <param name="aKey"></param>
		/// <param name="aResource"></param>
		/// <param name="aResultType"></param>
		public void Add(object aKey, CResource aResource, EnumProcessResultType aResultType)
		{
			__GetResultItem(aResultType).Add(aKey, aResource);
		}
		/// <summary>
		/// 添加批处理结果项
		/// </summary>
		/// <param name="aKey"></param>
		/// <param name="aException"></param>
		/// <param name="aResultType"></param>
		public void Add(object aKey, Exception aException, EnumProcessResultType aResultType)
		{
			__GetResultItem(aResultType).Add(aKey, aException);
		}

		/// <summary>
		/// Drops the sets instead of emptying them, so every Has* property is false again. The
		/// process description is kept.
		/// </summary>
		public void Clear()
		{
			__success      = null;
			__error        = null;
			__warning      = null;
			__info         = null;
		}

		/// <summary>
		/// 输出批处理结果
		/// </summary>
		/// <returns></returns>
		public string Output()
		{
			// Example: with two success entries and one error, the report is the description, a
			// tab-indented TotalSuccess line formatted with 2, a TotalError line formatted with 1,
			// a blank line, then the success section and the error section.
			StringBuilder strBuilder = new StringBuilder(ResourceFormatter.Format(__proceeDesc) + "\r\n");
			// The key is completed per category, for example "U8.WELNOREN.BatchProcess.TotalSuccess",
			// and formatted with the entry count.
			string baseMessage = "U8.WELNOREN.BatchProcess.Total";

			// Count lines follow the order success, error, warning, info, while the sections below
			// follow success, warning, error, info.
			if (__success != null)
			{
				strBuilder.Append("\t" + ResourceFormatter.GetString(baseMessage + "Success", __success.Count) + "\r\n");
			}
			if (__error != null)
			{
				strBuilder.Append("\t" + ResourceFormatter.GetString(baseMessage + "Error", __error.Count) + "\r\n");
			}
			if (__warning != null)
			{
				strBuilder.Append("\t" + ResourceFormatter.GetString(baseMessage + "Warning", __warning.Count) + "\r\n");
			}
			if (__info != null)
			{
				strBuilder.Append("\t" + ResourceFormatter.GetString(baseMessage + "Info", __info.Count) + "\r\n");
			}

			strBuilder.Append("\r\n");

			if (__success != null)
			{
				strBuilder.Append(__success.Output() + "\r\n");
			}
			if (__warning != null)
			{
				strBuilder.Append(__warning.Output() + "\r\n");
			}
			if (__error != null)
			{
				strBuilder.Append(__error.Output() + "\r\n");
			}
			if (__info != null)
			{
				strBuilder.Append(__info.Output() + "\r\n");
			}

			return strBuilder.ToString();
		}

		/// <summary>
		/// Supplies the header resource for ProcessResult.Output, creating a new CResource on each
		/// call.
		/// </summary>
		internal class ProcessResultTypeCResource
		{
			/// <summary>
			/// The resource id is this prefix plus the enum name, for example
			/// "U8.WELNOREN.BatchProcessType.Error".
			/// </summary>
			private static string s = "U8.WELNOREN.BatchProcessType.";
			public static CResource GetResource(EnumProcessResultType aResultType)
			{
				return CResource.CreateResource(s + aResultType.ToString());
			}
		}
	}
}
