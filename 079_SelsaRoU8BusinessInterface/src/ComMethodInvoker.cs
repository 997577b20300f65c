using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[Guid("4adb2686-0567-4413-baf7-1e0f499cb2eb"),
	ProgId("SelsaRo.U8.Business.Interface.ComMethodInvoker"),
	ClassInterface(ClassInterfaceType.None)]
	class ComMethodInvoker:IMethodInvoker
	{
		#region ctor
		public ComMethodInvoker()
		{
		}
		#endregion

		#region IMethodInvoker
		/// <summary>
		/// 调用BF类中IBizAPI.MethodName指定的方法，并传入IBizAPI中的参数属性
		/// </summary>
		/// <param name="obj">BF类实例</param>
		/// <param name="login">登录信息</param>
		/// <param name="api">API信息</param>
		/// <param name="conn">分布式事务中的COM对象</param>
		/// <param name="isIndependenceTransaction">是否独立事务</param>
		/// <returns>BF类方法调用的结果</returns>
		public object Invoke(object obj, object login, ref IBizAPI api, object conn, bool isIndependenceTransaction) 
		{
			int i;
			object[] args= null;
			ParameterModifier modifier;
			
			GetArgs(api,out args,out modifier);
			ParameterModifier[] modifiers = new ParameterModifier[]{modifier};
			// A COM object binds through IDispatch whatever the flags; a managed COM class (all
			// there are under Mono) binds its instance methods only with Instance.
			object result = obj.GetType().InvokeMember(
				api.MethodName,
				BindingFlags.IgnoreCase
				| BindingFlags.Instance
				| BindingFlags.Static
				| BindingFlags.Public
				| BindingFlags.NonPublic
				| BindingFlags.InvokeMethod,
				null,
				obj,
				args,
				args.Length > 0 ? modifiers : null,
				null,
				null);

			//将修改过参数值重新赋回API参数属性
			int n = 0;
			for (i = 0; i < api.Parameters.Count; i++) 
			{
				IAPIParameter p = api.Parameters[i];
				// The counter n advances only for non-odd parameters, which keeps it aligned with
				// the args array that GetArgs built.
				if (p.BeOddProperty) {continue;}
				if (modifiers[0][n]) {p.SetValue(args[n]);}
				n++;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// 将API参数转换为BF类所需参数格式 
		/// </summary>
		/// <param name="api">API信息类</param>
		/// <param name="args">BF类方法调动所需参数</param>
		/// <param name="modifier">BF类参数修饰符</param>
		private void GetArgs(IBizAPI api, out object[] args, out ParameterModifier modifier) 
		{
			ArrayList a = new ArrayList();
			ArrayList m = new ArrayList();
			for (int i = 0; i < api.Parameters.Count; i++) 
			{	
				IAPIParameter p = api.Parameters[i];
				if (p.BeOddProperty) {continue;}
					
				bool beOut = 
				   (p.Direction == APIParameterDirection.InOut || p.Direction == APIParameterDirection.Out);
				m.Add(beOut);
				object o = p.GetValue();
				// An out or in-out parameter with no value gets a new instance from its handler,
				// or an UnknownWrapper around null when no handler exists.
				if (beOut && o == null)
				{
					IAPIParameterHandler h = p.API.Adapter.RegUnit.GetParameterHandler(p.Type);
					if (h!=null)
					{	o = h.NewInstance(p.Type); }
					else
					{ o = new UnknownWrapper(null);}

				}
				a.Add(o);
				
			}
			args = new object[a.Count];
			System.Array.Copy(a.ToArray(),args,args.Length);

			modifier = m.Count > 0 ? new ParameterModifier(m.Count) : new ParameterModifier();
			for (int i = 0; i < m.Count; i++) 
			{
				modifier[i] = (bool)m[i];
			}
		}

		/// <summary>
		/// The type info is a COM ProgID. An unregistered one throws instead of returning null.
		/// </summary>
		public object NewInstance(string typeInfo) 
		{
			Type comType;
			try { comType = Type.GetTypeFromProgID(typeInfo,false); }
			catch (NotImplementedException) { try { return Microsoft.VisualBasic.Interaction.CreateObject(typeInfo); } catch (Exception) { comType = null; } }   // Mono has no COM: its CreateObject makes the class in the program's folder that carries the ProgID
			if (comType == null) 
			{
				throw new Exception(string.Format("Adapter:'{0}' is Invalid!" , typeInfo));
			}
			return Activator.CreateInstance(comType);
		}
	}


}
