/*
 * Works out what one user may see and do on one performance table, and returns the answer as
 * collections of access items. The constructor reads the plan status, the user's relation roles as
 * a bit set, and whether the table rates departments or people. Callers then use GetPopedomInfo or
 * the list builders. GetPopedomInfo looks up a static rule matrix per status bit through
 * GetPopedomValue and expands relation rights with GetCanAccessUserDataList. Every query is built
 * as text, with values passed through SqlValue and role bits turned into database codes by
 * GetDBRoleTypeList.
 */
using System;
using System.Collections;
using ADODB;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
	/// <summary>
	/// PopedomToken 包含业务单元可以处理权限
	/// </summary>
	public class PopedomToken
	{
		#region 互斥资源存储定义
		/// <summary>
		/// Shared by all instances and built once, by the first constructor that finds it null. The
		/// indices are [group, module, function, status bit]: group 0 applies when the user is
		/// principal, group 1 when the user has any other relation role.
		/// </summary>
		private static PopedomValue [,,,] _popedomMatrix;//四维权限矩阵

		private int RolePopdom ;
		
		/// <summary>
		/// Role bit set from GetOwnerRole. Bit 1 means principal (owner). Each relation row read
		/// from the database adds the bit of its role, so roletype 5 gives bit 16.
		/// </summary>
		int Roles;
        /// <summary>
        /// Set by the constructor. True makes the list builders read department codes (cdepcode)
        /// instead of person IDs (rperson).
        /// </summary>
        bool ISDepartmentPerformance;
		/// <summary>
		/// 定义互斥资源
		/// </summary>
		private PopedomValue[,,,] InitPopedomMatrix()
		{
			PopedomValue[,,,] _popedomdata;
			// Sizes fix the valid ranges used by GetPopedomValue: 2 groups, modules 0–3, functions
			// 0–4, status bits 0–5.
			_popedomdata = new PopedomValue[2,4,5,6];

			// Every cell starts as No, so only the cells set below grant anything.
			for (int i=0;i<2;i++)
			{
				for (int j=0;j<4;j++)
				{
					for (int k=0;k<5;k++)
					{
						for (int l=0;l<6;l++)
						{
							_popedomdata[i,j,k,l]=PopedomValue.No; // 编辑存储矩阵
						}
					}
				}
			}
			//end for


			//结果页面
			_popedomdata[0,0,0,(int)(Math.Log(2,2))]=PopedomValue.Yes;
			// The last index is the status bit number taken from a truncated base-2 log. For
			// example, Math.Log(2,2) and Math.Log(3,2) both give 1, meaning status 2, while
			// Math.Log(4,2), Math.Log(5,2) and Math.Log(6,2) all give 2, meaning status 4.
			_popedomdata[0,0,1,(int)(Math.Log(2,2))]=PopedomValue.Yes;
			_popedomdata[0,0,2,(int)(Math.Log(2,2))]=PopedomValue.Yes;
			_popedomdata[0,0,3,(int)(Math.Log(2,2))]=PopedomValue.Yes;
			_popedomdata[0,0,4,(int)(Math.Log(2,2))]=PopedomValue.Yes;
			//添加

			_popedomdata[0,0,1,(int)(Math.Log(3,2))]=PopedomValue.Yes;
			
			_popedomdata[0,0,4,(int)(Math.Log(3,2))]=PopedomValue.Yes;
			
			//分析查询
			_popedomdata[0,0,4,(int)(Math.Log(5,2))]=PopedomValue.Yes;
			//删除
			_popedomdata[0,0,4,(int)(Math.Log(6,2))]=PopedomValue.Yes;
			//反馈
			
			_popedomdata[0,0,4,(int)(Math.Log(4,2))]=PopedomValue.Yes;
			
			
			// Principal rights for module 2 at status bit 2, that is status 4.
			_popedomdata[0,2,3,(int)(Math.Log(4,2))]=PopedomValue.Yes;
			
			_popedomdata[0,2,4,(int)(Math.Log(3,2))]=PopedomValue.Yes;
			_popedomdata[0,2,4,(int)(Math.Log(5,2))]=PopedomValue.Yes;
			_popedomdata[0,2,4,(int)(Math.Log(4,2))]=PopedomValue.Yes;

			
			// Module 3 grants the principal rights only at status bit 2.
			_popedomdata[0,3,4,(int)(Math.Log(5,2))]=PopedomValue.Yes;
			_popedomdata[0,3,4,(int)(Math.Log(6,2))]=PopedomValue.Yes;

			//MoveCheck
			
			//待审核页面
			
			
			//移交校到人

			_popedomdata[1,1,0,(int)(Math.Log(3,2))]=PopedomValue.MoveCheck;
			
			
			// Group 1 cells apply to relation roles; MoveCheck here is at status bit 1 for module
			// 1, functions 0–4.
			_popedomdata[1,1,1,(int)(Math.Log(3,2))]=PopedomValue.MoveCheck;
			
			_popedomdata[1,1,2,(int)(Math.Log(3,2))]=PopedomValue.MoveCheck;
			
			_popedomdata[1,1,3,(int)(Math.Log(3,2))]=PopedomValue.MoveCheck;
			
			_popedomdata[1,1,4,(int)(Math.Log(3,2))]=PopedomValue.MoveCheck;
			
			
			
			
			_popedomdata[1,1,4,(int)(Math.Log(4,2))]=PopedomValue.MoveCheck;
			
			_popedomdata[1,1,4,(int)(Math.Log(5,2))]=PopedomValue.MoveCheck;
			_popedomdata[1,1,4,(int)(Math.Log(6,2))]=PopedomValue.MoveCheck;
			
			
			// Module 2 relation rights exist only for function 4 at status bit 2.
			_popedomdata[1,2,4,(int)(Math.Log(4,2))]=PopedomValue.MoveCheck;
			_popedomdata[1,2,4,(int)(Math.Log(5,2))]=PopedomValue.MoveCheck;
			_popedomdata[1,2,4,(int)(Math.Log(6,2))]=PopedomValue.MoveCheck;

			//自己自己标识

			//解除校
			_popedomdata[1,3,0,(int)(Math.Log(5,2))]=PopedomValue.Self;
			
			// Self values at status bit 2 for module 3 across all five functions.
			_popedomdata[1,3,2,(int)(Math.Log(5,2))]=PopedomValue.Self;
			
			_popedomdata[1,3,1,(int)(Math.Log(5,2))]=PopedomValue.Self;
			
			_popedomdata[1,3,4,(int)(Math.Log(5,2))]=PopedomValue.Self;
			
			_popedomdata[1,3,3,(int)(Math.Log(5,2))]=PopedomValue.Self;


			//分析查询校
			_popedomdata[1,3,4,(int)(Math.Log(6,2))]=PopedomValue.Self;
			
			// The filled matrix goes into the static field, so the rules are the same for every
			// token.
			return _popedomdata;
		}

		
		#endregion
		/// <summary>
		/// Stays empty when the constructor gets a null owner.
		/// </summary>
		private string _TokenOwner ="";
		/// <summary>
		/// 权限拥有者
		/// </summary>
		public string TokenOwner
		{
			get{
				return _TokenOwner;
			}
		}

		/// <summary>
		/// Kept at its new default when the constructor gets a null TableID.
		/// </summary>
		private GuidEX _TableID = new GuidEX();//考核方案ID
		/// <summary>
		/// Read as a bit mask of plan states by GetPopedomValue. It stays 1 if GetTableStatus
		/// throws.
		/// </summary>
		private int _Status = 1;//考核表状态
											  //在这里初始化
		private string _StateField = "hr_pf_CheckObject.nObjectState";
		/// <summary>
		/// 指定员工和方案构造权限判定对象
		/// </summary>
		/// <param name="Owner"></param>
		/// <param name="TableID"></param>
		public PopedomToken(string  Owner,GuidEX TableID)
		{
			// Trimmed once here; later queries use _TokenOwner as stored.
			if(!object.Equals(Owner,null)) _TokenOwner = Owner.Trim();
			if(!object.Equals(TableID,null)) _TableID = TableID;
			// Builds the static matrix lazily on first construction.
			if(object.Equals(_popedomMatrix,null)) _popedomMatrix = InitPopedomMatrix(); //初始化式样
			
			//初始化方案状态
			try
			{
				// The three lookups run in order inside one try. If one throws, the later ones are
				// skipped and the empty catch keeps the defaults. For example, a failing status
				// query leaves _Status 1, Roles 0 and ISDepartmentPerformance false.
				_Status= this.GetTableStatus(TableID);
				
				Roles =GetOwnerRole(Owner,TableID);
                this.ISDepartmentPerformance = this.GetISDepartmentPerformance(TableID);
			}
			catch{} 
		}
        /*
         * 根据rCheckType判断是谁考核
         * 个人绩效false
         * 部门绩效true
         * */
        public bool GetISDepartmentPerformance(GuidEX TableID)
        {
            //获取表单的绩效权限
            string str = "select * from hr_pf_PfTable where PK_hr_pf_PfTable='" + SqlValue(TableID.Value) + "'";

            // A matching row with rCheckType "1" means personal rating (false). Any other value
            // means department rating (true), and no row gives false.
            PersistBroker broker = new PersistBroker();
            RecordsetClass rs =null;
            rs= broker.Query(str);
            if (!rs.EOF)
            {
                if (rs.Fields["rCheckType"].Value.ToString().Trim() == "1")
                    return false;//个人绩效
                else return true;
            }
            else return false;
        }
		#region 取得单据状态及权限
		private int GetTableStatus(GuidEX TableID)
		{
			PersistBroker Broker =new PersistBroker();
			string Sql ="select hr_pf_Plan.vPlanName,hr_pf_Plan.bStartup,bSeal,rPlanState from hr_pf_Plan,hr_pf_PfTable  where fk_pk_hr_pf_Plan=hr_pf_Plan.PK_hr_pf_Plan  and pk_hr_pf_PfTable='"+SqlValue(TableID.Value)+"'";
			RecordsetClass Rst =Broker.Query(Sql);
			// Returns 6 when no plan joins the table or the plan is sealed, 1 when rPlanState is
			// 1, and 7 otherwise. Read as bits, 6 enables status bits 1 and 2, 1 enables bit 0,
			// and 7 enables bits 0–2.
			if(Rst.EOF) return 6;//方案已经更换
			bool bIsOpen=false,bIsSeal =false;
			Int16 PlanState =0;
			// A null field here makes Convert throw, and the constructor's catch then leaves
			// _Status at 1.
			bIsOpen=System.Convert.ToBoolean(Rst.Fields["bStartup"].Value);
			bIsSeal=System.Convert.ToBoolean(Rst.Fields["bSeal"].Value);
			PlanState=System.Convert.ToInt16(Rst.Fields["rPlanState"].Value);
			if(bIsSeal) return 6;//方案已经更换
			if(PlanState==1) return 1;//已经开始
			return 7;//归档中
		}
		/// <summary>
		/// 根据一个单据的状态取得操作员相对于这个单据的角色集合
		/// </summary>
		/// <param name="TokenOwnerID">操作员</param>
		/// <param name="TableID">考核表ID</param>
		/// <returns>角色集合</returns>
		private int GetOwnerRole(string TokenOwnerID,GuidEX TableID)
		{
			string  Sql ="select * from hr_pf_CheckObject where fk_pk_hr_pf_pftable='"+SqlValue(TableID.Value)+"' and rprincipal='"+SqlValue(TokenOwnerID.Trim())+"'";
			PersistBroker Broker =new PersistBroker();
			RecordsetClass Rst =Broker.Query(Sql);
			int i=0,RoleNumber=0; //保存所有权限
			// Bit 1 is set when the user is principal of at least one object in this table.
			if(!Rst.EOF) i|=1;
			// The union collects the user's relation rows. Rows where the user is department check
			// person or checked person carry roletype '5'. Rows where the user is a checker carry
			// their rCheckRelation. Duplicates do no harm because the loop ORs bits.
			Sql="select distinct * from (select rDptCheckPsn,'5' as 'roletype' from hr_pf_CheckObject,hr_pf_PfTable where fk_PK_hr_pf_PfTable = PK_hr_pf_PfTable and fk_PK_hr_pf_PfTable='"+SqlValue(TableID.Value)+"' and rDptCheckPsn='"+SqlValue(TokenOwnerID)+"' union select rPersonChecked,'5' as 'roletype' from hr_pf_TableDetail where fk_PK_hr_pf_PfTable='"+SqlValue(TableID.Value)+"' and rPersonChecked='"+SqlValue(TokenOwnerID)+"' union select rCheckPerson,rCheckRelation as 'roletype' from hr_pf_TableDetail where fk_PK_hr_pf_PfTable='"+SqlValue(TableID.Value)+"'and rCheckPerson='"+SqlValue(TokenOwnerID)+"') as table1";
			
            
            // The first recordset is closed before the variable is reused for the role query.
            Rst.Close();
			Rst=Broker.Query(Sql);
			double a=0;
			while(!Rst.EOF)
			{
				a= Convert.ToInt16(Rst.Fields["roletype"].Value.ToString());
				// Roletype 3 adds DirectJunior's bit, 5 Self's and 4 Homopolarity's; any other n adds bit 2^n. A
				// non-numeric roletype throws.
				RoleNumber=(a==3)?(int)RoleType.DirectJunior:(a==5)?(int)RoleType.Self:(a==4)?(int)RoleType.Homopolarity:(int)Math.Pow(2,(int)a); 
				// ORing keeps every role once, so the same roletype seen twice changes nothing.
				i|=RoleNumber;
				Rst.MoveNext();
			}
			return i;
		}
		#endregion 

		#region 取得权限表
		/// <summary>
		/// 根据指定的权限模块ID，模块操作编号，单据生成状态及操作者取得该操作者对以模块功能的权限
		/// </summary>
		/// <param name="ModleID">权限模块ID</param>
		/// <param name="FunID">操作编号</param>
		/// <returns>权限定义集合</returns>
		private ArrayList GetPopedomValue(PopedomModules ModleID,int FunID)
		{
			// Returns one PopedomValueDes for each set bit of _Status, boxed in an ArrayList.
			// ModleID must be 0–3 and FunID 0–4, or the matrix index throws.
			ArrayList _List = new ArrayList(); //定义数组
			//保存从矩阵中获得的每个操本者权限定义
			PopedomValueDes _PopedomDataRecord = new PopedomValueDes();
			int _Status = 0;
			for (int i= 0;i<6;i++)  //算出操作者定义的状态
			{
				// For example, _Status 7 yields records for statuses 1, 2 and 4, and _Status 6
				// yields records for 2 and 4 only.
				_Status=(int)Math.Pow(2,i);// 计算一个状态位
				_Status &=this._Status;  //判断是否存在状态
				if(_Status >  0)
				{
					// The principal cell fills the record only when the user holds bit 1 and the
					// cell is not No.
					if (((this.Roles & 1) == 1) && _popedomMatrix[0,(int)ModleID,FunID,i]!= PopedomValue.No)
					{
						_PopedomDataRecord.PopedomValue = (int)_popedomMatrix[0,(int)ModleID,FunID,i];//获得权限值
						_PopedomDataRecord.Role = 1;
						_PopedomDataRecord.Status = _Status;
					}

					// Any of bits 2, 4, 8, 16 or 32 counts as a relation role. The group 1 cell is
					// ORed on top of the principal value, and Role gets all five relation bits,
					// not only the ones the user holds.
					if (((this.Roles & 16)) > 0 
						|| ((this.Roles & 32)) > 0 
						|| ((this.Roles & 4)) > 0  
						|| ((this.Roles & 8)) >0  
						|| ((this.Roles & 2)) > 0 )//存在其他的角色
					{
						if(_popedomMatrix[1,(int)ModleID,FunID,i] != PopedomValue.No)  //存在其他的权限
						{
							_PopedomDataRecord.Status = _Status;
							_PopedomDataRecord.PopedomValue=_PopedomDataRecord.PopedomValue|(int)_popedomMatrix[1,(int)ModleID,FunID,i];
							_PopedomDataRecord.Role |=16|32|4|8|2;
						}
					}

					// A record with nothing granted gets value 1, which GetPopedomInfo treats as
					// "no right" and skips.
					if(_PopedomDataRecord.PopedomValue==0)	
					{
						_PopedomDataRecord.Status = _Status;
						_PopedomDataRecord.PopedomValue = 1;//无权限角色
					}
					_List.Add(_PopedomDataRecord);//添加在集合

					// The struct was copied into the list when added, so a fresh one is needed to
					// stop this status's fields carrying into the next status.
					_PopedomDataRecord = new PopedomValueDes();
				}	
			}
			return _List;
		}
		/// <summary>
		/// GetFlag "other" returns objects the user is principal of; "self" returns the user's own
		/// objects, or the departments the user checks for department rating; "total" returns both.
		/// Only states 5 and 6 qualify. A null GetFlag throws.
		/// </summary>
		public UserDataAccessCollection GetCanAccessFeedBackList(GuidEX TableID,string GetFlag)
		{
			PersistBroker Broker =new PersistBroker();
			UserDataAccessCollection _List= new UserDataAccessCollection();
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
			RecordsetClass Rst;
			string Sql="";
			UserDataAccessPopedomItem _Item = null;//定义实体
			//是否查看主管的绩效反馈表单
			if(GetFlag.Trim().ToLower()=="other"|| GetFlag.Trim().ToLower()=="total")
			{
                // The principal block runs first, so with "total" a principal item wins over a
                // self item with the same DataID.
                Sql = "select * from hr_pf_CheckObject where fk_pk_hr_pf_pftable='" + SqlValue(TableID.Value) + "' and rprincipal='" + SqlValue(this._TokenOwner) + "' and nobjectstate in( '5','6')";
			
				Rst=Broker.Query(Sql);//获取数据

				if(Rst!=null)
				{ //单据存在执行
					
					while(!Rst.EOF)					
					{						
                        _Item = new UserDataAccessPopedomItem();
						if(ISDepartmentPerformance)
							_Item.DataID = Rst.Fields["cdepcode"].Value.ToString().Trim() ;
						else
							_Item.DataID = Rst.Fields["rperson"].Value.ToString().Trim() ;
					_Item.PopedomSourceRole = RoleType.Principal;
				  _Item.DataStatus = System.Convert.ToInt16(Rst.Fields["nobjectstate"].Value.ToString());
							_Item.PopedomLevel = 4;
						_Item.DataSort = AccessDataType.QuizzeeData;

                        // ht is shared by both blocks and drops repeated DataIDs.
                        if (!ht.ContainsKey(_Item.DataID))
                        {
                            ht.Add(_Item.DataID, _Item.DataID);
                            _List.Add(_Item);
                        }
							Rst.MoveNext();			//下一条单据
					}
					Rst.Close();
				}
				//end if 
			}
			if(GetFlag.Trim().ToLower()=="self"|| GetFlag.Trim().ToLower()=="total")
			{
				if(!ISDepartmentPerformance)
                    Sql = "select * from hr_pf_CheckObject where fk_pk_hr_pf_pftable ='" + SqlValue(TableID.Value) + "'and rperson='" + SqlValue(this._TokenOwner) + "' and  nobjectstate in ('5','6')";
				else
                    Sql = "select * from  hr_pf_CheckObject,hr_pf_pftable where pk_hr_pf_pftable=fk_pk_hr_pf_pftable  and  fk_pk_hr_pf_pftable ='" + SqlValue(TableID.Value) + "'and rdptcheckpsn='" + SqlValue(this._TokenOwner) + "' and  nobjectstate in ('5','6')";

				Rst=Broker.Query(Sql);//获取数据

				if(Rst!=null)
				{ //单据存在执行
					
					while(!Rst.EOF)					
					{						
                        _Item = new UserDataAccessPopedomItem();
						if(ISDepartmentPerformance)//是部门绩效  就返回部门绩效
							_Item.DataID = Rst.Fields["cdepcode"].Value.ToString().Trim() ;
						else	_Item.DataID = Rst.Fields["rperson"].Value.ToString().Trim() ;
						_Item.PopedomSourceRole = RoleType.Self;
						_Item.DataStatus = System.Convert.ToInt16(Rst.Fields["nobjectstate"].Value.ToString());
						_Item.PopedomLevel = 4;
						// 5 ORed with 3 gives 7, so a self row in state 5 is reported as 7, while
						// state 6 stays 6.
						if(_Item.DataStatus==5)
							_Item.DataStatus |=3;
						_Item.DataSort = AccessDataType.QuizzeeData;

                        if (!ht.ContainsKey(_Item.DataID))
                        {
                            ht.Add(_Item.DataID, _Item.DataID);
                            _List.Add(_Item);
                        }
						Rst.MoveNext();			//下一条单据
					}
					Rst.Close();
				}
                
				//end if 

			}//end if
			return _List;
		}
		/// <summary>
		/// Turns each permitted status record into access items. Bit 8 adds the table itself, bit 4
		/// adds the user's own data, and bit 2 adds the people reachable through each relation role
		/// the user holds. Level is passed to GetPopedomValue as the function index.
		/// </summary>
		public UserDataAccessCollection GetPopedomInfo(PopedomModules ModleID,int Level,GuidEX TableID)
		{
			UserDataAccessCollection Result =new UserDataAccessCollection();
			ArrayList _List =GetPopedomValue(ModleID,Level);//获取权限值
			// Table-level settings say which roles may see which relations. Bit 32 of a role's
			// setting is tested for result viewing.
			TableRolePopedomMatrix RoleMatrix =new TableRolePopedomMatrix(TableID);
			foreach(PopedomValueDes _Popedom in _List)
			{

				// Records with bit 1 set, including the "no right" fallback from GetPopedomValue,
				// add nothing.
				if((_Popedom.PopedomValue & 1) <= 0)//存在权限
				{
				
					/***********************绩效结果查看******************************/
					if(((_Popedom.PopedomValue & 2) >0) && ModleID==PopedomModules.PerformanceResult)
					{
						// Result viewing applies only when Level has bit 4 or bit 1. Each
						// qualifying role then gets rows for all five relation types.
						if(((Level& 4) > 0) || ((Level& 1)>0))
						{
							int CheckRelation=0;
							// 32|16|8|4|2 = 62, which GetDBRoleTypeList turns into
							// '3','5','4','2','1'.
							CheckRelation =32|16|8|4|2;
						
							if((this.Roles & 16) >0 && (RoleMatrix.Self & 32) > 0)
							{
								this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.Self,CheckRelation);
							}

							if((this.Roles & 32) >0 && (RoleMatrix.DirectJunior & 32) > 0)
							{
							
								this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.DirectJunior,CheckRelation);
							}
							if((this.Roles & 4) >0 && (RoleMatrix.DirectSuperior & 32) > 0)
							{
								this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.DirectSuperior,CheckRelation);
							}
							//同极 
							if((this.Roles & 8) >0 && (RoleMatrix.Homopolarity & 32) > 0)
							{
								this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.Homopolarity,CheckRelation);
							}
							//上级
							if((this.Roles & 2) >0 && (RoleMatrix.IndirectSuperior & 32) > 0)
							{
								this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.IndirectSuperior,CheckRelation);
							}
						}
					}//end if 
					//自已本身
					UserDataAccessPopedomItem _Item = null;
					// The item's source role is the record's Role, which can be 1, 62 or 63.
					if((_Popedom.PopedomValue & 8) > 0) //是单据权限  添加按人权限矩阵
					{
						_Item = new UserDataAccessPopedomItem();
						_Item.DataID=TableID.Value;
						_Item.PopedomLevel = Level ;
						_Item.PopedomSourceRole=(RoleType)_Popedom.Role;//根据用户权限类型
						_Item.DataSort= AccessDataType.PerformanceTableData;//考核表数据
						_Item.DataStatus=_Popedom.Status;
						Result.Add(_Item);
					}

					if((_Popedom.PopedomValue & 4) > 0) //是人权限 添加按单据权限矩阵
					{
						_Item = new UserDataAccessPopedomItem();
						_Item.DataID=this._TokenOwner;
						_Item.PopedomLevel = Level ;
						_Item.PopedomSourceRole=RoleType.Self;//登陆者
						_Item.DataSort= AccessDataType.QuizzeeData;//被考核人数据
						_Item.DataStatus=_Popedom.Status;
						Result.Add(_Item);
					}

					// This block also runs for PerformanceResult records with bit 2, so Result can
					// hold entries from both blocks for the same role.
					if((_Popedom.PopedomValue & 2) > 0) //是关系权限
					{
						if((this.Roles & 16) >0)
						{
							this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.Self,RoleMatrix.GetRoleList(RoleMatrix.Self));
						}

						if((this.Roles & 32) >0)
						{
							this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.DirectJunior,RoleMatrix.GetRoleList(RoleMatrix.DirectJunior));
						}

						if((this.Roles & 4) >0)
						{
							this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.DirectSuperior,RoleMatrix.GetRoleList(RoleMatrix.DirectSuperior));
						}

						if((this.Roles & 8) >0)
						{
							this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.Homopolarity,RoleMatrix.GetRoleList(RoleMatrix.Homopolarity));
						}

						if((this.Roles & 2) >0)
						{
							this.GetCanAccessUserDataList(ref Result,_Popedom.Status,Level,TableID,this._TokenOwner,RoleType.IndirectSuperior,RoleMatrix.GetRoleList(RoleMatrix.IndirectSuperior));
						}
					}//是关系权限
				}//无权							
			}//end of for 
			return Result; 
		}
		/// <summary>
		/// 获取可以查看绩效报表的人员
		/// </summary>
		/// <param name="TableID"></param>
		/// <returns></returns>
		public UserDataAccessCollection GetCanAccessResultList(GuidEX TableID)
		{
			PersistBroker Broker =new PersistBroker();
			UserDataAccessCollection _List= new UserDataAccessCollection();
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
			RecordsetClass Rst;
			string Sql="";
			UserDataAccessPopedomItem _Item = null;//定义实体
			if((this.Roles&1)>0)
			{

                Sql = "select * from hr_pf_CheckObject where fk_pk_hr_pf_pftable='" + SqlValue(TableID.Value) + "' and rprincipal='" + SqlValue(this._TokenOwner) + "' and nobjectstate>1";
			
				Rst=Broker.Query(Sql);//获取数据

				if(Rst!=null)
				{ //单据存在执行
					
					while(!Rst.EOF)					
					{						
                        _Item = new UserDataAccessPopedomItem();
						if(ISDepartmentPerformance)
							_Item.DataID = Rst.Fields["cdepcode"].Value.ToString().Trim() ;
						else	_Item.DataID = Rst.Fields["rperson"].Value.ToString().Trim() ;
						_Item.PopedomSourceRole = RoleType.Principal;
						_Item.DataStatus = System.Convert.ToInt16(Rst.Fields["nobjectstate"].Value.ToString());
						_Item.PopedomLevel = 7;
						_Item.DataSort = AccessDataType.QuizzeeData;

                        if (!hashtable.ContainsKey(_Item.DataID))
                        {
                            hashtable.Add(_Item.DataID, _Item.DataID);
                            _List.Add(_Item);
                        }
						Rst.MoveNext();			//下一条单据
					}
					Rst.Close();
				}
				//end if 
			}

			// Collects the relation bits whose results the table lets this user view.
			int CheckRelation=0;
			TableRolePopedomMatrix TableRolePopedomMatrix =new TableRolePopedomMatrix(TableID);//获取可按角色查看的模块
			if(
				((TableRolePopedomMatrix.Self  & 32) > 0) 
				&& (this.Roles & 16) > 0 
				)
			{
				CheckRelation |= 16;
			}//end if 	
			if(
				(TableRolePopedomMatrix.DirectJunior  & 32) > 0 
				&& (this.Roles & 32) > 0 
				)
				CheckRelation |= 32;
			//end if 	
			if( 
				(TableRolePopedomMatrix.DirectSuperior & 32) > 0 
				&& (this.Roles & 4) > 0 
				)
				CheckRelation |= 4;
			//end if 	
			if(
				(TableRolePopedomMatrix.Homopolarity & 32) > 0 
				&& (this.Roles & 8) > 0 
				)
				CheckRelation |= 8;
			//end if 	
			if(
				(TableRolePopedomMatrix.IndirectSuperior & 32) > 0 
				&& (this.Roles & 2) > 0 
				)
				CheckRelation |= 2;
			//end if 	
			
			string RoleList = this.GetDBRoleTypeList(CheckRelation);//转换为DBRole指

			// Department rating matches the user as department check person and joins detail rows
			// by department. Personal rating matches the user as checker and joins the checked
			// person to the object's person.
			if(ISDepartmentPerformance)
				Sql ="select rpersonchecked,hr_pf_tabledetail.cdepcode,rcheckrelation,rcheckperson "
					+",nobjectstate from hr_pf_tabledetail "
					+",hr_pf_CheckObject "+
					",hr_pf_pftable where hr_pf_pftable.pk_hr_pf_pftable="+
					" hr_pf_tabledetail.fk_pk_hr_pf_pftable "+
					"and hr_pf_tabledetail.fk_pk_hr_pf_pftable="+
					"hr_pf_CheckObject.fk_pk_hr_pf_pftable "+
					" and hr_pf_tabledetail.cdepcode=hr_pf_CheckObject.cdepcode "+
					"and  rdptcheckpsn='"+
                        SqlValue(this._TokenOwner)+"' and hr_pf_tabledetail.fk_pk_hr_pf_pftable='"+SqlValue(TableID.Value)+"' and rcheckrelation in ("+RoleList+")";
			
			else 
				Sql ="select rpersonchecked,hr_pf_tabledetail.cdepcode,rcheckrelation,rcheckperson "
					+",nobjectstate from hr_pf_tabledetail "
					+",hr_pf_CheckObject where hr_pf_tabledetail.fk_pk_hr_pf_pftable="+
					"hr_pf_CheckObject.fk_pk_hr_pf_pftable "+
                        "and hr_pf_tabledetail.rpersonchecked=rperson and  rcheckperson='" + SqlValue(this._TokenOwner) + "' and hr_pf_tabledetail.fk_pk_hr_pf_pftable='" + SqlValue(TableID.Value) + "' and rcheckrelation in (" + RoleList + ")";

			Rst =Broker.Query(Sql);
			// A null recordset returns only the principal items gathered so far.
			if(Rst==null) return _List;//返回值空
			//单据存在
			while(!Rst.EOF)					
			{						
                _Item = new UserDataAccessPopedomItem();
				if(ISDepartmentPerformance)
                    _Item.DataID = Rst.Fields["cdepcode"].Value.ToString().Trim();
				else _Item.DataID = Rst.Fields["rpersonchecked"].Value.ToString().Trim() ;
				// These relation rows are still tagged Principal, the same as the first part.
				_Item.PopedomSourceRole = RoleType.Principal;
				_Item.DataStatus = System.Convert.ToInt16(Rst.Fields["nobjectstate"].Value.ToString());
				_Item.PopedomLevel = 4;
				_Item.DataSort = AccessDataType.QuizzeeData;

                if (!hashtable.ContainsKey(_Item.DataID))
                {
                    hashtable.Add(_Item.DataID, _Item.DataID);
                    _List.Add(_Item);
                }
				Rst.MoveNext();			//下一条单据
			}
			Rst.Close();
			return _List;
		}
		/// <summary>
		/// Lists every object of PrincipalID in TableID, with no state filter and no duplicate
		/// check. The choice between department and person columns comes from this token's own
		/// ISDepartmentPerformance, not from the TableID argument.
		/// </summary>
		public UserDataAccessCollection GetTableAssignCanAccessPerson(string PrincipalID,string TableID)
		{
			UserDataAccessPopedomItem _Item = null;
			UserDataAccessCollection _List= new UserDataAccessCollection();
			PersistBroker Broker =new PersistBroker();
			string Sql ="select * from hr_pf_CheckObject where rprincipal='"+SqlValue(PrincipalID)
				+"' and fk_pk_hr_pf_pftable='"+SqlValue(TableID)+"'";
			RecordsetClass Rst =Broker.Query(Sql);
			if(Rst!=null)
			{ //单据存在执行
				while(!Rst.EOF)					
				{						
                    _Item = new UserDataAccessPopedomItem();
					if(ISDepartmentPerformance)
									_Item.DataID = Rst.Fields["cdepcode"].Value.ToString().Trim() ;
					else	_Item.DataID = Rst.Fields["rperson"].Value.ToString().Trim() ;
					_Item.PopedomSourceRole = RoleType.Principal;
					_Item.DataSort = AccessDataType.QuizzeeData;
					_List.Add(_Item);
					Rst.MoveNext();			//下一条单据
				}
			}
			return _List;
		}
		////获取按人的权限矩阵API
		/// <summary>
		/// 获取满足规则矩阵数据的权限，包括操作权限，人员范围
		/// </summary>
		/// <param name="List">权限集合</param>
		/// <param name="CheckedPersonStatus">被考核人的状态</param>
		/// <param name="Level">操作标记</param>
		/// <param name="TableID">绩效表ID</param>
		/// <param name="PersonID">权限标记人</param>
		/// <param name="PersonRoleID">权限标记人对应角色</param>
		/// <param name="UserRoleID">被考核人具有的角色</param>
		public void GetCanAccessUserDataList(ref UserDataAccessCollection List,int CheckedPersonStatus,int Level,GuidEX TableID,string PersonID ,RoleType PersonRoleID,int UserRoleID)
		{
			// Appends to List the checker–checked pairs that PersonRoleID lets PersonID see. An
			// inner query picks the target objects, and an outer query keeps detail rows on those
			// objects whose relation is in UserRoleID.
			string Sql ="";
			// The database relation code for PersonRoleID, used when the role does not carry bit
			// 16. Roles without a mapping give 0.
			int _RoleID = this.GetDBRoleType(PersonRoleID);
			// A null list is replaced, and the caller sees the new instance through ref.
			if(object.Equals(List,null)) List = new UserDataAccessCollection();
			PersistBroker Broker = new PersistBroker();
			//考核权限
			
				if((((int)PersonRoleID) & 16)> 0)
				{
                          Sql = "select distinct case rCheckType when  1  then hr_pf_CheckObject.rPerson " +
                                   "when  2 then hr_pf_CheckObject.cDepCode end as UserName from hr_pf_CheckObject," +
                                    "hr_pf_PfTable where hr_pf_CheckObject.fk_PK_hr_pf_PfTable=hr_pf_PfTable.pk_hr_pf_PfTable " +
                                    " and hr_pf_PfTable.pk_hr_pf_PfTable='" + SqlValue(TableID.Value) + "'";
                          if (ISDepartmentPerformance)
                              Sql += " and hr_pf_CheckObject.rDptCheckPsn='" + SqlValue(PersonID) + "'";
                          else
                              Sql += " and hr_pf_CheckObject.rPerson='" + SqlValue(PersonID) + "'";

				}
				else
                    Sql = "select distinct case rCheckType when  1  then hr_pf_CheckObject.rPerson  "+
                         "when  2 then hr_pf_CheckObject.cDepCode  end as UserName from hr_pf_CheckObject,hr_pf_PfTable "+
                         ",hr_pf_TableDetail where   hr_pf_PfTable.pk_hr_pf_PfTable='" + SqlValue(TableID.Value) + "'" +
							" and  hr_pf_CheckObject.fk_PK_hr_pf_PfTable=hr_pf_PfTable.pk_hr_pf_PfTable and   "+
							"hr_pf_TableDetail.fk_PK_hr_pf_PfTable=hr_pf_CheckObject.fk_PK_hr_pf_PfTable "+
							(ISDepartmentPerformance ? " and hr_pf_TableDetail.cDepCode=hr_pf_CheckObject.cDepCode " : " and hr_pf_TableDetail.rPersonChecked=hr_pf_CheckObject.rPerson ") +
							" and rCheckPerson='" + SqlValue(PersonID.Trim()) + "' and rCheckRelation='" + _RoleID + "'";

		

				//分析权限
				if(!ISDepartmentPerformance)
                    Sql = "select distinct rCheckPerson,rpersonchecked,rCheckRelation from hr_pf_TableDetail,hr_pf_CheckObject" +
                         " where  hr_pf_CheckObject.fk_PK_hr_pf_PfTable=hr_pf_TableDetail.fk_PK_hr_pf_PfTable and" +
                         " hr_pf_CheckObject.fk_PK_hr_pf_PfTable='" + SqlValue(TableID.Value) + "' and " +
                         " hr_pf_CheckObject.rPerson =rPersonChecked and    rCheckRelation  in (" + GetDBRoleTypeList(UserRoleID) +
							") and rPersonChecked in("+
							Sql+")";
				else
                    Sql = "select distinct hr_pf_CheckObject.cDepCode as rpersonchecked　 ," +
                        "rCheckPerson,rCheckRelation from hr_pf_TableDetail ,hr_pf_CheckObject " +
                        " where  hr_pf_CheckObject.fk_PK_hr_pf_PfTable=hr_pf_TableDetail.fk_PK_hr_pf_PfTable and " +
                        " hr_pf_CheckObject.fk_PK_hr_pf_PfTable='" + SqlValue(TableID.Value) + "' and " +
                        " hr_pf_CheckObject.cDepCode =hr_pf_TableDetail.cDepCode and " +
                        " rCheckRelation in (" + GetDBRoleTypeList(UserRoleID) +
							") and hr_pf_CheckObject.cDepCode in("+
							Sql+")";
			
			//得到符合权限的人
			RecordsetClass Rst =Broker.Query(Sql);
			// A null recordset leaves List unchanged.
			UserDataAccessPopedomItem _Item = null;
			if(Rst!=null)
			{ //人

				while(!Rst.EOF)					
				{						
                    _Item = new UserDataAccessPopedomItem();
					_Item.DataID = Rst.Fields["rCheckPerson"].Value.ToString().Trim() ;//考核人
					_Item.Extend = Rst.Fields["rpersonchecked"].Value.ToString().Trim() ;//被考核人
					_Item.PopedomSourceRole=PersonRoleID;//录入数据人的角色
					_Item.DataStatus=CheckedPersonStatus;//被考核人的状态
					_Item.CheckRelation=System.Convert.ToInt16(Rst.Fields["rCheckRelation"].Value.ToString().Trim());
					_Item.PopedomLevel = Level;//对应权限
					// DataSort is 1 when UserRoleID lacks bit 16 and 2 when it has it. For
					// example, 62 gives 2.
					_Item.DataSort = (AccessDataType)(((UserRoleID & 16) < 1) ? 1 : 2);
					// UserRoleID may combine several bits, such as 62, and is cast as it is.
					_Item.PopedomTargetRole = (RoleType)UserRoleID;
					List.Add(_Item);
					Rst.MoveNext();			//下一条单据
				}
			}
		}
		#endregion //权限矩阵

		#region role转换

		/// <summary>
		/// Maps roles to database relation codes: DirectJunior 3, Self 5, Homopolarity 4,
		/// DirectSuperior 2, IndirectSuperior 1, anything else 0. In the other direction
		/// GetOwnerRole sets bit 2^n, so code 2 gives bit 4 and code 1 gives bit 2.
		/// </summary>
		private int GetDBRoleType(RoleType _RoleID)
		{
			if (_RoleID == RoleType.DirectJunior )
			{
				return 3;
			}
			else if (_RoleID == RoleType.Self  )
			{
				return 5;
			}	
			else if (_RoleID == RoleType.Homopolarity )
			{
				return 4;
			}
			else if (_RoleID == RoleType.DirectSuperior  )
			{
				return 2;
			}	
			else if (_RoleID == RoleType.IndirectSuperior   )
			{
				return 1;
			}
			else 
				return 0;
		}
		/// <summary>
		/// Builds a quoted list for an SQL IN clause, in bit order 32, 16, 8, 4, 2. For example, 12
		/// (8|4) gives '4','2'.
		/// </summary>
		private string GetDBRoleTypeList(int _RoleID)
		{
			string _DBRoleTypeList="";	
			
			// Each else binds to the inner if, so a code is appended only when its bit is set and
			// the list is not empty.
			if((_RoleID & 32) > 0 )
				if(_DBRoleTypeList.Length ==0)
				_DBRoleTypeList="'"+this.GetDBRoleType(RoleType.DirectJunior)+"'";
			else _DBRoleTypeList=_DBRoleTypeList+",'"+this.GetDBRoleType(RoleType.DirectJunior)+"'";
			
			if((_RoleID &16 ) > 0)
				if(_DBRoleTypeList.Length ==0)
				_DBRoleTypeList="'"+this.GetDBRoleType(RoleType.Self)+"'";
			else _DBRoleTypeList=_DBRoleTypeList+",'"+this.GetDBRoleType(RoleType.Self)+"'";

			if((_RoleID & 8) > 0)
				if(_DBRoleTypeList.Length ==0)
				_DBRoleTypeList="'"+this.GetDBRoleType(RoleType.Homopolarity)+"'";
			else _DBRoleTypeList=_DBRoleTypeList+",'"+this.GetDBRoleType(RoleType.Homopolarity)+"'";

			if((_RoleID &4 ) > 0)
				if(_DBRoleTypeList.Length ==0)
				_DBRoleTypeList="'"+this.GetDBRoleType(RoleType.DirectSuperior)+"'";
			else _DBRoleTypeList=_DBRoleTypeList+",'"+this.GetDBRoleType(RoleType.DirectSuperior)+"'";
			
			if((_RoleID & 2) > 0)
				if(_DBRoleTypeList.Length ==0)
				_DBRoleTypeList="'"+this.GetDBRoleType(RoleType.IndirectSuperior)+"'";
			else _DBRoleTypeList=_DBRoleTypeList+",'"+this.GetDBRoleType(RoleType.IndirectSuperior)+"'";
			// No bits gives '' so the IN clause still parses; it then matches only empty relation
			// codes.
			if(_DBRoleTypeList.Length ==0) _DBRoleTypeList="''";

			return _DBRoleTypeList;
		}

		/// <summary>
		/// Doubles single quotes so values sit inside quoted SQL literals; for example O'Neil
		/// becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private static string SqlValue(string Value)
		{
			if(Value==null) return "";
			return Value.Replace("'","''");
		}
		#endregion
		#region 类

		/// <summary>
		/// One status entry from GetPopedomValue. PopedomValue holds ORed matrix bits, Role is 1
		/// and/or the relation bits, and Status is the single status bit, such as 4.
		/// </summary>
		private struct PopedomValueDes
		{
			public int PopedomValue;
			public int Role;
            public int Status;
		}
		#endregion
	}
}
