/*
 * Keeps a Mark data set with two tables of marking rows, face rows flagged bface true and side
 * rows flagged false, and mediates between it and MarkPersist. The marks property must be assigned
 * before rows are added, removed, saved, created, copied or detached, since those methods read it
 * directly. New rows are stamped with this object's ID, VouchObjectID and version, and every add
 * or remove renumbers irowno to 1..n. Save writes ID onto every row before persisting. The Create
 * and GetDetached methods pull a table out of marks so it can belong to another data set. Store
 * failures are wrapped into UFBizException with a per-operation resource key.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.Persist;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 印刷版别业务对象
    /// </summary>
    public class MarkBO : BOBase
    {        
        /// <summary>
        /// Null until a caller sets marks; MoveToHistory is the only method here that checks it for
        /// null.
        /// </summary>
        private Mark _marks;
        private MarkPersist _persist;
        /// <summary>
        /// Stamped onto new rows by the Add methods and onto all rows again by Save; Delete sends
        /// nothing to the store while it equals UFNull.IntValue.
        /// </summary>
        private int _id;
        private string _voucherObjectID;
        /// <summary>
        /// Starts at 1 and is copied into iversion of each new row; RecoverFromHistory passes it to
        /// the store as well.
        /// </summary>
        private int _version = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login">登录环境</param>
        public MarkBO(LoginService login)
            : base(login)
        {
        }        
        /// <summary>
        /// 印刷版别数据对象
        /// </summary>
        public Mark marks
        {
            get { return _marks; }
            set { _marks = value; }
        }
        /// <summary>
        /// 印刷版别持久化对象
        /// </summary>
        protected MarkPersist markPersist
        {
            get
            {
                // Created on first use with this object's login and reused for every later call.
                if (_persist == null)
                {
                    _persist = new MarkPersist(this.login);
                }
                return _persist;
            }
        }
        /// <summary>
        /// 单据ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string VouchObjectID
        {
            get { return _voucherObjectID; }
            set { _voucherObjectID = value; }
        }
        /// <summary>
        /// 增加印刷明细行
        /// </summary>
        /// <returns></returns>
        public int AddFaceMarkDetail()
        {
            FaceMarkItem item = this.marks.faceMark.NewFaceMarkItem();
            // Each new face row gets autoid -1, a fresh guid and the current ID, type and version.
            // irowno starts at the row count before the add, e.g. 3 when three rows exist, and the
            // renumbering below turns it into a position in 1..n.
            item.autoid = -1;
            item.bface = true;
            item.guid = Guid.NewGuid().ToString();
            item.id = this.ID;
            item.irowno = this.marks.faceMark.Count;
            item.cvouchtype = this.VouchObjectID;
            item.iversion = this._version;
            this.marks.faceMark.AddFaceMarkItem(item);
            ReSetIRowNumber(this.marks.faceMark);
            // The value returned is the index in Rows where the new row was appended; CopyFaceMark
            // uses it to reach that row.
            return (int)(this.marks.faceMark.Rows.Count - 1);
        }
        /// <summary>
        /// 增加背刷明细行
        /// </summary>
        /// <returns></returns>
        public int AddSideMarkDetail()
        {
            // Same steps as AddFaceMarkDetail, but on sideMark and with bface false.
            SideMarkItem item = this.marks.sideMark.NewSideMarkItem();
            item.autoid = -1;
            item.bface = false;
            item.guid = Guid.NewGuid().ToString();
            item.id = this.ID;
            item.irowno = this.marks.sideMark.Count;
            item.cvouchtype = this.VouchObjectID;
            item.iversion = this._version;
            this.marks.sideMark.AddSideMarkItem(item);
            ReSetIRowNumber(this.marks.sideMark);
            return (int)(this.marks.sideMark.Rows.Count - 1);
        }
        /// <summary>
        /// 删除印刷版别明细行
        /// </summary>
        /// <param name="row">要删除明细行位置</param>
        public void RemoveFaceMarkDetail(int row)
        {
            // An index at or beyond Rows.Count is ignored, but the renumbering still runs.
            if (row < this.marks.faceMark.Rows.Count)
            {
                this.marks.faceMark.DeleteFaceMarkItem(row);
            }            
            ReSetIRowNumber(this.marks.faceMark);
        }
        /// <summary>
        /// 删除反刷版别明细行
        /// </summary>
        /// <param name="row">要删除明细行位置</param>
        public void RemoveSideMarkDetail(int row)
        {
            if (row < this.marks.sideMark.Rows.Count)
            {
                this.marks.sideMark.DeleteSideMarkItem(row);
            }
            ReSetIRowNumber(this.marks.sideMark);
        }
        /// <summary>
        /// 按行号重生rowview上的irowno
        /// </summary>
        /// <param name="mark"></param>
        private void ReSetIRowNumber(UFDataTable mark)
        {
            // Sorting the view by the existing irowno and then writing 1, 2, 3 in view order keeps
            // the relative order while closing gaps, e.g. values 2, 5 and 9 become 1, 2 and 3.
            mark.PrimaryView.Sort = "irowno";
            for (int i = 0; i < mark.PrimaryView.Count; i++)
            {
                UFDataRowView rowView = mark.PrimaryView[i];
                rowView["irowno"] = i + 1;
            }
        }
        /// <summary>
        /// 创建新的版面记录
        /// </summary>
        /// <returns></returns>
        public FaceMark CreateFaceMark()
        {
            try
            {
                // The face table is replaced by an empty structure from GetNullMarkData and then
                // detached at once, so after this call marks no longer holds a FaceMark table.
                this.marks.faceMark = new FaceMark(this.markPersist.GetNullMarkData());
                return this.GetDetachedFaceMark();
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                // Business exceptions pass through unchanged; an ApplicationException is logged as
                // an error and any other exception as fatal, and both are wrapped with the
                // CreateFail key.
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.CreateFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.CreateFail", ex);
            }
        }
        /// <summary>
        /// 创建新的反刷记录
        /// </summary>
        /// <returns></returns>
        public SideMark CreateSideMark()
        {
            try
            {
                // Mirrors CreateFaceMark for the side table, leaving marks without a SideMark
                // table afterwards.
                this.marks.sideMark = new SideMark(this.markPersist.GetNullMarkData());
                return this.GetDetachedSideMark();
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.CreateFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.CreateFail", ex);
            }
        }
        /// <summary>
        /// 修改印刷版别，目前没有代码，暂时不需要
        /// </summary>
        public void Modify()
        {

        }
        /// <summary>
        /// 保存印刷版别
        /// </summary>
        public void Save()
        {
            try
            {
                // ID is written onto every row first, so rows added before the document received
                // its ID are stored under the current one.
                foreach (FaceMarkItem item in this.marks.faceMark)
                {
                    item.id = this.ID;
                }
                foreach (SideMarkItem item in this.marks.sideMark)
                {
                    item.id = this.ID;
                }
                // Both tables go to the store in a single call.
                this.markPersist.Persist(this.marks.faceMark, this.marks.sideMark);
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.SaveFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.SaveFail", ex);
            }
        }

        /// <summary>
        /// 删除印刷版别
        /// </summary>
        public void Delete()
        {
            try
            {
                // While ID holds UFNull.IntValue there is no stored record to remove, so the store
                // is not called.
                if (this.ID != UFNull.IntValue)
                {
                    this.markPersist.Delete(this.ID, this.VouchObjectID);
                }
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.DeleteFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Mark.DeleteFail", ex);
            }
        }
        /// <summary>
        /// 将印刷版别移至历史
        /// </summary>
        internal void MoveToHistory()
        {
            try
            {
                UFDataSet dataSet = this.marks;
                if (dataSet != null)
                {
                    // The data set is passed by ref, so any replacement the store makes lands in
                    // the local variable, not in _marks.
                    this.markPersist.MoveToHistory(ref dataSet);
                }
                else
                {
                    // This InvalidCastException is not handled by the catch below, which only
                    // rethrows UFBizException, so it reaches the caller unwrapped.
                    throw new InvalidCastException();
                }
            }
            catch(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException)
            {
                throw;
            }
        }
        /// <summary>
        /// 冲销
        /// </summary>
        internal void RecoverFromHistory()
        {
            try
            {
                // Restoring uses ID, Version and VouchObjectID, so all three must be set first.
                this.markPersist.RecorverFromHistory(this.ID, this.Version, this.VouchObjectID);
            }
            catch(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException)
            {
                throw;
            }
            
        }
        /// <summary>
        /// 获得版面数据，并从该数据集中移除该几个，单据Loading时可以对该数据集再用，否则造成两个数据集争用同一张表的麻烦
        /// </summary>
        /// <returns></returns>
        public FaceMark GetDetachedFaceMark()
        {
            FaceMark faceMark = null;
            // A DataTable can belong to only one DataSet, so the table is removed from marks
            // before being handed out; a second call finds no table and returns null.
            if (this.marks.Tables.Contains("FaceMark"))
            {
                faceMark = _marks.faceMark;
                this.marks.Tables.Remove("FaceMark");
            }
            return faceMark;
        }
        /// <summary>
        /// 获得反刷数据，并从该数据集中移除该几个，单据Loading时可以对该数据集再用，否则造成两个数据集争用同一张表的麻烦
        /// </summary>
        /// <returns></returns>
        public SideMark GetDetachedSideMark()
        {
            SideMark sideMark = null;
            // Same detach rule as GetDetachedFaceMark, applied to the SideMark table.
            if (this.marks.Tables.Contains("SideMark"))
            {
                sideMark = _marks.sideMark;
                this.marks.Tables.Remove("SideMark");
            }
            return sideMark;
        }
        /// <summary>
        /// 复制印刷版别
        /// </summary>
        /// <param name="ObjectID">单据类型</param>
        /// <param name="sourceId">源单ID</param>
        public void CopyMark(string ObjectID, int sourceId)
        {
            try
            {
                // Source rows are read by sourceId and ObjectID and appended after the rows
                // already in marks; existing rows are kept.
                FaceMark faceMark = this.markPersist.GetFaceMarkData(sourceId, ObjectID);

                CopyFaceMark(this.marks.faceMark, faceMark);

                SideMark sideMark = this.markPersist.GetSideMarkData(sourceId, ObjectID);

                CopySideMark(this.marks.sideMark, sideMark);
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Profit.CopyProfitFail", ex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Profit.CopyProfitFail", ex);
            }
        }

        /// <summary>
        /// New rows come from AddFaceMarkDetail, which always works on marks.faceMark, and are read
        /// back through target, so target must be that same table.
        /// </summary>
        private void CopyFaceMark(FaceMark target, FaceMark source)
        {
            for (int i = 0; i < source.Count; i++)
            {
                FaceMarkItem item = source[i];
                // Each copy gets a fresh guid, autoid -1 and this document's ID from
                // AddFaceMarkDetail. Only context comes from the source.
                FaceMarkItem newItem = target[AddFaceMarkDetail()];
                newItem.context = item.context;
                // Setting irowno past the current count keeps the copy after every earlier row;
                // the renumbering after the loop normalises it again to 1..n.
                newItem.irowno = target.Count + 1;
            }
            ReSetIRowNumber(target);
        }

        /// <summary>
        /// Side-table counterpart of CopyFaceMark: each copy gets a fresh guid, autoid -1 and the
        /// current ID, and only context is taken from the source.
        /// </summary>
        private void CopySideMark(SideMark target, SideMark source)
        {
            for (int i = 0; i < source.Count; i++)
            {
                SideMarkItem item = source[i];
                SideMarkItem newItem = target[AddSideMarkDetail()];
                newItem.context = item.context;
                newItem.irowno = target.Count + 1;
            }
            ReSetIRowNumber(target);
        }
    }
}
