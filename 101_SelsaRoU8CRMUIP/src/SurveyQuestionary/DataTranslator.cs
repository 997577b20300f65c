/*
 * Flattens a QuestionnaireViewData into a DataSource for one paper state: template, print or
 * result preview. Summary fields become paper properties, and result state adds survey-object and
 * explanation lines. Each question becomes a QuestionData holding its region type, caption and
 * answer line, plus a SelectItemList of options for choice questions. The paper state decides
 * whether marks are shown, whether 20-underscore blanks are drawn, or whether recorded answers are
 * filled in.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// DataTranslator 的摘要说明。
	/// </summary>
	public class DataTranslator
	{
        const string ANSWER_TIP = "U8.CRM.UIP.SurveyActive.datatranslator.00015";


		/// <summary>
		/// PaperState must not be null, since each state test calls PaperState.Equals. Summary
		/// values are stored even when null, and DataSource reads them back as " ".
		/// </summary>
		public DataSource GetDataSource(QuestionnaireViewData quesViewData,string PaperState)
		{
			DataSource ds=new DataSource();
            

			QuestionnaireSummaryViewData summary = quesViewData.Summary;
            if (summary != null)
            {
                ds.AddPropery(Const.PAPER_TITLE, summary.Subject);
                ds.AddPropery(Const.PAPER_TABLEHEAD, summary.HeaderMemo);
                ds.AddPropery(Const.PAPER_TABLETAIL, summary.TailMemo);
                ds.AddPropery(Const.PAPER_INVESTPERSON, summary.Sueryer);
            }
            else
            {
                ds.AddPropery(Const.PAPER_TITLE, " ");
                ds.AddPropery(Const.PAPER_TABLEHEAD, " ");
                ds.AddPropery(Const.PAPER_TABLETAIL, " ");
                ds.AddPropery(Const.PAPER_INVESTPERSON, " ");
            }


			// Result state requires quesViewData to be a SurveyObjectViewData; otherwise this cast
			// throws InvalidCastException.
			if(PaperState.Equals(Const.PAPER_STATE_RESULT))
			{
				SurveyObjectViewData sobj=(SurveyObjectViewData)(quesViewData);

                string view=SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(Const.TEMP_SURVEYOBJECT_TIP, new object[] { sobj.TypeName + "  " + sobj.Name }, User.Instance().LanguageID);
				ds.AddPropery(Const.PAPER_SURVEYOBJECT,view);


				string createDate;
				if(sobj.CreateDate==null)
					createDate = "";
				else
					createDate = sobj.CreateDate ;
				
				string explain;
				if(sobj.Explain==null)
					explain  = "";
				else
					explain  = sobj.Explain ;
                view = SelsaRo.U8.CRM.Common.ResourceBroker.GetResource("U8.CRM.UIP.SurveyActive.const.00079", new object[] { explain + "  ", createDate }, User.Instance().LanguageID);
				ds.AddPropery( Const.PAPER_EXPLAIN,view) ;
			}


			QuestionCollectionViewData qs=quesViewData.Questions;
			if(qs!=null && qs.Count>0)
			{
				int size=qs.Count;
				for(int i=0;i<size;i++)
				{
					// Questions, and options below, are indexed by casting their collections to
					// ArrayList.
					QuestionViewData questionViewData=(QuestionViewData)(((ArrayList)qs)[i]);
					QuestionData qdata=new QuestionData();
					string type=TranslateType(questionViewData.Subject.Type);
					string caption=questionViewData.Subject.Name;
					if(PaperState.Equals(Const.PAPER_STATE_TEMP))
						caption=caption+"("+questionViewData.Subject.Mark+")";
					// Every answer line starts with the localized answer tip and a colon, in all
					// paper states.
					string answer=SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(ANSWER_TIP, new object[] { }, User.Instance().LanguageID)+":";
					if(type.Equals(Const.SINGLE_REGION) || type.Equals(Const.MULTI_REGION))
					{
						OptionCollectionViewData optionCollection=questionViewData.Options;

						SelectItemList slist=new SelectItemList();
						int optionSize=optionCollection.Count;
						for(int j=0;j<optionSize;j++)
						{
							Item item=new Item();
							OptionViewData optionViewData=
								(OptionViewData)(((ArrayList)optionCollection)[j]);
							item.Text=optionViewData.Answer;
							// A memo option gets the respondent's memo text in brackets in result
							// state, or a 20-underscore blank to write in otherwise.
							if(optionViewData.IsMemo==Const.TRUE)
							{
								if(PaperState.Equals(Const.PAPER_STATE_RESULT))
								{
									item.Text=item.Text+"["+optionViewData.IsMemoAnswer+"]";
								}
								else
								{
									for(int k=0;k<20;k++)
									{						
										item.Text=item.Text+"_";
									}
								}
							}

							if(PaperState.Equals(Const.PAPER_STATE_TEMP))
							{
								item.Text=item.Text+"("+optionViewData.Mark.ToString()+")";
							}
						
							slist.AddItem(item);
							// In result state each chosen option adds its 1-based position; with
							// options 1 and 3 tagged, the answer becomes "<tip>:1 3 ".
							if(PaperState.Equals(Const.PAPER_STATE_RESULT) 
								&& optionViewData.Tag==Const.TRUE)//answered this option;
							{
								answer=answer+(j+1).ToString()+" ";
							}							
						}
						qdata.ItemList=slist;
						if(PaperState.Equals(Const.PAPER_STATE_PRINT) || PaperState.Equals(Const.PAPER_STATE_TEMP))
						{
							for(int l=0;l<20;l++)
							{						
								answer+="_";
							}
                        }
					
					}
					else
					{
						// Essay questions, and any type that TranslateType maps to "", get a blank
						// in print and template states and the stored subject answer otherwise.
						if(PaperState.Equals(Const.PAPER_STATE_PRINT) || PaperState.Equals(Const.PAPER_STATE_TEMP))
						{
							for(int l=0;l<20;l++)
							{						
								answer+="_";
							}
						}
						else
						{
							answer+=questionViewData.Subject.Answer;

						}

					}
					qdata.MyType=type;
					qdata.AddValue(Const.CAPTION,caption);
					qdata.AddValue(Const.ANSWER,answer);
					ds.AddQuestion(qdata);
				}			
			}

			return ds;
		}
		
		private string TranslateType(int OuterType)
		{
			// Unknown type codes fall through to "", which matches none of the region names.
			switch(OuterType)
			{
				case Const.SINGLE_MARK:
					return Const.SINGLE_REGION;
				case Const.MULTI_MARK:
					return Const.MULTI_REGION;
				case Const.ESSAY_MARK:
					return Const.ESSAY_REGION;
				default:
					break;

			}
			return "";

		}

		/// <summary>
		/// Adds 65 to x, so 0 gives "A" and 2 gives "C".
		/// </summary>
		private string Num2Alph(int x)
		{
			char ch=(char)(x);
			ch=(char)(ch+65);
			return ch.ToString();
		}
	}
}
