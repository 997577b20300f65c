/*
 * Creates task executors from executor XML. The type attribute names a class and an assembly file
 * in the plug-in directory. The class is loaded by reflection and instantiated, and the new
 * executor is initialised with its executor-configuration child and the logger.
 */
using System;
using System.Xml;
using System.Reflection;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// TaskExecutorFactory 的摘要说明。
	/// </summary>
	public class TaskExecutorFactory
	{
		public static ITaskExecutor GetTaskExecutor(XmlNode taskExecutorNode,ILogHelper logger)
		{
			//create instance:
			string name = taskExecutorNode.Attributes["name"].Value;
			string type = taskExecutorNode.Attributes["type"].Value;
			
			//judge by name
			ITaskExecutor taskExecutor=null;
			// The name esbservice, in any letter case, yields no executor.
			if(name.ToLower()=="esbservice")
			{
                return null;
            }
			else
			{
				//assume:
				//type= UFIDA.U8.IF.TaskExecutor.CallWebService.CallWebServiceExecutor,CallWebService
				object theExecutor = CreateObject(TaskExecutorDir,type);
				if(theExecutor == null)
				{
					return null;
				}
				
				// A loaded class that does not implement ITaskExecutor throws InvalidCastException
				// here.
				taskExecutor = (ITaskExecutor)theExecutor;
			}

			taskExecutor.Init(taskExecutorNode.SelectSingleNode("executor-configuration"),logger);

			return taskExecutor;
		}
		
		/// <summary>
		/// 利用反射创建对象
		/// </summary>
		/// <param name="executorType">"UFIDA.U8.IF.TaskExecutor.CallWebService.CallWebServiceExecutor，CallWebService"</param>
		private static object CreateObject(string plugInDir,string executorType)
		{
			string type = executorType;
			string[] values = type.Split(',');
			// Example: type A.B.MyExecutor,MyLib loads MyLib.dll from TaskExecutorDir and looks up
			// A.B.MyExecutor, ignoring case. No trimming is done, and any other number of
			// comma-separated parts returns null.
			if(values != null && values.Length == 2)
			{
				string name = values[0];
				string dllName = plugInDir + @"\" + values[1] + ".dll";
				Assembly asm = Assembly.LoadFrom(dllName);
				if(asm != null)
				{
					Type classType = asm.GetType(name,false,true);
					if(classType != null)
					{
						return Activator.CreateInstance(classType);
					}
				}
			}
			return null;
		}

		#region private field
		public static string TaskExecutorDir="";
		#endregion
	}
}
