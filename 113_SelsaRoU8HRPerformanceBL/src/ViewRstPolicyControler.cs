/*
 * Does for hr_pf_RstPower what ViewPolicyControler does for hr_pf_ReadPower, but with a 6 by 3
 * grid: six AttendeeType rows and three ReadPowerType columns. Saving packs each column into a
 * mask whose bits 0 to 5 are the rows, and writes it to iGatherGradePower, iDetailPower or
 * iInterViewPower. Loading clears the grid and unpacks those three masks. Only cells equal to 1
 * set a bit, so any other value reads back as 0.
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
	public class ViewRstPolicyControler:BaseBL
	{		
		public const string sMainTableCode="hr_pf_RstPower";
		public const string sMainTablePK="PK_hr_pf_RstPower";

		//人员的当前角色，假设最大数不超过6个,本人、绩效主管、下属、下属的下属...
		public const int nRoles=6;

		//权限类型数，假设最大数不超过3,允许查看、查看本人的、查看明细
		public const int nAuths=3;

		/// <summary>
		/// The grid is indexed as [attendee row 0 to 5, read-power column 0 to 2]; 1 means allowed
		/// and 0 means not allowed.
		/// </summary>
		private int[,] _ViewPolicies;


		public ViewRstPolicyControler(GuidEX  SchemaID) : this()
		{
			ObjectGUID=SchemaID;
		}

		public ViewRstPolicyControler()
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

			// Every AttendeeType, including any unlisted value, maps to a valid row; unlisted
			// values share row 5.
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
					iRole=5;
					break;
			}

			// Only GatherGrade and GradeDetail have their own columns; every other ReadPowerType
			// shares column 2.
			switch (ActorB)
			{
				case ReadPowerType.GatherGrade:
					iAuth=0;
					break;
				case ReadPowerType.GradeDetail:
					iAuth=1;
					break;
				default:
					iAuth=2;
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

			// This mapping matches AddCanViewPolicy exactly, so a get returns what the matching
			// add stored.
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
					iRole=5;
					break;
			}

			switch (ActorB)
			{
				case ReadPowerType.GatherGrade:
					iAuth=0;
					break;
				case ReadPowerType.GradeDetail:
					iAuth=1;
					break;
				default:
					iAuth=2;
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

				// Because the grid is not square, the outer loop runs over the 3 columns and the
				// inner loop over the 6 rows, indexing the grid as [row, column].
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
							// Each allowed row sets its own bit. For example, rows 1 and 3 allowed
							// in column 0 give 2 + 8 = 10 for iGatherGradePower. A 2 or any other
							// nonzero value adds nothing.
							iCurValue=((1)<<(iCurAuth))+iCurValue;
						}
					}

					// Columns 0 and 1 get their own names and column 2 falls to iInterViewPower,
					// the same order in which the load query selects them.
					switch (iCurRole) 
					{
						case 0: 
							strColumn="iGatherGradePower";
							break;
						case 1: 
							strColumn="iDetailPower";
							break;
						default:
							strColumn="iInterViewPower" ; 
							break;
					}

					strFieldName+=strColumn+",";
					strSqlvalue+="'"+iCurValue.ToString()+"',";

					strSqlvaluecon+=strColumn+"='"+iCurValue.ToString()+"',";
				}

				strSqlvaluecon=strSqlvaluecon.Substring(0,strSqlvaluecon.Length-1);
			
				// When no row exists for ObjectGUID, inserts one with blastflag '1'; otherwise
				// updates the three masks.
				strSql="if not exists(select 1 from hr_pf_RstPower where fk_PK_hr_pf_ReadSchema='"+ObjectGUID.Value+"')"
					+" begin insert hr_pf_RstPower("+strFieldName+"fk_PK_hr_pf_ReadSchema)values("
					+strSqlvalue+"'"+ObjectGUID.Value+"')"
					+" end "
					+" else begin update hr_pf_RstPower set "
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
            ResultInfo rsInfo=new ResultInfo() ;
			PersistBroker sqlHelper=new PersistBroker(); 
			
			RecordsetClass rst=null;
			string strSql="";
			
			// The grid is cleared first, so a missing row loads as all zeros and still reports
			// success.
			_ViewPolicies=new int[nRoles,nAuths];
			
			strSql="select iGatherGradePower,iDetailPower,iInterViewPower,"
				+"PK_hr_pf_RstPower "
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
								// Fields 0 to 2 are the three masks in select order, and the key
								// in the fourth field is never read. For example, 10 in field 0
								// restores [1,0] and [3,0] as 1.
								if((Convert.ToInt32(rst.Fields[iRole].Value)&((1)<<(iAuth)))==((1)<<(iAuth)))
								{	
									_ViewPolicies[iAuth,iRole]=1;	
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
                    // A null recordset is reported as failure, and the grid stays cleared.
                    rsInfo.ErrorMessage = "访问数据库错误" ; 
                }
			}
			catch (Exception e)
			{
                rsInfo.ISSuccess = false;
                rsInfo.ErrorMessage = e.Message;
			}

			return rsInfo;
		}

		/// <summary>
		/// 删除指定PLAN的查看权限设置信息
		/// </summary>
		/// <param name="SchemaPK">计划书主键</param>
		/// <returns></returns>
		public ResultInfo  RemoveViewPolicySetting(GuidEX SchemaPK)
		{
			ResultInfo rsInfo=new ResultInfo();
			PersistBroker sqlHelper=new PersistBroker();

			// Deletes the rows for the passed SchemaPK, not for ObjectGUID.
			string strSql="delete "+sMainTableCode+" where fk_PK_hr_pf_ReadSchema='"+SchemaPK.Value+"'";
			rsInfo = sqlHelper.ExecNoData(strSql);
			return rsInfo;
		}	
		
	}

}
