// Stand-in for the GraphicControls library's GraphicButton, of which no package is served. A
// Button that draws NormalImage, OverImage or PressedImage for the mouse's state, and is a plain
// button where it has none.
using System.Drawing;
using System.Windows.Forms;

namespace GraphicControls
{
    public class GraphicButton : Button
    {
        public Image NormalImage { get; set; }
        public Image OverImage { get; set; }
        public Image PressedImage { get; set; }
        private bool over, pressed;

        protected override void OnMouseEnter(System.EventArgs e) { over = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { over = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = pressed && PressedImage != null ? PressedImage : over && OverImage != null ? OverImage : NormalImage;
            if (image == null)
                base.OnPaint(e);
            else
                e.Graphics.DrawImage(image, ClientRectangle);
        }
    }
}
