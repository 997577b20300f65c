/*
 * Maps type, direction and row-version names taken from 'CommandParameter' and 'ControlParameter'
 * elements onto ADO.NET and CLR values, turning text into the metadata objects the engine builds
 * from its configuration. The Fill methods write into CommandParameterMetadata and
 * ControlParameterMetadata, using the private Capture lookups for type names and Convert for
 * default values. It also strips provider entries from connection strings and caches the result in
 * Cacher.ConnectionStringCache, reads connection strings from ConnectionConfig.xml, and creates
 * folders under the application server install path. Lookup and conversion failures are logged
 * where a logger is set up and rethrown as DACException.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.Log;
using selsaro.VariousTech.securityAndCreditIdentity;
namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class DACHandler
	{
		/// <summary>
		/// Prefix for logger names, so each method's U8Log is named
		/// "namespace.DACHandler.MethodName".
		/// </summary>
		private static string fullTypeName = typeof(DACHandler).ToString() + ".";
		/// <summary>
		/// Set once when the type is initialised, after fullTypeName; if reading the install path
		/// throws, the failure surfaces as a TypeInitializationException on first use of the class.
		/// </summary>
		internal static string U8AppServerPath = DACHandler.GetU8AppServerPath();

		/// <summary>
		/// Exact, case-sensitive match of the Type attribute; several names share one SqlDbType
		/// (Date, DateTime and Time all give DateTime), and unsigned names map to the signed type
		/// of the same width, e.g. "UInt16" gives SmallInt. A null or unlisted name falls through
		/// to the DACException.
		/// </summary>
		private static SqlDbType CaptureCommandParameterType(string valueOfTypeAttr)
		{
			string a;
			if ((a = valueOfTypeAttr) != null)
			{
				if (a == "Empty")
				{
					return SqlDbType.BigInt;
				}
				if (a == "AnsiString")
				{
					return SqlDbType.VarChar;
				}
				if (a == "AnsiStringFixedLength")
				{
					return SqlDbType.Char;
				}
				if (a == "Binary")
				{
					return SqlDbType.VarBinary;
				}
				if (a == "Boolean")
				{
					return SqlDbType.Bit;
				}
				if (a == "Byte")
				{
					return SqlDbType.TinyInt;
				}
				if (a == "Currency")
				{
					return SqlDbType.Money;
				}
				if (a == "Date")
				{
					return SqlDbType.DateTime;
				}
				if (a == "DateTime")
				{
					return SqlDbType.DateTime;
				}
				if (a == "Decimal")
				{
					return SqlDbType.Decimal;
				}
				if (a == "Double")
				{
					return SqlDbType.Float;
				}
				if (a == "Guid")
				{
					return SqlDbType.UniqueIdentifier;
				}
				if (a == "Int16")
				{
					return SqlDbType.SmallInt;
				}
				if (a == "Int32")
				{
					return SqlDbType.Int;
				}
				if (a == "Int64")
				{
					return SqlDbType.BigInt;
				}
				if (a == "Object")
				{
					return SqlDbType.Variant;
				}
				if (a == "SByte")
				{
					return SqlDbType.TinyInt;
				}
				if (a == "Single")
				{
					return SqlDbType.Real;
				}
				if (a == "String")
				{
					return SqlDbType.NVarChar;
				}
				if (a == "StringFixedLength")
				{
					return SqlDbType.NChar;
				}
				if (a == "Time")
				{
					return SqlDbType.DateTime;
				}
				if (a == "UInt16")
				{
					return SqlDbType.SmallInt;
				}
				if (a == "UInt32")
				{
					return SqlDbType.Int;
				}
				if (a == "UInt64")
				{
					return SqlDbType.BigInt;
				}
				if (a == "VarNumeric")
				{
					return SqlDbType.Float;
				}
			}
			throw new DACException(string.Format("Unrecognized value of Type attribute: '{0}' within 'CommandParameter' element.", valueOfTypeAttr));
		}

		/// <summary>
		/// Exact, case-sensitive match returning the CLR type for a control parameter; unlike the
		/// command mapping it accepts "Char" and "TimeSpan" but has no "Object" or "Binary". Null
		/// or an unlisted name throws DACException.
		/// </summary>
		private static Type CaptureControlParameterType(string valueOfTypeAttr)
		{
			string a;
			if ((a = valueOfTypeAttr) != null)
			{
				if (a == "Int16")
				{
					return typeof(short);
				}
				if (a == "Int32")
				{
					return typeof(int);
				}
				if (a == "Int64")
				{
					return typeof(long);
				}
				if (a == "UInt16")
				{
					return typeof(ushort);
				}
				if (a == "UInt32")
				{
					return typeof(uint);
				}
				if (a == "UInt64")
				{
					return typeof(ulong);
				}
				if (a == "Boolean")
				{
					return typeof(bool);
				}
				if (a == "Double")
				{
					return typeof(double);
				}
				if (a == "String")
				{
					return typeof(string);
				}
				if (a == "Char")
				{
					return typeof(char);
				}
				if (a == "Single")
				{
					return typeof(float);
				}
				if (a == "Byte")
				{
					return typeof(byte);
				}
				if (a == "DateTime")
				{
					return typeof(DateTime);
				}
				if (a == "Decimal")
				{
					return typeof(decimal);
				}
				if (a == "Guid")
				{
					return typeof(Guid);
				}
				if (a == "SByte")
				{
					return typeof(sbyte);
				}
				if (a == "TimeSpan")
				{
					return typeof(TimeSpan);
				}
			}
			throw new DACException(string.Format("Unrecognized value of Type attribute: '{0}' within 'ControlParameter' element.", valueOfTypeAttr));
		}

		/// <summary>
		/// Matching ignores case, so "Original" and "ORIGINAL" both give DataRowVersion.Original;
		/// valueOfAttr is lowered before the null check, so a null argument fails in ToLower
		/// instead of reaching the DACException.
		/// </summary>
		internal static DataRowVersion CaptureDataRowVersion(string valueOfAttr)
		{
			string a;
			if ((a = valueOfAttr.ToLower()) != null)
			{
				if (a == "current")
				{
					return DataRowVersion.Current;
				}
				if (a == "default")
				{
					return DataRowVersion.Default;
				}
				if (a == "original")
				{
					return DataRowVersion.Original;
				}
				if (a == "proposed")
				{
					return DataRowVersion.Proposed;
				}
			}
			throw new DACException("Unrecognized value of SourceVersion attribute: '{0}' within 'CommandParameter' element.");
		}

		/// <summary>
		/// Case-insensitive like CaptureDataRowVersion, e.g. "InputOutput" gives
		/// ParameterDirection.InputOutput; an unlisted value throws DACException.
		/// </summary>
		internal static ParameterDirection CaptureParameterDirection(string valueOfAttr)
		{
			string a;
			if ((a = valueOfAttr.ToLower()) != null)
			{
				if (a == "input")
				{
					return ParameterDirection.Input;
				}
				if (a == "inputoutput")
				{
					return ParameterDirection.InputOutput;
				}
				if (a == "output")
				{
					return ParameterDirection.Output;
				}
				if (a == "returnvalue")
				{
					return ParameterDirection.ReturnValue;
				}
			}
			throw new DACException("Unrecognized value of Direction attribute: '{0}' within 'CommandParameter' element.");
		}

		/// <summary>
		/// Returns the full path whether or not the folder already existed; creation errors are
		/// logged and wrapped in DACException.
		/// </summary>
		internal static string CreateDirectory(string subDir)
		{
			U8Log u8Log = new U8Log(DACHandler.fullTypeName + "CreateDirectory");
			// Plain concatenation, so any separator between the install path and subDir must come
			// from one of the two strings.
			string text = DACHandler.U8AppServerPath + subDir;
			DirectoryInfo directoryInfo = new DirectoryInfo(text);
			if (!directoryInfo.Exists)
			{
				try
				{
					directoryInfo.Create();
				}
				catch (Exception ex)
				{
					if (u8Log.IsErrorEnabled)
					{
						u8Log.Error(ex.Message);
						u8Log.Error(ex.StackTrace);
					}
					throw new DACException(ex.Message, ex);
				}
			}
			return text;
		}

		/// <summary>
		/// The switch only picks a converter; conversion runs later inside the try, so parse and
		/// overflow errors (e.g. Type "Int16" with Default "40000") become DACException, while the
		/// Binary and Object NotSupportedException and the unknown-type DACException are thrown
		/// directly without logging.
		/// </summary>
		internal void FillDefaultOfCommandParameterMetadata(string cmdParaType, string cmdParaDefault, CommandParameterMetadata cmdParaMetadata)
		{
			U8Log u8Log = new U8Log(DACHandler.fullTypeName + "FillDefaultOfCommandParameterMetadata");
			Func<object> convert;
			switch (cmdParaType)
			{
				case "AnsiString":
				case "AnsiStringFixedLength":
				case "String":
				case "Guid":
					// Guid defaults stay as strings rather than being parsed into Guid values.
					convert = () => Convert.ToString(cmdParaDefault);
					break;
				case "Binary":
					throw new NotSupportedException("The type of Default of a command parameter can not be Binary");
				case "Boolean":
					convert = () => Convert.ToBoolean(cmdParaDefault);
					break;
				case "Byte":
					convert = () => Convert.ToByte(cmdParaDefault);
					break;
				case "Currency":
				case "Decimal":
					convert = () => Convert.ToDecimal(cmdParaDefault);
					break;
				case "Date":
				case "DateTime":
				case "Time":
					convert = () => Convert.ToDateTime(cmdParaDefault);
					break;
				case "Double":
				case "VarNumeric":
					convert = () => Convert.ToDouble(cmdParaDefault);
					break;
				case "Int16":
					convert = () => Convert.ToInt16(cmdParaDefault);
					break;
				case "Int32":
					convert = () => Convert.ToInt32(cmdParaDefault);
					break;
				case "Int64":
					convert = () => Convert.ToInt64(cmdParaDefault);
					break;
				case "Object":
					throw new NotSupportedException("The type of Default of a command parameter can not be Object");
				case "SByte":
					convert = () => Convert.ToSByte(cmdParaDefault);
					break;
				case "Single":
					convert = () => Convert.ToSingle(cmdParaDefault);
					break;
				case "UInt16":
					convert = () => Convert.ToUInt16(cmdParaDefault);
					break;
				case "UInt32":
					convert = () => Convert.ToUInt32(cmdParaDefault);
					break;
				case "UInt64":
					convert = () => Convert.ToUInt64(cmdParaDefault);
					break;
				default:
					throw new DACException(string.Format("Unrecognized value of Type attribute: '{0}'", cmdParaType));
			}
			try
			{
				cmdParaMetadata.Default = convert();
			}
			catch (Exception ex)
			{
				if (u8Log.IsErrorEnabled)
				{
					u8Log.Error(ex.Message);
					u8Log.Error(ex.StackTrace);
				}
				throw new DACException(ex.Message, ex);
			}
		}

		internal void FillDefaultOfControlParameterMetadata(string cntrlParaType, string cntrlParaDefault, ControlParameterMetadata cntrlParaMetadata)
		{
		}

		/// <summary>
		/// Any error from the lookup is a DACException, and the metadata is left unchanged when it
		/// throws.
		/// </summary>
		internal static void FillTypeOfCommandParameterMetadata(CommandParameterMetadata cmdParaMetadata, string valueOfTypeAttr)
		{
			SqlDbType type = DACHandler.CaptureCommandParameterType(valueOfTypeAttr);
			cmdParaMetadata.Type = type;
		}

		internal static void FillTypeOfControlParameterMetadata(ControlParameterMetadata cntrlParaMetadata, string valueOfTypeAttr)
		{
			Type type = DACHandler.CaptureControlParameterType(valueOfTypeAttr);
			cntrlParaMetadata.Type = type;
		}

		/// <summary>
		/// Removes every ';'-separated segment whose text starts with "provider" in any case, e.g.
		/// "Provider=SQLOLEDB;Data Source=x;Initial Catalog=y" becomes "Data Source=x;Initial
		/// Catalog=y". Results are kept in Cacher.ConnectionStringCache keyed by the input string,
		/// so later calls with the same text skip the rebuild.
		/// </summary>
		internal static string FormatConnectionString(string connString)
		{
			U8Log u8Log = new U8Log(DACHandler.fullTypeName + "FormatConnectionString");
			try
			{
				string text = connString;
				string text2 = "";
				if (!Cacher.ConnectionStringCache.Contains(text))
				{
					StringBuilder stringBuilder = new StringBuilder();
					string[] array = connString.Split(new char[]
					{
						';'
					});
					string[] array2 = array;
					for (int i = 0; i < array2.Length; i++)
					{
						string text3 = array2[i];
						if (!text3.ToLower().StartsWith("provider"))
						{
							stringBuilder.Append(text3);
							stringBuilder.Append(";");
						}
					}
					// Drops the trailing ';' added after the last kept segment; if every segment
					// was removed the builder is empty, Remove throws, and the outer catch turns
					// it into a DACException.
					stringBuilder.Remove(stringBuilder.Length - 1, 1);
					text2 = stringBuilder.ToString();
					// Checked again before adding because another caller may have stored the same
					// key since the first check; any exception from Add is discarded so the string
					// just built is still returned.
					if (!Cacher.ConnectionStringCache.Contains(text))
					{
						try
						{
							Cacher.ConnectionStringCache.Add(text, text2);
						}
						catch (Exception)
						{
						}
					}
				}
				else
				{
					// Cached entries are read back with an "as" cast, so a non-string value yields
					// null.
					text2 = (Cacher.ConnectionStringCache[text] as string);
				}
				Trace.Assert(text2 != null || text2.Length != 0, "The formatted connection string can not be null!");
				return text2;
			}
			catch (Exception ex3)
			{
				Exception ex = ex3;
				if (u8Log.IsErrorEnabled)
				{
					u8Log.Error(ex.Message);
					u8Log.Error(ex.StackTrace);
				}
				throw new DACException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Reads the file from the Windows system directory on every call without caching; tagName
		/// is placed straight into the XPath, so it must be a valid element name directly under the
		/// ConnectionString root.
		/// </summary>
		public static string GetConnectionString(string tagName)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, no external DTDs or entities are fetched while loading.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(Environment.SystemDirectory + "\\ConnectionConfig.xml");
			XmlNode documentElement = xmlDocument.DocumentElement;
			XmlNodeList xmlNodeList = documentElement.SelectNodes("/ConnectionString/" + tagName);
			// Only the first matching element is used, and InnerXml returns its markup unchanged;
			// if nothing matches, the first item is null and reading InnerXml fails.
			return xmlNodeList[0].InnerXml;
		}

		/// <summary>
		/// Called only from the static field initialiser, so the install path is fetched once per
		/// application domain.
		/// </summary>
		private static string GetU8AppServerPath()
		{
			U8SystemInfo u8SystemInfo = new U8SystemInfo();
			return u8SystemInfo.CurrentInsPath();
		}
	}
}
