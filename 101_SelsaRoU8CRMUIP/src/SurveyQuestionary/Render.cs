/*
 * Builds a Word questionnaire from template regions in a Word file and survey data, then shows,
 * prints or saves it. Each public entry point first clears hidden Word processes and starts Word.
 * It then calls one of two Prepare overloads. One renders question data into a TEMP copy of the
 * template; the other writes stored document bytes to disk and opens them. Rendering appends one
 * pasted template block per question at nowPos, then wraps everything in the paper block. Word
 * save and quit events, relayed by WordAppEventHelper, surface as the SaveToDB and WordExit
 * events.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Word;
using Office;
using WordAppEvents9;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.BF.SurveyQuestionary;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.ViewData;
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
    public class Render
    {
        /// <summary>
        /// Word's Words collection is 1-based, so 2 reads the font of the second word in a field's
        /// range rather than the first; every render step copies its font from this word.
        /// </summary>
        private const int FIELD_BEGIN_INDEX = 2;	
        private const int SAVE_ID = 3;
  
        /// <summary>
        /// Document that all rendering, printing, saving and save-event handling act on; set by
        /// InitRender or by the byte-based Prepare.
        /// </summary>
        Document PrimaryPage;
        /// <summary>
        /// Character position where the next template block is pasted; each render method leaves it
        /// at Content.End - 1, just before the document's final paragraph mark.
        /// </summary>
        int nowPos;
        /// <summary>
        /// Sent to SaveToDB subscribers in QuestionDispEventArgs by the save handlers; only the
        /// string constructor sets it.
        /// </summary>
        string QuestionOID;

        /// <summary>
        /// Raised after PrimaryPage is saved and copied to tmpQuestionaryFile.doc in its folder;
        /// handlers receive the copy's path. The synchronized accessors lock the instance while the
        /// delegate changes.
        /// </summary>
        public event SaveToDBHandler SaveToDB
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_SaveToDB += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_SaveToDB -= value; }
        }
        private SaveToDBHandler m_SaveToDB;

        /// <summary>
        /// Raised with null event args when Word quits, through AppEvents_WordQuit.
        /// </summary>
        public event WordExitHandler WordExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_WordExit += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_WordExit -= value; }
        }
        private WordExitHandler m_WordExit;
        public delegate void SaveToDBHandler( object sender, QuestionDispEventArgs e );
        public delegate void WordExitHandler(object sender, EventArgs e);
        #region 建构
        public Render()
        {}
        /// <summary>
        /// Keeps the survey OID that the save handlers pass on to SaveToDB subscribers.
        /// </summary>
        public Render(string oid)
        {
            QuestionOID = oid;
        }
        #endregion
        /// <summary>
        /// Must run before any render method, since they all insert into PrimaryPage.
        /// </summary>
        public void InitRender( Document primary )
        {
            PrimaryPage = primary;
        }

        #region 渲染

        #region 渲染纸张
        //处理document...与普通的区域有些不同
        protected void PaperBody( DataSource src, Template template )
        {
            // Captures the questions already rendered before the paper block is pasted; "start"
            // holds the later position. Example: with Content.End at 501, start = 500 and end = 0,
            // so range 0..500 spans all question blocks.
            object start = PrimaryPage.Content.End - 1;
            object end = PrimaryPage.Content.Start;
            // Equal start and end make a collapsed range, so the paste inserts at nowPos without
            // replacing text.
            object begin = nowPos, _begin = nowPos;
            // Maps each attribute key to its range in the pasted copy; Hashtable.Add throws if a
            // template has two fields with the same key.
            Hashtable table = new Hashtable();
            
            template.GotoStart();
            
            
            // MakeTemplate always adds the whole-region attribute first; its RangeBody is the
            // bookmark range in the template document, so copying and pasting it through the
            // clipboard inserts the full block with its formatting.
            Attribute temp = template.GetNextAttribute();
            temp.MyFormat.RangeBody.Copy();
            Range fRange = PrimaryPage.Range(ref begin, ref _begin);
            fRange.Paste();
            // Field offsets are relative to the region start, so adding nowPos finds the same
            // field in the pasted copy. Example: offsets 12..20 with nowPos 300 give range
            // 312..320. All ranges are taken before any edit, and Word ranges shift with edits
            // made before them.
            while( (temp = template.GetNextAttribute()) != null )
            {
                begin = nowPos + temp.MyLocation.Start;
                _begin = nowPos + temp.MyLocation.End;
                fRange = PrimaryPage.Range(ref begin, ref _begin);
                table.Add(temp.Key, fRange);
            }

            // Hashtable order is not template order; keys matching none of the names below stay as
            // pasted.
            foreach( object item in table.Keys )
            {
                //不能省一条一条作，因为有的属性需要右缩格，或其它。
                fRange = (Range)(table[item]);
                // The questions placeholder receives every question block rendered before the
                // paper block. The questions are cut from the top of the document and pasted over
                // the placeholder. When there is no earlier content (start not greater than end),
                // the placeholder is only deleted.
                if( item.ToString().Equals( Const.PAPER_QUESTIONS ))
                {	
                    Range source = PrimaryPage.Range(ref end, ref start);
                    
                    if((int)start > (int)end)
                    {
                        source.Cut();
                        object fun=System.Type.Missing;
                        fRange.Delete(ref fun,ref fun);
                        fRange.Paste();
                    }
                    else
                    {
                        object fun=System.Type.Missing;
                        fRange.Delete(ref fun,ref fun);						
                    }
                }
                // Fields follow one pattern: copy the second word's font, delete the placeholder,
                // write the data value and reapply the font. The font must be copied before
                // Delete, because afterwards the range no longer holds the template text.
                if( item.ToString().Equals( Const.PAPER_TITLE) )
                {
                    object fun=System.Type.Missing;
                    
                    // A separate FontClass object holds the copied settings, apart from the
                    // range's live font.
                    Font  title_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,title_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_TITLE);
                    fRange.Font = title_Font;
                }
                // Same pattern as the title, filled from the survey object property.
                if( item.ToString().Equals( Const.PAPER_SURVEYOBJECT) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  obj_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,obj_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_SURVEYOBJECT);
                    fRange.Font = obj_Font;
                }
                // Same pattern, filled from the explanation property.
                if( item.ToString().Equals( Const.PAPER_EXPLAIN) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  explain_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,explain_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_EXPLAIN);
                    fRange.Font = explain_Font;
                }
                // Same pattern, filled from the investigating person property.
                if( item.ToString().Equals( Const.PAPER_INVESTPERSON) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  invest_per_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,invest_per_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_INVESTPERSON);
                    fRange.Font = invest_per_Font;
                }
                // Same pattern for the table head and, below, the table tail.
                if( item.ToString().Equals( Const.PAPER_TABLEHEAD) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  tab_Head_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,tab_Head_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_TABLEHEAD);
                    fRange.Font = tab_Head_Font;
                }
                if( item.ToString().Equals( Const.PAPER_TABLETAIL) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  tab_Tail_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,tab_Tail_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = src.GetProperty(Const.PAPER_TABLETAIL);
                    fRange.Font = tab_Tail_Font;
                }
            }
            // Moves the insertion point to the document end for whatever is rendered next.
            nowPos = PrimaryPage.Content.End - 1;
        }
        #endregion

        #region 渲染简答题
        /// <summary>
        /// Renders an essay question: pastes the essay template block at nowPos and fills its
        /// caption and answer fields from QuesData, using the same offset and font steps as
        /// PaperBody.
        /// </summary>
        protected void Essay( QuestionData QuesData, Template template )
        {
            object begin = nowPos, _begin = nowPos;
            Hashtable table = new Hashtable();
            Range fRange = null;

            template.GotoStart();
            
            
            Attribute temp = template.GetNextAttribute();
            temp.MyFormat.RangeBody.Copy();
            fRange = PrimaryPage.Range(ref begin, ref _begin);
            fRange.Paste();
            while( (temp = template.GetNextAttribute()) != null )
            {
                begin = nowPos + temp.MyLocation.Start;
                _begin = nowPos + temp.MyLocation.End;
                fRange = PrimaryPage.Range(ref begin, ref _begin);
                table.Add(temp.Key, fRange);
            }
            // Only caption and answer are filled; other fields in the block keep their template
            // text.
            foreach( object item in table.Keys )
            {
                fRange = (Range)(table[item]);
                if( item.ToString().Equals( Const.CAPTION) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  caption_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,caption_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = QuesData.GetValue(Const.CAPTION);
                    fRange.Font = caption_Font;
                }
                if( item.ToString().Equals( Const.ANSWER))
                {
                    object fun=System.Type.Missing;
                    
                    Font  answer_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,answer_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = QuesData.GetValue(Const.ANSWER);
                    fRange.Font = answer_Font;
                }
            }
            // Leaves nowPos after this block so the next question appends below it.
            nowPos = PrimaryPage.Content.End - 1;
        }
        #endregion
  
        #region 渲染单选
        /// <summary>
        /// Renders a choice question; Rend also uses it for multi-select questions with the
        /// multi-select template. Caption and answer are filled as in Essay, and the choice list is
        /// drawn from the SELECTITEM field.
        /// </summary>
        protected void SingleSelect( QuestionData QuesData, Template template )
        {
            object begin = nowPos, _begin = nowPos;
            Hashtable table = new Hashtable();
            Range fRange = null;
            // Stays null unless the template contains a SELECTITEM field, and DrawItems needs a
            // range.
            Range item_Range = null;

            template.GotoStart();
            
            
            Attribute temp = template.GetNextAttribute();
            temp.MyFormat.RangeBody.Copy();
            fRange = PrimaryPage.Range(ref begin, ref _begin);
            fRange.Paste();
            while( (temp = template.GetNextAttribute()) != null )
            {
                begin = nowPos + temp.MyLocation.Start;
                _begin = nowPos + temp.MyLocation.End;
                fRange = PrimaryPage.Range(ref begin, ref _begin);
                table.Add(temp.Key, fRange);
            }
            foreach( object item in table.Keys )
            {
                fRange = (Range)(table[item]);
                if( item.ToString().Equals( Const.CAPTION) )
                {
                    object fun=System.Type.Missing;
                    
                    Font  caption_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,caption_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = QuesData.GetValue(Const.CAPTION);
                    fRange.Font = caption_Font;
                }
                if( item.ToString().Equals( Const.ANSWER))
                {
                    object fun=System.Type.Missing;
                    
                    Font  answer_Font = new FontClass();

                    CopyFont(fRange.Words.Item(FIELD_BEGIN_INDEX).Font,answer_Font);

                    fRange.Delete(ref fun,ref fun);
                    fRange.Text = QuesData.GetValue(Const.ANSWER);
                    fRange.Font = answer_Font;
                }
                if( item.ToString().Equals( Const.SELECTITEM) )
                {
                    // Only remembered here; the items are drawn after the loop, once every other
                    // field has been filled.
                    item_Range = fRange;
                }

            }

            DrawItems( item_Range, QuesData.ItemList );
            nowPos = PrimaryPage.Content.End - 1;
        }
        /// <summary>
        /// Turns the SELECTITEM placeholder into one paragraph per item. The first item replaces
        /// the placeholder text. Each later item adds a paragraph, pastes a fresh copy of the
        /// placeholder there and overwrites it, so every item keeps the placeholder's formatting.
        /// An empty list deletes the placeholder.
        /// </summary>
        private void DrawItems( Range item_Range, SelectItemList list )
        {
            Range tmp_Range = item_Range;
            object fun=System.Type.Missing;
            // Placeholder length, measured before any edit, used to span each pasted copy.
            int item_len = ( (tmp_Range.End - tmp_Range.Start));

            // The clipboard must hold the original placeholder before it is overwritten, since
            // every later paste reuses it.
            tmp_Range.Copy();
            list.GotoStart();
            
            Item item = list.GetNextItem();
            
            if( item != null )
            {
                Font  item_Font = new FontClass();

                CopyFont(tmp_Range.Words.Item(FIELD_BEGIN_INDEX).Font,item_Font);

                tmp_Range.Delete(ref fun,ref fun);
                tmp_Range.Text = item.Text;
                tmp_Range.Font = item_Font;
            }
            else
            {
                tmp_Range.Delete(ref fun,ref fun);
                return;
            }
            while( (item = list.GetNextItem()) != null )
            {
                
                
                // InsertParagraphAfter extends the range to include the new paragraph mark, so its
                // End is where the new line begins.
                tmp_Range.InsertParagraphAfter();

                
                object	begin  = tmp_Range.End, 
                    _begin = tmp_Range.End; 

                tmp_Range = PrimaryPage.Range(ref begin, ref _begin);
				
                tmp_Range.Paste();
				
                // Spans exactly the pasted copy. Example: begin 520 with item_len 10 gives range
                // 520..530.
                _begin = (int)begin + item_len;
                
                tmp_Range = PrimaryPage.Range(ref begin, ref _begin);
				
                Font  item_Font = new FontClass();
                CopyFont(tmp_Range.Words.Item(FIELD_BEGIN_INDEX).Font,item_Font);
				
                tmp_Range.Text = item.Text;
                tmp_Range.Font = item_Font;
            }
        }
        #endregion
        
        #region 复制字体
        /// <summary>
        /// Copies font settings by reflection: each writable property of des's runtime type is read
        /// from source and written to des. Properties whose names contain "Name" are skipped,
        /// except "Name" itself. The first failing property rethrows and stops the copy. Returns
        /// des, which callers ignore.
        /// </summary>
        private Font CopyFont( Font source, Font des )
        {
            PropertyInfo[] pros = des.GetType().GetProperties();
            
            foreach( PropertyInfo pro in pros )
            {
                try
                {
                    if( pro.CanWrite )
                    {
                        object val = pro.GetValue(source, null);
                        if( pro.Name.Equals("Name") || pro.Name.IndexOf("Name") < 0)
                        {
                            pro.SetValue(des, val, null);
                        }
                    }
                }
                catch( Exception e )
                {
                    throw e;
                }
            }
            return des;
        }
        #endregion

        #region 渲染一个DataSource
        /// <summary>
        /// Starts at the document end and renders each question with the template for its type;
        /// single and multi-select share SingleSelect, and other types are skipped. The paper block
        /// comes last because PaperBody cuts all earlier content into its questions field. Each
        /// GetTemplate call returns a clone, so every question reads its template from the first
        /// attribute.
        /// </summary>
        private void Rend( TemplateCollection temps, DataSource source )
        {
            nowPos = PrimaryPage.Content.End - 1;
            QuestionData question = new QuestionData();
            while( (question = source.GetNextQuestion()) != null )
            {
                if( question.MyType.Equals( Const.SINGLE_REGION ))
                {
                    SingleSelect(question, temps.GetTemplate(Const.SINGLE_REGION));
                }
				
                if(question.MyType.Equals( Const.MULTI_REGION ))
                {
                    SingleSelect(question, temps.GetTemplate(Const.MULTI_REGION));
                }
				
                if(question.MyType.Equals( Const.ESSAY_REGION ))
                {
                    Essay(question, temps.GetTemplate(Const.ESSAY_REGION));
                }
            }
            PaperBody(source, temps.GetTemplate(Const.PAPER_REGION));
        }
        #endregion
        #endregion
        /// <summary>
        /// Opens print preview and makes Word visible; any failure is rethrown as a new Exception
        /// prefixed "Print:".
        /// </summary>
        private void Print()
        {
            try
            {
                PrimaryPage.PrintPreview();
                PrimaryPage.Application.Visible = true;
                
            }
            catch( Exception ex )
            {
                throw new Exception("Print:" + ex.Message);
            }
        }

        /// <summary>
        /// Saves PrimaryPage under the given path with SaveAs defaults; failures are rethrown with
        /// a "Save File Error:" prefix.
        /// </summary>
        private void OutputFile( string OutputFilename )
        {
            object outputFilename = OutputFilename;
            object missing = System.Type.Missing;
            try
            {
                PrimaryPage.SaveAs(ref outputFilename, 
                    ref missing, ref missing, ref missing, ref missing, 
                    ref missing, ref missing, ref missing, ref missing, 
                    ref missing, ref missing);

            }
            catch( Exception ex )
            {
                throw new Exception("Save File Error:" + ex.Message);
            }
        }

        #region prepare
        //准备一个Document//

        private void Prepare(string templateFileName, QuestionnaireViewData quesViewData, string PaperState, ApplicationClass app)
        {            
            // Clears attributes such as read-only on the template before it is opened and copied.
            File.SetAttributes(templateFileName, FileAttributes.Normal);
            string NewTempFile;
            // The working copy is named after the survey OID when the summary has a non-empty
            // title, otherwise "action". Example: OID X gives %TEMP%\X.doc.
            if(quesViewData != null && quesViewData.Summary != null && quesViewData.Summary.Title != null && !quesViewData.Summary.Title.Equals(string.Empty))
            {
                NewTempFile = quesViewData.Summary.OID;
            }
            else
            {
                NewTempFile = "action";
            }

            string tmp_FileName = NewTempFile + ".doc";
            string temp = System.Environment.GetEnvironmentVariable("TEMP");
            object fname = temp + "\\" + tmp_FileName;
			
            // A Word window whose title contains this file name means that copy is open already,
            // so an error is thrown instead of overwriting it.
            if( !DetectProcess( tmp_FileName ) )
            {
                DataTranslator translator = new DataTranslator();
                DataSource source = translator.GetDataSource(quesViewData, PaperState);
                			
                object fileName = templateFileName;
                object missing = System.Type.Missing; 
                     
                TemplateReader reader = new TemplateReader();
                Document doc = null;
                
                try
                {
                    // The template stays open during rendering because the template attributes
                    // copy their ranges straight out of it.
                    doc = app.Documents.Open(ref fileName,
                        ref missing, ref missing, 
                        ref missing, ref missing, ref missing, ref missing, ref missing, 
                        ref missing, ref missing, ref missing, ref missing);
                    
                }
                catch( Exception )
                {
                    throw new Exception( Const.MultiLanguageConvert(Const.TEMP_OPEN_ERROR) );
                }
                TemplateCollection templates = reader.GenerateTemplateCollection( new ArrayList(), doc);
                
                
                // Rendering writes into this TEMP copy, overwriting any earlier copy of the same
                // name.
                File.Copy(fileName.ToString(), fname.ToString(), true);
                
                // Passed as Documents.Open's ReadOnly argument, so the copy opens editable.
                object isUnitoWord = false;
                
                Document priDoc = app.Documents.Open(ref fname,
                    ref missing, ref isUnitoWord, 
                    ref missing, ref missing, ref missing, ref missing, ref missing, 
                    ref missing, ref  missing, ref missing, ref missing);
                
                // Empties the copy so rendering starts from a blank body while keeping the
                // document itself.
                priDoc.Content.Delete(ref missing, ref missing);
                this.InitRender(priDoc);
                                
                Rend(templates,source);
                // The template is closed only after Rend, once no more ranges are copied from it.
                doc.Close(ref missing, ref missing, ref missing);
                // Marks the active document as changed.
                app.ActiveDocument.Saved = false;
            }
            else
            {
                throw new Exception( Const.MultiLanguageConvert(Const.TEMP_BEOPENED_ERROR) );
            }
        }

        /// <summary>
        /// Writes ViewDoc.cQuestDocBody to FileName, creating or truncating it, and opens the
        /// result as PrimaryPage without any rendering.
        /// </summary>
        private void Prepare( string FileName, QuestionnaireDocViewData ViewDoc, ApplicationClass app)
        {            
            FileStream outFile = File.Open( FileName , FileMode.Create, FileAccess.Write);

            byte[] b = ViewDoc.cQuestDocBody;

            outFile.Write(b, 0, b.Length);
            outFile.Close();

            object missing = System.Type.Missing;
            object fname = FileName;
            PrimaryPage = app.Documents.Open(ref fname,
                ref missing, ref missing, 
                ref missing, ref missing, ref missing, ref missing, ref missing, 
                ref missing, ref  missing, ref missing, ref missing);

        }
        #endregion
        /// <summary>
        /// Renders the questionnaire into a TEMP copy and leaves it open in a visible Word. Save
        /// and quit events are relayed only when PaperState equals PAPER_STATE_PRINT. On failure it
        /// closes the active document without saving, quits Word and rethrows.
        /// </summary>
        public void GenerateFile(string templateFileName, QuestionnaireViewData quesViewData, string PaperState)
        {
            try{
                // Throws if a visible Word is running, which stops the whole call.
                KillHiddenWord();
            }catch(Exception ex)
            {
                throw ex;
            }
            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch( Exception )
            {
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                this.Prepare(templateFileName, quesViewData, PaperState,app);		
                if(PaperState == Const.PAPER_STATE_PRINT)
                {
                    WordAppEventHelper appEvents = new WordAppEventHelper();
                    appEvents.SetupConnection(app);
                    appEvents.BeforeSave += new WordAppEventHelper.BeforeSaveHandler(AppEvents_BeforeSave);
                    appEvents.WordQuit += new WordAppEventHelper.WordQuitHandler(AppEvents_WordQuit);
                }
                app.Visible = true;
            }
            catch( Exception ex )
            {
                object oFalse = false;
                object oMissing = System.Type.Missing;	
                if (app.Documents.Count>0)
                {
                    app.ActiveDocument.Close(ref oFalse, ref oMissing, ref oMissing);
                }
                app.Quit(ref oFalse,ref oMissing,ref oMissing);
                throw ex;
            }
        }

        /// <summary>
        /// Opens a stored questionnaire document in visible Word. The survey is looked up by
        /// ViewDoc.cQuesCode only to name the TEMP file, using the same rule as Prepare. Save and
        /// quit events are always relayed. On failure Word is closed without saving and the error
        /// rethrown.
        /// </summary>
        public void GenerateFile( QuestionnaireDocViewData ViewDoc )
        {
            try
            {
                KillHiddenWord();
            }
            catch( Exception ex )
            {
                throw ex;
            }
            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch( Exception )
            {
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                SurveyQuestionaryQueryBF _BF = new SurveyQuestionaryQueryBF();
                LoginProductContext.SetContext(_BF);
                QuestionnaireViewData _ViewData = _BF.QuerySurveyByOid(ViewDoc.cQuesCode);
                string NewTempFile;
                if(_ViewData != null && _ViewData.Summary != null && _ViewData.Summary.Title != null && !_ViewData.Summary.Title.Equals(string.Empty))
                {
                    NewTempFile = _ViewData.Summary.OID;
                }
                else
                {
                    NewTempFile = "action";
                }
                string temp = System.Environment.GetEnvironmentVariable("TEMP");
                temp += "\\" + NewTempFile + ".doc";

                this.Prepare( temp , ViewDoc, app);

                WordAppEventHelper appEvents = new WordAppEventHelper();
                appEvents.SetupConnection(app);
                appEvents.BeforeSave += new WordAppEventHelper.BeforeSaveHandler(AppEvents_BeforeSave);
                appEvents.WordQuit += new WordAppEventHelper.WordQuitHandler(AppEvents_WordQuit);
					
                app.Visible = true;
            }
            catch( Exception ex )
            {
                object oFalse = false;
                object oMissing = System.Type.Missing;	
                if (app.Documents.Count>0)
                {
                    app.ActiveDocument.Close(ref oFalse, ref oMissing, ref oMissing);
                }
                app.Quit(ref oFalse,ref oMissing,ref oMissing);
                throw ex;
            }
        }

        /// <summary>
        /// Renders the questionnaire as GenerateFile does, then shows print preview in a visible
        /// Word.
        /// </summary>
        public void PrintFile(string templateFileName, QuestionnaireViewData quesViewData, string PaperState)
        {
            try{
                KillHiddenWord();
            }catch(Exception ex)
            {
                throw ex;
            }

            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch( Exception )
            {
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                this.Prepare(templateFileName, quesViewData, PaperState, app);		
                this.Print();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the stored document bytes to a GUID-named file in TEMP with no extension, then
        /// shows print preview.
        /// </summary>
        public void PrintFile( QuestionnaireDocViewData ViewDoc )
        {
            try
            {
                KillHiddenWord();
            }
            catch( Exception ex )
            {
                throw ex;
            }

            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch( Exception )
            {
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                string temp = System.Environment.GetEnvironmentVariable("TEMP");
                temp += "\\" + Guid.NewGuid().ToString();

                this.Prepare(temp , ViewDoc, app);
                this.Print();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renders the questionnaire, saves it to OutputFilename, and always closes Word in the
        /// finally block.
        /// </summary>
        public void OutputFile(string templateFileName, QuestionnaireViewData quesViewData, string PaperState, string OutputFilename)
        {
            try{
                KillHiddenWord();
            }catch(Exception ex)
            {
                throw ex;
            }
            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch(Exception ex )
            {
                Console.WriteLine( ex.Message );
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                this.Prepare(templateFileName, quesViewData, PaperState, app);
                OutputFile( OutputFilename );
            }
            catch( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // Despite its name the value is true, so Close and Quit are asked to save changes.
                object oFalse = true;
                object oMissing = System.Type.Missing;	
                if (app.Documents.Count>0)
                {
                    app.ActiveDocument.Close(ref oFalse, ref oMissing, ref oMissing);
                }
                app.Quit(ref oFalse,ref oMissing,ref oMissing);
            }
        }

        /// <summary>
        /// Writes the stored bytes to FileName, which is itself the output, then opens and closes
        /// it in Word. The finally block passes true as SaveChanges.
        /// </summary>
        public void OutputFile( string FileName, QuestionnaireDocViewData ViewDoc )
        {
            try{
                KillHiddenWord();
            }catch(Exception ex)
            {
                throw ex;
            }
            ApplicationClass app = null;
            try
            {
                app = new ApplicationClass();
            }
            catch(Exception )
            {
                throw new Exception( Const.MultiLanguageConvert(Const.WORD_NO_INSTALL_ERROR) );
            }
            try
            {
                this.Prepare( FileName, ViewDoc, app);
            }
            catch( Exception ex )
            {
                throw ex;
            }
            finally
            {
                object oFalse = true;
                object oMissing = System.Type.Missing;	
                if (app.Documents.Count>0)
                {
                    app.ActiveDocument.Close(ref oFalse, ref oMissing, ref oMissing);
                }
                app.Quit(ref oFalse,ref oMissing,ref oMissing);
            }
        }

        /// <summary>
        /// Returns true when any running winword process has a main window title containing
        /// fileName. Failure to read a process becomes a generic exception.
        /// </summary>
        public bool DetectProcess( string fileName )
        {
            Process[] allWords = Process.GetProcessesByName("winword");
            if( allWords.Length > 0 )
            {
                foreach( Process p in allWords )
                {
                    try
                    {
                        if( p.MainWindowTitle.IndexOf(fileName) >= 0)
                        {						
                            return true;
                        }
                    }
                    catch( Exception )
                    {
                        throw new Exception("There is Error in Getting Process");
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Kills each winword process without a main window (handle 0) and throws WORD_OPEN on the
        /// first one that has a window. Hidden processes before that one in the array are already
        /// killed when it throws.
        /// </summary>
        private void KillHiddenWord()
        {
            try
            {
                Process[] allWords = Process.GetProcessesByName("winword");
                if( allWords.Length > 0 )
                {
                    foreach( Process p in allWords )
                    {
                        if( p.MainWindowHandle.ToInt32() == 0 )
                        {						
                            p.Kill();
                        }
                        if( p.MainWindowHandle.ToInt32() != 0)
                        {
                            throw new Exception( Const.MultiLanguageConvert(Const.WORD_OPEN) );
                        }
                    }
                }
            }
            catch( Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Forces a save of PrimaryPage, copies it to tmpQuestionaryFile.doc in the same folder and
        /// raises SaveToDB with that path. QuestionOID is not set in these args.
        /// </summary>
        private void button_Click(CommandBarButton Ctrl, ref bool CancelDefault )
        {		
            try
            {
                object oSave = PrimaryPage.Path + "\\tmpQuestionaryFile.doc";
                string _oSave = PrimaryPage.Path + "\\" + PrimaryPage.Name;
                
                // Clearing Saved makes Save write the file even when Word sees no changes, so the
                // copy reflects the current content.
                PrimaryPage.Saved = false;
                PrimaryPage.Save();
                File.Copy( _oSave, oSave.ToString(), true );

                QuestionDispEventArgs e = new QuestionDispEventArgs();
                e.FileName = oSave.ToString();
                if( m_SaveToDB != null )
                    m_SaveToDB( this, e );
                
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        // Event handler for DocumentBeforeSave
        private void app_DocumentBeforeSave(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {		
            try
            {
                object oSave = PrimaryPage.Path + "\\tmpQuestionaryFile.doc";
                string _oSave = PrimaryPage.Path + "\\" + PrimaryPage.Name;
                
                PrimaryPage.Saved = false;
                PrimaryPage.Save();
                File.Copy( _oSave, oSave.ToString(), true );

                QuestionDispEventArgs e = new QuestionDispEventArgs();
                e.FileName = oSave.ToString();
                e.QuestionOID = QuestionOID;
                if( m_SaveToDB != null )
                    m_SaveToDB( this, e );
                
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }
        /// <summary>
        /// Connected to WordAppEventHelper.BeforeSave in GenerateFile. When the user saves in Word,
        /// PrimaryPage is saved, copied to tmpQuestionaryFile.doc and reported to SaveToDB with
        /// QuestionOID.
        /// </summary>
        private void AppEvents_BeforeSave(object sender, System.EventArgs e)
        {		
            try
            {
                object oSave = PrimaryPage.Path + "\\tmpQuestionaryFile.doc";
                string _oSave = PrimaryPage.Path + "\\" + PrimaryPage.Name;
                
                PrimaryPage.Saved = false;
                PrimaryPage.Save();
                File.Copy( _oSave, oSave.ToString(), true );

                QuestionDispEventArgs ex = new QuestionDispEventArgs();
                ex.FileName = oSave.ToString();
                ex.QuestionOID = this.QuestionOID;
                if( this.m_SaveToDB != null )
                    this.m_SaveToDB( this, ex );
                
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }
        /// <summary>
        /// Forwards Word's quit to WordExit subscribers with null event args.
        /// </summary>
        private void AppEvents_WordQuit(object sender, System.EventArgs e)
        {
            if( this.m_WordExit != null )
            {
                this.m_WordExit(this, null);
            }
        }
    }
}
