/*
 * Holds the user's port and capture settings as one serializable object of public fields. The port
 * fields are initialised to COM1, 1200 baud, 7 data bits, odd parity, one stop bit and RTS
 * handshaking.
 */
using System;

namespace SartoConnect
{
    [Serializable]
    public class Settings
    {
       public bool IsOpen = false;

       public string Port = "COM1";

       public int DataBits = 7;

       public int BaudRate = 1200;

       /// <summary>
       /// Parity, StopBits and Handshake are kept as strings whose default values match member
       /// names of Weight.WeightParity, WeightStopBits and WeightHandshake. DtrEnable and RtsEnable
       /// are the strings "True".
       /// </summary>
       public string Parity = "Нечётная";

       public string StopBits = "Один";

       public string Handshake = "RequestToSend";

       public string DtrEnable= "True";

       public string RtsEnable= "True";

       public string Command = string.Empty;
      
       public bool RadioButtonRealtimeChecked = true;

       public bool RadioButtonPrint= false;

       public bool RadioButtonTimer = false;

       public decimal TimeOutCommand = 1;
       
       public decimal PauseCommand = 0;

       public string TextTo= string.Empty;

       public string TextOld= string.Empty;

       public string TextNew= string.Empty;


       public string TextAfter= string.Empty;

       public bool CheckBoxCopyBuff = true;

       public bool CheckBoxSaveFile = false;

       public string SaveFile= string.Empty; 
    }
}
