/*
 * Renders two multi-select list boxes side by side with four move buttons between them, and keeps
 * each box's contents in a hidden input as comma-joined "text:value" entries. Items arrive either
 * from a DataSet in OnDataBinding or from those hidden inputs in LoadPostData; both paths refill
 * LeftBoxItems/RightBoxItems and the cached strings tempLBoxContent/tempRBoxContent. Render then
 * writes the options from the item collections and the hidden inputs from the cached strings.
 * OnPreRender registers the control for postback and emits the script block whose moveDualList
 * function the buttons and double-clicks call. After a postback, callers read the right box
 * through GetRightValues or GetSelectedDataArray.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Web;
using System.Web.UI; 
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Collections.Generic;
using SELSARO.SYDAFEN.Common;

namespace SELSARO.SYDAFEN.WebControls
{
	/// <summary>
	/// DualListBox
	/// </summary>
	[ToolboxData("<{0}:DualListBox runat=server></{0}:DualListBox>"), Designer(typeof(DualListBoxDesigner)), DefaultProperty("")]
	public class DualListBox : WebControl, INamingContainer, IPostBackDataHandler
	{
		#region Fields

		/// <summary>
		/// Holds whatever DataSource accepted; OnDataBinding only makes use of it when it is a
		/// DataSet.
		/// </summary>
		private object				_dataSource;
		private ListItemCollection	_leftItems;
		private ListItemCollection	_rightItems;
		private string _f;

		//用于储存右边与左边选项值
		private string				tempRBoxContent="";
		/// <summary>
		/// Render writes this string into the hidden input's value. Its format is "text:value"
		/// entries joined by commas.
		/// </summary>
		private string				tempLBoxContent="";

		#endregion

		#region Constructor

		/// <summary>
		/// DualListBox
		/// </summary>
		public DualListBox()
		{
			// Render sizes each select to 41% of this width, so the default gives 82 pixel wide
			// boxes.
			Width = Unit.Pixel(200);
		}


		#endregion

		/// <summary>
		/// FileLocation
		/// </summary>
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public string FileLocation
		{
			get { return _f; }
			set { _f = value; }
		}

		#region Properties


		/// <summary>
		/// LeftBoxItems
		/// </summary>
		[NotifyParentProperty(true), Browsable(false)]
		public ListItemCollection LeftBoxItems
		{
			get
			{
				// Created lazily. The items are not saved by SaveViewState, so they survive a
				// round trip only through the hidden inputs that LoadPostData parses.
				if (_leftItems == null) _leftItems = new ListItemCollection();
				return _leftItems;
			}

		}

		/// <summary>
		/// RightBoxItems
		/// </summary>
		[NotifyParentProperty(true), Browsable(false)]
		public ListItemCollection RightBoxItems
		{
			get
			{
				if (_rightItems == null) _rightItems = new ListItemCollection();
				return _rightItems;
			}

		}


		/// <summary>
		/// DataLeftBoxMember
		/// </summary>
		[Category("Data")]
		[Description("The name of the table within the data source to supply the left ListBox")]
		[DefaultValue("")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.DataSourceMemberConverter))]
		public string DataLeftBoxMember
		{  
			get
			{
				// Kept in view state so it persists across postbacks; an unset key reads as an
				// empty string. OnDataBinding clears it after loading the left box.
				string s = (string)ViewState["DataLeftBoxMember"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataLeftBoxMember"] = value;}
		}

		/// <summary>
		/// DataLeftBoxText
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("The name of the table within the data source to supply the left ListBox")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.LeftBoxFieldConverter))]
		public string DataLeftBoxText
		{
			get
			{
				string s = (string)ViewState["DataLeftBoxText"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataLeftBoxText"] = value;}
		}

		/// <summary>
		/// DataLeftBoxValue
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("The name of the table within the data source to supply the left ListBox")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.LeftBoxFieldConverter))]
		public string DataLeftBoxValue
		{
			get
			{
				string s = (string)ViewState["DataLeftBoxValue"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataLeftBoxValue"] = value; }
		}



		/// <summary>
		/// DataRightBoxMember
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("The name of the table within the data source to supply the right ListBox")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.DataSourceMemberConverter))]
		public string DataRightBoxMember
		{
			get
			{
				string s = (string)ViewState["DataRightBoxMember"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataRightBoxMember"] = value; }
		}

		/// <summary>
		/// DataRightBoxText
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("The name of the table within the data source to supply the left ListBox")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter))]
		public string DataRightBoxText
		{
			get
			{
				string s = (string)ViewState["DataRightBoxText"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataRightBoxText"] = value; }
		}

		/// <summary>
		/// DataRightBoxValue
		/// </summary>
		[Category("Data")]
		[DefaultValue("")]
		[Description("The name of the table within the data source to supply the left ListBox")]
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[TypeConverter(typeof(DualListBoxDesigner.RightBoxFieldConverter))]
		public string DataRightBoxValue
		{
			get
			{
				string s = (string)ViewState["DataRightBoxValue"];
				if (s != null)
					return s;
				else
					return string.Empty;
			}
			set { ViewState["DataRightBoxValue"] = value; }
		}



		/// <summary>
		/// DataSource
		/// </summary>
		[Category("Data")]
		[Bindable(true)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The data source containing data to be rendered")]
		[NotifyParentProperty(true)]
		public object DataSource
		{
			get { return _dataSource; }
			set {
				// Null, IListSource or IEnumerable are accepted and anything else throws
				// ArgumentException, though only a DataSet is consumed when binding.
				if (value != null && !(value is IListSource) && !(value is IEnumerable))
					throw new ArgumentException();
				_dataSource = value;
			}
		}


		#endregion
		#region Methods

		/// <summary>
		/// FindControl
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="pathOffset">pathOffset</param>
		/// <returns></returns>
		protected override Control FindControl(string id, int pathOffset)
		{
			   // Any id and offset resolve to the control itself, so lookups inside this naming
			   // container never reach a child.
			   return this;
		}

		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnInit(EventArgs e)
		{ //make sure this earlier event handler actually requires Post Back
			// The hidden inputs are named from ClientID rather than UniqueID, so without this
			// registration the page would find no matching form key and never call LoadPostData.
			base.OnInit(e);
			if (Page != null)
				Page.RegisterRequiresPostBack(this);
		}

		/// <summary>
		/// Ignores postDataKey and reads the two hidden inputs directly. Returning false means
		/// RaisePostDataChangedEvent is never requested.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string[] aryListBoxAllLeft = null;
			string[] aryListBoxAllRight = null;

			// Example: "a,b:1,c:2" splits into "a,b:1" and "c:2", because only the second comma
			// follows a colon with no comma after it.
			string AAA=postCollection[ClientID + "_LeftListBoxAll"];
			string BBB=postCollection[ClientID + "_RightListBoxAll"];

			// A comma separates items only after a colon, so a comma in an item's text stays in that item.
			if(AAA!= "" && AAA!=null)
				aryListBoxAllLeft=System.Text.RegularExpressions.Regex.Split(AAA,"(?<=:[^,]*),");

			if(BBB!= "" && BBB!=null)
				aryListBoxAllRight=System.Text.RegularExpressions.Regex.Split(BBB,"(?<=:[^,]*),");

			// Both boxes are cleared first. A missing or empty field therefore leaves that box
			// empty while its cached string keeps its earlier value.
			this.LeftBoxItems.Clear();
			this.RightBoxItems.Clear();

			if(aryListBoxAllLeft != null)
			{
				// Reset to null so the loop starts fresh; C# string concatenation treats null as
				// empty.
				tempLBoxContent=null;
				for(int i=0;i< aryListBoxAllLeft.Length;i++)
				{
					this.LeftBoxItems.Add(PostedItem(aryListBoxAllLeft[i]));

					tempLBoxContent+=(aryListBoxAllLeft[i] + ",");
				}
				// Drops the trailing comma. The array has at least one entry, so there is always
				// one to remove.
				tempLBoxContent=tempLBoxContent.Remove(tempLBoxContent.Length-1,1);
			}

			if(aryListBoxAllRight != null)
			{
				tempRBoxContent=null;
				for(int i=0;i< aryListBoxAllRight.Length;i++)
				{
					this.RightBoxItems.Add(PostedItem(aryListBoxAllRight[i]));

					tempRBoxContent+=(aryListBoxAllRight[i] + ",");
				}
				tempRBoxContent=tempRBoxContent.Remove(tempRBoxContent.Length-1,1);
			}

			return false;
		}

		/// <summary>
		/// Builds the list item for one posted "text:value" entry, split at its last colon.
		/// </summary>
		private static ListItem PostedItem(string entry)
		{
			// Splitting at the last colon lets the text contain colons but not the value: "a:b:1"
			// gives text "a:b" and value "1". An entry with no colon makes sep -1, and Substring
			// then throws ArgumentOutOfRangeException.
			int sep=entry.LastIndexOf(':');
			return new ListItem(entry.Substring(0,sep),entry.Substring(sep+1));
		}

		/// <summary>
		/// Empty; LoadPostData always returns false, so the page has no reason to call it.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			
		}

		/// <summary>
		/// Render
		/// </summary>
		/// <param name="writer">writer</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// Throws unless the control sits inside a server form, which is what lets the hidden
			// inputs post back.
			if (Page != null) Page.VerifyRenderingInServerForm(this);
			writer.WriteBeginTag("table");
			writer.WriteAttribute("width",Width.ToString());
			writer.WriteAttribute("height",Height.ToString());
			writer.WriteAttribute("cellSpacing","0");
			writer.WriteAttribute("cellPadding","0");
			writer.WriteAttribute("border","0");
			// Only Z-INDEX, LEFT and TOP are copied from Style, and absolute positioning is forced
			// whenever any style entry exists.
			if(Style.Count !=0)
			{
				writer.WriteAttribute("style",
					"; Z-INDEX:" + Style["Z-INDEX"]
					+ ";LEFT:" + Style["LEFT"]
					+ ";POSITION: absolute; TOP:" +Style["TOP"]);
			}

			writer.Write('>');
			writer.WriteBeginTag("tr"); 
			writer.Write('>');
			writer.WriteBeginTag("td"); 
			writer.WriteAttribute("width","42%");
			writer.WriteAttribute("align","center%");
			writer.Write('>');
			writer.WriteBeginTag("select"); 
			writer.WriteAttribute("id", ClientID + "_JWM_lb");
			writer.WriteAttribute("size","6");
			writer.WriteAttribute("multiple",null);

			// Double-clicking the left box moves its selected options to the right box, the same
			// call the ">" button makes.
			writer.WriteAttribute("ondblclick","Javascript:moveDualList('" + ClientID + "_JWM_lb','" + ClientID + "_JWM_rb',false,'" + ClientID + "',true);return false;");
			// With the default 200 pixel Width this gives 82. Height is the control height minus
			// 10.
			int width = (int)(Width.Value * 0.41);
			int height = (int)(Height.Value-10);
			writer.Write(' ');
			writer.Write("style");
			writer.Write("=\"");
			writer.WriteStyleAttribute("width", width.ToString());
			writer.WriteStyleAttribute("height", height.ToString());
			writer.Write('\"');
			writer.Write('>');
			writer.WriteLine();

			//# Loop through the listbox items rendering as options
			foreach (ListItem item in LeftBoxItems)
				writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\">" + HttpUtility.HtmlEncode(item.Text) + "</option>");

			writer.WriteEndTag("select");
			writer.WriteEndTag("td");
			writer.WriteLine();
                
			
			writer.WriteBeginTag("td");
			writer.WriteAttribute("align","center");
			writer.Write('>');
			//moveDualList(oSource,oTarget,boolAll,caller,left2right)
			string funJS="Javascript:moveDualList(\"" + ClientID + "_JWM_lb\",\"" + ClientID + "_JWM_rb\",false,\"" + ClientID + "\",true);return false;";
			writer.Write("<input type='button' value='>' style='width:38px' id='moveRight' onclick='"+funJS+"' class='textbox'>");
			writer.Write("<br>");
			writer.Write("<br>");
			funJS="Javascript:moveDualList(\"" + ClientID + "_JWM_rb\",\"" + ClientID + "_JWM_lb\",false,\"" + ClientID + "\",false);return false;";
			writer.Write("<input type='button' value='<' style='width:38px' id='moveLeft' onclick='"+funJS+"' class='textbox'>");
			writer.Write("<br>");
			writer.Write("<br>");
			funJS="Javascript:moveDualList(\"" + ClientID + "_JWM_lb\",\"" + ClientID + "_JWM_rb\",true,\"" + ClientID + "\",true);return false;";
			writer.Write("<input type='button' value='>>' style='width:38px' id='moveAllRight' onclick='"+funJS+"' class='textbox'>");
			writer.Write("<br>");
			writer.Write("<br>");
			funJS="Javascript:moveDualList(\"" + ClientID + "_JWM_rb\",\"" + ClientID + "_JWM_lb\",true,\"" + ClientID + "\",false);return false;";
			writer.Write("<input type='button' value='<<' style='width:38px' id='moveAllLeft' onclick='"+funJS+"' class='textbox'>");
			writer.Write("<br>");
			writer.Write("<br>");
			writer.WriteEndTag("td");
			writer.WriteLine();
			writer.WriteBeginTag("td");
			writer.WriteAttribute("align","center%");
			writer.WriteAttribute("width","42%");
			writer.Write('>');
			writer.WriteBeginTag("select"); 
			writer.WriteAttribute("id", ClientID  + "_JWM_rb");
			writer.WriteAttribute("size","6");
			writer.WriteAttribute("multiple",null);
			// Mirror of the left box's handler, moving selected options from right to left.
			writer.WriteAttribute("ondblclick","Javascript:moveDualList('" + ClientID + "_JWM_rb','" + ClientID + "_JWM_lb',false,'" + ClientID + "',false);return false;");
			width = (int)(Width.Value *0.41);
			height = (int)(Height.Value-10);
			writer.Write(' ');
			writer.Write("style");
			writer.Write("=\"");
			writer.WriteStyleAttribute("width", width.ToString());
			writer.WriteStyleAttribute("height", height.ToString());
			writer.Write('\"');
			writer.Write('>');
			writer.WriteLine();

			foreach (ListItem item in RightBoxItems)
				writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\">" + HttpUtility.HtmlEncode(item.Text) + "</option>");

			writer.WriteEndTag("select");
			writer.WriteEndTag("td");
			writer.WriteEndTag("tr");
			writer.WriteEndTag("table");
			writer.WriteLine();
			// These hidden inputs carry the box contents back to the server. Their names must
			// match the keys LoadPostData reads.
			writer.WriteBeginTag("input");
			writer.WriteAttribute("type","hidden");
			writer.WriteAttribute("id",ClientID + "_LeftListBoxAll");
			writer.WriteAttribute("name",ClientID + "_LeftListBoxAll");
			// The true argument HTML-encodes the cached string, so quotes in item text do not end
			// the attribute.
			writer.WriteAttribute("value",tempLBoxContent,true);
			writer.Write(">");
			writer.WriteLine();

            writer.WriteBeginTag("input");
			writer.WriteAttribute("type","hidden");
			writer.WriteAttribute("id",ClientID + "_RightListBoxAll");
			writer.WriteAttribute("name",ClientID + "_RightListBoxAll");
			writer.WriteAttribute("value",tempRBoxContent,true);
			writer.Write(">");
			writer.WriteLine();

		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);
			// Repeats the OnInit registration, so LoadPostData still runs if OnInit ran before the
			// control had a Page.
			if (Page != null)
				Page.RegisterRequiresPostBack(this);

     		// The fixed key means several DualListBox instances on one page emit the script only
     		// once.
     		ClientScript cs = new ClientScript("DualListBox.js");
     		if (!Page.IsClientScriptBlockRegistered("SELSARO.SYDAFEN_DualListBox"))
     			Page.RegisterClientScriptBlock("SELSARO.SYDAFEN_DualListBox",cs.GetScript.ToString());
		}

		/// <summary>
		/// OnDataBinding
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnDataBinding(EventArgs e)
		{
			// Only a DataSet is bound here; any other source falls through to the base handler and
			// adds no items.
			DataSet ds = DataSource as DataSet;
			if (ds != null)
			{
				// A box is reloaded only when its member table name is set, so binding can refresh
				// one side and leave the other alone.
				if (DataLeftBoxMember != string.Empty)
				{
					LeftBoxItems.Clear();
					tempLBoxContent="";
					// The member names a table in the DataSet, and the Text and Value properties
					// name columns of that table.
					foreach (DataRow row in ds.Tables[DataLeftBoxMember].Rows)
					{
						ListItem item = new ListItem();
						item.Text=row[DataLeftBoxText].ToString();
						item.Value=row[DataLeftBoxValue].ToString();
						// Builds the same "text:value," format the hidden inputs carry, so a later
						// postback parses it back into identical items.
						tempLBoxContent+=item.Text + ":" + item.Value +",";
						LeftBoxItems.Add(item);
					}
					// With no rows the string stays empty and no comma is removed.
					if(tempLBoxContent.Length>1)
						tempLBoxContent=tempLBoxContent.Remove(tempLBoxContent.Length-1,1);
					// Clearing the member means a later DataBind will not overwrite the left box
					// unless the member is set again.
					DataLeftBoxMember = string.Empty;
				}
				if (DataRightBoxMember != string.Empty)
				{
					RightBoxItems.Clear();
					tempRBoxContent="";
					foreach (DataRow row in ds.Tables[DataRightBoxMember].Rows)
					{
						ListItem item = new ListItem();	
						item.Text=row[DataRightBoxText].ToString();
						item.Value=row[DataRightBoxValue].ToString();
						tempRBoxContent+=item.Text + ":" + item.Value +",";
						RightBoxItems.Add(item);
					}
					if(tempRBoxContent.Length>1)
						tempRBoxContent=tempRBoxContent.Remove(tempRBoxContent.Length-1,1);
					DataRightBoxMember = string.Empty;
				}
			}
			else
			{
				base.OnDataBinding(e);
			}
		}

		/// <summary>
		/// SaveViewState
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			// Only base state is saved; the list items travel through the hidden inputs instead.
			return base.SaveViewState ();
		}

		/// <summary>
		/// LoadViewState
		/// </summary>
		/// <param name="savedState">savedState</param>
		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState (savedState);
		}

		/// <summary>
		/// 取得右边lisbox的选项值以逗号均分成字符串返回
		/// </summary>
		/// <returns></returns>
		public string GetRightValues()
		{
			// Returns null, not an empty string, when the right box has no items.
			string values=null;
			if(RightBoxItems.Count > 0)
			{
				foreach(ListItem li in RightBoxItems)
				{
					values+=li.Value + ",";
				}
				// Strips the final comma: values "1" and "2" yield "1,2". A value that itself
				// contains a comma cannot be told apart in the result.
				values= values.Remove(values.Length-1,1);
			}
			return values;
		}

		/// <summary>
		/// GetSelectedDataArray
		/// </summary>
		/// <returns></returns>
		public string[,] GetSelectedDataArray()
		{
			// Each right-box item becomes one row holding its value in column 0 and its text in
			// column 1. An empty box gives a 0 by 2 array.
			int count = this.RightBoxItems.Count; 
			string[,] data = new string[count, 2];
			for (int i = 0; i < count; i++)
			{
				data[i, 0] = this.RightBoxItems[i].Value;
				data[i, 1] = this.RightBoxItems[i].Text;
			}
			return data;
		}

		#endregion


	}
}
