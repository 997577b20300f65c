/*
 * Serves localized strings from the ResBudget resources of this assembly through one lazily
 * created instance, whose constructor sets the shared static ResourceManager. GetResString falls
 * back to the code when a key is missing and fills in any parameters. In DEBUG builds it throws
 * when the text equals the code. The language-ID and resource-service methods forward to the
 * framework's LocalService and ResourceService.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Diagnostics;

using SelsaRo.U8.Framework.Resource;


namespace SELSARO.U8.Budget.SystemFramework.Resources
{
	/// <summary>
	/// 资源管理类
	/// </summary>
	public class BudgetResMgr
	{
		/// <summary>
		/// 单件实例
		/// </summary>
		private static BudgetResMgr instance;

		/// <summary>
		/// Budget资源管理器
		/// </summary>
		private static ResourceManager resMgr;

		/// <summary>
		/// 执行策略方法的构造函数
		/// </summary>
		public BudgetResMgr()
		{
			// Each construction replaces the static manager shared by all callers.
			resMgr = new ResourceManager(typeof(BudgetResMgr).Namespace+".ResBudget", Assembly.GetAssembly(typeof(BudgetResMgr)));
		}

    private static BudgetResMgr BudgetRes()
    {
      // The first call creates the instance, and later calls reuse it.
      if (instance == null)
      {
        instance = new BudgetResMgr();
      }

      return instance; 
    }

    public ResourceManager ResMgr
    {
      get { return resMgr; }
    }

		/// <summary>
		/// 返回本次登陆的资源串
		/// </summary>
		/// <param name="resCode">资源代码</param>
		/// <param name="parameters">资源参数</param>
		/// <returns>返回资源串</returns>
		public static string  GetResString(string resCode,params string[] parameters)
		{		
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
		  // GetString yields null for an unknown key, and the code itself is then used as the
		  // text.
		  string rtString = BudgetRes().ResMgr.GetString(resCode); 
      if (rtString == null)
      {
	      rtString = resCode;
      }

      ThrowResError(resCode, rtString);
			// Formatting runs only when parameters are given. For example, "{0} rows" with "5"
			// gives "5 rows", while text with braces and no parameters comes back as it is.
			if ( parameters.Length > 0 )
				return sb.AppendFormat(rtString,parameters).ToString();
			else
				return rtString;
		}


    /// <summary>
    /// 设置语言版本
    /// </summary>
    /// <param name="localID"></param>
    public static void SetProcessLocalID(string localID)
    {
      LocalService.SetThreadLocalID(localID);
    }


    /// <summary>
    /// 获取当前语言版本
    /// </summary>
    /// <returns></returns>
    public static string GetProcessLocalID() 
    {
      return LocalService.GetLocalID();
    }

    /// <summary>
    /// 返回资源服务实例，用来给remote程序集设置资源使用
    /// </summary>
    /// <returns></returns>
    public static object GetResourceServiceInstance()
    {
      return ResourceService.Instance;
    }

    /// <summary>
    /// 初始化资源服务，remote程序集调用此方法使用资源
    /// </summary>
    /// <returns></returns>
    public static void InitResourceService(object resObj)
    {
      ResourceService resourceService = (ResourceService)resObj;
      // The object must be a ResourceService, or the cast throws.
      resourceService.Init("");
    }

    /// <summary>
    /// Calls to this method exist only in DEBUG builds. Release builds return the code as the text
    /// without raising.
    /// </summary>
    [Conditional("DEBUG")]
    private static void  ThrowResError(string resCode, string returnString)
    {
      if (resCode.Equals(returnString))
      {
        AppException ex = new AppException("ExceptionManagement.010", new string[]{resCode});
        throw ex;
      }
    }
  }
}
