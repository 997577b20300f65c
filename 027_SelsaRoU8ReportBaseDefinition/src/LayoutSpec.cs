/*
 * Holds pixel measurements, with built-in defaults, for laying out a voucher canvas, its header
 * labels and text boxes, and its grid area. Values can be loaded from a single DataTable row whose
 * column names match the field names, and Equals compares every measurement.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// Marked Serializable so instances can go through .NET serialization; all state lives in these
    /// public int fields.
    /// </summary>
    [Serializable]
    public class LayoutSpec
    {

        public int CanvasHeight = 550;//凭证高度 -
        public int CanvasWeight = 827;//凭证宽度 -
        public int HeaderLabelHeight = 21;//头区标签高度 *
        public int HeaderLabelWidth = 90;//头区标签宽度 *
        public int HeaderTextHeight = 21;//头区文字框高度 *
        public int HeaderTextWidth = 150;//头区文字框宽度 *
        public int Top = 5;//距顶边 *
        public int Left = 5;//距左边 *
        public int LineSpace = 30;//行间距  *
        public int ColSpace = 20;//列间距 *
        public int Cols = 3;//凭证的列数 *
        public int GridBorder = 30;//距下边 *
        public int GridWeight = 827;//网格宽度 -
        public int GridHeight = 200;//网格区域高度 *

        public LayoutSpec() { }

        /// <summary>
        /// Loads values only when the table has exactly one row; with zero or several rows every
        /// field keeps its default. Each cell goes through ToString and int.Parse, so a missing
        /// column, a DBNull cell (which becomes an empty string) or non-integer text throws instead
        /// of falling back to the default.
        /// </summary>
        public LayoutSpec(DataTable dt)
        {
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                this.CanvasHeight = int.Parse(dr["CanvasHeight"].ToString());
                this.CanvasWeight = int.Parse(dr["CanvasWeight"].ToString());
                this.Cols = int.Parse(dr["Cols"].ToString());
                this.ColSpace = int.Parse(dr["ColSpace"].ToString());
                this.GridBorder = int.Parse(dr["GridBorder"].ToString());
                this.GridHeight = int.Parse(dr["GridHeight"].ToString());
                this.GridWeight = int.Parse(dr["GridWeight"].ToString());
                this.HeaderLabelHeight = int.Parse(dr["HeaderLabelHeight"].ToString());
                this.HeaderLabelWidth = int.Parse(dr["HeaderLabelWidth"].ToString());
                this.HeaderTextHeight = int.Parse(dr["HeaderTextHeight"].ToString());
                this.HeaderTextWidth = int.Parse(dr["HeaderTextWidth"].ToString());
                this.Left = int.Parse(dr["Left"].ToString());
                this.LineSpace = int.Parse(dr["LineSpace"].ToString());
                this.Top = int.Parse(dr["Top"].ToString());
            }
        }

        /// <summary>
        /// Two specs are equal when all 14 fields match; a null argument or one that is not a
        /// LayoutSpec gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            LayoutSpec newLS = obj as LayoutSpec;
            if (newLS == null)
            {
                return false;
            }
            if (this.CanvasHeight == newLS.CanvasHeight &&
                this.CanvasWeight == newLS.CanvasWeight &&
                this.Cols == newLS.Cols &&
                this.ColSpace == newLS.ColSpace &&
                this.GridBorder == newLS.GridBorder &&
                this.GridHeight == newLS.GridHeight &&
                this.GridWeight == newLS.GridWeight &&
                this.HeaderLabelHeight == newLS.HeaderLabelHeight &&
                this.HeaderLabelWidth == newLS.HeaderLabelWidth &&
                this.HeaderTextHeight == newLS.HeaderTextHeight &&
                this.HeaderTextWidth == newLS.HeaderTextWidth &&
                this.Left == newLS.Left &&
                this.LineSpace == newLS.LineSpace &&
                this.Top == newLS.Top)
            {
                return true;
            }
            return false;
        }
    }
}
