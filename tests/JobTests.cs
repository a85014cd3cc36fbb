using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OPEN_ROBOT_TCP_Class_Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//One test a job of shared/JOBS.md, through the real main window and the robot stand-in
public class JobTests
{
    /// <summary>
    /// Reads the tab control through its private field name and compares the page names in order,
    /// so adding or reordering tabs fails this test; the icon is checked only by its 16-pixel
    /// width.
    /// </summary>
    [Fact]
    public void Start_OpensTheMainWindowWithItsTwoTabs()
    {
        using (FormDriver gui = new FormDriver())
        {
            TabControl tabs = gui.Get<TabControl>("abeTabControl");
            Assert.Equal(new[] { "tabManualControl", "tabVision" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            Assert.Equal(16, gui.Form.Icon.Width);
        }
    }

    [Fact]
    public void SocketOpen_ConnectsAndEnablesClose()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Open returns the driver, so Message is the newest command-window line after Socket >
            // Open; connecting swaps which of the two socket menu items is enabled.
            Assert.Equal("Socket Open", gui.Open().Message);
            Assert.True(gui.Get<ToolStripMenuItem>("menuSocketClose").Enabled);
            Assert.False(gui.Get<ToolStripMenuItem>("menuSocketOpen").Enabled);
        }
    }

    [Fact]
    public void SocketOpen_WithAnEmptyOrBadIpGivesTheErrorText()
    {
        OPEN_ROBOT_TCP_Functions library = new OPEN_ROBOT_TCP_Functions();
        Assert.NotEqual("OK", library.Open_Socket_Connection("", 10001));
        Assert.NotEqual("OK", library.Open_Socket_Connection("127.0.0.300", 10001));
        Assert.False(library.socketOpen);
    }

    [Fact]
    public void SocketClose_ClosesAndEnablesOpenAgain()
    {
        using (FormDriver gui = new FormDriver())
        {
            gui.Open();
            // Closing is checked by its message, by the Open item being enabled again, and by
            // socketOpen on the library instance the form keeps in its private OPEN_ROBOT_Lib
            // field.
            Assert.Equal("Socket Closed", gui.Menu("menuSocketClose"));
            Assert.True(gui.Get<ToolStripMenuItem>("menuSocketOpen").Enabled);
            Assert.False(gui.Get<OPEN_ROBOT_TCP_Functions>("OPEN_ROBOT_Lib").socketOpen);
        }
    }

    [Fact]
    public void FileExit_ClosesTheSocketAndWorksWithNoSocket()
    {
        using (FormDriver gui = new FormDriver())
        using (FormDriver idle = new FormDriver())
        {
            gui.Open().Menu("mnuFile_Exit");
            Assert.False(gui.Get<OPEN_ROBOT_TCP_Functions>("OPEN_ROBOT_Lib").socketOpen);
            idle.Menu("mnuFile_Exit");
        }
    }

    [Fact]
    public void FirmwareVersion_ShowsTheRobotsVersionText()
    {
        using (FormDriver gui = new FormDriver())
        {
            Assert.Equal("OPEN-ROBOT stand-in 1.0", gui.Open().Menu("mnuFileGetFirmwareVersion"));
        }
    }

    [Fact]
    public void WiFiTest_TimesRoundTripsThenReportsMaxAndSamples()
    {
        using (FormDriver gui = new FormDriver())
        {
            // The test runs on the form's timer, so PumpUntil processes events until more than
            // four lines exist.
            gui.Open().Menu("mnuFileStartWiFiTest");
            Assert.True(gui.PumpUntil(() => gui.Messages.Length > 4));
            gui.Menu("mnuFileEndWiFiTest");
            // After End, the newest line carries the sample count and the next one the maximum;
            // the count must equal the lines ending in "ms" other than the Max line, e.g. five
            // timed lines need "Number of samples = 5".
            int samples = int.Parse(gui.Messages[0].Replace("Number of samples = ", ""));
            Assert.StartsWith("Max time = ", gui.Messages[1]);
            Assert.Equal(samples, gui.Messages.Count(m => m.EndsWith("ms") && !m.StartsWith("Max")));
        }
    }

