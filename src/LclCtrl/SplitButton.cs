using System;
using System.Drawing;
using System.Windows.Forms;

namespace GridCtrlDev.LclCtrl
{
    /// <summary>
    /// 分割按钮: 按钮面触发 Click, 右侧箭头弹出 ContextMenuStrip
    /// </summary>
    public class SplitButton : Button
    {
        private const int ArrowWidth = 14;
        private bool arrowPressed;

        public SplitButton()
        {
            // The arrow sits in the right padding, so AutoSize leaves room for it.
            Padding = new Padding(0, 0, ArrowWidth, 0);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            arrowPressed = mevent.Button == MouseButtons.Left && mevent.X >= Width - ArrowWidth && ContextMenuStrip != null;
            if (arrowPressed)
                ContextMenuStrip.Show(this, 0, Height);
            else
                base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            // A press on the arrow only opens the menu.
            if (!arrowPressed)
                base.OnClick(e);
            arrowPressed = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth / 2 - 1, y = Height / 2;
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }
}
