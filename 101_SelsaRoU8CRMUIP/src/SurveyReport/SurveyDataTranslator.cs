using System;
using System.Data;
using System.Runtime.InteropServices;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.PlatformAdapter;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// SurveyDataTranslator 的摘要说明。
	/// </summary>
	public class SurveyDataTranslator
	{
        //单选：回答数
        private const string ANSWERQTY = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00020";
        //单选：未回答情况
        private const string NOANSWERQTY = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00021";
        //多选：数量平均数
        private const string AVARAGEQTY = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00022";
        //填空：候选项“详细情况”超链的标题
        private const string CHOICE = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00023";
        //填空：时间的提示信息
        private const string ANSWERINCLUDE = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00024";
		//填空：超链的提示信息
		private const string NOANSWERINCLUDE = "U8.CRM.UIP.SurveyActive.surveydatatranslator.00025";
		/// <summary>
		/// The detail methods compare this with the one-based option number they compute, so a row
		/// whose iOptionSeq is 998 becomes "999" and is filed under the localized no-answer label
		/// instead of an option number.
		/// </summary>
		private const string NOANSWERKEY = "999";
		/// <summary>
		/// 构造方法
		/// </summary>
        public SurveyDataTranslator()
        {

        }
        /// <summary>
        /// 获得不同语言环境中相应字符串的方法
        /// </summary>
        /// <param name="str">字符串的key值</param>
        /// <returns>相应的字符串</returns>
        private string MultiLanguage(string str)
        {
            // Resolves str as a resource key with an empty argument array in the language of
            // User.Instance(), so the text returned depends on the current user's language
            // setting.
            return SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(str, new object[] { }, User.Instance().LanguageID);
        }
        /// <summary>
        /// 生成一个单选提问
        /// </summary>
        /// <param name="tbTable">候选项数据集</param>
        /// <returns></returns>
        public SingleData CreateSingleMastQuestion(DataTable tbTable)
        {

            // The method name is fetched by reflection to tag the Enter, Quit and error debug
            // lines.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // The IsDebugEnabled guard keeps the message strings from being built when debug
            // output is off.
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            // An exception from inside this try leaves as a BizException: one that is already a
            // BizException is rethrown, and anything else is wrapped. This includes the
            // IndexOutOfRangeException that an empty tbTable causes at Rows[0].
            try
            {

                //建立一个SingleData,单选提问
                SingleData singleData = new SingleData();
                //建立混合数据区
                Table table = new Table();
                //加标题
                //SingleData中的标题包括提问顺序和提问内容
                singleData.AddProperty(Const.CAPTION, (Convert.ToInt32(tbTable.Rows[0]["iQuestionSeq"]) + 1).ToString() + tbTable.Rows[0]["cQuestionContent"].ToString());
                //singleData的类型为单选
                singleData.MyType = Const.SINGLE_REGION;
                //处理候选项数据集中的记录形成回答区的记录
                foreach (DataRow dataRow in tbTable.Rows)
                {
                    //回答区的一个记录
                    Row row = new Row();
                    //记录包括序列，候选项名称，回答数目
                    row.AddData(Const.SINGLE_TABLE_INDEX, (Convert.ToInt32(dataRow["iOptionSeq"]) + 1).ToString());
                    // Each option row holds the one-based option number (a stored iOptionSeq of 0
                    // shows as "1"), the option text and its answer count, in the order
                    // tbTable.Rows returns them.
                    row.AddData(Const.SINGLE_TABLE_ANSWER, dataRow["cOptionContent"].ToString());
                    row.AddData(Const.SINGLE_TABLE_COUNT, dataRow["OptionAnswerQty"].ToString());
                    table.AddRow(row);

                }
                //新建未回答记录
                Row rownr = new Row();
                // The closing row puts the localized no-answer label where the option number would
                // go, so the table holds one row per option plus this one.
                rownr.AddData(Const.SINGLE_TABLE_INDEX, MultiLanguage(NOANSWERQTY));
                // The answer column gets an empty string, so this row carries the same three keys
                // as the option rows.
                rownr.AddData(Const.SINGLE_TABLE_ANSWER, "");
                // The question-level no-answer count is read from Rows[0] alone. Because this row
                // joins the table, Table.Sum over the count column includes it: option counts 3
                // and 5 with 2 unanswered total 10, and Percent gives 30%, 50% and 20%.
                rownr.AddData(Const.SINGLE_TABLE_COUNT, tbTable.Rows[0]["QuestionNoAnswerQty"].ToString());
                table.AddRow(rownr);

                // A single-choice question gets only MainTable here; its detail tables are
                // attached later by CreateSingleDetailQuestion.
                singleData.MainTable = table;

                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                // This class keeps no reference to the result. CreateSingleDetailQuestion reads it
                // back from the DataSource at index iQuestionSeq, so the caller has to place it
                // there first.
                return singleData;
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                // A BizException passes through unchanged instead of being wrapped a second time.
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                // Any other exception is logged with its stack trace and then wrapped, so callers
                // only need to catch BizException.
                throw new BizException(ex);
            }

            
        }
        /// <summary>
        /// 生成一个多选提问
        /// </summary>
        /// <param name="tbTable">候选项数据集</param>
        /// <returns></returns>
        public MultiData CreatemMulitMastQuestion(DataTable tbTable)
        {

            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {


                // Unlike the single-choice form, the result has two tables: MainTable with three
                // summary rows, and SubTable with the option rows followed by a no-answer row.
                MultiData multiData = new MultiData();
                //建立多选提问提要区
                Table mainTable = new Table();
                //建立多选提问回答区
                Table subTable = new Table();
                // The caption is the one-based question number directly followed by the question
                // text, with no separator: iQuestionSeq 2 and "Colour?" give "3Colour?".
                multiData.AddProperty(Const.CAPTION, (Convert.ToInt32(tbTable.Rows[0]["iQuestionSeq"]) + 1).ToString() + tbTable.Rows[0]["cQuestionContent"].ToString());
                multiData.MyType = Const.MULTI_REGION;
                //构造提要区第一行
                //第一行回答数目
                Row mainRow = new Row();
                // Each summary row pairs a localized label with a value taken from Rows[0], in
                // this order: answered count, unanswered count, average.
                mainRow.AddData(Const.MULTI_MAIN_ANSWERCLASS, MultiLanguage(ANSWERQTY));
                mainRow.AddData(Const.MULTI_MAIN_COUNT, tbTable.Rows[0]["QuestionAnswerQty"].ToString());
                mainTable.AddRow(mainRow);
                //构造提要区第二行
                //未回答数目
                Row mainRowNr = new Row();
                mainRowNr.AddData(Const.MULTI_MAIN_ANSWERCLASS, MultiLanguage(NOANSWERQTY));
                mainRowNr.AddData(Const.MULTI_MAIN_COUNT, tbTable.Rows[0]["QuestionNoAnswerQty"].ToString());
                mainTable.AddRow(mainRowNr);
                //构造提要区第三行
                //平均数
                Row mainRowAq = new Row();
                mainRowAq.AddData(Const.MULTI_MAIN_ANSWERCLASS, MultiLanguage(AVARAGEQTY));
                // AverageQty is copied as whatever text the DataTable holds; nothing here computes
                // or formats it.
                mainRowAq.AddData(Const.MULTI_MAIN_COUNT, tbTable.Rows[0]["AverageQty"].ToString());
                mainTable.AddRow(mainRowAq);
                //构造回答区
                //处理候选项数据集中的记录形成回答区的记录
                multiData.MainTable = mainTable;
                // Every DataTable row becomes one SubTable row, so an option that appears twice in
                // tbTable also appears twice here.
                foreach (DataRow dataRow in tbTable.Rows)
                {
                    //回答区的一个记录
                    Row subRow = new Row();
                    //记录包括候选项顺序，候选项内容，回答数目
                    subRow.AddData(Const.MULTI_TABLE_INDEX, (Convert.ToInt32(dataRow["iOptionSeq"]) + 1).ToString());
                    subRow.AddData(Const.MULTI_TABLE_ANSWER, dataRow["cOptionContent"].ToString());
                    subRow.AddData(Const.MULTI_TABLE_COUNT, dataRow["OptionAnswerQty"].ToString());
                    subTable.AddRow(subRow);

                }
                //构造回答区的最后一行即未回答行
                Row subRowNr = new Row();
                // The no-answer count appears both in the summary and as the last SubTable row, so
                // a sum over SubTable's count column includes unanswered respondents.
                subRowNr.AddData(Const.MULTI_TABLE_INDEX, MultiLanguage(NOANSWERQTY));
                subRowNr.AddData(Const.MULTI_TABLE_ANSWER, "");
                subRowNr.AddData(Const.MULTI_TABLE_COUNT, tbTable.Rows[0]["QuestionNoAnswerQty"].ToString());
                subTable.AddRow(subRowNr);

                // Detail links built later by CreateMulitDetailQuestion go through this object's
                // AddDetail; they are not added to these two tables.
                multiData.SubTable = subTable;
                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                return multiData;
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }

        }

        /// <summary>
        /// 生成一个填空提问
        /// </summary>
        /// <param name="tbTable">候选项数据集</param>
        /// <returns></returns>
        public EssayData CreateEssayMastQuestion(DataTable tbTable)
        {

            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }

            try
            {
                // An essay question gets only a two-row summary table here. Its answer rows come
                // in a separate pass, where CreateEssayDetailQuestion sets SubTable.
                EssayData essayData = new EssayData();
                //建立填空提问提要区
                Table mainTable = new Table();
                essayData.AddProperty(Const.CAPTION, (Convert.ToInt32(tbTable.Rows[0]["iQuestionSeq"]) + 1).ToString() + tbTable.Rows[0]["cQuestionContent"].ToString());
                essayData.MyType = Const.ESSAY_REGION;
                //构造提要区第一行
                //第一行回答数目
                Row mainRow = new Row();
                mainRow.AddData(Const.ESSAY_MAIN_ANSWERCLASS, MultiLanguage(ANSWERQTY));
                // Both counts come from the first row, so tbTable needs at least one row even
                // though no option rows are built from it.
                mainRow.AddData(Const.ESSAY_MAIN_COUNT, tbTable.Rows[0]["QuestionAnswerQty"].ToString());
                mainTable.AddRow(mainRow);
                //构造提要区第二行
                //未回答数目
                Row mainRowNr = new Row();
                mainRowNr.AddData(Const.ESSAY_MAIN_ANSWERCLASS, MultiLanguage(NOANSWERQTY));
                mainRowNr.AddData(Const.ESSAY_MAIN_COUNT, tbTable.Rows[0]["QuestionNoAnswerQty"].ToString());
                mainTable.AddRow(mainRowNr);
                // The no-answer count appears only in this summary; unlike the choice questions,
                // no trailing no-answer row is built.
                essayData.MainTable = mainTable;
                
                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                return essayData;
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
        }

       /// <summary>
       /// 生成一个单选提问的详细
       /// </summary>
       /// <param name="ds"></param>
       /// <param name="tbTable"></param>
       public void CreateSingleDetailQuestion(DataSource ds,DataTable tbTable)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            // Question and option keys are taken from Rows[0] alone. Every row of tbTable then
            // becomes a line of the same detail table, whatever its own iQuestionSeq or
            // iOptionSeq.
            try
            {
                //提问序列
                string questionSeq = tbTable.Rows[0]["iQuestionSeq"].ToString();
                //候选项序列
                string optioSeq = (Convert.ToInt32(tbTable.Rows[0]["iOptionSeq"]) + 1).ToString();
                //详细数据集合
                DetailData detailData = new DetailData();
                Table table = new Table();
                foreach (DataRow dataRow in tbTable.Rows)
                {
                    //构造一个行
                    Row row = new Row();
                    // Each respondent row yields the object type, code, entering person, entry
                    // date and object name, all stored as strings.
                    row.AddData(Const.DETAIL_TABLE_CLASS, dataRow["ObjectTypeName"].ToString());
                    row.AddData(Const.DETAIL_TABLE_CODE, dataRow["ObjectCode"].ToString());
                    row.AddData(Const.DETAIL_TABLE_INPUTMAN, dataRow["cPersonName"].ToString());
                    // ToString on a DateTime value follows the current culture's date format, so
                    // the shown date varies with the machine's settings.
                    row.AddData(Const.DETAIL_TABLE_INPUTTIME, dataRow["dInputDate"].ToString());
                    row.AddData(Const.DETAIL_TABLE_NAME, dataRow["ObjectName"].ToString());
                    table.AddRow(row);
                }
               
                detailData.MainTable = table;
               
                //如果序列不为"999"
                string addstr;
                // The option number here is one-based, so a stored iOptionSeq of 2 gives key "3".
                // Only a computed "999" takes the no-answer branch.
                if (optioSeq.Trim() != NOANSWERKEY)
                {
                    // For a real option, the tip is the question caption followed by a localized
                    // phrase formatted with the option number.
                    addstr = SelsaRo.U8.CRM.Common.ResourceBroker.GetResource("U8.CRM.UIP.SurveyActive.surveydatatranslator.00078", new object[] { optioSeq }, User.Instance().LanguageID);
                    //获得链接时的提示
                    string tip = ((SingleData)ds[Convert.ToInt32(questionSeq)]).GetValue(Const.CAPTION) + addstr;
                    // ds is indexed by the raw zero-based iQuestionSeq and cast to SingleData, so
                    // the object from CreateSingleMastQuestion must already sit at that index. Any
                    // other type there throws InvalidCastException, which is wrapped as
                    // BizException.
                    detailData.AddProperty(Const.DETAIL_TIP, tip);

                    ((SingleData)ds[Convert.ToInt32(questionSeq)]).AddDetail(optioSeq, detailData);
                }
                else
                {
                    //获得链接时的提示
                    string tip = SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(NOANSWERINCLUDE, new object[] { ((SingleData)ds[Convert.ToInt32(questionSeq)]).GetValue(Const.CAPTION) }, User.Instance().LanguageID);
                    // In the no-answer case, the caption becomes a format argument of
                    // NOANSWERINCLUDE. The detail is filed under the same localized label that
                    // CreateSingleMastQuestion put in its last row.
                    detailData.AddProperty(Const.DETAIL_TIP, tip);
                    ((SingleData)ds[Convert.ToInt32(questionSeq)]).AddDetail(MultiLanguage(NOANSWERQTY), detailData);
      
                }

                
                
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }

            // Quit is logged after the try, so this line is skipped whenever an exception leaves
            // the method.
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
        }

        /// <summary>
        /// 生成一个多选提问的明细链接
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="tbTable">候选项数据集</param>
        public void CreateMulitDetailQuestion(DataSource ds,DataTable tbTable)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                //提问序列
                string questionSeq = tbTable.Rows[0]["iQuestionSeq"].ToString();
                //候选项序列
                string optioSeq = (Convert.ToInt32(tbTable.Rows[0]["iOptionSeq"]) + 1).ToString();
                
                //详细数据集合
                DetailData detailData = new DetailData();
                // This builds the same five-column detail table as the single-choice version; the
                // two differ only in casting ds entries to MultiData.
                Table table = new Table();
                foreach (DataRow dataRow in tbTable.Rows)
                {
                    //构造一个行
                    Row row = new Row();
                    row.AddData(Const.DETAIL_TABLE_CLASS, dataRow["ObjectTypeName"].ToString());
                    row.AddData(Const.DETAIL_TABLE_CODE, dataRow["ObjectCode"].ToString());
                    row.AddData(Const.DETAIL_TABLE_INPUTMAN, dataRow["cPersonName"].ToString());
                    row.AddData(Const.DETAIL_TABLE_INPUTTIME, dataRow["dInputDate"].ToString());
                    row.AddData(Const.DETAIL_TABLE_NAME, dataRow["ObjectName"].ToString());
                    table.AddRow(row);
                }
                
                detailData.MainTable = table;
                
                string addstr;
                // The branching matches the single-choice version, so ds at iQuestionSeq must hold
                // the MultiData returned by CreatemMulitMastQuestion.
                if (optioSeq.Trim() != NOANSWERKEY)
                {
                    addstr = SelsaRo.U8.CRM.Common.ResourceBroker.GetResource("U8.CRM.UIP.SurveyActive.surveydatatranslator.00078", new object[] { optioSeq }, User.Instance().LanguageID);
                    //获得链接时的提示
                    string tip = ((MultiData)ds[Convert.ToInt32(questionSeq)]).GetValue(Const.CAPTION) + addstr;
                    detailData.AddProperty(Const.DETAIL_TIP, tip);

                    ((MultiData)ds[Convert.ToInt32(questionSeq)]).AddDetail(optioSeq, detailData);
                }
                else
                {
                    //获得链接时的提示
                    string tip = SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(NOANSWERINCLUDE, new object[] { ((MultiData)ds[Convert.ToInt32(questionSeq)]).GetValue(Const.CAPTION) }, User.Instance().LanguageID);
                    // The no-answer detail key is the localized label text, so it has to match the
                    // label that CreatemMulitMastQuestion used in its last SubTable row for the
                    // two to line up.
                    detailData.AddProperty(Const.DETAIL_TIP, tip);
                    ((MultiData)ds[Convert.ToInt32(questionSeq)]).AddDetail(MultiLanguage(NOANSWERQTY), detailData);

                }
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }

            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }


        }
        /// <summary>
        /// 生成一个填空提问的明细链接
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="tbTable">候选项数据集</param>
        public void CreateEssayDetailQuestion(DataSource ds,DataTable tbTable)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                //提问序列
                string questionSeq = tbTable.Rows[0]["iQuestionSeq"].ToString();
                //候选项序列
                string optioSeq = tbTable.Rows[0]["iOptionSeq"].ToString();
                //明细数据集合
                Table table = new Table();
                // Each answer row records the answer text with the object type, code and name;
                // essays keep no person or date columns.
                foreach (DataRow dataRow in tbTable.Rows)
                {
                    //构造一个行
                    Row row = new Row();
                    row.AddData(Const.ESSAY_TABLE_ANSWER, dataRow["cOptionContent"].ToString());
                    row.AddData(Const.ESSAY_TABLE_OBJ, dataRow["ObjectTypeName"].ToString());
                    row.AddData(Const.ESSAY_TABLE_OBJCODE, dataRow["ObjectCode"].ToString());
                    row.AddData(Const.ESSAY_TABLE_OBJNAME, dataRow["ObjectName"].ToString());
                    // After the loop, the table replaces the SubTable of the EssayData at
                    // ds[iQuestionSeq], so a second call for the same question discards the rows
                    // of the first.
                    table.AddRow(row);
                }
                
                ((EssayData)ds[Convert.ToInt32(questionSeq)]).SubTable = table;
                
                
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + bizEx.Message);
                }
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }

            // As in the other detail methods, this Quit line runs only when the try completes
            // normally.
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }


        }

        /// <summary>
        /// One static logger is shared by every instance; all of the class's log lines are written
        /// at debug level.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SurveyDataTranslator));
    }

    /// <summary>
    /// Table 的摘要说明。
    /// </summary>
    public class Table
    {
        /// <summary>
        /// Detail tables are keyed by name; Hashtable.Add throws ArgumentException when a name is
        /// added twice.
        /// </summary>
        private System.Collections.Hashtable detail = new System.Collections.Hashtable();
        /// <summary>
        /// Rows are kept in insertion order; the row numbers that GetValue and Percent take are
        /// positions in this list, starting at 0.
        /// </summary>
        private System.Collections.ArrayList rows = new System.Collections.ArrayList();
        /// <summary>
        /// Holds the rounding remainder carried from one Percent call to the next on this instance;
        /// it starts at 0.
        /// </summary>
        private double diffuse;
        /// <summary>
        /// Table 的构造方法
        /// </summary>
        public Table()
        {

        }
        /// <summary>
        /// 添加详细数据
        /// </summary>
        /// <param name="detailName">详细数据名称</param>
        /// <param name="detailData">详细数据集</param>
        public void AddDetail(string detailName, DetailData detailData)
        {
            detail.Add(detailName, detailData);
        }
        /// <summary>
        /// 在混合数据区中添加行
        /// </summary>
        /// <param name="row"></param>
        public void AddRow(Row row)
        {
            rows.Add(row);
            
        }
        /// <summary>
        /// 获得混合数据区的行数
        /// </summary>
        /// <returns>行数</returns>
        public int GetRowCount()
        {
            return rows.Count;
        }
        /// <summary>
        /// 获得在混合数据区中行的百分比
        /// </summary>
        /// <param name="row">行的序列号</param>
        /// <param name="columnName">列名</param>
        /// <returns>百分比</returns>
        public string Percent(int row, string columnName)
        {
            try
            {
                // The total is recomputed from every row on each call, including any no-answer
                // row, and is parsed back from the string Sum returns.
                double total = Convert.ToDouble(Sum(columnName));
                double value = Convert.ToDouble(((Row)rows[row])[columnName]);
                double percent;
                // When the column sums to zero, the result is 0% and the carried remainder resets
                // to 0.
                if (total != 0)
                {
                    // Adding the previous remainder before rounding makes the shares, taken in row
                    // order, add up to the rounded whole. Counts 1, 1, 1 give 33.33 → 33 (carry
                    // 0.33), then 33.67 → 34 (carry -0.33), then 33.00 → 33, totalling 100%.
                    percent = value / total * 100 + diffuse;
                }
                else
                {
                    percent = 0;
                }
                // Math.Round sends a midpoint to the nearest even integer, so 12.5 becomes 12 and
                // 13.5 becomes 14.
                int iPercent = Convert.ToInt32(Math.Round(percent));
                // The carry is the signed gap between the exact and the rounded value, never more
                // than 0.5 in size.
                diffuse = percent - Convert.ToDouble(iPercent);
                return iPercent.ToString() + "%";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获得混合数据区中的某个数据
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="row">行数</param>
        /// <returns></returns>
        public string GetValue(string columnName, int row)
        {
            // rows[row] throws ArgumentOutOfRangeException for a position outside 0 to
            // GetRowCount() - 1.
            return ((Row)rows[row])[columnName];
        }
        /// <summary>
        /// 按照详细数据名称获得相应的详细数据集
        /// </summary>
        /// <param name="detailName">详细数据集名称</param>
        /// <returns>详细数据集</returns>
        public DetailData GetDetail(string detailName)
        {
            // An unknown name yields null rather than an exception, because the Hashtable indexer
            // returns null for a missing key.
            return (DetailData)detail[detailName];
        }
        /// <summary>
        /// 计算合计数
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>合计数</returns>
        public string Sum(string columnName)
        {
            try
            {
                double total = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    total = total + Convert.ToDouble(((Row)rows[i])[columnName]);
                }
                // The total is returned as text in the current culture, and Percent parses it back
                // with that same culture.
                return total.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Template 的摘要说明。
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Attributes are kept in the order MakeTemplate adds them: the whole-region attribute
        /// first, then the cell attributes row by row.
        /// </summary>
        private System.Collections.ArrayList Attributes = new System.Collections.ArrayList();
        /// <summary>
        /// This is the read position for GetNextAttribute; it starts at 0.
        /// </summary>
        private int index;
        /// <summary>
        /// Template的构造方法
        /// </summary>
        public Template()
        {

        }
        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="attr">属性</param>
        public void AddAttribute(Attribute attr)
        {
            Attributes.Add(attr);
        }
        /// <summary>
        /// 得到下一个属性
        /// </summary>
        /// <returns>下一个属性</returns>
        public Attribute GetNextAttribute()
        {
            // Hands out each attribute once in insertion order, then returns null until GotoStart
            // rewinds, so looping until null visits the whole list.
            if (index < Attributes.Count)
            {
                index++;
                return (Attribute)Attributes[index - 1];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 重置下一个属性指针，将下一个属性指针指到第一个
        /// </summary>
        public void GotoStart()
        {
            index = 0;
        }
        /// <summary>
        /// 获得clone
        /// </summary>
        /// <returns>clone</returns>
        public Template Clone()
        {

            // The clone gets its own list and a read position of 0, but holds the same Attribute
            // objects. A change made to an attribute through one template is therefore seen
            // through the other.
            Template template = new Template();
            for (int i = 0; i < Attributes.Count; i++)
            {
                template.AddAttribute((Attribute)Attributes[i]);
            }

            return template;
        }

    }
    /// <summary>
    /// TemplateCollection 的摘要说明。
    /// </summary>
    public class TemplateCollection
    {
        private System.Collections.Hashtable templates = new System.Collections.Hashtable();
        /// <summary>
        /// TemplateCollection的构造方法
        /// </summary>
        public TemplateCollection()
        {
        }
        /// <summary>
        /// 添加模板
        /// </summary>
        /// <param name="Name">模板的名字</param>
        /// <param name="t">模板</param>
        public void AddTemplate(string Name, Template t)
        {
            // Names must be unique within a collection; Hashtable.Add throws ArgumentException for
            // a repeated name.
            templates.Add(Name, t);
        }
        /// <summary>
        /// 按模板名字得到相应的clone
        /// </summary>
        /// <param name="Name">模板名字</param>
        /// <returns>相应名字的clone</returns>
        public Template GetTemplate(string Name)
        {
            // Each call returns a fresh clone, so two callers walking the same template do not
            // move each other's read position. An unknown name yields null from the Hashtable, and
            // calling Clone on it throws NullReferenceException.
            return ((Template)templates[Name]).Clone();
        }
    }
    /// <summary>
    /// TemplateReader 的摘要说明。
    /// </summary>
    public class TemplateReader
    {
        //固定内容域的名称
        private const string FIXFIELDDOMAIN = "NAMEDEFINE";
        // 固定字段集合
        private System.Collections.Hashtable fixFieldNames = new System.Collections.Hashtable();
        /// <summary>
        /// 构造方法
        /// </summary>
        public TemplateReader()
        {

          
        }
        /// <summary>
        /// 生成一个clone的方法
        /// </summary>
        /// <param name="source">数据源，excel表单</param>
        /// <returns>clone</returns>
        public TemplateCollection GenerateTemplateCollection(Excel.Workbook source)
        {
            //读取固定字段
            ReadFixFields(source);
            //构造一个TemplateCollection对象这个对象是Template的集合
            TemplateCollection aT = new TemplateCollection();
            // ReadFixFields has to run before any MakeTemplate call, because fixed-field marks
            // found in region cells are looked up in fixFieldNames. Calling this method twice on
            // one reader adds the same names again, and Hashtable.Add then throws
            // ArgumentException.
            aT.AddTemplate(Const.SINGLE_REGION, MakeTemplate(source, Const.SINGLE_REGION));
            aT.AddTemplate(Const.MULTI_REGION, MakeTemplate(source, Const.MULTI_REGION));
            aT.AddTemplate(Const.PAPER_REGION, MakeTemplate(source, Const.PAPER_REGION));
            aT.AddTemplate(Const.ESSAY_REGION, MakeTemplate(source, Const.ESSAY_REGION));
            aT.AddTemplate(Const.DETAIL_REGION, MakeTemplate(source, Const.DETAIL_REGION));
            return aT;

        }
        /// <summary>
        /// 读出一个excel表单中相应内容框的内容
        /// </summary>
        /// <param name="source">数据源，excel表单</param>
        /// <param name="templateName">内容框的名称</param>
        /// <returns>一个clone对象</returns>
        private Template MakeTemplate(Excel.Workbook source, string templateName)
        {
            //clone对象中主要包含属性对象的集合
            Template aT = new Template();
            //根据内容框的名称得到相应的相应内容框的区域
            Excel.Range theArea = source.Names.Item(templateName, System.Type.Missing, System.Type.Missing).RefersToRange;
            //把内容区域加到列表中
            Attribute aAttr = MakeAttribute(theArea, Const.WHOLE_REGION, theArea.Row, theArea.Column);
            // The first attribute covers the whole named range and uses its row and column on the
            // sheet; the cell attributes below use 1-based positions inside the range.
            aT.AddAttribute(aAttr);
            //对根据内容域名称找到的内容区域进行读取其中的内容
            int iRowNum = theArea.Rows.Count;//行数
            int iColNum = theArea.Columns.Count;//列数
            // Cells are scanned row by row, left to right, and an empty cell produces no
            // attribute.
            for (int iR = 1; iR <= iRowNum; iR++)
            {
                for (int iC = 1; iC <= iColNum; iC++)
                {
                    //得到相应区域中的（行，列）单元格的内容
                    string strKey = ((Excel.Range)theArea.Cells[iR, iC]).Text.ToString();
                    //判断得到的内容是否为空
                    if (strKey != null && !strKey.Equals(String.Empty))
                    {
                        //判断单元格的内容是否为“{}”
                        //iC等于1时，该单元格中为重复的指示符“{}”
                        if (strKey.IndexOf(Const.BODY_MARK1) >= 0 || strKey.IndexOf(Const.BODY_MARK2) >= 0)
                        {
                            //构造一个body型的属性对象
                            BodyAttribute aBodyAttr = MakeBodyAttribute(theArea, iC, iColNum, iR);
                            //body型的属性对象加入到列表中，这样一个列表为一个完整的内容框
                            aT.AddAttribute(aBodyAttr);

                            // break leaves only the column loop, because the rest of this row
                            // belongs to the body attribute; scanning continues with the next row.
                            // Cells to the left of the marker in this row were already added as
                            // plain attributes.
                            break;//结束穷举

                        }

                        //判断是否有固定字段
                        if (strKey.IndexOf(Const.FIX_FIELD) >= 0)
                        {
                            //替换固定字符
                            strKey = ReplaceFixField(strKey);
                            //写入包含替换后字段的表单中
                            ((Excel.Range)theArea.Cells[iR, iC]).Value = strKey;
                        }

                        // The attribute key is the cell text after fixed-field replacement, and
                        // that text has already been written back into the workbook cell.
                        Attribute aAttr1 = MakeAttribute(((Excel.Range)theArea.Cells[iR, iC]), strKey, iR, iC);
                        //将一般类型的属性对象加到列表中
                        aT.AddAttribute(aAttr1);
                    }
                }
            }
            return aT;
        }
        /// <summary>
        /// 构造一个Attribute型的属性
        /// </summary>
        /// <param name="r">属性区域</param>
        /// <param name="key">键值</param>
        /// <param name="row">单元格的所在行</param>
        /// <param name="col">单元格的所在列</param>
        /// <returns></returns>
        private Attribute MakeAttribute(Excel.Range r, string key, int row, int col)
        {
            // The range is selected in Excel and the application's Selection is taken as the
            // format body, so every call changes the current selection in Excel.
            r.Select();
            Format myformat = new Format();
            myformat.Body = (Excel.Range)r.Application.Selection;
            int aColNum = r.Columns.Count;
            Location myLocation = new Location();
            // X holds the column and Y holds the row.
            myLocation.X = col;
            myLocation.Y = row;
            Attribute anAttr = new Attribute();
            anAttr.Key = key;
            anAttr.MyFormat = myformat;
            anAttr.MyLocation = myLocation;
            return anAttr;
        }
        /// <summary>
        /// 构造一个BodyAttribute型的属性
        /// </summary>
        /// <param name="theArea">属性区域</param>
        /// <param name="startCol">起始列</param>
        /// <param name="colNum">结束列</param>
        /// <param name="row">起始行</param>
        /// <returns>body型的属性对象</returns>
        private BodyAttribute MakeBodyAttribute(Excel.Range theArea, int startCol, int colNum, int row)
        {
            BodyAttribute anAttr = new BodyAttribute();
            // The body attribute is placed at the marker cell; the constructor receives the column
            // before the row.
            Location myLocation = new Location(startCol, row);
            anAttr.MyLocation = myLocation;
            Attribute att;
            // Every non-empty cell from the marker cell to the last column of the range becomes a
            // child attribute.
            for (int i = startCol; i <= colNum; i++)
            {
                string strKey = ((Excel.Range)theArea.Cells[row, i]).Text.ToString();
                if (strKey != null && !strKey.Equals(String.Empty))
                {
                    if (strKey.IndexOf(Const.BODY_MARK1) >= 0)
                    {
                        // Body marks in the key text are swapped for data marks, so child keys
                        // carry DATA_MARK1 or DATA_MARK2 where the template cell showed the body
                        // marks.
                        strKey = strKey.Replace(Const.BODY_MARK1, Const.DATA_MARK1);
                    }
                    if (strKey.IndexOf(Const.BODY_MARK2) >= 0)
                    {
                        strKey = strKey.Replace(Const.BODY_MARK2, Const.DATA_MARK2);
                    }
                    // Child locations are shifted by one row and one column from the cell
                    // position: a cell at row 3, column 2 is recorded as row 4, column 3.
                    att = MakeAttribute(((Excel.Range)theArea.Cells[row, i]), strKey, row + 1, i + 1);
                    // The template cell's value is then cleared in the workbook; its formatting
                    // stays and remains reachable through the format body.
                    att.MyFormat.Body.set_Item(1, 1, "");
                    anAttr.AddAttribute(att);
                }
            }
            return anAttr;
        }
        /// <summary>
        /// 得到键值中固定内容指示符的名称
        /// </summary>
        /// <param name="sText">键值</param>
        /// <returns>固定字段的名称</returns>
        private string getFixFieldMark(string sText)
        {
            // The mark starts at the first FIX_FIELD occurrence and runs through the next '}',
            // which is included. If no '}' follows, endIndex reaches the text length and Substring
            // throws ArgumentOutOfRangeException.
            int startIndex = sText.IndexOf(Const.FIX_FIELD);
            int endIndex = startIndex;
            while (endIndex < sText.Length && (sText[endIndex] != '}'))
                endIndex++;
            return sText.Substring(startIndex, endIndex - startIndex + 1);


        }
        /// <summary>
        /// 读取固定字段
        /// </summary>
        /// <param name="source">数据源，excel表单</param>
        private void ReadFixFields(Excel.Workbook source)
        {
            //得到固定字段的域
            Excel.Range theArea = source.Names.Item(FIXFIELDDOMAIN, System.Type.Missing, System.Type.Missing).RefersToRange;
            //得到域的行数
            int iRowNum = theArea.Rows.Count;
            //指向第一行
            for (int iR = 1; iR <= iRowNum; iR++)
            {
                //得到域中的（iR，1）单元格的内容
                //第一个内容为固定内容的指示符——名称
                string name = ((Excel.Range)theArea[iR, 1]).Text.ToString();
                //第二个内容为固定内容的显示方式——与上面对应的内容
                string value = ((Excel.Range)theArea[iR, 2]).Text.ToString();
              
                //构造集合
                fixFieldNames.Add(name, value);
                
            }
        }
        /// <summary>
        /// 替换固定字段
        /// </summary>
        /// <param name="sText">键值</param>
        /// <returns>替换之后的键值</returns>
        private string ReplaceFixField(string sText)
        {
            // Only the first fixed-field mark in the text is resolved, although Replace swaps
            // every copy of that same mark.
            string fieldMark = getFixFieldMark(sText);
            string[] fieldMarks = fieldMark.Split('$');
            // The field name is the piece after the first '$', with its last character, the
            // closing '}', removed.
            string realField = fieldMarks[1].Substring(0, fieldMarks[1].Length - 1);
            // A name that is not listed in the NAMEDEFINE range yields null from the Hashtable,
            // and ToString on it then throws NullReferenceException.
            string replaceValue = fixFieldNames[realField].ToString();
            replaceValue = Const.MultiConvert(replaceValue);
            string returnKey = sText.Replace(fieldMark, replaceValue);

            return returnKey;
        }

    }
}
namespace WordAppEvents9
{
	/// <summary>
	/// A dispatch interface that enables you to trap various Wordevents.
	/// </summary>
	[Guid("000209FE-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DWordApplicationEvents9
	{
		/// <summary>
		/// Occurs when Word is started.
		/// </summary>
		[DispId(1)]
		void Startup();
		/// <summary>
		/// Occurs after all open documents are closed and Word is about to quit.
		/// </summary>
		[DispId(2)]
		void Quit();
		/// <summary>
		/// Occurs whenever the content of a document changes.
		/// </summary>
		[DispId(3)]
		void DocumentChange();
		/// <summary>
		/// Occurs after a document is opened but before changes are made.
		/// </summary>
		/// <param name="doc">The Document object that represents the document that was opened.</param>
		[DispId(4)]
		void DocumentOpen(Word.Document doc);
		/// <summary>
		/// Occurs before a document is closed.
		/// </summary>
		/// <param name="doc">The Document object that represents the document that is about to be closed.</param>
		/// <param name="Cancel">Set to true to cancel closing.</param>
		[DispId(6)]
		void DocumentBeforeClose(Word.Document doc, ref bool Cancel);
		/// <summary>
		/// Occurs before a document is printed.
		/// </summary>
		/// <param name="doc">The Document object that represents the document.</param>
		/// <param name="Cancel">Set to true to cancel printing.</param>
		[DispId(7)]
		void DocumentBeforePrint(Word.Document doc, ref bool Cancel);
		/// <summary>
		/// Occurs before a document is saved.
		/// </summary>
		/// <param name="doc">The Document object that represents the document.</param>
		/// <param name="SaveAsUI">Set to true to display the Save As dialog box.</param>
		/// <param name="Cancel">Set to true to cancel saving.</param>
		[DispId(8)]
		void DocumentBeforeSave(Word.Document doc, ref bool SaveAsUI, ref bool Cancel);
		/// <summary>
		/// Occurs when a new document is created.
		/// </summary>
		/// <param name="doc">Represents the document that was created.</param>
		[DispId(9)]
		void NewDocument(Word.Document doc);
		/// <summary>
		/// Occurs when any window is activated.
		/// </summary>
		/// <param name="doc">The document object that represents the active document.</param>
		/// <param name="wn">The window that was activated.</param>
		[DispId(10)]
		void WindowActivate(Word.Document doc, Word.Window wn);
		/// <summary>
		/// Occurs when any window is deactivated.
		/// </summary>
		/// <param name="doc">The document object that represents the active document.</param>
		/// <param name="wn">The window that was deactivated.</param>
		[DispId(11)]
		void WindowDeactivate(Word.Document doc, Word.Window wn);
		/// <summary>
		/// Occurs whenever the selection is changed.
		/// </summary>
		/// <param name="sel">The new selection.</param>
		[DispId(12)]
		void WindowSelectionChange(Word.Selection sel);
		/// <summary>
		/// Occurs before the right mouse button is clicked.
		/// </summary>
		/// <param name="sel">The Selection object that represents the position of the insertion point or contents of the selection after the mouse button is clicked or before the shortcut menu is displayed.</param>
		/// <param name="Cancel">Set to true to cancel the shortcut menu.</param>
		[DispId(13)]
		void WindowBeforeRightClick(Word.Selection sel, ref bool Cancel);
		/// <summary>
		/// Occurs before the left mouse button is double-clicked.
		/// </summary>
		/// <param name="sel">A Selection object that represents the position of the insertion point or contents of the selection after the first click but before the second click.</param>
		/// <param name="Cancel">Set to true to cancel the double-click.</param>
		[DispId(14)]
		void WindowBeforeDoubleClick(Word.Selection sel, ref bool Cancel);
	}
}
