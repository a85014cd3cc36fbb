using System;

namespace OPEN_ROBOT_TCP_Class_Library
{
    //This class holds the values last read from the OPEN-ROBOT by the OPEN_ROBOT_TCP_Functions members
    public class OPEN_ROBOT_Parameters
    {
        //Declaration of class private parameters
        OPEN_ROBOT_TCP_Functions openRobotFunctions;
        bool isSrv1CameraConnected;

        //Status flags
        public bool bMoveComplete;
        public bool bReflexTriggered;
        public bool bTagFound;
        public bool[] bDigitalPins = new bool[8];

        //RFID tag data
        public string strASCIIRFID;
        public string strHexRFID;
        public long intRFID;

        //Reflex levels
        public byte adReflexLevel;
        public byte lightReflexLevel;

        //Wheel encoder and velocity readings
        public int leftEncoder;
        public int rightEncoder;
        public int leftWheelVelocity;
        public int rightWheelVelocity;

        //A2D sensor readings in wire order
        public byte BatteryLevel;
        public byte FCIR;
        public byte FLIR;
        public byte FRIR;
        public byte RLIR;
        public byte RRIR;
        public byte FRL;
        public byte FLL;

        //Position and velocity PID gains
        public byte pKp;
        public byte pKi;
        public byte pKd;
        public byte vKp;
        public byte vKi;
        public byte vKd;

        //PWM offsets
        public byte leftPwmOffset;
        public byte rightPwmOffset;

        //Firmware version text
        public string strFirmwareInfo;

        //This function ties the parameters to the library object whose camera flag they forward
        public OPEN_ROBOT_Parameters(OPEN_ROBOT_TCP_Functions functions)
        {
            openRobotFunctions = functions;
        }

        //This property forwards the SRV1 camera connection state to the library flag
        public bool Is_SRV1_Camera_Connected
        {
            get
            {
                return isSrv1CameraConnected;
            }
            set
            {
                isSrv1CameraConnected = value;
                openRobotFunctions.SetSRV1CameraConnectionStatus(value);
            }
        }
    }

    public partial class OPEN_ROBOT_TCP_Functions
    {
        //Declaration of the values last read from the robot
        public OPEN_ROBOT_Parameters OPEN_ROBOT_Params;

