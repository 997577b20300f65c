/*
 * Serves as a base for conversion tools. It lazily creates and caches helpers built from the login
 * data and transaction: custom archive access, code rules, caliber order and the rule generator.
 * It also keeps a table of caliber key lists per source item and target group. The
 * GetItemTargetGroupList overloads collect distinct item#targetGroup keys from budget rows or
 * regulate bills in order of first appearance. One overload also builds quoted, comma-separated
 * caliber code lists. The static Split methods reverse the '#'-joined key builders, so the codes
 * they join must not contain '#'.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Rules.Calc;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 转换工具基类
    /// </summary>
    public class ConvertBase : RulesBase
    {
        /// <summary>
        /// Each helper field stays null until its getter first runs. After that it is reused for
        /// this object's lifetime, built with the Transaction current at that first call.
        /// </summary>
        private CustomArchiveAccess mCusArcAccess;
        private CodeRuleCollection mCodeRules;
        private CaliberOrder mCaliberOrder;   
        private RuleGenerator mRuleGenerator;

        /// <summary>
        /// Maps an item#targetGroup key to an ArrayList of that combination's caliber keys, kept in
        /// order 1, 2, 3.
        /// </summary>
        private Hashtable mSourceCaliberOrder;

        public ConvertBase(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
          
        }

        public CustomArchiveAccess GetCusArcAccess()
        {
            if (mCusArcAccess == null)
            {
                mCusArcAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            }

            return mCusArcAccess;
        }

        /// <summary>
        /// 取编码规则
        /// </summary>
        /// <returns></returns>
        public CodeRuleCollection GetCodeRules()
        {
            if (mCodeRules == null)
            {
                // Code rules are read once; later calls return the cached collection, even if the
                // underlying rules change.
                mCodeRules = new CodeRuleAccess(GetLoginData(), Transaction).GetCodeRules();
            }
            return mCodeRules;
        }       

        /// <summary>
        /// 取核算指标间优先级关系
        /// </summary>
        public CaliberOrder GetCaliberOrder()
        {
            if (mCaliberOrder == null)
            {
                mCaliberOrder = new CaliberOrder(GetLoginData(), Transaction);
            }
            return mCaliberOrder;
        }

        public RuleGenerator GetRuleGenerator()
        {
            if (mRuleGenerator == null)
            {
                mRuleGenerator = new RuleGenerator(GetLoginData(), Transaction);
            }
            return mRuleGenerator;
        }

        private Hashtable GetSourceCaliberOrder()
        {
            // The table is created on first use, so callers never index a null table.
            if (mSourceCaliberOrder == null)
            {
                mSourceCaliberOrder = new Hashtable();
            }

            return mSourceCaliberOrder;
        }     

        /// <summary>
        /// 按源科目上核算指标优先级关系
        /// </summary>
        public void AddSourceCaliberOrder(string itemCode, string targetGroupCode, string caliberKey1, string caliberKey2, string caliberKey3)
        {
            string itemTargetGroup = GetItemTargetGroup(itemCode, targetGroupCode);

            // Only the first registration for a key is stored. Later calls for the same item and
            // target group are ignored, even if their caliber keys differ.
            if (!GetSourceCaliberOrder().Contains(itemTargetGroup))
            {
                ArrayList list = new ArrayList(3);

                // Empty keys are skipped, so positions shift: keys ("A", "", "C") give ["A", "C"].
                // A null key is not equal to "" and is added.
                if (caliberKey1 != "") list.Add(caliberKey1);
                if (caliberKey2 != "") list.Add(caliberKey2);
                if (caliberKey3 != "") list.Add(caliberKey3);

                GetSourceCaliberOrder().Add(itemTargetGroup, list);
            }

        }

        public ArrayList GetSourceCaliberList(string itemCode, string targetGroupCode)
        {
            // Returns null for a key that was never registered, because the Hashtable indexer
            // yields null on a miss.
            return (ArrayList)GetSourceCaliberOrder()[GetItemTargetGroup(itemCode, targetGroupCode)];
        }
       

        /// <summary>
        /// 从得到的预算数据中取出多个科目类型的源数据表
        /// datatable中列名为标准列名
        /// 如取值函数
        /// 查询源数据返回
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public ArrayList GetItemTargetGroupList(DataTable dt)
        {
            // Duplicates are found with IndexOf, so each key appears once, in the order of its
            // first row.
            ArrayList ilist = new ArrayList();
            string key;

            foreach (DataRow dr in dt.Rows)
            {
                key = GetItemTargetGroup(dr["cItemCode"].ToString(), BudgetTarget.GetTargetGroupCode(dr["cTargetCode"].ToString()));

                if (ilist.IndexOf(key) == -1)
                {
                    ilist.Add(key);
                }
            }

            return ilist;
        }

        /// <summary>
        /// 从待调剂的科目类型数据中取出多个科目类型(如果一个科目的源科目在单据里面有)
        /// 用于指标调剂时使用
        /// </summary>
        /// <param name="objs"></param>
        /// <returns></returns>
        public ArrayList GetItemTargetGroupList(RegulatebillsCollection objs)
        {
            ArrayList ilist = new ArrayList();
            string key;

            // Applies the same dedup over regulate bills, using each bill's ItemCode and the
            // target group from its TargetCode.
            foreach (Regulatebills obj in objs)
            {
                key = GetItemTargetGroup(obj.ItemCode, BudgetTarget.GetTargetGroupCode(obj.TargetCode));

                if (ilist.IndexOf(key) == -1)
                {
                    ilist.Add(key);
                }
            }

            return ilist;
        }


        /// <summary>
        /// 先进先出
        /// 从得到的预算数据中取出多个科目类型的源数据表
        /// datatable中列名为标准列名
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="caliber1querystring"></param>
        /// <param name="caliber2querystring"></param>
        /// <param name="caliber3querystring"></param>
        /// <returns></returns>
        public ArrayList GetItemTargetGroupList(DataTable dt, ref StringBuilder caliber1querystring, ref StringBuilder caliber2querystring, ref StringBuilder caliber3querystring)
        {
            // The builders passed in are appended to, not cleared, and only the last character is
            // trimmed at the end.
            ArrayList ilist = new ArrayList();
            string key, querystr1, querystr2, querystr3;

            foreach (DataRow dr in dt.Rows)
            {
                key = GetItemTargetGroup(dr["cItemCode"].ToString(), BudgetTarget.GetTargetGroupCode(dr["cTargetCode"].ToString()));

                if (ilist.IndexOf(key) == -1)
                {
                    ilist.Add(key);
                }

                // 得到核算指标查询字符串
                if (DataTypeConvert.ConvertToString(dr["cCaliberKey1"]) != "")
                {
                    // A code is added only when its caliber key column is non-empty. It passes
                    // through ReplaceSqlWildcard, is wrapped in quotes and followed by a comma;
                    // codes 01 and 02 end as "'01','02'".
                    querystr1 = "'" + SqlFunction.ReplaceSqlWildcard(DataTypeConvert.ConvertToString(dr["cCaliberCode1"])) + "',";

                    // Searching for the whole quoted token prevents duplicates without false hits:
                    // "'01'," is not found inside "'101',".
                    if (caliber1querystring.ToString().IndexOf(querystr1) == -1)
                    {
                        caliber1querystring.Append(querystr1);
                    }
                }

                if (DataTypeConvert.ConvertToString(dr["cCaliberKey2"]) != "")
                {
                    querystr2 = "'" + SqlFunction.ReplaceSqlWildcard(DataTypeConvert.ConvertToString(dr["cCaliberCode2"])) + "',";

                    if (caliber2querystring.ToString().IndexOf(querystr2) == -1)
                    {
                        caliber2querystring.Append(querystr2);
                    }
                }                 

                if (DataTypeConvert.ConvertToString(dr["cCaliberKey3"]) != "")
                {
                    querystr3 = "'" + SqlFunction.ReplaceSqlWildcard(DataTypeConvert.ConvertToString(dr["cCaliberCode3"])) + "',";

                    if (caliber3querystring.ToString().IndexOf(querystr3) == -1)
                    {
                        caliber3querystring.Append(querystr3);
                    }
                }                 
            }

            // Removes the trailing comma; a builder that is still empty is left alone.
            if (caliber1querystring.Length > 0) caliber1querystring.Remove(caliber1querystring.Length - 1, 1);
            if (caliber2querystring.Length > 0) caliber2querystring.Remove(caliber2querystring.Length - 1, 1);
            if (caliber3querystring.Length > 0) caliber3querystring.Remove(caliber3querystring.Length - 1, 1);

            return ilist;
        }      

        /// <summary>
        /// For example, ("1001", "T1") gives "1001#T1".
        /// </summary>
        public static string GetItemTargetGroup(string itemCode, string targetGroupCode)
        {
            return itemCode + "#" + targetGroupCode;
        }

        /// <summary>
        /// Reverses GetItemTargetGroup. A key without '#' makes array[1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static void SplitItemTargetGroup(string key, out string itemCode, out string targetGroupCode)
        {
            string[] array = key.Split('#');
            itemCode = array[0];
            targetGroupCode = array[1];
        }
        
        /// <summary>
        /// For example, ("1001", "T1", "O1", "V1") gives "1001#T1#O1#V1".
        /// </summary>
        public static string GetItemTargetGroupOrganVersion(string itemCode, string targetGroupCode, string organCode, string versionCode)
        {
            return itemCode + "#" + targetGroupCode + "#" + organCode + "#" + versionCode;
        }

        /// <summary>
        /// Reads the four parts back in the order GetItemTargetGroupOrganVersion wrote them; a key
        /// with fewer than three '#' throws IndexOutOfRangeException.
        /// </summary>
        public static void SplitItemTargetGroupOrganVersion(string key, out string itemCode, out string targetGroupCode, out string organCode, out string versionCode)
        {
            string[] array = key.Split('#');
            itemCode = array[0];
            targetGroupCode = array[1];
            organCode = array[2];
            versionCode = array[3];
        }

        /// <summary>
        /// Same scheme with the form code first, for example "F1#O1#V1".
        /// </summary>
        public static string GetFormCodeOrganVersionKey(string formCode, string organCode, string versionCode)
        {
            return formCode + "#" + organCode + "#" + versionCode;
        }

        /// <summary>
        /// Expects exactly the three-part layout from GetFormCodeOrganVersionKey; a key with fewer
        /// parts throws IndexOutOfRangeException.
        /// </summary>
        public static void SplitFormCodeOrganVersionKey(string key, out string formCode, out string organCode, out string versionCode)
        {
            string[] array = key.Split('#');
            formCode = array[0];
            organCode = array[1];
            versionCode = array[2];
        }
    }
}
