/*
 * Drives the questionnaire list: Load and Filter fetch headers through SurveyQuestionaryQueryBF
 * and return them as the "HeadData" table of a shared DataView, while Delete, Used and Unused pass
 * a task's OID to SurveyQuestionaryBF. TypeSet creates a Render and subscribes to its SaveToDB and
 * WordExit events; render_SaveToDB reads the saved file through Translator, stores it, calls
 * TypeSet on the BF and records "Saved" in State, while render_WordExit records "Exited". Each BF
 * gets LoginProductContext.SetContext right after creation. Errors are logged and handed to
 * ResourceConvert.Converse, and task methods return "OK" regardless.
 */
using System;
using System.Collections;
using System.IO;
using SelsaRo.U8.Framework.UIP;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.Common;

using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.BF.SurveyQuestionary;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewData;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.UIP.SurveyQuestionary;
using SelsaRo.U8.CRM.PlatformAdapter;

using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class QuestionaryListController : ControllerBase
    {
        /// <summary>
        /// Single DataView created once per controller; Load and Filter both add their table to it
        /// under "HeadData" and return this same instance.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;

        public QuestionaryListController()
        {
            this.view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }
        private static readonly ILog log = LogManager.GetLogger(typeof(QuestionaryListController));

        #region Loading
        [TaskAttribute("Load")]
        protected string Load()
        {
            
            try
            {
                //获取所有调查问卷列表 .
                SurveyQuestionaryQueryBF BF = new SurveyQuestionaryQueryBF();
                LoginProductContext.SetContext(BF);
                ArrayList list = null;
                
                list = new ArrayList();
                // The empty ArrayList just created is replaced by the query result, so list holds
                // exactly what QueryAllQustionnaireHeader returns.
                list = BF.QueryAllQustionnaireHeader();
                
                // Each entry is treated as a QuestionnaireSummaryViewData row, the same row type
                // Filter uses.
                EntityTable baseTable = new EntityTable(list, typeof(QuestionnaireSummaryViewData));
                view.AddTable("HeadData", baseTable);
                // Load and Filter publish under the same "DataView" key, so a consumer reads
                // either result the same way.
                this.TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }

        //测试构造
        private QuestionnaireSummaryViewData questionairesummary(int i)
        {
            // Builds a sample summary row: every text field gets the resource text for the user's
            // language followed by the index, so i = 2 puts that text plus "2" into SerialNum,
            // Subject, Sueryer, TailMemo and Title alike.
            QuestionnaireSummaryViewData qsvd = new QuestionnaireSummaryViewData();
            string _title = ResourceBroker.GetResource("U8.CRM.UIP.SurveyActive.questionarylistcontroller.00003", new object[0], User.Instance().LanguageID);
            qsvd.SerialNum = _title + i.ToString();
            qsvd.Subject = _title + i.ToString();
            qsvd.Sueryer = _title + i.ToString();
            qsvd.TailMemo = _title + i.ToString();
            qsvd.Title = _title + i.ToString();
            
            return qsvd;

        }
        #endregion
        #region example
        [TaskAttribute("Add")]
        protected string Add()
        {

            // Add, Modify and Copy do no work here and only return "OK".
            return "OK";
        }
        #endregion
        #region example
        [TaskAttribute("Modify")]
        protected string Modify()
        {
            return "OK";
        }
        #endregion
        #region example
        [TaskAttribute("Copy")]
        protected string Copy()
        {
            return "OK";
        }
        #endregion
        #region Delete
        [TaskAttribute("Delete")]
        protected string Delete()
        {
            try
            {
                // A null OID entry makes ToString throw, which is reported through the general
                // catch like any BF failure.
                string oid = task["OID"].ToString();

                SurveyQuestionaryBF hbf = new SurveyQuestionaryBF();
                LoginProductContext.SetContext(hbf);
                // On success this task adds nothing to TaskResult.
                hbf.DeleteSurveyQuetionnaire(oid);

            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {
                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.delete:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.delete:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion

        #region 发布
        [TaskAttribute("Used")]
        protected string Used()
        {
            try {
                string oid = task["OID"].ToString();

                SurveyQuestionaryBF hbf = new SurveyQuestionaryBF();
                LoginProductContext.SetContext(hbf);
                // Publishes the questionnaire with this OID; as in Delete, only failures are
                // passed to Converse with the TaskResult.
                hbf.Publish(oid);
                
            } catch(SelsaRo.U8.CRM.Common.BizException exp)
            {
                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Used:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp){

                   // 输出异常信息 .
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("QuestionaryController.Used:" + exp.ToString());
                    }
                    ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion
        #region 取消发布
        [TaskAttribute("Unused")]
        protected string Unused()
        {
            try
            {
            string oid = task["OID"].ToString();

            SurveyQuestionaryBF hbf = new SurveyQuestionaryBF();
            LoginProductContext.SetContext(hbf);
            // Mirrors Used but calls NoPublish for the same OID.
            hbf.NoPublish(oid);

            } catch (BizException exp)
            {
                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Unused:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            } catch (Exception exp){

                   // 输出异常信息 .
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("QuestionaryController.Unused:" + exp.ToString());
                    }
                    ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion
        #region 调查文档样式
        [TaskAttribute("TypeSet")]
        protected string TypeSet()
        {
            try
            {
                string oid = task["OID"].ToString();
                string path = task["Path"].ToString();
                // cType selects the document source: "0" builds it from the questionnaire data for
                // printing, and any other value, including an empty string, loads the saved
                // document.
                string cType = task["cType"].ToString();

                //Render单元实例
                Render render = new Render(oid);
                // Both handlers are attached before either GenerateFile call, so the controller is
                // subscribed to this Render's events from the moment a file is produced.
                render.SaveToDB += new Render.SaveToDBHandler(render_SaveToDB);
                render.WordExit += new Render.WordExitHandler(render_WordExit);

                if (cType == "0")//打印
                {
                    // Path is passed to GenerateFile only in this branch; the other branch renders
                    // from the stored document alone.
                    SurveyQuestionaryBF BF = new SurveyQuestionaryBF();
                    LoginProductContext.SetContext(BF);
                    // This fresh instance is replaced by the return value of UpdateQuestionnaire
                    // on the next call.
                    QuestionnaireViewData qvd = new QuestionnaireViewData();
                    //取问卷信息
                    qvd = BF.UpdateQuestionnaire(oid);
                    //生成本地文档
                    render.GenerateFile(path, qvd, Const.PAPER_STATE_PRINT);
                }
                else
                {
                    //查询编辑者
                    SurveyQuestionaryDocQueryBF Docbf = new SurveyQuestionaryDocQueryBF();
                    LoginProductContext.SetContext(Docbf);
                    // Loads the stored document for this OID, which the non-print branch renders
                    // instead of the live questionnaire data.
                    QuestionnaireDocViewData qdvd = Docbf.QueryQuestionnairDoc(oid);
                    //生成本地文档
                    render.GenerateFile(qdvd);
                }

            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {
                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Unused:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Unused:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";
        }
        #endregion
        #region example
        [TaskAttribute("Filter")]
        protected string Filter()
        {
            //获取所有调查问卷列表 .
            try
            {
                string strCondition = task["Condition"].ToString();
                SurveyQuestionaryQueryBF BF = new SurveyQuestionaryQueryBF();
                LoginProductContext.SetContext(BF);
                ArrayList list = null;

                list = new ArrayList();
                list = BF.QueryQustinonnaireHeaderByCondition(strCondition);
                EntityTable baseTable = new EntityTable(list, typeof(QuestionnaireSummaryViewData));
                view.AddTable("HeadData", baseTable);
                this.TaskResult.Add("DataView", view);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.Load:" + exp.ToString());
                }
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
            return "OK";

        }
        #endregion
        #region 控件的SaveToDB事件处理函数
        /// <summary>
        /// Handles the Render's SaveToDB event: the file named in the event args is read into a
        /// document record and stored, and only after SaveQuestionnairDoc returns is TypeSet called
        /// for the same questionnaire; a failure in any step skips the rest, including setting
        /// "Saved".
        /// </summary>
        private void render_SaveToDB(object sender, QuestionDispEventArgs e)
        {
            try
            {
                
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("save doc start");
                    }
                    //编辑状态中保存问卷文档

                    SurveyQuestionaryDocBF dbf = new SurveyQuestionaryDocBF();
                    LoginProductContext.SetContext(dbf);
                    // Starts empty; Translator fills its body and code from the event's file and
                    // questionnaire OID, and if Translator returns early on a null argument it
                    // stays unfilled when saved.
                    QuestionnaireDocViewData qdvd = new QuestionnaireDocViewData();
                    //将文档转换形式
                    Translator(e.FileName, e.QuestionOID, qdvd);
                    //保存到数据库中
                    dbf.SaveQuestionnairDoc(qdvd);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("save doc end");
                    }
                    //生成共享文档（文档设计器，问卷文档）
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("typeset start");
                    }
                    SurveyQuestionaryBF bf = new SurveyQuestionaryBF();
                    LoginProductContext.SetContext(bf);
                    //调用生成共享文档的相关方法
                    bf.TypeSet(e.QuestionOID);
                    // Set only after both the document save and TypeSet succeeded.
                    this.State.Add("WordState", "Saved");
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("typeset end");
                    }
                
                
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {
                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.TypeSeted:" + exp.ToString());
                }
                ResourceConvert.Converse(exp, this.TaskResult, "");
            }
            catch (Exception exp)
            {

                // 输出异常信息 .
                if (log.IsDebugEnabled)
                {
                    log.Debug("QuestionaryController.TypeSeted:" + exp.ToString());
                }

                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
            }
        }
        #endregion

        #region 转换方法
        /// <summary>
        /// 文档转换函数
        /// </summary>
        /// <param name="sourceFileName">文档的文件名称</param>
        /// <param name="sourceQuesID">问卷的ID</param>
        /// <param name="target">文档视图数据</param>
        public void Translator(string sourceFileName, string sourceQuesID,
            QuestionnaireDocViewData target)
        {
            //参数为空时直接返回
            if (sourceFileName == null || sourceQuesID == null
                || target == null)
                return;
            // The whole file is read into one array; Convert.ToInt32 throws OverflowException for
            // a file over int.MaxValue bytes, which is wrapped below like any other error.
            try
            {
                //获得文件流
                FileStream openStream = System.IO.File.Open(sourceFileName,
                    FileMode.Open, FileAccess.Read);
                // Array sized from the stream length, e.g. a 2048-byte file gives a 2048-element
                // body.
                byte[] content = new byte[openStream.Length];
                //从文件流中读取到字节数组中
                openStream.Read(content, 0, Convert.ToInt32(openStream.Length));

                //给文档的视图数据赋值
                target.cQuestDocBody = content;
                target.cQuesCode = sourceQuesID;
                // Closed before File.Delete because File.Open with these arguments opens the file
                // without sharing, and on Windows the open handle would block deletion.
                openStream.Close();
                //删除位于临时目录的文件
                System.IO.File.Delete(sourceFileName);
            }
            catch (SelsaRo.U8.CRM.Common.BizException exp)
            {
                // Every error, business or not, is rethrown wrapped in a new BizException, so
                // render_SaveToDB's BizException handler receives it, and the file stays in place
                // when reading fails before the delete.
                throw new BizException(exp);
            }
            catch (Exception exp)
            {

                throw new BizException(exp);
            }
        }
        #endregion

        #region Render单元关闭
        private void render_WordExit(object sender, System.EventArgs e)
        {
            // Handler for the Render's WordExit event; records "Exited" in State, the counterpart
            // of "Saved" set by render_SaveToDB.
            this.State.Add("WordState", "Exited");
        }
        #endregion
    }
}
