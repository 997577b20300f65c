/*
 * Reads, names and deletes control caliber groups (a master record with up to three caliber keys
 * and its detail rows) and returns them as XML for the client. Lookups go through the master and
 * detail access classes, and display names for keys and codes are filled in through
 * CaliberArchiveFacade before the XML is built. Public methods that return strings catch every
 * exception and return "Err:" followed by a fixed message and the exception message. Deleting is
 * refused while any control rule uses the group.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
 

namespace SELSARO.U8.Budget.Facade
{
    /// <summary> 
    /// 控制口径组 Facade类 
    /// </summary> 
   public class CtrlCaliberGroupFacade : FacadeBase
   {
       public CtrlCaliberGroupFacade(LoginData objLogin) : base(objLogin) {}


       /// <summary>
       /// 得到所有口径范围组（XML）
       /// </summary>
       /// <returns>XML信息</returns>
        public string GetCtrlCaliberGroupMasterAllXml()
        {
            try
            {
                CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection = new CtrlRulesCaliberGroup_MasterCollection();

                CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(), null);

                objCtrlRulesCaliberGroup_MasterCollection = objCtrlRulesCaliberGroup_MasterAccess.GetCtrlRulesCaliberGroup_Masters();

                return objCtrlRulesCaliberGroup_MasterCollection.GetXmlOnly();
 
            }
            catch (System.Exception e)
            {
                return "Err:" + "获得口径范围组数据失败！" + "(" + e.Message + ")";
            }
        }

        /// <summary>
        /// 取口径名称
        /// </summary>
        /// <param name="CaliberKey">口径key</param>
        /// <returns>口径名称</returns>
        private string GetCaliberKeyName(String CaliberKey)
        {
            if (CaliberKey == "")
                return "";

            CaliberArchiveFacade objCaliberArchiveFacade = new CaliberArchiveFacade(this.GetLoginData());

            Archive objArchive = objCaliberArchiveFacade.GetArchive(CaliberKey);
            if (objArchive != null)
                return objArchive.Name;

            return "";

           
        }
        
        /// <summary>
        /// 得到某个口径范围组（XML)
        /// </summary>
        /// <param name="CtrlCaliberGroupCode">口径范围组编码</param>
        /// <returns>XML数据</returns>
       public string GetCtrlCaliberGroupMasterXml(string CtrlCaliberGroupCode)
       {
           try
           {
               CtrlRulesCaliberGroup_Master objCtrlRulesCaliberGroup_Master;

               CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection = new CtrlRulesCaliberGroup_MasterCollection();

               CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(), null);

               objCtrlRulesCaliberGroup_Master = objCtrlRulesCaliberGroup_MasterAccess.GetCtrlRulesCaliberGroup_Master(CtrlCaliberGroupCode);

               // When the code matches no group, the empty collection's XML is returned, not an
               // error.
               if (objCtrlRulesCaliberGroup_Master != null)
               {
                   objCtrlRulesCaliberGroup_Master.CaliberName1 = GetCaliberKeyName(objCtrlRulesCaliberGroup_Master.CaliberKey1);

                   objCtrlRulesCaliberGroup_Master.CaliberName2 = GetCaliberKeyName(objCtrlRulesCaliberGroup_Master.CaliberKey2);

                   objCtrlRulesCaliberGroup_Master.CaliberName3 = GetCaliberKeyName(objCtrlRulesCaliberGroup_Master.CaliberKey3);

                   objCtrlRulesCaliberGroup_MasterCollection.Add(objCtrlRulesCaliberGroup_Master);
               }

               return objCtrlRulesCaliberGroup_MasterCollection.GetXml();
           }
           catch (System.Exception e)
           {
               return "Err:" + "获得口径范围组数据失败！" + "(" + e.Message + ")";
           }
       }

       /// <summary>
       /// 得到某个口径范围组的所有下级(XML)
       /// </summary>
       /// <param name="CtrlCaliberGroupCode">口径范围组编码</param>
       /// <returns>XML数据</returns>
       public string GetCtrlCaliberGroupDetailXml(string CtrlCaliberGroupCode)
       {
           try
           {
               CtrlRulesCaliberGroup_DetailCollection objCtrlRulesCaliberGroup_DetailCollection = new CtrlRulesCaliberGroup_DetailCollection();

               CtrlRulesCaliberGroup_Master objCtrlRulesCaliberGroup_Master;

               CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(), null);

               objCtrlRulesCaliberGroup_Master = objCtrlRulesCaliberGroup_MasterAccess.GetCtrlRulesCaliberGroup_Master(CtrlCaliberGroupCode);

               // The master is needed for its keys; if it does not exist, the details are not read
               // and an empty collection's XML comes back.
               if (objCtrlRulesCaliberGroup_Master != null)
               {
                   CtrlRulesCaliberGroup_DetailAccess objCtrlRulesCaliberGroup_DetailAccess = new CtrlRulesCaliberGroup_DetailAccess(this.GetLoginData(), null);

                   objCtrlRulesCaliberGroup_DetailCollection = objCtrlRulesCaliberGroup_DetailAccess.GetCtrlRulesCaliberGroup_Detail(CtrlCaliberGroupCode);

                   foreach (CtrlRulesCaliberGroup_Detail objCtrlRulesCaliberGroup_Detail in objCtrlRulesCaliberGroup_DetailCollection)
                   {
                       objCtrlRulesCaliberGroup_Detail.CaliberName1 = GetCaliberCodeName(objCtrlRulesCaliberGroup_Master.CaliberKey1, objCtrlRulesCaliberGroup_Detail.CaliberCode1);
                       objCtrlRulesCaliberGroup_Detail.CaliberName2 = GetCaliberCodeName(objCtrlRulesCaliberGroup_Master.CaliberKey2, objCtrlRulesCaliberGroup_Detail.CaliberCode2);
                       objCtrlRulesCaliberGroup_Detail.CaliberName3 = GetCaliberCodeName(objCtrlRulesCaliberGroup_Master.CaliberKey3, objCtrlRulesCaliberGroup_Detail.CaliberCode3);
                   }

                   return objCtrlRulesCaliberGroup_DetailCollection.GetXml();
               }
               return objCtrlRulesCaliberGroup_DetailCollection.GetXml();
           }
           catch (System.Exception e)
           {
               return "Err:" + "获得口径范围组数据失败！" + "(" + e.Message + ")";
           }
       }

        /// <summary>
        /// 取口径编码名称
        /// </summary>
        /// <param name="CaliberKey">口径key</param>
        /// <param name="CaliberCode">口径编码</param>
        /// <returns>口径编码名称</returns>
        private string GetCaliberCodeName(String CaliberKey, String CaliberCode)
        {
            if (CaliberKey == "")
                return "";

            CaliberArchiveFacade objCaliberArchiveFacade = new CaliberArchiveFacade(this.GetLoginData());

            CaliberItemCollection objCaliberItemCollection = new CaliberItemCollection();

            objCaliberItemCollection.Add(new CaliberItem(CaliberCode, ""));
            objCaliberItemCollection = objCaliberArchiveFacade.GetCaliberItems(CaliberKey, objCaliberItemCollection);

            // An empty result, such as a code not found under the key, gives an empty name.
            if (objCaliberItemCollection.Count > 0)
            {
                return objCaliberItemCollection[0].CaliberName;
            }
            return "";
        }

        /// <summary>
        /// 获得口径范围组名称
        /// </summary>
        /// <param name="CaliberGroupCode">口径范围组编码</param>
        /// <returns>口径范围组名称</returns>
       public string GetCaliberGroupName(string CaliberGroupCode)
       {
           try
           {
               CtrlRulesCaliberGroup_Master objCtrlRulesCaliberGroup_Master;

               CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(), null);

               objCtrlRulesCaliberGroup_Master = objCtrlRulesCaliberGroup_MasterAccess.GetCtrlRulesCaliberGroup_Master(CaliberGroupCode);

               if (objCtrlRulesCaliberGroup_Master != null)
               {
                   return objCtrlRulesCaliberGroup_Master.Name;
               }
               return "";
           }
           catch (System.Exception e)
           {
               return "Err:" + "检查口径范围组合法性失败！" + "（" + e.Message + "）";
           }
       }

       /// <summary>
       /// 删除控制口径组
       /// </summary>
       /// <param name="CtrlCaliberGroupCode">控制口径组编码</param>
       /// <returns>是否成功信息</returns>
       public string DelCtrlCaliberGroupMaster(string CtrlCaliberGroupCode)
       {
           try
           {
               // The reference test comes first, so a group still in use is never deleted.
               if (CtrlCaliberGroupByRef(CtrlCaliberGroupCode))
               {
                   throw new Exception("口径范围组已经被引用，不能删除");
               }
 
               CtrlRulesCaliberGroup_MasterAccess objCtrlRulesCaliberGroup_MasterAccess = new CtrlRulesCaliberGroup_MasterAccess(this.GetLoginData(), null);
               
                objCtrlRulesCaliberGroup_MasterAccess.Delete(CtrlCaliberGroupCode);
                return "";

           }
           catch (System.Exception e)
           {
               return "Err:" + "删除口径范围组失败！" + "(" + e.Message + ")";
           }
       }
       
       /// <summary>
       /// 判断口径范围组是否被引用
       /// </summary>
       /// <param name="CtrlCaliberGroupCode">口径范围组编码</param>
       /// <returns>是否被引用信息</returns>
       public bool CtrlCaliberGroupByRef(string CtrlCaliberGroupCode)
       {
           CtrlRulesMasterCollection objCtrlRulesMasterCollection = new CtrlRulesMasterAccess(this.GetLoginData(), null).GetCtrlRulesMasterByCtrlCaliberGroupCode(CtrlCaliberGroupCode);
           if (objCtrlRulesMasterCollection.Count > 0)
           {
               return true;
           }
           else
           {
               return false;
           }

       }

   }
}
