/*
 * Runs manufacturing-order queries through the base class's _Fill, loading results into a
 * "QueryResult" table of the caller's DataSet. Each query's SQL is looked up by module "MO", class
 * "SQLCMomQuery" and a method-name string. The list query binds the MoClass parts, every
 * QueryList_aps key and the user and department values from _AddDataAuthControlParams. The two
 * detail queries bind only a detail row id. Each method returns _Fill's result unchanged.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;
using WELNOREN = SelsaRo.U8.WELNOREN;

namespace SelsaRo.U8.MO.DAC
{

	public class DACMomQuery : DACObject
	{
		public int GetMO03005ListData( DataSet ds, Hashtable args )
		{   
            int ret = 0;
            Hashtable controlParams = null;
            // Starts from null, so the table is whatever _AddDataAuthControlParams returns; if
            // that is null, both filter strings stay empty.
            controlParams = _AddDataAuthControlParams(controlParams);

            string userParam = string.Empty;
            string deptParam = string.Empty;
            if ( controlParams != null )
            {
                // Convert.ToString turns a missing key, which the Hashtable indexer returns as
                // null, into an empty string instead of throwing.
                userParam = Convert.ToString(controlParams["User"]);
                deptParam = Convert.ToString(controlParams["Department"]);
            }

			ExecuteParameters   parms = new ExecuteParameters();
            // args must hold a boxed int under "MoClass"; if the entry is missing, the unboxing
            // cast throws. Only the first three elements of the parsed array are bound.
            int[] moClass = InternalUtils.ParseMoClass((int)args["MoClass"]);
            parms.Add("@MoClass1", moClass[0]);
            parms.Add("@MoClass2", moClass[1]);
            parms.Add("@MoClass3", moClass[2]);

            // Every name is bound as "@" plus the name even when args lacks that key, in which
            // case the value is null, so the SQL always receives the full parameter set.
            foreach (string itemRef in QueryList_aps)
            {
                parms.Add("@" + itemRef, args[itemRef]);
            }
            // The SQL text must use these exact names, @v_str1 and @v_str2, for the user and
            // department strings.
            parms.Add("@v_str1", userParam);
            parms.Add("@v_str2", deptParam);
            //扩展参数数据权限控制

            ret = _Fill(ds,
                "QueryResult",
                "MO",
                "SQLCMomQuery",
                "GetMO03005ListData",
                    EnumSqlFunctionType.AUTOSELECT,
				parms) ;

            return ret;
        }
		 // 获取MO03005ListData查询主子表内容
		public int GetMO03005MoAllocatesData( DataSet ds,int moDId )
		{   
            int ret = 0;
			ExecuteParameters   parms = new ExecuteParameters();
            parms.Add("@MoDId", moDId);
            // The statement is chosen by the literal "GetMO03005MoAllocatesData", not by this
            // method's name, and runs as DQLSingleRow rather than the AUTOSELECT used by the list
            // query.
            ret = _Fill(ds,
                "QueryResult",
                "MO",
                "SQLCMomQuery",
                "GetMO03005MoAllocatesData",
                    EnumSqlFunctionType.DQLSingleRow,
				parms) ;

            return ret;
        }
        // 获取MO03005ListData查询主子表内容
        public int GetMO03005MoRoutingsData(DataSet ds, int moDId)
        {
            int ret = 0;
            ExecuteParameters parms = new ExecuteParameters();
            parms.Add("@MoDId", moDId);
            ret = _Fill(ds,
                "QueryResult",
                "MO",
                "SQLCMomQuery",
                "GetMO03005MoRoutingsData",
                    EnumSqlFunctionType.DQLSingleRow,
                parms);

            return ret;
        }
		/// <summary>
		/// Each entry is both the args key and the SQL parameter name, so adding an entry here adds
		/// a parameter that every list query will send.
		/// </summary>
		public static readonly string[] QueryList_aps = new string[]{ 
                                                                           "IsClose"
                                                                           , "SMoCode"
                                                                           , "EMoCode"
                                                                           , "SInvCode"
                                                                           , "EInvCode"
                                                                           , "SDeptCode"
                                                                           , "EDeptCode"
                                                                           , "SStartDate"
                                                                           , "EStartDate"
                                                                           , "SDueDate"
                                                                           , "EDueDate"
                                                                           , "SProLine"
                                                                           , "EProLine"
                                                                           , "SSoCode"
                                                                           , "ESoCode"
                                                                           , "SExCode"
                                                                           , "EExCode"
                                                                           , "SMoTypeCode"
                                                                           , "EMoTypeCode"
                                                                           , "SReasonCode"
                                                                           , "EReasonCode" };
    }
	
}
