// Stand-in for the terminal SDK, with a simulated terminal behind it: the player (the simulated streams are JPEG frames).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace sdk.cs.playmanager
{
    /// <summary>
    /// Hands out port numbers counting up from one and keeps a record per port. Each input buffer
    /// is decoded as one whole picture, and its size is stored for the picture-size query. When the
    /// window set by play is a PictureBox, the picture is swapped in on that control's thread and
    /// the one shown before is disposed.
    /// </summary>
    public delegate void fFileEndCallBack(int port, IntPtr user);

    public static class PlayClient
    {
        class Port { public IntPtr Wnd; public int W, H; public Image Shown; }

        static readonly Dictionary<int, Port> ports = new Dictionary<int, Port>();
        static int nextPort;

        static Port P(int port)
        {
            lock (ports) { Port p; ports.TryGetValue(port, out p); return p; }
        }

        public static bool PlayMS_GetFreePort(ref int port)
        {
            lock (ports) { port = ++nextPort; ports[port] = new Port(); }
            return true;
        }

        public static bool PlayMS_OpenStream(int port, uint bufferSize) { return P(port) != null; }
        public static bool PlayMS_SetStreamOpenMode(int port, uint mode) { return P(port) != null; }
        public static bool PlayMS_SetDelayTime(int port, int delay, int threshold) { return P(port) != null; }
        public static bool PlayMS_ResetSourceBuffer(int port) { return true; }

        public static bool PlayMS_Play(int port, IntPtr hWnd)
        {
            Port p = P(port);
            if (p == null) return false;
            p.Wnd = hWnd;
            return true;
        }

        public static bool PlayMS_Stop(int port)
        {
            Port p = P(port);
            if (p == null) return false;
            p.Wnd = IntPtr.Zero;
            return true;
        }

        public static bool PlayMS_CloseStream(int port)
        {
            lock (ports) return ports.Remove(port);
        }

        public static bool PlayMS_InputData(int port, IntPtr buffer, uint size)
        {
            Port p = P(port);
            if (p == null || buffer == IntPtr.Zero || size == 0) return false;
            byte[] data = new byte[size];
            Marshal.Copy(buffer, data, 0, (int)size);
            Bitmap bmp;
            try
            {
                using (var ms = new MemoryStream(data))
                using (Image img = Image.FromStream(ms)) bmp = new Bitmap(img);
            }
            catch { return false; }
            p.W = bmp.Width; p.H = bmp.Height;
            try
            {
                PictureBox pb = p.Wnd == IntPtr.Zero ? null : Control.FromHandle(p.Wnd) as PictureBox;
                if (pb != null && pb.IsHandleCreated && !pb.IsDisposed)
                {
                    pb.BeginInvoke((Action)(() =>
                    {
                        Image old = pb.Image;
                        pb.Image = bmp;
                        if (old != null && old == p.Shown) old.Dispose();
                        p.Shown = bmp;
                    }));
                    return true;
                }
            }
            catch (Exception) { }
            bmp.Dispose();
            return true;
        }

        public static bool PlayMS_GetPictureSize(int port, ref int width, ref int height)
        {
            Port p = P(port);
            bool ok = p != null && p.W > 0;
            width = ok ? p.W : 0;
            height = ok ? p.H : 0;
            return ok;
        }
    }
}
