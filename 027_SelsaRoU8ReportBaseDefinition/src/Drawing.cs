/*
 * Declares the delegate and interface for an element placed on a report design surface. Such an
 * element carries identity, text, position and size, colors, font, border and layout flags, and a
 * value. It can paint itself onto a Graphics, answer hit tests, move, resize by one edge, test
 * containment against another element and clone itself. Three EventHandler events let holders
 * react to painting, renaming and property changes.
 */
using System;
using System.Drawing;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// Handler signature carrying MoveEventArgs; no member of Drawing declares an event of this
    /// type.
    /// </summary>
    public delegate void MoveHandler(object sender, MoveEventArgs e);
    /// <summary>
    /// Drawing 的摘要说明。
    /// </summary>
    public interface Drawing
    {
        Rectangle getRects();
        string Name
        {
            set;
            get;
        }

        string Text
        {
            set;
            get;
        }
        void setText(string text);
        string Type
        {
            set;
            get;
        }
        Point Location
        {
            set;
            get;
        }
        Size Size
        {
            set;
            get;
        }
        int Z_Order
        {
            set;
            get;
        }

        Color BackColor
        {
            set;
            get;
        }

        Color ForeColor
        {
            set;
            get;
        }


        Font Font
        {
            set;
            get;
        }

        bool Visible
        {
            set;
            get;
        }

        bool AutoHeight
        {
            set;
            get;
        }

        bool AddHeight
        {
            set;
            get;
        }
        bool LineBeginner
        {
            set;
            get;
        }

        string Tag
        {
            set;
            get;
        }

        System.Drawing.ContentAlignment TextAlign
        {
            set;
            get;
        }

        string FormatString
        {
            set;
            get;
        }

        BorderSide BorderSide
        {
            set;
            get;
        }

        Color BorderColor
        {
            set;
            get;
        }

        int BorderWidth
        {
            set;
            get;
        }

        /// <summary>
        /// X, Y, Width and Height sit alongside Location and Size; the interface itself does not
        /// tie the two sets together.
        /// </summary>
        int X
        {
            set;
            get;
        }

        int Y
        {
            set;
            get;
        }

        int Width
        {
            set;
            get;
        }

        int Height
        {
            set;
            get;
        }

        string Parent
        {
            set;
            get;
        }
        object Value
        {
            set;
            get;
        }

        void draw(Graphics g);
        void draw(Graphics g, int x, int y);
        bool contains(int x, int y);
        void Move(int x, int y, int sx, int sy);
        /// <summary>
        /// rb picks which edge is dragged; the enum documents RB_NONE as the case where the user
        /// moves the element rather than stretching it.
        /// </summary>
        void Resize(int x, int y, Resize_Border rb);
        /// <summary>
        /// Takes another Drawing rather than a rectangle, so containment is tested between
        /// elements.
        /// </summary>
        bool bContainedBy(Drawing d);
        int getRuntimeHeight(Graphics g);
        Drawing Clone();
        event EventHandler prePaint;
        event EventHandler nameChanged;
        event EventHandler propChanged;
    }

}
