/*
 * Keeps a plan's view permissions as a 5 by 5 grid of small integers and persists the grid as one
 * hr_pf_ReadPower row keyed by ObjectGUID. The add and get methods write or read one cell, with an
 * AttendeeType as the first index and a ReadPowerType as the second. Saving packs each grid column
 * into a bit mask and inserts or updates the row. Loading clears the grid and unpacks the stored
 * masks, so a save followed by a load returns the same 0, 1 and 2 values. Removal deletes rows by
 * a key passed in.
 */
using System;
using ADODB ;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// PLAN查看权限设置类
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ViewPolicyControler:BaseBL
	{		
		public const string sMainTableCode="hr_pf_ReadPower";
		public const string sMainTablePK="PK_hr_pf_ReadPower";

		//人员的当前角色，假设最大数不超过5个,本人、绩效主管、下属、下属的下属...
		public const int nRoles=5;

		//权限类型数，假设最大数不超过5,允许查看、查看本人的、查看明细
		public const int nAuths=5;

		/// <summary>
		/// Per the markers in SaveViewPolicySetting, a cell holds 0 for not allowed, 1 for allowed
		/// and 2 for allowed only on one's own data; any other value is not stored.
		/// </summary>
		private int[,] _ViewPolicies;

		public ViewPolicyControler(GuidEX PerformancePlanID) : this()
		{
			// ObjectGUID is the key that Save and Load use to match fk_PK_hr_pf_ReadSchema.
			ObjectGUID=PerformancePlanID;
		}

		public ViewPolicyControler()
		{
			_ViewPolicies=new int[nRoles,nAuths];
		}

		/// <summary>
		/// 设置可查看的权限
		/// </summary>
		public BoolEx  AddCanViewPolicy(AttendeeType ActorA,ReadPowerType ActorB,int iPower)
		{
			int iRole=0;
			int iAuth=0;

			switch (ActorA)
			{
				case AttendeeType.IndirectSuperior:
					iRole=0;
					break;
				case AttendeeType.DirectnessSuperior:
					iRole=1;
					break;
				case AttendeeType.Fellow:
					iRole=2;
					break;
				case AttendeeType.Self:
					iRole=3;
					break;
				case AttendeeType.Underling:
					iRole=4;
					break;
				default:
					iRole=6;
					break;
			}

			switch (ActorB)
			{
				case ReadPowerType.IndirectSuperior:
					iAuth=0;
					break;
				case ReadPowerType.DirectnessSuperior:
					iAuth=1;
					break;
				case ReadPowerType.Fellow:
					iAuth=2;
					break;
				case ReadPowerType.Self:
					iAuth=3;
					break;
				case ReadPowerType.Underling:
					iAuth=4;
					break;
				default:
					iAuth=5;
					break;
			}

			_ViewPolicies[iRole,iAuth] = iPower ;
			return new BoolEx(true) ; 
		}

		/// <summary>
		/// 获取已设置的查看权限
		/// </summary>
		public LongEx  GetExistsViewPolicy(AttendeeType ActorA,ReadPowerType ActorB)
		{
			int iRole=0;
			int iAuth=0;

			// Unlike AddCanViewPolicy, this switch has no Underling case. Underling and any
			// unlisted value fall to row 4, the same row AddCanViewPolicy uses for Underling.
			switch (ActorA)
			{
				case AttendeeType.IndirectSuperior:
					iRole=0;
					break;
				case AttendeeType.DirectnessSuperior:
					iRole=1;
					break;
				case AttendeeType.Fellow:
					iRole=2;
					break;
				case AttendeeType.Self:
					iRole=3;
					break;
				default:
					iRole=4;
					break;
			}

			switch (ActorB)
			{
				case ReadPowerType.IndirectSuperior:
					iAuth=0;
					break;
				case ReadPowerType.DirectnessSuperior:
					iAuth=1;
					break;
				case ReadPowerType.Fellow:
					iAuth=2;
					break;
				case ReadPowerType.Self:
					iAuth=3;
					break;
				case ReadPowerType.Underling:
					iAuth=4;
					break;
				default:
					iAuth=5;
					break;
			}

			return new LongEx(_ViewPolicies[iRole,iAuth]);
		}

		/// <summary>
		/// 保存PLAN的查看权限设置信息
		/// </summary>
		/// <returns></returns>
		public ResultInfo SaveViewPolicySetting()
		{
			ResultInfo rsInfo=new ResultInfo();
			PersistBroker sqlHelper=new PersistBroker();
			
			string strSql="";
			
			try
			{
				
				string strFieldName="blastflag,";
				string strSqlvalue="'1'"+",";
				string strSqlvaluecon="";

				int iCurRole=0;
				int iCurAuth=0;
				int iCurValue=0;
				string strColumn="";

				// The outer loop walks the second index and picks the column name; the inner loop
				// walks the first index and picks the bit. Both lengths are 5.
				for (iCurRole=0;iCurRole<_ViewPolicies.GetLongLength(1);iCurRole++)
				{
					iCurValue=0;
					for (iCurAuth=0;iCurAuth<_ViewPolicies.GetLongLength(0);iCurAuth++)
					{
						
						if(_ViewPolicies[iCurAuth,iCurRole]==0)	//不允许
						{
							iCurValue=0+iCurValue;

						}
							//允许
						else if(_ViewPolicies[iCurAuth,iCurRole]==1)	
						{
							// Allowed sets bit iCurAuth (0 to 4) and own-data-only sets bit
							// iCurAuth+6 (6 to 10). For example, cells [0,3]=1 and [2,3]=2 give 1
							// + 256 = 257 for iSelfPower.
							iCurValue=((1)<<(iCurAuth))+iCurValue;
						}
							//允许只看自己的
						else if(_ViewPolicies[iCurAuth,iCurRole]==2)	
						{
							iCurValue=((1)<<(iCurAuth+6))+iCurValue;
						}
					}

					// Indexes 0 to 3 choose the first four named columns and 4 falls to
					// iJuniorPower, matching the column order that LoadViewPolicySetting selects.
					switch (iCurRole) 
					{
						case 3: 
							strColumn="iSelfPower";
							break;
						case 2: 
							strColumn="iHomopolarityPower" ; 
							break;
						case 1: 
							strColumn="iSuperiorPower";
							break;
						case 0: 
							strColumn="iIndirectSuperiorPwoer";
							break;
						default:
							strColumn="iJuniorPower";
							break;
					}

					strFieldName+=strColumn+",";
					strSqlvalue+="'"+iCurValue.ToString()+"',";

					strSqlvaluecon+=strColumn+"='"+iCurValue.ToString()+"',";
				}

				// Drops the trailing comma left after the last assignment.
				strSqlvaluecon=strSqlvaluecon.Substring(0,strSqlvaluecon.Length-1);
			
				// When no row exists for ObjectGUID, inserts one with blastflag '1' and the five
				// masks; otherwise updates only the five masks.
				strSql="if not exists(select 1 from hr_pf_ReadPower where fk_PK_hr_pf_ReadSchema='"+ObjectGUID.Value+"')"
					+" begin insert hr_pf_ReadPower("+strFieldName+"fk_PK_hr_pf_ReadSchema)values("
					+strSqlvalue+"'"+ObjectGUID.Value+"')"
					+" end "
					+" else begin update hr_pf_ReadPower set "
					+strSqlvaluecon+"where fk_PK_hr_pf_ReadSchema='"+ObjectGUID.Value+"'"
					+" end";

				rsInfo = sqlHelper.ExecNoData(strSql);

			}
			catch (Exception e)
			{
                rsInfo.ISSuccess = false;
                rsInfo.ErrorMessage = e.Message;
			}

			return rsInfo;
		}

		/// <summary>
		/// 装载PLAN的查看权限设置信息
		/// </summary>
		/// <returns></returns>
		public ResultInfo LoadViewPolicySetting()
		{
            ResultInfo rsInfo=new ResultInfo();
			PersistBroker sqlHelper=new PersistBroker();
			
			RecordsetClass rst=null;
			string strSql="";
			
			// The grid is cleared first, so when no row exists the load still succeeds and leaves
			// every cell 0.
			_ViewPolicies=new int[nRoles,nAuths];
			
			strSql="select iIndirectSuperiorPwoer,iSuperiorPower,iHomopolarityPower,iSelfPower,"
				+"iJuniorPower,PK_hr_pf_ReadPower "
				+"from "+sMainTableCode+" where fk_PK_hr_pf_ReadSchema = '"+ObjectGUID.Value+"'";

			try
			{
				rst=sqlHelper.Query(strSql);
				if (rst!=null)
				{
					if(!rst.EOF)
					{
						for(int iRole=0;iRole<_ViewPolicies.GetLongLength(1);iRole++)
						{
							for(int iAuth=0;iAuth<_ViewPolicies.GetLongLength(0);iAuth++)
							{
								// The allowed bit is tested before the own-data bit, so a cell
								// with both bits set becomes 1. For example, 257 in field 3
								// restores [0,3]=1 and [2,3]=2.
								if((Convert.ToInt32(rst.Fields[iRole].Value)&((1)<<(iAuth)))==((1)<<(iAuth)))
								{	
									_ViewPolicies[iAuth,iRole]=1;	
								}
								else if((Convert.ToInt32(rst.Fields[iRole].Value)&((1)<<(iAuth+6)))==((1)<<(iAuth+6)))
								{
									_ViewPolicies[iAuth,iRole]=2;
								}
								else
								{
									_ViewPolicies[iAuth,iRole]=0;
								}
							}	//end for iAuth

						}	//end for iRole

					}
					rst.Close() ; 
					rsInfo.ISSuccess = true;
				}
				else
				{
					rsInfo.ISSuccess = false;
					rsInfo.ErrorMessage = "访问数据库错误" ; 
				}
			}
			catch ( Exception e) 
			{
                rsInfo.ISSuccess = false;
                rsInfo.ErrorMessage = e.Message;
			}

			return rsInfo;
		}

		/// <summary>
		/// 删除指定PLAN的查看权限设置信息
		/// </summary>
		/// <param name="PlanPK">记分表主键</param>
		/// <returns></returns>
		public ResultInfo  RemoveViewPolicySetting(GuidEX PlanPK)
		{
			ResultInfo rsInfo=new ResultInfo();
			PersistBroker sqlHelper=new PersistBroker();

			// Deletes the rows for the passed key, not for ObjectGUID.
			string strSql="delete "+sMainTableCode+" where fk_PK_hr_pf_ReadSchema='"+PlanPK.Value+"'";
			rsInfo = sqlHelper.ExecNoData(strSql)  ;
			return rsInfo;
		}	
	}
}
