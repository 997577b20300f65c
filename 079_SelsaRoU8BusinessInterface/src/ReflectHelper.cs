/*
 * Creates objects from type names by reflection and parses assembly-qualified type names.
 * NewInstance resolves a type either from a named assembly file or through Type.GetType, then
 * calls its public parameterless constructor. Before resolving, it sets the process's current
 * directory to the application startup folder under IOHelper's pathLock, so relative assembly
 * paths resolve from there. TypeNameParsor splits a name into namespace, container, short name and
 * assembly for the assembly-file lookup.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ComVisible(false)]
	internal class ReflectHelper
	{
		public static object NewInstance(string className)
		{
			return NewInstance(className,"");
		}

		public static object NewInstance(string className, string assemblyPath)
		{

			// Under the lock, the directory is changed only when it differs, and it is left
			// changed afterwards.
			lock (IOHelper.pathLock)
			{
			if (Directory.GetCurrentDirectory() != Application.StartupPath)
			{Directory.SetCurrentDirectory(Application.StartupPath);}
			}
			
			Type t=null;
			// With an assembly path, only the parser's full name is looked up in that file, so any
			// assembly part of className is ignored. LoadFrom throws when the file cannot be
			// loaded.
			if (assemblyPath !=null && assemblyPath.Trim()!="")
			{
				TypeNameParsor typeParser= new TypeNameParsor(className);
				Assembly asm = Assembly.LoadFrom(assemblyPath);
				t= asm.GetType(typeParser.TypeFullName,false);
			}
			else
			{
				// Without an assembly path, Type.GetType searches the calling assembly and
				// mscorlib unless className is assembly-qualified. With false as the second
				// argument, it returns null instead of throwing when the type is not found.
				t= Type.GetType(className,false);
			}

			if (t==null) 
			{throw new Exception("类型不存在！");}

			// GetConstructor with EmptyTypes finds only a public parameterless constructor. A type
			// that lacks one throws here.
			ConstructorInfo cntInfo = t.GetConstructor(System.Type.EmptyTypes);
			if (cntInfo==null) 
			{ throw new Exception("类型中没有不需要参数的构造函数！");}

			return cntInfo.Invoke(null);

		}

		public static object NewInstance(Type type)
		{
			if (type==null) 
			{throw new Exception("类型不存在！");}

			ConstructorInfo cntInfo = type.GetConstructor(System.Type.EmptyTypes);
			if (cntInfo==null) 
			{ throw new Exception("类型中没有不需要参数的构造函数！");}

			return cntInfo.Invoke(null);
		}

		/// <summary>
		/// Matches the simple name only, ignoring namespaces, and returns the first match in
		/// GetTypes order. GetTypes throws ReflectionTypeLoadException when some types fail to
		/// load.
		/// </summary>
		public static Type GetType(Assembly asm,string className)
		{
			Type[] types = asm.GetTypes();
			foreach(Type t in types)
			{
				if (t.Name.Trim() == className.Trim())
				{
					return t;
				}
			}
			return null;
		}
	
		/// <summary>
		/// Holds the parts of one type name. Every SetTypeName call resets and recomputes all five
		/// parts.
		/// </summary>
		public class TypeNameParsor
		{
			private string _namespace;
			private string _typeShortName;
			private string _typeFullName;
			private string _containerTypeName;
			private string _assemblyName;

			public string TypeShortName
			{
				get{return _typeShortName;}
			}

			public string TypeFullName
			{
				get{return _typeFullName;}
			}

			public string ContainerTypeName
			{
				get{return _containerTypeName;}
			}

			public string AssemblyName
			{
				get{return _assemblyName;}
			}

			public string Namespace
			{
				get{return _namespace;}
			}

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="className">全限制的类型名</param>
			public TypeNameParsor(string className)
			{
				SetTypeName(className);
			}
			
			public void SetTypeName(string className)
			{
				Parase(className);
			}

			/// <summary>
			/// For example, "N.S.Outer+Inner,Asm" gives namespace "N.S", container "Outer", short
			/// name "Inner", full name "N.S.Outer+Inner" and assembly "Asm". Only the last dot before
			/// the first comma (the assembly part) is treated as the namespace split.
			/// </summary>
			private void Parase(string className)
			{
				_namespace=_typeShortName=_typeFullName=_assemblyName=_containerTypeName="";
				string parseObj = className;

				//找出命名空间
				int ci = parseObj.IndexOf(',');
				int li = ci >= 0 ? parseObj.LastIndexOf(Type.Delimiter, ci) : parseObj.LastIndexOf(Type.Delimiter);
				// The test is li > 0, so a name starting with a dot gets no namespace. When there
				// is no dot, li is -1, and Substring(li+1) keeps the whole string.
				if (li > 0)
				{_namespace = parseObj.Substring(0,li);}
				else
				{_namespace = "";}

				parseObj = parseObj.Substring(li+1);
				if (parseObj.Trim()=="")
				{
					throw new Exception( 
						string.Format(
						"类型名称为空！"
						,className));
				}

				//找出类型在名称空间中的嵌套级数
				li = parseObj.LastIndexOf("+");
				// For 'Outer+Inner,Asm', li is 5, giving container 'Outer' and leaving
				// 'Inner,Asm'. With 'A+B+C', the container keeps 'A+B'.
				if (li > 0)
				{ _containerTypeName = parseObj.Substring(0,li);}
				else
				{ _containerTypeName = "";}

				parseObj = parseObj.Substring(li+1);
				if (parseObj.Trim()=="")
				{
					throw new Exception(
						string.Format(
						"类型名称为空！"
						,className));
				}

				//找出类型名称和程序集名称
				string[] names = parseObj.Split(new char[]{','});
				// Only the first two comma pieces are used, so version or culture parts after the
				// assembly name are dropped. Nothing is trimmed, so 'N.X, Asm' gives the assembly
				// name ' Asm' with its leading space.
				_typeShortName = names[0];
				if (_namespace.Trim() != "")
				{_typeFullName += _namespace + ".";}
				if (_containerTypeName.Trim() !="")
				{_typeFullName += _containerTypeName + "+";}
				_typeFullName += _typeShortName;

				
				if (names.Length >1)
				{
					_assemblyName = names[1];
				}
				else
				{
					_assemblyName ="";
				}
			}
		}
	}

}
