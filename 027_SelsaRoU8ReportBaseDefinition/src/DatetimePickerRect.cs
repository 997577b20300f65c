/*
 * A ComboBoxRect that paints the same way but accepts only date-time data. When its data source
 * changes, its CheckDataSource override clears any binding whose type is not "DateTime" and warns
 * the user.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
    using System;
    using System.Windows.Forms;
    using SelsaRo.U8.Ex.CustomControls;

    public class DatetimePickerRect : ComboBoxRect
    {
        public DatetimePickerRect()
        {
            base._Type = "DatetimePicker";
        }

        /// <summary>
        /// This constructor always passes "DatetimePicker" as the type.
        /// </summary>
        public DatetimePickerRect(int px, int py, int width, int height, string name, string text) : base(px, py, width, height, name, text, "DatetimePicker")
        {
        }

        /// <summary>
        /// Returns a DatetimePickerRect so the copy keeps the date check, with the same empty
        /// DataSource that the other clones get.
        /// </summary>
        public override Drawing Clone()
        {
            return new DatetimePickerRect { 
                AddHeight = base.AddHeight, 
                AutoHeight = base.AutoHeight, 
                BackColor = base.BackColor, 
                BorderColor = base.BorderColor, 
                BorderSide = (BorderSide) this.BorderSide.Clone(), 
                BorderWidth = base.BorderWidth, 
                DataSource = new DataSource(), 
                Font = base.Font, 
                ForeColor = base.ForeColor, 
                FormatString = base.FormatString, 
                Height = base.Height, 
                Name = base.Name, 
                Tag = base.Tag, 
                Text = base.Text, 
                TextAlign = base.TextAlign, 
                Type = base.Type, 
                Value = base.Value, 
                Visible = base.Visible, 
                Width = base.Width, 
                X = base.X, 
                Y = base.Y, 
                Z_Order = base.Z_Order, 
                AnchorStyle = this._anchorstyle, 
                ReadOnly = this._readonly, 
                Enabled = base.Enabled
            };
        }

        /// <summary>
        /// Called from TextBoxRect's DataSourceChanged handler. Any type other than exactly
        /// "DateTime", including an empty one, clears name, type and caption, and the handler then
        /// copies that empty caption into Text.
        /// </summary>
        protected override void CheckDataSource()
        {
            if (this._DataSource.Type != "DateTime")
            {
                this._DataSource.Name = "";
                this._DataSource.Type = "";
                this._DataSource.Caption = "";
                UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.DateTimeTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
