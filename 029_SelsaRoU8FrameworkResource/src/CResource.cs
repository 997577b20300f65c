/*
 * Wraps a resource id plus optional format arguments as a serializable value and converts it to
 * and from SOAP text. The factory methods feed the two constructors. ToSoap serializes the whole
 * object with SoapFormatter, and CreateFromSoap reverses that through a nested binder that limits
 * which types the formatter may create. Ids built with the string prefix carry literal text rather
 * than a lookup key, and IsSingleString detects them by that prefix.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	///  资源对象（增加序列化功能）
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ComVisible(false)]
    public class CResource
	{
		public const string Prefix_SingleString = "string:";

		/// <summary>
		/// 创建单一字符串形式的资源，注意：该函数的单一字符串资源对象无法序列化
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static CResource CreateStringAsResource(string str) 
		{
			return new CResource(Prefix_SingleString+str);
		}

		/// <summary>
		/// 以资源Id创建资源
		/// </summary>
		/// <param name="rsId"></param>
		public static CResource CreateResource(string rsId) 
		{
			return new CResource(rsId);
		}

		/// <summary>
		/// 以资源Id和资源参数创建资源
		/// </summary>
		/// <param name="rsId"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static CResource CreateResource(string rsId,params object[] args) 
		{
			return new CResource(rsId,args);
		}

		/// <summary>
		/// 资源Id
		/// </summary>
		public readonly string Id;
		/// <summary>
		/// 资源参数
		/// </summary>
		public readonly object[] Arguments;
		/// <summary>
		/// 创建CResource 实例
		/// </summary>
		/// <param name="id"></param>
		public CResource(string id)
		{
			this.Id=id;
			this.Arguments=null;
		}
		/// <summary>
		/// 创建CResource 实例
		/// </summary>
		/// <param name="id"></param>
		/// <param name="args"></param>
		public CResource(string id,params object[] args) 
		{
			this.Id=id;
			// A null or zero-length argument array is normalized to null, so callers need only one
			// null check on Arguments; passing new object[0] ends up as null here.
			if(object.Equals(args,null)) 
			{
				this.Arguments=null;
			}
			else 
			{
				if(args.Length<1) 
				{
					this.Arguments=null;
				}
				else 
				{
					this.Arguments=args;
				}
			}
		}
		/// <summary>
		/// 是否是单一字符串资源对象
		/// </summary>
		public bool IsSingleString 
		{
			get 
			{
				// Only a match at index 0 counts, so "string:abc" is a single-string resource
				// while "x.string:abc" is not.
				return (this.Id.IndexOf(Prefix_SingleString)==0);
			}
		}
		/// <summary>
		/// 资源对象序列成Soap字符串。支持跨平台信息传输。注意：该函数不支持单一字符串形式的资源对象
		/// </summary>
		/// <returns></returns>
		public string ToSoap() 
		{
			SoapFormatter format=new SoapFormatter();
			System.IO.Stream stream=new MemoryStream();
			format.Serialize(stream,this);
			// The stream is rewound after serializing so the reader starts at the first byte
			// rather than at the end.
			stream.Seek(0,System.IO.SeekOrigin.Begin);
			StreamReader sr=new StreamReader(stream);
			return sr.ReadToEnd();
		}
		/// <summary>
		/// 反Soap化为CResrouce对象实例
		/// </summary>
		/// <param name="soap"></param>
		/// <returns></returns>
		public static CResource CreateFromSoap(string soap) 
		{
			SoapFormatter format=new SoapFormatter();
			format.Binder=new CResourceSoapBinder();
			System.IO.Stream stream=new MemoryStream();
			BinaryWriter writer=new BinaryWriter(stream);      
			// BinaryWriter encodes the characters as UTF-8 without a length prefix, which gives
			// the formatter a plain byte stream to parse; the stream is rewound before
			// deserializing.
			writer.Write(soap.ToCharArray());
			stream.Seek(0,System.IO.SeekOrigin.Begin); 
			return (CResource)format.Deserialize(stream);
		}

		/// <summary>
		/// 限定反序列化时可创建的类型：CResource、对象数组及基础值类型
		/// </summary>
		private sealed class CResourceSoapBinder : SerializationBinder
		{
			/// <summary>
			/// Accepts CResource only when both its full name and its simple assembly name match.
			/// It also accepts core-library types that pass IsBasicType, checking the element type
			/// for arrays. Anything else throws, which aborts deserialization; for example object[]
			/// and int resolve, while a core-library collection type is rejected.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				string asmName=new AssemblyName(assemblyName).Name;
				Type resType=typeof(CResource);
				if(typeName==resType.FullName && asmName==resType.Assembly.GetName().Name)
				{
					return resType;
				}
				Assembly coreAsm=typeof(object).Assembly;
				if(asmName==coreAsm.GetName().Name)
				{
					Type t=coreAsm.GetType(typeName,false);
					if(t!=null && IsBasicType(t.IsArray ? t.GetElementType() : t))
					{
						return t;
					}
				}
				throw new SerializationException("Type '"+typeName+"' is not allowed.");
			}

			private static bool IsBasicType(Type t)
			{
				return t==typeof(object) || t.IsPrimitive || t==typeof(string) || t==typeof(decimal)
					|| t==typeof(DateTime) || t==typeof(TimeSpan) || t==typeof(Guid);
			}
		}
	}
}
