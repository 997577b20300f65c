/*
 * Serves group regulate bills to callers: the list and single-bill reads pull data through
 * GroupRegulateAccess and then pass it through RegulatebillRules.ReBuild, while generation and
 * batch deletion go through a GroupRegulateRules object created on first use and reused for the
 * rest of the facade's life. The two write operations do not throw for a problem with one version
 * or one bill. They collect one line per failed item and return the joined text, so an empty
 * string means every item went through.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Facade
{
    public class GroupRegulateFacade:FacadeBase
    {
        /// <summary>
        /// Filled lazily by GetRules and then kept, so every call on one facade instance shares the
        /// same rules object, including each pass of the loop in GenerateGroupRegulate.
        /// </summary>
        private GroupRegulateRules mRules=null;

        public GroupRegulateFacade(LoginData objLogin):base(objLogin){}

        private GroupRegulateRules GetRules()
        {
            if(mRules==null)
            {
                mRules=new GroupRegulateRules(GetLoginData());
            }
            return mRules;
        }
        /// <summary>
		/// 取得全部单据(主管单据、草稿单据、联审单据)
		/// </summary>
		/// <returns></returns>
		public RegulatebillCollection GetAllGroupRegulatebill()
		{
			RegulatebillCollection objs=new RegulatebillCollection();
			// The access object is disposed as soon as the collection is read; ReBuild then runs
			// on the returned collection with a separate RegulatebillRules built from the same
			// login.
			using(GroupRegulateAccess access=new GroupRegulateAccess(GetLoginData()))
			{
				objs=access.GetGroupRegulatebillCollection();
			}
			RegulatebillRules rules=new RegulatebillRules(GetLoginData());
			objs=rules.ReBuild(objs);
			return objs;

		}
        /// <summary>
        /// Performs the same read and ReBuild as GetAllGroupRegulatebill, but returns the result as
        /// the collection's XML text instead of the object.
        /// </summary>
        public string GetAllGroupRegulatebillForExchange()
        {
            RegulatebillCollection objs = new RegulatebillCollection();
            using (GroupRegulateAccess access = new GroupRegulateAccess(GetLoginData()))
            {
                objs = access.GetGroupRegulatebillCollection();
            }
            RegulatebillRules rules = new RegulatebillRules(GetLoginData());
            objs = rules.ReBuild(objs);
            return objs.GetXml();

        }
        /// <summary>
		/// 通过单据代码取得单据及单据明细数据
		/// </summary>
		/// <returns></returns>
		public Regulatebill GetGroupRegulatebillAndBillsByBillCode(string billCode)
		{
			Regulatebill obj = new Regulatebill();
			using(GroupRegulateAccess access=new GroupRegulateAccess(GetLoginData()))
			{
				obj = access.GetGroupRegulateBillAndBills(billCode);
			}
			// Fills the display names from the bill's type and state codes through BGEnum before
			// the detail lines are rebuilt.
			obj.TypeName=BGEnum.GetRegulateTypeName(obj.Type);
			obj.StateName=BGEnum.GetRegulateStateName(obj.State);
			RegulatebillRules rules = new RegulatebillRules(GetLoginData());
			// Unlike the list methods, this rules object has its authorization control set to
			// AuthType.None, and it must be set before ReBuild runs on the bill's detail lines.
			rules.AuthControlType=AuthType.None;
			obj.Bills=rules.ReBuild(obj.Bills);
			return obj;
		}
        
        /// <summary>
		/// 生成集团调整单
		/// </summary>
		/// <returns></returns>
		public string GenerateGroupRegulate()
		{
			DataSet ds = new DataSet();
			using(VersionAccess access = new VersionAccess(GetLoginData()))
			{
				ds = access.GetDownVersionData();
			}
			// Only the first table is read, and the first column of each row is taken as a version
			// code.
			DataTable dt = ds.Tables[0];
			string versionCode = "";
            string lblnogeneratestr = "";
            for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					versionCode = SELSARO.U8.Budget.SystemFramework.Utility.DataTypeConvert.ConvertToString(dt.Rows[i][0]);
					bool b;
					// A false result is recorded as a "no regulate data" message for that version
					// rather than treated as an error.
					b = GetRules().GenerateGroupRegulate(versionCode);
					if (!b)
					{
						string errorinfo = versionCode + "版本没有生成集团调整单，因为没有调整数据！";
                        lblnogeneratestr = lblnogeneratestr + errorinfo + "\n";
					}
				}
				catch(Exception ex)
				{
					// An exception for one version becomes a message line and the loop continues,
					// so later versions are still generated.
					string errorinfo = versionCode + "版本生成集团调整单时发生错误，错误信息为："+ex.Message+"。";
                    lblnogeneratestr = lblnogeneratestr + errorinfo + "\n";
				}
			}
            // Returns an empty string when every version produced a bill; otherwise one
            // newline-terminated line per skipped or failed version, so two versions without data
            // give two lines.
            return lblnogeneratestr;
		}
        /// <summary>
        /// Input is a list of entries separated by '&amp;', each holding a bill code and a stamp
        /// separated by an apostrophe; for example "B01'S1&amp;B02'S2" deletes B01 with stamp S1
        /// and then B02 with stamp S2.
        /// </summary>
        public string BatchDeleteGroupBill(string billCodeAndStamp)
        {
            try
            {
                string[] stringBillsCode = billCodeAndStamp.Split("&".ToCharArray());
                string lblnodel = "";
                for (int i = 0; i < stringBillsCode.Length; i++)
                {
                    string billcode = stringBillsCode[i].Split("'".ToCharArray())[0];
                    // An entry without an apostrophe (an empty input included) fails here, outside
                    // the inner try, so the outer catch returns "Err:" plus the message and drops
                    // messages already collected; deletions already made for earlier entries are
                    // not undone here.
                    string stamp = stringBillsCode[i].Split("'".ToCharArray())[1];
                    try
                    {
                        this.GetRules().DeleteGroupRegulateByBillCodeAndStamp(billcode, stamp);

                    }
                    catch (Exception ex)
                    {
                        // A failed delete is reported for that bill and the loop moves on to the
                        // next entry.
                        string errorinfo = billcode + "单据没有删除成功，错误信息为：" + ex.Message + "。";
                        lblnodel = lblnodel + errorinfo + "\n";
                    }
                }
                return lblnodel;
            }
            catch (Exception ex)
            {
                return "Err:" + ex.Message;
            }
        }

    }

}
