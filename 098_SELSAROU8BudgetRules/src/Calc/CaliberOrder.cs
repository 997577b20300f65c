/*
 * Gives each caliber archive key its zero-based position in the order CaliberArchiveAccessFactory
 * returns the archives; archives and the key-to-position table are each built once per instance.
 */
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CaliberOrder : RulesBase
	{
		private Hashtable mCalibers;
		private ArchiveCollection mArchives;

		public CaliberOrder(LoginData objLogin,TransactionWrapper objTrans) : base(objLogin,objTrans)
		{
		}

		public ArchiveCollection CaliberArchives
		{
			get 
			{
				if(mArchives == null)
				{
					mArchives = new CaliberArchiveAccessFactory(GetLoginData(),Transaction).GetArchives();
				}
				return mArchives;
			}
		}

		private Hashtable GetCalibers()
		{
			if(mCalibers == null)
			{
				mCalibers = new Hashtable();
				int count = 0;
				foreach(Archive objA in CaliberArchives)
				{
					// A duplicate archive key makes Hashtable.Add throw while the table is built.
					mCalibers.Add(objA.Key,count);
					count ++;
				}
			}
			return mCalibers;
		}

		public int GetCaliberOrder(string key)
		{
            if (key == null)
            {
                // A null key is reported as a formula definition error with code 9999.
                throw new CalcException("函数定义错误！", 9999);
            }
			// For example, the third archive's key returns 2; a key not in the table yields null,
			// and unboxing it to int throws NullReferenceException.
			return (int)GetCalibers()[key];
		}
	}
}
