/*
 * Supplies the design-time behaviour for DualListBox. It draws a static HTML preview of two
 * multi-select lists with move buttons, and keeps a DataSource property as a data-binding
 * expression. PreFilterProperties swaps the component's DataSource entry in the property grid for
 * this designer's string property with DataSourceConverter attached, so a chosen source is stored
 * as a binding expression here. The IDataSourceProvider members resolve that expression to a
 * design-time object. The nested converters reach this designer through the designer host and use
 * that interface to list data members, or the column names of the table picked for each list box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
namespace SELSARO.SYDAFEN.WebControls
{
	/// <summary>
	/// Controls web部件设计器。
	/// </summary>
	public class DualListBoxDesigner : ControlDesigner, IDataSourceProvider
	{
		/// <summary>
		/// Set by Initialize. GetDesignTimeHtml falls back to the empty placeholder while it is
		/// null.
		/// </summary>
		private DualListBox _component;
        public DualListBoxDesigner()
		{
		}

		/// <summary>
		/// Rejects with ArgumentException any component that is neither a Control nor an
		/// INamingContainer. It then keeps the component as a DualListBox before the base designer
		/// is initialized.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			if(!((component is Control) || (component is INamingContainer))) 
				throw new ArgumentException("Component must be a container controls", "Component");
			this._component = (DualListBox) component;
			base.Initialize(component);
		}

		/// <summary>
		/// Lets the control be resized on the design surface. The preview reads Width and Height on
		/// every render, so resizing changes the drawn list sizes.
		/// </summary>
		public override bool AllowResize
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Builds the preview as raw HTML: one table row with a left select, a middle cell of four
		/// buttons and a right select. Each select is filled from the matching item collection. Any
		/// child controls of the component are cleared first.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			if (_component == null) return GetEmptyDesignTimeHtml();
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);

			//draw grid 
			if (_component.HasControls()) 
				_component.Controls.Clear();
			// The table size copies the string form of the control's Width and Height units, e.g.
			// "300px".
			tw.WriteBeginTag("table");
			tw.WriteAttribute("width", _component.Width.ToString()); 
			tw.WriteAttribute("height", _component.Height.ToString()); 	
			tw.Write(">");


			tw.WriteBeginTag("tr");
			tw.Write(">");

			tw.WriteBeginTag("td");
			tw.WriteAttribute("width","42%");
			tw.WriteAttribute("align","center%");
			tw.Write(">");

			// The select id and size are fixed. multiple is written as a bare attribute because
			// its value is null and encoding is off.
			tw.WriteBeginTag("select");
			tw.WriteAttribute("id","JWM_lb");			
			tw.WriteAttribute("size","6");	
			tw.WriteAttribute("multiple",null ,false);

			// Each list takes 42% of the control width, truncated, and its height minus 10; e.g.
			// Width 300 and Height 200 give 126 and 190. Only Unit.Value is used, so the unit type
			// is dropped and the numbers are written into the style without a unit.
			double w=(int)(_component.Width.Value*0.42);
			double h=(int)(_component.Height.Value-10);
			tw.Write(" ");
			tw.Write("style");
			tw.Write("=\"");
			tw.WriteStyleAttribute("width", w.ToString());
			tw.WriteStyleAttribute("height",h.ToString());
			tw.Write('"');
			tw.Write(">");
			tw.WriteLine();

				//left box
			foreach (ListItem li in _component.LeftBoxItems)
				{
					// Each item becomes one option whose value and text are taken straight from
					// the ListItem.
					tw.Write("<option value='" +li.Value +"'>" +li.Text+"</option>");
				}
				
			tw.WriteEndTag("select");			
			tw.WriteEndTag("td");
			tw.WriteLine();

			
			tw.WriteBeginTag("td");
			tw.WriteAttribute("align","center");
			tw.Write(">");

			// The buttons are static markup only; no handler or script is attached to them in the
			// preview.
			tw.Write("<input type='button' value='>' style='width:38px' id='moveRight'>");
			tw.Write("<br>");
			tw.Write("<br>");
			tw.Write("<input type='button' value='<' style='width:38px' id='moveLeft'>");
			tw.Write("<br>");
			tw.Write("<br>");
			tw.Write("<input type='button' value='>>' style='width:38px' id='moveAllRight'>");
			tw.Write("<br>");
			tw.Write("<br>");
			tw.Write("<input type='button' value='<<' style='width:38px' id='moveAllLeft'>");
			tw.Write("<br>");
			tw.Write("<br>");
			

			tw.WriteEndTag("td");
			tw.WriteLine();
			
			//Right boix
			tw.WriteBeginTag("td");
			tw.WriteAttribute("align","center%");
			tw.WriteAttribute("width","42%");
			tw.Write(">");

				tw.WriteBeginTag("select");
				tw.WriteAttribute("id","JWM_rb");			
				tw.WriteAttribute("size","6");	
				tw.WriteAttribute("multiple",null ,false);
				// Recomputed with the same formula, so both lists always get the same size.
				w=(int)(_component.Width.Value*0.42);
				h=(int)(_component.Height.Value-10);
				tw.Write(" ");
				tw.Write("style");
				tw.Write("=\"");
				tw.WriteStyleAttribute("width", w.ToString());
				tw.WriteStyleAttribute("height",h.ToString());
				tw.Write('"');
				tw.Write(">");
				tw.WriteLine();

				// The right list is filled from RightBoxItems, just as the left one is filled from
				// LeftBoxItems.
				foreach (ListItem li in _component.RightBoxItems)
				{
					tw.Write("<option value='" +li.Value +"'>" +li.Text+"</option>");
				}
			
	
				tw.WriteEndTag("select");	
			

			tw.WriteEndTag("td");
		
			tw.WriteEndTag("tr");
			tw.WriteEndTag("table");
			tw.WriteLine();

			// Returns the markup gathered in the StringWriter that backs the HtmlTextWriter.
			return sw.ToString();
		}

		/// <summary>
		/// True only while a DataSource binding expression exists. The host then completes page
		/// load before it asks for the preview.
		/// </summary>
		public override bool DesignTimeHtmlRequiresLoadComplete
		{
			get
			{
				return DataSource.Length != 0;
			}
		}

		/// <summary>
		/// Runs after the base filter. If the component exposes DataSource, its descriptor is
		/// replaced by a string property declared on this designer type. The new property carries
		/// the original attributes plus a DataSourceConverter, so the property grid edits the
		/// DataSource property below and offers the standard list of data sources.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties (properties);

			PropertyDescriptor dataSourceDescriptor = (PropertyDescriptor) properties["DataSource"];
			if (dataSourceDescriptor != null)
			{
				System.ComponentModel.AttributeCollection attributes = dataSourceDescriptor.Attributes;
				// One extra slot, after the copied attributes, holds the added converter.
				Attribute[] newAttributes = new Attribute[attributes.Count + 1];
				attributes.CopyTo(newAttributes, 0);
				newAttributes[attributes.Count] = new TypeConverterAttribute(typeof(DataSourceConverter));
				dataSourceDescriptor = TypeDescriptor.CreateProperty(this.GetType(), "DataSource", typeof(string), newAttributes);
				properties["DataSource"] = dataSourceDescriptor;
			}
		}

		/// <summary>
		/// Keeps the data source as the expression of the "DataSource" data binding rather than as
		/// a value on the control. An empty string means no binding.
		/// </summary>
		public string DataSource
		{
			get
			{
				DataBinding dataBinding = this.DataBindings["DataSource"];
				if (dataBinding != null)
				{
					return dataBinding.Expression;
				}
				return string.Empty;
			}
			set
			{
				// Null or empty removes the binding. Otherwise an existing binding gets its
				// expression updated, or a new binding typed as IEnumerable is created.
				if ((value == null) || (value.Length == 0))
				{
					this.DataBindings.Remove("DataSource");
				}
				else
				{
					DataBinding newBinding = this.DataBindings["DataSource"];
					if (newBinding == null)
					{
						newBinding = new DataBinding("DataSource", typeof(IEnumerable), value );
					}
					else
					{
						newBinding.Expression = value;
					}
					this.DataBindings.Add(newBinding);
				}
				// Raised in every case, so the host refreshes state that depends on bindings,
				// including DesignTimeHtmlRequiresLoadComplete.
				this.OnBindingsCollectionChanged("DataSource");
			}
		}

#region IDataSourceProvider members

		/// <summary>
		/// Resolves the bound expression through DesignTimeData with an empty data member. Returns
		/// null when nothing is bound.
		/// </summary>
		IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource()
		{
			//get the datasource
			DataBinding dataBinding = this.DataBindings["DataSource"];
			if (dataBinding != null)
				return DesignTimeData.GetSelectedDataSource(this.Component, dataBinding.Expression, "");
			else 
				return null;
		}

		/// <summary>
		/// The same lookup without a data member. The nested converters call this one.
		/// </summary>
		object IDataSourceProvider.GetSelectedDataSource()
		{
			//get the datasource
			DataBinding dataBinding = this.DataBindings["DataSource"];
			if (dataBinding != null)
				return DesignTimeData.GetSelectedDataSource(this.Component, dataBinding.Expression);
			else 
				return null;
		}
#endregion


	  /// <summary>
	  /// Property-grid converter that accepts only strings. It suggests, but does not enforce,
	  /// column names for the left list box.
	  /// </summary>
	  public class LeftBoxFieldConverter : TypeConverter
	  {
        public LeftBoxFieldConverter() { }

        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
          public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
          {
              if (sourceType == typeof(String)) return true;
              else return false;
          }

        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
          public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
          {
              // Null becomes an empty string, a string passes through, and any other type raises
              // the base conversion exception.
              if (value == null)
              {
                  return String.Empty;
              }
              if (value.GetType() == typeof(string))
              {
                  return (string)value;
              }
              throw base.GetConvertFromException(value);
          }

        /// <param name="context"></param>
        /// <returns></returns>
          public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
          {
              // members stays null when there is no context, giving an empty set of standard
              // values. Otherwise the designer is reached through the component, its site and the
              // designer host, and each missing link leaves the list empty.
              object[] members = null;
              if (context != null) 
              {
				  ArrayList list = new ArrayList();//建立传递的集合

                  IComponent component = context.Instance as IComponent;
                  if (component != null)
                  {
                      ISite site = component.Site;
                      if (site != null) 
                      {
                          IDesignerHost host1 = (IDesignerHost) site.GetService(typeof(IDesignerHost));
                          if (host1 != null)
                          {
                              IDesigner designer1 = host1.GetDesigner(component);
                              if (designer1 is IDataSourceProvider) 
                              {
                                  DualListBox combo = (DualListBox)component;
				                  // Anything that is not a DataSet, including a missing binding,
				                  // counts as no data source and yields the "No DataSource Set"
				                  // entry.
				                  DataSet ds = ((IDataSourceProvider)designer1).GetSelectedDataSource() as DataSet;
				                  if (ds == null)
					                  list.Add("No DataSource Set");
				                  else
				                  {
					                  // With a DataSet, the table named by DataLeftBoxMember
					                  // supplies its column names. An empty member name yields a
					                  // single message entry instead.
					                  if (combo.DataLeftBoxMember != String.Empty)
					                  {
						                  DataTable table = ds.Tables[combo.DataLeftBoxMember];
						                  foreach (DataColumn column in table.Columns)
							                  list.Add(column.ColumnName);
					                  }
					                  else
						                  list.Add("No DataLeftBoxMember Set");
				                  }
                              }
                          }
                      }
                  }
				  // Sorted so the drop-down shows names alphabetically. Message entries are sorted
				  // along with the column names.
				  members = list.ToArray();
				  Array.Sort(members);
              }
              return new StandardValuesCollection(members);
          }

        /// <param name="context"></param>
        /// <returns></returns>
          public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
          {
              // False lets the user type a field name that is not in the list.
              return false;
          }

        /// <param name="context"></param>
        /// <returns></returns>
		  public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		  {
			  // Offers the list only when the edited instance is a component.
			  if (context.Instance as IComponent != null)return true;
			  else return false;
		  }
      }
      /// <summary>
      /// Mirror of LeftBoxFieldConverter that reads DataRightBoxMember to pick the table whose
      /// columns are listed.
      /// </summary>
      public class RightBoxFieldConverter : TypeConverter
      {
        public RightBoxFieldConverter() { }

        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {

          if (sourceType == typeof(String)) return true;
          else return false;
        }

        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
          if (value == null)
          {
            return String.Empty;
          }
          if (value.GetType() == typeof(string))
          {
            return (string)value;
          }
          throw base.GetConvertFromException(value);
        }

        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
          object[] members = null;
          if (context != null)
          {
            ArrayList list = new ArrayList();//建立传递的集合

            IComponent component = context.Instance as IComponent;
            if (component != null)
            {
              ISite site = component.Site;
              if (site != null)
              {
                IDesignerHost host1 = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                if (host1 != null)
                {
                  IDesigner designer1 = host1.GetDesigner(component);
                  if (designer1 is IDataSourceProvider)
                  {
                    DualListBox combo = (DualListBox)component;
                    DataSet ds = ((IDataSourceProvider)designer1).GetSelectedDataSource() as DataSet;
                    if (ds == null)
                      list.Add("No DataSource Set");
                    else
                    {
                      if (combo.DataRightBoxMember != String.Empty)
                      {
                        DataTable table = ds.Tables[combo.DataRightBoxMember];
                        foreach (DataColumn column in table.Columns)
                          list.Add(column.ColumnName);
                      }
                      else
                        list.Add("No DataRightBoxMember Set");
                    }
                  }
                }
              }
            }
            members = list.ToArray();
            Array.Sort(members);
          }
          return new StandardValuesCollection(members);
        }

        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
          return false;
        }

        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
          if (context.Instance as IComponent != null) return true;
          else return false;
        }
      }
      /// <summary>
      /// Lists the data members of the selected data source, e.g. the table names of a DataSet, for
      /// choosing a member property.
      /// </summary>
      public class DataSourceMemberConverter : TypeConverter
      {
        public DataSourceMemberConverter()
        {}

        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
          if (sourceType == typeof(String)) return true;
          else return false;
        }

        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
          if (value == null)
          {
            return String.Empty;
          }
          if (value.GetType() == typeof(string))
          {
            return (string)value;
          }
          throw base.GetConvertFromException(value);
        }

        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {		
    		ArrayList list = new ArrayList(); //table sets

          // only show this if we have a valid context
          object[] members = null;

          if (context != null)
          {
              IComponent component = context.Instance as IComponent;

              if (component != null)
              {
                  ISite locSite = component.Site;

                  if (locSite != null)
                  {
                      IDesignerHost host1 = (IDesignerHost)locSite.GetService(typeof(IDesignerHost));

                      if (host1 != null)
                      {
						IDesigner cc = host1.GetDesigner(component);
						if (cc is IDataSourceProvider)
						{
							// Any object is accepted here, not just a DataSet; GetDataMembers
							// decides what members it has. A null data source leaves the list
							// empty, with no message entry.
							object dataSource = ((IDataSourceProvider)cc).GetSelectedDataSource();
							if (dataSource != null)
							{
								// A null member array is reported by the single "Unable to get
								// DataSource" entry.
								string[] dataMembers = DesignTimeData.GetDataMembers(dataSource);
								if (dataMembers != null)
								{
									for (int i = 0; i < dataMembers.Length; i++)
										list.Add(dataMembers[i]);
								}
								else
									list.Add("Unable to get DataSource");
							}
						} 
					}
              }
          }
  			members = list.ToArray();
			Array.Sort(members);
      }
          return new StandardValuesCollection(members);
      }

      /// <param name="context"></param>
      /// <returns></returns>
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
          // Free text is allowed, so a member name can be entered even when the list is empty.
          return false;
      }

      /// <param name="context"></param>
      /// <returns></returns>
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        if (context.Instance as IComponent != null) return true;
        else return false;
      }
    }
  }
}
