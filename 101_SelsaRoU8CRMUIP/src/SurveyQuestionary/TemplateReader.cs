/*
 * Reads four template regions from bookmarks in a Word document and turns each into a Template.
 * Each Template starts with an attribute covering the bookmark range, then one per field inside
 * it, keyed by the field's shown text minus its first and last character. Positions are offsets
 * from the bookmark start, which OriginLoc holds while a region is read.
 */
using System;
using System.Collections;
using Word;
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Summary description for TemplateReader.
	/// </summary>
	public class TemplateReader
	{
		private Location OriginLoc = new Location();
	
		public TemplateReader()
		{
		}

		public TemplateCollection GenerateTemplateCollection( ArrayList names, Word.Document source )
		{
			TemplateCollection rtn = new TemplateCollection();
			rtn.AddTemplate( Const.SINGLE_REGION, MakeTemplate(source, Const.SINGLE_REGION) );
			rtn.AddTemplate( Const.MULTI_REGION, MakeTemplate(source, Const.MULTI_REGION) );
			rtn.AddTemplate( Const.ESSAY_REGION, MakeTemplate(source, Const.ESSAY_REGION) );
			rtn.AddTemplate( Const.PAPER_REGION, MakeTemplate(source, Const.PAPER_REGION) );
			return rtn;
		}
		private Template MakeTemplate(  Word.Document source, string templateName )
		{
			Template rtn = new Template();

			object bkName = templateName;
			Bookmark bk = source.Bookmarks.Item(ref bkName);
			Range r = bk.Range;
			OriginLoc.Start = r.Start;

			Attribute wholeAttr = MakeWholeAttribute( r, Const.WHOLE_REGION );
			rtn.AddAttribute( wholeAttr );
			
			try
			{
				int rngCount = bk.Range.Fields.Count;
				for( int i=1; i<=rngCount; i++ )
				{
					Word.Field field = bk.Range.Fields.Item(i);
					// Example: a result text of {X} gives the key X.
					string text = field.Result.Text;
					//去除{}
					text = text.Substring(1, text.Length - 2);
					Attribute attr = MakeAttribute( field, text );
					rtn.AddAttribute( attr );
				}
			}
			catch( Exception )
			{
				// Any failure while reading fields becomes a plain "MakeTemplate" exception,
				// including a result text shorter than two characters.
				Exception e = new Exception("MakeTemplate");
				throw e;
			}
			

			return rtn;
		}

		private Attribute MakeAttribute( Word.Field field, string key )
		{
			Format format = new Format();
			format.FieldBody = field;

			Location loc = new Location();
			// Example: bookmark start 100 and field result 112..120 give offsets 12..20.
			loc.Start = field.Result.Start - OriginLoc.Start;
			loc.End   = field.Result.End   - OriginLoc.Start;
			Attribute attr = new Attribute();
			attr.Key = key;
			attr.MyFormat = format;
			attr.MyLocation = loc;

			return attr;
		}

		private Attribute MakeWholeAttribute( Word.Range r, string key )
		{
			Format format = new Format();
			format.RangeBody = r;
						
			Location loc = new Location();
			loc.Start = r.Start - OriginLoc.Start;
			loc.End   = r.End   - OriginLoc.Start;
			Attribute attr = new Attribute();
			attr.Key = key;
			attr.MyFormat = format;
			attr.MyLocation = loc;

			return attr;

		}
	}
}
