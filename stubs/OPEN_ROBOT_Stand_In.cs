// Stand-in for the OPEN-ROBOT robot and its SRV-1 camera board. It is not the device: a plain TCP
// server on 127.0.0.1 that answers the wire protocol the class library speaks (shared/PROTOCOL.md),
// with plain state and no physics, so that every job of the program can run on this machine.
// Start: mono OPEN_ROBOT_Stand_In.exe [port] [--camera]   (port 10001 by default)
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace OPEN_ROBOT_Stand_In
{
    public class RobotStandIn
    {
        //One char is one byte on the wire
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        readonly bool cameraBoard;
        TcpListener listener;

        //Robot state
        readonly int[] positionGains = { 10, 0, 5 };
        readonly int[] velocityGains = { 20, 2, 0 };
        int leftPwmOffset, rightPwmOffset;
        int adReflexLevel = 100, lightReflexLevel = 100, reflexMask;
        bool reflexTriggered;
        readonly bool[] pins = new bool[8];
        byte[] rfidTag;
        bool tagSearch;
        int leftEncoder, rightEncoder, leftVelocity, rightVelocity;
        bool moveComplete = true;
        //Battery, FCIR, FLIR, FRIR, RLIR, RRIR, FRL, FLL
        public readonly byte[] A2D = { 180, 20, 35, 40, 15, 25, 90, 110 };

        //Camera state
        int width = 160, height = 128, quality = 4;

        //With a camera board, bare bytes are camera commands and robot commands come behind '~'
        public RobotStandIn(bool cameraBoard)
        {
            this.cameraBoard = cameraBoard;
        }

        //Listens on 127.0.0.1 at the port (0 takes a free one) and returns the port
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                //The listener was stopped
            }
        }

        void Talk(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        byte[] reply;
                        if (cameraBoard && b != '~')
                        {
                            reply = Camera(stream, (char)b);
                        }
                        else
                        {
                            string line = ReadLine(stream, cameraBoard ? stream.ReadByte() : b);
                            reply = line.StartsWith(":") ? HexRecord(line) : Latin1.GetBytes(Answer(line));
                        }
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                    //The client went away
                }
            }
        }

        //Reads a line up to '\r' that starts with the byte first; 'W' takes exactly 4 data bytes, '\r' included
        static string ReadLine(Stream stream, int first)
        {
            StringBuilder line = new StringBuilder();
            int b = first;
            if (b == 'W')
            {
                for (int i = 0; i < 5; i++)
                {
                    line.Append((char)b);
                    b = stream.ReadByte();
                }
            }
            while (b >= 0 && b != '\r')
            {
                line.Append((char)b);
                b = stream.ReadByte();
            }
            return line.ToString();
        }

        //Answers a robot command with its reply and '\r', or with nothing for an empty, unknown or malformed line
        string Answer(string line)
        {
            try
            {
                return Robot(line);
            }
            catch (Exception err) when (err is FormatException || err is IndexOutOfRangeException)
            {
                return "";
            }
        }

        string Robot(string line)
        {
            if (line.Length == 0)
            {
                return "";
            }
            string arg = line.Substring(1);
            string reply = "";
            switch (line[0])
            {
                case 'M':
                    string[] wheels = line.Substring(2).Split(',');
                    int left = int.Parse(wheels[0]), right = int.Parse(wheels[1]);
                    // A position move in this stub adds the distance to the encoders and marks the
                    // move done at once, so polling 'D' reports completion immediately, unlike a
                    // physical robot whose encoders advance while its wheels turn.
                    if (line[1] == 'P')
                    {
                        //A position move is done at once
                        leftEncoder += left;
                        rightEncoder += right;
                        moveComplete = true;
                    }
                    else
                    {
                        //MV and MO run until 'H'
                        leftVelocity = left;
                        rightVelocity = right;
                        moveComplete = false;
                    }
                    reply = "ma";
                    break;
                case 'P':
                    positionGains["PID".IndexOf(line[1])] = int.Parse(line.Substring(2));
                    reply = "p";
                    break;
                case 'Q':
                    velocityGains["PID".IndexOf(line[1])] = int.Parse(line.Substring(2));
                    reply = "q";
                    break;
                case 'G':
                    int[] gains = line[1] == 'P' ? positionGains : velocityGains;
                    reply = "g" + char.ToLower(line[1]) + gains[0] + "," + gains[1] + "," + gains[2];
                    break;
                case '@':
                    if (line[1] == 'L')
                    {
                        leftPwmOffset = int.Parse(line.Substring(2));
                    }
                    else if (line[1] == 'R')
                    {
                        rightPwmOffset = int.Parse(line.Substring(2));
                    }
                    reply = line[1] == 'G' ? "@" + leftPwmOffset + "," + rightPwmOffset : "@";
                    break;
                case 'K':
                case 'J':
                    pins[int.Parse(arg)] = line[0] == 'K';
                    reply = char.ToLower(line[0]).ToString();
                    break;
                case 'L':
                    reply = pins[int.Parse(arg)] ? "l1" : "l0";
                    break;
                case 'N':
                    lightReflexLevel = int.Parse(arg);
                    CheckReflexes();
                    reply = "n";
                    break;
                case 'C':
                    adReflexLevel = int.Parse(arg);
                    CheckReflexes();
                    reply = "c";
                    break;
                case 'F':
                    reply = "f" + adReflexLevel + "," + lightReflexLevel;
                    break;
                case 'I':
                    reflexMask = int.Parse(arg);
                    CheckReflexes();
                    reply = "i";
                    break;
                case 'B':
                    reply = reflexTriggered ? "bb" : "bn";
                    break;
                case 'R':
                    reflexTriggered = false;
                    reply = "r";
                    break;
                case 'D':
                    reply = moveComplete ? "da" : "dn";
                    break;
                case 'H':
                    leftVelocity = rightVelocity = 0;
                    moveComplete = true;
                    tagSearch = false;
                    reply = "h";
                    break;
                case 'U':
                    reply = "u";
                    break;
                case 'Z':
                    tagSearch = true;
                    reply = "z";
                    break;
                case 'z':
                    reply = tagSearch && rfidTag != null ? "za" : "zn";
                    break;
                case 'T':
                    reply = rfidTag == null ? "tn" : "t" + BitConverter.ToString(rfidTag).Replace("-", "");
                    break;
                case 'W':
                    rfidTag = Latin1.GetBytes(arg);
                    reply = "w";
                    break;
                case 'X':
                    tagSearch = false;
                    reply = "x";
                    break;
                case 'Y':
                    reply = "y";
                    break;
                case 'V':
                    // This stub echoes the commanded velocities rather than measured ones, and a
                    // velocity move never advances the encoders, unlike a robot whose readings
                    // come from its turning wheels.
                    reply = "v" + leftVelocity + "," + rightVelocity;
                    break;
                case 'E':
                    reply = "e" + leftEncoder + "," + rightEncoder;
                    break;
                case 'A':
                    // The sensor readings in this stub are fixed values that never change, unlike
                    // a real robot's sensors, which vary with the battery and the surroundings.
                    reply = "a" + string.Join(",", A2D);
                    break;
                case '!':
                    reply = "!OPEN-ROBOT stand-in 1.0";
                    break;
            }
            return reply.Length == 0 ? "" : reply + "\r";
        }

        //A reflex triggers when an enabled sensor (mask bit i is A2D value i) reads past its level;
        //the light sensors (FRL, FLL) use the light level, the others the A2D level
        void CheckReflexes()
        {
            for (int i = 0; i < 8; i++)
            {
                if ((reflexMask >> i & 1) == 1 && A2D[i] > (i >= 6 ? lightReflexLevel : adReflexLevel))
                {
                    reflexTriggered = true;
                }
            }
        }

        //Answers an Intel HEX record with XOFF, ACK and XON; a bad checksum gets NAK in place of ACK
        static byte[] HexRecord(string line)
        {
            int sum = 0;
            try
            {
                for (int i = 1; i + 1 < line.Length; i += 2)
                {
                    sum += Convert.ToByte(line.Substring(i, 2), 16);
                }
            }
            catch (FormatException)
            {
                sum = 1;
            }
            return new byte[] { 19, (byte)(sum % 256 == 0 ? 6 : 21), 17 };
        }

        //Answers a bare camera command; unknown bytes get no reply
        byte[] Camera(Stream stream, char command)
        {
            switch (command)
            {
                case 'I':
                    // Every frame is the same drawn scene at the current size and quality, not a
                    // camera capture.
                    byte[] jpeg = Jpeg();
                    byte[] image = new byte[10 + jpeg.Length];
                    Latin1.GetBytes("##IMJ5").CopyTo(image, 0);
                    BitConverter.GetBytes(jpeg.Length).CopyTo(image, 6);
                    jpeg.CopyTo(image, 10);
                    return image;
                case 'q':
                    quality = stream.ReadByte() - '0';
                    return Latin1.GetBytes("##quality " + quality + " set\n");
                case 'a':
                case 'b':
                case 'c':
                case 'A':
                    width = command == 'a' ? 160 : command == 'b' ? 320 : command == 'c' ? 640 : 1280;
                    height = width * 4 / 5;
                    return Latin1.GetBytes("#" + command);
                case 'S':
                    return RawYuv();
            }
            return new byte[0];
        }

        //Draws the scene the camera sees at the current resolution
        Bitmap Picture()
        {
            Bitmap picture = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.SkyBlue);
                g.FillRectangle(Brushes.SaddleBrown, 0, height / 2, width, height / 2);
                g.FillEllipse(Brushes.Orange, width / 3, height / 3, width / 3, height / 3);
            }
            return picture;
        }

        //Encodes the scene as a JPEG; quality level 1 is the finest, 8 the coarsest
        byte[] Jpeg()
        {
            using (Bitmap picture = Picture())
            using (MemoryStream jpeg = new MemoryStream())
            {
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L - 10 * quality);
                picture.Save(jpeg, codec, parameters);
                return jpeg.ToArray();
            }
        }

        //Converts the scene to width*height*2 bytes in U,Y0,V,Y1 groups; each pair shares the first pixel's chroma
        byte[] RawYuv()
        {
            byte[] bgra = new byte[width * height * 4];
            using (Bitmap picture = Picture())
            {
                BitmapData data = picture.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                Marshal.Copy(data.Scan0, bgra, 0, bgra.Length);
                picture.UnlockBits(data);
            }
            byte[] yuv = new byte[width * height * 2];
            for (int p = 0; p < width * height; p += 2)
            {
                int b = bgra[p * 4], g = bgra[p * 4 + 1], r = bgra[p * 4 + 2];
                yuv[p * 2] = Clamp(128 - 0.169 * r - 0.331 * g + 0.5 * b);
                yuv[p * 2 + 1] = Luma(bgra, p);
                yuv[p * 2 + 2] = Clamp(128 + 0.5 * r - 0.419 * g - 0.081 * b);
                yuv[p * 2 + 3] = Luma(bgra, p + 1);
            }
            return yuv;
        }

        static byte Luma(byte[] bgra, int p)
        {
            return Clamp(0.114 * bgra[p * 4] + 0.587 * bgra[p * 4 + 1] + 0.299 * bgra[p * 4 + 2]);
        }

        static byte Clamp(double value)
        {
            return (byte)Math.Max(0, Math.Min(255, value));
        }

        static void Main(string[] args)
        {
            bool camera = Array.IndexOf(args, "--camera") >= 0;
            int port = 10001;
            foreach (string arg in args)
            {
                if (!arg.StartsWith("--"))
                {
                    port = int.Parse(arg);
                }
            }
            new RobotStandIn(camera).Start(port);
            Console.WriteLine("Robot stand-in" + (camera ? " with camera board" : "") + " listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