    [Fact]
    public void HexUpload_SendsEveryRecordAndStopsAtARefusedOne()
    {
        // Two temporary files of three records each; they differ only in the last byte of the
        // second record, and the bad file is expected to end its upload with a read error.
        string good = Path.GetTempFileName(), bad = Path.GetTempFileName();
        File.WriteAllLines(good, new[] { ":0400000000EF00F01D", ":020008000CEFFB", ":00000001FF" });
        File.WriteAllLines(bad, new[] { ":0400000000EF00F01D", ":020008000CEF04", ":00000001FF" });
        using (FormDriver gui = new FormDriver())
        {
            //The running program's window has a handle, and only its thread may change the command window
            IntPtr window = gui.Form.Handle;
            // Every TextChanged of the command window records the thread that raised it; the final
            // assertion needs all of them to be this test's thread, the one that created the form
            // and forced its handle.
            List<Thread> writers = new List<Thread>();
            gui.Get<TextBox>("txtData").TextChanged += (sender, e) => writers.Add(Thread.CurrentThread);
            gui.Open();
            Assert.Equal("Hex file upload is complete.", Upload(gui, good));
            // Below the completion line come the per-record lines, newest first, so record 3 is
            // listed before record 1.
            Assert.Equal(new[] { "Line#3 uploaded.", "Line#2 uploaded.", "Line#1 uploaded." }, gui.Messages.Skip(1).Take(3));
            Assert.StartsWith("Read Error! Hex file upload failed!", Upload(gui, bad));
            // Writers from both uploads, the good and the refused one, are checked here.
            Assert.All(writers, writer => Assert.Same(Thread.CurrentThread, writer));
        }
        File.Delete(good);
        File.Delete(bad);
    }

