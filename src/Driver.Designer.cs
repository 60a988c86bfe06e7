namespace SartoConnect
{
    partial class Driver
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Driver));
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxHandshake = new System.Windows.Forms.ComboBox();
            this.labelHandshake = new System.Windows.Forms.Label();
            this.buttonOpenClose = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.comboBoxRts = new System.Windows.Forms.ComboBox();
            this.labelRts = new System.Windows.Forms.Label();
            this.comboBoxDtr = new System.Windows.Forms.ComboBox();
            this.labelDtr = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelUnitTime = new System.Windows.Forms.Label();
            this.numericUpDownTimer = new System.Windows.Forms.NumericUpDown();
            this.radioButtonRealtime = new System.Windows.Forms.RadioButton();
            this.radioButtonPrint = new System.Windows.Forms.RadioButton();
            this.radioButtonTimer = new System.Windows.Forms.RadioButton();
            this.textBoxSaveFile = new System.Windows.Forms.TextBox();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.checkBoxSaveFile = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyBuff = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonMakeNumber = new System.Windows.Forms.Button();
            this.textBoxFunc = new System.Windows.Forms.TextBox();
            this.labelFunc = new System.Windows.Forms.Label();
            this.comboBoxFunc = new System.Windows.Forms.ComboBox();
            this.textBoxExample = new System.Windows.Forms.TextBox();
            this.labelExample = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.labelOld = new System.Windows.Forms.Label();
            this.textBoxNewText = new System.Windows.Forms.TextBox();
            this.textBoxOldText = new System.Windows.Forms.TextBox();
            this.labelReplace = new System.Windows.Forms.Label();
            this.textBoxTextAfter = new System.Windows.Forms.TextBox();
            this.labelTextAfter = new System.Windows.Forms.Label();
            this.textBoxTextTo = new System.Windows.Forms.TextBox();
            this.labelTextTo = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.textBoxDis = new System.Windows.Forms.TextBox();
            this.labelDis = new System.Windows.Forms.Label();
            this.textBoxLineFormat = new System.Windows.Forms.TextBox();
            this.labelLineFormat = new System.Windows.Forms.Label();
            this.textUnit = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.textData = new System.Windows.Forms.TextBox();
            this.labelData = new System.Windows.Forms.Label();
            this.labelSerNum = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.textModel = new System.Windows.Forms.TextBox();
            this.textSerialNumber = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelPause = new System.Windows.Forms.Label();
            this.labelUnitTime1 = new System.Windows.Forms.Label();
            this.numericUpDownPause = new System.Windows.Forms.NumericUpDown();
            this.textBoxCommandInfo = new System.Windows.Forms.TextBox();
            this.labelCommand1 = new System.Windows.Forms.Label();
            this.comboBoxCommand = new System.Windows.Forms.ComboBox();
            this.textBoxAfterCommand = new System.Windows.Forms.TextBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.textBoxToCommand = new System.Windows.Forms.TextBox();
            this.labelCommand = new System.Windows.Forms.Label();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(8, 9);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(35, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Порт:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(136, 6);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(100, 21);
            this.comboBoxPort.Sorted = true;
            this.comboBoxPort.TabIndex = 2;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new System.Drawing.Point(8, 63);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(58, 13);
            this.labelBaudRate.TabIndex = 2;
            this.labelBaudRate.Text = "Скорость:";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Location = new System.Drawing.Point(136, 60);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(100, 21);
            this.comboBoxBaudRate.TabIndex = 3;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(136, 87);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(100, 21);
            this.comboBoxParity.TabIndex = 4;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(8, 90);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(58, 13);
            this.labelParity.TabIndex = 4;
            this.labelParity.Text = "Четность:";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Location = new System.Drawing.Point(136, 114);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(100, 21);
            this.comboBoxStopBits.TabIndex = 5;
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.Location = new System.Drawing.Point(8, 117);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(82, 13);
            this.labelStopBits.TabIndex = 6;
            this.labelStopBits.Text = "Стоповы биты:";
            // 
            // comboBoxHandshake
            // 
            this.comboBoxHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHandshake.FormattingEnabled = true;
            this.comboBoxHandshake.Location = new System.Drawing.Point(136, 141);
            this.comboBoxHandshake.Name = "comboBoxHandshake";
            this.comboBoxHandshake.Size = new System.Drawing.Size(181, 21);
            this.comboBoxHandshake.TabIndex = 6;
            // 
            // labelHandshake
            // 
            this.labelHandshake.AutoSize = true;
            this.labelHandshake.Location = new System.Drawing.Point(8, 144);
            this.labelHandshake.Name = "labelHandshake";
            this.labelHandshake.Size = new System.Drawing.Size(118, 13);
            this.labelHandshake.TabIndex = 8;
            this.labelHandshake.Text = "Управление потоком:";
            // 
            // buttonOpenClose
            // 
            this.buttonOpenClose.Location = new System.Drawing.Point(323, 137);
            this.buttonOpenClose.Name = "buttonOpenClose";
            this.buttonOpenClose.Size = new System.Drawing.Size(102, 26);
            this.buttonOpenClose.TabIndex = 1;
            this.buttonOpenClose.Text = "Соединить";
            this.buttonOpenClose.UseVisualStyleBackColor = true;
            this.buttonOpenClose.Click += new System.EventHandler(this.ButtonOpenCloseClick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(439, 195);
            this.tabControl.TabIndex = 11;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBoxDataBits);
            this.tabPage1.Controls.Add(this.labelDataBits);
            this.tabPage1.Controls.Add(this.comboBoxRts);
            this.tabPage1.Controls.Add(this.labelRts);
            this.tabPage1.Controls.Add(this.comboBoxDtr);
            this.tabPage1.Controls.Add(this.labelDtr);
            this.tabPage1.Controls.Add(this.comboBoxPort);
            this.tabPage1.Controls.Add(this.buttonOpenClose);
            this.tabPage1.Controls.Add(this.labelPort);
            this.tabPage1.Controls.Add(this.comboBoxHandshake);
            this.tabPage1.Controls.Add(this.labelBaudRate);
            this.tabPage1.Controls.Add(this.labelHandshake);
            this.tabPage1.Controls.Add(this.comboBoxBaudRate);
            this.tabPage1.Controls.Add(this.comboBoxStopBits);
            this.tabPage1.Controls.Add(this.comboBoxParity);
            this.tabPage1.Controls.Add(this.labelStopBits);
            this.tabPage1.Controls.Add(this.labelParity);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(431, 169);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Настройки порта";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Location = new System.Drawing.Point(136, 33);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDataBits.TabIndex = 21;
            // 
            // labelDataBits
            // 
            this.labelDataBits.AutoSize = true;
            this.labelDataBits.Location = new System.Drawing.Point(8, 36);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(76, 13);
            this.labelDataBits.TabIndex = 20;
            this.labelDataBits.Text = "Биты данных:";
            // 
            // comboBoxRts
            // 
            this.comboBoxRts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRts.FormattingEnabled = true;
            this.comboBoxRts.Location = new System.Drawing.Point(341, 33);
            this.comboBoxRts.Name = "comboBoxRts";
            this.comboBoxRts.Size = new System.Drawing.Size(84, 21);
            this.comboBoxRts.TabIndex = 12;
            // 
            // labelRts
            // 
            this.labelRts.AutoSize = true;
            this.labelRts.Location = new System.Drawing.Point(243, 36);
            this.labelRts.Name = "labelRts";
            this.labelRts.Size = new System.Drawing.Size(32, 13);
            this.labelRts.TabIndex = 11;
            this.labelRts.Text = "RTS:";
            // 
            // comboBoxDtr
            // 
            this.comboBoxDtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDtr.FormattingEnabled = true;
            this.comboBoxDtr.Location = new System.Drawing.Point(341, 6);
            this.comboBoxDtr.Name = "comboBoxDtr";
            this.comboBoxDtr.Size = new System.Drawing.Size(84, 21);
            this.comboBoxDtr.TabIndex = 10;
            // 
            // labelDtr
            // 
            this.labelDtr.AutoSize = true;
            this.labelDtr.Location = new System.Drawing.Point(242, 9);
            this.labelDtr.Name = "labelDtr";
            this.labelDtr.Size = new System.Drawing.Size(33, 13);
            this.labelDtr.TabIndex = 9;
            this.labelDtr.Text = "DTR:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelUnitTime);
            this.tabPage2.Controls.Add(this.numericUpDownTimer);
            this.tabPage2.Controls.Add(this.radioButtonRealtime);
            this.tabPage2.Controls.Add(this.radioButtonPrint);
            this.tabPage2.Controls.Add(this.radioButtonTimer);
            this.tabPage2.Controls.Add(this.textBoxSaveFile);
            this.tabPage2.Controls.Add(this.buttonSaveFile);
            this.tabPage2.Controls.Add(this.checkBoxSaveFile);
            this.tabPage2.Controls.Add(this.checkBoxCopyBuff);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(431, 169);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Данные";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelUnitTime
            // 
            this.labelUnitTime.AutoSize = true;
            this.labelUnitTime.Location = new System.Drawing.Point(129, 122);
            this.labelUnitTime.Name = "labelUnitTime";
            this.labelUnitTime.Size = new System.Drawing.Size(28, 13);
            this.labelUnitTime.TabIndex = 27;
            this.labelUnitTime.Text = "сек.";
            // 
            // numericUpDownTimer
            // 
            this.numericUpDownTimer.Location = new System.Drawing.Point(80, 120);
            this.numericUpDownTimer.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTimer.Name = "numericUpDownTimer";
            this.numericUpDownTimer.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownTimer.TabIndex = 26;
            this.numericUpDownTimer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTimer.ValueChanged += new System.EventHandler(this.NumericUpDownTimerValueChanged);
            // 
            // radioButtonRealtime
            // 
            this.radioButtonRealtime.AutoSize = true;
            this.radioButtonRealtime.Checked = true;
            this.radioButtonRealtime.Location = new System.Drawing.Point(8, 74);
            this.radioButtonRealtime.Name = "radioButtonRealtime";
            this.radioButtonRealtime.Size = new System.Drawing.Size(132, 17);
            this.radioButtonRealtime.TabIndex = 25;
            this.radioButtonRealtime.TabStop = true;
            this.radioButtonRealtime.Text = "В реальном времени";
            this.radioButtonRealtime.UseVisualStyleBackColor = true;
            this.radioButtonRealtime.CheckedChanged += new System.EventHandler(this.RadioButtonRealtimeCheckedChanged);
            // 
            // radioButtonPrint
            // 
            this.radioButtonPrint.AutoSize = true;
            this.radioButtonPrint.Location = new System.Drawing.Point(8, 97);
            this.radioButtonPrint.Name = "radioButtonPrint";
            this.radioButtonPrint.Size = new System.Drawing.Size(115, 17);
            this.radioButtonPrint.TabIndex = 24;
            this.radioButtonPrint.Text = "По кнопке печать";
            this.radioButtonPrint.UseVisualStyleBackColor = true;
            this.radioButtonPrint.CheckedChanged += new System.EventHandler(this.RadioButtonPrintCheckedChanged);
            // 
            // radioButtonTimer
            // 
            this.radioButtonTimer.AutoSize = true;
            this.radioButtonTimer.Location = new System.Drawing.Point(8, 120);
            this.radioButtonTimer.Name = "radioButtonTimer";
            this.radioButtonTimer.Size = new System.Drawing.Size(66, 17);
            this.radioButtonTimer.TabIndex = 23;
            this.radioButtonTimer.Text = "Каждые";
            this.radioButtonTimer.UseVisualStyleBackColor = true;
            this.radioButtonTimer.CheckedChanged += new System.EventHandler(this.RadioButtonTimerCheckedChanged);
            // 
            // textBoxSaveFile
            // 
            this.textBoxSaveFile.Location = new System.Drawing.Point(8, 29);
            this.textBoxSaveFile.MaxLength = 256;
            this.textBoxSaveFile.Name = "textBoxSaveFile";
            this.textBoxSaveFile.Size = new System.Drawing.Size(333, 20);
            this.textBoxSaveFile.TabIndex = 3;
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(347, 27);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveFile.TabIndex = 2;
            this.buttonSaveFile.Text = "Обзор";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.ButtonSaveFileClick);
            // 
            // checkBoxSaveFile
            // 
            this.checkBoxSaveFile.AutoSize = true;
            this.checkBoxSaveFile.Location = new System.Drawing.Point(141, 6);
            this.checkBoxSaveFile.Name = "checkBoxSaveFile";
            this.checkBoxSaveFile.Size = new System.Drawing.Size(117, 17);
            this.checkBoxSaveFile.TabIndex = 1;
            this.checkBoxSaveFile.Text = "Сохранить в файл";
            this.checkBoxSaveFile.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyBuff
            // 
            this.checkBoxCopyBuff.AutoSize = true;
            this.checkBoxCopyBuff.Location = new System.Drawing.Point(6, 6);
            this.checkBoxCopyBuff.Name = "checkBoxCopyBuff";
            this.checkBoxCopyBuff.Size = new System.Drawing.Size(129, 17);
            this.checkBoxCopyBuff.TabIndex = 0;
            this.checkBoxCopyBuff.Text = "Копировать в буфер";
            this.checkBoxCopyBuff.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonMakeNumber);
            this.tabPage3.Controls.Add(this.textBoxFunc);
            this.tabPage3.Controls.Add(this.labelFunc);
            this.tabPage3.Controls.Add(this.comboBoxFunc);
            this.tabPage3.Controls.Add(this.textBoxExample);
            this.tabPage3.Controls.Add(this.labelExample);
            this.tabPage3.Controls.Add(this.labelNew);
            this.tabPage3.Controls.Add(this.labelOld);
            this.tabPage3.Controls.Add(this.textBoxNewText);
            this.tabPage3.Controls.Add(this.textBoxOldText);
            this.tabPage3.Controls.Add(this.labelReplace);
            this.tabPage3.Controls.Add(this.textBoxTextAfter);
            this.tabPage3.Controls.Add(this.labelTextAfter);
            this.tabPage3.Controls.Add(this.textBoxTextTo);
            this.tabPage3.Controls.Add(this.labelTextTo);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(431, 169);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Обработка строки";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonMakeNumber
            // 
            this.buttonMakeNumber.Location = new System.Drawing.Point(349, 106);
            this.buttonMakeNumber.Name = "buttonMakeNumber";
            this.buttonMakeNumber.Size = new System.Drawing.Size(75, 57);
            this.buttonMakeNumber.TabIndex = 17;
            this.buttonMakeNumber.Text = "Сделать\r\nчислом";
            this.buttonMakeNumber.UseVisualStyleBackColor = true;
            this.buttonMakeNumber.Click += new System.EventHandler(this.ButtonMakeNumberClick);
            // 
            // textBoxFunc
            // 
            this.textBoxFunc.Enabled = false;
            this.textBoxFunc.Location = new System.Drawing.Point(269, 35);
            this.textBoxFunc.Multiline = true;
            this.textBoxFunc.Name = "textBoxFunc";
            this.textBoxFunc.ReadOnly = true;
            this.textBoxFunc.Size = new System.Drawing.Size(155, 58);
            this.textBoxFunc.TabIndex = 16;
            // 
            // labelFunc
            // 
            this.labelFunc.AutoSize = true;
            this.labelFunc.Location = new System.Drawing.Point(266, 11);
            this.labelFunc.Name = "labelFunc";
            this.labelFunc.Size = new System.Drawing.Size(41, 13);
            this.labelFunc.TabIndex = 15;
            this.labelFunc.Text = "Функ.:";
            // 
            // comboBoxFunc
            // 
            this.comboBoxFunc.Items.AddRange(new object[] {
            "[Дата]",
            "[ДатаТекст]",
            "[Время]",
            "[СерийныйНомер]",
            "[Модель]",
            "[Ед.Изм.]",
            "[ПереводСтроки]"});
            this.comboBoxFunc.Location = new System.Drawing.Point(308, 8);
            this.comboBoxFunc.MaxLength = 50;
            this.comboBoxFunc.Name = "comboBoxFunc";
            this.comboBoxFunc.Size = new System.Drawing.Size(116, 21);
            this.comboBoxFunc.TabIndex = 14;
            this.comboBoxFunc.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFuncSelectedIndexChanged);
            // 
            // textBoxExample
            // 
            this.textBoxExample.Location = new System.Drawing.Point(77, 106);
            this.textBoxExample.Multiline = true;
            this.textBoxExample.Name = "textBoxExample";
            this.textBoxExample.ReadOnly = true;
            this.textBoxExample.Size = new System.Drawing.Size(266, 57);
            this.textBoxExample.TabIndex = 13;
            // 
            // labelExample
            // 
            this.labelExample.AutoSize = true;
            this.labelExample.Location = new System.Drawing.Point(3, 106);
            this.labelExample.Name = "labelExample";
            this.labelExample.Size = new System.Drawing.Size(50, 13);
            this.labelExample.TabIndex = 12;
            this.labelExample.Text = "Пример:";
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new System.Drawing.Point(196, 31);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(40, 13);
            this.labelNew.TabIndex = 11;
            this.labelNew.Text = "На что";
            // 
            // labelOld
            // 
            this.labelOld.AutoSize = true;
            this.labelOld.Location = new System.Drawing.Point(108, 31);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(26, 13);
            this.labelOld.TabIndex = 10;
            this.labelOld.Text = "Что";
            // 
            // textBoxNewText
            // 
            this.textBoxNewText.Location = new System.Drawing.Point(171, 47);
            this.textBoxNewText.MaxLength = 100;
            this.textBoxNewText.Name = "textBoxNewText";
            this.textBoxNewText.Size = new System.Drawing.Size(89, 20);
            this.textBoxNewText.TabIndex = 9;
            this.textBoxNewText.TextChanged += new System.EventHandler(this.TextBoxNewTextTextChanged);
            // 
            // textBoxOldText
            // 
            this.textBoxOldText.Location = new System.Drawing.Point(77, 47);
            this.textBoxOldText.MaxLength = 100;
            this.textBoxOldText.Name = "textBoxOldText";
            this.textBoxOldText.Size = new System.Drawing.Size(89, 20);
            this.textBoxOldText.TabIndex = 8;
            this.textBoxOldText.TextChanged += new System.EventHandler(this.TextBoxOldTextTextChanged);
            // 
            // labelReplace
            // 
            this.labelReplace.AutoSize = true;
            this.labelReplace.Location = new System.Drawing.Point(3, 50);
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Size = new System.Drawing.Size(60, 13);
            this.labelReplace.TabIndex = 7;
            this.labelReplace.Text = "Заменить:";
            // 
            // textBoxTextAfter
            // 
            this.textBoxTextAfter.Location = new System.Drawing.Point(77, 73);
            this.textBoxTextAfter.MaxLength = 100;
            this.textBoxTextAfter.Name = "textBoxTextAfter";
            this.textBoxTextAfter.Size = new System.Drawing.Size(183, 20);
            this.textBoxTextAfter.TabIndex = 3;
            this.textBoxTextAfter.TextChanged += new System.EventHandler(this.TextBoxTextAfterTextChanged);
            // 
            // labelTextAfter
            // 
            this.labelTextAfter.AutoSize = true;
            this.labelTextAfter.Location = new System.Drawing.Point(3, 76);
            this.labelTextAfter.Name = "labelTextAfter";
            this.labelTextAfter.Size = new System.Drawing.Size(73, 13);
            this.labelTextAfter.TabIndex = 2;
            this.labelTextAfter.Text = "Текст после:";
            // 
            // textBoxTextTo
            // 
            this.textBoxTextTo.Location = new System.Drawing.Point(77, 8);
            this.textBoxTextTo.MaxLength = 100;
            this.textBoxTextTo.Name = "textBoxTextTo";
            this.textBoxTextTo.Size = new System.Drawing.Size(183, 20);
            this.textBoxTextTo.TabIndex = 1;
            this.textBoxTextTo.TextChanged += new System.EventHandler(this.TextBoxTextToTextChanged);
            // 
            // labelTextTo
            // 
            this.labelTextTo.AutoSize = true;
            this.labelTextTo.Location = new System.Drawing.Point(3, 11);
            this.labelTextTo.Name = "labelTextTo";
            this.labelTextTo.Size = new System.Drawing.Size(55, 13);
            this.labelTextTo.TabIndex = 0;
            this.labelTextTo.Text = "Текст до:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.textBoxDis);
            this.tabPage4.Controls.Add(this.labelDis);
            this.tabPage4.Controls.Add(this.textBoxLineFormat);
            this.tabPage4.Controls.Add(this.labelLineFormat);
            this.tabPage4.Controls.Add(this.textUnit);
            this.tabPage4.Controls.Add(this.labelUnit);
            this.tabPage4.Controls.Add(this.textData);
            this.tabPage4.Controls.Add(this.labelData);
            this.tabPage4.Controls.Add(this.labelSerNum);
            this.tabPage4.Controls.Add(this.labelModel);
            this.tabPage4.Controls.Add(this.textModel);
            this.tabPage4.Controls.Add(this.textSerialNumber);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(431, 169);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Информация о весах";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // textBoxDis
            // 
            this.textBoxDis.Location = new System.Drawing.Point(123, 141);
            this.textBoxDis.Name = "textBoxDis";
            this.textBoxDis.ReadOnly = true;
            this.textBoxDis.Size = new System.Drawing.Size(298, 20);
            this.textBoxDis.TabIndex = 11;
            // 
            // labelDis
            // 
            this.labelDis.AutoSize = true;
            this.labelDis.Location = new System.Drawing.Point(8, 144);
            this.labelDis.Name = "labelDis";
            this.labelDis.Size = new System.Drawing.Size(83, 13);
            this.labelDis.TabIndex = 10;
            this.labelDis.Text = "Дискретность:";
            // 
            // textBoxLineFormat
            // 
            this.textBoxLineFormat.Location = new System.Drawing.Point(123, 115);
            this.textBoxLineFormat.Name = "textBoxLineFormat";
            this.textBoxLineFormat.ReadOnly = true;
            this.textBoxLineFormat.Size = new System.Drawing.Size(298, 20);
            this.textBoxLineFormat.TabIndex = 9;
            // 
            // labelLineFormat
            // 
            this.labelLineFormat.AutoSize = true;
            this.labelLineFormat.Location = new System.Drawing.Point(8, 118);
            this.labelLineFormat.Name = "labelLineFormat";
            this.labelLineFormat.Size = new System.Drawing.Size(90, 13);
            this.labelLineFormat.TabIndex = 8;
            this.labelLineFormat.Text = "Формат строки:";
            // 
            // textUnit
            // 
            this.textUnit.Location = new System.Drawing.Point(123, 89);
            this.textUnit.Name = "textUnit";
            this.textUnit.ReadOnly = true;
            this.textUnit.Size = new System.Drawing.Size(298, 20);
            this.textUnit.TabIndex = 7;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(8, 92);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(112, 13);
            this.labelUnit.TabIndex = 6;
            this.labelUnit.Text = "Единица измерения:";
            // 
            // textData
            // 
            this.textData.Location = new System.Drawing.Point(123, 63);
            this.textData.Name = "textData";
            this.textData.ReadOnly = true;
            this.textData.Size = new System.Drawing.Size(298, 20);
            this.textData.TabIndex = 5;
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(8, 66);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(51, 13);
            this.labelData.TabIndex = 4;
            this.labelData.Text = "Данные:";
            // 
            // labelSerNum
            // 
            this.labelSerNum.AutoSize = true;
            this.labelSerNum.Location = new System.Drawing.Point(8, 40);
            this.labelSerNum.Name = "labelSerNum";
            this.labelSerNum.Size = new System.Drawing.Size(96, 13);
            this.labelSerNum.TabIndex = 3;
            this.labelSerNum.Text = "Серийный номер:";
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(8, 14);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(49, 13);
            this.labelModel.TabIndex = 2;
            this.labelModel.Text = "Модель:";
            // 
            // textModel
            // 
            this.textModel.Location = new System.Drawing.Point(123, 11);
            this.textModel.MaxLength = 25;
            this.textModel.Name = "textModel";
            this.textModel.Size = new System.Drawing.Size(298, 20);
            this.textModel.TabIndex = 1;
            // 
            // textSerialNumber
            // 
            this.textSerialNumber.Location = new System.Drawing.Point(123, 37);
            this.textSerialNumber.MaxLength = 25;
            this.textSerialNumber.Name = "textSerialNumber";
            this.textSerialNumber.Size = new System.Drawing.Size(298, 20);
            this.textSerialNumber.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelPause);
            this.tabPage5.Controls.Add(this.labelUnitTime1);
            this.tabPage5.Controls.Add(this.numericUpDownPause);
            this.tabPage5.Controls.Add(this.textBoxCommandInfo);
            this.tabPage5.Controls.Add(this.labelCommand1);
            this.tabPage5.Controls.Add(this.comboBoxCommand);
            this.tabPage5.Controls.Add(this.textBoxAfterCommand);
            this.tabPage5.Controls.Add(this.textBoxCommand);
            this.tabPage5.Controls.Add(this.textBoxToCommand);
            this.tabPage5.Controls.Add(this.labelCommand);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(431, 169);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Команды";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // labelPause
            // 
            this.labelPause.AutoSize = true;
            this.labelPause.Location = new System.Drawing.Point(10, 40);
            this.labelPause.Name = "labelPause";
            this.labelPause.Size = new System.Drawing.Size(138, 13);
            this.labelPause.TabIndex = 33;
            this.labelPause.Text = "Пауза между командами:";
            // 
            // labelUnitTime1
            // 
            this.labelUnitTime1.AutoSize = true;
            this.labelUnitTime1.Location = new System.Drawing.Point(201, 40);
            this.labelUnitTime1.Name = "labelUnitTime1";
            this.labelUnitTime1.Size = new System.Drawing.Size(28, 13);
            this.labelUnitTime1.TabIndex = 32;
            this.labelUnitTime1.Text = "сек.";
            // 
            // numericUpDownPause
            // 
            this.numericUpDownPause.Location = new System.Drawing.Point(154, 38);
            this.numericUpDownPause.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownPause.TabIndex = 31;
            this.numericUpDownPause.ValueChanged += new System.EventHandler(this.NumericUpDownPauseValueChanged);
            // 
            // textBoxCommandInfo
            // 
            this.textBoxCommandInfo.Location = new System.Drawing.Point(13, 91);
            this.textBoxCommandInfo.Multiline = true;
            this.textBoxCommandInfo.Name = "textBoxCommandInfo";
            this.textBoxCommandInfo.ReadOnly = true;
            this.textBoxCommandInfo.Size = new System.Drawing.Size(411, 72);
            this.textBoxCommandInfo.TabIndex = 19;
            // 
            // labelCommand1
            // 
            this.labelCommand1.AutoSize = true;
            this.labelCommand1.Location = new System.Drawing.Point(10, 67);
            this.labelCommand1.Name = "labelCommand1";
            this.labelCommand1.Size = new System.Drawing.Size(57, 13);
            this.labelCommand1.TabIndex = 18;
            this.labelCommand1.Text = "Команды:";
            // 
            // comboBoxCommand
            // 
            this.comboBoxCommand.Items.AddRange(new object[] {
            "P",
            "x1_",
            "x2_"});
            this.comboBoxCommand.Location = new System.Drawing.Point(73, 64);
            this.comboBoxCommand.MaxLength = 50;
            this.comboBoxCommand.Name = "comboBoxCommand";
            this.comboBoxCommand.Size = new System.Drawing.Size(351, 21);
            this.comboBoxCommand.TabIndex = 17;
            this.comboBoxCommand.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCommandSelectedIndexChanged);
            // 
            // textBoxAfterCommand
            // 
            this.textBoxAfterCommand.Enabled = false;
            this.textBoxAfterCommand.Location = new System.Drawing.Point(385, 12);
            this.textBoxAfterCommand.Name = "textBoxAfterCommand";
            this.textBoxAfterCommand.ReadOnly = true;
            this.textBoxAfterCommand.Size = new System.Drawing.Size(39, 20);
            this.textBoxAfterCommand.TabIndex = 12;
            this.textBoxAfterCommand.Text = "[CRLF]";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Location = new System.Drawing.Point(108, 12);
            this.textBoxCommand.MaxLength = 100;
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(271, 20);
            this.textBoxCommand.TabIndex = 11;
            this.textBoxCommand.Text = "P";
            // 
            // textBoxToCommand
            // 
            this.textBoxToCommand.Enabled = false;
            this.textBoxToCommand.Location = new System.Drawing.Point(68, 12);
            this.textBoxToCommand.Name = "textBoxToCommand";
            this.textBoxToCommand.ReadOnly = true;
            this.textBoxToCommand.Size = new System.Drawing.Size(34, 20);
            this.textBoxToCommand.TabIndex = 10;
            this.textBoxToCommand.Text = "[ESC]";
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(10, 15);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Size = new System.Drawing.Size(52, 13);
            this.labelCommand.TabIndex = 2;
            this.labelCommand.Text = "Команда";
            // 
            // textBoxResult
            // 
            this.textBoxResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxResult.Location = new System.Drawing.Point(4, 197);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.Size = new System.Drawing.Size(431, 64);
            this.textBoxResult.TabIndex = 10;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "СартоКоннект 2.0";
            this.notifyIcon.Click += new System.EventHandler(this.NotifyIconClick);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::SartoConnect.Properties.Resources.prog;
            this.pictureBox.Location = new System.Drawing.Point(4, 262);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(431, 131);
            this.pictureBox.TabIndex = 12;
            this.pictureBox.TabStop = false;
            // 
            // Driver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 394);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Driver";
            this.Text = "СартоКоннект 2.0 build 150";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DriverFormClosing);
            this.Load += new System.EventHandler(this.DriverLoad);
            this.Resize += new System.EventHandler(this.DriverResize);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimer)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxHandshake;
        private System.Windows.Forms.Label labelHandshake;
        private System.Windows.Forms.Button buttonOpenClose;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox checkBoxSaveFile;
        private System.Windows.Forms.CheckBox checkBoxCopyBuff;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox textBoxSaveFile;
        private System.Windows.Forms.Button buttonSaveFile;
        private System.Windows.Forms.TextBox textBoxTextAfter;
        private System.Windows.Forms.Label labelTextAfter;
        private System.Windows.Forms.TextBox textBoxTextTo;
        private System.Windows.Forms.Label labelTextTo;
        private System.Windows.Forms.TextBox textBoxExample;
        private System.Windows.Forms.Label labelExample;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Label labelOld;
        private System.Windows.Forms.TextBox textBoxNewText;
        private System.Windows.Forms.TextBox textBoxOldText;
        private System.Windows.Forms.Label labelReplace;
        private System.Windows.Forms.TextBox textSerialNumber;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.TextBox textModel;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.TextBox textUnit;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.TextBox textData;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.Label labelSerNum;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.ComboBox comboBoxRts;
        private System.Windows.Forms.Label labelRts;
        private System.Windows.Forms.ComboBox comboBoxDtr;
        private System.Windows.Forms.Label labelDtr;
        private System.Windows.Forms.TextBox textBoxLineFormat;
        private System.Windows.Forms.Label labelLineFormat;
        private System.Windows.Forms.TextBox textBoxFunc;
        private System.Windows.Forms.Label labelFunc;
        private System.Windows.Forms.ComboBox comboBoxFunc;
        private System.Windows.Forms.TextBox textBoxAfterCommand;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.TextBox textBoxToCommand;
        private System.Windows.Forms.TextBox textBoxCommandInfo;
        private System.Windows.Forms.Label labelCommand1;
        private System.Windows.Forms.ComboBox comboBoxCommand;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label labelDataBits;
        private System.Windows.Forms.TextBox textBoxDis;
        private System.Windows.Forms.Label labelDis;
        private System.Windows.Forms.Label labelUnitTime;
        private System.Windows.Forms.NumericUpDown numericUpDownTimer;
        private System.Windows.Forms.RadioButton radioButtonRealtime;
        private System.Windows.Forms.RadioButton radioButtonPrint;
        private System.Windows.Forms.RadioButton radioButtonTimer;
        private System.Windows.Forms.Button buttonMakeNumber;
        private System.Windows.Forms.Label labelPause;
        private System.Windows.Forms.Label labelUnitTime1;
        private System.Windows.Forms.NumericUpDown numericUpDownPause;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
