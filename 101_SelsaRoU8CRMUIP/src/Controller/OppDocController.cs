/*
 * Manages the document attachments of an opportunity as one editable table. Load fetches the
 * document list for the opportunity in task["ID"] from DocumentQueryBF and wraps it in an
 * EntityTable named Crm_Document. It hooks the table's row and property events before adding the
 * table to the view. New rows are filled by DocumentBF.CreateDocument, deleted rows are removed
 * through DocumentBF.RemoveDocument, and the outcome is pushed back by OnNotify. Save stores one
 * row chosen by index. Warnings and exceptions become localized messages, and both tasks return
 * OK.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Document;
using SelsaRo.U8.Framework.UIP.Model;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 机会相关文档的控制器。
    /// </summary>
    public class OppDocController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// Key under which Load stores the table and OppDocList reads it back; both must use the
        /// same key.
        /// </summary>
        private static string OppDoc_TABLE="Crm_Document";
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        private static readonly ILog log = LogManager.GetLogger(typeof(OppTeamController));
        /// <summary>
        /// 机会ID
        /// </summary>
        private string _oppID;
        /// <summary>
        /// Set by Load and used later by the row handler when it creates a new document, so Load
        /// must run first on this instance.
        /// </summary>
        protected string OppID
        {
            get { return _oppID; }
            set { _oppID = value; }
        }
        /// <summary>
        /// 机会附件列表
        /// </summary>
        /// <returns></returns>
        [Task("Load")]
        protected string Load()
        {
            try
            {
                DocumentQueryBF docquerybf = new DocumentQueryBF();
                LoginProductContext.SetContext(docquerybf);
                //附件列表
                ArrayList doclist = new ArrayList();
                OppID = (string)task["ID"];
                // The same first argument, 1, is passed to CreateDocument for new rows. The result
                // is cast to ArrayList, and any other collection type throws and is reported by
                // the general catch.
                doclist = (ArrayList)docquerybf.GetDoucmentList(1,OppID);

                if (docquerybf.context.warnings.Count > 0)//如果bizException中不为空则显示
                {
                    ResourceConvert.Converse((BizException)docquerybf.context.warnings[0], this.TaskResult, "");
                }
                //将数组对象转化成含属性的对象
                EntityTable OppDocTable = new EntityTable(doclist, typeof(DocumentViewData));
                //先事件注册，然后再加入Table中
                OppDocTable.RowChanging += new RowChangingEventHandler(OppDocTable_RowChanging);
                OppDocTable.PropertyChanging += new PropertyChangingEventHandler(OppDocTable_PropertyChanging);
                //将表体数据添加到view对象中去
                view.AddTable(OppDoc_TABLE, OppDocTable);
                //将显示列表信息加入到task中（将视图传回视图层）
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            
            return "OK";
        }

        /// <summary>
        /// 字段级保存当前选中机会文档附件的信息
        /// </summary>
        /// <returns></returns>
        [Task("Save")]
        protected string Save()
        {
            try
            {
                // OppDocIndex selects the row by position in OppDocList; Convert.ToInt32 accepts a
                // number or a numeric string and turns null into 0.
                int i = Convert.ToInt32(base.Task["OppDocIndex"]);
                // Reads through OppDocList, so Load must have added the table to the view first.
                DocumentViewData doc = (DocumentViewData)OppDocList[i];
                //保存附件信息
                DocumentBF docbf = new DocumentBF();
                LoginProductContext.SetContext(docbf);
                docbf.SaveDocument(doc);
                // A warning is reported, but Save still returns OK.
                if (docbf.context.warnings.Count > 0)//如果bizException中不为空则显示
                {
                    ResourceConvert.Converse((BizException)docbf.context.warnings[0], this.TaskResult, "");
                }
              
            }
            catch (BizException biz)
            {                //根据key值给出文化资源描述
                ResourceConvert.Converse(biz, this.TaskResult, "");            
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 机会文档表格。
        /// </summary>        
        protected EntityTable OppDocList
        {
            // The table is cast back from the view's table store.
            get { return (EntityTable)view.GetTable(OppDoc_TABLE); }
        }

        /// <summary>
        /// 机会文档行触发事件的方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OppDocTable_RowChanging(object sender, RowChangingEventArgs e)
        {
            try
            {
                DocumentBF docbf = new DocumentBF();
                LoginProductContext.SetContext(docbf);
                // Row actions other than NewRow and DeleteRow are ignored.
                switch (e.RowAction)
                {
                    case RowActionEnum.NewRow:
                        // The new row gets its entity through e.Entity, created for the current
                        // OppID.
                        e.Entity = docbf.CreateDocument(1, OppID);
                        if (docbf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)docbf.context.warnings[0], this.TaskResult, "");
                        }
                        // TaskResult is sent through OnNotify even when no warning was added.
                        OnNotify(TaskResult);							               
                        break;
                     

                    case RowActionEnum.DeleteRow:
                        // DeleteOppDoc catches its own errors, so the notify below also runs after
                        // a failed removal.
                        DeleteOppDoc(e.Entity);                        
                        OnNotify(TaskResult);
                        break;

                }
            }
            catch (BizException biz)
            {
                //根据key值给出文化资源描述
                ResourceConvert.Converse(biz, this.TaskResult, "");
                OnNotify(TaskResult);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                OnNotify(TaskResult);
            }
        }

        /// <summary>
        /// 机会文档字段触发事件的方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OppDocTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            TaskResult refreshDoc = new TaskResult("RefreshDoc");
            try
            {
                DocumentBF docbf = new DocumentBF();
                LoginProductContext.SetContext(docbf);
                // The DocItem entry is added empty and sent at once, so no field is looked up or
                // checked here.
                refreshDoc.AddNamedValue("DocItem");
                OnNotify(refreshDoc);
            }
            catch (BizException biz)
            {
                //根据key值给出文化资源描述
                ResourceConvert.Converse(biz, refreshDoc, "");
                OnNotify(refreshDoc);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), refreshDoc, "");
                OnNotify(refreshDoc);
            }
        }

        private void DeleteOppDoc(object entity)
        {
            try
            {
                DocumentBF docbf = new DocumentBF();
                LoginProductContext.SetContext(docbf);
                // The entity must be a DocumentViewData; its OID identifies the document to
                // remove.
                docbf.RemoveDocument(((DocumentViewData)entity).OID);
                if (docbf.context.warnings.Count > 0)
                {
                    // Messages go to the controller's TaskResult, which the row handler then sends
                    // through OnNotify.
                    ResourceConvert.Converse((BizException)docbf.context.warnings[0], this.TaskResult, "");                   
                }
            }
            catch (BizException biz)
            {                //根据key值给出文化资源描述
                ResourceConvert.Converse(biz, this.TaskResult, "");            
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
            }
        }

    }
}
