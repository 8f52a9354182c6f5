// Stand-in for the RemoteViewing VNC library (not served here). A small RFB 3.3/3.7/3.8 viewer with only the
// members FrmVnc uses: security type None, Raw encoding, 32-bit true colour, view only.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RemoteViewing.Vnc;

namespace RemoteViewing.Vnc
{
    public class VncFramebuffer
    {
        public VncFramebuffer(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
            Bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppRgb);
        }

        public string Name { get; }
        public int Width { get; }
        public int Height { get; }

        /// <summary>The remote screen as last received.</summary>
        public Bitmap Bitmap { get; }
    }

    public class VncClient
    {
        private TcpClient tcpClient;
        private Stream stream;
        private Thread receiveThread;
        private readonly object writeLock = new object();

        public Version ServerVersion { get; private set; }
        public VncFramebuffer Framebuffer { get; private set; }
        public bool IsConnected { get; private set; }

        public event EventHandler Connected;
        public event EventHandler ConnectionFailed;
        public event EventHandler Closed;
        public event EventHandler FramebufferChanged;

        /// <summary>
        /// Connects and does the handshake; throws when the server can't be reached or refuses.
        /// </summary>
        public void Connect(string host, int port)
        {
            try
            {
                tcpClient = new TcpClient();
                tcpClient.Connect(host, port);
                stream = tcpClient.GetStream();
                Handshake();
            }
            catch (Exception)
            {
                Dispose();
                ConnectionFailed?.Invoke(this, EventArgs.Empty);
                throw;
            }
            IsConnected = true;
            receiveThread = new Thread(ReceiveLoop) { IsBackground = true, Name = "VncReceive" };
            receiveThread.Start();
            Connected?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            Dispose();
        }

        private void Dispose()
        {
            IsConnected = false;
            try { stream?.Dispose(); } catch (Exception) { }
            try { tcpClient?.Close(); } catch (Exception) { }
        }

        private void Handshake()
        {
            string version = Encoding.ASCII.GetString(ReadBytes(12));
            if (!version.StartsWith("RFB "))
            {
                throw new IOException("No RFB server: " + version.Trim());
            }
            int major = int.Parse(version.Substring(4, 3));
            int minor = int.Parse(version.Substring(8, 3));
            if (major > 3 || minor > 8)
            {
                minor = 8;
            }
            minor = minor >= 8 ? 8 : minor >= 7 ? 7 : 3;
            ServerVersion = new Version(3, minor);
            Write(Encoding.ASCII.GetBytes("RFB 003.00" + minor + "\n"));

            if (minor == 3)
            {
                uint securityType = ReadUInt32();
                if (securityType == 0)
                {
                    throw new IOException(ReadReason());
                }
                if (securityType != 1)
                {
                    throw new IOException("Unsupported security type " + securityType);
                }
            }
            else
            {
                int count = ReadByte();
                if (count == 0)
                {
                    throw new IOException(ReadReason());
                }
                bool none = false;
                foreach (byte type in ReadBytes(count))
                {
                    none |= type == 1;
                }
                if (!none)
                {
                    throw new IOException("The server needs a password (security type None not offered).");
                }
                Write(new byte[] { 1 });
                if (minor == 8 && ReadUInt32() != 0)
                {
                    throw new IOException(ReadReason());
                }
            }

            Write(new byte[] { 1 });
            int width = ReadUInt16();
            int height = ReadUInt16();
            ReadBytes(16);
            string name = Encoding.UTF8.GetString(ReadBytes((int)ReadUInt32()));
            Framebuffer = new VncFramebuffer(name, width, height);

            byte[] setPixelFormat = new byte[20];
            setPixelFormat[0] = 0;
            setPixelFormat[4] = 32;
            setPixelFormat[5] = 24;
            setPixelFormat[6] = 0;
            setPixelFormat[7] = 1;
            setPixelFormat[9] = 255;
            setPixelFormat[11] = 255;
            setPixelFormat[13] = 255;
            setPixelFormat[14] = 16;
            setPixelFormat[15] = 8;
            setPixelFormat[16] = 0;
            Write(setPixelFormat);
            Write(new byte[] { 2, 0, 0, 1, 0, 0, 0, 0 });
            RequestUpdate(false);
        }

        private void RequestUpdate(bool incremental)
        {
            Write(new byte[] { 3, (byte)(incremental ? 1 : 0), 0, 0, 0, 0,
                (byte)(Framebuffer.Width >> 8), (byte)Framebuffer.Width, (byte)(Framebuffer.Height >> 8), (byte)Framebuffer.Height });
        }

        private void ReceiveLoop()
        {
            try
            {
                while (IsConnected)
                {
                    int type = ReadByte();
                    switch (type)
                    {
                        case 0:
                            ReadByte();
                            int rects = ReadUInt16();
                            for (int i = 0; i < rects; i++)
                            {
                                ReadRectangle();
                            }
                            FramebufferChanged?.Invoke(this, EventArgs.Empty);
                            RequestUpdate(true);
                            break;
                        case 1:
                            ReadByte();
                            ReadUInt16();
                            ReadBytes(ReadUInt16() * 6);
                            break;
                        case 2:
                            break;
                        case 3:
                            ReadBytes(3);
                            ReadBytes((int)ReadUInt32());
                            break;
                        default:
                            throw new IOException("Unknown RFB message " + type);
                    }
                }
            }
            catch (Exception)
            {
            }
            Dispose();
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void ReadRectangle()
        {
            int x = ReadUInt16();
            int y = ReadUInt16();
            int w = ReadUInt16();
            int h = ReadUInt16();
            int encoding = (int)ReadUInt32();
            if (encoding == -223)
            {
                return;
            }
            if (encoding != 0)
            {
                throw new IOException("Unexpected encoding " + encoding);
            }
            byte[] pixels = ReadBytes(w * h * 4);
            if (w == 0 || h == 0)
            {
                return;
            }
            Bitmap bitmap = Framebuffer.Bitmap;
            lock (bitmap)
            {
                Rectangle area = Rectangle.Intersect(new Rectangle(x, y, w, h), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                if (area.IsEmpty)
                {
                    return;
                }
                BitmapData data = bitmap.LockBits(area, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                try
                {
                    for (int row = 0; row < area.Height; row++)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(pixels, ((area.Y - y + row) * w + (area.X - x)) * 4,
                            IntPtr.Add(data.Scan0, row * data.Stride), area.Width * 4);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
            }
        }

        private string ReadReason()
        {
            return Encoding.UTF8.GetString(ReadBytes((int)ReadUInt32()));
        }

        private void Write(byte[] bytes)
        {
            lock (writeLock)
            {
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int read = stream.Read(buffer, done, count - done);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                done += read;
            }
            return buffer;
        }

        private int ReadByte()
        {
            return ReadBytes(1)[0];
        }

        private int ReadUInt16()
        {
            byte[] b = ReadBytes(2);
            return (b[0] << 8) | b[1];
        }

        private uint ReadUInt32()
        {
            byte[] b = ReadBytes(4);
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}

namespace RemoteViewing.Windows.Forms
{
    /// <summary>
    /// Shows the remote screen of its client, scaled to the control.
    /// </summary>
    public class VncControl : Control
    {
        public VncControl()
        {
            DoubleBuffered = true;
            Client = new VncClient();
            Client.Connected += (s, e) => Connected?.Invoke(this, e);
            Client.ConnectionFailed += (s, e) => ConnectionFailed?.Invoke(this, e);
            Client.Closed += (s, e) => OnUiThread(() => { Closed?.Invoke(this, e); Invalidate(); });
            Client.FramebufferChanged += (s, e) => OnUiThread(Invalidate);
        }

        public VncClient Client { get; }

        public event EventHandler Connected;
        public event EventHandler ConnectionFailed;
        public event EventHandler Closed;

        private void OnUiThread(Action action)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            VncFramebuffer framebuffer = Client.Framebuffer;
            if (framebuffer == null)
            {
                return;
            }
            lock (framebuffer.Bitmap)
            {
                e.Graphics.DrawImage(framebuffer.Bitmap, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            }
        }
    }
}
