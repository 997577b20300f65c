/*
 * A report layout rectangle that adds two settings to the shared Rect behaviour: a
 * custom-definition value (CusDefine) and a PreOutEvent string that is edited as text in the
 * property grid. Clone builds a fresh SideLabelRect and copies geometry, appearance and these two
 * settings onto it, so the designer can duplicate the element.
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
    [ToolboxBitmap(typeof(ResManager), "StaticRect.bmp")]
    public class SideLabelRect:Rect,Drawing,IGeneral,ICusDefineLabel,IEvent
    {
        /// <summary>
        /// Starts as an empty string rather than null, so PreOutEvent reads as empty until
        /// something assigns it.
        /// </summary>
        private string _preout = "";
        
        private SelsaRo.U8.Report.BaseDefinition.CusDefineType _cusdefine;

        public SideLabelRect()
        {

        }

        public SideLabelRect(int px, int py, int width, int height, string name, string text, string type):base(px,py,width,height,name,text,type)
        {

        }

        #region Drawing 成员

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public  Drawing Clone()
        {
            // Properties are copied one by one. BorderSide is the only value cloned here, so the
            // copy's border settings can change without touching this element; the other
            // properties are plain assignments.
            SideLabelRect sl=new SideLabelRect();
            sl.AddHeight=this.AddHeight;
            sl.AutoHeight=this.AutoHeight;
            sl.BackColor=this.BackColor;
            sl.BorderColor=this.BorderColor;
            sl.BorderSide=(BorderSide)this.BorderSide.Clone();
            sl.BorderWidth=this.BorderWidth;
            sl.Font=this.Font;
            sl.ForeColor=this.ForeColor;
            sl.FormatString=this.FormatString;
            sl.Height=this.Height;
            sl.Name=this.Name;
            sl.Tag=this.Tag;
            sl.Text=this.Text;
            sl.TextAlign=this.TextAlign;
            sl.Type=this.Type;
            sl.Value=this.Value;
            sl.Visible=this.Visible;
            sl.Width=this.Width;
            sl.X=this.X;
            sl.Y=this.Y;
            sl.Z_Order=this.Z_Order;
            sl.LineBeginner = LineBeginner;
            // CusDefine and PreOutEvent belong to this class rather than Rect, so they are copied
            // here on top of the layout and appearance properties.
            sl.CusDefine=this.CusDefine;
            sl.PreOutEvent=this.PreOutEvent;
            return sl;
        }

        #endregion


        #region ICusDefineLabel 成员

        /// <summary>
        /// Plain field wrapper with no validation. The Localize attributes supply the property
        /// grid's caption, description and category from resource keys.
        /// </summary>
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CusDefine")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.CusDefine")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
        public CusDefineType CusDefine
        {
            get
            {
                return this._cusdefine;
            }
            set
            {
                this._cusdefine = value;
            }
        }

        #endregion

        #region IEvent 成员
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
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
