/*
 * Validates and edits payroll items in the field set held by the base class, using a DAPRItem as
 * the data service. GetNewPRField builds a default item with a generated code and default query
 * settings under both detail query classes. CheckPRFields runs CheckPRItem on each created or
 * changed item, and the attribute overload reruns one check after a single edit. CurrentQueryClass
 * decides which query class prefix every item's Key carries.
 */
using System;
using System.Runtime.InteropServices;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
	/// <summary>
	/// 工资项目的BLL,实现工资项目的增加，删除和修改 判断工资项目名称、类型、长度等
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]  
	public class SetPRItem: SetPRFieldBaseClass
	{
		#region 构造函数、接口属性	
		public SetPRItem()
		{			
			_daSrv = new DAPRItem();
		}

		private DAPRItem DASrv
		{
			get{ return (DAPRItem)_daSrv;}
		}
		/// <summary>
		/// Setting this rewrites the Key of every loaded item as the query class followed by the
		/// item code, which keeps the keys in step with the selected class. GetNewPRField also ends
		/// by using this value.
		/// </summary>
		private string _currentQueryClass = QueryClass.IndividualDetail;
		public string CurrentQueryClass
		{
			get{ return _currentQueryClass; }
			set
			{ 
				_currentQueryClass = value;
				foreach(PRItem item in _prFields)
				{
					item.Key = _currentQueryClass + item.Code;
				}
			}
		}
		#endregion 构造函数、接口属性	

		#region GetNewPRField
		public override Result GetNewPRField(out PRFieldBaseClass prFld)
		{
			string code;
			Result result = new Result();			
			PRItem PRItem = new PRItem();

			PRItem.Operate = OperateType.optCreate;
			PRItem.Name = "";
			PRItem.EleType = 4;
			PRItem.DataType = 2;
			PRItem.DataLength = 10;
			PRItem.DataDec = 0;
			PRItem.IsSys = 0;

			// If code generation fails, the Result is returned with prFld null, before any query
			// defaults are set.
			result = GetPRFieldCode(ElementType.prItem,out code, DASrv);
			if(!result.Success)
			{				
				prFld = null;
				return result;
			}
			PRItem.Code = code;

			#region set PRItem not set
			// The same defaults are assigned once under the individual-detail key and once under
			// the collectivity-detail key, each with its own query from GetNewClsNormalQuery. Key
			// is then left at the current query class.
			PRItem.Key = QueryClass.IndividualDetail + PRItem.Code;
			PRItem.CalculateOrder = 0;
			PRItem.Content = "";
			PRItem.JoinMethod = 0;
			PRItem.Repeat = false;
			PRItem.StatWay = 0;
			PRItem.XmlID = 0;
			PRItem.QueryItem = DASrv.GetNewClsNormalQuery();

			PRItem.Key = QueryClass.CollectivityDetail + PRItem.Code;
			PRItem.CalculateOrder = 0;
			PRItem.Content = "";
			PRItem.JoinMethod = 0;
			PRItem.Repeat = false;
			PRItem.StatWay = 0;
			PRItem.XmlID = 0;
			PRItem.QueryItem = DASrv.GetNewClsNormalQuery();

			PRItem.Key = _currentQueryClass + PRItem.Code;
			#endregion set PRItem not set
			prFld = PRItem;
			result.Success = true;

			return result;
		}
		#endregion GetNewPRField

		#region CheckPRFields
		public override Result CheckPRFields()
		{
			Result result = new Result();
			// Deleted or unchanged items are skipped, and the first failure is returned.
			foreach(PRItem tempItem in _prFields)
			{
				if(tempItem.Operate == OperateType.optDelete || tempItem.Operate == OperateType.optNone)
				{
					continue;
				}
				result = CheckPRItem(tempItem);
				if(!result.Success)
				{
					return result;
				}
			}
			result.Success = true;
			return result;
		}
		#endregion CheckPRFields

		#region CheckPRItem
		public Result CheckPRItem(PRItem item)
		{
            // Uses the same fixed order and stop-at-first-failure chain as for elements, but with
            // CheckQueryDataType in place of the manufacture, use and association checks.
            // Exceptions become ExceptionMsg with Success false.
            Result result = new Result();
			try
			{
				result = CheckPRName(item);
                if (!result.Success)
                    return result;

				result = CheckPRDataType(item);
                if (!result.Success)
                    return result;

                result = CheckPRDataLength(item);
                if (!result.Success)
                    return result;

                result = CheckPRDataDec(item);
                if (!result.Success)
                    return result;

				result = CheckPRElementType(item, false);
                if (!result.Success)
                    return result;

				result = CheckPROperate(item, DASrv);
                if (!result.Success)
                    return result;

				result = CheckPRRefObject(item);
                if (!result.Success)
                    return result;

				result = CheckQueryDataType(item);
                if (!result.Success)
                    return result;

                //工资项目、要素的名称不可重复,如果修改的工资项目及要素的名称跟当前的项目一样，也可以修改
                result = CheckFieldNameIsRepeat(item);
                if (!result.Success)
                    return result;
		
                return result;
			}
			catch(Exception ex)
			{
				result.Success = false;
				result.ExceptionMsg = "检查项目"+item.Code+" CheckPRItem"+ ex.Message;
				return result;
			}
		}

		public Result CheckPRItem(PRItem item, FieldAttribute fieldAttri)
		{
			Result result = new Result();
			try
			{
				switch(fieldAttri)
				{
					case FieldAttribute.faName:
					{
						result = CheckPRName(item);
						break;
					}
					case FieldAttribute.faDataType:
					{
						result = CheckPRDataType(item);
						break;
					}
					case FieldAttribute.faDataLength:
					{
						result = CheckPRDataLength(item);
						break;
					}
					case FieldAttribute.faDataDec:
					{
						result = CheckPRDataDec(item);
						break;
					}
					case FieldAttribute.faEleType:
					{
						result = CheckPRElementType(item, false);
						break;
					}
					case FieldAttribute.faOperate:
					{
						result = CheckPROperate(item, DASrv);
						break;
					}
					case FieldAttribute.faRefObject:
					{
						result = CheckPRRefObject(item);
						break;
					}
					case FieldAttribute.faDataSource:
					{
						result = CheckQueryDataType(item);
						break;
					}
					// faBaseSource has no check, so the untouched Result falls through to the test
					// below and counts as success.
					case FieldAttribute.faBaseSource:
					{
						break;
					}
				}
			
				// Unlike the element overload, text in either ErrMsg or ExceptionMsg gives Success
				// false here.
				if(result.ErrMsg != null && result.ErrMsg != "" || result.ExceptionMsg != null && result.ExceptionMsg != "")
					result.Success = false;
				else
					result.Success = true;
			
				return result;
			}
			catch(Exception ex)
			{
				result.Success = false;
				result.ExceptionMsg = item.Code+ fieldAttri.ToString() +"检查要素类型 CheckPRItem "+ ex.Message;
				return result;
			}
		}
	
		/// <summary>
		/// 检查工资项目名称是否存在
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
        private Result CheckFieldNameIsRepeat(PRItem item)
        {
            Result result = new Result();
            result = DASrv.CheckFieldNameIsRepeat(item);
            if (!result.Success)
            {
                // The item name fills both placeholders of the localized message.
                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setpritem.00079", item.Name, item.Name);
            }
            return result;
        }

		public Result CheckQueryDataType(PRItem fld)
		{
			// DASrv alone judges query data types, and its Result is returned unchanged.
			return DASrv.CheckQueryDataType(fld);
		}
		#endregion CheckPRItem
	
	}
}
