/*
 * Holds one workflow condition definition as eight settable values: an id, a name, an assembly
 * name, a class name, a method, a parameter, a Show flag and a stamp. There is no logic; strings
 * start null and Show starts false until assigned.
 */
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	public class WF_Condition 
	{
		public WF_Condition()
		{
		}
		private string mConditionID;
		private string mConditionName;
		private string mAssemblyName;
		private string mClassName;
		private string mMethod;
		private string mStamp;
		private string mParameter;
		private bool mShow;

		public string ConditionID
		{
			set{mConditionID = value;}
			get{return mConditionID;}
		}
		public string ConditionName
		{
			set{mConditionName = value;}
			get{return mConditionName;}
		}
		public string AssemblyName
		{
			set{mAssemblyName = value;}
			get{return mAssemblyName;}
		}
		public string ClassName
		{
			set{mClassName = value;}
			get{return mClassName;}
		}
		public string Method
		{
			set{mMethod = value;}
			get{return mMethod;}
		}
		public string Parameter
		{
			set{mParameter = value;}
			get{return mParameter;}
		}
		/// <summary>
		/// A plain flag; nothing in this class acts on it.
		/// </summary>
		public bool Show
		{
			set{mShow = value;}
			get{return mShow;}
		}
		public string Stamp
		{
			set{mStamp = value;}
			get{return mStamp;}
		}
	}
}
