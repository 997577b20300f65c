/*
 * Narrows the dimension (caliber) archive data in a form's content to the items the form's
 * constituents actually use, so editing and data fetching do not have to load constituents again.
 * Convert picks a handler by form type: list forms read constituent entries through the
 * making-list access, and dynamic forms read a coordinate table through the making-service access.
 * Any other form is returned unchanged. Handle loads the data and stops if there is none;
 * otherwise, for each caliber key, it collects distinct codes and replaces that caliber's column
 * data with rows fetched for just those codes. Handlers reach the login, transaction and access
 * objects through the controller.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Collections;
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    public class ConvertConstituteCommonRules : RulesBase
    {
         
        /// <summary>
        /// Null until MakingServiceAccessInstance first creates it; the same instance is then
        /// reused.
        /// </summary>
        SELSARO.U8.Budget.Access.MakingServiceAccess makingServiceAccess;

        /// <summary>
        /// Null until MakingListAccessInstance first creates it; the same instance is then reused.
        /// </summary>
        SELSARO.U8.Budget.Access.MakingListAccess makingListAccess;
       
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        /// <param name="tran"></param>
        public ConvertConstituteCommonRules(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        {

        }

        /// <summary>
        /// 取得制单管理权限类实例
        /// </summary>
        internal MakingServiceAccess MakingServiceAccessInstance
        {
            get
            {
                // Created on first use with the login and transaction held by this rules object,
                // so every later call shares that transaction.
                if (makingServiceAccess == null)
                {
                    makingServiceAccess = new MakingServiceAccess(this.GetLoginData(), this.Transaction);
                }
                return makingServiceAccess;
            }
        }

        /// <summary>
        /// 取得制单列表访问类实例
        /// </summary>
        internal MakingListAccess MakingListAccessInstance
        {
            get
            {
                if (makingListAccess == null)
                {
                    makingListAccess = new MakingListAccess(this.GetLoginData(), this.Transaction);
                }
                return makingListAccess;
            }
        }
        /// <summary>
        /// 转换每个格子的组成项，使编辑和取数时不需要再取组成项
        /// </summary>
        /// <param name="formContent"></param>
        /// <param name="versionCode"></param>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public FormContent Convert(FormContent formContent, string versionCode,string organCode)
        {
            // The list-form test comes first, so a form flagged as both list and dynamic is
            // handled as a list form; a form that is neither leaves handler null.
            ConvertConstituteHandler handler = null;
            if (formContent.BgForm.IsListForm)
            {  
                handler = new ConvertConstituteWhenListForm();
            }
            else if (formContent.BgForm.IsDynamic)
            {
                handler = new ConvertConstituteWhenDynamic();
            }            

            if (handler != null)
            {
                // All four properties must be set before Handle, because Handle and the overrides
                // read the controller, content, version and organ codes.
                handler.Controller = this;
                handler.FormContent = formContent;
                handler.OrganCode = organCode;
                handler.VersionCode = versionCode;
                handler.Handle();

                // This is the same FormContent object that was passed in; Handle changed its
                // caliber contents in place.
                return handler.FormContent;
            }
            else
            {
                // Forms with no handler pass through with their column data untouched.
                return formContent;
            }
        }
    }


    /// <summary>
    /// 处理组成项转换的基类
    /// </summary>
    internal abstract class ConvertConstituteHandler
    {
        /// <summary>
        /// Gives handlers the login data, the transaction and the lazily created access objects.
        /// </summary>
        ConvertConstituteCommonRules controller;

        public ConvertConstituteCommonRules Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        FormContent formContent;

        public FormContent FormContent
        {
            get { return formContent; }
            set { formContent = value; }
        }
        /// <summary>
        /// Filled only by the dynamic handler's GetConstituteData.
        /// </summary>
        BudgetDataCell budgetDataCell;

        public BudgetDataCell BudgetDataCell
        {
            get { return budgetDataCell; }
            set { budgetDataCell = value; }
        }
        /// <summary>
        /// Filled only by the list handler's GetConstituteData.
        /// </summary>
        FormConstituteCollection formConstitutes;

        public FormConstituteCollection FormConstitutes
        {
            get { return formConstitutes; }
            set { formConstitutes = value; }
        }
        string versionCode;

        public string VersionCode
        {
            get { return versionCode; }
            set { versionCode = value; }
        }
        string organCode;

        public string OrganCode
        {
            get { return organCode; }
            set { organCode = value; }
        }
        /// <summary>
        /// 取得组成项数据
        /// </summary>
        public virtual void GetConstituteData()
        {

        }
        /// <summary>
        /// 根据维度取得组成项
        /// </summary>
        public virtual CaliberItemCollection GetCaliberItems(string caliberKey,int index)
        {
            return null;
        }
        /// <summary>
        /// 是否存在组成项数据
        /// </summary>
        /// <returns></returns>
        public virtual bool IsHaveConstituteData()
        {
            // By default the data counts as present, so Handle goes on to the caliber loop.
            return true;
        }
        public void Handle()
        {
            // Data must be loaded first, because IsHaveConstituteData and GetCaliberItems both
            // read what it stores.
            GetConstituteData();
            if (IsHaveConstituteData()==false)
                return;

            CaliberArchiveAccessFactory caliberArchiveFactory = new CaliberArchiveAccessFactory(controller.GetLoginData(), controller.Transaction);

            int startIndex = 0;
            // When the flag is set, the caliber key at position 0 is skipped, and its column data
            // is kept as it was.
            if(this.formContent.BgForm.IsMakingDutyOrganSame) //责任单位为“与制单单位一致”时   闭合表、页签
            {
                startIndex = 1;
            }
            for (int i = startIndex; i < this.formContent.BgForm.CaliberKeys.Count; i++)
            {
                string caliberKey = this.formContent.BgForm.CaliberKeys[i].ToString();

                ICaliberArchiveAccess caliberArchiveAccess = caliberArchiveFactory.GetCaliberAccessInstance(caliberKey);

                CaliberItemCollection caliberItems = new CaliberItemCollection();
                // The index is one-based: position i = 0 is passed as 1, which the dynamic handler
                // turns into column "cCaliberCode1".
                caliberItems = this.GetCaliberItems(caliberKey, i + 1);
                
                // The content must hold an entry for every caliber key the form lists; the lookup
                // is by key.
                ArchiveContent archiveContent = this.formContent.CaliberContents[caliberKey];
                ArrayList columnNames = archiveContent.Archive.Columns.GetColumnNames();

                ArchiveColumnCollection caliberColumns = caliberArchiveAccess.GetArchiveColumns(caliberKey);
                ArchiveColumn codeColumn = caliberColumns.GetColumnByType(ColumnType.Code); 
                // The code column goes at the front of the requested columns, so the fetched data
                // also carries each item's code.
                columnNames.Insert(0, codeColumn.ColumnName);

                ArchiveColumnData newData = caliberArchiveAccess.GetCaliberArchiveColumnData(caliberKey, caliberItems, columnNames);


                // The old rows are discarded and replaced by rows limited to the collected caliber
                // items.
                archiveContent.ColumnData.Clear();
                archiveContent.ColumnData = newData;

            }
        }
    }

    internal class ConvertConstituteWhenDynamic : ConvertConstituteHandler
    {
        public override void GetConstituteData()
        {
            BudgetDataCell coordinateConstitute = Controller.MakingServiceAccessInstance.GetCoordinateConstitute(this.VersionCode, this.FormContent.BgForm.Code, this.OrganCode, false);
           
            this.BudgetDataCell = coordinateConstitute;
                         
        }

        public override CaliberItemCollection GetCaliberItems(string caliberKey, int index)
        {
            CaliberItemCollection caliberItems = new CaliberItemCollection();

            BudgetDataCell constituteData = this.BudgetDataCell;

            for (int j = 0; j < constituteData.Tables[0].Rows.Count; j++)
            {
                // The column name follows the caliber's position, e.g. index 2 reads
                // "cCaliberCode2".
                string codeColumn = "cCaliberCode" + index.ToString();
                string caliberCode = DataTypeConvert.ConvertToString(constituteData.Tables[0].Rows[j][codeColumn]);
                // Each code is added once, in first-seen order: row values A, B, A yield the items
                // A and B.
                if (caliberItems.Contain(caliberCode) == false)
                {
                    caliberItems.Add(new CaliberItem(caliberCode, ""));
                }
            }
               

            return caliberItems;
        }

        public override bool IsHaveConstituteData()
        {
            // Only the first table is checked; when it has no rows, Handle returns before any
            // caliber content is changed.
            if (this.BudgetDataCell.Tables[0].Rows.Count==0)
                return false;
            else
                return true;
        }
    }

    internal class ConvertConstituteWhenListForm : ConvertConstituteHandler
    {       

        public override void GetConstituteData()
        {
            // The form code comes first here, while the dynamic handler's call passes the version
            // code first.
            FormConstituteCollection items = Controller.MakingListAccessInstance.getListFormConstitue(this.FormContent.BgForm.Code, this.VersionCode, this.OrganCode);
  
            this.FormConstitutes = items;                    
        }

        public override CaliberItemCollection GetCaliberItems(string caliberKey, int index)
        {
            CaliberItemCollection caliberItems = new CaliberItemCollection();

            string caliberCode;

            // For each constituent, only the first caliber matching the key is used, because the
            // break ends the inner loop. Codes already collected are skipped.
            foreach (FormConstitute formCon in FormConstitutes)
            {
                foreach(FormCaliber caliber in formCon.Calibers)
                {
                    if(caliber.CaliberKey == caliberKey)
                    {
                        caliberCode = caliber.CaliberCode;
                        
                        if (!caliberItems.Contain(caliberCode))
                        {
                            caliberItems.Add(new CaliberItem(caliberCode, ""));
                        }
                        break;
                    }
                }
            }
            
            return caliberItems;
        }

        public override bool IsHaveConstituteData()
        {
            // With no constituents, Handle stops early and the form content stays as loaded.
            if (FormConstitutes.Count == 0)
                return false;
            else
                return true;
        }
    }
}
