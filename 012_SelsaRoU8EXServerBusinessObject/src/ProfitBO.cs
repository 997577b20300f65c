/*
 * Business object for a price-difference document made of a header and two detail lists, one of
 * foreign-currency expense items and one of local-currency expense items. Initialize must be
 * called first to bind the Profit data set that every other member reads and changes. Persistence
 * goes through a ProfitPersist that is created lazily from the login. Validate runs a
 * required-field check and an overlap check on each detail list, then throws all problems
 * together. Detail rows are added carrying the header keys and a fresh guid, which the overlap
 * check uses to tell a row from itself, and CopyProfit uses the same path to copy another
 * document's values.
 */
using System;
using System.EnterpriseServices.CompensatingResourceManager;
using System.Runtime.InteropServices;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 价差业务对象。
    /// </summary>
    [Serializable]
    public class ProfitBO : BOBase
    {
        #region Field
        private Profit _profit;//价差数据集
        private ProfitPersist _persist;
        #endregion Field

        #region Private Property

        /// <summary>
        /// 数据库访问实现器
        /// </summary>
        protected ProfitPersist Persist
        {
            // Created on first use and kept, so every later call shares one persister.
            get
            {
                if (_persist == null)
                {
                    _persist = new ProfitPersist(login);
                }
                return _persist;
            }
        }

        #endregion

        #region Construtor
        /// <summary>
        /// 初始化一个新实例
        /// </summary>
        /// <param name="login">登录上下文</param>
        public ProfitBO(LoginService login)
            : base(login)
        { }

        #endregion

        #region Public Method

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="profit">价差问题</param>
        public void Initialize(Profit profit)
        {
            // Keeps the caller's reference, so later edits through this object change that same
            // Profit.
            _profit = profit;
        }

        /// <summary>
        /// 将价差数据持久化。
        /// </summary>
        public void PersistData()
        {
            try
            {
                Persist.Persist(_profit);
            }
            catch (UFBizException)
            {

                throw;
            }
        }


        /// <summary>
        /// 移动到历史单据。
        /// </summary>
        /// 
        internal void MoveToHistory()
        {
            try
            {
                // The profit set is passed by ref as a UFDataSet; a null profit raises
                // InvalidCastException before the persister is reached.
                UFDataSet profitSet = _profit;
                if (profitSet != null)
                {
                    Persist.MoveToHistory(ref profitSet);
                }
                else
                {
                    throw new InvalidCastException();
                }
            }
            catch (UFBizException)
            {
                throw;
            }
        }

        internal void Delete()
        {
            try
            {
                // An id equal to UFNull.IntValue means there is no stored id, and the delete is
                // skipped.
                if (_profit.profitMain.id != UFNull.IntValue)
                {
                    Persist.Delete(_profit.profitMain.id, _profit.profitMain.cvouchtype);
                }
            }
            catch (UFBizException)
            {
                throw;
            }
        }

        internal void RecoverFromHistory()
        {
            try
            {
                // Restores from history by id, version and voucher type, and is skipped when the
                // id is UFNull.IntValue.
                if (_profit.profitMain.id != UFNull.IntValue)
                {
                    Persist.RecorverFromHistory(_profit.profitMain.id, _profit.profitMain.iversion, _profit.profitMain.cvouchtype);
                }
            }
            catch (UFBizException)
            {
                throw;
            }
        }

        /// <summary>
        /// 验证数据。。
        /// </summary>
        public void Validate()
        {
            // Each check's exception is added as an inner exception, so all three checks run even
            // after one fails, and one combined exception is thrown if anything was found.
            UFBizException ufbe = new UFBizException();
            //空值检查
            try
            {
                NullCheck();
            }
            catch (UFBizException ufe)
            {
                ufbe.AddInnerUFBizException(ufe);
            }
            //外币费用项目冲突测测
            try
            {
                CheckForeignProfitExpCrossed();
            }
            catch (UFBizException ufe)
            {
                ufbe.AddInnerUFBizException(ufe);
            }
            //本币费用项目冲突测测
            try
            {
                CheckLocalProfitExpCrossed();
            }
            catch (UFBizException ufe)
            {
                ufbe.AddInnerUFBizException(ufe);
            }

            if (ufbe.InnerUFBizExceptions.Count > 0 || ufbe.Errors.Count > 0)
            {
                throw ufbe;
            }

        }

        #region Remove/Add Profit

        /// <summary>
        /// 删除外币费用项目明细
        /// </summary>
        /// <param name="index">索引</param>
        public void RemoveForeignProfitDetail(int index)
        {
            // Only the upper bound is checked; an index at or past Count is ignored without error.
            if (index < _profit.foreignProfit.Count)
            {
                _profit.foreignProfit.DeleteForeignProfitItem(index);
            }
        }

        /// <summary>
        /// 删除本币费用项目明细
        /// </summary>
        /// <param name="index">索引</param>
        public void RemoveLocalProfitDetail(int index)
        {
            if (index < _profit.localProfit.Count)
            {
                _profit.localProfit.DeleteLocalProfitItem(index);
            }
        }

        /// <summary>
        /// 添加外币费用项目明细
        /// </summary>
        /// <returns>新明细的缩印</returns>
        public int AddForeignProfitDetail()
        {
            ForeignProfitItem item = _profit.foreignProfit.NewForeignProfitItem();
            // New items inherit version, voucher type, id, idec and profit id from the header, and
            // the guid gives the row an identity for the overlap check.
            item.iversion = _profit.profitMain.iversion;
            item.autoid = -1;
            item.cvouchtype = _profit.profitMain.cvouchtype;
            item.id = _profit.profitMain.id;
            item.idec = _profit.profitMain.idec;
            item.profitid = _profit.profitMain.profitid;
            item.guid = Guid.NewGuid().ToString();
            this._profit.foreignProfit.AddForeignProfitItem(item);
            // The item is appended, so its index is Count - 1; CopyForeignProfit relies on this
            // index to reach the new row.
            return _profit.foreignProfit.Count - 1;
        }

        /// <summary>
        /// 添加本币费用项目明细
        /// </summary>
        /// <returns>新明细的缩引</returns>
        public int AddLocalProfitDetail()
        {
            LocalProfitItem profitItem = _profit.localProfit.NewLocalProfitItem();
            // Stamped like the foreign items, except that idec is not copied for local items.
            profitItem.iversion = _profit.profitMain.iversion;
            profitItem.autoid = -1;
            profitItem.cvouchtype = _profit.profitMain.cvouchtype;
            profitItem.id = _profit.profitMain.id;
            profitItem.guid = Guid.NewGuid().ToString();
            profitItem.profitid = _profit.profitMain.profitid;
            this._profit.localProfit.AddLocalProfitItem(profitItem);
            return _profit.localProfit.Count - 1;
        }


        #endregion Remove/Add ForeignProfit

        #endregion


        #region Private Method
        /// <summary>
        /// 检查费用项目是否冲突
        /// </summary>
        private void CheckForeignProfitExpCrossed()
        {
            // Each item is compared with itself and the items after it, and all overlaps are
            // gathered before a single exception is thrown.
            UFBizException ufe = new UFBizException();
            //通过循环来判断
            for (int i = 0; i < _profit.foreignProfit.Count; i++)
            {
                IExp foreignProfitItem = _profit.foreignProfit[i];
                //检查是否和后面的冲突。
                CheckEachExp(i, foreignProfitItem, _profit.foreignProfit, ufe);
            }
            if (ufe.Errors.Count > 0)
            {
                throw ufe;
            }
        }

        private void NullCheck()
        {
            UFBizException ufe = new UFBizException();
            CommonBO cb = new CommonBO();
            for (int i = 0; i < _profit.foreignProfit.Count; i++)
            {
                ForeignProfitItem item = _profit.foreignProfit[i];
                // A foreign item needs an expense code or an expense class code, and also a
                // currency name; its errors carry row index i to locate the cell.
                if (IsNull(item.cexpcode) && IsNull(item.cexpccode))
                {
                    ufe.AddException("", "SelsaRo.U8.EX.ForeignProfit.NullCheckFail", "ForeignProfit", "cexpname", i);
                }
                if (IsNull(item.cexch_name))
                {
                    ufe.AddException("", "SELSARO.U8.EX.OrderForeignDETAIL.NOTNULLCHECKFAIL", "ForeignProfit", "cexch_name", i);
                }
            }
            for (int i = 0; i < _profit.localProfit.Count; i++)
            {
                LocalProfitItem item = _profit.localProfit[i];
                // A local item needs only an expense code or a class code, and its error is
                // recorded without a row index.
                if (IsNull(item.cexpccode) && IsNull(item.cexpcode))
                {
                    ufe.AddException("", "SelsaRo.U8.EX.LocalProfit.NullCheckFail", "LocalProfit", "cexpcname");
                }
            }

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        private bool IsNull(string str)
        {
            // Only trailing whitespace is trimmed, so a value made of spaces alone counts as
            // empty.
            return str == null || str.TrimEnd() == string.Empty;
        }

        /// <summary>
        /// 检查本币费用项目。
        /// </summary>
        private void CheckLocalProfitExpCrossed()
        {
            UFBizException ufe = new UFBizException();
            //通过循环来判断
            for (int i = 0; i < _profit.localProfit.Count; i++)
            {
                IExp localProfitItem = _profit.localProfit[i];
                //检查是否和后面的冲突。
                CheckEachExp(i, localProfitItem, _profit.localProfit, ufe);
            }
            if (ufe.Errors.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Three cases are tried in order. First, both items have expense codes and the codes are
        /// equal. Second, current has a code and its class code starts with certain's class code.
        /// Third, both have class codes and one equals or prefixes the other, as with 01 and 0102.
        /// Any other combination is not an overlap.
        /// </summary>
        private bool ExpDefineCrossed(IExp current, IExp certain)
        {
            if (!IsNull(current.cexpcode) && !IsNull(certain.cexpcode))
            {
                ExpItem currentItem = new ExpItem(current.cexpcode, current.cexpccode);
                ExpItem certainItem = new ExpItem(certain.cexpcode, current.cexpccode);
                return (currentItem.Equals(certainItem));
            }
            else if (!IsNull(current.cexpcode) && !IsNull(certain.cexpccode))
            {
                ExpItem currentItem = new ExpItem(current.cexpcode, current.cexpccode);
                ExpItemClass certainItemClass = new ExpItemClass(certain.cexpccode);
                return currentItem.IsChildOf(certainItemClass);
            }
            else if (!IsNull(current.cexpccode) && !IsNull(certain.cexpccode))
            {
                ExpItemClass currentItemClass = new ExpItemClass(current.cexpccode);
                ExpItemClass certainItemClass = new ExpItemClass(certain.cexpccode);
                return (currentItemClass.Equals(certainItemClass) || currentItemClass.IsChildOf(certainItemClass)
                    || currentItemClass.IsParentOf(certainItemClass));
            }
            else
            {
                return false;
            }
        }

        private void CheckEachExp(int currentIndex, IExp current, IExpList expList, UFBizException ufe)
        {
            // The scan starts at currentIndex itself; that row is skipped by the guid comparison,
            // and rows in a different currency are never compared.
            for (int j = currentIndex; j < expList.Count; j++)
            {
                IExp certain = expList.GetExp(j);
                if (!(certain.guid == current.guid))
                {
                    if (certain.cexch_code != current.cexch_code)
                    {
                        continue;
                    }
                    if (ExpDefineCrossed(current, certain))
                    {
                        // Every overlapping pair adds an error with the same message key, whether
                        // the list is foreign or local.
                        ufe.AddException(string.Empty, "SelsaRo.U8.EX.ForeignProfit.ExpDefineCrossed");
                    }
                }
            }
        }


        #endregion Private Method

        #region Copy/Detach Entity For ForbidCascadeDeleting
        /// <summary>
        /// 分离出表头。
        /// </summary>
        /// <returns></returns>
        public ProfitMain GetDetachtedProfitMain()
        {
            // Removes the ProfitMain table from the profit set by name and returns the header to
            // the caller; the two methods below do the same for the detail tables.
            ProfitMain pm = _profit.profitMain;
            _profit.Tables.Remove("ProfitMain");
            return pm;
        }
        /// <summary>
        /// 分离出外币费用表身体。
        /// </summary>
        /// <returns></returns>
        public ForeignProfit GetDetachedForeignProfit()
        {
            ForeignProfit fp = _profit.foreignProfit;
            _profit.Tables.Remove("ForeignProfit");
            return fp;
        }
        /// <summary>
        /// 分离处本币费用项目。
        /// </summary>
        /// <returns></returns>
        public LocalProfit GetDetachedLocalProfit()
        {
            LocalProfit lp = _profit.localProfit;
            _profit.Tables.Remove("LocalProfit");
            return lp;
        }

        #endregion

        #region Copy Profit

        /// <summary>
        /// 拷贝价差.
        /// </summary>
        /// <param name="SourceObjectID">来源ObjectID</param>
        /// <param name="sourceId">来源id</param>
        public void CopyProfit(string SourceObjectID, int sourceId)
        {
            try
            {

                // Loads the source document, copies its header values, and appends copies of its
                // detail items to the current profit.
                Profit pf = Persist.GetProfitData(SourceObjectID, sourceId);
                CopyProfitMain(_profit.profitMain, pf.profitMain);
                CopyForeignProfit(_profit.foreignProfit, pf.foreignProfit);
                CopyLocalProfit(_profit.localProfit, pf.localProfit);
            }
            catch (UFBizException uf)
            {
                // Business exceptions pass through as they are. An ApplicationException is logged
                // as an error and any other exception as fatal, and both are wrapped in a
                // copy-failure UFBizException. The ApplicationException catch must stay ahead of
                // the general one.
                throw uf;
            }
            catch (ApplicationException ae)
            {
                WriteErrorLog(ae);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Profit.CopyProfitFail", ae);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Profit.CopyProfitFail", e);
            }

        }


        /// <summary>
        /// Copies currency and amount fields only, so the target keeps its own id, version, voucher
        /// type and profit id.
        /// </summary>
        private void CopyProfitMain(ProfitMain target, ProfitMain source)
        {
            target.cexch_code = source.cexch_code;
            target.cexch_name = source.cexch_name;
            target.fcargocost = source.fcargocost;
            target.fcharge = source.fcharge;
            target.fdrawback = source.fdrawback;
            target.fexchrate = source.fexchrate;
            target.fforeigncharge = source.fforeigncharge;
            target.fnatcargocost = source.fnatcargocost;
            target.fnatdrawback = source.fnatdrawback;
            target.fnatsaleincome = source.fnatsaleincome;
            target.fprofit = source.fprofit;
            target.fprofitrate = source.fprofitrate;
            target.fsaleincome = source.fsaleincome;
            target.idec = source.idec;
        }

        private void CopyForeignProfit(ForeignProfit target, ForeignProfit source)
        {
            for (int i = 0; i < source.Count; i++)
            {
                ForeignProfitItem sourceItem = source[i];
                // AddForeignProfitDetail appends to _profit.foreignProfit and its index is applied
                // to target, so target must be that same list. The new row keeps its own header
                // keys and guid, and its content fields come from the source.
                ForeignProfitItem targetItem = target[AddForeignProfitDetail()];
                targetItem.bcal = sourceItem.bcal;
                targetItem.idec = sourceItem.idec;
                targetItem.cexch_code = sourceItem.cexch_code;
                targetItem.cexch_name = sourceItem.cexch_name;
                targetItem.cexpcname = sourceItem.cexpcname;
                targetItem.cexpname = sourceItem.cexpname;
                targetItem.cexpccode = sourceItem.cexpccode;
                targetItem.cexpcode = sourceItem.cexpcode;
                targetItem.fexchrate = sourceItem.fexchrate;
                targetItem.fmoney = sourceItem.fmoney;
                targetItem.fnatmoney = sourceItem.fnatmoney;
            }
        }

        private void CopyLocalProfit(LocalProfit target, LocalProfit source)
        {
            for (int i = 0; i < source.Count; i++)
            {
                LocalProfitItem sourceItem = source[i];
                // The same rule as for the foreign copy applies: target must be
                // _profit.localProfit.
                LocalProfitItem targetItem = target[AddLocalProfitDetail()];
                targetItem.cexpcname = sourceItem.cexpcname;
                targetItem.cexpccode = sourceItem.cexpccode;
                targetItem.cexpcode = sourceItem.cexpcode;
                targetItem.cexpname = sourceItem.cexpname;
                targetItem.fnatmoney = sourceItem.fnatmoney;
            }
        }
        #endregion Copy Profit
    }

    /// <summary>
    /// Equality looks only at the expense code, and IsChildOf tests whether this item's class code
    /// begins with the given class code.
    /// </summary>
    internal class ExpItem
    {
        private readonly string _expcode = string.Empty;
        private readonly string _expccode = string.Empty;

        internal ExpItem(string expcode, string expccode)
        {
            _expcode = expcode;
            _expccode = expccode;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ExpItem))
            {
                return false;
            }
            ExpItem item = (ExpItem)obj;
            return _expcode.Equals(item._expcode);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool IsChildOf(ExpItemClass itemClass)
        {
            // A class code that starts with the given one, such as 0102 against 01, counts as a
            // child; an empty given code matches at index 0.
            return _expccode.IndexOf(itemClass.expccode) == 0;
        }
    }
    /// <summary>
    /// Hierarchy is read from code prefixes, so 01 is a parent of 0102 and 0102 is a child of 01.
    /// </summary>
    internal class ExpItemClass
    {
        private readonly string _expccode = string.Empty;
        internal ExpItemClass(string expccode)
        {
            _expccode = expccode;
        }

        public string expccode
        {
            get { return _expccode; }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ExpItemClass))
            {
                return false;
            }
            ExpItemClass itemClass = (ExpItemClass)obj;
            return _expccode.Equals(itemClass._expccode);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool IsChildOf(ExpItemClass itemClass)
        {

            return expccode.IndexOf(itemClass.expccode) == 0;

        }

        public bool IsParentOf(ExpItemClass itemClass)
        {
            return itemClass.expccode.IndexOf(expccode) == 0;
        }

        /// <summary>
        /// Returns false for any item passed in.
        /// </summary>
        public bool IsParentOf(ExpItem item)
        {
            return false;
        }
    }
}
