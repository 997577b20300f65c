/*
 * Reads, saves and deletes control versions through one cached rules object. Delete returns "true"
 * and Update returns the saved version's XML on success; both return only the exception message on
 * failure, so callers must tell the two apart.
 */
namespace SELSARO.U8.Budget.Facade
{
	using System;
	using System.Data.SqlClient;
	using SELSARO.U8.Budget.SystemFramework;
	using SELSARO.U8.Budget.BO;
	using SELSARO.U8.Budget.Access;
	using SELSARO.U8.Budget.Rules;
	

	/// <summary>
	/// CtrlVersionFacade 的摘要说明。
	/// </summary>
	public class CtrlVersionFacade: FacadeBase
	{
		private CtrlVersionRules mRules=null;
		public CtrlVersionFacade(LoginData objLogin): base(objLogin)
		{

		}
		/// <summary>
		/// Built on first use and reused for every call on this facade.
		/// </summary>
		private CtrlVersionRules GetRules()
		{
			if (mRules==null)
			{
				mRules=new CtrlVersionRules(this.GetLoginData());
			}
			return mRules;
		}

		public string Delete(string versioncode)
		{
			try
			{
				GetRules().Delete(versioncode);
				return "true";
			}
			catch(AppException ex)
			{
				return ex.Message;
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}

		public string Update(string versioncode,string objsxml)
		{
			try
			{
				CtrlVersionCollection objs=new CtrlVersionCollection();
			
				objs.ReadXml(objsxml);
				GetRules().Update(objs);
				// Reloads the version named by versioncode after saving, so the returned XML
				// reflects what the rules layer stored.
				return GetCtrlVersionXml(versioncode);
			}
			catch(AppException ex)
			{
				return ex.Message;
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}
		public CtrlVersion GetCtrlVersion(string versioncode)
		{
			return GetRules().GetCtrlVersion(versioncode);
		}
		public CtrlVersionCollection GetCtrlVersions()
		{
			return GetRules().GetCtrlVersions();
		}
		/// <summary>
		/// Returns the code of the first version in the collection, or "" when there are none.
		/// </summary>
		public string GetCtrlVersionString()
		{
			CtrlVersionCollection objects=new CtrlVersionCollection();
			objects=GetRules().GetCtrlVersions();
			if(objects.Count>0)
				return ((CtrlVersion)objects.Values[0]).VersionCode;
			else
				return "";
		}
		/// <summary>
		/// Wraps a single version in a collection so it is serialized in the same XML shape as a
		/// list.
		/// </summary>
		public string GetCtrlVersionXml(string versioncode)
		{
			CtrlVersionCollection objects=new CtrlVersionCollection();
			objects.Add(GetRules().GetCtrlVersion(versioncode));
			return objects.GetXml();
		}

		public bool Contains(string versioncode)
		{
			return GetRules().Contains(versioncode);
		}
	}
}
