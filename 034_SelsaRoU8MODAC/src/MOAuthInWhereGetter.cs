/*
 * Asks the framework's AuthAnalyze for data-authority conditions under the current login context
 * and writes one filter string per catalog (user, department, planner, voucher type) into a
 * Hashtable. __Add maps each catalog's state to "<NONE>", "<ALL>" or a comma-separated value list.
 */
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.AuthSrv;
using SelsaRo.U8.WELNOREN.AuthSrv.AuthImpl;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.MO.DAC
{
	internal class MOAuthInWhereGetter
	{

		public static  Hashtable GetAuthControl( Hashtable controlParams, IContextContainer contextContainer,
						EnumAuthControlType authType )
		{
			// 通过框架  获得系统数据权限
			AuthAnalyze analyze = new AuthAnalyze();
			UserContextHelper user = new UserContextHelper(  contextContainer.context.calledContext );

			// Init must run before UseDataAuthControl or GetAuthControlInfo are read.
			analyze.Init(user , authType.ToString() ,EnumAuthResultType.ConditionResult);

			if (!analyze.UseDataAuthControl)
			{
				// With control off, the input table is returned untouched, which may be null.
				return controlParams;
			}

			// 处理权限值

			Hashtable authList = controlParams;
			// The caller's table is modified in place, and any existing entries under the four
			// keys are overwritten.
			if ( authList  ==null )
			{
				authList = new Hashtable();
			}
			__Add(analyze.GetAuthControlInfo(EnumAuthCatalog.UserAuth),"User",authList);
            __Add(analyze.GetAuthControlInfo(EnumAuthCatalog.DepartmentAuth), "Department", authList);
            __Add(analyze.GetAuthControlInfo(EnumAuthCatalog.PlannerAuth), "Planner", authList);
            __Add(analyze.GetAuthControlInfo(EnumAuthCatalog.VouchTypeAuth), "VoucherTemplate", authList);
			return authList ;
		}

		private static void __Add(AuthControlInfo aAuthCtrl, string hashKey, Hashtable authList)
		{
			// Example: values A and B build "A , B , ", then cutting the last two characters and
			// wrapping in spaces gives " A , B  ".
			switch ( aAuthCtrl.ControlState )
			{
				case EnumAuthState.NegativeAll:
					authList[hashKey] = "<NONE>";
					break;
				
				case EnumAuthState.Normal:
					if ( aAuthCtrl.ValueLists == null || aAuthCtrl.ValueLists.Length==0)
					{
                        authList[hashKey] = "<NONE>";
						break;
					}
					string strValues = string.Empty;
					foreach( string val in aAuthCtrl.ValueLists)
					{
						strValues += val + " , ";
					}
					strValues = " " + strValues.Substring(0, strValues.Length - 2) + " ";
					authList[hashKey] = strValues;
					break;
				
				// Any state other than NegativeAll or Normal yields "<ALL>".
				default:
					authList[hashKey] = "<ALL>";
					break;
			}
		}
	}
}
