/*
 * Renders a text HyperLink in each DataGrid row whose text, tooltip and address all come from the
 * row during data binding. Two variants share one flow. InstantiateIn creates the link, names it
 * after BindColumnCaption and subscribes Bind. Bind formats the bound value through ToString,
 * swaps it for a display value when a conversion table is given, then builds the query string and
 * optional window.open wrapper as the image link template does. The first variant also expands a
 * %-marked tooltip template; the second uses Conversion structs and stops at the first match.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace  SELSARO.SYDAFEN.Web.modules.component
{
	public class HyperLinkDataColumnTemplate : Control, ITemplate
	{
		private string NavigateUrl;//链接的目标地址，如：Webform7.aspx
		private string[] conversion=null;//成对存放，第一个元素为要转换的源，第二个元素为目标显示值。
		private string formater=null;//绑定值的格式化字符串
		
		private string bindColumnCaption=null;//绑定列的标题
		private string identityColumnCaption=null;//参数字段的标题
		private string[] identityColumnCaptions=null;//以“?f=1&b=2”格式设置url的参数
		private string appendArgument=null;
		private string toolTipBindString=null;
		private string target=null;
		private string features=null;
		public HyperLinkDataColumnTemplate(string NavigateUrl)
		{
			this.NavigateUrl=NavigateUrl;
		}

		public HyperLinkDataColumnTemplate(string NavigateUrl,string[] conversion)
		{
			this.NavigateUrl=NavigateUrl;
			this.conversion=conversion;
		}
		/// <summary>
		/// Write-only composite format applied to non-binary bound values, for example "{0:N2}"
		/// renders 3.14159 as 3.14.
		/// </summary>
		public string Formater
		{
			set
			{
				formater=value;
			}
		}
		public string BindColumnCaption
		{
			get
			{
				return bindColumnCaption;
			}
			set
			{
				bindColumnCaption=value;
			}
		}
		public string IdentityColumnCaption
		{
			get
			{
				return identityColumnCaption;
			}
			set
			{
				identityColumnCaption=value;
			}
		}
		public string[] IdentityColumnCaptions
		{
			get
			{
				return identityColumnCaptions;
			}
			set
			{
				identityColumnCaptions=value;
			}
		}
		public string AppendArgument
		{
			get
			{
				return appendArgument;
			}
			set
			{
				appendArgument=value;
			}
		}
		public string ToolTipBindString
		{
			get
			{
				return toolTipBindString;
			}
			set
			{
				toolTipBindString=value;
			}
		}
		public string Target
		{
			get
			{
				return target;
			}
			set
			{
				target=value;
			}
		}
	
		public string Features
		{
			get
			{
				return features;
			}
			set
			{
				features=value;
			}
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			HyperLink hl=new HyperLink();
			// Every row's link can share this ID because each DataGridItem is its own naming
			// container.
			hl.ID=bindColumnCaption;
			hl.Target=target;
			hl.DataBinding += new EventHandler(Bind);
			container.Controls.Add(hl);
	   }

	   private void Bind(object sender, EventArgs e) 
	   {
		   HyperLink hl=(HyperLink)sender;
		   DataGridItem container=(DataGridItem)hl.NamingContainer;
		   string url=NavigateUrl;

		   string text=ToString(((DataRowView)container.DataItem)[bindColumnCaption]);
		   
		   if(null != toolTipBindString)
		   {
			   hl.ToolTip=BindToolTip(toolTipBindString, container);
		   }

		   if(null==conversion)
		   {
			   // Plain bound text is HTML-encoded, while converted display text below is used as
			   // given.
			   hl.Text=System.Web.HttpUtility.HtmlEncode(text);
		   }
		   else
		   {
			   // The table is read in steps of two, so it must have even length. With no break the
			   // last matching pair wins, and a value with no match leaves the link without text.
			   for(int i=0;i<conversion.Length;i+=2)
			   {
				   if(conversion[i].Equals(text))
				   {
					   hl.Text=conversion[i+1];
				   }
			   }

		   }
		   

			/*********************负责URL参数的运算********************************/
           if(null!=identityColumnCaption)
		   {
			   string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaption].ToString());
			   url=url+"?"+identityColumnCaption+"="+identity;
			   if(null!=appendArgument)
			   {
				   url=url+"&"+appendArgument;
			   }
		   }
		   else if(null!=identityColumnCaptions)
		   {
			   string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[0]].ToString());
			   url=url+"?"+identityColumnCaptions[0]+"="+identity;
			   for(int i=1;i<identityColumnCaptions.Length;i++)
			   {
				   identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[i]].ToString());
				   url=url+"&"+identityColumnCaptions[i]+"="+identity;
			   }
			   if(null!=appendArgument)
			   {
				   url=url+"&"+appendArgument;
			   }
		   }

			/********************计算结束********************************************/
		   if(Features!=null)
		   {
			   // Unlike the image link template, Target is not changed here, so the target set in
			   // InstantiateIn stays on the link.
			   url="javascript:window.open('"+url+"','_blank','"+features+"');";
		   }
      
		   hl.NavigateUrl=url;

	   }
	   
	   /// <summary>
	   /// Splits the template on % and alternates literal text with markers; any non-empty marker
	   /// is replaced by the bound column value, never by a column of that name. With an odd piece
	   /// count, "Name: %x% end" splits into "Name: ", "x", " end" and yields "Name: &lt;value&gt;
	   /// end", while "%%" inserts nothing. With an even count, such as "a%b", the text after the
	   /// unpaired % counts as a marker, giving "a&lt;value&gt;".
	   /// </summary>
	   private string BindToolTip(string toolTipBindString, DataGridItem container)
	   {
		   string tooltip="";
		   string[] splitedString=toolTipBindString.Split('%');
		   if(splitedString.Length%2==1)
		   {
			   for(int i=0;i<splitedString.Length-1;i+=2)
			   {
				   if(splitedString[i]!="")
				   {
					   tooltip+=splitedString[i];
				   }
				   if(splitedString[i+1]!="")
				   {
					   tooltip+=ToString(((DataRowView)container.DataItem)[bindColumnCaption]);
				   }
			   }					
			   // The odd-count loop stops before the last piece, which is always literal trailing
			   // text appended here.
			   tooltip+=splitedString[splitedString.Length-1];
		   }
		   else
		   {
			   for(int i=0;i<splitedString.Length;i+=2)
			   {
				   if(splitedString[i]!="")
				   {
					   tooltip+=splitedString[i];
				   }
				   if(splitedString[i+1]!="")
				   {
					   tooltip+=ToString(((DataRowView)container.DataItem)[bindColumnCaption]);
				   }
			   }					
		   }
		   return tooltip;
	   }
	   /// <summary>
	   /// byte[] values become Base64, so bytes 1, 2, 3 give "AQID". Other values go through
	   /// Formater when it is set, and otherwise through their own ToString.
	   /// </summary>
	   private string ToString(object obj)
	   {
		   if(obj.GetType().Equals(typeof(System.Byte[])))
			   return System.Convert.ToBase64String((byte[])obj);
		   else
		   {
			   if(formater!=null)
				   return string.Format(formater,obj);
			   else return obj.ToString();
		   }
	   }
	}

	
	/// <summary>
	/// Same link column as HyperLinkDataColumnTemplate, but it takes a Conversion array for display
	/// values and has no tooltip template.
	/// </summary>
	public class HyperLinkDataColumnTemplate2 : Control, ITemplate
	{
		private string NavigateUrl;//链接的目标地址，如：Webform7.aspx
		private Conversion[] conversions=null;
		
		private string formater=null;//绑定值的格式化字符串
		
		private string bindColumnCaption=null;//绑定列的标题
		private string identityColumnCaption=null;//参数字段的标题
		private string[] identityColumnCaptions=null;//以“?f=1&b=2”格式设置url的参数
		private string appendArgument=null;
		private string target=null;
		private string features=null;

		public HyperLinkDataColumnTemplate2(string NavigateUrl)
		{
			this.NavigateUrl=NavigateUrl;
		}

		public HyperLinkDataColumnTemplate2(string NavigateUrl,Conversion[] conversion)
		{
			this.NavigateUrl=NavigateUrl;
			conversions=conversion;
		}
		
		public string Formater
		{
			set
			{
				formater=value;
			}
		}
		public string BindColumnCaption
		{
			get
			{
				return bindColumnCaption;
			}
			set
			{
				bindColumnCaption=value;
			}
		}
		public string IdentityColumnCaption
		{
			get
			{
				return identityColumnCaption;
			}
			set
			{
				identityColumnCaption=value;
			}
		}
		public string[] IdentityColumnCaptions
		{
			get
			{
				return identityColumnCaptions;
			}
			set
			{
				identityColumnCaptions=value;
			}
		}
		public string AppendArgument
		{
			get
			{
				return appendArgument;
			}
			set
			{
				appendArgument=value;
			}
		}

		public string Target
		{
			get
			{
				return target;
			}
			set
			{
				target=value;
			}
		}

		public string Features
		{
			get
			{
				return features;
			}
			set
			{
				features=value;
			}
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			HyperLink hl=new HyperLink();
			hl.ID=bindColumnCaption;
			hl.Target=target;
			hl.DataBinding += new EventHandler(Bind);
			container.Controls.Add(hl);
		}

		private void Bind(object sender, EventArgs e) 
		{
			HyperLink hl=(HyperLink)sender;
			DataGridItem container=(DataGridItem)hl.NamingContainer;
			string url=NavigateUrl;

			string text=ToString(((DataRowView)container.DataItem)[bindColumnCaption]);
   
			if(null==conversions)
			{
				hl.Text=System.Web.HttpUtility.HtmlEncode(text);
			}
			else
			{
				// Conversion values are compared with the already formatted text, and the loop
				// stops at the first match. With no match the link keeps empty text, and
				// DisplayValue is used without HTML encoding.
				for(int i=0;i<conversions.Length;i++)
				{
					if(conversions[i].Value.Equals(text))
					{
						hl.Text=conversions[i].DisplayValue;
						break;
					}
				}
			}
			

			/*********************URL 参数的运算********************************/
			if(null!=identityColumnCaption)
			{
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaption].ToString());
				url=url+"?"+identityColumnCaption+"="+identity;
				if(null!=appendArgument)
				{
					url=url+"&"+appendArgument;
				}
			}
			else if(null!=identityColumnCaptions)
			{
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[0]].ToString());
				url=url+"?"+identityColumnCaptions[0]+"="+identity;
				for(int i=1;i<identityColumnCaptions.Length;i++)
				{
					identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[i]].ToString());
					url=url+"&"+identityColumnCaptions[i]+"="+identity;
				}
				if(null!=appendArgument)
				{
					url=url+"&"+appendArgument;
				}
			}

			/********************计算结束********************************************/
			if(Features!=null)
			{
				// The Target set in InstantiateIn is left as it is, and the address becomes a
				// window.open call with the given features.
				url="javascript:window.open('"+url+"','_blank','"+features+"');";
			}
      
			hl.NavigateUrl=url;

		}
		/// <summary>
		/// Same conversion as the first variant: byte arrays become Base64, and other values go
		/// through the optional format string or the value's ToString.
		/// </summary>
		private string ToString(object obj)
		{
			if(obj.GetType().Equals(typeof(System.Byte[])))
				return System.Convert.ToBase64String((byte[])obj);
			else
			{
				if(formater!=null)
					return string.Format(formater,obj);
				else return obj.ToString();
			}
		}
	}

	/// <summary>
	/// Maps a stored value to the text HyperLinkDataColumnTemplate2 shows in its place.
	/// </summary>
	public struct Conversion
	{
		public string Value;
		public string DisplayValue;

		public Conversion(string Value, string DisplayValue)
		{
			this.Value=Value;
			this.DisplayValue=DisplayValue;
		}
	}

}
