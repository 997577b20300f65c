/*
 * Represents one performance-review interview record for a person, whose stored columns are read
 * and written by name through GetAttrib and SetAttrib. The names, department, job, visitor and
 * table or plan details are not columns. They are lazy caches that any of their getters fills by
 * calling GetRefData, which runs five lookup queries keyed by PersonID, DepartmentID, rVisitorID
 * and TableID. Those keys should be set before any cached getter is read, because a filled cache
 * is not queried again. SetAttrib with the primary key clears only part of that cache.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///		面谈谈话单元
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class InterViewItem : BaseBussinessItem
	{
		/// <summary>
		/// Lookup caches filled by GetRefData: null means not yet loaded, while an empty StringEX
		/// means a lookup ran and found no row, so the getter will not query again.
		/// </summary>
		private StringEX _PersonName;		//人员姓名
		private StringEX _JobCode;		//职务代码
		private StringEX _PsnDptID;		//人员所在部门
		private StringEX _PsnDptName;		//人员所在部门
		private StringEX _DepartmentName;		//部门名称
		private StringEX _JobName;		//职务名称
		private PerformanceProject _Project;		//测评项目
		private StringEX _TableName;		//量表名称
		private GuidEX   _TableID;		//量表ID
		private StringEX _TableType;		//考评类别
		private StringEX _PerformancePlanName;		//考评计划名称
		private GuidEX	 _PerformancePlanID;		//考评计划ID
		private StringEX _VisitorName;		//约谈考评者姓名
		private StringEX _VisitorDptID;		//约谈考评者部门ID
		private StringEX _VisitorDptName;		//约谈考评者部门名称
		private StringEX _VisitorJobID;		//约谈考评者职务ID
		private StringEX _VisitorJobName;		//约谈考评者职务名称

		private Hashtable  _List=new Hashtable();

		#region 构造
		public InterViewItem()
		{
			
		}		
		#endregion

		#region 基类抽象方法扩展
		
		/// <summary>
		/// 检查对象数据的有效性
		/// </summary>		
		public override ResultInfo Check()
		{
			// Always reports a fresh default ResultInfo; this item applies no whole-object
			// validation.
			return new ResultInfo();
		}
		/// <summary>
		/// 检查对象一个属性值的有效性
		/// </summary>
		/// <param name="CellName">属性名称</param>
		/// <param name="CellValue">属性值</param>
		/// <returns>空或是新值</returns>
		public override ResultInfo CheckCell(string CellName,object CellValue)
		{
			// Returns null for every cell, meaning no per-cell check result or replacement value.
			return null;
		}

		/// <summary>
		/// 通过属性名称获取指定属性的值
		/// </summary>
		/// <param name="AttribName">具有通常含义的属性索引名</param>
		/// <returns>指定的属性值，如果没有获取到，将为空</returns>
		public override ExtendDataType GetAttrib(string AttribName)
		{
			// Reads the value held in the base store under this name, cast to ExtendDataType; the
			// typed properties below cast it further to their own types.
			return(ExtendDataType) GetUniqueInstance(AttribName);
		}
		
		/// <summary>
		/// 获取对象具有的属性名称
		/// </summary>
		/// <returns>ArrayList</returns>
		public override ArrayList GetAttribNameList()
		{
	    	// The attribute names come from the hr_pf_Interview table schema; InterViewManager
	    	// walks this list to copy a loaded record into the item.
	    	return base.GetTableAttribNameList("hr_pf_Interview");
		}
		#endregion

		#region 属性
		/// <summary>
		/// 提交状态
		/// </summary>
		public SelsaRo.U8.HR.Common.DataType.BoolEx HadSubmit
		{
			get
			{
				// The property is backed by the bSubmitState column, and the cast assumes the
				// stored value is a BoolEx.
				return (BoolEx)GetAttrib("bSubmitState");
				
			}
			set
			{
				SetAttrib("bSubmitState",value);
			}
		}
		/// <summary>
		/// 人员编码
		/// </summary>
		public StringEX PersonID
		{
			get
			{
				return (StringEX)GetAttrib("cPsn_Num");
				
			}
			set
			{
				SetAttrib("cPsn_Num",value);
			}
		}
		/// <summary>
		/// 人员姓名
		/// </summary>
		public StringEX PersonName
		{
			get
			{
				// The same lazy pattern recurs in every reference getter: the first read of any
				// one of them runs GetRefData, which fills all the caches together.
				if(Object.Equals(_PersonName,null))
				{
					GetRefData();
				}
				return _PersonName;

			}
		}
		/// <summary>
		/// 职务代码
		/// </summary>
		public StringEX JobCode
		{
			get
			{
				if(Object.Equals(_JobCode,null))
				{
					GetRefData();
				}
				return _JobCode;

			}
		}
		/// <summary>
		/// 职务名称
		/// </summary>
		public StringEX JobName
		{
			get
			{
				if(Object.Equals(_JobName,null))
				{
					GetRefData();
				}
				return _JobName;

			}
		}/// <summary>
		 /// 人员所在部门
		 /// </summary>
		public StringEX PsnDptID
		{
			get
			{
				if(Object.Equals(_PsnDptID,null))
				{
					GetRefData();
				}
				return _PsnDptID;

			}
		}
		/// <summary>
		/// 人员所在部门
		/// </summary>
		public StringEX PsnDptName
		{
			get
			{
				if(Object.Equals(_PsnDptName,null))
				{
					GetRefData();
				}
				return _PsnDptName;

			}
		}
		/// <summary>
		/// 考核对象部门代码
		/// </summary>
		public StringEX DepartmentID
		{
			get
			{
				//部门没有参照所以可以不设置在GetRefData，如果设置部门的显示没有加载，任何考评者的显示信息都不见了
				//因为值为空，部门的采集都为空，该方法就会提前返回不在采集职务
				return (StringEX)GetAttrib("cDepCode");
			}
			set
			{
				SetAttrib("cDepCode",value);
			}
		}
		/// <summary>
		/// 考核对象部门代码
		/// </summary>
		public StringEX DepartmentName
		{
			get
			{
				if(Object.Equals(_DepartmentName,null))
				{
					GetRefData();
				}
				return _DepartmentName;
			}
		}
		/// <summary>
		/// 谈话时间
		/// </summary>
		public DateEX dDate
		{
			get
			{
				return (DateEX)GetAttrib("dDate");
				
			}
			set
			{
				SetAttrib("dDate",value);
			}
		}
		/// <summary>
		/// 谈话地点
		/// </summary>
		public StringEX vAddress
		{
			get
			{
				return (StringEX)GetAttrib("vAddress");
				
			}
			set
			{
				SetAttrib("vAddress",value);
			}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public StringEX Remark
		{
			get
			{
				return (StringEX)GetAttrib("vremark");
				
			}
			set
			{
				SetAttrib("vremark",value);
			}
		}
		/// <summary>
		/// 谈话结论
		/// </summary>
		public StringEX vOpinion
		{
			get
			{
				return (StringEX)GetAttrib("vOpinion");
				
			}
			set
			{
				SetAttrib("vOpinion",value);
			}
		}
		/// <summary>
		/// 主要缺点
		/// </summary>
		public StringEX vDisadvantage
		{
			get
			{
				return (StringEX)GetAttrib("vDisadvantage");
				
			}
			set
			{
				SetAttrib("vDisadvantage",value);
			}
		}
		/// <summary>
		/// 主要优点
		/// </summary>
		public StringEX vAdvantage
		{
			get
			{
				return (StringEX)GetAttrib("vAdvantage");
				
			}
			set
			{
				SetAttrib("vAdvantage",value);
			}
		}
		/// <summary>
		/// 下阶段工作建议
		/// </summary>
		public StringEX vSuggestion
		{
			get
			{
				return (StringEX)GetAttrib("vSuggestion");
				
			}
			set
			{
				SetAttrib("vSuggestion",value);
			}
		}
		/// <summary>
		/// 谈话内容
		/// </summary>
		public StringEX vMainContent
		{
			get
			{
				return (StringEX)GetAttrib("vMainContent");
				
			}
			set
			{
				SetAttrib("vMainContent",value);
			}
		}
		/// <summary>
		/// 考评类别
		/// </summary>
		public SelsaRo.U8.HR.Common.DataType.StringEX rTableType
		{
			get
			{
				if(Object.Equals(_TableType,null))
				{
					GetRefData();
				}
				return _TableType;

			}
		}
		/// <summary>
		/// 考评者编码
		/// </summary>
		public StringEX rVisitorID
		{
			get
			{
				return (StringEX)GetAttrib("rVisitor");
				
			}
			set
			{
				SetAttrib("rVisitor",value);
			}
		}
		/// <summary>
		/// 考评者姓名
		/// </summary>
		public StringEX VisitorName
		{
			get
			{
				if(Object.Equals(_VisitorName,null))
				{
					GetRefData();
				}
				return _VisitorName;

			}
		}
		/// <summary>
		/// 考评者部门ID
		/// </summary>
		public StringEX VisitorDptID
		{
			get
			{
				if(Object.Equals(_VisitorDptID,null))
				{
					GetRefData();
				}
				return _VisitorDptID;

			}
		}
		/// <summary>
		/// 考评者部门
		/// </summary>
		public StringEX VisitorDptName
		{
			get
			{
				if(Object.Equals(_VisitorDptName,null))
				{
					GetRefData();
				}
				return _VisitorDptName;

			}
		}
		/// <summary>
		/// 考评者职务ID
		/// </summary>
		public StringEX VisitorJobID
		{
			get
			{
				if(Object.Equals(_VisitorJobID,null))
				{
					GetRefData();
				}
				return _VisitorJobID;

			}
		}
		/// <summary>
		/// 考评者职务
		/// </summary>
		public StringEX VisitorJobName
		{
			get
			{
				if(Object.Equals(_VisitorJobName,null))
				{
					GetRefData();
				}
				return _VisitorJobName;

			}
		}

		/// <summary>
		/// 将值转换为可放入SQL字符串常量的文本
		/// </summary>
		private static string ToSqlText(object Value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal, for
			// example a'b becomes a''b; a null Value becomes an empty string through
			// Convert.ToString.
			return Convert.ToString(Value).Replace("'","''");
		}
		
		/// <summary>
		/// Runs five queries in a fixed order, and each one keeps only its first row. They look up
		/// the person's name and department, the person's primary job (bPartJob=0), the name of
		/// DepartmentID, the visitor's name, department and primary job, and the table, plan and
		/// check-type description. On no row each cache is set to an empty value instead of null.
		/// </summary>
		private void GetRefData()
		{
			// With no PersonID nothing is queried and every cache stays null, so each later cached
			// getter calls this method again and returns null.
			if(this.PersonID.IsNull)
			{
				return; 
			}
			ADODB.Recordset _aRecord;
			string _Sql="";
			// This query joins the person to the department through cdept_num, so a person whose
			// department code has no department row counts as not found, and both name and
			// department come back empty.
			_Sql="select hr_hi_person.cpsn_name,department.cDepName from hr_hi_person,department where hr_hi_person.cdept_num=department.cdepcode and hr_hi_person.cpsn_num='"+ToSqlText(this.PersonID.Value)+"'";
			PersistBroker _Broker=new PersistBroker();
			_aRecord=_Broker.Query(_Sql);
			// EOF right after Query means no matching row.
			if(_aRecord.EOF)
			{
				_PersonName=new StringEX();
				_PsnDptName=new StringEX();
			}
			else
			{
				 _PersonName=new StringEX(_aRecord.Fields["cpsn_name"].Value.ToString().Trim());
				 _PsnDptName=new StringEX(_aRecord.Fields["cDepName"].Value.ToString().Trim());
			}
			_aRecord.Close();
			// Only non-part-time job rows match, so a person with just part-time jobs gets empty
			// job name and code.
			_Sql="select hr_om_job.vjobname , hr_hi_jobinfo.cjobcode from hr_om_job, hr_hi_jobInfo where  hr_hi_jobinfo.cjobcode=hr_om_job.cjobcode and hr_hi_jobinfo.bPartJob=0  and  hr_hi_jobinfo.cpsn_num='"+ToSqlText(this.PersonID.Value)+"'"; 
			_aRecord=_Broker.Query(_Sql);

			if(_aRecord.EOF)
			{

				_JobName=new StringEX();
				_JobCode=new StringEX();
			}
			else
			{
				_JobName=new StringEX(_aRecord.Fields["vjobname"].Value.ToString().Trim());
				_JobCode=new StringEX(_aRecord.Fields["cjobcode"].Value.ToString().Trim());
			
			}
			_aRecord.Close();
			// DepartmentID is read straight from the cDepCode column rather than from a cache, so
			// this lookup reflects the current attribute value.
			_Sql="select cDepName from department where cDepCode='"+ToSqlText(DepartmentID.Value)+"'";
			_aRecord=_Broker.Query(_Sql);
			if(_aRecord.EOF)
			{
				_DepartmentName=new StringEX();
			}
			else
			{
				_DepartmentName=new StringEX(_aRecord.Fields["cDepName"].Value.ToString().Trim() );
			
			}
			
			_aRecord.Close();

			//参照约谈考评者的数据
			_Sql="select hr_hi_person.cpsn_name,department.cDepName from hr_hi_person,department where hr_hi_person.cdept_num=department.cdepcode and hr_hi_person.cpsn_num='"+ToSqlText(this.rVisitorID.Value)+"'";
			// The visitor lookups repeat the person queries using rVisitorID as the person number.
			_aRecord=_Broker.Query(_Sql);
			if(_aRecord.EOF)
			{
				_VisitorName=new StringEX();
				_VisitorDptName=new StringEX();
			}
			else
			{
				_VisitorName=new StringEX(_aRecord.Fields["cpsn_name"].Value.ToString().Trim());
				_VisitorDptName=new StringEX(_aRecord.Fields["cDepName"].Value.ToString().Trim());
			}
			_aRecord.Close();
			_Sql="select hr_om_job.vjobname , hr_hi_jobinfo.cjobcode from hr_om_job, hr_hi_jobInfo where  hr_hi_jobinfo.cjobcode=hr_om_job.cjobcode and hr_hi_jobinfo.bPartJob=0  and hr_hi_jobinfo.cpsn_num='"+ToSqlText(this.rVisitorID.Value)+"'"; 
			_aRecord=_Broker.Query(_Sql);
			if(_aRecord.EOF)
			{
				_VisitorJobName=new StringEX();
				_VisitorJobID=new StringEX();
			}
			else
			{
				_VisitorJobName=new StringEX(_aRecord.Fields["vjobname"].Value.ToString().Trim());
				_VisitorJobID=new StringEX(_aRecord.Fields["cjobcode"].Value.ToString().Trim());
			}
			_aRecord.Close();
			
			// The table key is compared as char(40) text against the TableID value, and the inner
			// join to hr_ct403 on rCheckType means a table without a matching check type is not
			// found.
			_Sql="select PK_hr_pf_PfTable,pk_hr_pf_plan,vmeasuretablename,vplanname,vdescription from hr_pf_pftable ,hr_pf_plan,hr_ct403 where hr_pf_pftable.fk_pk_hr_pf_plan=hr_pf_plan.pk_hr_pf_plan and hr_pf_pftable.rCheckType=hr_ct403.ccodeid and  cast( PK_hr_pf_PfTable as char(40))='"+ToSqlText(this.TableID.Value)+"'";

			_aRecord=_Broker.Query(_Sql);
			if(_aRecord.EOF)
			{
				_TableName=new StringEX();
				_PerformancePlanName=new StringEX();
				_PerformancePlanID=new GuidEX();
				_TableType=new StringEX();
			}
			else
			{
				_TableName=new StringEX(_aRecord.Fields["vmeasuretablename"].Value.ToString().Trim());
				_TableType=new StringEX(_aRecord.Fields["vdescription"].Value.ToString().Trim());
				_PerformancePlanName=new StringEX(_aRecord.Fields["vplanname"].Value.ToString().Trim());
				_PerformancePlanID=new GuidEX(_aRecord.Fields["pk_hr_pf_plan"].Value.ToString().Trim());
			}
			_aRecord.Close();

		}
		/// <summary>
		/// 量表名称
		/// </summary>
		public StringEX TableName
		{
			get
			{
				if(Object.Equals(_TableName,null))
				{
					GetRefData();
				}
				return _TableName;
			}
		}
		/// <summary>
		/// 量表ID
		/// </summary>
		public GuidEX TableID
		{
			get
			{
				// The key is stored as a string attribute and wrapped in a new GuidEX on each
				// read.
				return new GuidEX(GetAttrib("FK_PK_HR_PF_PFTABLE").Value);
			}
			set
			{
				// The setter stores the GUID's value as a StringEX, so GetAttrib returns a string
				// type for this column.
				SetAttrib("FK_PK_HR_PF_PFTABLE",new StringEX(value.Value));
			}
		}
		/// <summary>
		/// 考评计划名称
		/// </summary>
		public StringEX PerformancePlanName
		{
			get
			{
				if(Object.Equals(_PerformancePlanName,null))
				{
					GetRefData();
				}
				return _PerformancePlanName;
			}
		}

		/// <summary>
		/// 考评计划ID
		/// </summary>
		public GuidEX PerformancePlanID
		{
			get
			{
				// This is only filled as a side effect of GetRefData.
				return _PerformancePlanID;
			}
		}


		#endregion

		/// <summary>
		/// 设置对象属性变量,并返回是否设置成功
		/// </summary>		
		/// <param name="AttribName">属性名称</param>
		/// <param name="Value">属性值</param>
		/// <returns>设置结果</returns>
		public override BoolEx SetAttrib(string AttribName,object Value)
		{
			// Stores the value first; the checks after it only add side effects for the primary
			// key column, comparing names without regard to case or surrounding spaces.
			SetUniqueInstance(AttribName,Value);
			if(AttribName.ToUpper().Trim()==("PK_hr_pf_Interview".ToUpper().Trim()))
			{
				// The cast assumes the primary key is passed as a GuidEX; any other type throws
				// InvalidCastException.
				this.ObjectGUID=(GuidEX)Value;
			}

			if(AttribName.ToUpper().Trim()==("PK_hr_pf_Interview".ToUpper().Trim()))
			{
				// Only these four caches are reset when the key changes; the person, job, visitor,
				// table type and plan ID caches keep their earlier lookups.
				_DepartmentName=null;
				_JobName=null;
				_TableName=null;
				_PerformancePlanName=null;
			}
			// The result is true for every call.
			BoolEx _Itemvalue=new BoolEx(true);	
						
			return _Itemvalue;
		}
	}
}
