/*
 * Calls the .NET method named by an API on the given object by reflection. Parameter values are
 * passed in list order, skipping those marked BeOddProperty, and Out and InOut results are written
 * back from the argument array afterwards. The login, connection and transaction arguments are not
 * used here.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;

namespace SelsaRo.U8.Business.Interface
{
	[Guid("fa429be7-4c40-4efc-87cb-4914cc2e39ca")]
	[ProgId("SelsaRo.U8.Business.Interface.DotnetMethodInvoker")]
	[ClassInterface(ClassInterfaceType.None)]
	internal class DotnetMethodInvoker:IMethodInvoker
	{
		public DotnetMethodInvoker()
		{
		}
		#region IMethodInvoker 成员
		public object Invoke(object obj,object login ,ref IBizAPI api,object conn ,bool isIndependenceTransaction)
		{
			object[] args=GetArgs(api);
			// GetMethod finds public methods by name alone and throws AmbiguousMatchException if
			// there are overloads with that name.
			MethodInfo mi=obj.GetType().GetMethod(api.MethodName);
			if(mi==null)
				throw new Exception(string.Format("API:'{0}' , methodname:'{1}' is invalid!",api.Name,api.MethodName));
			object ret=mi.Invoke(obj,BindingFlags.InvokeMethod,null,args,null);
			// i indexes the argument array and advances only for parameters that were passed,
			// matching the skips in GetArgs. For example, parameters A, odd B and C map to args[0]
			// and args[1].
			int i=0;
			for(int j=0;j<api.Parameters.Count;j++)
			{
				IAPIParameter p=api.Parameters[j];
				if(p.BeOddProperty )
					continue;
				if(p.Direction==APIParameterDirection.InOut ||
					p.Direction==APIParameterDirection.Out)
				{
					p.SetValue(args[i]);
				}
				i++;
			}
			return ret;
		}

		private object[] GetArgs(IBizAPI api)
		{
			ArrayList args=new ArrayList();
			for(int j=0;j<api.Parameters.Count;j++)
			{
				IAPIParameter p=api.Parameters[j];
				if(p.BeOddProperty )
					continue;
				args.Add(p.GetValue());
			}
			object[] argobjs=new object[args.Count];
			Array.Copy(args.ToArray(),argobjs,argobjs.Length);
			return argobjs;
		}
		public object NewInstance(string typeInfo)
		{
			Type t=Type.GetType(typeInfo,false,true);
			if(t==null)
				return null;
			return ReflectHelper.NewInstance(t);
		}
		#endregion
	}
}
