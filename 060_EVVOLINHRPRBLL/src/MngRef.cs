/*
 * Passes reference lookups straight through to one DARef created with the object, adding no logic
 * of its own.
 */
using System;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.Reflection;
namespace EVVOLIN.HR.PR.BLL
{
	public class MngRef
	{
		private DARef			_daRef = new DARef();
		public MngRef()
		{
		}

		public Result CheckRefContent(string refObject,ref string strValue,out string code,string strLimit,bool lastLevelFlag)
		{
			// The out parameter is cleared here because DARef takes it by ref, so the data layer
			// always receives an empty code to fill.
			code = "";
			return _daRef.CheckRefContent(refObject,ref strValue,ref code,strLimit,lastLevelFlag);
		}
		
		public string GetPsnAdminDep(string psnCode)
		{
			return _daRef.GetPsnAdminDep(psnCode);
		}

		public string GetPsnPayDep(string psnCode, string cGZGradeNum)
		{
			return _daRef.GetPsnPayDep(psnCode, cGZGradeNum);
		}

		public string GetWorkGroupDep(string code)
		{
			return _daRef.GetWorkGroupDep(code);
		}
		
		public void GetRefObjectKeyCode(string refObject, ref string strCode, ref string strName)
		{
			try
			{
				_daRef.GetRefObjectKeyCode(refObject,ref strCode,ref strName);
			}
			catch (Exception e)
			{
				throw e;
			}
			
		}
	}
}
