/*
 * Updates the gathering-plan and credit fields of a voucher header. The rule works on a UFDataSet
 * copy taken at construction. SetGatheringInfoToVoucher writes the edited field into the copy and
 * lets the framework GatheringPlanRule recompute the dependent fields there. It then copies the
 * five listed fields back into the caller's InvoiceHeader table. GetEditStates reads the caller's
 * data directly and unlocks the credit fields only when a plan is chosen.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Common;

using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;

using SelsaRo.U8.IM.Client;
using System.Collections.Specialized;

namespace SelsaRo.U8.IM.Client.Rule
{
    public class IMGatheringPlanRule
    {
        private DataSet _data;
        private string _objectId;
        private UFDataSet _ufdata;
        private StringCollection _changedFields;
        private string _changeTable;

        public IMGatheringPlanRule(string objectId, DataSet data)
        {
            _data = data;
            // The copy is taken once, so edits the caller makes after construction are not seen by
            // the rule, apart from the field passed to SetGatheringInfoToVoucher.
            _ufdata = new UFDataSet(data.Copy());
            _objectId = objectId;
            _changeTable = "InvoiceHeader";
            SetChangedFields(objectId);
        }

        private void SetChangedFields(string objectId)
        {
            // The list is the same for every objectId; only these fields travel back to the
            // caller.
            _changedFields = new StringCollection();
            _changedFields.Add("cgatheringplan");
            _changedFields.Add("cgatheringplanname");
            _changedFields.Add("icreditdays");
            _changedFields.Add("dcreditstart");
            _changedFields.Add("dgatheringdate");
        }

        private  GatheringPlanBF CreateGatheringPlanBF()
        {
            GatheringPlanBF gp = new GatheringPlanBF();
            LoginProductContext.SetContext(gp);
            return gp;
        }

        public void SetGatheringInfoToVoucher(string gpFieldName, object gpFieldValue)
        {
            GatheringPlanRule gp = new GatheringPlanRule(_objectId, _ufdata, LoginProductContext.Login.Context, CreateGatheringPlanBF());
            gp.SystemID = "IM";
            // The new value goes into the copy first so that the framework rule computes from it.
            _ufdata.Tables[0].Rows[0][gpFieldName] = gpFieldValue;
            gp.SetGatheringInfoToVoucher(gpFieldName, gpFieldValue);
            CopyChangedFields();
        }

        private void CopyChangedFields()
        {
            foreach (string fieldName in _changedFields)
            {
                CopyValue(_changeTable, fieldName);
            }
        }

        private void CopyValue(string tableName, string fieldName)
        {
            DataTable tble = _ufdata.Tables[tableName].InnerTable as DataTable;
            // Fields absent from the copy's header are skipped; both tables need at least one row.
            if (!tble.Columns.Contains(fieldName))
                return;
            // A null in the copy is copied back as a null, so clearing a credit field in the rule
            // also clears the caller's value.
            if (tble.Rows[0][fieldName] == DBNull.Value)
            {
                _data.Tables[tableName].Rows[0][fieldName] = DBNull.Value;
                return;
            }
            if (_data.Tables[tableName].Rows[0][fieldName] != tble.Rows[0][fieldName])
                _data.Tables[tableName].Rows[0][fieldName] = tble.Rows[0][fieldName];
        }

        //取得编辑状态
        public EditStateList GetEditStates()
        {
            EditStateList esList=new EditStateList();
            // A DBNull or whitespace-only plan reads as blank, which locks credit days, credit
            // start and gathering date.
            if(_data.Tables[0].DefaultView[0]["cgatheringplan"].ToString().Trim()=="")
            {
                esList.Add(new EditState("icreditdays", EditState.EditStateEnum.ReadOnly));
                esList.Add(new EditState("dcreditstart", EditState.EditStateEnum.ReadOnly));
                esList.Add(new EditState("dgatheringdate", EditState.EditStateEnum.ReadOnly));
            }
            else
            {
                esList.Add(new EditState("icreditdays", EditState.EditStateEnum.ReadWrite));
                esList.Add(new EditState("dcreditstart", EditState.EditStateEnum.ReadWrite));
                esList.Add(new EditState("dgatheringdate", EditState.EditStateEnum.ReadWrite));
            }

            return esList; 
        }
    }
}
