/*
 * A report rectangle that embeds another report: it stores an Index, a RowFilter and a
 * ReportIdentifier naming the embedded report. Whenever the identifier raises IdentifierChanged,
 * the element's text is set to the identifier's Value, so the rectangle shows what it points at.
 * TextAlign and FormatString are hidden from the property grid and ignore assignments, so those
 * base settings stay as they are. Clone copies the filter and identifier values into the copy's
 * own objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
    [ToolboxBitmap(typeof(ResManager),"SubReport.bmp")]
    public class SubReportRect:Rect,Drawing,IGeneral,ISubReport
    {
        /// <summary>
        /// Each instance starts with its own RowFilter and ReportIdentifier. The constructors
        /// attach the change handler to this identifier.
        /// </summary>
        protected int _index;
        protected RowFilter _RowFilter=new RowFilter();
        protected ReportIdentifier _ReportIdentifier=new ReportIdentifier();

        public SubReportRect()
        {
            this._ReportIdentifier.IdentifierChanged+=new EventHandler(this._ReportIdentifier_IdentifierChanged);
        }

        public SubReportRect(int px,int py,int width,int height,string name,string text,string type):base(px,py,width,height,name,text,type)
        {
            this._ReportIdentifier.IdentifierChanged+=new EventHandler(this._ReportIdentifier_IdentifierChanged);
        }

        #region Drawing 成员

        public  Drawing Clone()
        {
            // Copies layout and appearance, and takes over Index and the values of RowFilter and
            // ReportIdentifier into the copy's own objects, so editing one element never changes
            // the other.
            SubReportRect sr=new SubReportRect();
            sr.Index=this.Index;
            // When RowFilter is null, the copy keeps the empty RowFilter from its field
            // initializer. Otherwise a new one is built from the filter string and map keys.
            if(this.RowFilter!=null)
                sr.RowFilter=new RowFilter(this.RowFilter.FilterString,this.RowFilter.MapKeys);
            if(this.ReportIdentifier!=null)
            {
                // Values are written into the copy's existing identifier rather than replacing the
                // object. That identifier was already wired to the change handler by the copy's
                // constructor.
                sr.ReportIdentifier.ConnectionString=this.ReportIdentifier.ConnectionString;
                sr.ReportIdentifier.Guid=this.ReportIdentifier.Guid;
                sr.ReportIdentifier.MyGuid=this.ReportIdentifier.MyGuid;
                sr.ReportIdentifier.Type=this.ReportIdentifier.Type;
                sr.ReportIdentifier.Value=this.ReportIdentifier.Value;
            }
            sr.AddHeight=this.AddHeight;
            sr.AutoHeight=this.AutoHeight;
            sr.BackColor=this.BackColor;
            sr.BorderColor=this.BorderColor;
            sr.BorderSide=(BorderSide)this.BorderSide.Clone();
            sr.BorderWidth=this.BorderWidth;
            sr.Font=this.Font;
            sr.ForeColor=this.ForeColor;
            // FormatString here and TextAlign below go through setters that discard the value. The
            // copy therefore keeps its own base field values for both.
            sr.FormatString=this.FormatString;
            sr.Height=this.Height;
            sr.Name=this.Name;
            sr.Tag=this.Tag;
            // Text is assigned after the identifier values. The copy ends up with this element's
            // Text even if setting Value raised IdentifierChanged on the copy.
            sr.Text=this.Text;
            sr.TextAlign=this.TextAlign;
            sr.Type=this.Type;
            sr.Value=this.Value;
            sr.Visible=this.Visible;
            sr.Width=this.Width;
            sr.X=this.X;
            sr.Y=this.Y;
            sr.Z_Order=this.Z_Order;
            sr.LineBeginner = LineBeginner;
            return sr;
        }

        #endregion

        #region ISubReport 成员

        /// <summary>
        /// Read-only in the property grid only. Code can still set it, as Clone does.
        /// </summary>
        [ReadOnly(true)]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Index")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [Browsable(true)]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Index")]
        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index=value;
            }
        }

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SubReportRowFilter")]
        [Browsable(true)]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RowFilter")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        public RowFilter RowFilter
        {
            get
            {
                return this._RowFilter;
            }
            set
            {
                this._RowFilter=value;
            }
        }

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReportIdentifier")]
        [Browsable(true)]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReportIdentifier")]
        public ReportIdentifier ReportIdentifier
        {
            get
            {
                return _ReportIdentifier;
            }
            set
            {
                _ReportIdentifier=value;
            }
        }
        #endregion

        #region Rect 重写
        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return this._TextAlign;
            }
            // Empty setter: any assigned alignment is dropped, and the getter keeps returning the
            // base field _TextAlign.
            set
            {
            }
        }

        [Browsable(false)]
        public override string FormatString
        {
            get
            {
                return this._FormatString;
            }
            set
            {
            }
        }
        #endregion

        private void _ReportIdentifier_IdentifierChanged(object sender, EventArgs e)
        {
            // Writes the sender's Value straight into the _Text field rather than through the Text
            // property.
            this._Text=(sender as ReportIdentifier).Value;
        }
    }
}
