// Stand-in for System.IO.Ports.SerialPort, compiled only where the build is not on Windows.
// Mono's SerialPort cannot serve Weight (ReceivedBytesThreshold throws, DataReceived is never
// raised, Open fails on a pseudo-terminal), so this class, declared in the program's namespace,
// takes its place with the members Weight calls. The device file is opened, read and written
// through libc; line settings are kept but not applied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SartoConnect
{
    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        private const int ORdWr = 2;
        private const int ONoCtty = 0x100;
        private const int ONonBlock = 0x800;
        private const int InfiniteTimeout = -1;

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc")]
        private static extern int close(int fd);

        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        private readonly List<byte> _in = new List<byte>();
        private volatile bool _open;
        private int _fd = -1;
        private Thread _reader;

        public int DataBits { get; set; } = 8;
        public System.IO.Ports.Parity Parity { get; set; }
        public System.IO.Ports.StopBits StopBits { get; set; } = System.IO.Ports.StopBits.One;
        public System.IO.Ports.Handshake Handshake { get; set; }
        public int BaudRate { get; set; } = 9600;
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }
        public string PortName { get; set; } = "COM1";
        public string NewLine { get; set; } = "\n";
        public int ReadTimeout { get; set; } = InfiniteTimeout;
        public int WriteTimeout { get; set; } = InfiniteTimeout;
        public int ReceivedBytesThreshold { get; set; } = 1;
        public int ReadBufferSize { get; set; } = 4096;

        public bool IsOpen
        {
            get { return _open; }
        }

        public int BytesToRead
        {
            get
            {
                lock (_in)
                {
                    return _in.Count;
                }
            }
        }

        /// <summary>
        /// Writes go straight to the device, so nothing ever waits in an output buffer.
        /// </summary>
        public int BytesToWrite
        {
            get { return 0; }
        }

        public event EventHandler<SerialDataReceivedEventArgs> DataReceived;

        public static string[] GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        public void Open()
        {
            if (_open)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            _fd = open(PortName, ORdWr | ONoCtty | ONonBlock);
            if (_fd < 0)
            {
                throw new IOException("Cannot open " + PortName + ", errno " + Marshal.GetLastWin32Error());
            }
            _open = true;
            _reader = new Thread(ReadLoop) { IsBackground = true };
            _reader.Start();
        }

        /// <summary>
        /// The read loop ends before the descriptor is closed, so no read outlives the port.
        /// </summary>
        public void Close()
        {
            if (!_open)
            {
                return;
            }
            _open = false;
            _reader.Join();
            close(_fd);
            _fd = -1;
            DiscardInBuffer();
        }

        public void Dispose()
        {
            Close();
        }

        private void ReadLoop()
        {
            var buffer = new byte[ReadBufferSize];
            while (_open)
            {
                int count = (int)read(_fd, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                lock (_in)
                {
                    _in.AddRange(new ArraySegment<byte>(buffer, 0, count));
                    Monitor.PulseAll(_in);
                }
                ThreadPool.QueueUserWorkItem(RaiseDataReceived);
            }
        }

        /// <summary>
        /// Raised only while enough bytes still wait: a reply that a waiting read already took
        /// raises nothing.
        /// </summary>
        private void RaiseDataReceived(object state)
        {
            var handler = DataReceived;
            if (handler != null && _open && BytesToRead >= ReceivedBytesThreshold)
            {
                handler(this, new SerialDataReceivedEventArgs());
            }
        }

        /// <summary>
        /// Waits under the lock until the condition holds or ReadTimeout runs out.
        /// </summary>
        private void WaitFor(Func<bool> ready)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            while (!ready())
            {
                if (ReadTimeout == InfiniteTimeout)
                {
                    Monitor.Wait(_in);
                    continue;
                }
                var left = deadline - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                {
                    throw new TimeoutException("The operation has timed out.");
                }
                Monitor.Wait(_in, left);
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (_in)
            {
                WaitFor(() => _in.Count > 0);
                int taken = Math.Min(count, _in.Count);
                _in.CopyTo(0, buffer, offset, taken);
                _in.RemoveRange(0, taken);
                return taken;
            }
        }

        public string ReadTo(string value)
        {
            lock (_in)
            {
                int index = -1;
                WaitFor(() => (index = Encoding.ASCII.GetString(_in.ToArray()).IndexOf(value, StringComparison.Ordinal)) >= 0);
                string text = Encoding.ASCII.GetString(_in.ToArray(), 0, index);
                _in.RemoveRange(0, index + value.Length);
                return text;
            }
        }

        public void Write(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            if ((int)write(_fd, bytes, (IntPtr)bytes.Length) != bytes.Length)
            {
                throw new IOException("Cannot write to " + PortName);
            }
        }

        public void DiscardInBuffer()
        {
            lock (_in)
            {
                _in.Clear();
            }
        }

        public void DiscardOutBuffer()
        {
        }
    }
}
