/*
 * Validates and prepares rows for two kinds of document, chosen by WGDocType: work groups
 * themselves when the type is Me, and work-group members otherwise. Init must run before anything
 * else. It stores the type and creates the DAWGWorkGroup that DASrv casts to, and the WGType
 * setter writes through to that object. Both business-check overrides dispatch to the same pair of
 * checkers. Those checkers combine rules on the row itself with duplicate searches over rows in
 * _prTD and queries to the data layer.
 */
using System;

using System.Runtime.InteropServices;

using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class SetWGWorkGroup: SetPRBaseClass
	{
		/// <summary>
		/// Decides which checker runs and which default date a new row gets.
		/// </summary>
		private WGDocType			_wgType;

		public SetWGWorkGroup()
		{

		}

		/// <summary>
		/// Creates the data access object bound to the document type; until this runs, DASrv has no
		/// object of the right type behind it.
		/// </summary>
		public void Init(WGDocType wgType)
		{
			_wgType = wgType;
			_daSrv = new DAWGWorkGroup(_wgType);
		}

		public WGDocType WGType
		{
			get{return _wgType;}
			// The setter forwards the type to DASrv, so it also needs Init to have run first.
			set
			{
				_wgType = value;
				DASrv.WGType = _wgType;
			}

		}

		private DAWGWorkGroup DASrv
		{
			get{return (DAWGWorkGroup)_daSrv;}
		}

		#region 辅助函数

		protected override Result CheckPRDatasByBusiness(PRRowData rd)
		{
			if (WGType == WGDocType.Me)
				return CheckWGWorkGroup(rd);
			else
				return CheckWGWorkGroupMember(rd);
		}

		/// <summary>
		/// Deletions go through the same checkers, which only do their delete-specific lookup when
		/// Operate is Delete.
		/// </summary>
		protected override Result CheckDelPRDatasByBusiness(PRRowData rd)
		{
			if (WGType == WGDocType.Me)
				return CheckWGWorkGroup(rd);
			else
				return CheckWGWorkGroupMember(rd);
		}

		private Result CheckWGWorkGroup(PRRowData rd)
		{
			Result	result = new Result();

			// Insert and Update rows must fill the required fields in this order, and the first
			// missing one returns. Code, name and grade are read as plain text, while department
			// and assignment type are PRValue cells whose Value is checked.
			if (	(rd.Operate == OperateType.Insert)	||
					(rd.Operate == OperateType.Update)	)
			{
				if (rd["cwgcode"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setworkgroup.00138");//工资班组编码不能为空
					result.Success = false;
					return result;
				}

				if (rd["cwgname"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00137",rd["cwgcode"].ToString());//编码＝{0}的工资班组没有输入工资班组名称！
					result.Success = false;
					return result;
				}

				if (rd["cgzgradenum"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00136",rd["cwgname"].ToString()); //工资班组＝{0}的工资类别为空，请重新指定工资类别！
					result.Success = false;
					return result;
				}

				if (((PRValue)rd["cdepcode"]).Value.ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00135",rd["cwgname"].ToString());//工资班组＝{0}的部门为空，请重新指定部门！
					result.Success = false;
					return result;
				}

				if (((PRValue)rd["cassigntype"]).Value.ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00134",rd["cwgname"].ToString());//工资班组＝{0}的工资费用分配方案为空，请重新指定工资费用分配方案！
					result.Success = false;
					return result;
				}

				if (rd["cbegindate"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00143",rd["cwgname"].ToString());//工资班组＝{0}的生效日期为空，请重新指定生效日期！
					result.Success = false;
					return result;
				}

				// An empty end date means open-ended. When an end date is present it may equal the
				// begin date but not precede it, and Convert.ToDateTime throws FormatException on
				// text it cannot parse.
				if (rd["cenddate"].ToString() != string.Empty)
				{
					if (Convert.ToDateTime(rd["cenddate"].ToString()) < Convert.ToDateTime(rd["cbegindate"].ToString()))//日期问题
					{
						result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00144",rd["cwgname"].ToString());//工资班组＝{0}的失效日期小于生效日期，请重新输入班组生效期间！
						result.Success = false;
						return result;
					}
				}

				result = CheckWorkGroupCodeIsRepeat(rd);
				if (!result.Success)//判断工资班组是否重复
				{
					return result;
				}

				// Even after the duplicate check passes, the data layer can refuse the change.
				if (DASrv.CheckWorkGroupCodeIsModify(rd))
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00133",rd["cwgname"].ToString());//工资班组＝{0}中含有人员信息，不能修改！
					return result;
				}
			}

			if (rd.Operate == OperateType.Delete)
			{
				if (DASrv.CheckWorkGroupIsBeUsed(rd))
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00141",rd["cwgname"].ToString());//工资班组＝{0}对应的工资方案已经使用，不能删除！
					return result;
				}
			}

			result.Success = true;
			return result;
		}

		/// <summary>
		/// Only Insert rows are searched, so an Update row always passes. Codes are compared in
		/// lower case against non-deleted rows in _prTD other than the row itself, and then against
		/// the store. For example, a new "WG01" clashes with an existing "wg01".
		/// </summary>
		public Result CheckWorkGroupCodeIsRepeat(PRRowData rd)
		{
			bool		isRepeat = false;
			Result		result = new Result();

			if (rd.Operate == OperateType.Insert)
			{
				foreach (PRRowData rdRepeat in _prTD)
				{
					if (rdRepeat.Operate == OperateType.Delete) continue;
					
					if (	(rdRepeat["cwgcode"].ToString().ToLower() == rd["cwgcode"].ToString().ToLower()) &&
						(rdRepeat.Key.ToLower() != rd.Key.ToLower()))
					{
						isRepeat = true;
						break;
					}
				}

				if (!isRepeat)
					isRepeat = DASrv.CheckWorkGroupCodeIsRepeat(rd["cwgcode"].ToString());
			}


			if (isRepeat)
			{
				result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00132",rd["cwgname"].ToString());//工资班组＝{0}编码重复！
				result.Success = false;
			}
			else
				result.Success = true;

			return result;
		}
		
		/// <summary>
		/// Member rows follow the same pattern as group rows. Person number, name, department and
		/// group are required in order, and the leave date may not precede the enter date. The
		/// duplicate check follows, and then a data-layer rule on the person's other memberships.
		/// </summary>
		private Result CheckWGWorkGroupMember(PRRowData rd)
		{
			Result	result = new Result();

			if (	(rd.Operate == OperateType.Insert)	||
					(rd.Operate == OperateType.Update)	)
			{
				if (rd["cpsn_num"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setworkgroup.00131");
					result.Success = false;
					return result;
				}

				if (((PRValue)rd["cpsn_name"]).Value.ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setworkgroup.00130");
					result.Success = false;
					return result;
				}

				if (((PRValue)rd["cdepcode"]).Value.ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00129",((PRValue)rd["cpsn_name"]).Display.ToString()); //工资班组人员＝{0}是异常数据！
					result.Success = false;
					return result;
				}

				if (((PRValue)rd["cwgname"]).Value.ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00128",((PRValue)rd["cpsn_name"]).Display.ToString());//工资班组人员＝{0}是异常数据！
					result.Success = false;
					return result;
				}
				if (rd["centerdate"].ToString() == string.Empty)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00127",((PRValue)rd["cpsn_name"]).Display.ToString());//工资班组人员＝{0}的生效日期为空，请重新指定生效日期！
					result.Success = false;
					return result;
				}

				if (rd["cleavedate"].ToString() != string.Empty)
				{
					// An empty leave date skips this comparison; equal dates pass.
					if (Convert.ToDateTime(rd["cleavedate"].ToString()) < Convert.ToDateTime(rd["centerdate"].ToString()))
					{
						result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00145",((PRValue)rd["cpsn_name"]).Display.ToString()); //工资班组人员＝{0}的失效日期不能小于人员的生效日期，请重新输入人员生效日期！
						result.Success = false;
						return result;
					}
				}

				result = CheckWorkGroupMemberRepeat(rd);
				if (!result.Success)//判断工资班组人员是否重复
				{
					return result;
				}

				if (DASrv.CheckWorkGroupMemberPsn(rd))
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setworkgroup.00147"); //不能同时存在多个无失效期的人员
					return result;
				}
			}

			if (rd.Operate == OperateType.Delete)
			{
				if (DASrv.CheckWorkGroupMemberIsBeUsed(rd))
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00142", ((PRValue)rd["cpsn_name"]).Display.ToString());//工资班组中的人员＝{0}对应的工资方案已经使用，不能删除！
					return result;
				}
			}

			result.Success = true;
			return result;
		}

		/// <summary>
		/// A duplicate means the same group Value and the same person number, case-insensitive, on
		/// a different non-deleted row. It is checked only for inserts, first in _prTD and then in
		/// the store if no match is found locally.
		/// </summary>
		public Result CheckWorkGroupMemberRepeat(PRRowData rd)
		{
			bool		isRepeat = false;

			if (rd.Operate == OperateType.Insert)
			{
				foreach (PRRowData rdRepeat in _prTD)
				{
					if (rdRepeat.Operate == OperateType.Delete) continue;
					
					if (	(((PRValue)rdRepeat["cwgname"]).Value.ToString().ToLower() == ((PRValue)rd["cwgname"]).Value.ToString().ToLower()) &&
							(rdRepeat["cpsn_num"].ToString().ToLower() == rd["cpsn_num"].ToString().ToLower())	  &&
							(rdRepeat.Key.ToLower() != rd.Key.ToLower()))
					{
						isRepeat = true;
						break;
					}
				}

				if (!isRepeat)
					isRepeat = DASrv.CheckWorkGroupMemberRepeat(rd);
			}

			Result	result = new Result();
			if (isRepeat)
			{
				result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setworkgroup.00126", ((PRValue)rd["cpsn_name"]).Display.ToString());//工资班组人员＝{0}重复！
				result.Success = false;
			}
			else
				result.Success = true;

			return result;
		}
		#endregion


		#region Public


		public override Result GetNewPRRowData(out PRRowData rd)
		{
			Result result = base.GetNewPRRowData(out rd);

			// Defaults the start date to today, built without zero padding, so month 3 and day 5
			// yield "-3-5" parts; the column filled depends on the document type.
			if (WGType == WGDocType.Me)
				rd["cbegindate"] =  DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day;//设置当前日期为开始日期
			else
				rd["centerdate"] = DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day;
			return result;
		}

		
		/// <summary>
		/// Passes the person code to the data layer unchanged.
		/// </summary>
		public string GetPsnEnterUnitDate(string psnCode)
		{
			return DASrv.GetPsnEnterUnitDate(psnCode);
		}


		#endregion

	}
}
