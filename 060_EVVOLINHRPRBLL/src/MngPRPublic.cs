/*
 * Connects VB-side login and connection objects to this payroll layer and offers checks and flags
 * built on DAPRPublic. SetVBDataAccess stores the login and connection in static members of
 * MngDataAccess, so every instance shares them. It also reads the login's LanguageRegion and
 * passes it to MngMultiLan.SetLocalID, which sets the language for the localized messages. Each
 * check or flag method makes its own new DAPRPublic. Checks that return a Result turn a false
 * answer into a localized ErrMsg; the plain bool and void methods pass straight through.
 */
using System;
using System.Runtime.InteropServices;

using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.Reflection;
using EVVOLIN.HR.PR.MultiLan;

using ADODB;

namespace EVVOLIN.HR.PR.BLL
{
    /// <summary>
    /// AutoDual gives COM clients a dual interface, so VB callers can bind to these methods early
    /// or late.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class MngPRPublic
	{
		public MngPRPublic()
		{
		}

		#region 数据访问

        #region 取得 EVVOLIN Login 及 connect 对象

        /// <summary>
        /// 初始化数据库访问对象
        /// </summary>
        /// <returns>初始化成功或失败</returns>
        public Result SetVBDataAccess(object login,ADODB.ConnectionClass conn) 
        {
           Result result=new Result();

           // Any failure while storing the objects, binding by reflection or setting the language
           // ends in the catch, which returns Success false with the message in ExceptionMsg
           // instead of throwing.
           try
           {
               // These are static assignments, so a later call replaces the login and connection
               // for all users of MngDataAccess.
               MngDataAccess.U8Login = login;
               MngDataAccess.U8Cnn = conn ;

               // The login object is read through reflection against the named class. If
               // GetProperty returns null, the ToString call throws, and the catch turns that into
               // a failed Result.
               ReflectionBinding bind = new ReflectionBinding("U8login.clsLogin", false);
               bind.ClassValue = MngDataAccess.U8Login;
               MngMultiLan.SetLocalID(bind.GetProperty("LanguageRegion", null).ToString());

               result.Success = true;
               return result;
           }
           catch (Exception e)
           {
               result.Success = false;
               result.ExceptionMsg = "设置U8对象 SetVBDataAccess "+e.Message;
               return result;
           }

        }
        #endregion

        #region vb 变量接口

        public static short ASC(string str)
        {
            char pchar = Convert.ToChar(str.Substring(0, 1));
            return (short)pchar;
        }

        /// <summary>
        /// Each call returns a new random GUID. The method is static, so callers need no instance.
        /// </summary>
        public static Guid GetGuid()
        {
            Guid ba = Guid.NewGuid();

            return ba;
        }

        #endregion

        #endregion

		#region 模块公用函数

        /// <summary>
        /// Runs two checks in order, and the second runs only if the first passes. ErrMsg therefore
        /// describes whichever check failed first. The format arguments "40" and "3" are passed
        /// into the localized messages unchanged.
        /// </summary>
        public Result DemoCheck(){
         Result result = new Result();
         
         DAPRPublic dal = new DAPRPublic();

         result.Success = dal.DemoCheckPsn();
         if (!result.Success)
         {
             result.ErrMsg =  MngMultiLan.LoadFormat( "EVVOLIN.HR.WA.Bll.MngPRPublic.00091" , "40");
         }

         if (result.Success)
         {
             result.Success = dal.DemoCheckMonth();
             if (!result.Success)
             {
                result.ErrMsg =  MngMultiLan.LoadFormat( "EVVOLIN.HR.WA.Bll.MngPRPublic.00092" , "3");
             }
         }

         return result;

        }
        /// <summary>
        /// 业务初始化检查需要用到的环境变量，
        /// 末启用季度或月度不需要检查开账月，账套体系不能做薪资或计件
        /// 账套体系以外，不进行考勤初始化检查,系统要求期初一定要完成
        /// </summary>
        /// <param name="loginDate"></param>
        /// <param name="bWA"></param>
        public Result CheckPRStart(string loginDate, bool bWA)
        {
            // The payroll start date comes from the data layer. An empty value means the module
            // has no start date, and the method returns a failure at once.
            Result result = new Result();
            DAPRPublic dal = new DAPRPublic();

            //开账
            string cStartDate = dal.GetStartDate("PR");
            result.Success = true;

            if (cStartDate == "")
            {
                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.WA.GZSQL.NEWADD.060", MngMultiLan.LoadID("EVVOLIN.HR.WA.MODEL.wadescription.00001"));
                result.Success = false;
                return result;
            }

            //默认值可以更改
            if ( Convert.ToDateTime(cStartDate) <= Convert.ToDateTime(loginDate) || bWA )
            {
            }
            else
            {
                // This branch runs only when the start date is later than loginDate and bWA is
                // false. If either date string cannot be parsed, Convert.ToDateTime throws before
                // this point, and nothing here catches it.
                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WM.WMSQL.mdlmain.00023", cStartDate);
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// 因为TM存在致命错误，但是程序很麻烦，所以暂时只做开账判断，
        /// </summary>
        public bool TMIsStart()
        {
            //开账
            string cStartDate;
            DAPRPublic dal = new DAPRPublic();

            // Only the TM start date is tested: any value other than an empty string counts as
            // started.
            cStartDate = dal.GetStartDate("TM");
            if (cStartDate == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 系统剩余的月份是否可以做薪资
        /// </summary>
        /// <param name="cIYear">年</param>
        /// <param name="cAcc_ID">账套号</param>
        /// <returns>是或否</returns>
        public bool CheckThisYearOver(string cIYear, string cAcc_ID)
        {
            // Returns the data layer's answer directly, with no Result or message wrapping.
            DAPRPublic dal = new DAPRPublic();
            return dal.CheckThisYearOver(cIYear, cAcc_ID);
        }
        /// <summary>
        /// 上一年结账之后所有月份 cPsn_id
        /// </summary>
        /// <param name="cIYear">年份</param>
        /// <param name="cAcc_ID">账套号</param>
        /// <returns>成功或失败</returns>
        public Result CheckLastYearOver(string cIYear, string cAcc_ID)
        {

            Result result = new Result();
            DAPRPublic dal = new DAPRPublic();

            // A false answer from the data layer becomes a failed Result with a localized message.
            // No other fields are set.
            result.Success = dal.CheckLastYearOver(cIYear, cAcc_ID);
            if (!result.Success)            
                result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WM.WMSQL.mdlmain.00028"); 

            return result;
        }

        /// <summary>
        /// 账套体系薪资业务控制
        /// </summary>
        public Result CheckPRFromFC()
        {
            Result result = new Result();
            DAPRPublic dal = new DAPRPublic();

            // This follows the same pattern as CheckLastYearOver, using a different message ID.
            result.Success = dal.PRFromFC();
            if (!result.Success) 
                result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.MngPRPublic.00097"); 

            return result;
        }

        /// <summary>
        /// 用于检查参数列表中的单价是否允许维护
        /// </summary>
        /// <returns>是或否</returns>
        public bool PriceCanModify()
        {
            DAPRPublic dal = new DAPRPublic();

            return dal.PriceCanModify();
        }

        /// <summary>
        /// 用于参数设置中设置单价是否允许维护
        /// </summary>
        /// <param name="bValue">单价允许修改标识</param>
        public void SetPriceCanModify(bool bValue)
        {
            // Writes the flag through a new DAPRPublic. Nothing is returned, so the caller gets no
            // success status.
            DAPRPublic dal = new DAPRPublic();
            dal.SetPriceCanModify(bValue);
        }

        #region 工资管理是否启用了

        /// <summary>
        /// 查询工资管理模块是否启用
        /// </summary>
        /// <returns>是或否</returns>
        public bool PRIsStart()
        {
            DAPRPublic dal = new DAPRPublic();

            return dal.PRIsStart();
        }

        /// <summary>
        /// 设置工资管理模块的启用标识
        /// </summary>
        /// <param name="bValue">工资模块启用标识</param>
        public void SetPRStart(bool bValue)
        {
            DAPRPublic dal = new DAPRPublic();
            dal.SetPRStart(bValue);
        }

        #endregion

        #region 组件管理是否启用相关业务

        /// <summary>
        /// 查询组件管理模块是否启用
        /// </summary>
        /// <returns>是或否</returns>
        public bool WGIsStart()
        {
            DAPRPublic dal = new DAPRPublic();

            return dal.WGIsStart();
        }

        /// <summary>
        /// 设置组件管理模块的启用标识
        /// </summary>
        /// <param name="bValue">组件模块启用标识</param>
        public void SetWGStart(bool bValue)
        {
            DAPRPublic dal = new DAPRPublic();
            dal.SetWGStart(bValue);
        }

        #endregion

		#endregion
	}
}
