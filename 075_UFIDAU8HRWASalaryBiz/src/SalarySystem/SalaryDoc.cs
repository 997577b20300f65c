/*
 * Reads, edits and saves the rows of one person-keyed table named by Tablecode, limited to
 * checked-in people in the departments the operator's Permission allows. GetDatas loads a page
 * into the shared _datas collection. Add, Remove and Save then work on that same collection, so
 * Add needs GetDatas to have run first. GetDatasCount applies the same department filter, so its
 * count matches what GetDatas pages through.
 */
using System;
using System.Runtime.InteropServices;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using UFIDA.U8.HR.WA.Biz;
using UFIDA.U8.HR.WA.SalaryBiz.Base;
using DataChecker = UFIDA.U8.HR.WA.Biz.DataChecker;


namespace UFIDA.U8.HR.WA.SalaryBiz.SalarySystem
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SalaryDoc: BizBaseClass
    {
        private Entities _datas;
        private Entities _psntype;
        	
		private string _tablecode = "";

        public SalaryDoc(Session session):base(session){}

        public string Tablecode
        {
            set { _tablecode = value; }
            get { return _tablecode; }
        }

        public Entities Datas
        {
            get { return _datas; }
        }

        public Entities PsnType
        {
            get
            {
                
                // Loaded on first access and cached for the object's lifetime, excluding rows
                // whose bhideflag is set.
                if (_psntype == null)
                {
                    EntityManaged em = new EntityManaged(MySession);
                    _psntype = em.GetEntities("hr_ct000", "isnull(bhideflag,0) = 0", "ccodeid", -1, -1);
                }
                return _psntype;
            }
        }


        public Entities GetDatas(string where,string order,int pagesize,int pageindex)
        {
            Permission per = new Permission(MySession);
            View v = GetEntityManaged().GetView(_tablecode);
            bool isKeyMain = _tablecode.ToLower() == "hr_hi_person";
            if (!isKeyMain)
            {
                // Order matters: cpsn_code becomes cpsn_num only after the cpsn_num replacement
                // has run. For example, "cpsn_code desc" ends as "cpsn_num desc", while "cpsn_num"
                // becomes the person-name expression. The second ToLower also lowercases the
                // inserted text.
                order = order.ToLower().Replace("cpsn_num", "hr_hi_person·cPsn_Num.cpsn_name ");
                order = order.ToLower().Replace("cpsn_code","cpsn_num");
                // Marks the person key as a Char reference to hr_hi_person, which is what makes
                // CheckAndFormatValue fill the display value for it.
                v["cpsn_num"].DataType = FieldDataType.Char;
                v["cpsn_num"].ReferenceObj = "hr_hi_person";
            }
            
            // The filter is joined with "and" only when a caller condition exists. An empty where
            // becomes just the subquery.
            if (where.Trim().Length > 0)
                where = where + " and " + _tablecode + ".cpsn_num in(select cpsn_num from hr_hi_person where cdept_num in(" + per.GetDptAuthForOperate() + ") and isnull(rcheckinflag,0) = 1)";
            else
                where = where +" " + _tablecode + ".cpsn_num in(select cpsn_num from hr_hi_person where cdept_num in(" + per.GetDptAuthForOperate() + ") and isnull(rcheckinflag,0) = 1)";

            _datas = GetEntityManaged().GetEntities(_tablecode, where, order, pagesize, pageindex);


            return _datas;
        }

        public int GetDatasCount(string where)
        {
            string sSql = "select ";

            Permission per = new Permission(MySession);


            if (where.Trim().Length > 0)
                where = where + " and " + _tablecode + ".cpsn_num in(select cpsn_num from hr_hi_person where cdept_num in(" + per.GetDptAuthForOperate() + ") and isnull(rcheckinflag,0) = 1)";
            else
                where = where + " " + _tablecode + ".cpsn_num in(select cpsn_num from hr_hi_person where cdept_num in(" + per.GetDptAuthForOperate() + ") and isnull(rcheckinflag,0) = 1)";



            // Counts without order or paging and without the view's column changes.
            sSql = "select count(0) from " + _tablecode + " where " + where;

            return DataChecker.ToInt(MySession.GetSimpleDbSession().GetScalar(sSql));
        }

        /// <returns>返回一个需要使用者填充的Entity对象</returns>
        public Entity Add()
        {
            // The new row takes its columns from the loaded view. It is marked Added and appended,
            // so the next Save inserts it.
            Entity entity = GetEntityManaged().GetEmptyEntity(_datas.View);
            entity.State = EntityState.Added;
            FillDefaultValue(ref entity);
            _datas.Add(entity);

            return entity;
            
        }

        public void Remove(Entity entity)
        {
            // The row stays in _datas and is only flagged, so the delete happens at the next Save.
            entity.State = EntityState.Deleted;
        }

        private void FillDefaultValue(ref Entity entity)
        {
            // Only hr_hi_paychange gets a default, a new GUID string as its key. Other tables are
            // left untouched.
            switch (_tablecode.ToLower())
            {
                case "hr_hi_paychange":
                    entity["pk_hr_hi_paychange"].Value = Guid.NewGuid().ToString();
                    break;
            }
        }

       

        public bool Save()
        {
            this.ErrMsg = "";
            bool b = false;
            EntityManaged em = GetEntityManaged();
            // _datas is passed by ref, so the manager may replace the collection. On failure its
            // error text is copied into ErrMsg.
            b = em.Save(ref _datas);

            if (!b) ErrMsg = em.ErrMsg;

            return b;
        }

        public bool CheckAndFormatValue(Field item, EntityElement ele,ref object newvalue, string strlimit)
        {
            this.ErrMsg = "";
            object disp;
            EntityManaged em = GetEntityManaged();
            // On failure the element is left unchanged. On success newvalue may come back
            // reformatted, and the caller sees it through ref.
            bool b = em.Check(item, ref newvalue, out disp, strlimit);

            if (!b)
            {

                this.ErrMsg = em.ErrMsg;
                return false;
            }
            else
            {
                ele.Value = newvalue;
                if (item.DataType == FieldDataType.Char)
                {
                    if (item.ReferenceObj == "hr_hi_person")
                        ele.Display = disp;
                }
                return true;
            }
        }

    }
}
