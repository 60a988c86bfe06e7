/*
 * Drives a scale over a SerialPort with the SBI escape commands. Connection opens and flushes the
 * port, then reads the serial number and model. It then sends Print to learn the reply frame
 * length and the round-trip time, and the frame length becomes the DataReceived threshold.
 * Identification results travel through the static fields of WeightInfoReceivedEventArgs into
 * WeightInfoReceivedEvent. After connecting, GetDataWeight reads on request and SpDataReceived
 * reads unprompted lines for WeightDataEvent; the two share _portLock, and both wait while the
 * background timing task flagged by _defTimeOut runs. Disconnection detaches the handler, drains
 * the port and closes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace SartoConnect
{
    /// <summary>
    /// Слой для работы с весами WLC-2
    /// </summary>
    public class Weight : Component
    {

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Read once, when the type is first used, so a port that appears later is not in this
        /// list.
        /// </summary>
        public static readonly string[] WeightPort = SerialPort.GetPortNames();
        public static readonly int[] WeightBaudRate = { 100, 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };
        public static readonly bool[] WeightDtrEnable = { true, false };
        public static readonly bool[] WeightRtsEnable = { true, false };
        public static readonly int[] WeightDataBits = { 5, 6, 7, 8 };

        /// <summary>
        /// The underlying values of WeightStopBits, WeightParity and WeightHandshake follow the
        /// member order of System.IO.Ports StopBits, Parity and Handshake, so a cast maps one onto
        /// the other.
        /// </summary>
        public enum WeightStopBits
        {
            Нет,
            Один,
            Два,
            Полтора
        }

        public enum WeightParity
        {
            Нет,
            Нечётная,
            Четная,
            Маркер,
            Пробел
        }

        public enum WeightHandshake
        {
            Нет,
            XonXOff,
            RequestToSend,
            RequestToSendXonXOff
        }

        #region Константы по умолчаню

        private const int DefaultDataBits = 7;
        private const Parity DefaultParity = Parity.Odd;
        private const StopBits DefaultStopBits = StopBits.One;
        private const Handshake DefaultHandshake = Handshake.XOnXOff;
        private const string DefaultPortName = "COM3";
        private const Int32 DefaultBaudRate = 1200;
        private const Int32 DefaultReceivedBytesThreshold = 1;
        private const bool DefaultDtrEnable = true;
        private const bool DefaultRtsEnable = true;
        private const string DefaultNewLine = "\r\n";
        /// <summary>
        /// Number of Print round trips timed by GetLine. It is also the length of _arrTimeOut.
        /// </summary>
        private const Int32 IterTimeOut = 5;

        #endregion

        private SerialPort _sp;

        //TimeOut
        private volatile bool _defTimeOut;
        /// <summary>
        /// Latest non-null reading taken by the timing task. GetDataWeight returns it for Print
        /// while that task still owns the port.
        /// </summary>
        private volatile string _valueWeight;
        /// <summary>
        /// One measured timeout per round trip. Slot 0 is filled synchronously and slots 1 to 4 by
        /// the background task.
        /// </summary>
        private volatile Int32[] _arrTimeOut = new Int32[IterTimeOut];
        /// <summary>
        /// Held while a command waits for its reply, so that SpDataReceived cannot take it.
        /// </summary>
        private readonly object _portLock = new object();
        public bool IsConnection;

        /// <summary>
        /// DTR,поток данных в линии передачи данных готов
        /// </summary>
        public bool DtrEnable { get; set; }

        /// <summary>
        /// RTS,сигнал запроса на передачу
        /// </summary>
        public bool RtsEnable { get; set; }

        /// <summary>
        /// Формат строки возвращаемый весами после запроса
        /// </summary>
        public int LineFormat { get; private set; }

        /// <summary>
        /// Модель весов 
        /// </summary>
        public string Model { get; private set; }

        /// <summary>
        /// Серийный номер весов
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Дискретность передоваемых данных 
        /// </summary>
        public decimal Discreteness { get; private set; }

        /// <summary>
        /// Конструктор, вызывается при подключении весов
        /// </summary>
        public Weight()
        {
            Log.Trace("Создание объекта \nВызовк конструктора Weight()");
            // ReadTimeout and WriteTimeout are given here but not in the other constructor, where
            // the SerialPort defaults apply until Connection sets 1700 ms.
            _sp = new SerialPort
            {
                DataBits = DefaultDataBits,
                Parity = DefaultParity,
                StopBits = DefaultStopBits,
                PortName = DefaultPortName,
                BaudRate = DefaultBaudRate,
                ReceivedBytesThreshold = DefaultReceivedBytesThreshold,
                NewLine = DefaultNewLine,
                DtrEnable = DefaultDtrEnable,
                RtsEnable = DefaultRtsEnable,
                Handshake = DefaultHandshake,
                ReadTimeout = 500,
                WriteTimeout = 500,
            };
        }
        
        // ReSharper disable once UnusedMethodReturnValue.Global
        public Weight(int dataBits, Parity parity, StopBits stopBits, Handshake handshake,
            string portName, int baudRate, bool dtrEnable, bool rtsEnable)
        {
            Log.Trace("Создание объекта \nВызовк конструктора Weight({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7} )",dataBits,parity,stopBits,handshake,portName,baudRate,dtrEnable,rtsEnable);
            _sp = new SerialPort
            {
                DataBits = dataBits,
                Parity = parity,
                StopBits = stopBits,
                Handshake = handshake,
                PortName = portName,
                BaudRate = baudRate,
                ReceivedBytesThreshold = DefaultReceivedBytesThreshold,
                NewLine = DefaultNewLine,
                DtrEnable = dtrEnable,
                RtsEnable = rtsEnable
            };
        }
        /// <summary>
        /// Освобождает ресурсы, занятые экземпляром класса
        /// </summary>      
        protected override void Dispose(bool disposing)
        {
            Disconnection();
        }
        // ReSharper disable once UnusedMethodReturnValue.Global
        public void Clear()
        {
            // The caller's timeouts are saved so the finally block can restore them after the
            // temporary 1000 ms values.
            var readTimeout = _sp.ReadTimeout;
            var writeTimeout = _sp.WriteTimeout;
            _sp.ReadTimeout = 1000;
            _sp.WriteTimeout = 1000;
            int amountToClear = _sp.ReadBufferSize;
            var buffer = new byte[amountToClear];
            try
            {
                // Each pass waits 500 ms and then reads whatever arrived. When nothing comes
                // within 1000 ms, Read throws a TimeoutException, which ends the loop early. The
                // draining therefore stops once the scale goes quiet, or after six passes.
                for (int i = 1; i <= 6; i++)
                {
                    Thread.Sleep(500);
                    _sp.Read(buffer, 0, amountToClear);
                    _sp.DiscardInBuffer();
                    _sp.DiscardInBuffer();
                }
            }
            catch (Exception)
            {
                // Reached on the normal exit too, because a read timeout is how the loop ends.
                Log.Trace("Буфер очичен...");
            }
            finally
            {
                _sp.DiscardInBuffer();
                _sp.DiscardOutBuffer();
                _sp.ReadTimeout = readTimeout;
                _sp.WriteTimeout = writeTimeout;
            }
        }
        // ReSharper disable once UnusedMethodReturnValue.Global
        /// <summary>
        /// Открывает последовательный порт , проверяет модель последовательный номер и формат строки
        /// </summary>
        public bool Connection()
        {
            try
            {                
                // After Disconnection, _sp is null and this call throws inside the try. That
                // exception is logged, and the _sp != null check below then makes the method
                // return false.
                _sp.Open();
                if (_sp.IsOpen)
                {
                    Log.Trace("Порт открыт");
                }
                else
                {
                    Log.Error("Порт не открыт");
                }
                // Clears stale bytes, such as an earlier printout, that would otherwise be read as
                // the reply to the serial-number command.
                Clear();
            }
            catch (Exception ex)
            {
                Log.ErrorException("Ошибка открытия порта " + ex.Message, ex);
            }
            if (_sp!=null && _sp.IsOpen)
            {
                // Temporary limits for the identification commands. GetLine's background task
                // later replaces them with the measured maximum.
                _sp.WriteTimeout = 1700;
                _sp.ReadTimeout = 1700;                          
                // Serial number and model are read before TestConnection starts the timing task,
                // so PauseToConnect does not block here.
                SerialNumber = GetSerialNumber();                
                Model = GetModel();              
                if (TestConnection())
                {
                    WeightInfoReceivedEvent?.Invoke(this,
                        new WeightInfoReceivedEventArgs(WeightInfoReceivedEventArgs.serialNumber,
                            WeightInfoReceivedEventArgs.model,
                            WeightInfoReceivedEventArgs.data, WeightInfoReceivedEventArgs.unit,
                            WeightInfoReceivedEventArgs.lineFormat, WeightInfoReceivedEventArgs.discreteness));
                    IsConnection = true;
                    // The handler is attached only after identification and after the background
                    // timing task. Its ReadTo would otherwise consume the replies to the serial
                    // number, model and print commands.
                    PauseToConnect();
                    _sp.DataReceived += SpDataReceived;
                    return WeightInfoReceivedEventArgs.lineFormat != 0;
                }
            }
            Log.Error("Connection: Ошибка поключения");
            IsConnection = false;
            return false; 
        }
        /// <summary>
        /// Определяет связ  весов и компьютера
        /// </summary>
        private bool TestConnection()
        {
            LineFormat = GetLineFormat();           
            if (LineFormat == 0)
            { 
                return false;
            }
            // DataReceived fires only once a full frame is buffered. For example, with a 16-byte
            // format it fires at 16 bytes instead of every byte.
            _sp.ReceivedBytesThreshold = LineFormat;
            
            return true;
        }
        /// <summary>
        /// Определяет длину строки возвращаемую весами
        /// </summary>
        private int GetLineFormat()
        {      
            var line = string.Empty;
            int lineFormat=0;
            // Reset first so a failed detection reports 0 in the static field that Connection
            // passes to the event.
            WeightInfoReceivedEventArgs.lineFormat = 0;
            try
            {
                GetLine(out line);
                // ReadTo strips the "\r\n", so its two characters are added back. A 14-character
                // reading gives 16.
                lineFormat = line.Length+ DefaultNewLine.Length;
                Log.Trace("Формат Строки: " + lineFormat);
            }
            catch (Exception exception)
            {
                Log.ErrorException(exception.Message, exception);
            }
            // Only 16- and 22-byte frames are accepted. Any other length closes the port and
            // reports 0. A failed read leaves line null, so Length throws, lineFormat stays 0, and
            // the port is closed.
            switch (lineFormat)
            {
                case 16: // 152         +   1.2345     kg
                    WeightInfoReceivedEventArgs.data =line.Substring(0, 10).Trim();
                    WeightInfoReceivedEventArgs.unit = line.Substring(11, 3).Trim();
                    // The number of digits after the last dot sets the discreteness. For example,
                    // "1.2345" has its dot at 1, Substring gives ".2345" of length 5, which means
                    // 4 decimals and 1/10^4 = 0.0001. With no dot, or a dot at position 0,
                    // Discreteness keeps its previous value.
                    var pos = WeightInfoReceivedEventArgs.data.LastIndexOf('.');
                    if (pos > 0)
                    {
                        double decimals = WeightInfoReceivedEventArgs.data.Substring(pos).Length-1;
                         WeightInfoReceivedEventArgs.discreteness = Discreteness = (decimal)(1 / Math.Pow(10, decimals));
                    }
                    break;
                case 22: //0000000152 kg SN=0 +   1.2345     kg
                    // In the 22-byte frame the value sits at characters 6 to 15 and the unit at 17
                    // to 19, after a 6-character prefix.
                    WeightInfoReceivedEventArgs.data = line.Substring(6, 10).Trim();
                    var pos1 = WeightInfoReceivedEventArgs.data.LastIndexOf('.');
                    if (pos1 > 0)
                    {
                        double decimals = WeightInfoReceivedEventArgs.data.Substring(pos1).Length-1;
                        WeightInfoReceivedEventArgs.discreteness = Discreteness = (decimal)(1 / Math.Pow(10, decimals));
                    }
                    WeightInfoReceivedEventArgs.unit = line.Substring(17, 3).Trim();
                    break;
                default:
                    _sp.Close();
                    return 0;                 
            }     
            WeightInfoReceivedEventArgs.lineFormat = lineFormat;
            return lineFormat;
        }

        /// <summary>
        /// Sets line from the first Print round trip and returns at once. The remaining
        /// measurements and the timeout update finish on a background task, and _defTimeOut stays
        /// true until they are done.
        /// </summary>
        public void GetLine(out string line)
        {
            // This must be set before the task starts, so that PauseToConnect and GetDataWeight
            // see the port as busy from the first command on.
            _defTimeOut = true;
            _arrTimeOut[0] = TimeOut(out line);
            // This task writes to the port without _portLock. Other callers keep off the port by
            // waiting in PauseToConnect or by reading _valueWeight.
            Task.Factory.StartNew(()=>
            {
                for (var i = 1; i < IterTimeOut; i++)
                {
                    string str;
                    _arrTimeOut[i] = TimeOut(out str);
                    _valueWeight = str ?? _valueWeight;
                }           
                // The slowest of the five round trips becomes both timeouts. For example, 410,
                // 380, 450, 400 and 390 ms give 450.
                var max = _arrTimeOut.Max();
                _sp.WriteTimeout = max;
                _sp.ReadTimeout = max;
                _defTimeOut = false;
            });
        }
        /// <summary>
        /// Определяется промежуток времени между отправкой данных и получением ответа
        /// </summary>
        private  int TimeOut(out string valueWeight)
        {
            var time = new Stopwatch();
            time.Restart();           
            valueWeight = null;
            try
            {              
                _sp.Write(SbiCommand.Print);
                valueWeight = _sp.ReadTo(DefaultNewLine);
            }
            catch (Exception)
            {
                Log.Error("Ошибка определения таймаута");
            }
            time.Stop();
            // Elapsed time plus a 300 ms margin. A reply after 120 ms yields 420. A failed write
            // or read still returns a value, covering the time spent before the exception.
            var timeOut = (int)time.Elapsed.TotalMilliseconds + 300;
            Log.Trace("Timeout: "+ timeOut);

            return timeOut;
        }

        private void PauseToConnect()
        {
            // Polls every 100 ms with no upper bound until the timing task clears the flag.
            if (_defTimeOut)
            {
                while (_defTimeOut)
                {
                    Thread.Sleep(100);
                }
            }
        }
        /// <summary>
        /// Качает серийный номер весов
        /// </summary>
        public string GetSerialNumber()
        {
            PauseToConnect();    
                          
            // The static field is cleared first, so a failed read leaves an empty string rather
            // than the value from an earlier connection.
            WeightInfoReceivedEventArgs.serialNumber = String.Empty;
            try
            {
                _sp.Write(SbiCommand.Serial);
                WeightInfoReceivedEventArgs.serialNumber = _sp.ReadTo(DefaultNewLine).Trim();
            }
            catch (Exception ex)
            {
                Log.ErrorException("GetSerialNumber: " + ex.Message,ex);
            }
            Log.Trace("Серийный Номер: " + WeightInfoReceivedEventArgs.serialNumber);
            return WeightInfoReceivedEventArgs.serialNumber;
        }

        /// <summary>
        /// Качает модель весов
        /// </summary>
        public  string GetModel()
        {            
            PauseToConnect();
            WeightInfoReceivedEventArgs.model = String.Empty;
            try
            {
                _sp.Write(SbiCommand.Model);
                WeightInfoReceivedEventArgs.model = _sp.ReadTo(DefaultNewLine).Trim();
            }
            catch (Exception ex)
            {
                Log.ErrorException("GetModel: " + ex.Message,ex);
            }
            Log.Trace("Модель: " + WeightInfoReceivedEventArgs.model);
            return WeightInfoReceivedEventArgs.model;
        }

        /// <summary>
        /// Качает данные
        /// </summary>
        public string GetDataWeight(string sbiCommand)
        {        
            // While timing is running, a Print request is answered from the cached _valueWeight
            // without touching the port, and the result may be null. Any other command waits in
            // PauseToConnect instead.
            if (_defTimeOut && sbiCommand.ToLower().Equals(SbiCommand.Print.ToLower()))
            {
                return _valueWeight;
            }
            PauseToConnect();     
            string line;
            // Held across the write and the read, so SpDataReceived cannot take this command's
            // reply.
            lock (_portLock)
            {
                try
                {                          
                    _sp.Write(sbiCommand);
                    line = _sp.ReadTo(DefaultNewLine);                         
                }
                catch (Exception ex)
                {
                    Log.ErrorException("GetDataWeight: " + ex.Message+" ReadTimeout: "+ _sp.ReadTimeout + " WriteTimeout: " + _sp.WriteTimeout,ex);
                    Log.Trace("BytesToRead="+ _sp.BytesToRead + " BytesToWrite=" + _sp.BytesToWrite);                
                    // Both buffers are emptied so a late reply is not read as the answer to the
                    // next command.
                    _sp.DiscardInBuffer();
                    _sp.DiscardOutBuffer();
                    return null;
                }
            }
            return line;
        }

        /// <summary>
        /// Отключение весов
        /// </summary>
        public void Disconnection()
        {
            if (_sp != null && _sp.IsOpen)
            {
                // The handler is removed before Clear so its reads do not compete with the
                // draining loop.
                _sp.DataReceived -= SpDataReceived;
                Clear();
            }
            IsConnection = false;
            // Checked again because Clear may have run and the port state may have changed.
            if (_sp != null && _sp.IsOpen)
            {
                _sp.Close();
                _sp.Dispose();
            }
            // After this the instance holds no port, so Connection on the same object fails and
            // returns false.
            _sp = null;
            GC.Collect();                   
        }

        /// <summary>
        /// Runs on the SerialPort event thread, once at least ReceivedBytesThreshold bytes are
        /// buffered. Read errors are logged and are not raised as events.
        /// </summary>
        public void SpDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string data;
                lock (_portLock)
                {
                    // Nothing is left when GetDataWeight has already taken the reply.
                    if (_sp.BytesToRead == 0)
                    {
                        return;
                    }
                    data = _sp.ReadTo(DefaultNewLine);
                }
                // sender is the SerialPort, not this Weight.
                WeightDataEvent?.Invoke(sender, new WeightDataReceivedEventArgs(data));
            }
            catch (Exception ex)
            {
                Log.ErrorException("SpDataReceived: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Raised from Connection with the identification values, once TestConnection succeeds.
        /// </summary>
        public event WeightInfoReceivedEventHandler WeightInfoReceivedEvent;
        public event WeightDataReceivedEventHandler WeightDataEvent;
    }
}
