using System;
using System.Collections;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 人员子集业务基类: the records an employee keeps in one sub-set of the personnel archive (education, family, work
	/// history, job), each a row of the sub-set's table with the person's code (cPsn_Num). The signed-in employee sees
	/// and changes only their own.
	/// </summary>
	public abstract class PsnRecordBiz : EntityBiz
	{
		private U8Login.clsLogin _u8Login;

		protected PsnRecordBiz()
		{
		}

		protected PsnRecordBiz(U8Login.clsLogin u8Login)
		{
			_u8Login = u8Login;
		}

		protected abstract Type RecordType { get; }

		protected string OwnFilter
		{
			get { return "cPsn_Num = " + DataChecker.QuotedStr(UserSession.User); }
		}

		/// <summary>A new record of the employee, marked as the latest (blastflag) of its sub-set.</summary>
		protected EntityManaged NewRecord()
		{
			EntityManaged entity = New(RecordType);
			entity.Items["cPsn_Num"].Value = UserSession.User;
			if (entity.Items["blastflag"] != null)
				entity.Items["blastflag"].Value = 1;
			return entity;
		}

		/// <summary>The employee's record with this key, or null (also for another person's record).</summary>
		protected EntityManaged GetRecord(string id)
		{
			EntityManaged entity = Get(RecordType, id);
			return entity != null && DataChecker.ToStr(entity.Items["cPsn_Num"].Value) == UserSession.User ? entity : null;
		}

		protected ArrayList GetRecords(string sort, int pageSize, int pageIndex)
		{
			return GetPage(RecordType, OwnFilter, sort, pageSize, pageIndex);
		}

		/// <summary>Saves the record: in "add" mode as a new row of the employee, else the row as loaded.</summary>
		public void Save(EntityManaged entity, string mode)
		{
			CheckUserSession();
			if (mode == "add")
			{
				entity.Items["cPsn_Num"].Value = UserSession.User;
				if (entity.KeyName != "" && DataChecker.ToStr(entity.KeyValue) == "")
					entity.KeyValue = Guid.NewGuid().ToString();
			}
			else if (DataChecker.ToStr(entity.Items["cPsn_Num"].Value) != UserSession.User)
			{
				throw new UFIDA.U8.HR.Framework.Biz.BizException("只能修改本人的记录。");
			}
			Save(entity);
		}

		/// <summary>Deletes the employee's records whose keys the list names; another person's are left.</summary>
		public void Delete(string keys)
		{
			Write((em, s) =>
			{
				foreach (string key in SplitKeys(keys))
				{
					EntityManaged entity = em.GetEntity(RecordType, key);
					if (entity != null && DataChecker.ToStr(entity.Items["cPsn_Num"].Value) == UserSession.User)
					{
						entity.State = EntityState.Deleted;
						em.Save(entity);
					}
				}
			});
		}
	}
}
