using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 我的基本信息: the signed-in employee's row of the personnel archive (hr_hi_person), of which the employee may
	/// change the items the view leaves editable.
	/// </summary>
	public class PsnBasicInfo : EntityBiz
	{
		private U8Login.clsLogin _u8Login;

		public PsnBasicInfo(U8Login.clsLogin u8Login)
		{
			_u8Login = u8Login;
		}

		public hr_hi_person GetPerson()
		{
			return (hr_hi_person)Get(typeof(hr_hi_person), UserSession.User);
		}

		/// <summary>Saves the items changed in the view (the voucher fills only those it leaves editable).</summary>
		public void Save(hr_hi_person person, EntityView view)
		{
			if (UFIDA.U8.HR.Framework.DataChecker.ToStr(person.cPsn_Num.Value) != UserSession.User)
				throw new BizException("只能修改本人的档案。");
			Save(person);
		}
	}
}
