/*
 * Validates and edits value elements in the payroll field set that the base class holds in
 * _prFields, using a DAPRElement as the data service. GetNewPRField builds a default single-type
 * element with a generated code. CheckPRFields runs CheckPRElement on every created or changed
 * element, and the attribute overload reruns one check after a single property is edited.
 * CheckPRIsUsed and CheckPRAssociate compare an element with the other loaded elements and with
 * the _prFieldsOld snapshot, so both collections must be loaded before checking. StartGetFromFC
 * reloads the fields, switches three fixed elements on or off, checks the result and saves.
 */
using System;
using System.Runtime.InteropServices;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
	/// <summary>
	/// SetPRElement 实现取值要素的增加，删除和修改 判断取值要素名称、类型、长度等
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]  
	public class SetPRElement: SetPRFieldBaseClass
	{
		#region 构造函数、接口属性	
		/// <summary>
		/// The base class keeps the data service in _daSrv, and the DASrv property below casts it
		/// back, so it must stay a DAPRElement.
		/// </summary>
		public SetPRElement()
		{			
			_daSrv = new DAPRElement();
		}

		private DAPRElement DASrv
		{
			get{ return (DAPRElement)_daSrv;}
		}
		#endregion 构造函数、接口属性	

		#region GetNewPRField
		/// <summary>
		/// Fills a new element with defaults: single type, data type 2, length 10 with 0 decimals,
		/// not system, in use, and AssID -1, which CheckPRAssociate accepts as no association for
		/// non-access elements. The code comes from GetPRFieldCode; if that fails, prFld is null
		/// and that failed Result is returned.
		/// </summary>
		public override Result GetNewPRField(out PRFieldBaseClass prFld)
		{
			string code;
			Result result = new Result();
			PRElement PRElement = new PRElement();			

			PRElement.Operate = OperateType.optCreate;
			PRElement.Name = "";
			PRElement.EleType = (int)ElementType.prSingle;
			PRElement.DataType = 2;
			PRElement.DataLength = 10;
			PRElement.DataDec = 0;
			PRElement.IsSys = 0;
			PRElement.IsUsed = 1;//客户化时不要将要素加减号选择，带入时两者都选了，但统计分析系统完成客户化将本方法删除
			PRElement.AssID = -1;
			PRElement.AssTable = "";
			PRElement.AssItem = "";
			PRElement.AssSql = "";

			result = GetPRFieldCode(ElementType.prSingle,out code, DASrv);
			if(!result.Success)
			{				
				prFld = null;
				return result;
			}
			PRElement.Code = code;
			prFld = PRElement;
			result.Success = true;

			return result;
		}
		#endregion GetNewPRField

		#region CheckPRFields
		/// <summary>
		/// 因为工资项目和要素互相引用，所以要将引用的检查移到各类型的完成客户化函数
		/// </summary>
		/// <returns></returns>
		public override Result CheckPRFields()
		{
			Result result = new Result();
            // Elements marked delete or unchanged are skipped, and the first failing element's
            // Result is returned, so the caller sees one error at a time.
            foreach(PRElement tempEle in _prFields)
			{
				if(tempEle.Operate == OperateType.optDelete || tempEle.Operate == OperateType.optNone)
				{
					continue;
				}
				result = CheckPRElement(tempEle);
				if(!result.Success)
				{
					return result;
				}
			}
			result.Success = true;
			return result;
		}
		#endregion CheckPRFields
		
		#region CheckPRElement
		//对要素本身属性可以检查一次，不在每次点OK都检查
		public Result CheckPRElement(PRElement ele)
		{
            // Runs the checks in a fixed order and returns at the first failure. Any exception,
            // including those rethrown by CheckPRIsUsed and CheckPRManufacture, is turned into
            // ExceptionMsg with Success false instead of propagating.
            Result result = new Result();
			try
			{
				result = CheckPRName(ele);
                if (!result.Success)
                    return result;

				result = CheckPRDataType(ele);
                if (!result.Success)
                    return result;

				result = CheckPRDataLength(ele);
                if (!result.Success)
                    return result;

				result = CheckPRDataDec(ele);
                if (!result.Success)
                    return result;

				// Elements pass true here, while SetPRItem passes false for items.
				result = CheckPRElementType(ele, true);
                if (!result.Success)
                    return result;

				result = CheckPROperate(ele, DASrv);
                if (!result.Success)
                    return result;

				result = CheckPRRefObject(ele);
                if (!result.Success)
                    return result;

				result = CheckPRManufacture(ele);
                if (!result.Success)
                    return result;

				result = CheckPRIsUsed(ele, false);
                if (!result.Success)
                    return result;

                //取值要素名称不可重复，工资项目也不可重复
                result = CheckFieldNameIsRepeat(ele);
                if (!result.Success)
                    return result;

                result = CheckPRAssociate(ele);
                if (!result.Success)
                    return result;
			
                return result;
			}
			catch(Exception ex)
			{
				result.Success = false;
				result.ExceptionMsg = "检查要素类型 CheckPRElement"+ ex.Message;
				return result;
			}
		}
		//Flds很多属性不一起改，需要这个函数 对要素本身属性可以检查一次，不在每次点OK都检查
		public Result CheckPRElement(PRElement ele, FieldAttribute fieldAttri)
		{
			// Runs only the check that matches the edited attribute. An attribute with no case
			// leaves the fresh Result untouched.
			Result result = new Result();
			try
			{
				switch(fieldAttri)
				{
					case FieldAttribute.faName:
						result = CheckPRName(ele);
						break;
					case FieldAttribute.faDataType:
						result = CheckPRDataType(ele);
						break;
					case FieldAttribute.faDataLength:
						result = CheckPRDataLength(ele);
						break;
					case FieldAttribute.faDataDec:
						result = CheckPRDataDec(ele);
						break;
					case FieldAttribute.faEleType:
						result = CheckPRElementType(ele, true);
						break;
					case FieldAttribute.faOperate:
						result = CheckPROperate(ele, DASrv);
						break;
					case FieldAttribute.faIsUsed:
						result = CheckPRIsUsed(ele, false);
						break;
					case FieldAttribute.faManufacture:
						result = CheckPRManufacture(ele);
						break;
					case FieldAttribute.faRefObject:
						result = CheckPRRefObject(ele);
						break;
					case FieldAttribute.faAssociate:
						result = CheckPRAssociate(ele);
						break;
				}
				
				// Success is decided from ErrMsg alone, so a null or empty ErrMsg counts as
				// success.
				if(result.ErrMsg == null || result.ErrMsg == "")
					result.Success = true;
				else
					result.Success = false;
				
				return result;
			}
			catch(Exception ex)
			{
				result.Success = false;
				result.ExceptionMsg = ele.Code + fieldAttri.ToString() +"检查要素类型 CheckPRElement "+ ex.Message;
				return result;
			}
		}
		/// <summary>
		/// 检查要素是否使用。bSet为true时完成客户化调用，为false时，检查单个要素属性时调用
		/// </summary>
		/// <param name="ele"></param>
		/// <param name="bSet"></param>
		/// <returns></returns>
		private Result CheckPRIsUsed(PRElement ele, bool bSet)
		{
			// Usage rules apply only when the element is being switched off (IsUsed 0). The
			// fixed-code rule further down applies in every case.
			Result result = new Result();
			try
			{
				int itemType, itemLen, itemDec;
				string refObject;
				if(ele.IsUsed == 0)
				{
					if(ele.EleType == (int)ElementType.prCount || ele.EleType == (int)ElementType.prPrice)
					{
						// Newly created elements cannot be referenced by anything yet, so only
						// existing count or price elements are looked up by ElementUsedInPrice. A
						// failure there is reported with this element's name.
						if(ele.Operate != OperateType.optCreate)
						{
                            result = DASrv.ElementUsedInPrice(ele);
                            if (!result.Success)
                            {
                                result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00037", ele.Name);//项目指定的运算公式引用了[{0}]，因此不能将它删除或停用 取值要素
                            }
						}
					}
					//取值要素不能删除正在经过反查应用的要素
					if(ele.EleType == (int)ElementType.prSingle && ele.Operate != OperateType.optCreate)
					{
						// A single element cannot be switched off while any in-use access element
						// names it as its associated element through GetElementAssociateEle. The
						// first match stops the scan.
						foreach(PRElement tempele in _prFields)
						{
							if(tempele.EleType == (int)ElementType.prAccess && tempele.IsUsed == 1)//已用的反查要素
							{
								if(ele.Code == DASrv.GetElementAssociateEle(tempele, out itemType, out itemLen, out itemDec, out refObject))
								{
									result.Success = false;
									result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.SetPRElement.00098", tempele.Name);//取值要素正在反查[{0}]应用 取值要素
									break;
								}
							}
						}
					}
					// b1 stays true when no count element in _prFields is in use, and b2 does the
					// same for price elements; the change is refused only if both stay true. For
					// example, with one count element in use and every price element off, b1
					// becomes false and the check passes.
					bool b1 = true, b2 = true;
					foreach(PRElement tempEle in _prFields)
					{
						if(tempEle.EleType == (int)ElementType.prCount && tempEle.IsUsed == 1)
						{
							b1 = false;
						}
						if(tempEle.EleType == (int)ElementType.prPrice && tempEle.IsUsed == 1)
						{
							b2 = false;
						}
					}
					if(b1 && b2)
					{
						result.Success = false;
						result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.setprelement.00038");//数额和单价类型取值要素必须有一个被使用 取值要素
					}
				}
				// The three fixed codes are compared case-insensitively. Outside StartGetFromFC
				// (bSet false), their use flag may not differ from the _prFieldsOld snapshot, so a
				// user edit of that flag is refused.
				if(ele.Code.ToLower() == "cpoid" || ele.Code.ToLower() == "iporowid" || ele.Code.ToLower() == "iwpid")
				{
					if(!bSet)
					{
						PRElement oldEle = (PRElement)_prFieldsOld[ele.Code];
						if(ele.IsUsed != oldEle.IsUsed)
						{
							result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00039", ele.Name);//项目[{0}]必须在使用状态 取值要素
						}
					}
				}
			
				// Success is decided here from whether ErrMsg or ExceptionMsg holds text. Each
				// failure branch above writes ErrMsg, so when several rules fail, the last message
				// written is the one returned.
				if(result.ErrMsg != null && result.ErrMsg != "" || result.ExceptionMsg != null && result.ExceptionMsg != "")
					result.Success = false;
				else
					result.Success = true;

				return result;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 检查工资项目名称是否存在
		/// </summary>
		/// <param name="ele"></param>
		/// <returns></returns>
		private Result CheckFieldNameIsRepeat(PRElement ele)
		{
            Result result = new Result();
			// DASrv decides whether the name clashes. On failure its message is replaced by a
			// localized one that receives the element name for both placeholders.
			result = DASrv.CheckFieldNameIsRepeat(ele);
			if(!result.Success)
			{
                //该项目与指定的项目[{0}]同名，不能增加新的[{1}] 错误
				result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00040", ele.Name, ele.Name);
			}
			return result;
		}

		public Result CheckPRManufacture(PRElement ele)
		{
			Result result = new Result();
			try
			{
				// Elements other than price may not carry either manufacture setting while being
				// created or customer-set. For example, a count element with only ManuFactureFld
				// filled fails here.
				if(ele.EleType != (int)ElementType.prPrice)
				{
					if((ele.Operate == OperateType.optCreate || ele.Operate == OperateType.optCustmerSet))
					{
						if(ele.Manufacture.Trim().Length > 0 || ele.ManuFactureFld.Trim().Length > 0)
						{
							result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00042", ele.Name);
						}
					}	
				}
				// For every type, filling both settings together is refused, and this message
				// replaces the one above when both rules apply.
				if(ele.Manufacture.Trim().Length > 0 && ele.ManuFactureFld.Trim().Length > 0)
				{
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.setprelement.00140", ele.Name);
				}
			
				if(result.ErrMsg != null && result.ErrMsg != "" || result.ExceptionMsg != null && result.ExceptionMsg != "")
					result.Success = false;
				else
					result.Success = true;
			
				return result;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	
		/// <summary>
		/// get flds from fc sys,true: call function startUtility1 false:call function close
		/// </summary>
		/// <param name="start">true:call function startUtility1 false:call function close</param>
		/// <returns></returns>
		public Result StartGetFromFC(bool start)
		{
			Result result = new Result();
			// GetPRField reloads the field set first. If that fails, its Result is returned and
			// nothing is saved.
			result = GetPRField();
			if(result.Success)
			{
				foreach(PRElement tempele in _prFields)
				{
					// Only the three fixed codes change; each one whose flag differs from the
					// target is flipped and marked optCustmerSet.
					if(tempele.Code.ToLower() == "cpoid" || tempele.Code.ToLower() == "iporowid" || tempele.Code.ToLower() == "iwpid")
					{
						if(start)
						{
							if(tempele.IsUsed != 1)
							{
								tempele.IsUsed = 1;
								tempele.Operate = OperateType.optCustmerSet;
							}
						}
						else
						{
							if(tempele.IsUsed != 0)
							{
								tempele.IsUsed = 0;
								tempele.Operate = OperateType.optCustmerSet;
								// Switching off is checked with bSet true, which skips the
								// _prFieldsOld comparison that would otherwise refuse a change to
								// these codes. The first failure returns before SavePRField runs.
								result = CheckPRIsUsed(tempele, true);
								if(!result.Success)
								{
									return result;
								}
							}
						}
					}
				}
				result = SavePRField();
			}
			return result;
		}

		public Result CheckPRAssociate(PRElement ele)
		{
			Result result = new Result();
			string  refObject = "";
			int itemType, itemLen, itemDec;
			// Non-access elements must have an AssID of zero or less, such as the -1 set by
			// GetNewPRField, while access elements must have a positive AssID.
			if(ele.EleType != (int)ElementType.prAccess)//不是反查要素
			{
				if(ele.AssID <= 0)
				{
					result.Success = true;
					return result;
				}
				else
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00099");//非反查要素不能引用反查
					return result;
				}
			}
			else
			{
				if(ele.AssID <= 0)
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00100");//反查要素没有被引用反查
					return result;
				}
				// The associated element's code indexes _prFields. Its data type, length, decimals
				// and reference object come back through the out parameters for the comparisons
				// below.
				string assCode = DASrv.GetElementAssociateEle(ele, out itemType, out itemLen, out itemDec, out refObject);
				PRElement assEle = (PRElement)_prFields[assCode];
				if(assEle.IsUsed == 0)
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.SetPRElement.00101",assEle.Name); //反查要素[{0}]没有被使用,请重新引用 反查要素
					return result;
				}
				if(ele.DataType != itemType)
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00102");
					if(itemType == (int)DataType.dtNumeric)
						result.ErrMsg += MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00103");
					else if(itemType == (int)DataType.dtDateTime)
						result.ErrMsg += MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00104");
					else
						result.ErrMsg += MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00105");
					return result;
				}
				// Integer digits are length minus decimals. An element of length 10 with 2
				// decimals has 8, so an associated item of length 12 with 2 decimals (10 integer
				// digits) is refused.
				if((ele.DataLength - ele.DataDec) < (itemLen - itemDec))
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.SetPRElement.00106",itemLen.ToString());//整数位数不能小于{0}位 错误
					return result;
				}
				if(ele.DataDec < itemDec)
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.SetPRElement.00107",itemDec.ToString());//小数位数不能小于{0}位 错误
					return result;
				}
				if(ele.RefObject != refObject)
				{
					result.Success = false;
					result.ErrMsg = MngMultiLan.LoadID("EVVOLIN.HR.WA.Bll.SetPRElement.00108");//引用对象改变 错误
					return result;
				}
				// For customer-set elements, AssID is compared with the _prFieldsOld snapshot, so
				// an existing access element cannot be pointed at a different associated element.
				if(ele.Operate == OperateType.optCustmerSet)
				{
                    PRElement olditem = (PRElement)_prFieldsOld[ele.Code];
					if(olditem.AssID != ele.AssID)
					{
						result.Success = false;
						result.ErrMsg = MngMultiLan.LoadFormat("EVVOLIN.HR.WA.Bll.SetPRElement.00110", ele.Name);//已被引用的反查要素[{0}]不能更改关联项目  错误
						return result;
					}
				}

				result.Success = true;
				return result;
			}
		}

		public PRTableData GetReason()
		{
			
			return DASrv.GetReason();
		}
		public bool FCIsStart()// 开始结束时检查发放系统是否结束
		{
			return DASrv.FCIsStart();
		}
		/// <summary>
		/// 获得取值要素反查要素的基本信息
		/// </summary>
		/// <param name="ele"></param>
		/// <param name="refObject"></param>
		/// <param name="itemType"></param>
		/// <param name="itemLen"></param>
		/// <param name="itemDec"></param>
		/// <returns></returns>
		public string GetGetElementAssociateEle(PRElement ele, out string refObject, out int itemType, out int itemLen, out int itemDec)
		{
			// Reorders the out parameters to match the data service's signature. The return value
			// is the associated element's code.
			return DASrv.GetElementAssociateEle(ele, out itemType, out itemLen, out itemDec, out refObject);
		}
		#endregion CheckPRElement
    }
}
