/*
 * Reads and maintains approval-pass rows for an item through a lazily created
 * CtrlAuditInfoPassAccess. GetCtrlInfoPassData loads an item's rows and fills display names for
 * target group, target, organ and user or group. Rows whose target code is no longer kept by the
 * item's control rules are deleted from storage and dropped from the returned collection. A row
 * naming an organ, user or group that cannot be found causes all of the item's rows to be deleted
 * and an AppException to be thrown. The remaining methods forward to the access object unchanged.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using System.Collections;


namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 将规则中公共的部分封装到这个函数中
    /// 进行连接字符串、登陆用户以及事务封装
    /// </summary>
    public class CtrlAuditInfoPassRules:RulesBase
    {

        #region 构造函数

        /// <summary>
        ///  Initializes a new instance of the CtrlAuditInfoPassRules class.
		///	构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        /// <param name="objTrans"></param>
        public CtrlAuditInfoPassRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
        {
        }

        /// <summary>
        ///  创建DALL的CtrlAuditInfoPassAccess类。
		/// </summary>
		/// <returns></returns>
		private SELSARO.U8.Budget.Access.CtrlAuditInfoPassAccess GetAccess()
		{
			// The access object is created once per instance and reused, bound to the
			// constructor's transaction.
			if (mAccess == null)
			{
				mAccess = new SELSARO.U8.Budget.Access.CtrlAuditInfoPassAccess(GetLoginData(),Transaction);
			}
			return mAccess;
		}

        #endregion

        #region 成员变量

        /// <summary>
        ///  访问层
        /// </summary>
        private SELSARO.U8.Budget.Access.CtrlAuditInfoPassAccess mAccess;

        #endregion

        #region 公共方法

        /// <summary>
        /// 删除一个CtrlAccountID关联数据，by值
        /// </summary>
        /// <param name="itemCode"></param>
        public void Delete(string itemCode)
        {
            // Removes every row stored for the item code. GetCtrlInfoPassData calls this before
            // throwing on a missing organ, user or group.
            GetAccess().Delete(itemCode);
        }

        /// <summary>
        /// 更新一组对象
        /// </summary>
        /// <param name="objs"></param>
        public void Update(CtrlInfoPassDataCollection objs)
        {
            GetAccess().Update(objs);
        }

        /// <summary>
        /// 通过itemCode返回一个集合，按各种条件
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public CtrlInfoPassDataCollection GetCtrlInfoPassData(string itemCode)
        {
            CtrlInfoPassDataCollection objResult=GetAccess().GetCtrlInfoPassData(itemCode);
            OrganAccess objOrganAccess = new OrganAccess(GetLoginData(),Transaction);
            TargetAccess objTargetAccess = new TargetAccess(GetLoginData(),Transaction);
            UserAccess objUserAccess = new UserAccess(GetLoginData(),Transaction);
            GroupAccess objGroupAccess = new GroupAccess(GetLoginData(),Transaction);

            // The rules object gets a null transaction, so the target-group lookup does not use
            // this instance's transaction.
            ControlRuleRules objControlRuleRules = new ControlRuleRules(GetLoginData(),null);
            TargetGroupCollection objTargetGroups = objControlRuleRules.GetTargetGroupAndCodeByItemCode(itemCode);
            // All users and groups are loaded once and then tested per row by UserID, rather than
            // queried row by row.
            UserCollection objUsers = objUserAccess.GetUsers();
            GroupCollection objGroups = objGroupAccess.GetGroups();

            // Stale target codes, collected without duplicates, are deleted from storage in one
            // call after the loop.
            ArrayList alDeleteId=new ArrayList(); //目标组或目标组及代码已经从控制规则中删除，因此要删除关联数据库
            ArrayList alChostId=new ArrayList();//目标组或目标组及代码已经从控制规则中删除，因此要从原集合中删除
            
            foreach(CtrlInfoPassData objData in objResult)
            {
                // Names are cleared first, so rows with an empty TargetCode or OrganCode end up
                // with empty names.
                objData.TargetGroupName = "";
                objData.TargetName = "";
                objData.OrganName = "";
                if(objData.TargetCode.Length>0)
                {
                    // The text after the first five characters of TargetCode is used as the
                    // target-group key. A row is stale if that group is gone or if the group no
                    // longer holds the full target code.
                    if(objTargetGroups.Contains(objData.TargetCode.Substring(5)))
                    {
                        if(!objTargetGroups[objData.TargetCode.Substring(5)].Targets.Contains(objData.TargetCode))
                        {
                            if(!alDeleteId.Contains(objData.TargetCode))//表示此id号下的所有数据都无效
                                alDeleteId.Add(objData.TargetCode);
                            if(!alChostId.Contains(objData.ID))
                                alChostId.Add(objData.ID);

                            // Skipping the rest of the loop means stale rows never reach the organ
                            // and user checks, so they cannot trigger the throws below.
                            continue;
                        }
                    }
                    else
                    {

                        if(!alDeleteId.Contains(objData.TargetCode))//表示此id号下的所有数据都无效
                            alDeleteId.Add(objData.TargetCode);
                        if(!alChostId.Contains(objData.ID))
                            alChostId.Add(objData.ID);

                        continue;
                    }
                    objData.TargetGroupName = objTargetAccess.GetTargetGroup(objData.TargetCode.Substring(5)).Name;
                    objData.TargetName = objTargetAccess.GetTarget(objData.TargetCode).Name;
                }
                if(objData.OrganCode.Length>0)
                {
                    // A missing organ deletes all rows for the item through this class's Delete
                    // before throwing, so the caller receives no data and the rows are gone.
                    Organ objOrgan = objOrganAccess.GetOrgan(objData.OrganCode);
                    if(objOrgan==null)
                    {
                        Delete(itemCode);
                        throw new AppException("Ctrl.NoOrgan");
                    }
                    objData.OrganName = objOrgan.OrganName;
                }
                // The Group flag decides whether UserID is looked up among groups or among users.
                // A miss in either case deletes the item's rows and throws.
                if(objData.Group)
                {
                    if(!objGroups.Contains(objData.UserID))
                    {
                        Delete(itemCode);
                        throw new AppException("Ctrl.NoUser");
                    }
                    objData.UserName = objGroups[objData.UserID].GroupName;
                }
                else
                {
                    if(!objUsers.Contains(objData.UserID))
                    {
                        Delete(itemCode);
                        throw new AppException("Ctrl.NoUser");
                    }
                    objData.UserName = objUsers[objData.UserID].UserName;
                }
            }
            // The storage delete and the removal from objResult happen only when some stale target
            // code was found.
            if(alDeleteId.Count>0)
            {
                GetAccess().Delete(itemCode,alDeleteId);
                foreach(Object obj in alChostId)
                {
                    // Rows are removed from the returned collection by their ID string.
                    objResult.Remove(obj.ToString());
                }
            }


            return objResult;

        }

        /// <summary>
        /// 检查是否含有相同的CtrlInfoPassData
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(string id)
        {
            // The check is made by row ID through the access layer.
            return GetAccess().Contains(id);
        }

        /// <summary>
        /// 返回一个集合
        /// </summary>
        /// <returns></returns>
        public CtrlInfoPassDataCollection GetCtrlInfoPassDatas()
        {
            return GetAccess().GetCtrlInfoPassDatas();
        }

        #endregion

    }
}