    //What Upload does once the file dialog has given the file: the upload thread, then its progress timer
    static string Upload(FormDriver gui, string hexFile)
    {
        // Stores the path the dialog would have given, then binds the form's private
        // ReadHexDataThread method as the thread body.
        gui.SetField("picHexFileName", hexFile);
        Thread upload = new Thread((ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), gui.Form, "ReadHexDataThread"));
        // The thread is stored in the form's hexDataReader field before it starts.
        gui.SetField("hexDataReader", upload);
        upload.Start();
        System.Windows.Forms.Timer progress = gui.Get<System.Windows.Forms.Timer>("hexThreadTimer");
        progress.Start();
        // Waits until the upload thread has ended and the timer has disabled itself; if either is
        // still running after 10 s, PumpUntil returns false and the assertion fails.
        Assert.True(gui.PumpUntil(() => !upload.IsAlive && !progress.Enabled));
        return gui.Message;
    }

    [Fact]
    public void HelpSupport_HandsTheUrlAndMailtoToTheSystem()
    {
        //The system's opener here: executables named after what is opened, on PATH, that log their name
        string system = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), log = system + ".log";
        // The web target's name contains a slash, so its script has to sit in a subdirectory named
        // after the part before the slash.
        Directory.CreateDirectory(Path.Combine(system, "www.robot-support.example"));
        foreach (string opened in new[] { "www.robot-support.example/open_robot.htm", "mailto:support@robot-support.example" })
        {
            // Each script appends its own path, as given in $0, to the shared log file.
            File.WriteAllText(Path.Combine(system, opened), "#!/bin/sh\necho \"$0\" >> " + log + "\n");
            // WaitForExit makes sure each script is executable before the menu items can run it.
            System.Diagnostics.Process.Start("chmod", "+x '" + Path.Combine(system, opened) + "'").WaitForExit();
        }
        // Prepending makes these names resolve before any other program of the same name on PATH.
        Environment.SetEnvironmentVariable("PATH", system + ":" + Environment.GetEnvironmentVariable("PATH"));
        using (FormDriver gui = new FormDriver())
        {
            gui.Menu("mnuHelp_OnlineSupport");
            gui.Menu("mnuEmailSupport");
            // Waits for both log lines. Each logged path is cut from its last slash, so the web
            // script gives "/open_robot.htm" and the mail script, which sits directly in the
            // directory, gives its whole name behind a slash.
            Assert.True(gui.PumpUntil(() => File.Exists(log) && File.ReadAllLines(log).Length == 2));
            //The two openers run side by side and log in either order
            Assert.Equal(new[] { "/mailto:support@robot-support.example", "/open_robot.htm" }, File.ReadAllLines(log).Select(l => l.Substring(l.LastIndexOf('/'))).OrderBy(l => l));
        }
        // Cleanup runs only after the form is disposed, and only if the assertions passed.
        Directory.Delete(system, true);
        File.Delete(log);
    }

    [Fact]
    public void MotionControl_StopsAndReportsMoveComplete()
    {
        using (FormDriver gui = new FormDriver())
        {
            gui.Open();
            Assert.Equal("Robot Stopped", gui.Click("bStop"));
            Assert.Equal("Move Complete", gui.Click("bIsMoveComplete"));
        }
    }

    [Fact]
    public void SendMotionCommand_SendsTheCheckedModeWithLeftAndRight()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Left 120 and right -80 are sent in position mode, so the encoders read those two
            // values back and the move counts as complete.
            gui.Open().Set("nmbLeftMotor", 120);
            gui.Set("nmbRightMotor", -80);
            gui.Check("rdoPosition");
            Assert.Equal("Move Command Recieved", gui.Click("bSendMotionCommand"));
            gui.Click("bGetEncoders");
            Assert.Equal(new[] { "Left Encoder = 120", "Right Encoder = -80" }, gui.Messages.Take(2));
            Assert.Equal("Move Complete", gui.Click("bIsMoveComplete"));
            // In both velocity modes, the same pair comes back as wheel velocities and the move
            // stays not complete; bStop runs before each mode so each send starts from a stopped
            // robot.
            foreach (string mode in new[] { "rdoClosedLoopVelocity", "rdoOpenLoopVelocity" })
            {
                gui.Click("bStop");
                gui.Check(mode);
                Assert.Equal("Move Command Recieved", gui.Click("bSendMotionCommand"));
                gui.Click("bGetWheelVelocities");
                Assert.Equal(new[] { "Left Wheel Velocity = 120", "Right Wheel Velocity = -80" }, gui.Messages.Take(2));
                Assert.Equal("Move Not Complete", gui.Click("bIsMoveComplete"));
            }
        }
    }

    [Fact]
    public void Rfid_WritesAndReadsAsciiAndSearchesForTags()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Raw mode writes the ASCII text and reads it back; then the tag search runs: found
            // while searching, not found once the search is stopped.
            gui.Open().Check("rdoRawMode");
            gui.Get<TextBox>("txtRFIDascii").Text = "Tag1";
            Assert.Equal("RFID Data Written", gui.Click("bWriteRFID"));
            Assert.Equal("RFID ASCII = Tag1", gui.Click("bReadRFID"));
            Assert.Equal("RFID Reset", gui.Click("bResetRFID"));
            Assert.Equal("Searching for RFID Tags", gui.Click("bFindTag"));
            Assert.Equal("Tag Found", gui.Click("bTagFound"));
            Assert.Equal("Tag Search Terminated", gui.Click("bStopTagSearch"));
            Assert.Equal("No Tag Found", gui.Click("bTagFound"));
        }
    }

    [Fact]
    public void Rfid_HexAndIntegerWritesReadBackAsWritten()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Hex and integer modes each read back exactly what they wrote.
            gui.Open().Check("rdoHexMode");
            gui.Get<TextBox>("txtRFIDhex").Text = "DEADBEEF";
            Assert.Equal("RFID Data Written", gui.Click("bWriteRFID"));
            Assert.Equal("RFID HEX = DEADBEEF", gui.Click("bReadRFID"));
            gui.Check("rdoIntegerMode");
            gui.Set("nmbRFIDnumber", 1234);
            gui.Click("bWriteRFID");
            Assert.Equal("RFID INTEGER = 1234", gui.Click("bReadRFID"));
            //Bytes 00 00 0D 05 hold a '\r'
            gui.Set("nmbRFIDnumber", 3333);
            gui.Click("bWriteRFID");
            Assert.Equal("RFID INTEGER = 3333", gui.Click("bReadRFID"));
            //A tag read back as four raw bytes gives two hex digits a byte
            gui.Menu("menuSocketClose");
            // This robot answers every command with 't' and four bytes 1, 2, 3, 4; read as an
            // integer they give 1×16777216 + 2×65536 + 3×256 + 4 = 16909060.
            gui.Open(OtherRobot("t\u0001\u0002\u0003\u0004"));
            Assert.Equal("RFID INTEGER = 16909060", gui.Click("bReadRFID"));
            gui.Check("rdoHexMode");
            Assert.Equal("RFID HEX = 01020304", gui.Click("bReadRFID"));
            //A read that fails shows the error, not tag data
            gui.Menu("menuSocketClose");
            // With the socket closed, the read must write some line that holds no tag text.
            Assert.DoesNotContain("RFID", gui.Click("bReadRFID"));
        }
    }

    [Fact]
    public void SensorReflexes_SetAndGetLevelsSetReflexesAndReset()
    {
        using (FormDriver gui = new FormDriver())
        {
            // AD and light reflex levels are stored separately: AD gets 50, light gets 60.
            gui.Open().Check("rdoADreflex");
            gui.Set("nmbReflexLevel", 50);
            Assert.Equal("Reflex Set", gui.Click("bSetReflexLevel"));
            gui.Check("rdoLightreflex");
            gui.Set("nmbReflexLevel", 60);
            gui.Click("bSetReflexLevel");
            // The box is zeroed first, so the 50 checked below proves that Get writes the level it
            // read back into the control.
            gui.Set("nmbReflexLevel", 0);
            Assert.Equal("Light Reflex Level = 60", gui.Click("bGetReflexLevel"));
            gui.Check("rdoADreflex");
            Assert.Equal("AD Reflex Level = 50", gui.Click("bGetReflexLevel"));
            Assert.Equal(50, gui.Get<NumericUpDown>("nmbReflexLevel").Value);
            // Sensor reflexes are set as an eight-character bit string.
            gui.Get<TextBox>("txtSensorReflexes").Text = "00000011";
            Assert.Equal("Sensor Reflexes Set", gui.Click("bSetSensorReflex"));
            Assert.Equal("Reflex Reset", gui.Click("bResetReflex"));
        }
    }

    [Fact]
    public void ReflexTriggered_ReportsAReflexUntilItIsReset()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Before any sensor is selected for reflexes, the level alone does not trigger.
            gui.Open().Check("rdoADreflex");
            gui.Set("nmbReflexLevel", 30);
            gui.Click("bSetReflexLevel");
            Assert.Equal("Reflex Not Triggered", gui.Click("bReflexTriggered"));
            //FRIR (A2D value 3) reads 40, past the level 30
            gui.Get<TextBox>("txtSensorReflexes").Text = "00001000";
            gui.Click("bSetSensorReflex");
            Assert.Equal("Reflex Triggered", gui.Click("bReflexTriggered"));
            gui.Click("bResetReflex");
            // After a reset, the same sensor no longer reports a trigger.
            Assert.Equal("Reflex Not Triggered", gui.Click("bReflexTriggered"));
        }
    }

    [Fact]
    public void SensorReadings_EncodersVelocitiesAdAndWander()
    {
        using (FormDriver gui = new FormDriver())
        {
            gui.Open().Click("bGetEncoders");
            Assert.Equal(new[] { "Left Encoder = 0", "Right Encoder = 0" }, gui.Messages.Take(2));
            gui.Click("bGetWheelVelocities");
            Assert.Equal(new[] { "Left Wheel Velocity = 0", "Right Wheel Velocity = 0" }, gui.Messages.Take(2));
            gui.Click("bGetADReadings");
            // The newest line is the eight raw values, followed by the battery line, which comes
            // from the first value (180 gives 9.67 V), and the FCIR value.
            Assert.Equal(new[] { "180,20,35,40,15,25,90,110", "Battery = 9.67 Volts", "FCIR = 20" }, gui.Messages.Take(3));
            // Lowering the first raw value to 129 makes the same click show the low-battery
            // warning instead.
            gui.Robot.A2D[0] = 129;
            Assert.Equal("Batteries are low and require charging or replacement!", gui.Click("bGetADReadings"));
            Assert.Equal("Wander Mode", gui.Click("bWander"));
        }
        //A robot that sends fewer than eight values is asked again only as often as the retries allow
        OPEN_ROBOT_TCP_Functions library = new OPEN_ROBOT_TCP_Functions();
        // This robot answers with only three values, so every reading is short; Wait(5000) fails
        // the test if Refresh_AD_Readings keeps asking for more than five seconds.
        library.OpenSocketConnection("127.0.0.1", OtherRobot("a180,20,35"));
        Assert.True(Task.Run(() => library.Refresh_AD_Readings(1000, 2)).Wait(5000));
        library.CloseSocketConnection();
    }

    [Fact]
    public void PidGains_SetAndGetForPositionAndVelocity()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Position and velocity gains are stored apart; the velocity set only changes Kp to
            // 40, while Ki and Kd are sent with the 3 and 7 still in their boxes.
            gui.Open().Check("rdoPositionPID");
            gui.Set("nmbKp", 12);
            gui.Set("nmbKi", 3);
            gui.Set("nmbKd", 7);
            Assert.Equal("PID Gains Set", gui.Click("bSetPIDgains"));
            gui.Check("rdoVelocityPID");
            gui.Set("nmbKp", 40);
            gui.Click("bSetPIDgains");
            gui.Click("bGetPIDgains");
            Assert.Equal(new[] { "Kp = 40", "Ki = 3", "Kd = 7" }, gui.Messages.Take(3));
            gui.Check("rdoPositionPID");
            gui.Click("bGetPIDgains");
            Assert.Equal(new[] { "Kp = 12", "Ki = 3", "Kd = 7" }, gui.Messages.Take(3));
            // Getting the position gains also writes Kp back into its box.
            Assert.Equal(12, gui.Get<NumericUpDown>("nmbKp").Value);
        }
    }

    [Fact]
    public void DigitalIo_SetsAndReadsPins()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Pin 5 is set high, while pin 4, never set, reads low.
            gui.Open().Set("nmbPinNumber", 5);
            Assert.Equal("Pin Set High", gui.Click("bSetPinHigh"));
            Assert.Equal("Pin State = High", gui.Click("bGetPinReading"));
            gui.Set("nmbPinNumber", 4);
            Assert.Equal("Pin State = Low", gui.Click("bGetPinReading"));
            gui.Set("nmbPinNumber", 5);
            Assert.Equal("Pin Set Low", gui.Click("bSetPinLow"));
            Assert.Equal("Pin State = Low", gui.Click("bGetPinReading"));
        }
    }

    [Fact]
    public void Miscellaneous_PwmOffsetsAndEeprom()
    {
        using (FormDriver gui = new FormDriver())
        {
            // Each offset is sent from the same box, and both come back in one line as left,right.
            gui.Open().Set("numPwmOffset", 30);
            Assert.Equal("Left PWM Motor Offset is set", gui.Click("bSetLeftOffset"));
            gui.Set("numPwmOffset", 45);
            Assert.Equal("Right PWM Motor Offset is set", gui.Click("bSetRightOffset"));
            Assert.Equal("PWM Motor Offsets = 30,45", gui.Click("bGetPwmOffset"));
            Assert.Equal("Data Saved", gui.Click("bSaveToEEPROM"));
        }
    }

    [Fact]
    public void TickConversion_ToInchesAndDegrees()
    {
        using (FormDriver gui = new FormDriver())
        {
            // No socket is opened, because the conversion is done by the form alone: 100 ticks
            // give 6.40 inches and 168.49 degrees, to two decimals.
            gui.Set("nmbTicks", 100);
            Assert.Equal("Ticks to Inches = 6.40", gui.Click("bConvertToInches"));
            Assert.Equal("Ticks to Degrees = 168.49", gui.Click("bConvertToDegrees"));
        }
    }

    [Fact]
    public void ClearCommandWindow_ClearsBothTabs()
    {
        using (FormDriver gui = new FormDriver())
        {
            foreach (string button in new[] { "bClearCommandWindow", "btnClearVisionWindow" })
            {
                // A conversion writes to both windows, and each clear button must then empty both.
                gui.Click("bConvertToInches");
                Assert.NotEqual("", gui.Get<TextBox>("txtVisionData").Text);
                gui.Click(button);
                Assert.Equal("", gui.Get<TextBox>("txtData").Text + gui.Get<TextBox>("txtVisionData").Text);
            }
        }
    }

    [Fact]
    public void CameraBoardCheckBox_SendsRobotCommandsBehindTilde()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            Assert.Equal("Error reading data!", gui.Open().Click("bGetEncoders"));
            gui.Get<CheckBox>("ckbSRV1CamConnected").Checked = true;
            Assert.Equal("Left Encoder = 0", gui.Click("bGetEncoders"));
        }
    }

    [Fact]
    public void MoveRobot_ForwardBackwardSpinAndStop()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            gui.Get<CheckBox>("ckbSRV1CamConnected").Checked = true;
            gui.Open().Set("nmbMotorSpeed", 100);
            // Each entry is a button and the left and right wheel velocities expected at motor
            // speed 100.
            foreach (var move in new[] { Tuple.Create("bForward", 100, 100), Tuple.Create("bBackward", -100, -100), Tuple.Create("bSpinLeft", -100, 100), Tuple.Create("bSpinRight", 100, -100), Tuple.Create("bStopRobot", 0, 0) })
            {
                Assert.Equal("Move Command Recieved", gui.Click(move.Item1));
                gui.Click("bGetWheelVelocities");
                Assert.Equal(new[] { "Left Wheel Velocity = " + move.Item2, "Right Wheel Velocity = " + move.Item3 }, gui.Messages.Take(2));
            }
        }
    }

    [Fact]
    public void JpegSizeAndQuality_ReachTheCamera()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            gui.Open().Check("rdo640x512");
            gui.Click("setJpegSize");
            gui.Set("numJpegQuality", 1);
            gui.Click("setJpegQuality");
            // Setting size and quality writes no command-window line, so the newest line is still
            // the open message.
            Assert.Equal("Socket Open", gui.Message);
            gui.Click("getJPEG");
            gui.Set("numJpegQuality", 8);
            gui.Click("setJpegQuality");
            gui.Click("getJPEG");
            // Saved images are numbered in order: 0 is taken at quality 1 and 1 at quality 8; the
            // later one must be 640×512 and the smaller file.
            FileInfo fine = new FileInfo(Path.Combine(gui.ImageDirectory, "srv1_open_robot0.jpg"));
            FileInfo coarse = new FileInfo(Path.Combine(gui.ImageDirectory, "srv1_open_robot1.jpg"));
            using (Image image = Image.FromFile(coarse.FullName))
            {
                Assert.Equal(new Size(640, 512), image.Size);
            }
            Assert.True(coarse.Length < fine.Length);
        }
    }

    [Fact]
    public void GetJpeg_SavesTheImageAndShowsItsTime()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            // With no size set, the image is 160×128 and saved as number 0.
            Assert.Equal("JPEG Image Retieved.", gui.Open().Click("getJPEG"));
            using (Image image = Image.FromFile(Path.Combine(gui.ImageDirectory, "srv1_open_robot0.jpg")))
            {
                Assert.Equal(new Size(160, 128), image.Size);
            }
            Assert.StartsWith("Image Time = ", gui.Get<Label>("lblImageTime").Text);
        }
        //A camera board that closes the connection ends the image read
        OPEN_ROBOT_TCP_Functions library = new OPEN_ROBOT_TCP_Functions();
        // This robot shuts down its sending side at once, so the read meets end of stream;
        // Task.Run wraps the library's exception in an AggregateException, whose inner message is
        // checked.
        library.OpenSocketConnection("127.0.0.1", OtherRobot(null));
        Task<byte[]> read = Task.Run(() => library.GetJpegImage(1000));
        Assert.Equal("Error reading data!", Assert.Throws<AggregateException>(() => read.Wait(5000)).InnerException.Message);
        library.CloseSocketConnection();
    }

    [Fact]
    public void AcquireImagesContinuously_KeepsSavingUntilUnticked()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            CheckBox acquire = gui.Get<CheckBox>("ckbAcquireImages");
            gui.Open();
            acquire.Checked = true;
            // Ticking the box keeps saving images until at least three exist.
            Assert.True(gui.PumpUntil(() => Directory.GetFiles(gui.ImageDirectory).Length >= 3));
            acquire.Checked = false;
            // After unticking, the count is taken, 100 ms pass and pending events are handled
            // once, and no new file may appear.
            int saved = Directory.GetFiles(gui.ImageDirectory).Length;
            Thread.Sleep(100);
            Application.DoEvents();
            Assert.Equal(saved, Directory.GetFiles(gui.ImageDirectory).Length);
        }
    }

    [Fact]
    public void GetYuvImage_WritesRawCsvIntensityAndColourFiles()
    {
        using (FormDriver gui = new FormDriver(true))
        {
            gui.Open().Check("rdo160x128");
            gui.Click("setJpegSize");
            gui.Click("getRawYUV");
            Func<string, string> file = name => Path.Combine(gui.ImageDirectory, "srv1_open_robot_" + name + ".txt");
            // The raw file holds two bytes a pixel, 160 × 128 × 2 = 40960 bytes, and the CSV file
            // holds the same number of comma-separated values.
            Assert.Equal(160 * 128 * 2, new FileInfo(file("YUV")).Length);
            Assert.Equal(160 * 128 * 2, File.ReadAllText(file("YUV_CVS")).Split(',').Length);
            // Each plane file holds one row per image line: 128 rows of 160 values.
            foreach (string plane in new[] { "intensity", "red", "green", "blue" })
            {
                string[] rows = File.ReadAllLines(file(plane));
                Assert.Equal(128, rows.Length);
                Assert.Equal(160, rows[0].Split(',').Length);
            }
            //The top left pixel is sky blue (135, 206, 235)
            Assert.InRange(int.Parse(File.ReadAllLines(file("red"))[0].Split(',')[0]), 125, 145);
            // Red and blue are allowed 10 either side of the expected colour, to absorb conversion
            // error.
            Assert.InRange(int.Parse(File.ReadAllLines(file("blue"))[0].Split(',')[0]), 225, 245);
        }
    }

    //A robot on a free loopback port that answers each command line with reply; with no reply it closes its side at once
    static int OtherRobot(string reply)
    {
        // Port 0 lets the system pick a free port, which is returned at once while the thread
        // waits for the form or library to connect.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                // Only one client is accepted; stopping the listener refuses any later connection.
                listener.Stop();
                NetworkStream stream = client.GetStream();
                if (reply == null)
                {
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                // length counts the bytes since the last '\r', so only a non-empty line gets a
                // reply; the loop ends when the client closes its side.
                for (int b, length = 0; (b = stream.ReadByte()) >= 0; length = b == '\r' ? 0 : length + 1)
                {
                    if (b == '\r' && length > 0 && reply != null)
                    {
                        byte[] line = Encoding.ASCII.GetBytes(reply + "\r");
                        stream.Write(line, 0, line.Length);
                    }
                }
            }
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }
}
