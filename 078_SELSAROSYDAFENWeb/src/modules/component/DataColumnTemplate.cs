/*
 * Renders one column of each bound DataGrid row as a Label. InstantiateIn creates the Label and
 * hooks its DataBinding event. Bind reads the column named by BindColumnCaption from the row,
 * turns it into text with ToString, and then either HTML-encodes it or replaces it through the
 * conversion pairs. When ToolTipBindString is set, BindToolTip expands it with the same value.
 */
namespace SELSARO.SYDAFEN.Web.modules.component
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Data;
	using System.Globalization;

	public class DataColumnTemplate: Control, ITemplate 
	{
		private string bindColumnCaption;
		private string toolTipBindString;
		private string formater;
		/// <summary>
		/// Read as consecutive (value, display) pairs; when null, the encoded raw value is shown
		/// instead.
		/// </summary>
		private string[] conversion=null;

		public DataColumnTemplate() 
		{	
		}
		
		public DataColumnTemplate(string[] conversion)
		{	this.conversion=conversion; }

		public string BindColumnCaption
		{	get {return bindColumnCaption;}
			set {bindColumnCaption=value;}
		}
		
		public string ToolTipBindString
		{	get {return toolTipBindString;}
			set {toolTipBindString=value;}
		}

		public string Formater
		{	set {formater=value;} }
		
		public void InstantiateIn(Control container)
		{	
			Label l = new Label();
			l.ID = bindColumnCaption;
			l.DataBinding += new EventHandler(Bind);
			container.Controls.Add(l);	
		}
		
		private void Bind(Object sender, EventArgs e)
		{	
			Label l = (Label) sender;
			// The Label's naming container is the grid row, and its DataItem must be a
			// DataRowView, so the grid has to be bound to a DataTable or DataView.
			DataGridItem container= (DataGridItem) l.NamingContainer;

			string value=ToString(((DataRowView) container.DataItem)[bindColumnCaption]);		
			
			if( toolTipBindString != null)
			{	l.ToolTip =BindToolTip(toolTipBindString,container); }

			if( null ==conversion )
			{ l.Text = HttpUtility.HtmlEncode(value); }
			else 
			{	for(int i=0;i<conversion.Length;i+=2)
			    {
					if( conversion[i].Equals(value) )
					{	l.Text=conversion[i+1];}
				}
			}
		}

		/// <summary>
		/// 绑定字符
		/// </summary>
		private string BindToolTip(string toolTipBindString,DataGridItem container)
		{
			string strReturn="";			

			// Every non-empty segment between a pair of % signs becomes the bound column's value,
			// whatever name it holds. For example, "Name: %x% ok" splits into ["Name: ", "x", "
			// ok"], which gives "Name: " + value + " ok".
			string[] subString=toolTipBindString.Split(new char[]{'%'});

			if(subString.Length%2 ==0)
			{
				for(int i=0;i<subString.Length;i+=2)
				{
					if(subString[i]!="")
					{
						strReturn+=subString[i];
					}
					if(subString[i+1]!="")
					{
						strReturn+=ToString(((DataRowView) container.DataItem)[bindColumnCaption]);;
					}
				}
			}
			else
			{
				for(int i=0;i<subString.Length-1;i+=2)
				{
					if(subString[i]!="")
					{
						strReturn+=subString[i];
					}
					if(subString[i+1]!="")
					{
						strReturn+=ToString(((DataRowView) container.DataItem)[bindColumnCaption]);;
					}
				}
				// With an odd count, a literal follows the last % pair and is appended here.
				strReturn+=subString[subString.Length-1];
			}
			return strReturn;
		}

		/// <summary>
		/// Byte arrays become Base64. Doubles get currency format with the current culture's symbol
		/// stripped, so 1234.5 under en-US gives "1,234.50". Only other types use Formater.
		/// </summary>
		private string ToString(object obj)
		{	if( obj.GetType().Equals(typeof(byte[])) )return Convert.ToBase64String((byte[])obj);
			else if( obj.GetType().Equals(typeof(double)) )
				{	return string.Format("{0:C}",Convert.ToDouble(obj)).Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol,"");}
			else 
			{	if(formater!=null) return string.Format(formater,obj);
				return obj.ToString();
			}
		}
	}
}
