/*
 * Collection manager for evaluation items that fills in the manager contract as written: the add,
 * check, update, default-item and lookup operations return null, ChildCount is 0, and DataRange
 * returns null whatever is assigned to it.
 */
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using ADODB;
using SelsaRo.U8.HR.Common.DataType;
namespace SelsaRo.U8.HR.Performance.BL
{
	public class EvaluateItemManager:BaseCollectionManager
	{
		public EvaluateItemManager()
		{
		}
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			return null;
		}
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			return null;
		}
		public override BaseBussinessItem GetDefaultItem()
		{
			return null;
		}
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			return null;
		}
		/// <summary>
		/// Both removal overloads return a new ResultInfo rather than null, so callers can read its
		/// fields; its success flag is whatever ResultInfo sets by default.
		/// </summary>
		public override ResultInfo Remove(string ObjectGUID)
		{
			return new ResultInfo();
		}
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			return new ResultInfo();
		}
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			return null;
		}
		public override int ChildCount
		{
			get
			{
				return 0;
			}
		}
		public override SQLEntity DataRange
		{
			set
			{
			}
			get
			{
				return null;
			}
		}
	}
}
