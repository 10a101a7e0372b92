/*
 * Small WinForms helpers for forms that move and resize themselves, plus common chores.
 * MakeDragable and SizeableCtrlControl attach mouse handlers whose captured locals hold the drag
 * state, so nothing needs to be stored afterwards. KeyValue pairs display text with a value for
 * list controls, WebSite passes a URL to Process.Start, and HttpHelper downloads a whole resource
 * into memory.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EVMEVO.View
{
    /// <summary>
    /// 无边框窗体：在控件上按住左键拖动窗体
    /// </summary>
    public static class DragableControlHelper
    {
        public static void MakeDragable(Control control, Form form)
        {
            // start lives in the closure, one per call, and holds where the left button went down
            // in the control's own coordinates.
            Point start = Point.Empty;
            control.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                    start = e.Location;
            };
            control.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                // The form moves by the pointer's offset from start; the control moves with it, so
                // the pointer ends up over the same spot and the next move measures from there
                // again. Maximized or minimized forms are not moved.
                if (e.Button == MouseButtons.Left && form.WindowState == FormWindowState.Normal)
                    form.Location = new Point(form.Left + e.X - start.X, form.Top + e.Y - start.Y);
            };
        }
    }

    /// <summary>
    /// 无边框窗体：在右下角的控件上按住左键拖动改变窗体大小
    /// </summary>
    public class SizeableCtrlControl
    {
        /// <summary>
        /// The constructor only wires the grip's events; the state sits in the closures, so the
        /// instance need not be kept.
        /// </summary>
        public SizeableCtrlControl(Control grip, Form form)
        {
            Point start = Point.Empty;
            Size size = Size.Empty;
            grip.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left)
                    return;
                // Screen coordinates are used because the grip moves as the form grows, which
                // would shift positions measured relative to it.
                start = Control.MousePosition;
                size = form.Size;
            };
            grip.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left)
                    return;
                Point now = Control.MousePosition;
                // The new size is the size at press plus the pointer's total travel: 800×600 and a
                // move of (+30, -10) give 830×590.
                form.Size = new Size(size.Width + now.X - start.X, size.Height + now.Y - start.Y);
            };
        }
    }

    /// <summary>
    /// 下拉框的显示文字和值
    /// </summary>
    public class KeyValue
    {
        public string Keyx { get; set; }
        public string Valuex { get; set; }

        public KeyValue(string keyx, string valuex)
        {
            Keyx = keyx;
            Valuex = valuex;
        }

        /// <summary>
        /// List controls display ToString, so Keyx is the visible text and Valuex rides along.
        /// </summary>
        public override string ToString()
        {
            return Keyx;
        }
    }

    /// <summary>
    /// 打开网站
    /// </summary>
    public static class WebSite
    {
        public static void Goto(string url)
        {
            // Process.Start with default settings under .NET Framework opens the URL with the
            // program registered for it.
            Process.Start(url);
        }
    }

    /// <summary>
    /// 下载网络资源
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 把地址的内容读入内存流，失败时返回 null
        /// </summary>
        public static Stream GetStream(this string url)
        {
            try
            {
                // DownloadData reads the whole body into memory; the returned MemoryStream starts
                // at position 0 and belongs to the caller. Any exception, not only network errors,
                // gives null.
                using (WebClient client = new WebClient())
                {
                    return new MemoryStream(client.DownloadData(url));
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
