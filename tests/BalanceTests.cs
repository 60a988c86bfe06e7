/*
 * Exercises the balance window and the Weight connection against a simulated balance that the
 * shared Balances fixture provides. Each test opens a Window, fills its controls through Set,
 * connects on a stub port and then asserts on text boxes, the clipboard or a saved file. Where a
 * reply arrives asynchronously, WaitFor polls a condition and Pump keeps the window processing for
 * a given time. Tests change the stub's reading with Type, so every test starts from the same
 * reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SartoConnect.Tests
{
    [Collection("Window")]
    public class BalanceTests
    {
        private readonly Balances _balances;

        /// <summary>
        /// xUnit builds a new instance for each test and injects the one Balances fixture that the
        /// collection shares.
        /// </summary>
        public BalanceTests(Balances balances)
        {
            _balances = balances;
            // The fixture outlives each test, and some tests change its reading. Resetting it here
            // keeps those changes from reaching the next test.
            _balances.Type("1.2345");
        }

        [Fact]
        public void ConnectIdentifiesTheBalance()
        {
            using (var w = new Window())
            {
                w.Set("textBoxCommand", "P");
                w.Connect(Balances.Port16);
                Assert.Equal("SCALE-STUB", w.Text("textModel"));
                Assert.Equal("12345678", w.Text("textSerialNumber"));
                Assert.Equal("+   1.2345", w.Text("textData"));
                Assert.Equal("g", w.Text("textUnit"));
                Assert.Equal("16", w.Text("textBoxLineFormat"));
                // string.Format uses the current culture for the decimal, so the expected
                // resolution text follows the same separator the window does.
                Assert.Equal(string.Format("{0} g", 0.0001m), w.Text("textBoxDis"));
                Assert.Equal("+   1255.7 g  ", w.Text("textBoxExample"));
            }
        }

        [Fact]
        public void ConnectionFailsWhereNothingAnswers()
        {
            // /dev/null opens but never replies, and the second path does not exist at all. Both
            // cases must report failure and leave IsConnection false.
            foreach (var port in new[] { "/dev/null", "/dev/no-such-port" })
            {
                var weight = new Weight(7, Parity.Odd, StopBits.One, Handshake.None, port, 1200, true, true);
                Assert.False(weight.Connection());
                Assert.False(weight.IsConnection);
            }
        }

        [Fact]
        public void DisconnectClearsTheInfoAndAllowsAnotherConnect()
        {
            using (var w = new Window())
            {
                w.Set("textBoxCommand", "P");
                w.Connect(Balances.Port16);
                // While connected, the same button disconnects. The caption then returns to its
                // connect label and the identification fields are emptied.
                w.Get<Button>("buttonOpenClose").PerformClick();
                Assert.Equal("Соединить", w.Text("buttonOpenClose"));
                Assert.Equal("", w.Text("textModel"));
                Assert.Equal("", w.Text("textBoxLineFormat"));
                w.Connect(Balances.Port16);
                Assert.Equal("12345678", w.Text("textSerialNumber"));
            }
        }

        [Fact]
        public void RealtimePollingShowsEachReply()
        {
            using (var w = new Window())
            {
                var shown = new List<string>();
                w.Get<TextBox>("textBoxResult").TextChanged += (sender, e) => shown.Add(w.Text("textBoxResult"));
                w.Set("textBoxCommand", "P;x2_");
                w.Connect(Balances.Port16);
                // The ';'-separated command list is sent in turn, so the result shows the reading
                // and then the serial number.
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == Window.Reading16));
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "12345678"));
                _balances.Type("250.5");
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "+    250.5 g  "));
                // Pumping for a second lets many more polling rounds pass, and each of them is
                // recorded by the TextChanged handler.
                w.Pump(1000);
                // No reply is lost to the handler that waits for the print key.
                Assert.DoesNotContain("Ожидание", shown);
                w.Set("textBoxCommand", "T");
                // Switching the command to T makes the result show the waiting text.
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "Ожидание"));
            }
        }

        [Fact]
        public void TimerModeAppendsOneReadingPerRoundToTheFile()
        {
            var file = Path.GetFullPath("readings.txt");
            // File.Delete does not throw on a missing file. Removing leftovers means only this
            // run's readings are counted.
            File.Delete(file);
            using (var w = new Window())
            {
                w.Set("textBoxCommand", "P");
                // The after-text token ends each appended reading with a line break, which the
                // split below relies on.
                w.Set("textBoxTextAfter", "[ПереводСтроки]");
                w.Get<RadioButton>("radioButtonTimer").Checked = true;
                w.Set("textBoxSaveFile", file);
                w.Get<CheckBox>("checkBoxSaveFile").Checked = true;
                w.Connect(Balances.Port16);
                w.Pump(4500);
                // Disconnecting before the file is read stops the timer from appending any more.
                w.Get<Button>("buttonOpenClose").PerformClick();
            }
            var lines = File.ReadAllText(file).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // The trailing line break leaves an empty last element, so Length - 1 counts readings.
            // Over 4.5 s of pumping, 3 to 5 rounds are accepted.
            Assert.InRange(lines.Length - 1, 3, 5);
            Assert.All(lines, line => Assert.Contains(line, new[] { Window.Reading16, "" }));
            Assert.Equal("", lines[lines.Length - 1]);
        }

        [Fact]
        public void PrintKeyReadingGoesToTheResultAndTheClipboard()
        {
            using (var w = new Window())
            {
                w.Get<RadioButton>("radioButtonPrint").Checked = true;
                w.Set("textBoxTextTo", "W=");
                w.Connect(Balances.Port16);
                // Pumping first lets the connection settle before the print key is sent.
                w.Pump(2000);
                _balances.Type("p");
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "W=" + Window.Reading16));
                Assert.True(w.WaitFor(() => Clipboard.GetText() == "W=" + Window.Reading16));
                // A window too busy to show the reading at once still copies that reading.
                _balances.Type("250.5");
                _balances.Type("p");
                // Sleeping on the test thread blocks the window's message loop while both
                // keystrokes arrive.
                Thread.Sleep(500);
                Assert.True(w.WaitFor(() => Clipboard.GetText() == "W=+    250.5 g  "));
                // In another mode the print key no longer stops the polling.
                w.Set("textBoxCommand", "P");
                _balances.Type("3.5");
                w.Get<RadioButton>("radioButtonTimer").Checked = true;
                // After the switch to timer mode, polling shows the new reading with the prefix
                // still applied.
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "W=+      3.5 g  "));
                _balances.Type("p");
                _balances.Type("7.25");
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "W=+     7.25 g  "));
            }
        }

        [Fact]
        public void LineProcessingShapesTheResultAndTheExample()
        {
            using (var w = new Window())
            {
                w.Set("textBoxCommand", "P");
                w.Set("textBoxTextTo", "[СерийныйНомер]:");
                // The old and new lists pair up by position: "+" becomes "plus" and "g" becomes
                // "gram", as the example shows.
                w.Set("textBoxOldText", "+;g");
                w.Set("textBoxNewText", "plus;gram");
                w.Set("textBoxTextAfter", ";");
                w.Connect(Balances.Port16);
                Assert.Equal("12345678:plus   1255.7 gram  ;", w.Text("textBoxExample"));
                Assert.True(w.WaitFor(() => w.Text("textBoxResult") == "12345678:plus   1.2345 gram  ;"));
                w.Set("textBoxTextTo", "");
                w.Set("textBoxTextAfter", "");
                w.Get<TabControl>("tabControl").SelectedIndex = 2;
                w.Get<Button>("buttonMakeNumber").PerformClick();
                // With the prefix and suffix cleared, the number is taken from the example reading
                // "1255.7" and shown with a comma separator.
                Assert.Equal("1255,7", w.Text("textBoxExample"));
            }
        }

        [Fact]
        public void Format22ReadsTheValueAfterThePrefix()
        {
            using (var w = new Window())
            {
                w.Set("textBoxCommand", "P");
                w.Connect(Balances.Port22);
                Assert.Equal("22", w.Text("textBoxLineFormat"));
                Assert.Equal("+   1.2345", w.Text("textData"));
                Assert.Equal("g", w.Text("textUnit"));
                w.Get<TabControl>("tabControl").SelectedIndex = 2;
                w.Get<Button>("buttonMakeNumber").PerformClick();
                // The value is read from after the format-22 prefix, which gives "0,0003" here.
                Assert.Equal("0,0003", w.Text("textBoxExample"));
            }
        }
    }
}
