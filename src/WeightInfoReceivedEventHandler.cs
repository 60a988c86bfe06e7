/*
 * Defines the delegates and argument types for the two events Weight raises. One carries a single
 * data line. The other carries the scale's identification, copied from static properties that
 * Weight fills during detection.
 */
using System;
namespace SartoConnect
{
    public delegate void WeightDataReceivedEventHandler(object sender, WeightDataReceivedEventArgs e);

    public delegate void WeightInfoReceivedEventHandler(object sender, WeightInfoReceivedEventArgs e);

    /// <summary>
    /// Wraps one line read from the port, without its "\r\n".
    /// </summary>
    public class WeightDataReceivedEventArgs : EventArgs
    {

        public string Result { get; set; }

        public WeightDataReceivedEventArgs(string result)
        {
            Result = result;
        }
    }

    public class WeightInfoReceivedEventArgs : EventArgs
    {

        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public string Data { get; set; }
        public string Unit { get; set; }
        public int LineFormat { get; set; }
        public decimal Discreteness { get; set; }
    

        public WeightInfoReceivedEventArgs(string serialNumber, string model, string data, string unit, int lineFormat, decimal discreteness)
        {
            SerialNumber = serialNumber;
            Model = model;
            Data = data;
            Unit = unit;
            LineFormat = lineFormat;
            Discreteness = discreteness;
        }

        /// <summary>
        /// These lowercase statics are shared by every instance and every Weight object. Weight
        /// writes them while identifying the scale, then passes them into the constructor, so the
        /// instance properties are a snapshot taken at that moment.
        /// </summary>
        public static string serialNumber { get; set; }

        public static string model { get; set; }

        public static string data { get; set; }

        public static string unit { get; set; }
   
        public static int lineFormat { get; set; }

        public static decimal discreteness { get; set; }
    }
} 
