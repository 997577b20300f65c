/*
 * Represents a performance indicator row of hr_pf_Indexes as a KPI object and pairs it with a
 * KPIManager that loads, validates, inserts, updates and deletes those rows. A KPI keeps its
 * fields in a hashtable keyed by trimmed, upper-cased "table-field" names. It passes its
 * persistence calls to its own KPIManager, handing itself over, and the manager copies the
 * attributes into a BaseRecordItem for TableRecordAccesser. Indicators form a tree in which
 * vSuperiorStandard holds the parent's key, and the manager walks that tree with SQL queries to
 * set levels, gather descendants for deletion and load direct children. Setting a KPI's primary
 * key also copies it into its manager's ObjectGUID.
 */
using System;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using ADOCOMMON = SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
   
	/// <summary>
	/// 绩效指标类
	/// </summary>
	public class KPI : BaseBussinessItem
	{
		//绩效指标业务对象相关的主表及主键外键的名称
		public const string	sMainTableCode = "hr_pf_Indexes";
		/// <summary>
		/// Used with sMainTableCode to build the qualified key "hr_pf_Indexes-PK_hr_pf_Indexes",
		/// which SetAttrib watches for so it can mirror the key into the manager.
		/// </summary>
		public const string	sMainTablePK = "PK_hr_pf_Indexes";

		//绩效指标业务对象包含的基本字段
		private KPIManager _ChildrenManager;
		/// <summary>
		/// Holds each attribute value under a normalized key: "vStandardCode" is stored as
		/// "HR_PF_INDEXES-VSTANDARDCODE", so lookups ignore case and surrounding spaces and may
		/// omit the table prefix.
		/// </summary>
		private System.Collections.Hashtable _KPIAtributes;
	
        /// <summary>
        /// Exposes the manager's list itself, so changes made through it are seen by the manager,
        /// and the manager's Add, Remove and GetComposite change what this returns.
        /// </summary>
        public System.Collections.ArrayList children
        {
            get { return _ChildrenManager.children; }
        }

        public KPIManager ChildrenManager
        {
            get { return _ChildrenManager; }
        }

        /// <summary>
        /// The manager is marked as a container so that its Add and Remove also keep the in-memory
        /// children list in step with the database.
        /// </summary>
        public KPI()
		{
			_ChildrenManager = new KPIManager();
			_ChildrenManager.bIsContainer = true;
			_KPIAtributes = new System.Collections.Hashtable();
		}

		/// <summary>
		/// 取绩效指标对象
		/// </summary>
		/// <param name="KPIID"></param>
        public KPI GetBussinessItem(ADOCOMMON.GuidEX KPIID)
		{
			// Loads a fresh KPI from the database. The returned object is separate from this
			// instance and has its own manager and empty children list.
			return (KPI)_ChildrenManager.GetBussinessItem(KPIID);
		}

		/// <summary>
		/// 获取对象的默认值
		/// </summary>
		/// <returns></returns>
		public KPI GetDefaultItem()
		{
			// The defaults come from TableRecordAccesser's default record for hr_pf_Indexes; null
			// is returned when that record or its field list is missing.
			return (KPI)_ChildrenManager.GetDefaultItem();
		}

		/// <summary>
		/// 检查绩效指标的某个字段是否有效
		/// </summary>
		/// <param name="CellName"></param>
		/// <param name="CellValue"></param>
		/// <returns></returns>
		public override ResultInfo CheckCell(string CellName, object CellValue)
		{
            ADOCOMMON.ExtendDataType exValue = null;
			// A value that is not already an ExtendDataType is wrapped as a StringEX built from
			// ToString(); a null CellValue throws at the ToString call.
			exValue = CellValue as ADOCOMMON.ExtendDataType;
            if (exValue == null)
            {
                exValue = new ADOCOMMON.StringEX();
                exValue.Value = CellValue.ToString();
            }
			// The text before the first "-" is dropped, so "hr_pf_Indexes-vStandardCode" is
			// checked as "vStandardCode"; a name without "-" gives IndexOf -1, so Substring(0)
			// keeps the whole name.
			return TableRecordAccesser.FieldCheck(sMainTableCode,CellName.Substring(CellName.IndexOf("-")+1),exValue);
		}

		/// <summary>
		/// 检查当前绩效指标的有效性
		/// </summary>
		/// <returns></returns>
		public override ResultInfo Check()
		{
			
			ResultInfo ri = new ResultInfo();//结果信息
			
			// Validation runs on a detached BaseRecordItem rather than on this object, so the
			// KPI's own attributes are not changed by the check.
			BaseRecordItem RecordItem = new BaseRecordItem(sMainTableCode);//绩效指标业务对象对应的数据存取对象
			
			//构造绩效指标记录对象
			//---------------根据数据表列进行构造，按数据表列构造存取对象-------------------
			System.Collections.ArrayList alColumns = GetAttribNameList();//数据表列集合

			// Each column name from GetAttribNameList is turned back into the qualified
			// "table-field" key to read the attribute, and the bare field code is used when
			// writing into the record; columns never set leave a null value in the record.
			for(int i=0;i<alColumns.Count;i++)
			{
				string sFieldName = ((ExtendFieldName)alColumns[i]).TableCode + "-" + ((ExtendFieldName)alColumns[i]).FieldCode; //数据列名
				
				ADOCOMMON.ExtendDataType exValue = this.GetAttrib(sFieldName);//数据列对应的内容

				RecordItem.SetFieldValue(((ExtendFieldName)alColumns[i]).FieldCode,exValue);
			}

			// Only field-level rules enforced by TableRecordAccesser are checked here; code and
			// name uniqueness and the level limit are checked by TableCheck through
			// KPIManager.Check.
			ri = TableRecordAccesser.RecordCheck(RecordItem);
			if(!ri.ISSuccess)
			{
				return ri;
			}
            
            return ri;
		}

		/// <summary>
		/// 绩效指标及其下属检查
		/// </summary>
		/// <returns></returns>
		public ResultInfo TableCheck()
		{
			// Runs the manager's duplicate and level checks, which may also overwrite this KPI's
			// StandardLevel with the computed level.
			return _ChildrenManager.Check(this);

		}

		/// <summary>
		/// 获取当前对象中某个属性的值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <returns></returns>
		public override ADOCOMMON.ExtendDataType GetAttrib(string AttribName)
		{
			string sKeyName = AttribName;

			// An attribute name without "-" is taken as a field of hr_pf_Indexes and gets the
			// table prefix, matching how SetAttrib stores keys.
			if(sKeyName.IndexOf("-",0,sKeyName.Length) < 0)
			{ 
				sKeyName = sMainTableCode + "-" + sKeyName;
			}
	
			if(_KPIAtributes.ContainsKey(sKeyName.Trim().ToUpper()))
			{
				return (ADOCOMMON.ExtendDataType)_KPIAtributes[sKeyName.Trim().ToUpper()];
			}
			else
			{
				// An attribute that was never set returns null, so the typed property getters also
				// return null and callers reading .Value must check first.
				return null;
			}
		}

		/// <summary>
		/// 获取当前对象属性列表
		/// </summary>
		/// <returns></returns>
		public override System.Collections.ArrayList GetAttribNameList()
		{
			System.Collections.ArrayList alColumns = new System.Collections.ArrayList();

			// The column list comes from the table configuration known to BaseRecordItem, not from
			// the attributes held in this object, so it lists every field even when few are set.
			BaseRecordItem rcConfigItem = new BaseRecordItem(sMainTableCode);

			foreach(string sFieldName in rcConfigItem.GetFieldNameList())
			{
				ExtendFieldName fieldNameExtended =new ExtendFieldName(rcConfigItem.TableCode,sFieldName);

				alColumns.Add(fieldNameExtended);
			}

			return alColumns;
		}

		
		/// <summary>
		/// 设置当前对象中某个属性的值
		/// </summary>
		/// <param name="AttribName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public override ADOCOMMON.BoolEx SetAttrib(string AttribName,object Value)
		{
			ADOCOMMON.ExtendDataType exValue = null;
			// Plain values are stored as StringEX; a typed getter such as ISValid or StandardLevel
			// casts the stored value and throws InvalidCastException if it was set this way with a
			// non-matching type.
			exValue = Value as ADOCOMMON.ExtendDataType;
            if (exValue == null)
            {
                exValue = new ADOCOMMON.StringEX();
                exValue.Value = Value.ToString();
            }

           
			string sKeyName = AttribName;

			if(sKeyName.IndexOf("-",0,sKeyName.Length) < 0)
			{ 
				sKeyName = sMainTableCode + "-" + sKeyName;
			}
	
			// Hashtable.Add throws on a duplicate key, so an existing entry is removed first to
			// let a second set replace the value.
			if(_KPIAtributes.ContainsKey(sKeyName.Trim().ToUpper()))
			{
				_KPIAtributes.Remove(sKeyName.Trim().ToUpper());//在集合中则先删除，再加入
			}

			_KPIAtributes.Add(sKeyName.Trim().ToUpper(),exValue);
			
			//如果是主键设置主键值，同时在集合对象中添加
			if(sKeyName.Trim().ToUpper() == (sMainTableCode + "-" + sMainTablePK).ToUpper())
			{
                (this._ChildrenManager.ObjectGUID as ADOCOMMON.ExtendDataType).Value = exValue.Value;
			}
				
			// Always reports true; values are not validated when set, only later through
			// CheckCell, Check or TableCheck.
			return new ADOCOMMON.BoolEx(true);
		}

		/// <summary>
		/// 绩效指标编码属性
		/// </summary>
        public ADOCOMMON.StringEX  Code
		{
            // Each typed property reads and writes the shared attribute table under its fully
            // qualified key, so it is interchangeable with GetAttrib and SetAttrib on the same
            // field name.
            set { SetAttrib("hr_pf_Indexes-vStandardCode", value); }
            get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vStandardCode"); }
		}

		/// <summary>
		/// 绩效指标定义属性
		/// </summary>
		public ADOCOMMON.StringEX  Define
		{
			set { SetAttrib("hr_pf_Indexes-vStandardDef",value); }
            get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vStandardDef"); }
		}

		/// <summary>
		/// 绩效指标评价标准属性
		/// </summary>
		public ADOCOMMON.StringEX  EvaluateSTD
		{
			set { SetAttrib("hr_pf_Indexes-vGradeStd",value); }
            get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vGradeStd"); }
		}

		/// <summary>
		/// 绩效指标是否可用属性
		/// </summary>
        public ADOCOMMON.BoolEx ISValid
		{
			set { SetAttrib("hr_pf_Indexes-bValidate",value);  }
            get { return (ADOCOMMON.BoolEx)GetAttrib("hr_pf_Indexes-bValidate"); }
		}

		/// <summary>
		/// 绩效指标名称属性
		/// </summary>
        public ADOCOMMON.StringEX  Name
		{
			set { SetAttrib("hr_pf_Indexes-vStandardName",value); }
            get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vStandardName"); }
		}

		/// <summary>
		/// 上级绩效指标对象属性
		/// </summary>
        public ADOCOMMON.StringEX  ParentKPIID
		{
			// Holds the parent indicator's key. KPIManager.Check reads it to work out the level,
			// and a null value or the fixed GUID compared there makes this a top-level indicator.
			set { SetAttrib("hr_pf_Indexes-vSuperiorStandard",value); }
			get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vSuperiorStandard"); }
		}

		/// <summary>
		/// 绩效指标单位属性
		/// </summary>
        public ADOCOMMON.StringEX  UnitName
		{
			set { SetAttrib("hr_pf_Indexes-vMeasureUnit",value);  }
			get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-vMeasureUnit"); }
		}

		/// <summary>
		/// 指标层次属性
		/// </summary>
        public ADOCOMMON.LongEx StandardLevel
		{
			// KPIManager.Check computes and overwrites this value from the parent's level, so
			// values set by callers do not survive TableCheck.
			set { SetAttrib("hr_pf_Indexes-iStandardLevel",value); }
			get { return (ADOCOMMON.LongEx)GetAttrib("hr_pf_Indexes-iStandardLevel"); }
        }

		/// <summary>
		/// 绩效指标唯一标识
		/// </summary>
        public override ADOCOMMON.GuidEX ObjectGUID
		{
			// Setting this goes through SetAttrib with the primary-key name, so the value is also
			// written into the manager's ObjectGUID.
			set { SetAttrib("hr_pf_Indexes-PK_hr_pf_Indexes",value); }
            get { return (ADOCOMMON.GuidEX)GetAttrib("hr_pf_Indexes-PK_hr_pf_Indexes"); }
			
		}

		/// <summary>
		/// 时间戳用来记录数据记录状态
		/// </summary>
        public override ADOCOMMON.StringEX TimeFlag
		{
			// The stored timestamp is passed to KPIManager.Update, which refuses to save when it
			// no longer matches the row in the database.
			set { SetAttrib("hr_pf_Indexes-hrts",value); }
            get { return (ADOCOMMON.StringEX)GetAttrib("hr_pf_Indexes-hrts"); }
		}




		/// <summary>
		/// 增加下属绩效指标
		/// </summary>
		/// <param name="NewKPI"></param>
		/// <returns></returns>
		public virtual ResultInfo AddKPI(KPI NewKPI)
		{
			ResultInfo ri = new ResultInfo();
			//以下新增绩效指标下属绩效指标列表
			ri = this._ChildrenManager.Add(NewKPI);
			return ri;
		}

		/// <summary>
		/// 删除下属绩效指标
		/// </summary>
		/// <param name="ChildKPI"></param>
		/// <returns></returns>
		public virtual ResultInfo RemoveKPI(KPI ChildKPI)
		{
			ResultInfo ri = new ResultInfo();

			// Deletes the child together with all of its descendants in the database, and only
			// when none of them is referenced.
			ri = _ChildrenManager.Remove(ChildKPI);

			return ri;
		}

		/// <summary>
		/// 更新绩效指标
		/// </summary>
		/// <returns></returns>
		public ResultInfo Update()
		{
			// Saves this object's attributes through the manager, after the timestamp check
			// against the stored row.
			return _ChildrenManager.Update(this);
		}
		
		/// <summary>
		/// 绩效指标取子绩效指标
		/// </summary>
		/// <param name="childIndex"></param>
		/// <returns></returns>
		public virtual KPI GetChild(int childIndex)
		{
			// An index outside 0 to Count-1 returns null instead of throwing.
			if (this.children.Count > childIndex && childIndex >= 0)
			{
				return  (KPI)this.children[childIndex];
			}
			return null;
		}
		
		/// <summary>
		/// 绩效指标取所有的下属绩效指标
		/// </summary>
		/// <returns></returns>
		public virtual KPI GetComposite()
		{
			// Reloads only the direct children from the database, replacing whatever the list
			// held; grandchildren are not loaded into them.
			_ChildrenManager.GetComposite(this.ObjectGUID);
			if (this.children.Count <=0 )
			{
				return null;
			}
			else
			{
				return this;
			}
		}
		
	}
    /// <summary>
    /// 绩效指标管理类
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class KPIManager:BaseCollectionManager
	{
		/// <summary>
		/// 绩效指标业务对象相关的主表及主键外键的名称
		/// </summary>
		public const string	sMainTableCode = "hr_pf_Indexes";
		/// <summary>
		/// Combined into SQL text and into the attribute name read by GetIndexListXml.
		/// </summary>
		public const string	sMainTablePK = "PK_hr_pf_Indexes";

		/// <summary>
		/// 判断对象自身用到，当前对象即为容器对象
		/// </summary>
		public bool bIsContainer;

		/// <summary>
		/// Supplies the query that ChildCount runs when this manager is not a container.
		/// </summary>
		private SQLEntity _DataRange = new SQLEntity();

		private System.Collections.ArrayList _children=new System.Collections.ArrayList();	
		
		public KPIManager()
		{
		}

		/// <summary>
		/// 增加绩效指标记录
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			ResultInfo ri = new ResultInfo();

			BaseRecordItem RecordItem = new BaseRecordItem(sMainTableCode);
	
			//---------------根据数据表列进行构造，按数据表列构造存取对象-------------------
			System.Collections.ArrayList alColumns = NewObject.GetAttribNameList();

			for(int i=0;i<alColumns.Count;i++)
			{
				string sFieldName = ((ExtendFieldName)alColumns[i]).TableCode + "-" + ((ExtendFieldName)alColumns[i]).FieldCode;
				
                ADOCOMMON.ExtendDataType exValue = NewObject.GetAttrib(sFieldName);

				RecordItem.SetFieldValue(((ExtendFieldName)alColumns[i]).FieldCode,exValue);
			}

			//-------------------------新增数据记录-----------------------------------------
			ri = TableRecordAccesser.Add(RecordItem);
			//增加当前业务对象

			if(ri.ISSuccess && this.bIsContainer)
			{
				foreach(KPI eachItem in this._children)
				{
                    if (eachItem.ObjectGUID.Value == this.ObjectGUID.Value)
                    {
						// Leaving the loop straight after Remove is required, since changing an
						// ArrayList while enumerating it makes the next MoveNext throw.
						this._children.Remove(eachItem);
						break;
					}
				}
				this._children.Add(NewObject);
			}
			
			return ri;
		}

		/// <summary>
		/// 检查绩效指标对象有效性
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			ResultInfo ri = new ResultInfo();
			

			//检查绩效指标是否重复
			if( IsFieldValueRepeated(sMainTableCode,"vStandardCode",NewObject.GetAttrib("vStandardCode").Value,
                   "PK_hr_pf_Indexes <> '"+EscapeSql(NewObject.ObjectGUID.Value)+"'").ISSuccess)
			{
				ri.ISSuccess = false;
				ri.ErrorMessage = "指标编码重复";
				return ri;
			}

			//检查各级指标的绩效是否重复
			if( IsFieldValueRepeated(sMainTableCode,"vStandardName",NewObject.GetAttrib("vStandardName").Value,
                    "PK_hr_pf_Indexes <> '" + EscapeSql(NewObject.ObjectGUID.Value) + "'").ISSuccess)
			{
				ri.ISSuccess = false;
				ri.ErrorMessage = "指标名称重复";
				return ri;
			}
			// The cast fails with InvalidCastException if a non-KPI item is passed, even though
			// the parameter type is the base class.
			KPI theKPI = (KPI)NewObject;
			//检查指标级次
		       PersistBroker    persistbroker = new PersistBroker(); //实例化数据解析器对象

		       // The level is computed in SQL as the parent's iStandardLevel + 1. For a parent at
		       // level 3 the child gets "4", and a parent at level 10 gives 11, which is rejected
		       // below.
		       if(!theKPI.ParentKPIID.IsNull && theKPI.ParentKPIID.Value != "00000000-0000-0000-0000-000000000000")
				{
				String strSelectString="select iStandardLevel+1 from hr_pf_Indexes where PK_hr_pf_Indexes='"+EscapeSql(theKPI.ParentKPIID.Value)+"'";//生成查询语句
				
				ADODB.RecordsetClass rsTable = persistbroker.Query(strSelectString);//查询出符合条件的记录集

				if(rsTable!=null)
				{

					if(!rsTable.EOF)
					{
						// Writes into the existing StandardLevel value object instead of replacing
						// it, so this needs that attribute to already hold a LongEx.
						theKPI.StandardLevel.Value  = Convert.ToString(rsTable.Fields[0].Value);//查询字段的值为记录指标的级次
						rsTable.Close();
						if(Convert.ToInt32(theKPI.StandardLevel.Value)>10)// 级次不能大于10
						{
							ri.ISSuccess = false;
							ri.ErrorMessage = "指标的级次不能大于十级";
							return ri;
						}
					}
					else
					{
						// An empty result means no row has the parent's key, so the parent is
						// reported as deleted.
						rsTable.Close();
						ri.ISSuccess = false;
						ri.ErrorMessage = "上级指标已被删除";
						return ri;
					}
				}
				else
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "访问数据库错误";
					return ri;
				}

					
				
				
			}
			else
			{
				// Top-level indicators always get level 1.
				theKPI.StandardLevel.Value="1";
			}

			
					    
			ri.ISSuccess = true;
			return ri;
		}

		/// <summary>
		/// 获取绩效指标对象的默认值
		/// </summary>
		/// <returns></returns>
		public override BaseBussinessItem GetDefaultItem()
		{
			
			KPI theKPI= new KPI();

			// Fields whose default value is null are skipped, so they stay unset in the new KPI
			// and read back as null.
			BaseRecordItem RecordItem = TableRecordAccesser.GetDefaultRecordItem(sMainTableCode);

			if(RecordItem == null)
			{
				return null;
			}

			System.Collections.Specialized.StringCollection alFileds = RecordItem.GetFieldNameList();

			if(alFileds == null)
			{
				return null;
			}

			for(int i=0;i<alFileds.Count;i++)
			{
                ADOCOMMON.ExtendDataType exValue = RecordItem.GetFieldValue(alFileds[i]);

				if(exValue != null)
				{
					// Keys are given the table prefix here so they match the form SetAttrib
					// normalizes to; setting the primary key this way also mirrors it into the new
					// KPI's own manager.
					theKPI.SetAttrib(sMainTableCode+"-"+alFileds[i],exValue);
				}
			}

			return theKPI;
		}

		/// <summary>
		/// 获取绩效指标主表对象
		/// </summary>
		/// <param name="ObjectID"></param>
		/// <returns></returns>
		public override BaseBussinessItem GetBussinessItem(ADOCOMMON.GuidEX ObjectID)
		{
			KPI theKPIItem= new KPI();

            // A null record, for example when no row has the key, gives a null result, which
            // GetComposite then skips.
            BaseRecordItem RecordItem = TableRecordAccesser.GetRecordItem(sMainTableCode, ObjectID);

			if(RecordItem == null)
			{
				return null;
			}

			System.Collections.Specialized.StringCollection alFileds = RecordItem.GetFieldNameList();

			if(alFileds == null)
			{
				return null;
			}

			for(int i=0;i<alFileds.Count;i++)
			{
                ADOCOMMON.ExtendDataType exValue = RecordItem.GetFieldValue(alFileds[i]);

				if(exValue != null)
				{
					theKPIItem.SetAttrib(sMainTableCode+"-"+alFileds[i],exValue);
				}
			}

			
			return theKPIItem;
		}

		/// <summary>
		/// 删除绩效指标记录
		/// </summary>
		/// <param name="ObjectGUID"></param>
		/// <returns></returns>
		public override ResultInfo Remove(string ObjectGUID)
		{
			ResultInfo ri = new ResultInfo();

			RefrenceChecker rcChecker = new RefrenceChecker();

			// Builds the SQL IN list, starting with the target's own escaped key; with descendants
			// g1 and g2 it becomes "'id','g1','g2'".
			string strWhere = "'" + EscapeSql(ObjectGUID) + "'";
            // Deletion is refused as a whole if the indicator itself is referenced, before any
            // descendant is examined.
            ri = RefrenceChecker.HasNoRef(sMainTableCode, sMainTablePK, new ADOCOMMON.GuidEX(ObjectGUID));
			if(!ri.ISSuccess)
			{
				ri.ErrorMessage = "该指标已被引用不能被删除！";
				return ri;
			}

			// Collects every descendant, not only direct children, so the whole subtree is checked
			// for references and deleted together.
			System.Collections.ArrayList alChildrenKPIGuidList = GetKPIChildrenList(ObjectGUID);
			
			foreach(string sEachGuid in alChildrenKPIGuidList)
			{
				
				ri = RefrenceChecker.HasNoRef(sMainTableCode,sMainTablePK,new ADOCOMMON.GuidEX(sEachGuid));
				if(!ri.ISSuccess)
				{
					ri.ErrorMessage = "该指标下级指标已被引用不能被删除！";
					return ri;
				}
				
				
					strWhere = strWhere + ",'" + EscapeSql(sEachGuid) + "'";
				
			}
			
			// Deletes the target and all collected descendants with one RemoveList call. It runs
			// only after every reference check has passed, so a referenced descendant stops the
			// whole delete.
			ri = TableRecordAccesser.RemoveList(sMainTableCode,sMainTablePK + " in (" + strWhere + ")");
			
			//从当前对象中删除该业务对象
			if(ri.ISSuccess && this.bIsContainer)
			{
				foreach(KPI eachItem in this._children)
				{
                    // Matches by string value against the GUID passed in. Only the top item is
                    // taken out of the in-memory list, since descendants are not stored there.
                    if (eachItem.ObjectGUID.Value == ObjectGUID)
					{
						this._children.Remove(eachItem);
						break;
					}
				}
			}
			
			return ri;


			

		}

		/// <summary>
		/// 删除绩效指标记录
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			ResultInfo ri = new ResultInfo();

			if(NewObject == null)
			{
				ri.ISSuccess = false;
				ri.ErrorMessage = "对象无效";
				return ri;
			}

			// Delegates to the string overload, so the subtree deletion and reference checks apply
			// to objects too.
			return this.Remove(NewObject.ObjectGUID.Value);
		}

			
		/// <summary>
		/// 修改绩效指标记录
		/// </summary>
		/// <param name="ModifyedObject"></param>
		/// <returns></returns>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			ResultInfo ri = new ResultInfo();

			//检查记录状态是否处于集合状态.
            if (TableRecordAccesser.CheckRecordItemStatus(sMainTableCode, ModifyedObject.ObjectGUID, ModifyedObject.TimeFlag) != DataExistType.DataExistTypeExist)
			{
				ri.ISSuccess = false;
				ri.ErrorMessage = "数据记录已被修改或删除";
				return ri;
			}

			//构造需要来修改的记录
			BaseRecordItem RecordItem = new BaseRecordItem(sMainTableCode);
	
			//---------------根据数据表列进行构造，按数据表列构造存取对象-------------------
			System.Collections.ArrayList alColumns = ModifyedObject.GetAttribNameList();

			for(int i=0;i<alColumns.Count;i++)
			{
				string sFieldName = ((ExtendFieldName)alColumns[i]).TableCode + "-" + ((ExtendFieldName)alColumns[i]).FieldCode;
				
                ADOCOMMON.ExtendDataType exValue = ModifyedObject.GetAttrib(sFieldName);

				RecordItem.SetFieldValue(((ExtendFieldName)alColumns[i]).FieldCode,exValue);
			}

			// The whole row is written from the object's attributes, and attributes never set are
			// passed as null values.
			return TableRecordAccesser.Update(RecordItem);
		}

		/// <summary>
		/// 绩效指标个数
		/// </summary>
        public override int ChildCount
		{
			get 
			{
				// A non-container manager counts rows by running DataRange's SelectString; a null
				// result from the query would throw here.
				if(!bIsContainer)
				{
					PersistBroker parser = new PersistBroker();
					return parser.Query(this.DataRange.SelectString).RecordCount;
				}
				
				// A container returns the size of the in-memory list, which reflects only what
				// GetComposite, Add and Remove have put into it.
				return children.Count;
			}
		}

		/// <summary>
		/// 绩效指标数据范围
		/// </summary>
		public override SQLEntity DataRange
		{
			get
			{
				return this._DataRange;
			}
			set
			{
				this._DataRange = value;
			}
		}

		/// <summary>
		/// 绩效指标对象集合
		/// </summary>
		public System.Collections.ArrayList children
			{
			get
			{
				return this._children;
			}
			set
			{
				this._children = value;
			}
		}

		/// <summary>
		/// 根据查询条件，获得xml文档
		/// </summary>
		/// <param name="Where">查询条件，如果为空，则取所有</param>
		/// <returns>返回xml文档</returns>
		public string GetIndexListXml(string Where)
		{
			try
			{
				PersistBroker parser = new PersistBroker();
				System.Xml.XmlDocument objXmlDocument = new System.Xml.XmlDocument();
				System.Xml.XmlNode objXmlNode ;
				System.Xml.XmlAttribute objXmlAttribute; 
				object anyObj;

				string strSql = "select * from hr_pf_Indexes ";

				// The Where text is appended to the SQL unchanged. An empty string selects all
				// rows, and a null Where throws on Trim, which the catch turns into a null result.
				if(Where.Trim() != "")
				{
					strSql += " where " + Where;
				}
	
				// Rows come out ordered by level, so top-level indicators appear first in the XML.
				strSql += " order by iStandardLevel ";//根据指标级次排序
	       
				objXmlDocument.LoadXml("<root></root>");

				ADODB.RecordsetClass recordSet = parser.Query(strSql);

				if(recordSet != null)
				{
					while(!recordSet.EOF)
					{
						// Each row becomes a KPI element under root, carrying attributes that are
						// named after the selected columns.
						objXmlNode = objXmlDocument.CreateElement("KPI");

						objXmlAttribute = objXmlDocument.CreateAttribute(sMainTablePK);
						anyObj = recordSet.Fields[sMainTablePK].Value;
						// Braces are removed from GUID text, so "{A1...}" is written as "A1...",
						// the same form other code compares with.
						objXmlAttribute.Value = anyObj.ToString().Replace("{","").Replace("}","");
						objXmlNode.Attributes.Append(objXmlAttribute);
						
						objXmlAttribute = objXmlDocument.CreateAttribute("vStandardCode");
						anyObj = recordSet.Fields["vStandardCode"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("vStandardName");
						anyObj = recordSet.Fields["vStandardName"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("vStandardDef");
						anyObj = recordSet.Fields["vStandardDef"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("vGradeStd");
						anyObj = recordSet.Fields["vGradeStd"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("vMeasureUnit");
						anyObj = recordSet.Fields["vMeasureUnit"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);
						
						objXmlAttribute = objXmlDocument.CreateAttribute("vRemark");
						anyObj = recordSet.Fields["vRemark"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);
						
						objXmlAttribute = objXmlDocument.CreateAttribute("vSuperiorStandard");
						anyObj = recordSet.Fields["vSuperiorStandard"].Value;
						// The same brace stripping is applied to the parent key so it can be
						// matched against other rows' PK_hr_pf_Indexes attributes.
						objXmlAttribute.Value = (""+anyObj.ToString()).Replace("{","").Replace("}","");
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("iStandardLevel");
						anyObj = recordSet.Fields["iStandardLevel"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						objXmlAttribute = objXmlDocument.CreateAttribute("bValidate");
						anyObj = recordSet.Fields["bValidate"].Value;
						objXmlAttribute.Value = anyObj.ToString();
						objXmlNode.Attributes.Append(objXmlAttribute);

						

		
						objXmlDocument.FirstChild.AppendChild(objXmlNode);
		
						recordSet.MoveNext();
					}
				}
				return objXmlDocument.OuterXml;
			}
			catch(Exception ex)
			{
				// Any failure, whether in the query, a missing column or a null field value, is
				// written to the console and makes the method return null rather than partial XML.
				Console.WriteLine(ex.Message);
				return null;
			} 
			
		}

		
		/// <summary>
		/// 根据父指标唯一标识，查出所有可能的下属指标唯一标识
		/// </summary>
		/// <param name="ParentGuid">父对象唯一标识</param>
		/// <returns>返回符合条件的记录集的指标唯一标识集合</returns>
		public System.Collections.ArrayList GetDirectChildrenList(string ParentGuid)
		{	
			System.Collections.ArrayList alGuidList = new System.Collections.ArrayList();//所有子指标的指标唯一标识的集合
			
			 			PersistBroker    persistbroker = new PersistBroker(); //实例化数据解析器对象
			
			// Finds only rows whose parent column equals the given key exactly, so the key must be
			// written in the same form stored in vSuperiorStandard.
			String strSelectString="select PK_hr_pf_Indexes from hr_pf_Indexes where vSuperiorStandard ='"+EscapeSql(ParentGuid)+"'";//生成查询语句
			ADODB.RecordsetClass rsTable = persistbroker.Query(strSelectString);//查询出符合条件的记录集


			if(rsTable!=null)
			{
				while(!rsTable.EOF)
				{
					// GUIDs are added as the recordset's ToString text, in the order the query
					// returns them.
					alGuidList.Add(rsTable.Fields[sMainTablePK].Value.ToString());
				    rsTable.MoveNext();
			     }
			}
			return alGuidList;
		}

		/// <summary>
		/// 根据父指标唯一标识，查出所有可能的下级指标的指标唯一标识
		/// </summary>
		/// <param name="ParentGuid">父对象唯一标识</param>
		/// <returns>返回当前业务对象的指标唯一标识集合</returns>
		public System.Collections.ArrayList GetKPIChildrenList(string ParentGuid)
		{
			System.Collections.ArrayList alKPIGuidList = new System.Collections.ArrayList();//所有子指标的指标唯一标识的集合
		
			  	PersistBroker    persistbroker = new PersistBroker(); //实例化数据解析器对象

			// A stack gives a depth-first walk that needs no recursion; the starting key itself is
			// never added to the result.
			System.Collections.Stack stackGuid = new System.Collections.Stack(); //存放所有可能子孙指标的指标唯一标识
			
			string sGuid = null;//取出的指标唯一标识


			KPI CurrentKPIItem = new KPI();//当前绩效指标对象
			
			System.Collections.ArrayList alChildrenGuids = this.GetDirectChildrenList(ParentGuid);
			foreach(string EachGuid in alChildrenGuids)
			{
				// The direct children are seeded first. With parent P having children A and B, and
				// B having child C, the pops give B, then C, then A, so the result is [B, C, A].
				stackGuid.Push(EachGuid);//将父指标唯一标识存放到堆栈中
			}

			while(stackGuid.Count > 0)//如果堆栈为空，则退出循环
			{

				sGuid = (string)stackGuid.Pop();//取出堆栈顶部的指标唯一标识
				if(sGuid!=null)
				{

					// Each popped key is expanded by one more query before it is recorded, so the
					// number of queries grows with the number of descendants.
					System.Collections.ArrayList alGuids = GetDirectChildrenList(sGuid);//根据指标唯一标识取出包括的下级指标指标唯一标识的集合
		

					foreach(string EachGuid in alGuids)
					{
						stackGuid.Push(EachGuid);//将下级指标唯一标识存放到堆栈中
					}
				
					//该下级指标的指标唯一标识添加到结果集合中
					alKPIGuidList.Add(sGuid);
				}

			}
			return alKPIGuidList;

		}

		/// <summary>
		/// 根据查询条件，检查表的数据重复性
		/// </summary>
		/// <param name="TableCode"></param>
		/// <param name="FieldCode"></param>
		/// <param name="FieldValue"></param>
		/// <param name="Where"></param>
		/// <returns></returns>
		private ResultInfo IsFieldValueRepeated(string TableCode, string FieldCode, string FieldValue, string Where)
		{
			ResultInfo ri= new ResultInfo();
			ri.ISSuccess = true;

			PersistBroker persistbroker = new PersistBroker();
			
			ADODB.RecordsetClass rsTheTable = null;

			string sSql;
			// FieldValue is escaped, but TableCode, FieldCode and Where are inserted as given, so
			// callers supply them only from fixed text or already escaped parts.
			sSql = "select 1 from "  + TableCode + " where " + FieldCode + "='" + EscapeSql(FieldValue) + "'";
			
			if(Where.Trim() != "")
			{
				sSql = sSql + " and " + Where;
			}

			try
			{ 
				rsTheTable = persistbroker.Query(sSql);
				if(rsTheTable != null)
				{
					// ISSuccess becomes false only when the query returns an empty recordset; a
					// null recordset or an exception leaves it true, which Check reads as a
					// repeated value.
					if(rsTheTable.EOF)
					{
						ri.ISSuccess = false;
					}
				}
			}
			catch(Exception)
			{
			}
			return ri;

		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="Value"></param>
		/// <returns></returns>
		private static string EscapeSql(string Value)
		{
			// Doubling single quotes keeps a value inside its SQL literal, so "O'Neil" becomes
			// 'O''Neil'; null stays null.
			return Value == null ? null : Value.Replace("'", "''");
		}

		public ResultInfo GetComposite(ADOCOMMON.GuidEX KPIID)
		{
			ResultInfo ri = new ResultInfo();
			System.Collections.ArrayList allstrGuid =GetDirectChildrenList(KPIID.Value);
		    
			// The list is cleared before loading, so earlier contents, including items added
			// through Add, are replaced by what is in the database.
			children.Clear();
			foreach(string eachstrGuid in allstrGuid)
			{
                // Each child is loaded separately with GetBussinessItem, and keys whose row cannot
                // be read are skipped without reporting failure.
                KPI eachKPi = (KPI)GetBussinessItem(new ADOCOMMON.GuidEX(eachstrGuid));
				if(eachKPi != null)
				{
					children.Add(eachKPi);
				}
			}
			ri.ISSuccess = true;
			return ri;
		}
	}
}
