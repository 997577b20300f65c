/*
 * Fills an Excel survey report from templates and a data source. Rend first hands the paper
 * template to PaperBody, then walks the questions and sends each one to SingleSelect, MultiSelect
 * or Essay according to its type. Each render method reads its template's attributes in order: the
 * first one is a format block that is pasted at a row cursor, and the later ones place captions,
 * sums, tables and charts relative to that block. QuestionRow is the next free row on the primary
 * sheet and DetailRow the next free row on the sub sheet; both grow as rows are added, so renders
 * must run one after another, after InitRender.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Reflection;
using log4net;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	///template rendering class
	///</summary>
	public partial class Render
	{
		/// <summary>
		/// Row where the next question block is inserted; PaperBody sets it from the questions
		/// placeholder, and every row insertion on the primary sheet moves it down.
		/// </summary>
		private int QuestionRow;
		/// <summary>
		/// Next free row on the sub sheet; it advances by each detail block's height plus one
		/// spacer row, plus any extra data rows.
		/// </summary>
		private int DetailRow=1;
		/// <summary>
		/// Set by Rend; GenerateTableBody reads it to fetch the detail template when it builds
		/// hyperlinks.
		/// </summary>
		private TemplateCollection templateAssembly;
		private Excel.Worksheet SubPage;
		private Excel.Worksheet PrimaryPage;		
		/// <summary>
		/// When false, hyperlink columns get plain text and Essay drops its sub table section.
		/// </summary>
		private bool hasDetail;
		
		/// <summary>
		///初始化Sheet
		///</summary>
		public void InitRender(Excel.Worksheet primary,Excel.Worksheet sub,bool bDetail)
		{
			// Must run before Rend, since every render method writes to these sheets.
			PrimaryPage=primary;
			SubPage=sub;
			hasDetail=bDetail;
			PrimaryPage.Activate();
		}
		
		/// <summary>
		///渲染问卷基本信息
		///</summary>
		protected void PaperBody(DataSource src,Template template)
		{
			try
			{
				// The first attribute is the whole header block, pasted at A1, so the later
				// attribute locations here are used as absolute sheet cells.
				Attribute attribute = template.GetNextAttribute();
				Excel.Range cel = (Excel.Range)PrimaryPage.Cells[1,1];
				attribute.MyFormat.Body.Copy(cel);

				BodyAttribute tableBody=null;
				while ((attribute = template.GetNextAttribute())!=null)
				{
					// The questions placeholder's row and its neighbours (Y-1 to Y+1) are deleted
					// and QuestionRow becomes Y. For example, a placeholder at row 10 removes rows
					// 9–11, and the first question block is inserted at row 10.
					if (attribute.Key == Const.PAPER_QUESTIONS)
					{
						Excel.Range s=(Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y-1, 1];
						Excel.Range e=(Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+1, 1];
						Excel.Range r=PrimaryPage.get_Range(s,e).EntireRow;
						r.Delete(Type.Missing);
						QuestionRow = attribute.MyLocation.Y;
					}
					// The matching source property replaces the token inside the key, and the
					// whole key text is written, so a key can carry label text around the token.
					if (attribute.Key.IndexOf(Const.ACTION_NAME)>=0)
					{
						string text = attribute.Key.Replace(Const.ACTION_NAME,src.GetProperty(Const.ACTION_NAME));
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key.IndexOf(Const.ACTION_START)>=0)
					{
						string text = attribute.Key.Replace(Const.ACTION_START,src.GetProperty(Const.ACTION_START));
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key.IndexOf(Const.ACTION_END)>=0)
					{
						string text = attribute.Key.Replace(Const.ACTION_END,src.GetProperty(Const.ACTION_END));
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key.IndexOf(Const.PAPER_NAME)>=0)
					{
						string text = attribute.Key.Replace(Const.PAPER_NAME,src.GetProperty(Const.PAPER_NAME));
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key.IndexOf(Const.ACTOR_COUNT)>=0)
					{
						string text = attribute.Key.Replace(Const.ACTOR_COUNT,src.GetProperty(Const.ACTOR_COUNT));
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					// Only the last body attribute seen is kept; its table is rendered after all
					// header cells are filled.
					if (attribute.Key == Const.BODYATTR_KEY)
					{
						tableBody=(BodyAttribute)attribute;
					}
					if (attribute.Key.IndexOf(Const.COLUMSUM)>=0)
					{
						// The key loses its first and last characters and is split on '&'; element
						// 1 names the summed column. For example, "(a&Qty)" becomes "a&Qty",
						// giving Qty.
						string text=attribute.Key.Substring(1,attribute.Key.Length-2);
						string[] para = text.Split('&');
						string str=src.MainTable.Sum(para[1]);
						cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y, attribute.MyLocation.X];
						cel.set_Item(1,1,str);
					}
				}
				// Offset 0 because the header coordinates are absolute; a null main table renders
				// nothing.
				GenerateTableBody(tableBody,src.MainTable,0);
			}
			catch(Exception e)
			{
				throw new Exception("PaperBody:"+e.Message);
			}
		}

		/// <summary>
		///渲染表格
		///</summary>
		private Hashtable GenerateTableBody(BodyAttribute tableBody,Table table,int Y_Offset)
		{
			try
			{
				if (table==null)
				{
					return null;
				}
				Hashtable rtbl = new Hashtable();
				int RowCount = table.GetRowCount();
				Excel.Range rng=null;
				// For N rows, N-1 rows are inserted below the template row and the template row is
				// copied into them, so every data row has its formatting. For example, with Y=5,
				// offset 0 and N=4, rows 6–8 are inserted. QuestionRow grows by N-1 because
				// everything below has shifted.
				if(RowCount>1)
				{
				Excel.Range start=(Excel.Range)PrimaryPage.Cells[tableBody.MyLocation.Y+1+Y_Offset,1];
				Excel.Range end=(Excel.Range)PrimaryPage.Cells[tableBody.MyLocation.Y+RowCount-1+Y_Offset,1];
				rng=PrimaryPage.get_Range(start,end).EntireRow;
				rng.Insert(Type.Missing);

				Excel.Range tmplate=((Excel.Range)PrimaryPage.Cells[tableBody.MyLocation.Y+Y_Offset,1]).EntireRow;
				start=(Excel.Range)PrimaryPage.Cells[tableBody.MyLocation.Y+1+Y_Offset,1];
				end=(Excel.Range)PrimaryPage.Cells[tableBody.MyLocation.Y+RowCount-1+Y_Offset,1];
				rng=PrimaryPage.get_Range(start,end).EntireRow;

				tmplate.Copy(rng);
				QuestionRow += RowCount-1;	

				
				}
				
				tableBody.GotoStart();
				Attribute attr=new Attribute();
				while((attr=tableBody.GetNextAttribute())!=null)
				{
					if (attr.Key.IndexOf(Const.DATA_MARK1)>=0 || attr.Key.IndexOf(Const.DATA_MARK2)>=0)
					{
						// A data key splits at '$', and the part before it splits on '&'; element
						// 1 names the source column.
						string [] t1 =attr.Key.Split('$');
						string [] t2 = t1[0].Split('&');
						// The column range is shifted one up and one left of the attribute
						// location and spans RowCount rows. For example, location (Y=2, X=3) with
						// offset 10 and 4 rows covers column 2, rows 11–14.
						Excel.Range rng1 = (Excel.Range)PrimaryPage.Cells[attr.MyLocation.Y-1+Y_Offset,attr.MyLocation.X-1];
						Excel.Range rng2 = (Excel.Range)PrimaryPage.Cells[attr.MyLocation.Y+RowCount-2+Y_Offset,attr.MyLocation.X-1];
						rng = PrimaryPage.get_Range(rng1,rng2);
						for(int i=0;i<RowCount;i++)
						{
							string text=table.GetValue(t2[1],i);					
							// If the row's detail has at least one row, Detail renders it on the
							// sub sheet, and the cell becomes a link to the returned "Sheet!cell"
							// address that shows the original text.
							if (attr.Key.IndexOf(Const.HYPERLINK)>=0 && hasDetail)
							{
								DetailData d=table.GetDetail(text);
								if (d!=null && d.MainTable!=null && d.MainTable.GetRowCount()>0)
								{
									string link=Detail(d,templateAssembly.GetTemplate(Const.DETAIL_REGION));
									Excel.Range cel=(Excel.Range)rng.Cells[1+i,1];
									string strhelp=Const.MultiConvert(Const.DETAILS);
									cel.Hyperlinks.Add(cel,"",link,strhelp,text);
								}
								else
									rng.set_Item(1+i,1,text);
							}
							else
								rng.set_Item(1+i,1,text);
						}
						// The filled range is returned under "Name" or "Value" for DrawChart.
						// Hashtable.Add throws on a duplicate key, so a body can register each one
						// only once, and that includes a percent column carrying the value mark.
						if (attr.Key.IndexOf(Const.CHART_NAME)>=0)
						{
							rtbl.Add("Name",rng);
						}
						if (attr.Key.IndexOf(Const.CHART_VALUE)>=0)
						{
							rtbl.Add("Value",rng);
						}
					}
					if (attr.Key.IndexOf(@Const.PERCENT)>=0)
					{
						// A percent key also loses its outer characters; if it carries the chart
						// value mark, its range is registered as "Value" and "$" plus the mark is
						// removed before the '&' split.
						string Ovalue=attr.Key.Substring(1,attr.Key.Length-2);
						if (Ovalue.IndexOf(Const.CHART_VALUE)>=0)
						{
							Excel.Range rng1 = (Excel.Range)PrimaryPage.Cells[attr.MyLocation.Y-1+Y_Offset,attr.MyLocation.X-1];
							Excel.Range rng2 = (Excel.Range)PrimaryPage.Cells[attr.MyLocation.Y-2+RowCount+Y_Offset,attr.MyLocation.X-1];
							rng = PrimaryPage.get_Range(rng1,rng2);
							rtbl.Add("Value",rng);
							string spe="$"+Const.CHART_VALUE;
							int start=Ovalue.IndexOf(spe);
							Ovalue=Ovalue.Remove(start,spe.Length);
						}
						string [] arr=Ovalue.Split('&');
						
						// Each percent cell receives the attribute's format block first and then
						// the row's value from table.Percent.
						for (int i=0;i<RowCount;i++)
						{
							rng = (Excel.Range)PrimaryPage.Cells[attr.MyLocation.Y+i-1+Y_Offset,attr.MyLocation.X-1];
							attr.MyFormat.Body.Copy(rng);
							string text=table.Percent(i,arr[1]);
							rng.set_Item(1,1,text);
						}
						
					}
				}
				return rtbl;
			}
			catch(Exception e)
			{
				throw new Exception("GenerateTableBody:"+e.Message);
			}
		}


		/// <summary>
		///渲染明细
		///</summary>
		protected string Detail(DetailData Detail,Template template)
		{
			try
			{
				// Read before InitDetailRange moves DetailRow, so template coordinates map onto
				// rows starting at the current block's top.
				int YOffset=DetailRow-1;
				Attribute attribute = template.GetNextAttribute();
				InitDetailRange(attribute);
			
				BodyAttribute tableBody=null;
				Location refrenceLoc=new Location();
				while ((attribute = template.GetNextAttribute())!=null)
				{
					// The tip cell's sheet position becomes the hyperlink target; with no tip
					// attribute, refrenceLoc keeps its default.
					if (attribute.Key.Equals(Const.DETAIL_TIP))
					{
						string text=Detail.GetValue(Const.DETAIL_TIP);
						refrenceLoc.X=attribute.MyLocation.X;
						refrenceLoc.Y=attribute.MyLocation.Y+YOffset;
						Excel.Range cel = (Excel.Range)SubPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key == Const.BODYATTR_KEY)
					{
						tableBody=(BodyAttribute)attribute;
					}
				}
				MakeDetailBody(tableBody,Detail.MainTable,YOffset);
				// Sheet name, '!' and the cell address, which is the form GenerateTableBody passes
				// to Hyperlinks.Add.
				return (SubPage.Name+"!"+refrenceLoc.ToDeviceValue());
			}
			catch(Exception e)
			{
				throw new Exception("Detail:"+e.Message);
			}
		}


		/// <summary>
		///渲染表格
		///</summary>
		private void MakeDetailBody(BodyAttribute tableBody,Table table,int Y_Offset)
		{
			try
			{
				Hashtable rtbl = new Hashtable();
				int RowCount = table.GetRowCount();
				Excel.Range rng=null;
				// No rows are inserted here; the template row is copied over the N-1 rows below
				// it, and DetailRow moves past them.
				if(RowCount>1)
				{
				Excel.Range start;
				Excel.Range end;
				Excel.Range tmplate=((Excel.Range)SubPage.Cells[tableBody.MyLocation.Y+Y_Offset,1]).EntireRow;
				
				start=(Excel.Range)SubPage.Cells[tableBody.MyLocation.Y+1+Y_Offset,1];
				end=(Excel.Range)SubPage.Cells[tableBody.MyLocation.Y+RowCount-1+Y_Offset,1];
				rng=SubPage.get_Range(start,end).EntireRow;
				tmplate.Copy(rng);
				DetailRow += RowCount-1;	
				}
				
				tableBody.GotoStart();
				int count = tableBody.GetAttributeCount();
				string [] content = new string[count];
				int [] index=new int[count];
				Attribute attr=new Attribute();
				int Ct=0,N_Column=0;
				// This pass records each data column's source name and its start column inside the
				// body, stepping by the width of its format block. For example, widths 2, 1 and 3
				// give starts 0, 2 and 3 and N_Column 6. Only DATA_MARK1 keys count.
				while((attr=tableBody.GetNextAttribute())!=null)
				{
					if (attr.Key.IndexOf(Const.DATA_MARK1)>=0)
					{
						string [] t1 =attr.Key.Split('$');
						string [] t2 = t1[0].Split('&');
						content[Ct] = t2[1];
						index[Ct] = N_Column;
						N_Column += attr.MyFormat.Body.Columns.Count;
						Ct++;
					}
				}
				// The columns that no data column starts in stay null; the whole grid is then
				// written with one set_Value call.
				string [,] textTable = new string[RowCount,N_Column];
				for (int i=0;i<RowCount;i++)
				{
					for (int j=0;j<Ct;j++)
					{
						textTable[i,index[j]] = table.GetValue(content[j],i);
					}
				}
				// The block starts at the body location itself, with no one-cell shift, and spans
				// RowCount by N_Column cells.
				Excel.Range rng1 = (Excel.Range)SubPage.Cells[tableBody.MyLocation.Y+Y_Offset,tableBody.MyLocation.X];
				Excel.Range rng2 = (Excel.Range)SubPage.Cells[tableBody.MyLocation.Y+RowCount-1+Y_Offset,tableBody.MyLocation.X+N_Column-1];
				rng = SubPage.get_Range(rng1,rng2);
				rng.set_Value(Type.Missing,textTable);
			}
			catch(Exception e)
			{
				throw new Exception("MakeDetailBody:"+e.Message);
			}
		}

		/// <summary>
		///插入题行
		///</summary>
		private void InitQuestionRange(Attribute attribute)
		{
			try
			{
				// The inclusive range inserts tcount+1 rows, the block fills the top tcount, and
				// one blank spacer row remains. For example, a 5-row block at row 20 inserts rows
				// 20–25 and leaves QuestionRow at 26.
				int tcount=attribute.MyFormat.Body.Rows.Count;	

				Excel.Range start=(Excel.Range)PrimaryPage.Cells[QuestionRow,1];
				Excel.Range end=(Excel.Range)PrimaryPage.Cells[QuestionRow+tcount,1];
				Excel.Range rng=PrimaryPage.get_Range(start,end).EntireRow;
				rng.Insert(Type.Missing);

				start=(Excel.Range)PrimaryPage.Cells[QuestionRow,1];
				attribute.MyFormat.Body.Copy(start);
				QuestionRow +=tcount+1;	
			}
			catch(Exception e)
			{
				throw new Exception("InitQuestionRange:"+e.Message);
			}
		}

		/// <summary>
		///插入详细行
		///</summary>
		private void InitDetailRange(Attribute attribute)
		{
			try
			{
				// Pastes without inserting rows, because the sub sheet is filled top-down below
				// DetailRow.
				int tcount=attribute.MyFormat.Body.Rows.Count;	
				Excel.Range start=(Excel.Range)SubPage.Cells[DetailRow,1];
				attribute.MyFormat.Body.Copy(start);
				DetailRow +=tcount+1;	
			}
			catch(Exception e)
			{
				throw new Exception("InitDetailRange:"+e.Message);
			}
		}

		/// <summary>
		///渲染文本题
		///</summary>
		protected void Essay(ReportData d,Template t)
		{
			try
			{
				Attribute attribute = t.GetNextAttribute();
				// Taken before InitQuestionRange moves the cursor, so template row 1 lands at the
				// old QuestionRow.
				int YOffset=QuestionRow-1;
				InitQuestionRange(attribute);
				EssayData data=(EssayData)d;			
				// The first body attribute is the main table and the second the sub table.
				BodyAttribute[] tableBody = new BodyAttribute[2];
				int i=0;
				while ((attribute = t.GetNextAttribute())!=null)
				{
					if (attribute.Key == Const.CAPTION)
					{
						string text=data.GetValue(Const.CAPTION);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key == Const.BODYATTR_KEY)
					{
						tableBody[i++]=(BodyAttribute)attribute;
					}

					if (attribute.Key.IndexOf(Const.COLUMSUM)>=0)
					{
						string text=attribute.Key.Substring(1,attribute.Key.Length-2);
						string[] para = text.Split('&');
						string str=data.MainTable.Sum(para[1]);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,str);
					}
				}
				// The second body is handled before the first because rows inserted below the
				// first body do not move it. Without details, the second body's rows Y-1 to Y+1
				// are deleted instead.
				if (hasDetail)
					GenerateTableBody(tableBody[1],data.SubTable,YOffset);
				else
				{
					Excel.Range start=(Excel.Range)PrimaryPage.Cells[tableBody[1].MyLocation.Y-1+YOffset,1];
					Excel.Range end=(Excel.Range)PrimaryPage.Cells[tableBody[1].MyLocation.Y+1+YOffset,1];
					Excel.Range rng=PrimaryPage.get_Range(start,end).EntireRow;
					rng.Delete(Type.Missing);
					QuestionRow -= 4;
				}
				GenerateTableBody(tableBody[0],data.MainTable,YOffset);
			}
			catch(Exception e)
			{
				throw new Exception("Essay:"+e.Message);
			}
		}

		/// <summary>
		///渲染多选题
		///</summary>
		protected void MultiSelect(ReportData data,Template template)
		{
			try
			{
				Attribute attribute = template.GetNextAttribute();
				int YOffset=QuestionRow-1;
				InitQuestionRange(attribute);

				MultiData multi=(MultiData)data;
			
				BodyAttribute[] tableBody = new BodyAttribute[2];
				int i=0;
				double top=0,left=0,width=0,height=0;
				while ((attribute = template.GetNextAttribute())!=null)
				{
					if (attribute.Key == Const.CAPTION)
					{
						string text=multi.GetValue(Const.CAPTION);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key == Const.BODYATTR_KEY)
					{
						tableBody[i++]=(BodyAttribute)attribute;
					}
					if (attribute.Key.IndexOf(Const.COLUMSUM)>=0)
					{
						string text=attribute.Key.Substring(1,attribute.Key.Length-2);
						string[] para = text.Split('&');
						string str=multi.MainTable.Sum(para[1]);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,str);
					}

					if (attribute.Key == Const.CHART)
					{
						// The chart anchor is pushed down by the rows both tables will gain (N-1
						// each). For example, 3 main rows and 4 sub rows add 5.
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset+multi.MainTable.GetRowCount()+multi.SubTable.GetRowCount()-2, attribute.MyLocation.X];
						top=(double)cel.Top;
						left=(double)cel.Left;
						width=(double)attribute.MyFormat.Body.Width;
						height=(double)attribute.MyFormat.Body.Height;
					}
				}

				// The sub table is rendered first for the same reason as in Essay, and its columns
				// supply the chart ranges.
				Hashtable cols=GenerateTableBody(tableBody[1],multi.SubTable,YOffset);
				GenerateTableBody(tableBody[0],multi.MainTable,YOffset);
				Excel.Range rng1 = (Excel.Range)cols["Name"];
				Excel.Range rng2 = (Excel.Range)cols["Value"];
				DrawChart(left,top,width,height,rng1,rng2);
			}
			catch(Exception e)
			{
				throw new Exception("MultiSelect:"+e.Message);
			}
		}


		/// <summary>
		///渲染单选题
		///</summary>
		protected void SingleSelect(ReportData data,Template template)
		{
			try
			{
				Attribute attribute = template.GetNextAttribute();
				int YOffset=QuestionRow-1;
				InitQuestionRange(attribute);

				SingleData single=(SingleData)data;
			
				BodyAttribute tableBody = null;
				double top=0,left=0,width=0,height=0;
				while ((attribute = template.GetNextAttribute())!=null)
				{
					if (attribute.Key == Const.CAPTION)
					{
						string text=single.GetValue(Const.CAPTION);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,text);
					}
					if (attribute.Key == Const.BODYATTR_KEY)
					{
						tableBody= (BodyAttribute)attribute;
					}
					if (attribute.Key.IndexOf(Const.COLUMSUM)>=0)
					{
						string text=attribute.Key.Substring(1,attribute.Key.Length-2);
						string[] para = text.Split('&');
						string str=single.MainTable.Sum(para[1]);
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset, attribute.MyLocation.X];
						cel.set_Item(1,1,str);
					}
					if (attribute.Key == Const.CHART)
					{
						// One table gains N-1 rows, so the chart anchor moves down by that much.
						Excel.Range cel = (Excel.Range)PrimaryPage.Cells[attribute.MyLocation.Y+YOffset+single.MainTable.GetRowCount()-1, attribute.MyLocation.X];
						top=(double)cel.Top;
						left=(double)cel.Left;
						width=(double)attribute.MyFormat.Body.Width;
						height=(double)attribute.MyFormat.Body.Height;
					}
				}
				Hashtable cols=GenerateTableBody(tableBody,single.MainTable,YOffset);
				Excel.Range rng1 = (Excel.Range)cols["Name"];
				Excel.Range rng2 = (Excel.Range)cols["Value"];
				DrawChart(left,top,width,height,rng1,rng2);
			}
			catch(Exception e)
			{
				throw new Exception("SingleSelect:"+e.Message);
			}
		}

		/// <summary>
		///绘图
		///</summary>
		private void DrawChart(double left,double top,double width,double height,Excel.Range nameRange,Excel.Range valueRange)
		{
			try
			{
				// An embedded chart is placed at the given point position and size, filled as a
				// pie from valueRange with the converted text as its title, and then its first
				// series takes nameRange as category labels.
				Excel.ChartObjects cobjs=(Excel.ChartObjects)PrimaryPage.ChartObjects(Missing.Value);

				Excel.ChartObject cobj=cobjs.Add(left,top,width,height);
				Excel.Chart lmpChart = cobj.Chart;
				Object o=Missing.Value;
				string longStr=Const.MultiConvert(Const.SURVEYACTIVE);

				lmpChart.ChartWizard(valueRange,
					Excel.XlChartType.xlPie, 
					o,
					o,
					o,
					o,
					o,
					longStr ,
					o, 
					o, 
					o);
				Excel.SeriesCollection ser=(Excel.SeriesCollection)lmpChart.SeriesCollection(o);
				Excel.Series one=ser.Item(1);
				one.XValues=nameRange;
			}
			catch(Exception e)
			{
				throw new Exception("DrawChart:"+e.Message);
			}
		}
		/// <summary>
		///渲染整体Sheet
		///</summary>
		public void Rend(TemplateCollection temps,DataSource source)
		{
			try
			{
				// Stored first because hyperlink rendering inside GenerateTableBody reads it.
				templateAssembly=temps;
				PaperBody(source,temps.GetTemplate(Const.PAPER_REGION));
				for(int i=0;i<1;i++)
				{
					// The question cursor is rewound and each question is sent to its type's
					// method; other types are skipped.
					source.GotoStart();
					ReportData reportdata;
					while ((reportdata=source.GetNextQuestion()) != null)
					{
					string mytype=reportdata.MyType;
						if (mytype.Equals(Const.SINGLE_REGION))
						{
							SingleSelect(reportdata,temps.GetTemplate(Const.SINGLE_REGION));
						}
						if (mytype.Equals(Const.MULTI_REGION))
						{
							MultiSelect(reportdata,temps.GetTemplate(Const.MULTI_REGION));
						}
						if (mytype.Equals(Const.ESSAY_REGION))
						{
							Essay(reportdata,temps.GetTemplate(Const.ESSAY_REGION));
						}
					}
				}
			}
			catch(Exception e)
			{
				throw new Exception("Rend:"+e.Message);
			}
		}

		/// <summary>
		///取得系统路径
		///</summary>
		public string GetSysPath()
		{
			// Returns the default value of a local-machine registry key with "\crm\" appended.
			RegistryKey key=Registry.LocalMachine.OpenSubKey("SoftWare\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath");
			string path = key.GetValue("").ToString();
			return (path+"\\crm\\");
		}

		/// <summary>
		///关闭程序
		///</summary>
		private static void app_WorkbookBeforeClose(Excel.Workbook Wb, ref bool Cancel)
		{
			// When the closing workbook has that name, each EXCEL process whose window title has
			// "SurveyRptDisplay" after its first character is killed, and any failure aborts with
			// a generic exception.
			System.Diagnostics.Process[] pro =System.Diagnostics.Process.GetProcesses(); 
			if (Wb.Name.Equals("SurveyRptDisplay.xls"))
			{
				foreach (System.Diagnostics.Process item in pro)
				{
					try
					{
					if (item.ProcessName.ToUpper().Equals("EXCEL") && item.MainWindowTitle.IndexOf("SurveyRptDisplay")>0)
					{
						item.Kill();
					}
					}
					catch(Exception )
					{
						throw new Exception("There is Error in Getting Process");
					}
				}
			}
		}

		
	}
}
