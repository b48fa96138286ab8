/*
 * Reads fixed-length binary frames from a serial port and unpacks their data bytes into a list of
 * bits. Init_Com sets up and opens the port from a "baud,parity,databits,stopbits" string, starts
 * Read_Process on its own thread and sends a four-byte request carrying the data byte count.
 * Read_Process polls every 10 ms, appends incoming bytes to All_Content_Byte, resynchronises on
 * the 0x95 start byte, checks each frame with Data_Check and replaces real_time_data with the
 * newest frame's bits. Closed_Port stops the thread and empties the lists, and error_info holds
 * the last exception message.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace rod4plus
{
    public class SerialScannerReader
    {
       
        /// <summary>
        /// Bits of the most recent valid frame, lowest bit of each data byte first; the whole list
        /// is replaced on each valid frame.
        /// </summary>
        public List<bool> real_time_data = new List<bool>();

        public string error_info = "";
        /// <summary>
        /// Incremented once per valid frame and reset to 0 once it exceeds 1000.
        /// </summary>
        public int HzCounter = 0;

        #region private
        private System.IO.Ports.SerialPort Port_Com;
        private int frame_long=0;
        private int active_data_long=0;
        private List<byte> All_Content_Byte = new List<byte>();
        private List<bool> Msg_received = new List<bool>();
        private Thread readThread = null;
        private bool _read_continue = false;
        #endregion   
        public bool Init_Com(string PortNAME,string LinkString,int Gz_Point)
        {
            // Re-initialising clears the flag and joins the old read thread before closing the old
            // port, so the old reader has finished before the port is replaced.
            if(Port_Com != null)
            {
                _read_continue = false;
                if(readThread != null && readThread.IsAlive) readThread.Join();
                if(Port_Com.IsOpen) Port_Com.Close();
            }
            Port_Com = new System.IO.Ports.SerialPort();
            // Gz_Point is a bit count: integer division gives the data bytes, and a frame adds 5
            // leading bytes and 1 checksum byte. Example: Gz_Point 60 gives 7 data bytes (56 bits,
            // the last 4 points dropped) and 13-byte frames.
            frame_long = Gz_Point / 8 + 6;
            active_data_long = Gz_Point / 8;
            try
            {
                 if(Port_Com.IsOpen) Port_Com.Close();
                 Port_Com.PortName = PortNAME;
                 // LinkString fields by position: 0 baud, 1 parity letter, 2 data bits, 3 stop
                 // bits, e.g. "9600,N,8,1". A missing field or non-numeric baud or data bits
                 // throws, and the catch returns false with the message in error_info.
                 Port_Com.BaudRate = int.Parse( LinkString.Split(',').GetValue(0).ToString());
                 Port_Com.DataBits = int.Parse(LinkString.Split(',').GetValue(2).ToString());
                 // The parity letter is matched case-insensitively; any other letter falls back to
                 // None.
                 switch(LinkString.Split(',').GetValue(1).ToString().ToUpper())
                 {
                        case "N":
                         Port_Com.Parity = System.IO.Ports.Parity.None;
                         break;
                        case "O":
                         Port_Com.Parity = System.IO.Ports.Parity.Odd;
                         break;
                        case "E":
                         Port_Com.Parity = System.IO.Ports.Parity.Even;
                         break;
                        case "M":
                         Port_Com.Parity = System.IO.Ports.Parity.Mark;
                         break;
                        case "S":
                         Port_Com.Parity = System.IO.Ports.Parity.Space;
                         break;
                        default:
                         Port_Com.Parity = System.IO.Ports.Parity.None  ;
                         break;
                 }
                 // Stop bits must be exactly "1", "1.5" or "2"; any other text falls back to One.
                 switch(LinkString.Split(',').GetValue(3).ToString())
                 {
                        case "1":
                         Port_Com.StopBits  = System.IO.Ports.StopBits.One;
                         break;
                        case "1.5":
                         Port_Com.StopBits  = System.IO.Ports.StopBits.OnePointFive  ;
                         break;
                        case "2":
                         Port_Com.StopBits = System.IO.Ports.StopBits.Two ;
                         break;
                        default:
                         Port_Com.StopBits = System.IO.Ports.StopBits.One ;
                         break;  
                 }
              // The thread is created before Open but started only once the port is open, and
              // _read_continue is set first so its loop runs.
              readThread = new Thread(Read_Process);                
              Port_Com.Open();                        
              _read_continue = true;
              if(Port_Com.IsOpen)
              {
                  readThread.Start();
                  // Byte 2 carries the data byte count and Send_Data fills byte 3 with the
                  // checksum; with 8 data bytes that is (0x95 + 0x9A + 0x08) % 256 = 0x37. A count
                  // above 255 makes Convert.ToByte throw, so Init_Com returns false.
                  Byte[] framebyte={0x95,0x9A,System.Convert.ToByte(active_data_long),0x00};
                  Send_Data(framebyte);
                   return true;
               }
               else
                   return false;  
             }  
             catch(System.Exception ex)
             {
                 error_info =ex.Message.ToString ();
                 return false;
             }
        }
        public bool Send_Data(byte[] SendBuffer)
        {
           try
           {
             if(SendBuffer.Length >3 )
             {
                 // Overwrites byte 3 with the sum of bytes 0 to 2 modulo 256, so whatever the
                 // caller puts there is replaced; buffers of 3 bytes or fewer are not written but
                 // still return true.
                 SendBuffer[3] = System.Convert.ToByte((SendBuffer[0] + SendBuffer[1] + SendBuffer[2]) %256);
                 Port_Com.Write(SendBuffer, 0,SendBuffer.Length);
             }
             return true;
           }
           catch(System.Exception ex)
           {
               error_info =ex.Message.ToString ();
               return false;
           }
        }
        public bool Closed_Port()
        {
           try
           {
             // Clearing the flag and sleeping 10 ms gives Read_Process a pass to see it and exit
             // before Abort is tried.
             _read_continue = false;
               Thread.Sleep(10);
               if(readThread.IsAlive) readThread.Abort ();
               readThread = null;
               if (Port_Com.IsOpen )    Port_Com.Close();
               if (Msg_received.Count >0)  Msg_received.Clear();
               if (All_Content_Byte.Count >0)All_Content_Byte.Clear ();
               if (real_time_data.Count >0)real_time_data.Clear ();
             return true;
           }
           catch (System.Exception ex)
           {
               error_info = ex.Message;
               return false;
           }
        }
        private void Read_Process()
        {            
            while(_read_continue)
            {
                try
                {
                    // Takes everything currently waiting in one Read call.
                    if(Port_Com.BytesToRead >0) 
                    {
                        Int32 querynum = Port_Com.BytesToRead ;
                        byte[]  serialbuf = new byte[querynum];                        
                        Port_Com.Read(serialbuf, 0, querynum);
                        All_Content_Byte.AddRange(serialbuf.ToList());
                    }
                    // Every whole frame waiting is decoded in each 10 ms pass, so real_time_data
                    // holds the latest one.
                    while(All_Content_Byte.Count >= frame_long)
                    {
                        // Drops everything before the first 0x95, or the whole buffer when none is
                        // present, so a frame always starts at index 0.
                        int start_last = All_Content_Byte.IndexOf(0x95);//find the first start byte
                        if(start_last <0 )
                        { All_Content_Byte.Clear(); }                    
                        else if(start_last > 0 ) 
                        {All_Content_Byte.RemoveRange(0, start_last);}
                        if(All_Content_Byte.Count >= frame_long)
                        {
                            // Byte 1 must be 0x9A and the checksum must match; bytes 2 to 4 are
                            // not examined.
                            if((All_Content_Byte[1] == 0x9A) && Data_Check(All_Content_Byte))
                            {
                                for(int i= 0;i < active_data_long;i++)
                                {
                                    // The byte at index 5 + i supplies bits 8i to 8i + 7, lowest
                                    // bit first; e.g. a first data byte 0x05 makes entries 0 and 2
                                    // true and entries 1 and 3 to 7 false.
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x01) == 0x01  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x02) == 0x02  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x04) == 0x04  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x08) == 0x08  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x10) == 0x10  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x20) == 0x20  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x40) == 0x40  );
                                    Msg_received.Add((All_Content_Byte[i + 5] & 0x80) == 0x80  );
                                }
                                if(real_time_data.Count >0)
                                    real_time_data.Clear();
                                real_time_data.AddRange(Msg_received);
                                Msg_received.Clear();
                                All_Content_Byte.RemoveRange(0,frame_long );
                                HzCounter++;
                                if(HzCounter > 1000 ) HzCounter =0;                              
                            }
                            else
                            {
                                // On a bad frame only the leading 0x95 is dropped before searching
                                // again, so a real frame that starts inside the rejected bytes is
                                // still found.
                                All_Content_Byte.RemoveRange(0,1);
                                int start_last_1 = All_Content_Byte.IndexOf(0x95);//find the next start byte
                                if(start_last_1 <0 )
                                { All_Content_Byte.Clear(); }                    
                                else if(start_last_1 > 0 ) 
                                {All_Content_Byte.RemoveRange(0, start_last_1);}
                            }

                        }
                    }
                }
                catch(System.Exception ex)
                {
                    error_info = ex.Message.ToString ();
                }
                Thread.Sleep(10);  
            }    
        }
        /// <summary>
        /// Sums the first frame_long - 1 bytes modulo 256 and compares the result with the last
        /// byte; e.g. for a 7-byte frame bytes 0 to 5 are summed and byte 6 must match.
        /// Read_Process only calls it with at least frame_long bytes present.
        /// </summary>
        private  bool Data_Check(List<byte> ready_to_check)
        {
            byte check_sum = 0;
           int add_now =0;
           for(int i = 0;i<frame_long-1 ;i++)
               add_now = add_now + ready_to_check[i];
           check_sum = System.Convert.ToByte(add_now%256);
           if( check_sum == ready_to_check[frame_long -1])
               return true;
           else
               return false;
        }
    }
}
