/*
 * Manages wage item definitions through a DAWGItem created in the constructor. GetNewPRField
 * prepares a numeric item marked for adding and takes a fresh code for it from the data layer.
 * CheckPRFields validates each pending item in _prFields through CheckWGItem. CheckWGItem runs the
 * base-class checks in a fixed order and refuses a deletion when the item is still used by an
 * assignment project. Every check returns a Result whose Success flag stops the sequence at the
 * first failure.
 */
using System;
using EVVOLIN.HR.PR.Model; 
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class SetWGItem:SetPRFieldBaseClass
	{
		public SetWGItem()
		{
            _daSrv = new DAWGItem();
		}

        private DAWGItem DASrv
		{
            get { return (DAWGItem)_daSrv; }
		}
        /// <summary>
        /// 获取一个新的要素类型
        /// </summary>
        /// <param name="assignType">薪资指定类型</param>
        /// <param name="prFld">新的工资项目</param>
        /// <returns>成功标志(.Success)</returns>
		public Result GetNewPRField(WGAssignItemType assignType, out PRFieldBaseClass prFld)
		{
            string strCode;
			Result result = new Result();

			WGItem wgItem = new WGItem();
			wgItem.Operate = OperateType.Add;
			wgItem.Name = "";
            // The assignment type decides both the item's element type and, further down, which
            // code sequence its code is drawn from: WAAmountValue gives PR_CALC, and any other
            // type gives PR_WG.
            if (assignType == WGAssignItemType.WAAmountValue)
                wgItem.EleType = (int)ElementType.PR_CALC;
            else wgItem.EleType = (int)ElementType.PR_WG;
			
			wgItem.DataType  = (int)DataType.PR_NUMERIC;
			wgItem.DataLength=12;
			wgItem.DataDec=2;
			wgItem.IsSys  = 0;
			wgItem.IsUsed  = 1;
			wgItem.AssID = -1;
			wgItem.AssTable="";
			wgItem.AssItem = "";
			wgItem.AssSql= "";

            if (assignType == WGAssignItemType.WAAmountValue)
                result = GetPRFieldCode(ElementType.PR_CALC, out strCode, DASrv);
            else result = GetPRFieldCode(ElementType.PR_WG, out strCode, DASrv);
			
			// On a code failure the out parameter is set to null and the failing Result is
			// returned, so callers must check Success before using prFld.
			if (!result.Success)
			{
				prFld= null;
				return result;
			}
			wgItem.Code = strCode;
			wgItem.Precision="1";

			prFld=wgItem;
			result.Success=true;
			return result;
		}

        /// <summary>
        /// 检查工资项目
        /// </summary>
        /// <remarks>逐个检查工资项目信息项</remarks>
        /// <returns> 成功或者失败标志(.Success)，失败原因(.ErrMsg) 。
        /// 成功的前提为：工资项目信息项无一出现问题．．．
        /// </returns>
		public override Result CheckPRFields()
		{
			Result result = new Result();
			WGItem elemt;

			// Each element is cast to WGItem, so any other type in _prFields throws
			// InvalidCastException, which this method does not catch.
			foreach (object o in _prFields)
			{
                elemt = (WGItem)o;
                // Items marked Delete or OTemp are skipped, so the deletion check in CheckWGItem
                // runs only when that method is called directly.
                if (elemt.Operate != OperateType.Delete && elemt.Operate != OperateType.OTemp)
				{
                    result = CheckWGItem(elemt);
					if (!result.Success) return result;
				}
			}
			// An empty list, or one in which every item is skipped, also succeeds.
			result.Success=true;
			return result;
		}

        /// <summary>
        /// 检查单个工资项目
        /// </summary>
        /// <remarks>
        /// 对工资项目信息项 wgitem 中的各项进行逐一检查．
        /// 如发现问题则结束并返回失败标志和失败原因・・ 如果全部通过则返回成功．．
        /// </remarks>
        /// <param name="wgitem"> 待检查的工资项目信息项</param>
        /// <returns> 检查结果</returns>
        public Result CheckWGItem(WGItem wgitem)
		{
			Result result = new Result();
			try
			{
                result = CheckPRName(wgitem);
				if (!result.Success)  return result;
								
                result = CheckPRDataType(wgitem);
				if (!result.Success) return result;
				//类型和长度是相互影响的
                result = CheckPRDataLength(wgitem);
				if (!result.Success) return result;
				
				//类型和长度是相互影响的
                result = CheckPRDataDec(wgitem);
				if (!result.Success) return result;
				
                result = CheckPRElementType(wgitem,false);
				if (!result.Success) return result;
				
                result = CheckPROperate(wgitem, DASrv);
				if (!result.Success) return result;

                //引用，判断的请况很复杂，必须最后判断
                result = CheckPRRefObject(wgitem);
				if (!result.Success) return result;

                //item is delete ;need to check it
                if (wgitem.Operate == OperateType.Delete)
                {
                    // A deletion is refused when the data layer reports the item in use by an
                    // assignment project, and the failure carries a localized message.
                    if (DASrv.CheckItemIsBeUsedByAssignProject(wgitem))
                    {
                        result.Success = false;
                        result.ErrMsg = MngMultiLan.LoadID("U8.HR.WA.Bll.SetWGItem.00150");
                        return result;
                    }
                }
				return result;
			}
			catch(Exception err)
			{
				// Any exception from a check or from the data layer becomes a failed Result, with
				// its message appended to ExceptionMsg rather than ErrMsg.
				result.Success=false;
				result.ExceptionMsg = "检查要素类型 CheckPRElement" + err.Message;
				return result;
			}
		}
        //检查工资项目的换名
        private Result CheckFieldNameIsRepeat(WGItem wgitem)
        {
            Result result = new Result();
            result = DASrv.CheckFieldNameIsRepeat(wgitem);

            // On a repeated name, the data layer's ErrMsg is replaced with a localized message
            // that uses the item name for both placeholders.
            if (!result.Success)
            {
                result.ErrMsg = MngMultiLan.LoadFormat("U8.HR.WA.Bll.setprelement.00040", wgitem.Name, wgitem.Name);
                return result;
            }
            return result;

        }
	}
}
