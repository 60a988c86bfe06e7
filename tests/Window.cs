using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SartoConnect.Tests
{
    /// <summary>
    /// Starts the balance stand-ins before Weight first lists the ports, and gives every test the
    /// same fresh working folder for Settings.bin.
    /// </summary>
    public sealed class Balances : IDisposable
    {
        /// <summary>
        /// The stubs are started on these names, and Connect picks them from the port list by
        /// exactly these strings.
        /// </summary>
        public const string Port16 = "/dev/ttyUSB0";
        public const string Port22 = "/dev/ttyUSB1";
        private readonly Process _scale16;
        private readonly Process _scale22;

        public Balances()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sartoconnect-tests"));
            // Settings.bin and the other relative files of every test land in this one temp
            // folder.
            Environment.CurrentDirectory = dir.FullName;
            // Started in the fixture constructor, before any test builds a Driver, so the ports
            // already exist when it lists them.
            _scale16 = Start(Port16, 16);
            _scale22 = Start(Port22, 22);
        }

        public void Type(string line)
        {
            _scale16.StandardInput.WriteLine(line);
            _scale16.StandardInput.Flush();
        }

        private static Process Start(string port, int format)
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the folder that holds stubs/scale.py.
            while (!File.Exists(Path.Combine(root.FullName, "stubs", "scale.py")))
            {
                root = root.Parent;
            }
            var scale = Process.Start(new ProcessStartInfo("python3",
                string.Format("{0} {1} {2}", Path.Combine(root.FullName, "stubs", "scale.py"), port, format))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Blocks until the stub prints its first line, so its port is ready before this
            // returns.
            scale.StandardOutput.ReadLine();
            return scale;
        }

        public void Dispose()
        {
            foreach (var scale in new[] { _scale16, _scale22 })
            {
                // SIGTERM, unlike Process.Kill's SIGKILL, lets the stub handle the signal; it then
                // gets up to 5 s to exit.
                Process.Start("kill", "-TERM " + scale.Id).WaitForExit();
                scale.WaitForExit(5000);
            }
        }
    }

    /// <summary>
    /// Both test classes share this one Balances instance and therefore the same stubs and working
    /// folder.
    /// </summary>
    [CollectionDefinition("Window")]
    public class WindowCollection : ICollectionFixture<Balances>
    {
    }

    /// <summary>
    /// A shown Driver whose private controls and handlers are reached by reflection.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public const string Reading16 = "+   1.2345 g  ";
        public readonly Driver Driver;

        public Window(bool keepSettings = false)
        {
            if (!keepSettings)
            {
                // Starting without a settings file shows the defaults; keepSettings leaves a saved
                // or planted file to be loaded.
                File.Delete("Settings.bin");
            }
            Driver = new Driver();
            Driver.Show();
            // Lets the load and first paint messages run before the test touches the controls.
            Pump(200);
        }

        public T Get<T>(string name)
        {
            // The name must match a private field exactly; otherwise GetField returns null and
            // this throws.
            return (T)typeof(Driver).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Driver);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Set(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        public void Call(string handler)
        {
            // The handler must take (object, EventArgs).
            typeof(Driver).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Driver, new object[] { Driver, EventArgs.Empty });
        }

        public void Connect(string port)
        {
            var ports = Get<ComboBox>("comboBoxPort");
            // IndexOf gives -1 for an unlisted port, which clears the selection; the assertion
            // below then fails.
            ports.SelectedIndex = ports.Items.IndexOf(port);
            Get<Button>("buttonOpenClose").PerformClick();
            Assert.Equal("Разъединить", Text("buttonOpenClose"));
        }

        public void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        /// <summary>
        /// Keeps the window's messages flowing until the condition holds; false after the time.
        /// </summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                // The test runs on the window's thread, so without this no handler, timer tick or
                // serial-data event would run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public void Dispose()
        {
            Driver.Close();
            // Lets the closing messages, including saving the settings, finish before the next
            // window starts.
            Pump(100);
        }
    }
}