        //This function opens the socket connection and returns "OK" or the error message
        public string Open_Socket_Connection(string ipAddress, int portNumber)
        {
            //Attempt to open the socket
            try
            {
                OpenSocketConnection(ipAddress, portNumber);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function closes the socket connection and returns "OK" or the error message
        public string Close_Socket_Connection()
        {
            //Attempt to close the socket
            try
            {
                CloseSocketConnection();
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function stops the robot and returns "OK" or the error message
        public string Halt_Agent(int timeOut, int numRetries)
        {
            //Attempt to stop the robot
            try
            {
                StopRobot(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function puts the robot under Wander Mode and returns "OK" or the error message
        public string Wander_Mode(int timeOut, int numRetries)
        {
            //Attempt to start wander mode
            try
            {
                StartWanderMode(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the open loop velocity of both wheels and returns "OK" or the error message
        public string Set_Open_Loop_Velocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
        {
            //Attempt to set the open loop velocities
            try
            {
                SetOpenLoopVelocity(leftWheelVelocity, rightWheelVelocity, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function moves the robot to a position relative to its current location and returns "OK" or the error message
        public string Move_To_Position(int leftWheel, int rightWheel, int timeOut, int numRetries)
        {
            //Attempt to move the robot
            try
            {
                MoveToPosition(leftWheel, rightWheel, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the closed loop velocity of both wheels and returns "OK" or the error message
        public string Set_Closed_Loop_Velocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
        {
            //Attempt to set the closed loop velocities
            try
            {
                SetClosedLoopVelocity(leftWheelVelocity, rightWheelVelocity, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads whether the commanded move is complete and returns "OK" or the error message
        public string Refresh_Move_Complete(int timeOut, int numRetries)
        {
            //Attempt to read the move status
            try
            {
                OPEN_ROBOT_Params.bMoveComplete = IsMoveComplete(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the position PID gains and returns "OK" or the error message
        public string Set_Position_PID_Gains(int Kp, int Ki, int Kd, int timeOut, int numRetries)
        {
            //Attempt to set the gains
            try
            {
                SetPositionGainsPID(Kp, Ki, Kd, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the velocity PID gains and returns "OK" or the error message
        public string Set_Velocity_PID_Gains(int Kp, int Ki, int Kd, int timeOut, int numRetries)
        {
            //Attempt to set the gains
            try
            {
                SetVelocityGainsPID(Kp, Ki, Kd, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the position PID gains and returns "OK" or the error message
        public string Refresh_Position_PID_Gains(int timeOut, int numRetries)
        {
            //Attempt to read the gains
            try
            {
                byte[] PIDgains = GetPositionGainsPID(timeOut, numRetries);
                OPEN_ROBOT_Params.pKp = PIDgains[0];
                OPEN_ROBOT_Params.pKi = PIDgains[1];
                OPEN_ROBOT_Params.pKd = PIDgains[2];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the velocity PID gains and returns "OK" or the error message
        public string Refresh_Velocity_PID_Gains(int timeOut, int numRetries)
        {
            //Attempt to read the gains
            try
            {
                byte[] PIDgains = GetVelocityGainsPID(timeOut, numRetries);
                OPEN_ROBOT_Params.vKp = PIDgains[0];
                OPEN_ROBOT_Params.vKi = PIDgains[1];
                OPEN_ROBOT_Params.vKd = PIDgains[2];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the left or right PWM offset and returns "OK" or the error message
        public string Set_PWM_Offset(int pwm_offset, bool leftWheel, int timeOut, int numRetries)
        {
            //Attempt to set the offset
            try
            {
                SetPwmOffset(pwm_offset, leftWheel, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the PWM offsets and returns "OK" or the error message
        public string Refresh_PWM_Offsets(int timeOut, int numRetries)
        {
            //Attempt to read the offsets
            try
            {
                byte[] pwmOffsets = GetPwmOffsets(timeOut, numRetries);
                OPEN_ROBOT_Params.leftPwmOffset = pwmOffsets[0];
                OPEN_ROBOT_Params.rightPwmOffset = pwmOffsets[1];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets a digital pin high and returns "OK" or the error message
        public string Set_Digital_Pin_High(int pinNum, int timeOut, int numRetries)
        {
            //Attempt to set the pin
            try
            {
                SetDigitalPinState(pinNum, true, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets a digital pin low and returns "OK" or the error message
        public string Set_Digital_Pin_Low(int pinNum, int timeOut, int numRetries)
        {
            //Attempt to set the pin
            try
            {
                SetDigitalPinState(pinNum, false, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the state of a digital pin and returns "OK" or the error message
        public string Refresh_Digital_Pin_Reading(int pinNum, int timeOut, int numRetries)
        {
            //Attempt to read the pin
            try
            {
                OPEN_ROBOT_Params.bDigitalPins[pinNum] = GetDigitalPinState(pinNum, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the A2D reflex level and returns "OK" or the error message
        public string Set_AD_Reflex_Level(int reflexLevel, int timeOut, int numRetries)
        {
            //Attempt to set the level
            try
            {
                SetAnalogToDigitalReflexLevel(reflexLevel, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the light reflex level and returns "OK" or the error message
        public string Set_Light_Reflex_Level(int reflexLevel, int timeOut, int numRetries)
        {
            //Attempt to set the level
            try
            {
                SetLightReflexLevel(reflexLevel, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the A2D and light reflex levels and returns "OK" or the error message
        public string Refresh_AD_Light_Reflex_Levels(int timeOut, int numRetries)
        {
            //Attempt to read the levels
            try
            {
                byte[] reflexLevels = GetReflexLevels(timeOut, numRetries);
                OPEN_ROBOT_Params.adReflexLevel = reflexLevels[0];
                OPEN_ROBOT_Params.lightReflexLevel = reflexLevels[1];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the sensor reflexes from an 8-character bit string and returns "OK" or the error message
        public string Set_Sensor_Reflexes(string strBitString, int timeOut, int numRetries)
        {
            //Attempt to set the reflexes
            try
            {
                SetSensorReflexes(strBitString, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads whether a sensor reflex is triggered and returns "OK" or the error message
        public string Refresh_Reflex_Triggered(int timeOut, int numRetries)
        {
            //Attempt to read the reflex status
            try
            {
                OPEN_ROBOT_Params.bReflexTriggered = IsReflexTriggered(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function clears the sensor reflex trigger and returns "OK" or the error message
        public string Reset_Sensor_Reflex_Trigger(int timeOut, int numRetries)
        {
            //Attempt to reset the trigger
            try
            {
                ResetSensorReflexTrigger(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the wheel encoders and returns "OK" or the error message
        public string Refresh_Encoder_Readings(int timeOut, int numRetries)
        {
            //Attempt to read the encoders
            try
            {
                int[] encoderValues = GetWheelEncoderReadings(timeOut, numRetries);
                OPEN_ROBOT_Params.leftEncoder = encoderValues[0];
                OPEN_ROBOT_Params.rightEncoder = encoderValues[1];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the wheel velocities and returns "OK" or the error message
        public string Refresh_Velocity_Readings(int timeOut, int numRetries)
        {
            //Attempt to read the velocities
            try
            {
                int[] wheelVelocities = GetWheelVelocities(timeOut, numRetries);
                OPEN_ROBOT_Params.leftWheelVelocity = wheelVelocities[0];
                OPEN_ROBOT_Params.rightWheelVelocity = wheelVelocities[1];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the A2D sensors and returns "OK" or the error message
        public string Refresh_AD_Readings(int timeOut, int numRetries)
        {
            //Attempt to read the sensors
            try
            {
                byte[] a2d_sensors = GetAnalogToDigitalSensorReadings(timeOut, numRetries);
                OPEN_ROBOT_Params.BatteryLevel = a2d_sensors[0];
                OPEN_ROBOT_Params.FCIR = a2d_sensors[1];
                OPEN_ROBOT_Params.FLIR = a2d_sensors[2];
                OPEN_ROBOT_Params.FRIR = a2d_sensors[3];
                OPEN_ROBOT_Params.RLIR = a2d_sensors[4];
                OPEN_ROBOT_Params.RRIR = a2d_sensors[5];
                OPEN_ROBOT_Params.FRL = a2d_sensors[6];
                OPEN_ROBOT_Params.FLL = a2d_sensors[7];
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function stores the operational parameters in EEPROM and returns "OK" or the error message
        public string Save_Parameters_To_EEPROM(int timeOut, int numRetries)
        {
            //Attempt to save the parameters
            try
            {
                SaveParametersToEEPROM(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the firmware version text and returns "OK" or the error message
        public string Refresh_Firmware_Info(int timeOut, int numRetries)
        {
            //Attempt to read the version
            try
            {
                //Drop the '!' echo from the reply
                OPEN_ROBOT_Params.strFirmwareInfo = GetFirmwareVersion(timeOut, numRetries).Substring(1);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function writes ASCII data to an RFID tag and returns "OK" or the error message
        public string Write_RFID_Data_ASCII(string dataRFID, int timeOut, int numRetries)
        {
            //Attempt to write the tag
            try
            {
                WriteRfidDataASCII(dataRFID, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function writes Hex data to an RFID tag and returns "OK" or the error message
        public string Write_RFID_Data_Hex(string strdataRFID, int timeOut, int numRetries)
        {
            //Attempt to write the tag
            try
            {
                WriteRFIDDataHex(strdataRFID, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function writes integer data to an RFID tag and returns "OK" or the error message
        public string Write_RFID_Data_Integer(long intdataRFID, int timeOut, int numRetries)
        {
            //Attempt to write the tag
            try
            {
                WriteRfidDataInteger(intdataRFID, timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads the RFID tag in ASCII, Hex and integer form and returns "OK" or the error message
        public string Refresh_RFID_Reading(int timeOut, int numRetries)
        {
            //Attempt to read the tag
            try
            {
                OPEN_ROBOT_Params.strASCIIRFID = GetAsciiRfidReading(timeOut, numRetries);
                OPEN_ROBOT_Params.strHexRFID = GetHexRfidReading(timeOut, numRetries);
                OPEN_ROBOT_Params.intRFID = GetIntegerRfidReading(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function resets the RFID module and returns "OK" or the error message
        public string Reset_RFID_Module(int timeOut, int numRetries)
        {
            //Attempt to reset the module
            try
            {
                ResetRfidModule(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function starts an RFID tag search and returns "OK" or the error message
        public string Find_RFID_Tag(int timeOut, int numRetries)
        {
            //Attempt to start the search
            try
            {
                FindRfidTag(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function reads whether an RFID tag is found and returns "OK" or the error message
        public string Refresh_RFID_Tag_Found(int timeOut, int numRetries)
        {
            //Attempt to read the search status
            try
            {
                OPEN_ROBOT_Params.bTagFound = IsRfidTagFound(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function stops the RFID tag search and returns "OK" or the error message
        public string Stop_RFID_Tag_Search(int timeOut, int numRetries)
        {
            //Attempt to stop the search
            try
            {
                StopRfidTagSearch(timeOut, numRetries);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the camera resolution and returns "OK" or the error message
        public string Set_Camera_Resolution(string cameraResolution, int timeOutMS)
        {
            //Attempt to set the resolution
            try
            {
                SetSRV1CameraResolution(cameraResolution, timeOutMS);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function sets the JPEG quality and returns "OK" or the error message
        public string Set_JPEG_Quality(int qualityLevel, int timeOutMS)
        {
            //Attempt to set the quality
            try
            {
                SetJpegQuality(qualityLevel, timeOutMS);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return "OK";
        }

        //This function returns a raw YUV image (numBytes bytes in U,Y0,V,Y1 groups) from the attached camera
        public byte[] GetRawImage(int timeOutMS, int numBytes)
        {
            //Attempt to get the raw image bytes
            try
            {
                //Send the bare camera letter 'S' (raw image scan), used by no other call
                SendSocketData("S", false, Convert.ToChar(0));

                //Read exactly numBytes of image data
                return GetSocketDataBytes(timeOutMS, numBytes);
            }
            catch (Exception)
            {
                //A zero-element byte tells the caller no image was read
                return new byte[0];
            }
        }
    }
}
