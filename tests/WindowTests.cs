using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace SartoConnect.Tests
{
    /// <summary>
    /// Written into Settings.bin to stand for a file holding some other type.
    /// </summary>
    [Serializable]
    public class Intruder
    {
        /// <summary>
        /// Static, because the test never gets hold of an instance the formatter might build.
        /// </summary>
        public static bool Built;

        /// <summary>
        /// Runs as soon as the formatter creates the object, before its fields are filled, so any
        /// construction at all sets the flag.
        /// </summary>
        [OnDeserializing]
        private void Deserializing(StreamingContext context)
        {
            Built = true;
        }
    }

    [Collection("Window")]
    public class WindowTests
    {
        [Fact]
        public void NewWindowShowsTheDefaultSettings()
        {
            using (var w = new Window())
            {
                Assert.Equal("1200", w.Text("comboBoxBaudRate"));
                Assert.Equal("7", w.Text("comboBoxDataBits"));
                Assert.Equal("Нечётная", w.Text("comboBoxParity"));
                Assert.Equal("Один", w.Text("comboBoxStopBits"));
                Assert.Equal("RequestToSend", w.Text("comboBoxHandshake"));
                Assert.True(w.Get<RadioButton>("radioButtonRealtime").Checked);
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextWindowRestoresThem()
        {
            using (var w = new Window())
            {
                w.Get<ComboBox>("comboBoxBaudRate").SelectedItem = 9600;
                w.Set("textBoxCommand", "P;x2_");
                w.Set("textBoxTextTo", "<");
                w.Set("textBoxOldText", ".");
                w.Set("textBoxNewText", ",");
                w.Set("textBoxTextAfter", ">");
                w.Get<RadioButton>("radioButtonTimer").Checked = true;
                w.Get<NumericUpDown>("numericUpDownTimer").Value = 5;
                w.Set("textBoxSaveFile", "out.txt");
                w.Get<CheckBox>("checkBoxSaveFile").Checked = true;
                // Turned off here so that the restored value differs from a fresh window's.
                w.Get<CheckBox>("checkBoxCopyBuff").Checked = false;
            }
            // Disposing the window closed it, and that is when the file is written.
            Assert.True(File.Exists("Settings.bin"));
            using (var w = new Window(keepSettings: true))
            {
                Assert.Equal("9600", w.Text("comboBoxBaudRate"));
                Assert.Equal("P;x2_", w.Text("textBoxCommand"));
                Assert.Equal("<", w.Text("textBoxTextTo"));
                Assert.Equal(".", w.Text("textBoxOldText"));
                Assert.Equal(",", w.Text("textBoxNewText"));
                Assert.Equal(">", w.Text("textBoxTextAfter"));
                Assert.True(w.Get<RadioButton>("radioButtonTimer").Checked);
                Assert.False(w.Get<RadioButton>("radioButtonRealtime").Checked);
                Assert.Equal(5, w.Get<NumericUpDown>("numericUpDownTimer").Value);
                Assert.Equal("out.txt", w.Text("textBoxSaveFile"));
                Assert.True(w.Get<CheckBox>("checkBoxSaveFile").Checked);
                Assert.False(w.Get<CheckBox>("checkBoxCopyBuff").Checked);
            }
        }

        [Fact]
        public void SettingsFileOfAnotherTypeIsRefusedBeforeItIsBuilt()
        {
            using (var fs = new FileStream("Settings.bin", FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, new Intruder());
            }
            // Reset after serializing, since the flag is static and shared across runs.
            Intruder.Built = false;
            using (var w = new Window(keepSettings: true))
            {
                // The loader must refuse the foreign type without building it, then fall back to
                // the defaults checked below.
                Assert.False(Intruder.Built);
                Assert.Equal("1200", w.Text("comboBoxBaudRate"));
            }
        }

        [Fact]
        public void HelpListsDescribeTheChosenItem()
        {
            using (var w = new Window())
            {
                w.Get<ComboBox>("comboBoxFunc").SelectedItem = "[ПереводСтроки]";
                Assert.Equal("[ПереводСтроки] - перевод на новую строку", w.Text("textBoxFunc"));
                w.Get<ComboBox>("comboBoxCommand").SelectedItem = "x2_";
                Assert.Equal("x2_ - выводит серийный номер", w.Text("textBoxCommandInfo"));
            }
        }

        [Fact]
        public void PreviewExpandsPlaceholdersBeforeAnyBalance()
        {
            using (var w = new Window())
            {
                w.Set("textBoxTextTo", "[Дата] ");
                w.Set("textBoxTextAfter", " [Время][ПереводСтроки]");
                var example = w.Text("textBoxExample");
                Assert.StartsWith(DateTime.Now.ToShortDateString() + " ", example);
                // The line-break placeholder turns into Environment.NewLine.
                Assert.EndsWith(Environment.NewLine, example);
                // No bracket left means every placeholder was expanded.
                Assert.DoesNotContain("[", example);
            }
        }

        [Fact]
        public void MinimizingHidesToTheTrayAndTheTrayIconBringsTheWindowBack()
        {
            using (var w = new Window())
            {
                var icon = w.Get<NotifyIcon>("notifyIcon");
                w.Driver.WindowState = FormWindowState.Minimized;
                // Hiding to the tray happens while the resize is handled, so the check waits for
                // it.
                Assert.True(w.WaitFor(() => icon.Visible, 5000));
                // A tray click cannot be simulated, so the handler is invoked directly.
                w.Call("NotifyIconClick");
                w.Pump(200);
                Assert.Equal(FormWindowState.Normal, w.Driver.WindowState);
                Assert.False(icon.Visible);
            }
        }
    }
}
