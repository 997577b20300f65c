/*
 * Helpers for per-person record tables: the next record number for the session user, a new GUID
 * string, and a check on an entity view's table type.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;


namespace UFIDA.U8.HR.Framework.Biz
{
	public class OperSubSet : BizBase
	{
		public OperSubSet()
		{
		}

		public int MaxRecordId(string TableCode)
		{
			IDbSession session=null;
			int n;
			try
			{
				session=GetDbSession();
				session.Open();
				// Returns one more than the user's highest iRecordId, so ids 1, 2 and 5 give 6,
				// and no rows give 1.
				string sql=string.Format("SELECT isnull(max( iRecordId),0)+1 FROM {0} WHERE cpsn_num = {1}",TableCode,DataChecker.QuotedStr(UserSession.User));
				
				object o=session.GetScalar(sql);
				if (o==null)
				{
					n=0;
				}
				else
				{
					n=int.Parse(o.ToString());
				}			
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				session.Close();
			}
			return n;
		}
		public string GetUID()
		{
			return Guid.NewGuid().ToString();
		}

		public bool GetbLastflag(string TableCode)
		{
			EntityView inview;
			IDbSession session=null;
			try
			{
				session=GetDbSession();
				session.Open();
									
				HREntityManager em= new HREntityManager(session);			
				inview=em.GetEntityView(TableCode);
				// TableType 1 or 2 yields true; any other value yields false.
				switch(inview.TableType)
				{
					case 1:
						return true;
					case 2:
						return true;
					default:
						return false;
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				session.Close();
			}
		}		
	}
}
