/*
 * Renders one column of each bound DataGrid row as a Label. Bind reads the DataRowView column
 * named by BindColumnCaption, converts it with ToString, and shows it HTML-encoded or mapped
 * through the Conversion array.
 */
namespace SELSARO.SYDAFEN.Web.modules.component
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Data;

	public class DataColumnTemplate2 : Control, ITemplate 
	{
		private string bindColumnCaption;
		private string formater;
		private Conversion[] conversions = null;

		
		
		public DataColumnTemplate2(Conversion[] Conversions)
		{ 
			conversions = Conversions;
		}

		public string BindColumnCaption
		{	get {return bindColumnCaption;}
			set {bindColumnCaption=value;}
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
			DataGridItem container= (DataGridItem) l.NamingContainer;

			string value=ToString(((DataRowView) container.DataItem)[bindColumnCaption]);		

			if( null ==conversions )
			{ l.Text = HttpUtility.HtmlEncode(value); }
			else 
			{	
				// Because of the break, the first entry whose Value equals the text wins; with no
				// match, the Label stays empty.
				for(int i=0;i<conversions.Length;i++)
				{
					if( conversions[i].Value.Equals(value) )
					{	l.Text=conversions[i].DisplayValue;break;}
				}
			}
		}

		/// <summary>
		/// Byte arrays become Base64; any other value uses Formater as a composite format string
		/// when set, e.g. "{0:d}".
		/// </summary>
		private string ToString(object obj)
		{	
			if( obj.GetType().Equals(typeof(byte[])) )return Convert.ToBase64String((byte[])obj);			
			else 
			{	if(formater!=null) return string.Format(formater,obj);
				return obj.ToString();
			}
		}
	}
}
