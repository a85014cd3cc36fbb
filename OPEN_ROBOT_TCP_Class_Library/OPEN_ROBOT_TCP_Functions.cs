using System;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows;

namespace OPEN_ROBOT_TCP_Class_Library
{
    public partial class OPEN_ROBOT_TCP_Functions
    {
        //Declaration of class private parameters
        bool isSrv1CamConnected;
        Socket m_socClient;
        string socketError;

        //Declarion of class public parameters
        public bool socketOpen;

        //This function initializes the connection status flags of the object
        public OPEN_ROBOT_TCP_Functions()
        {
            //Initialize parameters
            isSrv1CamConnected = false;
            socketOpen = false;
            OPEN_ROBOT_Params = new OPEN_ROBOT_Parameters(this);
        }

        //This function connects to a particular IP address using a specified port number
        public void OpenSocketConnection(string ipAddress, int portNumber)
        {
            try
            {
                //Create a new socket
                m_socClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                //Create the endpoint for the server
                IPAddress serverIPAddress = IPAddress.Parse(ipAddress);
                IPEndPoint serverEndPoint = new IPEndPoint(serverIPAddress, portNumber);
            
                //Open the connection to the server
                m_socClient.Connect(serverEndPoint);
                socketOpen = true;

                //Clear OPEN-ROBOT response "BadCommand"
                if (isSrv1CamConnected)
                {
                    SendSocketData("~", true, '\r');
                }
                else
                {
                    SendSocketData("", true, '\r');
                }
            }
            catch (Exception err)
            {
                //Release the socket that did not connect
                m_socClient.Close();
                throw(err);
            }
        }

