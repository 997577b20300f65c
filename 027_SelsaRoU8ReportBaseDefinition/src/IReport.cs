/*
 * Declares the top-level report or window definition. It covers identity (Name, Guid, Type), data
 * binding, appearance, geometry and paper, script, row filter, language and a decimal ts. It adds
 * four change events and two methods.
 */
using System;
using System.Drawing;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IReport 的摘要说明。
	/// </summary>
	public interface IReport
	{
		string Name
		{
			set;
			get;
		}
		DataSource DataSource
		{
			set;
			get;
		}

		string Text
		{
			set;
			get;
		}
		Font Font
		{
			set;
			get;
		}
    
		Color BackColor
		{
			get;
			set;
		}
		Point Location
		{
			set;
			get;
		}
		Size Size
		{
			set;
			get;
		}
		Color ForeColor
		{
			set;
			get;
		}
    
		string Tag
		{
			set;
			get;
		}
		string Script
		{
			set;
			get;
		}
		System.Guid Guid
		{
			set;
			get;
		}
		
		WindowType Type
		{
			get;
			set;
		}

		System.Drawing.Printing.PaperKind PaperKind
		{
			get;
			set;
		}
			
		//报表特有属性 
		ShowStyle ShowStyle
		{
			get;
			set;
		}
		string RowFilter
		{
			get;
			set;
		}
			
		LanguageEnum Language
		{
			get;
			set;
		}
			
		decimal ts
		{
			set;
			get;
		}
		event EventHandler TextChanged;
		event EventHandler NameChanged;
		event EventHandler Resized;
		event EventHandler TypeChanged;
		/// <summary>
		/// Takes another IReport as the source of values to copy in; the Voucher implementation
		/// copies most shared properties but not Type, Language or ts.
		/// </summary>
		void TransformFrom(IReport iReport);
		void setPaperKind(System.Drawing.Printing.PaperKind pk);

    }
}
