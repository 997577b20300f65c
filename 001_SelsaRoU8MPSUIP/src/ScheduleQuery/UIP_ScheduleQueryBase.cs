/*
 * Abstract bill base for schedule queries. InitEntryData converts the incoming Hashtable into
 * _ParaSchema, lets the subclass fill the head row and body dataset through LoadBillData, then
 * calls RepareBill; LoadById repeats the last two steps. Paging moves the _ParaSchema cursor and
 * reloads. GetEntryData records the chosen detail row before ReadyEntryParas builds the parameters
 * for the next view. The edit commands do nothing.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    public abstract class UIP_ScheduleQueryBase : SelsaRo.U8.WELNOREN.DP.DPBill
        , SelsaRo.U8.WELNOREN.DP.IDataLoad
        , SelsaRo.U8.WELNOREN.DP.IPageUpDown
        , SelsaRo.U8.WELNOREN.DP.IBillCommand
    {

        #region 数据

        /// <summary>
        /// Holds the cursor over the parent view's detail rows; each paging method moves it before
        /// reloading.
        /// </summary>
        protected internal SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema.ParaSchemaBase _ParaSchema;
        private DateTime __MinSysDate;
        private DataRow _HeadRow;
        private DataSet _BodyData;
        /// <summary>
        /// Starts at -1 and is only stored and returned.
        /// </summary>
        private int __currentId = -1;


        #endregion

        #region 构造函数
        public UIP_ScheduleQueryBase()
            : base("MPS")
        {
            // Read once from the application context at construction.
            __MinSysDate = WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
        }
        #endregion

        #region 属性访问器

        protected DateTime MinSysDate
        {
            get
            {
                return __MinSysDate;
            }
        }

        protected DataRow HeadRow
        {
            get
            {
                return _HeadRow;
            }
        }

        protected DataSet BodyData
        {
            get
            {
                return _BodyData;
            }
        }

        #endregion

        #region 模板方法

        public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Required;
            }
        }

        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            // Must be set before ReadyEntryParas runs, because it reads this field as the selected
            // row.
            _CurrentDetailPropertyRow = row;
            Hashtable paraHt = new Hashtable();
            ReadyEntryParas(paraHt);
            return paraHt;
        }

        public override void InitEntryData(object data)
        {
            // Order matters here. _ParaSchema is set first, LoadBillData then fills _HeadRow and
            // _BodyData through its out parameters, and RepareBill reads those fields.
            _ParaSchema = DetailQueryParaSchema.GetHashPara((Hashtable)data);

            LoadBillData(out _HeadRow, out _BodyData);

            RepareBill();
        }
        protected abstract void ReadyEntryParas(Hashtable paraHt);
        protected abstract void LoadBillData(out DataRow headRow, out DataSet bodyDs);
        protected abstract void RepareBill();

        #endregion

        #region IDataLoad 成员
        virtual public void LoadById(object Id)
        {
            // Reloads in the same order as InitEntryData, from whatever position _ParaSchema holds
            // now.
            LoadBillData(out _HeadRow, out _BodyData);
            RepareBill();
        }
        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        object SelsaRo.U8.WELNOREN.DP.IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                // Unboxing requires a boxed int; any other type throws InvalidCastException.
                CurrentId = (int)value;
            }
        }
        #endregion

        #region IPageUpDown 成员

        virtual public void LoadFirst()
        {
            // Each paging method moves the cursor first, then reloads with the new
            // AboveDetailCurrentRowIndex.
            _ParaSchema.MoveFirst();
            LoadById(_ParaSchema.AboveDetailCurrentRowIndex);
        }

        virtual public void LoadLast()
        {
            _ParaSchema.MoveLast();
            LoadById(_ParaSchema.AboveDetailCurrentRowIndex);
        }

        virtual public void LoadPrev()
        {
            _ParaSchema.MovePrev();
            LoadById(_ParaSchema.AboveDetailCurrentRowIndex);
        }

        virtual public void LoadNext()
        {
            _ParaSchema.MoveNext();
            LoadById(_ParaSchema.AboveDetailCurrentRowIndex);
        }


        #endregion

        #region IBillCommand

        public IDataLoad DataLoader
        {
            // Returns this bill, so loads go through LoadById above.
            get { return this; }
        }

        public void Delete()
        {
        }

        public void DeleteDetail(int row)
        {
        }

        public void Edit()
        {
        }

        public void New()
        {
        }

        public int Save()
        {
            // Returns -1 and saves nothing.
            return -1;
        }

        public void Undo()
        {
        }
        #endregion

    }
}
