/*
 * Connects to a scale over a serial port through Weight, shows the scale's identity data, and
 * turns each reading into output text. Settings are read from Settings.bin at load, with a binder
 * that admits only the Settings type, and written back on closing. Connecting creates Weight,
 * attaches a handler that runs once for the identity data, then calls the three mode handlers so
 * that only the checked mode starts. Realtime and timer modes run ThreadDataReceived as a
 * background task; print mode subscribes WWeightDataEvent instead. Every reading goes through
 * TextReplace, gets the prefix and suffix added, then has its placeholders filled by
 * TextReplaceToAfter before it is shown, copied or appended to a file. CloseThread must run before
 * any new loop starts, because the loop shares _closeThreadSync, _pause and _pauseTimer with the
 * UI thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using SartoConnect.Properties;

namespace SartoConnect
{
    public partial class Driver : Form
    {
        /// <summary>
        /// Null while disconnected; set on connect and cleared on disconnect. The polling loop
        /// checks it on every round.
        /// </summary>
        private Weight _w;
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds the settings; replaced by the deserialized instance only when Settings.bin is read
        /// without error.
        /// </summary>
        private Settings _ps;
        /// <summary>
        /// Sample reading used for the preview, chosen by line format once identity data arrives.
        /// Until then it is null, TextReplace returns null, and the preview shows only the prefix
        /// and suffix.
        /// </summary>
        private string _textExample;
        /// <summary>
        /// Set by CloseThread on the UI thread and read by the loop on the worker thread; volatile
        /// so the loop sees the change.
        /// </summary>
        private volatile bool _closeThreadSync;
        /// <summary>
        /// Last task started by the realtime or timer mode; CloseThread waits on it.
        /// </summary>
        private Task _t;
        private readonly Icon _iconGray = Resources.IconGray;
        private readonly Icon _iconColor = Resources.IconColor;
        /// <summary>
        /// Target length of one polling round in ms; kept at 0 in realtime mode so rounds follow
        /// each other without waiting.
        /// </summary>
        private int _pauseTimer;
        /// <summary>
        /// Delay in ms before each command sent within a round.
        /// </summary>
        private int _pause;

        public Driver()
        {
            // Setting index 0 below fires the SelectedIndexChanged handlers, so both help text
            // boxes are filled at start.
            Log.Trace("Запуск...");
            InitializeComponent();
            comboBoxFunc.SelectedIndex = 0;
            comboBoxCommand.SelectedIndex = 0;
        }

        /// <summary>
        /// Допускает при чтении настроек только тип настроек
        /// </summary>
        private sealed class SettingsBinder : SerializationBinder
        {
            /// <summary>
            /// Only the full name of Settings is resolved and the assembly name is ignored; any
            /// other type in the stream throws, which DriverLoad catches and logs, keeping default
            /// settings.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Settings).FullName)
                {
                    return typeof(Settings);
                }
                throw new SerializationException("Недопустимый тип: " + typeName);
            }
        }

        /// <summary>
        /// Fills each combo box from Weight's lists or enums, then selects the saved value. IndexOf
        /// compares with Equals, so the saved value must match an item's type and value; otherwise
        /// it returns -1 and no item is selected.
        /// </summary>
        private void DriverLoad(object sender, EventArgs e)
        {
            Log.Trace("Десерелизация.");
            // Defaults are created first, so _ps is never null on closing even when the file is
            // missing or rejected.
            _ps = new Settings();
            var bf = new BinaryFormatter();
            bf.Binder = new SettingsBinder();

            try
            {
                using (var fs = new FileStream("Settings.bin", FileMode.Open, FileAccess.Read))
                {
                    _ps = (Settings)bf.Deserialize(fs);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }

            foreach (var i in Weight.WeightPort)
            {
                comboBoxPort.Items.Add(i);
            }
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = comboBoxPort.Items.IndexOf(_ps.Port);
            }

            foreach (var i in Weight.WeightBaudRate)
            {
                comboBoxBaudRate.Items.Add(i);
            }
            if (comboBoxBaudRate.Items.Count > 0)
            {
                comboBoxBaudRate.SelectedIndex = comboBoxBaudRate.Items.IndexOf(_ps.BaudRate);
            }

            foreach (var i in Weight.WeightDataBits)
            {
                comboBoxDataBits.Items.Add(i);
            }
            if (comboBoxDataBits.Items.Count > 0)
            {
                comboBoxDataBits.SelectedIndex = comboBoxDataBits.Items.IndexOf(_ps.DataBits);
            }

            // Enum names are shown as text, but on connect the SelectedIndex is cast straight to
            // Parity, so an item's position stands for the Parity value of that number.
            // Enum.GetValues lists values in ascending numeric order.
            foreach (var i in Enum.GetValues(typeof(Weight.WeightParity)))
            {
                comboBoxParity.Items.Add(i.ToString());
            }
            if (comboBoxParity.Items.Count > 0)
            {
                comboBoxParity.SelectedIndex = comboBoxParity.Items.IndexOf(_ps.Parity);
            }

            foreach (var i in Enum.GetValues(typeof(Weight.WeightStopBits)))
            {
                comboBoxStopBits.Items.Add(i.ToString());
            }
            if (comboBoxStopBits.Items.Count > 0)
            {
                comboBoxStopBits.SelectedIndex = comboBoxStopBits.Items.IndexOf(_ps.StopBits);
            }

            foreach (var i in Enum.GetValues(typeof(Weight.WeightHandshake)))
            {
                comboBoxHandshake.Items.Add(i.ToString());
            }
            if (comboBoxHandshake.Items.Count > 0)
            {
                comboBoxHandshake.SelectedIndex = comboBoxHandshake.Items.IndexOf(_ps.Handshake);
            }

            // These strings are turned back into booleans with bool.Parse when connecting.
            foreach (var i in Weight.WeightDtrEnable)
            {
                comboBoxDtr.Items.Add(i.ToString());
            }
            if (comboBoxDtr.Items.Count > 0)
            {
                comboBoxDtr.SelectedIndex = comboBoxDtr.Items.IndexOf(_ps.DtrEnable);
            }

            foreach (var i in Weight.WeightRtsEnable)
            {
                comboBoxRts.Items.Add(i.ToString());
            }
            if (comboBoxDtr.Items.Count > 0)
            {
                comboBoxRts.SelectedIndex = comboBoxRts.Items.IndexOf(_ps.RtsEnable);
            }

            // Setting Checked and Value fires the change handlers. _w is still null here, so the
            // mode handlers return early, while the value handlers update _pauseTimer and _pause.
            textBoxCommand.Text = _ps.Command;
            radioButtonRealtime.Checked = _ps.RadioButtonRealtimeChecked;
            radioButtonPrint.Checked = _ps.RadioButtonPrint;
            radioButtonTimer.Checked = _ps.RadioButtonTimer;
            numericUpDownTimer.Value = _ps.TimeOutCommand;
            numericUpDownPause.Value = _ps.PauseCommand;

            textBoxTextTo.Text = _ps.TextTo;
            textBoxOldText.Text = _ps.TextOld;
            textBoxNewText.Text = _ps.TextNew;
            textBoxTextAfter.Text = _ps.TextAfter;

            checkBoxCopyBuff.Checked = _ps.CheckBoxCopyBuff;
            checkBoxSaveFile.Checked = _ps.CheckBoxSaveFile;
            textBoxSaveFile.Text = _ps.SaveFile;
        }

        /// <summary>
        /// Hides the form, stops the polling loop before disconnecting so no command is in
        /// progress, then copies the control state into _ps and serializes it.
        /// </summary>
        private void DriverFormClosing(object sender, FormClosingEventArgs e)
        {
            Visible = false;
            CloseThread();

            if (_w != null)
            {
                _w.Disconnection();
            }

            //Сохранить настройки
            _ps.Port = comboBoxPort.Text;
            _ps.DataBits = int.Parse(comboBoxDataBits.Text);
            _ps.BaudRate = int.Parse(comboBoxBaudRate.Text);
            _ps.Parity = comboBoxParity.Text;
            _ps.StopBits = comboBoxStopBits.Text;
            _ps.Handshake = comboBoxHandshake.Text;
            _ps.DtrEnable = comboBoxDtr.Text;
            _ps.RtsEnable = comboBoxRts.Text;

            _ps.Command = textBoxCommand.Text;
            _ps.RadioButtonRealtimeChecked = radioButtonRealtime.Checked;
            _ps.RadioButtonPrint = radioButtonPrint.Checked;
            _ps.RadioButtonTimer = radioButtonTimer.Checked;
            _ps.TimeOutCommand = numericUpDownTimer.Value;
            _ps.PauseCommand = numericUpDownPause.Value;

            _ps.TextTo = textBoxTextTo.Text;
            _ps.TextOld = textBoxOldText.Text;
            _ps.TextNew = textBoxNewText.Text;
            _ps.TextAfter = textBoxTextAfter.Text;

            _ps.CheckBoxCopyBuff = checkBoxCopyBuff.Checked;
            _ps.CheckBoxSaveFile = checkBoxSaveFile.Checked;
            _ps.SaveFile = textBoxSaveFile.Text;

            Log.Trace("Серелезация.");
            var bf = new BinaryFormatter();
            try
            {
                // FileMode.Create overwrites the previous file; a write error is only logged.
                using (var fs = new FileStream("Settings.bin", FileMode.Create, FileAccess.Write))
                {
                    bf.Serialize(fs, _ps);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
            }
            Log.Trace("Закрытие...");
        }

        /// <summary>
        /// Кнопка подключения разрыва
        /// </summary>
        private void ButtonOpenCloseClick(object sender, EventArgs e)
        {
            // The button caption serves as the connection state: "Соединить" means disconnected,
            // and the captions set below must match the compared string exactly.
            Log.Trace("Нажата кнопка buttonOpenClose_Click", sender);

            //Подключиться
            if (buttonOpenClose.Text.Equals("Соединить"))
            {
                //Установить значение текста
                buttonOpenClose.Text = "Соединение";
                buttonOpenClose.Enabled = false;

                //Создать объект подключение 
                try
                {
                    // Combo box indexes are cast to the System.IO.Ports enums. If construction
                    // throws, the error is logged and _w keeps its previous value, which is null
                    // after startup or after a disconnect.
                    _w = new Weight(int.Parse(comboBoxDataBits.Text),
                              (Parity) comboBoxParity.SelectedIndex,
                              (StopBits) comboBoxStopBits.SelectedIndex,
                              (Handshake) comboBoxHandshake.SelectedIndex,
                              comboBoxPort.Text,
                              int.Parse(comboBoxBaudRate.Text),
                              bool.Parse(comboBoxDtr.Text), bool.Parse(comboBoxRts.Text));
                }
                catch (Exception weightException)
                {
                    Log.Error("Ошибка Создания объекта " + weightException.Message);
                }

                // The delegate is declared before it is assigned so the handler can refer to
                // itself and unsubscribe after its first call.
                WeightInfoReceivedEventHandler wWeightInfoReceivedEvent = null;

                if (_w != null)
                {
                    // Fills the identity boxes, then builds the preview sample from the line
                    // format the scale reports.
                    _w.WeightInfoReceivedEvent += wWeightInfoReceivedEvent = delegate(object sender1, WeightInfoReceivedEventArgs e1)
                    {
                        Log.Trace(e1.Model + " " + e1.SerialNumber);
                        //Получить информацию
                        textSerialNumber.Text = e1.SerialNumber;
                        textModel.Text = e1.Model;

                        _w.WeightInfoReceivedEvent -= wWeightInfoReceivedEvent;

                        textData.Text = e1.Data;
                        textUnit.Text = e1.Unit;
                        textBoxLineFormat.Text = e1.LineFormat.ToString();
                        textBoxDis.Text = String.Format("{0} {1}", e1.Discreteness, e1.Unit);

                        // The preview sample depends on the scale's line format. It is kept in
                        // _textExample so the replacement text boxes can rebuild the preview.
                        if (textBoxLineFormat.Text.Equals("16"))
                        {
                            _textExample = "+   1255.7 g  ";
                            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text+TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text)+textBoxTextAfter.Text);
                        }
                        else
                        {
                            _textExample = "N     +   0.0003 g  ";
                            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text+TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text)+textBoxTextAfter.Text);
                        }
                    };

                    //Установить данные обработчика
                    _w.Connection();
                }

                // Only the handler whose radio button is checked acts; the others return early.
                // The print handler also removes its data subscription when print mode is not
                // chosen.
                RadioButtonRealtimeCheckedChanged(this, EventArgs.Empty);
                RadioButtonTimerCheckedChanged(this, EventArgs.Empty);
                RadioButtonPrintCheckedChanged(this, EventArgs.Empty);

                Log.Trace("Нажата кнопка: Открыть порт");
                // Either construction failed or Weight reports no connection; the button returns
                // to its connect state.
                if (_w == null || !_w.IsConnection)
                {
                    MessageBox.Show("Ошибка подключения", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    buttonOpenClose.Text = "Соединить";
                    buttonOpenClose.Enabled = true;
                }
                else
                {
                    Icon = _iconColor;
                    buttonOpenClose.Text = "Разъединить";
                    buttonOpenClose.Enabled = true;
                }
            }
            else
            {
                // Disconnect branch: clears the identity boxes, stops the loop, disconnects and
                // resets the caption and icon.
                buttonOpenClose.Text = "Разъеденение";
                buttonOpenClose.Enabled = false;

                //Очистить поля
                textSerialNumber.Text = String.Empty;
                textModel.Text = String.Empty;
                textData.Text = String.Empty;
                textUnit.Text = String.Empty;
                textBoxLineFormat.Text = String.Empty;
                textBoxDis.Text = String.Empty;

                //Разорвать соединение
                Log.Trace("Нажата кнопка: Разъеденение");
                // The loop must finish before Disconnection so it does not call GetDataWeight on a
                // closed connection.
                CloseThread();

                if (_w != null)
                {
                    _w.Disconnection();
                }
                _w = null;

                //Установка активности кнопок и состояния меню
                buttonOpenClose.Enabled = true;
                buttonOpenClose.Text = "Соединить";
                Icon = _iconGray;
                SetTextResultAsync(String.Empty);
                ClipboardCopy("");
            }
        }

        /// <summary>
        /// Изменение текст После
        /// </summary>
        private void TextBoxTextAfterTextChanged(object sender, EventArgs e)
        {
            // Rebuilds the preview with the same pipeline that live readings go through.
            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text + TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text) + textBoxTextAfter.Text);
        }

        /// <summary>
        /// Изменение текст До
        /// </summary>
        private void TextBoxTextToTextChanged(object sender, EventArgs e)
        {
            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text + TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text) + textBoxTextAfter.Text);
        }

        /// <summary>
        /// Изменение На что
        /// </summary>
        private void TextBoxNewTextTextChanged(object sender, EventArgs e)
        {
            // Same preview rebuild, run when the replacement list changes.
            string text = TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text);
            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text + text + textBoxTextAfter.Text);
        }

        /// <summary>
        /// Изменение Что
        /// </summary>
        private void TextBoxOldTextTextChanged(object sender, EventArgs e)
        {
            // Same preview rebuild, run when the search list changes.
            string text = TextReplace(_textExample, textBoxOldText.Text, textBoxNewText.Text);
            textBoxExample.Text = TextReplaceToAfter(textBoxTextTo.Text + text + textBoxTextAfter.Text);
        }

        /// <summary>
        /// Замена текста по спискам Что / На что
        /// </summary>
        private static string TextReplace(string value, string oldValue, string newValue)
        {
            // Splits both lists on ';' and pairs entries by position. Search entries without a
            // partner are ignored, and empty search entries are skipped because String.Replace
            // rejects an empty search string. Replacements run in order, so later pairs act on the
            // results of earlier ones. For example, old "N; ;+" and new ";;" split into three
            // entries each, and all three strings are removed. A null value is returned as null.
            if (oldValue == null || newValue == null)
            {
                return string.Empty;
            }

            string[] oldField = oldValue.Split(new[] { ';' });
            string[] newField = newValue.Split(new[] { ';' });
            for (int i = 0; i < oldField.Length; i++)
            {
                if (newField.Length > i)
                {
                    if (value != null)
                    {
                        if (!oldField[i].Equals(string.Empty))
                        {
                            value = value.Replace(oldField[i], newField[i]);
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Подстановка функций в текст
        /// </summary>
        private string TextReplaceToAfter(string value)
        {
            // Fills placeholders with values taken when the call runs. The date and time formats
            // follow the current culture. Serial number, model and unit come from the identity
            // text boxes, so they are empty before connecting.
            if (value == null)
            {
                return string.Empty;
            }

            string text = value;

            text = text.Replace("[Дата]", DateTime.Now.ToShortDateString());
            text = text.Replace("[ДатаТекст]", DateTime.Now.ToLongDateString());
            text = text.Replace("[Время]", DateTime.Now.ToLongTimeString());
            text = text.Replace("[СерийныйНомер]", textSerialNumber.Text);
            text = text.Replace("[Модель]", textModel.Text);
            text = text.Replace("[Ед.Изм.]", textUnit.Text);
            text = text.Replace("[ПереводСтроки]", Environment.NewLine);

            return text;
        }

        /// <summary>
        /// По событию
        /// </summary>
        private void RadioButtonRealtimeCheckedChanged(object sender, EventArgs e)
        {
            // Realtime mode starts the loop with a zero round period, so only the per-command
            // pause slows it down.
            if (!radioButtonRealtime.Checked)
            {
                return;
            }

            if (_w == null)
            {
                return;
            }

            CloseThread();
            SetTextResultAsync(String.Empty);
            _pauseTimer = 0;
            _pause = (int)numericUpDownPause.Value * 1000;
            _t = Task.Factory.StartNew(ThreadDataReceived);
        }

        /// <summary>
        /// По кнопке
        /// </summary>
        private void RadioButtonPrintCheckedChanged(object sender, EventArgs e)
        {
            // Print mode stops any running loop and instead reacts to data that Weight raises
            // through WeightDataEvent.
            if (!radioButtonPrint.Checked)
            {
                // Leaving print mode drops the handler, so the print key cannot stop the polling
                // of the chosen mode.
                if (_w != null)
                {
                    _w.WeightDataEvent -= WWeightDataEvent;
                }
                return;
            }

            if (_w == null)
            {
                return;
            }

            CloseThread();
            SetTextResultAsync(String.Empty);

            // Removing before adding keeps exactly one subscription when this handler runs again,
            // for example on each connect.
            _w.WeightDataEvent -= WWeightDataEvent;

            _w.WeightDataEvent += WWeightDataEvent;
        }

        /// <summary>
        /// Handles one pushed reading: runs the replacement and placeholder pipeline, shows the
        /// result, and copies or saves it depending on the check boxes.
        /// </summary>
        private void WWeightDataEvent(object sender, WeightDataReceivedEventArgs e)
        {
            CloseThread();
            string text = TextReplaceToAfter(textBoxTextTo.Text + TextReplace(e.Result, textBoxOldText.Text, textBoxNewText.Text) + textBoxTextAfter.Text);
            SetTextResultAsync(text);
            if (checkBoxCopyBuff.Checked)
            {
                ClipboardCopy(text);
            }
            if (checkBoxSaveFile.Checked)
            {
                FileSave(text);
            }
        }

        /// <summary>
        /// С заданной повторяемостью
        /// </summary>
        private void RadioButtonTimerCheckedChanged(object sender, EventArgs e)
        {
            // Timer mode makes each round last at least the chosen number of seconds; 5 gives
            // _pauseTimer 5000 ms.
            if (!radioButtonTimer.Checked)
            {
                return;
            }

            if (_w == null)
            {
                return;
            }

            CloseThread();
            SetTextResultAsync(String.Empty);

            _pauseTimer = (int)numericUpDownTimer.Value * 1000;
            _pause = (int)numericUpDownPause.Value * 1000;
            _t = Task.Factory.StartNew(ThreadDataReceived);
        }

        /// <summary>
        /// Функция в буфер обмена
        /// </summary>
        private void ClipboardCopy(string value)
        {
            // An empty string returns at once. Otherwise the data object is built here and the
            // clipboard is set on the UI thread through BeginInvoke, because the clipboard
            // requires an STA thread.
            if (String.IsNullOrEmpty(value))
            {
                return;
            }

            var copy = new DataObject(DataFormats.Text, value);

            if (!IsHandleCreated)
            {
                return;
            }

            // Use BeginInvoke instead of Invoke, to avoid blocking the thread

            IAsyncResult sta = BeginInvoke(new Action(() =>
            {
                try
                {
                    // false means the data is not kept after the program exits; the call retries 3
                    // times at 100 ms intervals.
                    System.Windows.Forms.Clipboard.SetDataObject(copy, false, 3, 100);
                }
                catch (Exception ex)
                {
                    Log.Error("Clipboard: " + ex.Message);
                }
            }));
            // Waits up to 310 ms, which is 3 retries of 100 ms plus 10, so the caller returns even
            // if the UI thread is busy.
            sta.AsyncWaitHandle.WaitOne(3 * 100 + 10);
        }

        /// <summary>
        /// Записать в файл (синхронно)
        /// </summary>
        private void FileSave(string value)
        {
            // Appends the text to the chosen path. No separator is added between entries, so any
            // line break has to come from a placeholder such as [ПереводСтроки].
            if (value == null)
            {
                return;
            }
            //Сохранить файл
            try
            {
                using (FileStream fs = System.IO.File.Open(textBoxSaveFile.Text, FileMode.Append))
                {
                    // GetBytes emits no byte order mark even with this flag, so appended chunks
                    // are plain UTF-8.
                    byte[] info = new UTF8Encoding(true).GetBytes(value);
                    fs.Write(info, 0, info.Length);
                }
            }
            catch (Exception exception)
            {
                Log.ErrorException("FileSave: " + exception.Message, exception);
            }
        }

        /// <summary>
        /// Установить текст распознанный
        /// </summary>
        private void SetTextResultAsync(string value)
        {
            // Does nothing before the text box has a handle. Each call also toggles the tray icon,
            // so it blinks with every result.
            if (!textBoxResult.IsHandleCreated)
            {
                return;
            }

            IAsyncResult sta = textBoxResult.BeginInvoke(new Action(() =>
            {
                textBoxResult.Text = value;
                AnimationNotifyIcon();
            }));
            // Waits at most 20 ms for the UI update and then continues even if it has not run.
            sta.AsyncWaitHandle.WaitOne(2 * 10);
        }

        /// <summary>
        /// Сохранить в файл
        /// </summary>
        private void ButtonSaveFileClick(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // FileName stays empty when the dialog is cancelled, and then the path is kept as
                // it was.
                openFileDialog.ShowDialog(this);
                if (!openFileDialog.FileName.Equals(String.Empty))
                {
                    textBoxSaveFile.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Выбор функции
        /// </summary>
        private void ComboBoxFuncSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows help text for the selected placeholder; the names must match those replaced in
            // TextReplaceToAfter.
            if (comboBoxFunc.Text.Equals("[Дата]"))
            {
                textBoxFunc.Text = "[Дата] - выводит текущую дату, например: 16.08.2011";
            }
            else if (comboBoxFunc.Text.Equals("[ДатаТекст]"))
            {
                textBoxFunc.Text = "[ДатаТекст] - выводит текущую дату, например: 17 марта 2011 г.";
            }
            else if (comboBoxFunc.Text.Equals("[Время]"))
            {
                textBoxFunc.Text = "[Время] - выводит текущуе время, например: 17:30:11";
            }
            else if (comboBoxFunc.Text.Equals("[СерийныйНомер]"))
            {
                textBoxFunc.Text = "[СерийныйНомер] - выводит серийный номер, например: 25825064";
            }
            else if (comboBoxFunc.Text.Equals("[Модель]"))
            {
                textBoxFunc.Text = "[Модель] - выводит модель, например: CE 224-C";
            }
            else if (comboBoxFunc.Text.Equals("[Ед.Изм.]"))
            {
                textBoxFunc.Text = "[Ед.Изм.] - выводит единицу измерения, например: g";
            }
            else if (comboBoxFunc.Text.Equals("[ПереводСтроки]"))
            {
                textBoxFunc.Text = "[ПереводСтроки] - перевод на новую строку";
            }
            else
            {
                textBoxFunc.Text = "Неизвестная функция";
            }
        }

        /// <summary>
        /// Поток - получить данные
        /// </summary>
        private void ThreadDataReceived()
        {
            // Each round splits the command box on ';' and sends the parts one by one. Every
            // response goes through the text pipeline and is shown on its own, while the combined
            // text of the round is what gets copied and saved.
            Log.Trace("Поток запущен: ThreadDataReceived");

            //Отслеживать состояния потока
            while (_w != null && (_w.IsConnection && !_closeThreadSync))
            {
                //Засекаем время
                var sw = new Stopwatch();
                sw.Restart();
                //Разделить строку
                string[] commands = textBoxCommand.Text.Split(new[] { ';' });
                string textBoxResultBuf = String.Empty;
                for (int i = 0; i < commands.Length; i++)
                {
                    if (commands[i].Length == 0)
                    {
                        continue;
                    }

                    commands[i] = '\u001B' + commands[i] + "\r\n";
                    if (_pause > 0)
                    {
                        Thread.Sleep(_pause);
                    }

                    string value = _w.GetDataWeight(commands[i]);
                    if (value != null && !_closeThreadSync)
                    {
                        string text = TextReplaceToAfter(textBoxTextTo.Text + TextReplace(value, textBoxOldText.Text, textBoxNewText.Text) + textBoxTextAfter.Text);
                        textBoxResultBuf += text;
                        SetTextResultAsync(text);
                    }
                    else
                    {
                        // A null response, or one that arrives after a stop was requested, shows
                        // the waiting text and adds nothing to the round's buffer.
                        SetTextResultAsync("Ожидание");
                    }
                }

                if (checkBoxCopyBuff.Checked)
                {
                    ClipboardCopy(textBoxResultBuf);
                }

                if (checkBoxSaveFile.Checked)
                {
                    FileSave(textBoxResultBuf);
                }

                // The sleep makes up the rest of the round period: with 5000 ms and a round that
                // took 1200 ms, it sleeps 3800 ms. A round that overruns the period, or realtime
                // mode, skips the sleep.
                int delta = (int)sw.Elapsed.TotalMilliseconds;
                int sleep = _pauseTimer - delta;
                if (sleep > 0)
                {
                    Thread.Sleep(sleep);
                }
            }

            Log.Trace("Поток остановлен: ThreadDataReceived");
        }

        /// <summary>
        /// Остановить поток
        /// метод выполнения: Общего
        /// </summary>
        private void CloseThread()
        {
            // Zeroing the delays makes the rest of the current round and its end skip their
            // sleeps, though a sleep already in progress still runs to its end.
            _closeThreadSync = true;
            _pause = 0;
            _pauseTimer = 0;
            if (_t != null && !_t.IsCompleted)
            {
                // Blocks the caller until the loop has left its while condition.
                _t.Wait();
            }
            // Cleared again so the next loop that is started is not stopped at once.
            _closeThreadSync = false;
        }

        /// <summary>
        /// Which of the two icons the tray currently shows.
        /// </summary>
        private bool _animation = false;

        /// <summary>
        /// Swaps between the gray and color icons on each call.
        /// </summary>
        private void AnimationNotifyIcon()
        {
            if (_animation)
            {
                notifyIcon.Icon = _iconGray;
                _animation = false;
            }
            else
            {
                notifyIcon.Icon = _iconColor;
                _animation = true;
            }
        }

        private void NumericUpDownTimerValueChanged(object sender, EventArgs e)
        {
            // In timer mode, takes effect from the next round of a running loop; realtime mode
            // keeps its zero period.
            if (radioButtonTimer.Checked)
            {
                _pauseTimer = (int)numericUpDownTimer.Value * 1000;
            }
        }

        /// <summary>
        /// Fills the replacement lists so that a reading becomes a bare number. In format 16, with
        /// unit g, " ;+;.;g" and ";;,;" turn "+   1255.7 g  " into "1255,7". Otherwise "N; ;+;.;g"
        /// and ";;;,;" turn "N     +   0.0003 g  " into "0,0003".
        /// </summary>
        private void ButtonMakeNumberClick(object sender, EventArgs e)
        {
            if (_w != null && _w.LineFormat == 16)
            {
                textBoxOldText.Text = " ;+;.;" + textUnit.Text;
                textBoxNewText.Text = ";;,;";
            }
            else
            {
                textBoxOldText.Text = "N; ;+;.;g";
                textBoxNewText.Text = ";;;,;";
            }
        }

        private void DriverResize(object sender, EventArgs e)
        {
            // Minimizing hides the window and shows the tray icon instead.
            if (WindowState == FormWindowState.Minimized)
            {
                notifyIcon.Visible = true;
                Hide();
            }
        }

        /// <summary>
        /// Событие свернуть/развернуть с трея
        /// </summary>
        private void NotifyIconClick(object sender, EventArgs e)
        {
            // Restores the window from the tray and hides the tray icon again.
            Show();
            WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Выбор команды
        /// </summary>
        private void ComboBoxCommandSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows help for the chosen scale command; any other text gets the unknown-command
            // message.
            if (comboBoxCommand.Text.Equals("P"))
            {
                textBoxCommandInfo.Text = @"P - выводит показания дисплея";
            }
            else if (comboBoxCommand.Text.Equals(@"x1_"))
            {
                textBoxCommandInfo.Text = @"x1_ - выводит модель";
            }
            else if (comboBoxCommand.Text.Equals(@"x2_"))
            {
                textBoxCommandInfo.Text = @"x2_ - выводит серийный номер";
            }
            else
            {
                textBoxCommandInfo.Text = @"Неизвестная команда";
            }
        }

        private void NumericUpDownPauseValueChanged(object sender, EventArgs e)
        {
            // Unlike the round period, this applies in every mode and is picked up before the next
            // command of a running loop.
            _pause = (int)numericUpDownPause.Value * 1000;
        }
    }
}
