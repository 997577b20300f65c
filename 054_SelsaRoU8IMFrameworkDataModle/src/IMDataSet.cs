/*
 * A DataSet that keeps a DataSetRecorder bound to itself, so callers can undo edits, record the
 * current state and read the cells the recorder reports as changed. The constructor attaches the
 * recorder, and every public operation reaches it through the Recorder property.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Framework.DataModle
{
    public class IMDataSet : DataSet
    {
        private IRecorder _recorder;

        public IMDataSet() : base()
        {
            setUpMemoto();
        }

        /// <summary>
        /// Recreates the recorder when it has been detached, so Undo, Commit and the change-field
        /// methods keep working after tearDownMemoto.
        /// </summary>
        protected IRecorder Recorder
        {
            get
            {
                if (_recorder == null)
                {
                    setUpMemoto();
                }
                return _recorder;
            }
        }

        public void Undo()
        {
            Recorder.Undo();
        }

        public void Commit()
        {
            Recorder.Record();
        }

        /// <summary>
        /// Wraps each change cell in a FieldInfo holding table, column, row index and new value.
        /// </summary>
        public ArrayList GetChangeFields()
        {
            ArrayList rValue = new ArrayList();            
            foreach (IChangeCell sItem in Recorder.GetChangeCells())
            {
                rValue.Add(new FieldInfo(sItem.TableName, sItem.ColumnName, sItem.RowIndex, sItem.NewValue));
            }
            return rValue;
        }

        /// <summary>
        /// 清除保存列表
        /// </summary>
        public void ClearChangeFields()
        {
            Recorder.ClearChangeCells();
        }

        /// <summary>
        /// Detaches any existing recorder first, so only one recorder stays attached to this
        /// DataSet.
        /// </summary>
        public void setUpMemoto()
        {
            if (_recorder != null)
            {
                _recorder.Detach();
                _recorder = null;
            }
            _recorder = new DataSetRecorder(this);
        }
        /// <summary>
        /// Leaves no recorder attached until the next Recorder access creates one.
        /// </summary>
        public void tearDownMemoto()
        {
            if (_recorder != null)
            {
                _recorder.Detach();
                _recorder = null;
            }
        }
    }
}