        //This function closes the current socket object
        public void CloseSocketConnection()
        {
            //Attempt to close the socket connection
            try
            {
                m_socClient.Close();
                socketOpen = false;
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sends a string of socket data via the current socket connection object
        public string SendSocketData(string socketData, bool useTerminatingChar, char terminatingChar)
        {
            //Attempt to clear the socket buffer
            if (m_socClient.Available > 0)
            {
                ClearSocketBuffer();
            }

            try
            {
                //Append the terminating character if needed
                if (useTerminatingChar)
                {
                    socketData = socketData + terminatingChar;
                }

                //Send the string data via the socket connection
                byte[] sendData = System.Text.Encoding.GetEncoding(28591).GetBytes(socketData);
                m_socClient.Send(sendData);
            }
            catch (SocketException err)
            {
                throw (err);
            }

            //Report a successful send
            return "OK";
        }

        //This function clears the socket buffer
        public void ClearSocketBuffer()
        {
            byte[] tempBuffer = new byte[1];

            //Attempt to clear the socket buffer
            try
            {
                while (m_socClient.Available > 0)
                {
                    m_socClient.Receive(tempBuffer);
                    Thread.Sleep(0);
                }
            }
            catch (SocketException err)
            {
                throw (err);
            }
        }

        //This function returns a JPEG image from the attached camera
        public byte []GetJpegImage(int timeOutMS)
        {
            //Attempt to get a byte string of data from the OPEN-ROBOT Controller
            try
            {
                //Send the OPEN-ROBOT get image command
                SendSocketData("I", false, Convert.ToChar(0));

                //Read the first 10-bytes of data size information
                byte[] imageSizeBuffer = GetSocketDataBytes(timeOutMS, 10);

                //Convert 7th through 10th bytes into 32-bit byte count data
                if (imageSizeBuffer.Length > 0)
                {
                    //Extract the sent data structure for later use
                    int byte4int = Convert.ToInt32(imageSizeBuffer[6]);
                    int byte3int = Convert.ToInt32(imageSizeBuffer[7]);
                    int byte2int = Convert.ToInt32(imageSizeBuffer[8]);
                    int byte1int = Convert.ToInt32(imageSizeBuffer[9]);
                    int imageSize = (byte4int + (byte3int * 256) + (byte2int * (int)Math.Pow(256, 2)) + (byte1int * (int)Math.Pow(256, 3)));

                    //Reject sizes that do not fit a positive 32-bit count
                    if (imageSize < 0)
                    {
                        throw (new Exception("Error reading data!"));
                    }

                    //Read the image data and return the jpeg image byte[] object
                    byte[] imageData = GetSocketDataBytes(timeOutMS, imageSize);
                    return imageData;
                }
                else
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the JPEG quality level taken and sent by the camera
        public void SetJpegQuality(int qualityLevel, int timeOutMS)
        {
            try
            {
                //Limit JPEG quality to [1..8]
                if (qualityLevel < 1)
                {
                    qualityLevel = 1;
                }
                if (qualityLevel > 8)
                {
                    qualityLevel = 8;
                }

                //Attempt to set the JPEG picture quality
                SendSocketData("q" + qualityLevel.ToString(), false, Convert.ToChar(0));
                byte[] resData = GetSocketDataBytes(timeOutMS, '\n');

                //Check for valid data return
                if (resData.Length < 13)
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the current camera resolution level
        public void SetSRV1CameraResolution(string cameraResolution, int timeOutMS)
        {
            String camResCommand = "";

            //Attempt to change the camera resolution setting
            try
            {
                //Determine the resolution command to send
                switch (cameraResolution)
                {
                    case "160x128":
                        camResCommand = "a";
                        break;
                    case "320x256":
                        camResCommand = "b";
                        break;
                    case "640x512":
                        camResCommand = "c";
                        break;
                    case "1280x1024":
                        camResCommand = "A";
                        break;
                    default:
                        camResCommand = "a";
                        break;
                }

                //Send the appropriate resolution command
                SendSocketData(camResCommand, false, Convert.ToChar(0));

                //Check for a valid response
                byte[] responseData = GetSocketDataBytes(timeOutMS, 2);
                if (responseData.Length == 0)
                {
                    throw (new Exception("Error reading data!"));
                }
                if (Convert.ToChar(responseData[0]) != '#' || Convert.ToChar(responseData[1]) != camResCommand[0])
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function waits for a vaild terminating character until a maximum number of MS have elapsed
        public byte[] GetSocketDataBytes(int timeOutMS, char terminatingChar)
        {
            //Declarations of returned values
            byte[] returnData = new byte[0];

            //Declarations of local variable
            byte[] errorData = new byte[0];
            byte[] recBytes = new byte[1];
            int numBytesRead = 0;
            int tickCountOriginal = Environment.TickCount;

            //Attempt to read a byte from the socket in a time-out loop
            try
            {
                while (Environment.TickCount < tickCountOriginal + timeOutMS)
                {
                    //Check for pending data
                    if (m_socClient.Available > 0)
                    {
                        //Read the incoming character from the socket buffer
                        m_socClient.Receive(recBytes);

                        //Resize the data buffer
                        byte []tempBuffer = new byte[returnData.Length + 1];
                        Array.Copy(returnData, tempBuffer, Math.Min(returnData.Length, tempBuffer.Length));

                        //Resize the actual return data buffer
                        returnData = tempBuffer;
                        returnData[numBytesRead] = recBytes[0];

                        //Check for the end of the data string
                        if (recBytes[0] == terminatingChar)
                        {
                            //Return the buffer on the terminating character
                            return (returnData);
                        }
                        else
                        {
                            numBytesRead++;
                        }

                        //Reset the timeout counter
                        tickCountOriginal = Environment.TickCount;
                    }

                    //Wait for incoming data
                    Thread.Sleep(0);
                }
            }
            catch (SocketException err)
            {
                socketError = err.ToString();
                ClearSocketBuffer();
                return (errorData);
            }

            //Return an zero-element byte if timeout occurs
            return (errorData);
        }

        //This function wait for a number (numBytes) of bytes for the incomming data
        public byte[] GetSocketDataBytes(int timeOutMS, int numBytes)
        {
            //Declarations of returned values
            MemoryStream retStream = new MemoryStream();
            byte[] recBytes = new byte[1];
            byte[] errorData = new byte[0];

            //Declarations of local variable
            int bytesRead;
            int currentBytesRead = 0;

            //Attempt to read a byte from the socket in a time-out loop
            try
            {
                //Set the socket timout timer
                m_socClient.ReceiveTimeout = timeOutMS;

                while (currentBytesRead < numBytes)
                {
                    //Wait for data to be available (this will time out correctly based on the 'ReceiveTimeout' property)
                    bytesRead = m_socClient.Receive(recBytes);

                    //Check for pending data
                    if (bytesRead != 0)
                    {
                        //Read the incoming character from the socket buffer
                        retStream.WriteByte(recBytes[0]);

                        //Update total number of bytes received
                        currentBytesRead++;

                        //Check for the end of the data string
                        if (currentBytesRead >= numBytes)
                        {
                            //Return the buffer once all bytes are read
                            return (retStream.ToArray());
                        }
                    }
                    else
                    {
                        //The remote side closed the connection, so no more bytes will come
                        return (errorData);
                    }
                    
                    //Yield to other threads
                    Thread.Sleep(0);
                }
            }
            catch (SocketException err)
            {
                socketError = err.ToString();
                ClearSocketBuffer();
                return (errorData);
            }           

            //Return an zero-element byte if timeout occurs
            return (errorData);
        }
             
        //This function moves the OPEN-ROBOT robot to the requested position relative to it's current location
        public void MoveToPosition(int leftWheel, int rightWheel, int timeOut, int numRetries)
        {
            //Attempt to move the robot
            try
            {
                //Create the move command for the robot server
                String moveCommand = leftWheel.ToString() + "," + rightWheel.ToString();

                //Send a move command and get the response
                String moveResponse = SendOpenRobotData("MP" + moveCommand, true, true, 'm', timeOut, numRetries);
                if (moveResponse != "ma")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the speed of the open loop velocity for both wheels
        public void SetOpenLoopVelocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
        {
            //Attempt to set the open loop wheel velocities
            try
            {
                //Create the move command for the robot server
                String openLoopVelCommand = leftWheelVelocity.ToString() + "," + rightWheelVelocity.ToString();

                //Send a move command and get the response
                String openLoopVelResponse = SendOpenRobotData("MO" + openLoopVelCommand, true, true, 'm', timeOut, numRetries);
                if (openLoopVelResponse != "ma")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the PID gains of the position control algorithm for both wheels
        public void SetPositionGainsPID(int Kp, int Ki, int Kd, int timeOut, int numRetries)
        {
            //Limit PID gain values to 0-255
            if (Kp > 255)
            {
                Kp = 255;
            }
            if (Ki > 255)
            {
                Ki = 255;
            }
            if (Kd > 255)
            {
                Kd = 255;
            }
            if (Kp < 0)
            {
                Kp = 0;
            }
            if (Ki < 0)
            {
                Ki = 0;
            }
            if (Kd < 0)
            {
                Kd = 0;
            }

            //Attempt to change the position control gain values
            try
            {
                //Send the OPEN-ROBOT command
                String gainCommandResponse = SendOpenRobotData("PP" + Kp.ToString(), true, true, 'p', timeOut, numRetries);
                if (gainCommandResponse != "p")
                {
                    throw (new Exception("Error reading data!"));
                }
                gainCommandResponse = SendOpenRobotData("PI" + Ki.ToString(), true, true, 'p', timeOut, numRetries);
                if (gainCommandResponse != "p")
                {
                    throw (new Exception("Error reading data!"));
                }
                gainCommandResponse = SendOpenRobotData("PD" + Kd.ToString(), true, true, 'p', timeOut, numRetries);
                if (gainCommandResponse != "p")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the PWM offset values to be used while in open loop mode
        public void SetPwmOffset(int pwm_offset, bool leftWheel, int timeOut, int numRetries)
        {
            //Attempt to change the pwm offset
            try
            {
                //Create the appropriate command structure
                String pwmOffsetResponse;
                if (leftWheel)
                {
                    pwmOffsetResponse = SendOpenRobotData("@L" + pwm_offset.ToString(), true, true, '@', timeOut, numRetries);
                }
                else
                {
                    pwmOffsetResponse = SendOpenRobotData("@R" + pwm_offset.ToString(), true, true, '@', timeOut, numRetries);
                }
                if (pwmOffsetResponse != "@")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        // This function sets the speed value of the wheel
        public void SetClosedLoopVelocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
        {
            //Attempt to set the wheel velocities
            try
            {
                //Create the command for the robot server
                String closedLoopVelCommand = leftWheelVelocity.ToString() + "," + rightWheelVelocity.ToString();

                //Send a move command and get the response
                String closedLoopVelResponse;
                closedLoopVelResponse = SendOpenRobotData("MV" + closedLoopVelCommand, true, true, 'm', timeOut, numRetries);
                if (closedLoopVelResponse != "ma")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function changes the values of a specified digital out pin
        public void SetDigitalPinState(int pinNum, bool pinState, int timeOut, int numRetries)
        {
            //Limit pin number to [0..7]
            if (pinNum > 7)
            {
                pinNum = 7;
            }
            else if (pinNum < 0)
            {
                pinNum = 0;
            }

            //Attempt to change the digit pin state
            try
            {
                //Check the new pin state value
                if (pinState)
                {
                    String changePinStateStatus = SendOpenRobotData("K" + pinNum.ToString(), true, true, 'k', timeOut, numRetries);
                    if (changePinStateStatus != "k")
                    {
                        throw (new Exception("Error reading data!"));
                    }
                }
                else
                {
                    String changePinStateStatus = SendOpenRobotData("J" + pinNum.ToString(), true, true, 'j', timeOut, numRetries);
                    if (changePinStateStatus != "j")
                    {
                        throw (new Exception("Error reading data!"));
                    }
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the light reflex threshold level
        public void SetLightReflexLevel(int reflexLevel, int timeOut, int numRetries)
        {
            //Limit reflex level values to 0-255
            if (reflexLevel > 255)
            {
                reflexLevel = 255;
            }
            if (reflexLevel < 0)
            {
                reflexLevel = 0;
            }

            //Attempt to change the IR reflex level values
            try
            {
                //Send the OPEN-ROBOT command
                String reflexLevelChangeResponse = SendOpenRobotData("N" + reflexLevel.ToString(), true, true, 'n', timeOut, numRetries);
                if (reflexLevelChangeResponse != "n")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the reflex status for Line left, right or Light sensor right
        public void SetSensorReflexes(string strBitString, int timeOut, int numRetries)
        {
            //Error check binary string
            if (strBitString.Length != 8)
            {
                strBitString = "00000000";
            }

            //Attempt to change reflexes
            try
            {
                //Error-check the bit string for illegal characters
                for (int i = 0; i < 8; i++)
                {
                    if (strBitString[i] != '1' && strBitString[i] != '0')
                    {
                        strBitString = "00000000";
                    }
                }

                //Convert the binary string into byte data
                byte bitByteData = Convert.ToByte(strBitString, 2);

                //Change the robot's IR reflexes
                String reflexLevelChangeResponse = SendOpenRobotData("I" + bitByteData.ToString(), true, true, 'i', timeOut, numRetries);
                if (reflexLevelChangeResponse != "i")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the PID gains of the velocity control algorithm for both wheels
        public void SetVelocityGainsPID(int Kp, int Ki, int Kd, int timeOut, int numRetries)
        {
            //Limit PID gain values to 0-255
            if (Kp > 255)
            {
                Kp = 255;
            }
            if (Ki > 255)
            {
                Ki = 255;
            }
            if (Kd > 255)
            {
                Kd = 255;
            }
            if (Kp < 0)
            {
                Kp = 0;
            }
            if (Ki < 0)
            {
                Ki = 0;
            }
            if (Kd < 0)
            {
                Kd = 0;
            }

            //Attempt to change the velocity control gyain values
            try
            {
                //Send the OPEN-ROBOT command
                String gainCommandResponse = SendOpenRobotData("QP" + Kp.ToString(), true, true, 'q', timeOut, numRetries);
                if (gainCommandResponse != "q")
                {
                    throw (new Exception("Error reading data!"));
                }
                gainCommandResponse = SendOpenRobotData("QI" + Ki.ToString(), true, true, 'q', timeOut, numRetries);
                if (gainCommandResponse != "q")
                {
                    throw (new Exception("Error reading data!"));
                }
                gainCommandResponse = SendOpenRobotData("QD" + Kd.ToString(), true, true, 'q', timeOut, numRetries);
                if (gainCommandResponse != "q")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function stops the current RFID tag search
        public void StopRfidTagSearch(int timeOut, int numRetries)
        {
            //Attempt to stop the search
            try
            {
                //Send a stop command and get the response
                String stopCommandResponse = SendOpenRobotData("H", true, true, 'h', timeOut, numRetries);
                if (stopCommandResponse != "h")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function Puts the robot under Wander Mode
        public void StartWanderMode(int timeOut, int numRetries)
        {
            //Attempt to guide the robot in wander mode
            try
            {
                //Send a wander mode command and get the response
                String wanderModeCommand = SendOpenRobotData("U", true, true, 'u', timeOut, numRetries);
                if (wanderModeCommand != "u")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }           
        }

        //This function stops the robot from moving in any control mode
        public void StopRobot(int timeOut, int numRetries)
        {
            //Stop the move
            try
            {
                //Send a stop command and get the response
                string stopRobotCommandResponse = SendOpenRobotData("H", true, true, 'h', timeOut, numRetries);
                if (stopRobotCommandResponse != "h")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }                        
        }

        //This function send OPEN-ROBOT data
        private string SendOpenRobotData(string strData, bool bSendCR, bool bUseStartChar, char chrStartChar, int timeOut, int numRetries)
        {
            //Declaration of local method variables
            string strRetData;
            int count;

            //Initialize method variables
            count = 0;
            strRetData = string.Empty;

            try
            {
                byte[] bData;
                while (true)
                {
                    //Send robot data via the socket object (add '~' char for the SRV1 Camera)
                    if (isSrv1CamConnected)
                    {
                        SendSocketData("~" + strData, bSendCR, '\r');
                    }
                    else
                    {
                        SendSocketData(strData, bSendCR, '\r');
                    }

                    //Read all returned bytes up to '\r'
                    bData = GetSocketDataBytes(timeOut, '\r');

                    //Check for returned data
                    if (bData.Length != 0)
                    {
                        break;
                    }

                    //Check for time-out and number of retries
                    if (count >= numRetries)
                    {
                        throw (new Exception("Error reading data!"));
                    }
                    count++;
                }

                //Check that the response starts with the expected character
                if (bData[0] != chrStartChar)
                {
                    throw (new Exception("Error reading data!"));
                }


                //Build a string from the bdata buffer
                strRetData = string.Empty;
                for (int i = 0; i < bData.Length; i++)
                {
                    strRetData = strRetData + Convert.ToChar(bData[i]);
                }

                //Trim everything after (including) the '\r' character
                string[] strSplitData;
                char[] separators = { '\r' };
                strSplitData = strRetData.Split(separators);
                strRetData = strSplitData[0];
            }
            catch (Exception err)
            {
                throw(err);
            }
          
            //Return the string read
            return strRetData;
        }

        //This function starts the process of trying to locate an RFID tag
        public void FindRfidTag(int timeOut, int numRetries)
        {
            //Attempt to start the tag search
            try
            {
                //Send a detect RFID tag command and get the response
                String detectTagResponse = SendOpenRobotData("Z", true, true, 'z', timeOut, numRetries);
                if (detectTagResponse != "z")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function converts a string of hex data into an ASCII string value
        private string ConvertHexStringToASCIIString(string strHex)
        {
            //Declaration of local variables
            string ascii = "";
            string retstr;

            //Attempt to convert Hex data to an ASCII string
            try
            {
                //Pad the command with '0' chars if necessary
                if (strHex.Length < 8)
                {
                    string paddedStr = "";
                    int numOfPaddingChars = 8 - strHex.Length;
                    for (int i = 0; i < numOfPaddingChars; ++i)
                    {
                        paddedStr += "0";
                    }
                    for (int i = 0; i < strHex.Length; ++i)
                    {
                        paddedStr = paddedStr + strHex[i];
                    }
                    strHex = paddedStr;
                }

                for (int i = 0; i < 7; i += 2)
                {
                    //Convert two hex digits at a time into an ASCII char
                    byte value = byte.Parse(strHex[i].ToString() + strHex[i + 1].ToString(), System.Globalization.NumberStyles.HexNumber);
                    char character = Convert.ToChar(value);

                    //Build-up the string one character at a time - all ASCII value bytes are below 0xFF
                    ascii = ascii + character;
                }

                //Return the ASCII string value
                retstr = ascii;
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the ASCII string data
            return retstr;
        }        

        //This function converts an uint number to a ASCII string
        private string ConvertLongToAsciiString(long lData)
        {
            //Declaration of local variables
            string strHex = string.Empty;
            string convertedString = string.Empty;

            //Error-check data size based upon how many bits are available
            if (lData > uint.MaxValue)
            {
                throw (new Exception("NUMBER_TOO_LARGE"));
            }

            // Error-check data size based upon how many bits are available
            if (lData < 0)
            {
                throw (new Exception("NUMBER_MUST_BE_POSITIVE"));
            }

            //Attempt to convert the integer number to ASCII string data
            try
            {
                //Format the number as an 8-digit Hex string
                strHex = lData.ToString("X8");

                //Convert the Hex string to ASCII
                convertedString = ConvertHexStringToASCIIString(strHex);
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }

            //Return the result of the method
            return convertedString;
        }

        //This function drops the first (numChars) characters of a reply and splits the rest at commas
        private string[] ExtractCommaDelimitedData(int numChars, string strData)
        {
            return strData.Substring(numChars).Split(',');
        }
      
        //This function reads analog to digital sensor values from the robot
        public byte[] GetAnalogToDigitalSensorReadings(int timeOut, int numRetries)
        {
            //Declaration of local method variables
            byte[] a2d_sensors = new byte[8];

            //Attempt to read A2D sensors
            try
            {
                String a2d_results;
                String[] a2d_results_array;
                while (true)
                {
                    //Get the command response from the robot
                    a2d_results = SendOpenRobotData("A", true, true, 'a', timeOut, numRetries);
                    a2d_results_array = ExtractCommaDelimitedData(1, a2d_results);
                    if (a2d_results_array.Length < 8)
                    {
                        if (numRetries > 0)
                        {
                            numRetries--;
                            continue;
                        }
                        else
                        {
                            return a2d_sensors;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                //Clean-up the non-numerical elements
                for (int i = 0; i < 8; i++)
                {
                    char[] strElement = a2d_results_array[i].ToCharArray();
                    bool bNumberPresent = false;
                    for (int j = 0; j < strElement.Length; j++)
                    {
                        if (Char.IsNumber(strElement[j]))
                        {
                            bNumberPresent = true;
                            break;
                        }
                    }
                    //Assign '0' to any data element that has no number present
                    if (!bNumberPresent)
                    {
                        a2d_results_array[i] = "0";
                    }
                }

                //Cast the string data to byte data
                a2d_sensors[0] = Convert.ToByte(a2d_results_array[0]);
                a2d_sensors[1] = Convert.ToByte(a2d_results_array[1]);
                a2d_sensors[2] = Convert.ToByte(a2d_results_array[2]);
                a2d_sensors[3] = Convert.ToByte(a2d_results_array[3]);
                a2d_sensors[4] = Convert.ToByte(a2d_results_array[4]);
                a2d_sensors[5] = Convert.ToByte(a2d_results_array[5]);
                a2d_sensors[6] = Convert.ToByte(a2d_results_array[6]);
                a2d_sensors[7] = Convert.ToByte(a2d_results_array[7]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the sensor readings
            return a2d_sensors;            
        }

        //This function returns the current state of a digital pin on the robot
        public bool GetDigitalPinState(int intPinNum, int timeOut, int numRetries)
        {
            //Declaration of local method variables
            bool pinState;

            //Attempt to read the digital pin state
            try
            {
                //Send a read pinstate command and get the response
                String pinStateResponseData = SendOpenRobotData("L" + intPinNum.ToString(), true, true, 'l', timeOut, numRetries);

                //Convert the response into a boolean number
                switch (pinStateResponseData[1])
                {
                    case '1':
                        pinState = true;
                        break;
                    default:
                        pinState = false;
                        break;
                }

            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the current pin state level
            return pinState;
        }

        //This function returns the encoder values of the two wheels
        public int[] GetWheelEncoderReadings(int timeOut, int numRetries)
        {
            //Allocate space to store the encoder readings
            int[] encoderValues = new int[2];

            //Attempt to get the differential drive wheel encoder readings
            try
            {
                //Send the request
                String encoderReadings = SendOpenRobotData("E", true, true, 'e', timeOut, numRetries);

                //Split the string into an array of left and right values
                String[] encoderResults = ExtractCommaDelimitedData(1, encoderReadings);
                if (encoderResults.Length < 2)
                {
                    throw (new Exception("Error reading data!"));
                }

                //Cast the string data to a numeric value
                encoderValues[0] = Convert.ToInt32(encoderResults[0]);
                encoderValues[1] = Convert.ToInt32(encoderResults[1]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the differential drive wheel encoder values
            return encoderValues;
        }

        //This function gets the robot's firmware version
        public string GetFirmwareVersion(int timeOut, int numRetries)
        {
            //Attempt to get the current firmware version
            try
            {
                //Send the firmware version request and return the response
                return SendOpenRobotData("!", true, true, '!', timeOut, numRetries);
            }
            catch (Exception err)
            {
                throw (err);
            }            
        }

        //This function determines if commanded move is complete
        public bool IsMoveComplete(int timeOut, int numRetries)
        {
            //Declaration of the return variable
            bool bRetVal;

            //Attempt to determine if a move is complete
            try
            {
                //Send a move complete request
                String requestResult = SendOpenRobotData("D", true, true, 'd', timeOut, numRetries);

                //Compare response with 'move complete' command
                if (requestResult == "da")
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return true if the commanded move is complete
            return bRetVal;
        }

        //This function returns the current position gain constants
        public byte[] GetPositionGainsPID(int timeOut, int numRetries)
        {
            //Allocate space to store the PID gains
            byte[] PIDgains = new byte[3];

            //Attempt to read wheel position control gains
            try
            {
                //Send the gain request
                string GainValuesRequestResponse = SendOpenRobotData("GP", true, true, 'g', timeOut, numRetries);
                
                //Split the return data array
                string[] gainDataArray = ExtractCommaDelimitedData(2, GainValuesRequestResponse);
                if (gainDataArray.Length < 3)
                {
                    throw (new Exception("Error reading data!"));
                }
                PIDgains[0] = Convert.ToByte(gainDataArray[0]);
                PIDgains[1] = Convert.ToByte(gainDataArray[1]);
                PIDgains[2] = Convert.ToByte(gainDataArray[2]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the PID gains array
            return PIDgains;
        }

        //This function returns the current pwm open loop offset status 
        public byte[] GetPwmOffsets(int timeOut, int numRetries)
        {
            //Allocate space for the pwm offset values to be read
            byte[] pwmOffsets = new byte[2];

            //Attempt to read pwm offset values
            try
            {
                //Create the pwm offset query command and send it
                string pwmOffsetQuery = SendOpenRobotData("@G", true, true, '@', timeOut, numRetries);
                
                //Split the read byte string into two numeric values
                string[] pwmOffsetValues = ExtractCommaDelimitedData(1, pwmOffsetQuery);
                if (pwmOffsetValues.Length < 2)
                {
                    throw (new Exception("Error reading data!"));
                }

                //Cast the string data to a numeric value
                pwmOffsets[0] = Convert.ToByte(pwmOffsetValues[0]);
                pwmOffsets[1] = Convert.ToByte(pwmOffsetValues[1]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the pwm offset values
            return pwmOffsets;
        }

        //This function gets a byte string of the current reflex levels
        public byte[] GetReflexLevels(int timeOut, int numRetries)
        {
            //Declaration of local method variables
            byte[] reflexLevels = new byte[2];

            //Attempt to read robot light reflex levels
            try
            {
                //Send a reflex level query to the robot server
                string reflexLevelValues = SendOpenRobotData("F", true, true, 'f', timeOut, numRetries);
                
                //Split the byte string into 2 values
                string[] reflexLevelArray = ExtractCommaDelimitedData(1, reflexLevelValues);
                if (reflexLevelArray.Length < 2)
                {
                    throw (new Exception("Error reading data!"));
                }

                //Cast the values into byte data
                reflexLevels[0] = Convert.ToByte(reflexLevelArray[0]);
                reflexLevels[1] = Convert.ToByte(reflexLevelArray[1]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the reflex levels
            return reflexLevels;
        }

        //This function returns true if an IR or LS sensor query is triggered
        public bool IsReflexTriggered(int timeOut, int numRetries)
        {
            //Declaration of return parameters
            bool bReflexStatus;

            //Attempt to determine the sensor reflex status
            try
            {
                //Send a status request
                String reflexResult = SendOpenRobotData("B", true, true, 'b', timeOut, numRetries);

                //Compare response with 'reflex complete' command
                if (reflexResult == "bb")
                {
                    bReflexStatus = true;
                }
                else
                {
                    bReflexStatus = false;
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return true if a reflex is triggered
            return bReflexStatus;
        }

        //This function returns the current velocity gain constants
        public byte[] GetVelocityGainsPID(int timeOut, int numRetries)
        {
            //Allocate space to store the PID gains
            byte[] PIDgains = new byte[3];

            //Attempt to read wheel velocity control gains
            try
            {
                string GainValuesRequestResponse = SendOpenRobotData("GV", true, true, 'g', timeOut, numRetries);
                string[] gainDataArray = ExtractCommaDelimitedData(2, GainValuesRequestResponse);
                if (gainDataArray.Length < 3)
                {
                    throw (new Exception("Error reading data!"));
                }
                PIDgains[0] = Convert.ToByte(gainDataArray[0]);
                PIDgains[1] = Convert.ToByte(gainDataArray[1]);
                PIDgains[2] = Convert.ToByte(gainDataArray[2]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the PID gains array
            return PIDgains;
        }

        //This function gets the RFID string data from a read tag attempt
        private string GetRawRfidReading(int timeOut, int numRetries)
        {
            //Declare the return type
            string retstr = string.Empty;
            
            //Attempt to read the RFID tag
            try
            {
                //Send the tag data read request
                string rfidReadTagResult = SendOpenRobotData("T", true, true, 't', timeOut, numRetries);

                //Check for the 'no tag' response
                if (rfidReadTagResult[1] == 'n')
                {
                    return "NO_TAG";
                }
                else if (rfidReadTagResult.Length != 9 && rfidReadTagResult.Length != 5)
                {
                    throw (new Exception("Error reading data!"));
                }

                //Remove the command character from response
                for (int i = 1; i < rfidReadTagResult.Length; i++)
                {
                    retstr = retstr + rfidReadTagResult[i];
                }
            }
            catch(Exception err)
            {
                throw (err);
            }

            //Return raw string of RFID data
            return retstr;
        }

        //This function returns a string of ASCII data that is stored on the RFID tag
        public string GetAsciiRfidReading(int timeOut, int numRetries)
        {
            //Declaration of local variables
            string retstr = string.Empty;
            
            //Attempt to read an RFID tag
            try
            {
                //Get the RFID tag result
                string result = GetRawRfidReading(timeOut, numRetries);
                
                //Check for the 'no tag' response
                if (result == "NO_TAG")
                {
                    return result;
                }

                //Data comes back in 4 or 8-character hex format, convert to ASCII
                if (result.Length == 8)
                {
                    retstr = ConvertHexStringToASCIIString(result);
                }
                else if (result.Length == 4)
                {
                    retstr = result;
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the RFID data field
            return retstr;
        }

        //This function returns a Hex string of data that is stored on the outside of the RFID tag
        public string GetHexRfidReading(int timeOut, int numRetries)
        {
            //Declaration of local variables
            string retstr = string.Empty;
            
            //Attempt to get the RFID reading
            try
            {
                //Get the raw RFID result data
                string result = GetRawRfidReading(timeOut, numRetries);

                //Check for the 'no tag' response
                if (result == "NO_TAG")
                {
                    return result;
                }

                //Data comes back in 4 or 8-character hex format, convert to Hex
                if (result.Length == 8)
                {
                    retstr = result;
                }
                else if (result.Length == 4)
                {
                    foreach (char chr in result.ToCharArray())
                    {
                        int numchr = Convert.ToByte(chr);
                        retstr += numchr.ToString("X2");
                    }
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the RFID tag data
            return retstr;
        }

        //This function returns an integer RFID tag reading
        public long GetIntegerRfidReading(int timeOut, int numRetries)
        {
            //Declaration of local variables
            long liIntData = 0;

            //Attempt to get the RFID reading
            try
            {
                //Get the raw RFID result data
                string result = GetRawRfidReading(timeOut, numRetries);

                //Check for the 'no tag' response
                if (result == "NO_TAG")
                {
                    return -1;
                }

                //Data comes back in 4 or 8-character hex format, convert to a unit integer
                if (result.Length == 8)
                {                    
                    liIntData = long.Parse(result, System.Globalization.NumberStyles.HexNumber);
                }
                else if (result.Length == 4)
                {
                    string strData = string.Empty;
                    foreach (char chr in result.ToCharArray())
                    {
                        int numchr = Convert.ToByte(chr);
                        strData += numchr.ToString("X2");
                    }

                    //Convert string data to integer
                    liIntData = long.Parse(strData, System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the RFID tag data
            return liIntData;
        }

        //This function determines whether an RFID tag has been located
        public bool IsRfidTagFound(int timeOut, int numRetries)
        {
            //Declaration of the return variable
            bool bRetVal;

            //Attempt to determine if an RFID tag is found
            try
            {
                //Send the tag search status request
                string rfidTagResponse = SendOpenRobotData("z", true, true, 'z', timeOut, numRetries);

                //Return for the tag search complete
                if (rfidTagResponse == "za")
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return true if an RFID tag is found
            return bRetVal;
        }

        //This function gets the current commanded wheel velocities
        public int[] GetWheelVelocities(int timeOut, int numRetries)
        {
            //Create an array to store the read data
            int[] intData = new int[2];

            //Attempt to get the differential drive wheel velocity readings
            try
            {

                //Send the velocity readings request
                String encoderVelocityReadings = SendOpenRobotData("V", true, true, 'v', timeOut, numRetries);

                //Split the string into an array of left and right values
                String[] encoderVelocityResults = ExtractCommaDelimitedData(1, encoderVelocityReadings);
                if (encoderVelocityResults.Length < 2)
                {
                    throw (new Exception("Error reading data!"));
                }

                //Cast the string data to a numeric value
                intData[0] = Convert.ToInt32(encoderVelocityResults[0]);
                intData[1] = Convert.ToInt32(encoderVelocityResults[1]);
            }
            catch (Exception err)
            {
                throw (err);
            }

            //Return the differential drive wheel velocity values
            return intData;
        }

        //This function resets the RFID module
        public void ResetRfidModule(int timeOut, int numRetries)
        {
            //Attempt to reset the RFID module
            try
            {
                //Send an RFID module reset and get the response
                String resetCommandResponse = SendOpenRobotData("X", true, true, 'x', timeOut, numRetries);
                if (resetCommandResponse != "x")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }            
        }

        //This function clears all sensor reflex values
        public void ResetSensorReflexTrigger(int timeOut, int numRetries)
        {
            //Attempt to reset the ir and ls sensor reflexes on status becoming true
            try
            {
                //Send the reflex reset and get the response
                String clearReflexCommandResponse = SendOpenRobotData("R", true, true, 'r', timeOut, numRetries);
                if (clearReflexCommandResponse != "r")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function stores current operational parameters in EEPROM
        public void SaveParametersToEEPROM(int timeOut, int numRetries)
        {
            //Attempt to save operational parameters in EEPROM
            try
            {
                //Send the save operational commmand
                String saveOperationalCommandResponse = SendOpenRobotData("Y", true, true, 'y', timeOut, numRetries);
                if (saveOperationalCommandResponse != "y")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }            
        }

        //This function sets the threshold level of the A2D to D reflex level
        public void SetAnalogToDigitalReflexLevel(int reflexLevel, int timeOut, int numRetries)
        {
            //Limit reflex level values to 0-255
            if (reflexLevel > 255)
            {
                reflexLevel = 255;
            }
            if (reflexLevel < 0)
            {
                reflexLevel = 0;
            }

            //Attempt to set the A2D reflex level value
            try
            {
                //Send the OPEN-ROBOT command
                String reflexLevelChangeResponse = SendOpenRobotData("C" + reflexLevel.ToString(), true, true, 'c', timeOut, numRetries);
                if (reflexLevelChangeResponse != "c")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function writes integer data to an RFID tag
        public void WriteRfidDataInteger(long intdataRFID, int timeOut, int numRetries)
        {
            //Attempt to write RFID tag integer data
            try
            {
                //Convert the integer RFID data to an ASCII string
                String convertResult = ConvertLongToAsciiString(intdataRFID);

                //Send the RFID tag overwrite command
                String writeTagStatusResponse = SendOpenRobotData("W" + convertResult, true, true, 'w', timeOut, numRetries);
                if (writeTagStatusResponse != "w")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function writes ASCII string data to an RFID tag
        public void WriteRfidDataASCII(string dataRFID, int timeOut, int numRetries)
        {
            //Attempt to write an ASCII string to the RFID tag
            try
            {
                //Send the RFID tag overwrite command
                String writeTagStatusResponse = SendOpenRobotData("W" + dataRFID, true, true, 'w', timeOut, numRetries);
                if (writeTagStatusResponse != "w")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function writes Hex string data to an RFID tag
        public void WriteRFIDDataHex(string strdataRFID, int timeOut, int numRetries)
        {
            //Attempt to write a Hex string to the RFID tag
            try
            {
                //Convert the Hex string to an ASCII string
                String convertResult = ConvertHexStringToASCIIString(strdataRFID);

                //Send the RFID tag overwrite command
                String writeTagStatusResponse = SendOpenRobotData("W" + convertResult, true, true, 'w', timeOut, numRetries);
                if (writeTagStatusResponse != "w")
                {
                    throw (new Exception("Error reading data!"));
                }
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        //This function sets the SRV1 camera connection status flag
        public void SetSRV1CameraConnectionStatus(bool isSRV1CameraConnected)
        {
            isSrv1CamConnected = isSRV1CameraConnected;
        }

    }
}
