/*
 * Evaluation-time row of the table hr_pf_EvaluateTime, kept as attribute values in the base item's
 * keyed instance store under names of the form "table-field". SetAttrib and GetAttrib normalise a
 * bare field code to that form, so "iNumber" and "hr_pf_EvaluateTime-iNumber" reach the same
 * entry. SetAttrib also copies the primary key into ObjectGUID and the hrts timestamp into
 * TimeFlag, the two values the manager uses to locate and update the row. Check always succeeds,
 * and CheckCell hands single-field checks to TableRecordAccesser with this table's name.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;

using System.Runtime.InteropServices;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// AutoDual generates a dual class interface, so COM clients can call these members either by
	/// name or through the vtable.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class EvaluateTimeItem:BaseBussinessItem
	{
		public EvaluateTimeItem()
		{
		}

		public  override ResultInfo  Check()
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			tmpResultInfo.ISSuccess =true;
			return tmpResultInfo;
		}

		public  override ResultInfo  CheckCell(string  CellName , object  CellValue )
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			// A CellValue that is not an ExtendDataType makes this cast throw InvalidCastException
			// before any check runs.
			tmpResultInfo = TableRecordAccesser.FieldCheck("hr_pf_EvaluateTime",CellName, (ExtendDataType)CellValue);
			return tmpResultInfo;		
		}

		public  override BoolEx  SetAttrib(string  AttribName , object  Value)
		{
			string tmpAttribName = AttribName;
			// A name with no hyphen is taken as a bare field code and gets the table prefix, for
			// example "iNumber" becomes "hr_pf_EvaluateTime-iNumber"; a name that already has a
			// hyphen is used unchanged.
			if (AttribName.IndexOf("-",0,AttribName.Length)<0)
			{
				tmpAttribName = "hr_pf_EvaluateTime" + "-" + AttribName;
			}			
			base.SetUniqueInstance(tmpAttribName,Value);
			// The match ignores case and surrounding spaces; Value must be a GuidEX here, or the
			// cast throws after the value has already been stored.
			if (tmpAttribName.ToUpper().Trim() == ("hr_pf_EvaluateTime-PK_hr_pf_EvaluateTime").ToUpper().Trim()) 
			{
				this.ObjectGUID = (GuidEX)Value;				
			}
			// The hrts value is mirrored into TimeFlag, which the manager's Update copies onto the
			// database record.
			if (tmpAttribName.ToUpper().Trim() == ("hr_pf_EvaluateTime-hrts").ToUpper().Trim())
			{
				this.TimeFlag = (StringEX)Value;
			}
			// The result is true in every case; a failure shows only as an exception from a cast.
			return new BoolEx(true);
			
		}

		public  override ExtendDataType  GetAttrib(string  AttribName )
		{
			string tmpAttribName = AttribName;
			if (AttribName.IndexOf("-",0,AttribName.Length)<0)
			{
				tmpAttribName = "hr_pf_EvaluateTime" + "-" + AttribName;
			}			
			// The stored value is cast to ExtendDataType, so each typed property below casts the
			// result again to its own wrapper type.
			return (ExtendDataType)base.GetUniqueInstance(tmpAttribName);			
		}

		public  override ArrayList  GetAttribNameList()
		{
			ArrayList tmpArrayList;	
			tmpArrayList = base.GetTableAttribNameList("hr_pf_EvaluateTime");
			return tmpArrayList;
		}


		/// <summary>
		/// Each property passes the fully prefixed name, so the prefixing step in SetAttrib and
		/// GetAttrib leaves it unchanged.
		/// </summary>
		public GuidEX PFPlanKey
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_EvaluateTime" + "-" + "fk_pk_hr_pf_plan");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "fk_pk_hr_pf_plan",value);

            }
		}
		public GuidEX PFTableKey
		{
			get
			{
				return (GuidEX)GetAttrib("hr_pf_EvaluateTime" + "-" + "fk_pk_hr_pf_pftable");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "fk_pk_hr_pf_pftable",value);

            }
		}
		public LongEx iNumber
		{
			get
			{
				return (LongEx)GetAttrib("hr_pf_EvaluateTime" + "-" + "iNumber");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "iNumber",value);

            }
		}
		public StringEX rCheckRelation
		{
			get
			{
				return (StringEX)GetAttrib("hr_pf_EvaluateTime" + "-" + "rCheckRelation");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "rCheckRelation",value);

            }
		}
		public DateEX dEvaluateDate
		{
			get
			{
				return (DateEX)GetAttrib("hr_pf_EvaluateTime" + "-" + "dEvaluateDate");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "dEvaluateDate",value);

            }
		}
		public BoolEx bNotifyNextLevel
		{
			get
			{
				return (BoolEx)GetAttrib("hr_pf_EvaluateTime" + "-" + "bNotifyNextLevel");
			}
			set
			{
				SetAttrib("hr_pf_EvaluateTime" + "-" + "bNotifyNextLevel",value);

            }
		}
		
	}
}
