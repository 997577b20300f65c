/*
 * Reads and writes score rows in the hr_pf_GradeResult table for one evaluated person or
 * department, and keeps the loaded rows as KPIScoreItem objects in a hashtable keyed by
 * upper-cased object GUID. RefreshKPIScoreCol fills that hashtable, and CheckList, GatherScore,
 * SetActualTotalScore, UpdateKPIScoreCol and SaveToTotalRst walk it, so they see nothing until it
 * has been filled. GatherScore computes a raw score per item, converts it to an actual score
 * through a numeric or level score group, and writes every item back. SaveToTotalRst then copies
 * those actual scores into the total-result tables named in hr_pf_indexsource. Every SQL statement
 * is built by concatenation, with quotes doubled through SqlValue.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using ADODB;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// KPI得分管理
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class KPIScoreManager:BaseCollectionManager
	{
		/// <summary>
		/// Shared lookup for the gather record; callers read its IsDepartment right after calling
		/// GetPfType, so those two calls stay in that order.
		/// </summary>
		private QuizzeeInProject _QuizzeeInProjectManager = new QuizzeeInProject();

		/// <summary>
		/// True makes queries filter on cDepCode, false on cPsn_Num; RefreshKPIScoreCol,
		/// GetKPIScoreItemGuid and JudgeNullIndex overwrite it from the gather record.
		/// </summary>
		private bool _IsDepartment;

		/// <summary>
		/// Keys are ObjectGUID strings upper-cased but not trimmed, values are KPIScoreItem;
		/// RefreshKPIScoreCol replaces the whole table.
		/// </summary>
		private Hashtable _KPIScoreItemCol = new Hashtable();
		public KPIScoreManager()
		{
			// Runs on every construction, including the extra managers created inside
			// RefreshKPIScoreCol and JudgeNullIndex.
			Score.SetConnStringForVB();
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string SqlValue(string value)
		{
			// Null passes through, and concatenating null into SQL adds nothing, giving ''; for
			// example O'Neil becomes O''Neil.
			if(value == null)
				return null;
			return value.Replace("'","''");
		}

		#region 属性定义
		/// <summary>
		/// 是否针对部门的考核
		/// </summary>
		public bool IsDepartment
		{
			get{return _IsDepartment;}
			set{_IsDepartment = value;}
		}
        	/// <summary>
		/// 检查得分列表中的各项
		/// </summary>
		public ResultInfo CheckList()
		{
			string ErrMsg="";

			ResultInfo info=new ResultInfo(true);
			KPIScoreItem scoreItem=new KPIScoreItem();
			// Returns the first failing ResultInfo at once; if every item passes, the last item's
			// result comes back, or the initial success when the table is empty.
			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				scoreItem= (KPIScoreItem)de.Value;
				info=scoreItem.Check();
				if (!info.ISSuccess)
				{
					return info;
				}
				if (info.ErrorMessage.Trim()!="")
				{
				 ErrMsg=ErrMsg + info.ErrorMessage + "\n\r";
				}
			}

			if (ErrMsg.Trim() != "")
			{
			 ErrMsg=ErrMsg + "请刷新后再修改这些记录";
			}
			return info;
		}
		#endregion 属性定义

		#region 基本方法实现

		/// <summary>
		/// 增加一项KPIScore
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			ResultInfo info = new ResultInfo(true);
			PersistBroker oPersist=new PersistBroker();

			BaseRecordItem ri = new BaseRecordItem();
			// Attributes are read by their "TableCode-FieldCode" key but stored under FieldCode
			// alone, because the record item is addressed by column name.
			for(int i=0;i<NewObject.GetAttribNameList().Count;i++)
			{
				ExtendFieldName attrib=(ExtendFieldName)NewObject.GetAttribNameList()[i];
				ExtendDataType v=NewObject.GetAttrib(attrib.TableCode+"-"+attrib.FieldCode);
				ri.SetFieldValue(attrib.FieldCode,v);
			}
			// The table code is set after the fields and before the insert, so
			// TableRecordAccesser.Add targets hr_pf_GradeResult.
			ri.TableCode = "hr_pf_GradeResult";
			info = TableRecordAccesser.Add(ri);
			return info;
		}

		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			// No manager-level validation: this always reports success.
			ResultInfo info = new ResultInfo(true);

			return info;

		}

		/// <summary>
		/// 创建一个KPIScore
		/// </summary>
		/// <returns></returns>
		public KPIScoreItem CreateKPIScoreItem()
		{
           // The cast holds because GetDefaultItem below builds a KPIScoreItem.
           return (KPIScoreItem)this.GetDefaultItem();
		}

		/// <summary>
		/// 得到默认的得分项，主键赋新的Guid
		/// </summary>
		/// <returns>详细的类</returns>
		public override BaseBussinessItem GetDefaultItem()
		{
			KPIScoreItem newitem = new KPIScoreItem();

			// An empty GUID asks for a template record that supplies the field list and default
			// values; the same GuidEX is later reused for the new primary key.
			GuidEX _Guid=new GuidEX();
			_Guid.Value = "";
			BaseRecordItem ri = TableRecordAccesser.GetRecordItem("hr_pf_GradeResult",_Guid);

			for(int i=0;i<ri.GetFieldNameList().Count;i++)
			{
				string fieldname = ri.GetFieldNameList()[i].ToUpper().Trim();
				// Field names are already upper-cased, so this matches any column whose first five
				// characters are FK_PK; for example FK_PK_HR_PF_PLAN compares equal to FK_PK over
				// five characters.
				if (String.Compare(fieldname.ToUpper().Trim(),0,"fk_PK".ToUpper().Trim(),0,5)==0)
				{
					newitem.SetAttrib("hr_pf_GradeResult-"+fieldname,new GuidEX(ri.GetFieldValue(fieldname).Value));
				}
				else if(fieldname == "pk_hr_pf_GradeResult".ToUpper().Trim())
				{
					// Only the primary key gets a fresh Guid, so each default item is a distinct
					// new row.
					_Guid.Value = System.Guid.NewGuid().ToString();
					newitem.SetAttrib("hr_pf_GradeResult-"+fieldname,_Guid);
				}
				else
				{
					newitem.SetAttrib("hr_pf_GradeResult-"+fieldname,ri.GetFieldValue(fieldname));
				}
			}

			object gradeResult=newitem.vGradeResult;
			return newitem;
		}

		/// <summary>
		/// 得到得分类
		/// </summary>
		/// <param name="_guid"></param>
		/// <returns></returns>
		public KPIScoreItem GetKPIScoreItem(GuidEX _guid)
		{
			return (KPIScoreItem)this.GetBussinessItem(_guid);
		}
		/// <summary>
		/// 通过一个参数名得到相应的类
		/// </summary>
		/// <param name="ObjectID">类的ID</param>
		/// <returns>详细的类</returns>
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			// A null ID returns null without touching the database.
			if(ObjectID == null)
				return null;
            
			PersistBroker oPersist=new PersistBroker();
			Recordset r;
			
			// Starting from the default item fills every attribute, so a column whose stored value
			// comes back null keeps its default, including the generated primary key.
			KPIScoreItem newitem = (KPIScoreItem)this.GetDefaultItem();

			BaseRecordItem ri = TableRecordAccesser.GetRecordItem("hr_pf_GradeResult",ObjectID);

			for(int i=0;i<newitem.GetAttribNameList().Count;i++)
			{
				ExtendFieldName attrib=(ExtendFieldName)newitem.GetAttribNameList()[i];
				ExtendDataType v=ri.GetFieldValue(attrib.FieldCode);
				if (v != null)
				{
					if(attrib.FieldCode.ToUpper().Trim() == "hrts".ToUpper().Trim())
					{
						// The row-version column is read again as text through money conversion,
						// so it travels as a StringEX string instead of binary.
						r=oPersist.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_GradeResult where PK_hr_pf_GradeResult = '"+SqlValue(ObjectID.Value.ToString())+"'");
			
						// The condition holds when the recordset is not both at BOF and EOF, that
						// is when it has a row.
						if(r.EOF == false || r.BOF == false)
						{
							newitem.SetAttrib(attrib.TableCode+"-"+attrib.FieldCode,new StringEX(r.Fields["stamp"].Value.ToString()));
						}	
					}
					else if(String.Compare(attrib.FieldCode.ToUpper().Trim(),0,"fk_PK".ToUpper().Trim(),0,5) == 0)
					{
						newitem.SetAttrib(attrib.TableCode+"-"+attrib.FieldCode,new GuidEX(v.Value));
					}
					else
					{
						newitem.SetAttrib(attrib.TableCode+"-"+attrib.FieldCode,v);
					}
				}
			}
			return newitem;
		}

		/// <summary>
		/// 删除KPIScore
		/// </summary>
		/// <param name="ObjectGUID"></param>
		/// <returns></returns>
		public override ResultInfo Remove(string ObjectGUID)
		{
			ResultInfo result = new ResultInfo(true);			
			// The string key is wrapped in GuidEX and the row is deleted by primary key.
			result = TableRecordAccesser.Remove("hr_pf_GradeResult",new GuidEX(ObjectGUID));
			return result;
		}


		/// <summary>
		/// 删除KPIScore
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			ResultInfo result = new ResultInfo(true);
            
			// Deletes by the item's own ObjectGUID, not by any other attribute.
			result = TableRecordAccesser.Remove("hr_pf_GradeResult",NewObject.ObjectGUID);

			return result;
		}

		/// <summary>
		/// 更新KPIScore
		/// </summary>
		/// <param name="ModifyedObject"></param>
		/// <returns></returns>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			KPIScoreItem item = (KPIScoreItem)ModifyedObject;
			// A fresh record receives every attribute of the item, so the update writes all
			// columns, not only changed ones.
			BaseRecordItem ri = new BaseRecordItem("hr_pf_GradeResult");

			ArrayList alist=item.GetAttribNameList();//属性名表
			for(int i=0;i<alist.Count;i++)
			{
				string id = ((ExtendFieldName)alist[i]).TableCode + "-" + ((ExtendFieldName)alist[i]).FieldCode;
				ExtendDataType dt=ModifyedObject.GetAttrib(id);
				ri.SetFieldValue(((ExtendFieldName)alist[i]).FieldCode,dt);
			}

			return TableRecordAccesser.Update(ri);
		}
		public override int ChildCount 
		{
			// Score rows have no child items.
			get{return 0;}
		}
		public override SQLEntity DataRange
		{
			// No data range applies here; the getter returns null and the setter discards its
			// value.
			get{return null;}
			set{}
		}

		#endregion 基本方法实现

		#region 扩展方法

		/// <summary>
		/// 刷新得分列表，查找得分表中的记录
		/// </summary>
		/// <param name="_GatherGradeGuid"></param>
		/// <returns></returns>
		public Hashtable RefreshKPIScoreCol(GuidEX _GatherGradeGuid)
		{
			// Each row is loaded through a separate manager instance, so loading does not disturb
			// this manager's collection while it is being rebuilt.
			Hashtable _KPIScoreCol=new Hashtable();
			GuidEX _KPIScoreGuid=new GuidEX();
			KPIScoreItem item=new KPIScoreItem();
			KPIScoreManager mgr=new KPIScoreManager();
            
			QuizzeeInProject _QuizzeeInProjectItem=_QuizzeeInProjectManager.GetQuizzeeInProject(_GatherGradeGuid);
			bool _IsPsn=_QuizzeeInProjectManager.GetPfType(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable);
			IsDepartment=_QuizzeeInProjectManager.IsDepartment;
			
			PersistBroker oPersist=new PersistBroker();
			Recordset rs;
			string sql="";
			// A person evaluation matches on cPsn_Num and a department evaluation on cDepCode,
			// both within the gather record's evaluation table.
			if(IsDepartment == false)
			{
				sql="select PK_hr_pf_GradeResult from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cPsn_Num='"+SqlValue(_QuizzeeInProjectItem.cPsn_Num.Value)+"'";
			}
			else
			{
				sql="select PK_hr_pf_GradeResult from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cDepCode='"+SqlValue(_QuizzeeInProjectItem.cDepCode.Value)+"'";
			}

			try
			{
				rs=oPersist.Query(sql);
				if(rs!=null)
				{
					if(rs.RecordCount>0)
					{
						rs.MoveFirst();
						while(!rs.EOF)
						{
							_KPIScoreGuid.Value=rs.Fields["PK_hr_pf_GradeResult"].Value.ToString();
							item=mgr.GetKPIScoreItem(_KPIScoreGuid);
							// Hashtable.Add throws on a duplicate key, which lands in the catch
							// below with the rows loaded so far.
							_KPIScoreCol.Add(item.ObjectGUID.Value.ToUpper(),item);
							rs.MoveNext();
						}
					}
					rs.Close();
				}
				else
				{
					// A null recordset returns null and leaves the current collection as it was.
					return null;
				}
			}
			catch(Exception ex)
			{
				// On any exception the partly filled table still becomes the collection and is
				// returned.
				_KPIScoreItemCol.Clear();
				_KPIScoreItemCol=_KPIScoreCol;
				return _KPIScoreCol;
			}
			// Clear empties the old Hashtable object before the swap, so a caller holding the
			// earlier KPIScoreItemCol reference sees it empty.
			_KPIScoreItemCol.Clear();
			_KPIScoreItemCol=_KPIScoreCol;
			return _KPIScoreCol;
		}
		
		/// <summary>
		/// 得分GuidList
		/// </summary>
		public Hashtable KPIScoreItemCol
		{
			// Returns the live table, not a copy, so callers' changes affect later updates.
			get{return _KPIScoreItemCol;}
		}

		/// <summary>
		/// 根据得分项的guid得到得分项
		/// </summary>
		/// <param name="ObjectID"></param>
		/// <returns></returns>
		public KPIScoreItem GetKPIScoreItemFromCol(GuidEX ObjectID)
		{
			if(ObjectID == null)
				return null;

			// Upper-casing and trimming the ID matches the keys built in RefreshKPIScoreCol; a
			// missing key yields null from the Hashtable indexer.
			return (KPIScoreItem)_KPIScoreItemCol[ObjectID.Value.ToUpper().Trim()];
		}

		/// <summary>
		/// 根据得分索引列表的值追加对应的得分表中指标的得分
		/// </summary>
		/// <param name="ObjectID"></param>
		/// <returns></returns>
		public KPIScoreItem GetKPIScoreItemFromIndexGuid(GuidEX ObjectID)
		{
			KPIScoreItem _KPIScoreItem=new KPIScoreItem();

			if(ObjectID == null)
			{
				return null;
			}
			// Both a null reference and a null-valued GUID return null before the scan.
			if(ObjectID.IsNull)
			{
				return null;
			}
			// Linear scan comparing index foreign keys without regard to case; Hashtable order is
			// unspecified, so if two items share an index, which one returns is not defined.
			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				_KPIScoreItem=(KPIScoreItem)de.Value;
				if(_KPIScoreItem.fk_PK_hr_pf_Indexes.Value.ToUpper()==ObjectID.Value.ToUpper())
				{
					return _KPIScoreItem;
				}
			}
			return null;
		}
		
		/// <summary>
		/// 根据总计划Guid,要考核的指标Guid来获得相应的得分表中记录的Guid
		/// </summary>
		/// <param name="_IndexGuid">绩效指标Guid</param>
		/// <param name="_GatherGradeGuid">绩效收集Guid</param>
		/// <returns></returns>
		public GuidEX GetKPIScoreItemGuid(GuidEX _IndexGuid,GuidEX _GatherGradeGuid)
		{
			GuidEX _KPIScoreGuid=new GuidEX();
			QuizzeeInProject _QuizzeeInProjectItem=_QuizzeeInProjectManager.GetQuizzeeInProject(_GatherGradeGuid);

			bool _IsPsn=_QuizzeeInProjectManager.GetPfType(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable);
			IsDepartment=_QuizzeeInProjectManager.IsDepartment;

			PersistBroker oPersist=new PersistBroker();

			KPIScoreItem item = new KPIScoreItem();
			string sql="";
			Recordset rs;
			// Same person or department filter as RefreshKPIScoreCol, narrowed to one index.
			if(IsDepartment == false)
			{
				sql="select PK_hr_pf_GradeResult from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cPsn_Num='"+SqlValue(_QuizzeeInProjectItem.cPsn_Num.Value)+"' and fk_PK_hr_pf_Indexes='"+SqlValue(_IndexGuid.Value)+"'";
			}
			else
			{
				sql="select PK_hr_pf_GradeResult from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cDepCode='"+SqlValue(_QuizzeeInProjectItem.cDepCode.Value)+"' and fk_PK_hr_pf_Indexes='"+SqlValue(_IndexGuid.Value)+"'";
			}

			try
			{
				rs=oPersist.Query(sql);
				if(rs!=null && rs.RecordCount>0)
				{
					// The loop body returns on its first pass, so only the first row's primary key
					// is used.
					while(!rs.EOF)
					{
						_KPIScoreGuid.Value=rs.Fields["PK_hr_pf_GradeResult"].Value.ToString();

						rs.Close();

						return _KPIScoreGuid;
					}
				}
				else
				{
					// No rows, a null recordset, or an exception all give null to the caller.
					return null;
				}
			}
			catch(Exception ex)
			{
				return null;
			}
			// Reached only when RecordCount is positive but the recordset is already at EOF.
			return null;
		}

		/// <summary>
		/// 将得分项的得分结果更新到数据库中
		/// </summary>
		/// <returns></returns>
		public ResultInfo UpdateKPIScoreCol()
		{
			ResultInfo info=new ResultInfo(true);//记录操作是否正确执行的结果
			KPIScoreItem item=new KPIScoreItem();
	
			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				item=(KPIScoreItem)de.Value;
				// Stops at the first failed update and returns it; items updated before that stay
				// written.
				info=this.Update(item);
				if(!info.ISSuccess)
				{
					return info;
				}
			}
			return info;
		}

		/// <summary>
		/// 计算得分，并赋实际值
		/// </summary>
		/// <param name="IsDepartment"></param>
		/// <returns></returns>
		public ResultInfo GatherScore(bool IsDepartment)
		{
			// The IsDepartment parameter hides the property, so the caller's argument decides the
			// branch here, not the value set by RefreshKPIScoreCol.
			ResultInfo result=new ResultInfo(true);//记录操作是否正确执行的结果
			KPIScoreItem item=new KPIScoreItem();
			PersistBroker oPersist=new PersistBroker();
			// SqlDb receives the broker's connection string before Score.GetIndexScore runs.
			SqlDb.ConnectionString = oPersist.ConnectionObject.ConnectionString;
			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				item=(KPIScoreItem)de.Value;
				if(IsDepartment==false)
				{
					// The raw score is stored as text in nGradeResult; the person branch passes
					// "1" with cPsn_Num, the department branch "2" with cDepCode.
					item.nGradeResult.Value=Score.GetIndexScore(item.fk_PK_hr_pf_PfTable.Value,"1",item.fk_PK_hr_pf_Indexes.Value,item.cPsn_Num.Value).ToString();
				}
				else
				{
					item.nGradeResult.Value=Score.GetIndexScore(item.fk_PK_hr_pf_PfTable.Value,"2",item.fk_PK_hr_pf_Indexes.Value,item.cDepCode.Value).ToString();
				}	
			}
			//在计算实际得分,赋给得分表里面得分结果的所有记录
			result=SetActualTotalScore();
			if(!result.ISSuccess)
			{
				return result;
			}

			result=UpdateKPIScoreCol();
			return result;
		}

		/// <summary>
		/// 将得分结果列表中的每一项的实际得分赋予得分结果表中的实际得分
		/// 记录得分类型是数值型还是分段录入类型
		/// </summary>
		public ResultInfo SetActualTotalScore()
		{
			ResultInfo result=new ResultInfo(true);//记录操作是否正确执行的结果
			KPIScoreItem ScoreItem=new KPIScoreItem();
			GuidEX _NumberScoreGroupGuid=new GuidEX();

			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				ScoreItem=(KPIScoreItem)de.Value;

				// Both outcomes carry the score group GUID in ErrorMessage, which is copied on the
				// next line.
				result=ScoreItem.IsNumberGradeMode(ScoreItem.ObjectGUID);//判断是否数值录入或等级录入方式，

				_NumberScoreGroupGuid.Value=result.ErrorMessage;
                
				// A failure here is not an error. It routes the item to the level-group
				// conversion, and the method still returns success.
				if(result.ISSuccess==true)//成功但info.isSuccess也等于false,失败，则isSuccess等于false
				{
					//转化为实际得分,导入得到相应的实际值
					
					NumberScoreGroupManager _NumberScoreGroupManager=new NumberScoreGroupManager();
					NumberScoreGroupItem ScoreGroupItem=new NumberScoreGroupItem();
					ScoreGroupItem=_NumberScoreGroupManager.GetNumberScoreItem(_NumberScoreGroupGuid.Value);
					// The numeric group maps the raw nGradeResult to the actual vGradeResult.
					ScoreItem.vGradeResult=ScoreGroupItem.ToActualScore(ScoreItem.nGradeResult);


				}
				else
				{
					LevelScoreGroupManager _LevelScoreGroupManager=new LevelScoreGroupManager();
					LevelScoreGroupItem LevelScoreGroupItem=new LevelScoreGroupItem();
					LevelScoreGroupItem=_LevelScoreGroupManager.GetLevelScoreGroupItem(_NumberScoreGroupGuid.Value);
					// The level group is looked up with the same GUID and performs the same
					// mapping for graded entry.
					ScoreItem.vGradeResult=LevelScoreGroupItem.ToActualScore(ScoreItem.nGradeResult);
				}
			}

			// Success is returned regardless of the per-item outcomes above.
			result=new ResultInfo(true);
			return result;
		}

		/// <summary>
		/// 删除得分项
		/// </summary>
		/// <param name="_fk_PK_hr_pf_PfTable"></param>
		/// <param name="_PsnOrDepCodeCol"></param>
		/// <param name="_IndexesCol"></param>
		/// <param name="_IsDepartment"></param>
		/// <returns></returns>
		public ResultInfo DelIndexGrade(GuidEX _fk_PK_hr_pf_PfTable,ArrayList _PsnOrDepCodeCol,ArrayList _IndexesCol,bool _IsDepartment)
		{
			ResultInfo result=new ResultInfo(true);
			PersistBroker oPersist=new PersistBroker();
			string sqlis="";
			string sqlps="";
			string sqlin="";

			// A null evaluation table skips all work and returns success.
			if(_fk_PK_hr_pf_PfTable!=null)
			{
				sqlis="Delete hr_pf_GradeResult where fk_PK_hr_pf_PfTable ='"+SqlValue(_fk_PK_hr_pf_PfTable.Value)+"'";
				// With an empty person or department list the statement deletes every row of that
				// evaluation table, and the index list is then ignored.
				if(_PsnOrDepCodeCol.Count>0)
				{
					if(_IsDepartment==false)
					{
					   sqlis=sqlis + " and cPsn_Num in (";
					}
					else
					{
						sqlis=sqlis + " and cDepCode in (";
					}
					
					// The casts run outside the try, so an element of another type throws to the
					// caller; for example codes 001,002 and index G1 give "Delete
					// hr_pf_GradeResult where fk_PK_hr_pf_PfTable ='T' and cPsn_Num in
					// ('001','002') and fk_PK_hr_pf_Indexes in ('G1')".
					sqlps="'"+SqlValue(((StringEX)_PsnOrDepCodeCol[0]).Value)+"'";
					for(int i=1;i<_PsnOrDepCodeCol.Count;i++)
					{
						sqlps=sqlps+",'"+SqlValue(((StringEX)_PsnOrDepCodeCol[i]).Value)+"'";
					}
					sqlis=sqlis+sqlps+")";
					if(_IndexesCol.Count>0)//指标为空，也就是级联整个方案明细
					{
						sqlin=" and fk_PK_hr_pf_Indexes in ('"+SqlValue(((GuidEX)_IndexesCol[0]).Value)+"'";
						for(int i=1;i<_IndexesCol.Count;i++)
						{
							sqlin=sqlin+",'"+SqlValue(((GuidEX)_IndexesCol[i]).Value)+"'";
						}
						sqlin=sqlin+")";
					}
				}
				try
				{
					result=oPersist.ExecNoData(sqlis+sqlin);
				}
				catch(Exception ex)
				{
					// An exception is turned into a failed result instead of being rethrown.
					result.ISSuccess=false;
				}
			}
			return result;
		}

		/// <summary>
		/// 增加得分项
		/// </summary>
		/// <param name="_fk_PK_hr_pf_Plan"></param>
		/// <param name="_fk_PK_hr_pf_PfTable"></param>
		/// <param name="_PsnOrDepCodeCol"></param>
		/// <param name="_IndexesCol"></param>
		/// <returns></returns>
		public ResultInfo AddIndexGrade(GuidEX _fk_PK_hr_pf_Plan,GuidEX _fk_PK_hr_pf_PfTable, ArrayList _PsnOrDepCodeCol,ArrayList _IndexesCol,bool _IsDepartment)
		{
			ResultInfo result=new ResultInfo(true);
			KPIScoreItem scoreItem=this.CreateKPIScoreItem();
			// One row is added per person or department and index pair, each with its own new
			// primary key; for example 2 people and 3 indexes give 6 Add calls.
			for(int j=0;j<_PsnOrDepCodeCol.Count;j++)
			{
				for(int k=0;k<_IndexesCol.Count;k++)
				{
					scoreItem=this.CreateKPIScoreItem();
					scoreItem.SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Plan",_fk_PK_hr_pf_Plan);
					scoreItem.SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_PfTable",_fk_PK_hr_pf_PfTable);
					if(_IsDepartment==false)
					{
						scoreItem.SetAttrib("hr_pf_GradeResult-cPsn_Num",(StringEX)_PsnOrDepCodeCol[j]);
					}
					else
					{
						scoreItem.SetAttrib("hr_pf_GradeResult-cDepCode",(StringEX)_PsnOrDepCodeCol[j]);
					}
					scoreItem.SetAttrib("hr_pf_GradeResult-fk_PK_hr_pf_Indexes",(GuidEX)_IndexesCol[k]);
					result=this.Add(scoreItem);
				}
			}

			// Holds only the last Add's result; with either list empty no rows are added and
			// success is returned.
			return result;
		}

		/// <summary>
		/// 判断得分项的值是否为空
		/// </summary>
		/// <returns></returns>
		public ResultInfo HasNullIndexValue(GuidEX _PK_hr_pf_GatherGrade)
		{
			ResultInfo info=new ResultInfo(true);
			KPIScoreItem _ScoreItem=new KPIScoreItem();
			// Success means no empty score was found; otherwise the result fails with a message.
			if(JudgeNullIndex(_PK_hr_pf_GatherGrade))
			{
				return info;
			}
			info.ISSuccess=false;
			info.ErrorMessage="指标得分为空！";
			return info;
		}
	
		/// <summary>
		/// 判断得分项的值是否为空
		/// </summary>
		/// <returns></returns>
		private bool JudgeNullIndex(GuidEX _GatherGradeGuid)
		{
			GuidEX _KPIScoreGuid=new GuidEX();
			KPIScoreItem item=new KPIScoreItem();	
			KPIScoreManager _KPIScoreManager=new KPIScoreManager();
			QuizzeeInProject _QuizzeeInProjectItem=_QuizzeeInProjectManager.GetQuizzeeInProject(_GatherGradeGuid);
			bool _IsPsn=_QuizzeeInProjectManager.GetPfType(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable);
			IsDepartment=_QuizzeeInProjectManager.IsDepartment;

			PersistBroker oPersist=new PersistBroker();
			Recordset rs;
			string sql="";
			if(IsDepartment == false)
			{
				// Selects all columns, because the check below reads vGradeResult.
				sql="select * from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cPsn_Num='"+SqlValue(_QuizzeeInProjectItem.cPsn_Num.Value)+"'";
			}
			else
			{
				sql="select * from hr_pf_GradeResult where fk_PK_hr_pf_PfTable='"+SqlValue(_QuizzeeInProjectItem.fk_PK_hr_pf_PfTable.Value)+"' and cDepCode='"+SqlValue(_QuizzeeInProjectItem.cDepCode.Value)+"'";
			}

			try
			{		
				bool _isJudge=true;	
				rs=oPersist.Query(sql);
				if(rs!=null)
				{
					
					if(rs.RecordCount>0)
					{
						rs.MoveFirst();
						while(!rs.EOF)
						{
						    // A database NULL converts to an empty string, so it counts as empty
						    // too; the scan stops at the first empty score.
						    if(rs.Fields["vGradeResult"].Value.ToString().Trim()=="")//指标得分作判断
						    {
								_isJudge=false;
								break;
						    }
							rs.MoveNext();
						}
					}
					rs.Close();
				}
				// True when every row has a score, when there are no rows, or when the recordset
				// is null.
				return _isJudge;
			}
			catch(Exception ex)
			{
			  // Any query failure is reported as false, the same as an empty score.
			  return false;
			}
	
		}
	/// <summary>
		/// 将绩效结果集汇总到特定的绩效业务表（如总绩效结果表）
		/// </summary>
		/// <param name="_PK_hr_pf_GatherGrade"></param>
		/// <returns></returns>
		public ResultInfo SaveToTotalRst(GuidEX _PK_hr_pf_GatherGrade)
		{
			ResultInfo _ResultInfo = new ResultInfo(true);

			Hashtable _faterIndexsScore = new Hashtable();
			PersistBroker oPersist=new PersistBroker();
			Recordset rst;
			string sql="";
			string sqlupdate="";
			int n=0;
			string UpdateTableCode="";
			GuidEX _GuidEX= new GuidEX();
			KPIScoreItem _KPIScoreItem=new KPIScoreItem();
			KPIScoreItem _ChildKPIScoreItem=new KPIScoreItem();

			// With nothing loaded there is nothing to copy, so success returns without a query.
			if(_KPIScoreItemCol.Count==0)
			{
				return _ResultInfo;
			}
			//确定_KPIScoreItemCol中对应的指标列表中的指标数据源用指标Guid有几个可对应的结果表
			
			sql="select cTableCode,cItemCode,fk_PK_hr_pf_Indexes from hr_pf_indexsource where fk_PK_hr_pf_Indexes in (";
			foreach(DictionaryEntry de in _KPIScoreItemCol)
			{
				_KPIScoreItem = (KPIScoreItem)de.Value;		
			
				if(n==0)
				{
					sql=sql+"'"+SqlValue(_KPIScoreItem.fk_PK_hr_pf_Indexes.Value)+"'";
				}
				else
				{
					sql=sql+",'"+SqlValue(_KPIScoreItem.fk_PK_hr_pf_Indexes.Value)+"'";
				}
				n++;
			}
			// Only mappings to hr_pf_totalresult tables are kept, and sorting by table puts rows
			// for the same table next to each other, which the statement building below relies on.
			sql=sql+") and cTableCode like 'hr_pf_totalresult%' order by cTableCode";
            
			try
			{
				rst=oPersist.Query(sql);
				if(rst!=null)
				{
					if(rst.RecordCount>0)
					{
						rst.MoveFirst();
						while(!rst.EOF)
						{
							// The last item in enumeration order whose index matches the mapping
							// row supplies the value.
							foreach(DictionaryEntry de in _KPIScoreItemCol)
							{
								_KPIScoreItem = (KPIScoreItem)de.Value;
								_GuidEX.Value=rst.Fields["fk_PK_hr_pf_Indexes"].Value.ToString();
								if(_KPIScoreItem.fk_PK_hr_pf_Indexes.Value.ToUpper() == _GuidEX.Value.ToUpper())
								{
									_ChildKPIScoreItem=_KPIScoreItem;
								}
							}
							
							// A row for the same table as the previous row adds another column to
							// the current SET list.
							if(rst.Fields["cTableCode"].Value.ToString()==UpdateTableCode)
							{
							
									sqlupdate=sqlupdate + "," + rst.Fields["cItemCode"].Value.ToString() + "='" + SqlValue(_ChildKPIScoreItem.vGradeResult.Value.Value) + "'";//有些默认表记录列是不可更新的		
							}
							else
							{
								if(sqlupdate=="")
								{
									sqlupdate="update " + rst.Fields["cTableCode"].Value.ToString() + " set "+rst.Fields["cItemCode"].Value.ToString()+"='" + SqlValue(_ChildKPIScoreItem.vGradeResult.Value.Value) + "'";
								}
								else
								{
								
									// A new table closes the previous UPDATE with its primary-key
									// filter and starts another; for example rows A.c1, A.c2, B.c3
									// give "update A set c1='x',c2='y' where PK_A='G';update B set
									// c3='z' where PK_B='G'".
									sqlupdate = sqlupdate + " where PK_" + UpdateTableCode + "='" + SqlValue(_PK_hr_pf_GatherGrade.Value) + "';update " + rst.Fields["cTableCode"].Value.ToString() + " set "+rst.Fields["cItemCode"].Value.ToString()+"='" + SqlValue(_ChildKPIScoreItem.vGradeResult.Value.Value) + "'";
								}

							}
							UpdateTableCode = rst.Fields["cTableCode"].Value.ToString();

							rst.MoveNext();
						}
					}
				}
				if(sqlupdate!="")
				{
					// The last UPDATE gets its filter here, and the whole batch runs in one
					// ExecNoData call.
					sqlupdate = sqlupdate + " where PK_" + UpdateTableCode + "='" + SqlValue(_PK_hr_pf_GatherGrade.Value) + "'";
					_ResultInfo=oPersist.ExecNoData(sqlupdate);
				}
			}
			catch(Exception ex)
			{
				
				// Any failure while querying or executing comes back as a failed result.
				_ResultInfo.ISSuccess = false;
				return _ResultInfo;
			}
			return _ResultInfo;
		}
		#endregion 扩展方法
	}
}
