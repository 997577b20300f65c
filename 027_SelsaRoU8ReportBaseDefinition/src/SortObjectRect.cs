/*
 * A sortable report field bound to a data source: it holds a DataSource, a data item name, a
 * generate index, a sort direction, a precision and a PreOutEvent string. The element listens to
 * its current DataSource's DataSourceChanged event. The handler refuses an image source by
 * clearing it and warning the user, then mirrors the source's Caption into Text. The DataSource
 * setter moves that subscription from the old object to the new one, and Clone gives the copy a
 * cloned DataSource of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
    [ToolboxBitmap(typeof(ResManager), "SortObject.bmp")]
    public class SortObjectRect:Rect,Drawing,IGeneral,IDataSource,ISort,IColumnIntegrate,IPrecision,IEvent
    {
        /// <summary>
        /// The fields are protected, so subclasses can set them directly. A direct write to
        /// _DataSource bypasses the setter and its handler rewiring.
        /// </summary>
        protected int _GenerateIndex;
        protected SortDirection _SortDirection;
        protected DataSource _DataSource=new DataSource();
        protected string _DataItem="";
        protected PrecisionType _precision;
        protected string _preout = "";

        public SortObjectRect()
        {
            // The field initializer has already created a DataSource, so each constructor must
            // hook the change handler to it. Without this, choosing an image source in the
            // designer would not be checked.
            this._DataSource.DataSourceChanged+=new EventHandler(this.DataSource_DataSourceChanged);
        }

        public SortObjectRect(int px,int py ,int width,int height,string name,string text,string type):base(px,py,width,height,name,text,type)
        {
           this._DataSource.DataSourceChanged+=new EventHandler(this.DataSource_DataSourceChanged);
        }

        #region Drawing 成员

        public  Drawing Clone()
        {
            // The copy is built as a SortObjectRect and filled from this object's properties.
            SortObjectRect so=new SortObjectRect();
            so.AddHeight=this.AddHeight;
            so.AutoHeight=this.AutoHeight;
            so.BackColor=this.BackColor;
            so.BorderColor=this.BorderColor;
            so.BorderSide=(BorderSide)this.BorderSide.Clone();
            so.BorderWidth=this.BorderWidth;
            so.DataItem=this.DataItem;
            so.GenerateIndex=this.GenerateIndex;
            // Reading this.DataSource raises BeforeShowDataSource. Assigning through the setter
            // detaches the copy from the default DataSource its constructor created and attaches
            // the handler to the clone.
            so.DataSource=this.DataSource.Clone();
            so.Font=this.Font;
            so.ForeColor=this.ForeColor;
            so.FormatString=this.FormatString;
            so.Height=this.Height;
            so.Name=this.Name;
            so.SortDirection=this.SortDirection;
            so.Tag=this.Tag;
            so.Text=this.Text;
            so.TextAlign=this.TextAlign;
            so.Type=this.Type;
            so.Value=this.Value;
            so.Visible=this.Visible;
            so.Width=this.Width;
            so.X=this.X;
            so.Y=this.Y;
            so.Z_Order=this.Z_Order;
            so.LineBeginner = LineBeginner;
            // Precision and PreOutEvent are copied last. Both are plain field assignments with no
            // side effects.
            so.Precision = Precision;
            so.PreOutEvent = PreOutEvent;
            return so;
        }
        #endregion

        #region IDataSource 成员

        /// <summary>
        /// Raised with null event args on every read of the DataSource property, before the field
        /// is returned. getDataSource reads the field without raising it.
        /// </summary>
        public event EventHandler BeforeShowDataSource;

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource")]
        [Editor(typeof(DataSourceEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
        [TypeConverter(typeof(DataSourceTypeConverter))]
        public DataSource DataSource
        {
            get
            {
                if (this.BeforeShowDataSource != null)
                {
                    this.BeforeShowDataSource(this,null);
                }
                return this._DataSource;
            }
            set
            {
                // Unhook from the outgoing source first so it no longer updates this element, then
                // hook the new one. Null is accepted on either side and simply leaves no
                // subscription.
                if (this._DataSource != null)
                {
                    this._DataSource.DataSourceChanged-=new EventHandler(this.DataSource_DataSourceChanged);
                }
                this._DataSource=value;
                if (this._DataSource != null)
                {
                    this._DataSource.DataSourceChanged+=new EventHandler(this.DataSource_DataSourceChanged);
                }
            }
        }
        
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataItem")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataItem")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [Editor(typeof(StringEditor),typeof(System.Drawing.Design.UITypeEditor))]
        public string DataItem
        {
            get
            {
                return this._DataItem;
            }
            set
            {
                this._DataItem=value;
            }
        }

        /// <summary>
        /// Stored as given with no range check. Clone carries it over to the copy.
        /// </summary>
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.GenerateIndex")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.GenerateIndex")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        public int GenerateIndex
        {
            get
            {
                return this._GenerateIndex;
            }
            set
            {
                this._GenerateIndex=value;
            }
        }
        #endregion

        #region ISort 成员

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SortDirection")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SortDirection")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
        public SortDirection SortDirection
        {
            get
            {
                return this._SortDirection;
            }
            set
            {
                this._SortDirection=value;
            }
        }

        #endregion

        #region EventHandler 成员
        private void DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            // The handler is detached while it runs. If clearing Name, Type and Caption below
            // raises DataSourceChanged again, this handler does not re-enter itself. The finally
            // block restores the subscription even if showing the message throws.
            this._DataSource.DataSourceChanged-=new EventHandler(this.DataSource_DataSourceChanged);
            try
            {
                // A text field cannot show an image source. For example, choosing a source whose
                // Type is "Image" leaves its Name, Type and Caption empty and warns the user, and
                // Text then becomes empty too.
                if(this._DataSource.Type=="Image")
                {
                    this._DataSource.Name="";
                    this._DataSource.Type="";
                    this._DataSource.Caption="";
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TextTypeNeeded",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }
                this.Text=this._DataSource.Caption;
            }
            finally
            {
                this._DataSource.DataSourceChanged+=new EventHandler(this.DataSource_DataSourceChanged);
            }
        }
        #endregion

        #region IDataSource 成员
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public DataSource getDataSource()
        {
            // Returns the stored DataSource directly, bypassing the property getter, so no
            // BeforeShowDataSource notification is raised.
            return _DataSource;
        }
        #endregion

        #region IPrecision 成员

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        public PrecisionType Precision
        {
            get
            {
                return _precision;
            }
            set
            {
                _precision = value;
            }
        }

        #endregion

        #region IEvent 成员

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
        [Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreOutEvent
        {
            get
            {
                return this._preout;
            }
            set
            {
                this._preout = value;
            }
        }

        #endregion

    }
}
