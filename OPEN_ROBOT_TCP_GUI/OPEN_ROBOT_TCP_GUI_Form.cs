/*
 * Builds a two-tab Windows Forms window that drives a robot over TCP through one shared
 * OPEN_ROBOT_TCP_Functions instance. Menu items open and close the socket. Each button handler
 * reads its controls, calls one library method with the command timeout and retry count, and logs
 * the reply; the exact string "OK" is success, and only then are refreshed values read from
 * OPEN_ROBOT_Params. All messages go through Add_Message, which prepends to the manual-control
 * log, mirrors it to the vision log and marshals calls from other threads onto the UI thread. The
 * vision tab saves JPEG frames once or on a self-rearming timer, and can turn one raw YUV frame
 * into raw, intensity and per-channel RGB text files. A hex file upload runs on a background
 * thread that sends each line and checks a three-byte reply, while a UI timer polls until that
 * thread ends and reports the result.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using OPEN_ROBOT_TCP_Class_Library;

#endregion

namespace OPEN_ROBOT_TCP_GUI
{
    /// <summary>
    /// The main GUI form for the OPEN-ROBOT MCU NET client application.
    /// </summary>
    public class OPEN_ROBOT_TCP_GUI_Form : Form
    {
        #region Structs

        // Struct used to convert YUV to RGB
        private struct YUV444
        {
            /// <summary>
            /// One pixel with its own U and V. getRawYUV_Click gives both pixels of a pair the
            /// chroma values they share.
            /// </summary>
            public int Y;
            /// <summary>
            /// U and V hold the pair's chroma bytes as read, 0..255. The RGB formulas subtract 128
            /// from each, so a value of 128 adds no color.
            /// </summary>
            public int U;
            public int V;
        }

        /// <summary>
        /// Each channel is clamped to 0..255 before it is stored.
        /// </summary>
        private struct RGB
        {
            /// <summary>
            /// Filled once per pixel by the conversion loop in getRawYUV_Click. Each channel is
            /// then written to its own text file in the same pixel order.
            /// </summary>
            public int R;
            public int G;
            public int B;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Handlers read these controls' Value, Checked and Text directly. The Minimum and Maximum
        /// set on each NumericUpDown in InitializeComponent are therefore the only range limits on
        /// numbers sent to the robot, and several Convert calls below depend on them.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp_OnlineSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailSupport;
        private System.Windows.Forms.ToolStripMenuItem menuSocket;
        private System.Windows.Forms.ToolStripMenuItem menuSocketOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSocketClose;
        private System.Windows.Forms.TabControl abeTabControl;
        private System.Windows.Forms.TabPage tabManualControl;
        internal System.Windows.Forms.Label lblPort;
        internal System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.GroupBox grpConversion;
        private System.Windows.Forms.Button bConvertToDegrees;
        private System.Windows.Forms.Button bConvertToInches;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nmbTicks;
        internal System.Windows.Forms.Label lblCmdTimeOut;
        private System.Windows.Forms.NumericUpDown nmbCmdTimeOut;
        private System.Windows.Forms.GroupBox grpDigitalIO;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nmbPinNumber;
        private System.Windows.Forms.Button bGetPinReading;
        private System.Windows.Forms.Button bSetPinLow;
        private System.Windows.Forms.Button bSetPinHigh;
        private System.Windows.Forms.GroupBox grpMiscCommands;
        private System.Windows.Forms.Button bSaveToEEPROM;
        private System.Windows.Forms.Button bClearCommandWindow;
        private System.Windows.Forms.GroupBox grpPIDgains;
        private System.Windows.Forms.Button bGetPIDgains;
        private System.Windows.Forms.Button bSetPIDgains;
        private System.Windows.Forms.RadioButton rdoPositionPID;
        private System.Windows.Forms.RadioButton rdoVelocityPID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nmbKd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nmbKi;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nmbKp;
        private System.Windows.Forms.GroupBox grpSensorReadings;
        private System.Windows.Forms.Button bWander;
        private System.Windows.Forms.Button bGetADReadings;
        private System.Windows.Forms.Button bGetWheelVelocities;
        private System.Windows.Forms.Button bGetEncoders;
        private System.Windows.Forms.GroupBox grpSensorReflexCommands;
        private System.Windows.Forms.TextBox txtSensorReflexes;
        private System.Windows.Forms.Button bSetSensorReflex;
        private System.Windows.Forms.Button bReflexTriggered;
        private System.Windows.Forms.Button bResetReflex;
        private System.Windows.Forms.RadioButton rdoADreflex;
        private System.Windows.Forms.RadioButton rdoLightreflex;
        private System.Windows.Forms.NumericUpDown nmbReflexLevel;
        private System.Windows.Forms.Button bGetReflexLevel;
        private System.Windows.Forms.Button bSetReflexLevel;
        private System.Windows.Forms.GroupBox grpRFID;
        private System.Windows.Forms.Button bStopTagSearch;
        private System.Windows.Forms.Button bTagFound;
        private System.Windows.Forms.Button bFindTag;
        private System.Windows.Forms.RadioButton rdoIntegerMode;
        private System.Windows.Forms.RadioButton rdoHexMode;
        private System.Windows.Forms.RadioButton rdoRawMode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRFIDhex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRFIDascii;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nmbRFIDnumber;
        private System.Windows.Forms.Button bResetRFID;
        private System.Windows.Forms.Button bReadRFID;
        private System.Windows.Forms.Button bWriteRFID;
        private System.Windows.Forms.GroupBox grpMotion;
        private System.Windows.Forms.Button bIsMoveComplete;
        private System.Windows.Forms.Button bStop;
        private System.Windows.Forms.Button bSendMotionCommand;
        private System.Windows.Forms.RadioButton rdoPosition;
        private System.Windows.Forms.RadioButton rdoClosedLoopVelocity;
        private System.Windows.Forms.RadioButton rdoOpenLoopVelocity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nmbRightMotor;
        private System.Windows.Forms.NumericUpDown nmbLeftMotor;
        internal System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.TabPage tabVision;
        private System.Windows.Forms.PictureBox srv1PictureBox;
        private System.Windows.Forms.GroupBox grbSetJpegSize;
        private System.Windows.Forms.Button setJpegSize;
        private System.Windows.Forms.RadioButton rdo1280x1024;
        private System.Windows.Forms.RadioButton rdo640x512;
        private System.Windows.Forms.RadioButton rdo320x256;
        private System.Windows.Forms.RadioButton rdo160x128;
        private System.Windows.Forms.Button getJPEG;
        private System.Windows.Forms.CheckBox ckbAcquireImages;
        /// <summary>
        /// Its Tick handler saves one frame per tick. It is started and stopped by
        /// ckbAcquireImages, and the hex upload menu item also stops it.
        /// </summary>
        private System.Windows.Forms.Timer imageTimer;
        private System.Windows.Forms.Label lblImageDirectory;
        private System.Windows.Forms.TextBox txtImageDirectory;
        private System.Windows.Forms.Label lblImageTime;
        private System.Windows.Forms.GroupBox grbJpegQuality;
        private System.Windows.Forms.NumericUpDown numJpegQuality;
        private System.Windows.Forms.Button setJpegQuality;
        private System.Windows.Forms.Button getRawYUV;
        private System.Windows.Forms.GroupBox grbxMoveRobot;
        private System.Windows.Forms.Button bSpinLeft;
        private System.Windows.Forms.Button bSpinRight;
        private System.Windows.Forms.Button bStopRobot;
        private System.Windows.Forms.Button bBackward;
        private System.Windows.Forms.Button bForward;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.NumericUpDown nmbMotorSpeed;
        private System.Windows.Forms.CheckBox ckbSRV1CamConnected;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUploadPicHexFile;
        private System.Windows.Forms.OpenFileDialog openPicHexFile;
        /// <summary>
        /// Polls the upload thread. The upload menu item starts it, and its own handler stops it
        /// once the thread has ended.
        /// </summary>
        private System.Windows.Forms.Timer hexThreadTimer;
        private System.Windows.Forms.Button btnClearVisionWindow;
        internal System.Windows.Forms.TextBox txtVisionData;
        private System.Windows.Forms.ToolStripMenuItem mnuFileStartWiFiTest;
        /// <summary>
        /// Drives the WiFi timing test. It is started and stopped from the File menu with a 1 ms
        /// Interval.
        /// </summary>
        private System.Windows.Forms.Timer wifiTimer;
        private System.Windows.Forms.ToolStripMenuItem mnuFileEndWiFiTest;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nmbImageTimeOut;
        private System.Windows.Forms.Label lblPwmOffset;
        private System.Windows.Forms.NumericUpDown numPwmOffset;
        private System.Windows.Forms.Button bGetPwmOffset;
        private System.Windows.Forms.Button bSetLeftOffset;
        private System.Windows.Forms.Button bSetRightOffset;
        private System.Windows.Forms.ToolStripMenuItem mnuFileGetFirmwareVersion;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the three timers that were constructed with it. Controls added to
            // the form are disposed through base.Dispose and the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets layout and ranges, and wires each Click, CheckedChanged,
        /// ValueChanged and Tick handler below. Layout is suspended while children are added, and
        /// each NumericUpDown sits between BeginInit and EndInit so that its Minimum, Maximum and
        /// Value are applied together. The defaults come from here: port 10001, command timeout
        /// 1000 ms, image timeout 5000 ms, 320x256, velocity gains, light reflex, integer RFID mode
        /// and open-loop velocity.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPEN_ROBOT_TCP_GUI_Form));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileUploadPicHexFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileStartWiFiTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileEndWiFiTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSocket = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSocketOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSocketClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_OnlineSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.abeTabControl = new System.Windows.Forms.TabControl();
            this.tabManualControl = new System.Windows.Forms.TabPage();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.grpConversion = new System.Windows.Forms.GroupBox();
            this.bConvertToDegrees = new System.Windows.Forms.Button();
            this.bConvertToInches = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.nmbTicks = new System.Windows.Forms.NumericUpDown();
            this.lblCmdTimeOut = new System.Windows.Forms.Label();
            this.nmbCmdTimeOut = new System.Windows.Forms.NumericUpDown();
            this.grpDigitalIO = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nmbPinNumber = new System.Windows.Forms.NumericUpDown();
            this.bGetPinReading = new System.Windows.Forms.Button();
            this.bSetPinLow = new System.Windows.Forms.Button();
            this.bSetPinHigh = new System.Windows.Forms.Button();
            this.grpMiscCommands = new System.Windows.Forms.GroupBox();
            this.bSetRightOffset = new System.Windows.Forms.Button();
            this.bSetLeftOffset = new System.Windows.Forms.Button();
            this.bGetPwmOffset = new System.Windows.Forms.Button();
            this.lblPwmOffset = new System.Windows.Forms.Label();
            this.numPwmOffset = new System.Windows.Forms.NumericUpDown();
            this.bSaveToEEPROM = new System.Windows.Forms.Button();
            this.bClearCommandWindow = new System.Windows.Forms.Button();
            this.grpPIDgains = new System.Windows.Forms.GroupBox();
            this.bGetPIDgains = new System.Windows.Forms.Button();
            this.bSetPIDgains = new System.Windows.Forms.Button();
            this.rdoPositionPID = new System.Windows.Forms.RadioButton();
            this.rdoVelocityPID = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.nmbKd = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nmbKi = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nmbKp = new System.Windows.Forms.NumericUpDown();
            this.grpSensorReadings = new System.Windows.Forms.GroupBox();
            this.bWander = new System.Windows.Forms.Button();
            this.bGetADReadings = new System.Windows.Forms.Button();
            this.bGetWheelVelocities = new System.Windows.Forms.Button();
            this.bGetEncoders = new System.Windows.Forms.Button();
            this.grpSensorReflexCommands = new System.Windows.Forms.GroupBox();
            this.txtSensorReflexes = new System.Windows.Forms.TextBox();
            this.bSetSensorReflex = new System.Windows.Forms.Button();
            this.bReflexTriggered = new System.Windows.Forms.Button();
            this.bResetReflex = new System.Windows.Forms.Button();
            this.rdoADreflex = new System.Windows.Forms.RadioButton();
            this.rdoLightreflex = new System.Windows.Forms.RadioButton();
            this.nmbReflexLevel = new System.Windows.Forms.NumericUpDown();
            this.bGetReflexLevel = new System.Windows.Forms.Button();
            this.bSetReflexLevel = new System.Windows.Forms.Button();
            this.grpRFID = new System.Windows.Forms.GroupBox();
            this.bStopTagSearch = new System.Windows.Forms.Button();
            this.bTagFound = new System.Windows.Forms.Button();
            this.bFindTag = new System.Windows.Forms.Button();
            this.rdoIntegerMode = new System.Windows.Forms.RadioButton();
            this.rdoHexMode = new System.Windows.Forms.RadioButton();
            this.rdoRawMode = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRFIDhex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRFIDascii = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nmbRFIDnumber = new System.Windows.Forms.NumericUpDown();
            this.bResetRFID = new System.Windows.Forms.Button();
            this.bReadRFID = new System.Windows.Forms.Button();
            this.bWriteRFID = new System.Windows.Forms.Button();
            this.grpMotion = new System.Windows.Forms.GroupBox();
            this.bIsMoveComplete = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bSendMotionCommand = new System.Windows.Forms.Button();
            this.rdoPosition = new System.Windows.Forms.RadioButton();
            this.rdoClosedLoopVelocity = new System.Windows.Forms.RadioButton();
            this.rdoOpenLoopVelocity = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nmbRightMotor = new System.Windows.Forms.NumericUpDown();
            this.nmbLeftMotor = new System.Windows.Forms.NumericUpDown();
            this.txtData = new System.Windows.Forms.TextBox();
            this.tabVision = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.nmbImageTimeOut = new System.Windows.Forms.NumericUpDown();
            this.btnClearVisionWindow = new System.Windows.Forms.Button();
            this.txtVisionData = new System.Windows.Forms.TextBox();
            this.ckbSRV1CamConnected = new System.Windows.Forms.CheckBox();
            this.grbxMoveRobot = new System.Windows.Forms.GroupBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.nmbMotorSpeed = new System.Windows.Forms.NumericUpDown();
            this.bSpinLeft = new System.Windows.Forms.Button();
            this.bSpinRight = new System.Windows.Forms.Button();
            this.bStopRobot = new System.Windows.Forms.Button();
            this.bBackward = new System.Windows.Forms.Button();
            this.bForward = new System.Windows.Forms.Button();
            this.grbJpegQuality = new System.Windows.Forms.GroupBox();
            this.setJpegQuality = new System.Windows.Forms.Button();
            this.numJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.lblImageTime = new System.Windows.Forms.Label();
            this.grbSetJpegSize = new System.Windows.Forms.GroupBox();
            this.getRawYUV = new System.Windows.Forms.Button();
            this.lblImageDirectory = new System.Windows.Forms.Label();
            this.txtImageDirectory = new System.Windows.Forms.TextBox();
            this.ckbAcquireImages = new System.Windows.Forms.CheckBox();
            this.getJPEG = new System.Windows.Forms.Button();
            this.setJpegSize = new System.Windows.Forms.Button();
            this.rdo1280x1024 = new System.Windows.Forms.RadioButton();
            this.rdo640x512 = new System.Windows.Forms.RadioButton();
            this.rdo320x256 = new System.Windows.Forms.RadioButton();
            this.rdo160x128 = new System.Windows.Forms.RadioButton();
            this.srv1PictureBox = new System.Windows.Forms.PictureBox();
            this.imageTimer = new System.Windows.Forms.Timer(this.components);
            this.openPicHexFile = new System.Windows.Forms.OpenFileDialog();
            this.hexThreadTimer = new System.Windows.Forms.Timer(this.components);
            this.wifiTimer = new System.Windows.Forms.Timer(this.components);
            this.mnuFileGetFirmwareVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.abeTabControl.SuspendLayout();
            this.tabManualControl.SuspendLayout();
            this.grpConversion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbTicks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbCmdTimeOut)).BeginInit();
            this.grpDigitalIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbPinNumber)).BeginInit();
            this.grpMiscCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPwmOffset)).BeginInit();
            this.grpPIDgains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKp)).BeginInit();
            this.grpSensorReadings.SuspendLayout();
            this.grpSensorReflexCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbReflexLevel)).BeginInit();
            this.grpRFID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRFIDnumber)).BeginInit();
            this.grpMotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRightMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbLeftMotor)).BeginInit();
            this.tabVision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbImageTimeOut)).BeginInit();
            this.grbxMoveRobot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbMotorSpeed)).BeginInit();
            this.grbJpegQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJpegQuality)).BeginInit();
            this.grbSetJpegSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.srv1PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.menuSocket,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 20;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile_Exit,
            this.mnuFileUploadPicHexFile,
            this.mnuFileStartWiFiTest,
            this.mnuFileEndWiFiTest,
            this.mnuFileGetFirmwareVersion});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuFile_Exit
            // 
            this.mnuFile_Exit.Name = "mnuFile_Exit";
            this.mnuFile_Exit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuFile_Exit.Size = new System.Drawing.Size(221, 22);
            this.mnuFile_Exit.Text = "Exit";
            this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
            // 
            // mnuFileUploadPicHexFile
            // 
            this.mnuFileUploadPicHexFile.Name = "mnuFileUploadPicHexFile";
            this.mnuFileUploadPicHexFile.Size = new System.Drawing.Size(221, 22);
            this.mnuFileUploadPicHexFile.Text = "Upload PIC18F4520 Hex File";
            this.mnuFileUploadPicHexFile.Click += new System.EventHandler(this.mnuFileUploadPicHexFile_Click);
            // 
            // mnuFileStartWiFiTest
            // 
            this.mnuFileStartWiFiTest.Name = "mnuFileStartWiFiTest";
            this.mnuFileStartWiFiTest.Size = new System.Drawing.Size(221, 22);
            this.mnuFileStartWiFiTest.Text = "Start WiFi Test";
            this.mnuFileStartWiFiTest.Click += new System.EventHandler(this.mnuFileTestWiFi_Click);
            // 
            // mnuFileEndWiFiTest
            // 
            this.mnuFileEndWiFiTest.Name = "mnuFileEndWiFiTest";
            this.mnuFileEndWiFiTest.Size = new System.Drawing.Size(221, 22);
            this.mnuFileEndWiFiTest.Text = "End WiFi Test";
            this.mnuFileEndWiFiTest.Click += new System.EventHandler(this.mnuFileEndWiFiTest_Click);
            // 
            // menuSocket
            // 
            this.menuSocket.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSocketOpen,
            this.menuSocketClose});
            this.menuSocket.Name = "menuSocket";
            this.menuSocket.Size = new System.Drawing.Size(51, 20);
            this.menuSocket.Text = "Socket";
            // 
            // menuSocketOpen
            // 
            this.menuSocketOpen.Name = "menuSocketOpen";
            this.menuSocketOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuSocketOpen.Size = new System.Drawing.Size(152, 22);
            this.menuSocketOpen.Text = "Open";
            this.menuSocketOpen.Click += new System.EventHandler(this.menuSocketOpen_Click);
            // 
            // menuSocketClose
            // 
            this.menuSocketClose.Enabled = false;
            this.menuSocketClose.Name = "menuSocketClose";
            this.menuSocketClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.menuSocketClose.Size = new System.Drawing.Size(152, 22);
            this.menuSocketClose.Text = "Close";
            this.menuSocketClose.Click += new System.EventHandler(this.menuSocketClose_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp_OnlineSupport,
            this.mnuEmailSupport});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHelp_OnlineSupport
            // 
            this.mnuHelp_OnlineSupport.Name = "mnuHelp_OnlineSupport";
            this.mnuHelp_OnlineSupport.Size = new System.Drawing.Size(156, 22);
            this.mnuHelp_OnlineSupport.Text = "Online Support";
            this.mnuHelp_OnlineSupport.Click += new System.EventHandler(this.mnuHelp_OnlineSupport_Click);
            // 
            // mnuEmailSupport
            // 
            this.mnuEmailSupport.Name = "mnuEmailSupport";
            this.mnuEmailSupport.Size = new System.Drawing.Size(156, 22);
            this.mnuEmailSupport.Text = "Email Support";
            this.mnuEmailSupport.Click += new System.EventHandler(this.mnuEmailSupport_Click);
            // 
            // abeTabControl
            // 
            this.abeTabControl.Controls.Add(this.tabManualControl);
            this.abeTabControl.Controls.Add(this.tabVision);
            this.abeTabControl.Location = new System.Drawing.Point(0, 27);
            this.abeTabControl.Name = "abeTabControl";
            this.abeTabControl.SelectedIndex = 0;
            this.abeTabControl.Size = new System.Drawing.Size(632, 545);
            this.abeTabControl.TabIndex = 21;
            // 
            // tabManualControl
            // 
            this.tabManualControl.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tabManualControl.Controls.Add(this.lblPort);
            this.tabManualControl.Controls.Add(this.lblIP);
            this.tabManualControl.Controls.Add(this.txtPort);
            this.tabManualControl.Controls.Add(this.txtIP);
            this.tabManualControl.Controls.Add(this.grpConversion);
            this.tabManualControl.Controls.Add(this.lblCmdTimeOut);
            this.tabManualControl.Controls.Add(this.nmbCmdTimeOut);
            this.tabManualControl.Controls.Add(this.grpDigitalIO);
            this.tabManualControl.Controls.Add(this.grpMiscCommands);
            this.tabManualControl.Controls.Add(this.bClearCommandWindow);
            this.tabManualControl.Controls.Add(this.grpPIDgains);
            this.tabManualControl.Controls.Add(this.grpSensorReadings);
            this.tabManualControl.Controls.Add(this.grpSensorReflexCommands);
            this.tabManualControl.Controls.Add(this.grpRFID);
            this.tabManualControl.Controls.Add(this.grpMotion);
            this.tabManualControl.Controls.Add(this.txtData);
            this.tabManualControl.Location = new System.Drawing.Point(4, 22);
            this.tabManualControl.Name = "tabManualControl";
            this.tabManualControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabManualControl.Size = new System.Drawing.Size(624, 519);
            this.tabManualControl.TabIndex = 0;
            this.tabManualControl.Text = "Maual Control";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(147, 6);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(66, 13);
            this.lblPort.TabIndex = 56;
            this.lblPort.Text = "Port Number";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(8, 6);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(86, 13);
            this.lblIP.TabIndex = 55;
            this.lblIP.Text = "Enter IP Address";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(149, 22);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(66, 20);
            this.txtPort.TabIndex = 1;
            this.txtPort.Text = "10001";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(8, 22);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(135, 20);
            this.txtIP.TabIndex = 0;
            // 
            // grpConversion
            // 
            this.grpConversion.Controls.Add(this.bConvertToDegrees);
            this.grpConversion.Controls.Add(this.bConvertToInches);
            this.grpConversion.Controls.Add(this.label13);
            this.grpConversion.Controls.Add(this.nmbTicks);
            this.grpConversion.Location = new System.Drawing.Point(295, 236);
            this.grpConversion.Name = "grpConversion";
            this.grpConversion.Size = new System.Drawing.Size(319, 58);
            this.grpConversion.TabIndex = 52;
            this.grpConversion.TabStop = false;
            this.grpConversion.Text = "Encoder Tick Conversion Commands";
            // 
            // bConvertToDegrees
            // 
            this.bConvertToDegrees.Location = new System.Drawing.Point(199, 19);
            this.bConvertToDegrees.Name = "bConvertToDegrees";
            this.bConvertToDegrees.Size = new System.Drawing.Size(111, 31);
            this.bConvertToDegrees.TabIndex = 5;
            this.bConvertToDegrees.Text = "Convert to Degrees";
            this.bConvertToDegrees.UseVisualStyleBackColor = true;
            this.bConvertToDegrees.Click += new System.EventHandler(this.bConvertToDegrees_Click);
            // 
            // bConvertToInches
            // 
            this.bConvertToInches.Location = new System.Drawing.Point(91, 19);
            this.bConvertToInches.Name = "bConvertToInches";
            this.bConvertToInches.Size = new System.Drawing.Size(101, 31);
            this.bConvertToInches.TabIndex = 4;
            this.bConvertToInches.Text = "Convert to Inches";
            this.bConvertToInches.UseVisualStyleBackColor = true;
            this.bConvertToInches.Click += new System.EventHandler(this.bConvertToInches_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Encoder Ticks";
            // 
            // nmbTicks
            // 
            this.nmbTicks.Location = new System.Drawing.Point(11, 32);
            this.nmbTicks.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbTicks.Name = "nmbTicks";
            this.nmbTicks.Size = new System.Drawing.Size(70, 20);
            this.nmbTicks.TabIndex = 0;
            this.nmbTicks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCmdTimeOut
            // 
            this.lblCmdTimeOut.AutoSize = true;
            this.lblCmdTimeOut.Location = new System.Drawing.Point(220, 6);
            this.lblCmdTimeOut.Name = "lblCmdTimeOut";
            this.lblCmdTimeOut.Size = new System.Drawing.Size(69, 13);
            this.lblCmdTimeOut.TabIndex = 51;
            this.lblCmdTimeOut.Text = "TimeOut (ms)";
            this.lblCmdTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmbCmdTimeOut
            // 
            this.nmbCmdTimeOut.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbCmdTimeOut.Location = new System.Drawing.Point(221, 22);
            this.nmbCmdTimeOut.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nmbCmdTimeOut.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmbCmdTimeOut.Name = "nmbCmdTimeOut";
            this.nmbCmdTimeOut.Size = new System.Drawing.Size(68, 20);
            this.nmbCmdTimeOut.TabIndex = 2;
            this.nmbCmdTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmbCmdTimeOut.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmbCmdTimeOut.ValueChanged += new System.EventHandler(this.nmbCmdTimeOut_ValueChanged);
            // 
            // grpDigitalIO
            // 
            this.grpDigitalIO.Controls.Add(this.label10);
            this.grpDigitalIO.Controls.Add(this.nmbPinNumber);
            this.grpDigitalIO.Controls.Add(this.bGetPinReading);
            this.grpDigitalIO.Controls.Add(this.bSetPinLow);
            this.grpDigitalIO.Controls.Add(this.bSetPinHigh);
            this.grpDigitalIO.Location = new System.Drawing.Point(295, 117);
            this.grpDigitalIO.Name = "grpDigitalIO";
            this.grpDigitalIO.Size = new System.Drawing.Size(318, 56);
            this.grpDigitalIO.TabIndex = 49;
            this.grpDigitalIO.TabStop = false;
            this.grpDigitalIO.Text = "Digital IO Commands";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(259, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Pin#";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmbPinNumber
            // 
            this.nmbPinNumber.Location = new System.Drawing.Point(262, 29);
            this.nmbPinNumber.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.nmbPinNumber.Name = "nmbPinNumber";
            this.nmbPinNumber.ReadOnly = true;
            this.nmbPinNumber.Size = new System.Drawing.Size(47, 20);
            this.nmbPinNumber.TabIndex = 33;
            this.nmbPinNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bGetPinReading
            // 
            this.bGetPinReading.Location = new System.Drawing.Point(173, 26);
            this.bGetPinReading.Name = "bGetPinReading";
            this.bGetPinReading.Size = new System.Drawing.Size(73, 22);
            this.bGetPinReading.TabIndex = 32;
            this.bGetPinReading.Text = "Get Pin";
            this.bGetPinReading.UseVisualStyleBackColor = true;
            this.bGetPinReading.Click += new System.EventHandler(this.bGetPinReading_Click);
            // 
            // bSetPinLow
            // 
            this.bSetPinLow.Location = new System.Drawing.Point(95, 26);
            this.bSetPinLow.Name = "bSetPinLow";
            this.bSetPinLow.Size = new System.Drawing.Size(73, 22);
            this.bSetPinLow.TabIndex = 31;
            this.bSetPinLow.Text = "Set Pin Low";
            this.bSetPinLow.UseVisualStyleBackColor = true;
            this.bSetPinLow.Click += new System.EventHandler(this.bSetPinLow_Click);
            // 
            // bSetPinHigh
            // 
            this.bSetPinHigh.Location = new System.Drawing.Point(6, 26);
            this.bSetPinHigh.Name = "bSetPinHigh";
            this.bSetPinHigh.Size = new System.Drawing.Size(82, 22);
            this.bSetPinHigh.TabIndex = 30;
            this.bSetPinHigh.Text = "Set Pin High";
            this.bSetPinHigh.UseVisualStyleBackColor = true;
            this.bSetPinHigh.Click += new System.EventHandler(this.bSetPinHigh_Click);
            // 
            // grpMiscCommands
            // 
            this.grpMiscCommands.Controls.Add(this.bSetRightOffset);
            this.grpMiscCommands.Controls.Add(this.bSetLeftOffset);
            this.grpMiscCommands.Controls.Add(this.bGetPwmOffset);
            this.grpMiscCommands.Controls.Add(this.lblPwmOffset);
            this.grpMiscCommands.Controls.Add(this.numPwmOffset);
            this.grpMiscCommands.Controls.Add(this.bSaveToEEPROM);
            this.grpMiscCommands.Location = new System.Drawing.Point(295, 175);
            this.grpMiscCommands.Name = "grpMiscCommands";
            this.grpMiscCommands.Size = new System.Drawing.Size(318, 58);
            this.grpMiscCommands.TabIndex = 48;
            this.grpMiscCommands.TabStop = false;
            this.grpMiscCommands.Text = "Miscellaneous Commands";
            // 
            // bSetRightOffset
            // 
            this.bSetRightOffset.Location = new System.Drawing.Point(246, 10);
            this.bSetRightOffset.Name = "bSetRightOffset";
            this.bSetRightOffset.Size = new System.Drawing.Size(67, 22);
            this.bSetRightOffset.TabIndex = 35;
            this.bSetRightOffset.Text = "Set Right";
            this.bSetRightOffset.UseVisualStyleBackColor = true;
            this.bSetRightOffset.Click += new System.EventHandler(this.bSetRightOffset_Click);
            // 
            // bSetLeftOffset
            // 
            this.bSetLeftOffset.Location = new System.Drawing.Point(246, 32);
            this.bSetLeftOffset.Name = "bSetLeftOffset";
            this.bSetLeftOffset.Size = new System.Drawing.Size(67, 22);
            this.bSetLeftOffset.TabIndex = 34;
            this.bSetLeftOffset.Text = "Set Left";
            this.bSetLeftOffset.UseVisualStyleBackColor = true;
            this.bSetLeftOffset.Click += new System.EventHandler(this.bSetLeftOffset_Click);
            // 
            // bGetPwmOffset
            // 
            this.bGetPwmOffset.Location = new System.Drawing.Point(191, 10);
            this.bGetPwmOffset.Name = "bGetPwmOffset";
            this.bGetPwmOffset.Size = new System.Drawing.Size(53, 43);
            this.bGetPwmOffset.TabIndex = 33;
            this.bGetPwmOffset.Text = "Get Offsets";
            this.bGetPwmOffset.UseVisualStyleBackColor = true;
            this.bGetPwmOffset.Click += new System.EventHandler(this.bGetPwmOffset_Click);
            // 
            // lblPwmOffset
            // 
            this.lblPwmOffset.AutoSize = true;
            this.lblPwmOffset.Location = new System.Drawing.Point(122, 15);
            this.lblPwmOffset.Name = "lblPwmOffset";
            this.lblPwmOffset.Size = new System.Drawing.Size(65, 13);
            this.lblPwmOffset.TabIndex = 32;
            this.lblPwmOffset.Text = "PWM Offset";
            // 
            // numPwmOffset
            // 
            this.numPwmOffset.Location = new System.Drawing.Point(120, 31);
            this.numPwmOffset.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numPwmOffset.Name = "numPwmOffset";
            this.numPwmOffset.Size = new System.Drawing.Size(69, 20);
            this.numPwmOffset.TabIndex = 31;
            this.numPwmOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bSaveToEEPROM
            // 
            this.bSaveToEEPROM.Location = new System.Drawing.Point(6, 13);
            this.bSaveToEEPROM.Name = "bSaveToEEPROM";
            this.bSaveToEEPROM.Size = new System.Drawing.Size(108, 38);
            this.bSaveToEEPROM.TabIndex = 30;
            this.bSaveToEEPROM.Text = "Save EEPROM Data";
            this.bSaveToEEPROM.UseVisualStyleBackColor = true;
            this.bSaveToEEPROM.Click += new System.EventHandler(this.bSaveToEEPROM_Click);
            // 
            // bClearCommandWindow
            // 
            this.bClearCommandWindow.Location = new System.Drawing.Point(295, 299);
            this.bClearCommandWindow.Name = "bClearCommandWindow";
            this.bClearCommandWindow.Size = new System.Drawing.Size(320, 27);
            this.bClearCommandWindow.TabIndex = 47;
            this.bClearCommandWindow.Text = "Clear Command Window";
            this.bClearCommandWindow.UseVisualStyleBackColor = true;
            this.bClearCommandWindow.Click += new System.EventHandler(this.bClearCommandWindow_Click);
            // 
            // grpPIDgains
            // 
            this.grpPIDgains.Controls.Add(this.bGetPIDgains);
            this.grpPIDgains.Controls.Add(this.bSetPIDgains);
            this.grpPIDgains.Controls.Add(this.rdoPositionPID);
            this.grpPIDgains.Controls.Add(this.rdoVelocityPID);
            this.grpPIDgains.Controls.Add(this.label8);
            this.grpPIDgains.Controls.Add(this.nmbKd);
            this.grpPIDgains.Controls.Add(this.label7);
            this.grpPIDgains.Controls.Add(this.nmbKi);
            this.grpPIDgains.Controls.Add(this.label6);
            this.grpPIDgains.Controls.Add(this.nmbKp);
            this.grpPIDgains.Location = new System.Drawing.Point(295, 4);
            this.grpPIDgains.Name = "grpPIDgains";
            this.grpPIDgains.Size = new System.Drawing.Size(318, 111);
            this.grpPIDgains.TabIndex = 46;
            this.grpPIDgains.TabStop = false;
            this.grpPIDgains.Text = "PID Gains for Velocity and Position Controllers";
            // 
            // bGetPIDgains
            // 
            this.bGetPIDgains.Location = new System.Drawing.Point(11, 80);
            this.bGetPIDgains.Name = "bGetPIDgains";
            this.bGetPIDgains.Size = new System.Drawing.Size(130, 22);
            this.bGetPIDgains.TabIndex = 11;
            this.bGetPIDgains.Text = "Get PID Gains";
            this.bGetPIDgains.UseVisualStyleBackColor = true;
            this.bGetPIDgains.Click += new System.EventHandler(this.bGetPIDgains_Click);
            // 
            // bSetPIDgains
            // 
            this.bSetPIDgains.Location = new System.Drawing.Point(147, 80);
            this.bSetPIDgains.Name = "bSetPIDgains";
            this.bSetPIDgains.Size = new System.Drawing.Size(130, 22);
            this.bSetPIDgains.TabIndex = 10;
            this.bSetPIDgains.Text = "Set PID Gains";
            this.bSetPIDgains.UseVisualStyleBackColor = true;
            this.bSetPIDgains.Click += new System.EventHandler(this.bSetPIDgains_Click);
            // 
            // rdoPositionPID
            // 
            this.rdoPositionPID.AutoSize = true;
            this.rdoPositionPID.Location = new System.Drawing.Point(142, 58);
            this.rdoPositionPID.Name = "rdoPositionPID";
            this.rdoPositionPID.Size = new System.Drawing.Size(92, 17);
            this.rdoPositionPID.TabIndex = 9;
            this.rdoPositionPID.Text = "Position Gains";
            this.rdoPositionPID.UseVisualStyleBackColor = true;
            // 
            // rdoVelocityPID
            // 
            this.rdoVelocityPID.AutoSize = true;
            this.rdoVelocityPID.Checked = true;
            this.rdoVelocityPID.Location = new System.Drawing.Point(32, 58);
            this.rdoVelocityPID.Name = "rdoVelocityPID";
            this.rdoVelocityPID.Size = new System.Drawing.Size(92, 17);
            this.rdoVelocityPID.TabIndex = 8;
            this.rdoVelocityPID.TabStop = true;
            this.rdoVelocityPID.Text = "Velocity Gains";
            this.rdoVelocityPID.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Kd";
            // 
            // nmbKd
            // 
            this.nmbKd.Location = new System.Drawing.Point(168, 32);
            this.nmbKd.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nmbKd.Name = "nmbKd";
            this.nmbKd.Size = new System.Drawing.Size(56, 20);
            this.nmbKd.TabIndex = 6;
            this.nmbKd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(122, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Ki";
            // 
            // nmbKi
            // 
            this.nmbKi.Location = new System.Drawing.Point(106, 32);
            this.nmbKi.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nmbKi.Name = "nmbKi";
            this.nmbKi.Size = new System.Drawing.Size(56, 20);
            this.nmbKi.TabIndex = 4;
            this.nmbKi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(60, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Kp";
            // 
            // nmbKp
            // 
            this.nmbKp.Location = new System.Drawing.Point(44, 32);
            this.nmbKp.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nmbKp.Name = "nmbKp";
            this.nmbKp.Size = new System.Drawing.Size(56, 20);
            this.nmbKp.TabIndex = 0;
            this.nmbKp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpSensorReadings
            // 
            this.grpSensorReadings.Controls.Add(this.bWander);
            this.grpSensorReadings.Controls.Add(this.bGetADReadings);
            this.grpSensorReadings.Controls.Add(this.bGetWheelVelocities);
            this.grpSensorReadings.Controls.Add(this.bGetEncoders);
            this.grpSensorReadings.Location = new System.Drawing.Point(8, 431);
            this.grpSensorReadings.Name = "grpSensorReadings";
            this.grpSensorReadings.Size = new System.Drawing.Size(281, 78);
            this.grpSensorReadings.TabIndex = 45;
            this.grpSensorReadings.TabStop = false;
            this.grpSensorReadings.Text = "Get Sensor Readings";
            // 
            // bWander
            // 
            this.bWander.Location = new System.Drawing.Point(141, 47);
            this.bWander.Name = "bWander";
            this.bWander.Size = new System.Drawing.Size(130, 22);
            this.bWander.TabIndex = 5;
            this.bWander.Text = "Wander Mode";
            this.bWander.UseVisualStyleBackColor = true;
            this.bWander.Click += new System.EventHandler(this.bWander_Click);
            // 
            // bGetADReadings
            // 
            this.bGetADReadings.Location = new System.Drawing.Point(5, 47);
            this.bGetADReadings.Name = "bGetADReadings";
            this.bGetADReadings.Size = new System.Drawing.Size(130, 22);
            this.bGetADReadings.TabIndex = 4;
            this.bGetADReadings.Text = "Get AD Readings";
            this.bGetADReadings.UseVisualStyleBackColor = true;
            this.bGetADReadings.Click += new System.EventHandler(this.bGetADReadings_Click);
            // 
            // bGetWheelVelocities
            // 
            this.bGetWheelVelocities.Location = new System.Drawing.Point(142, 19);
            this.bGetWheelVelocities.Name = "bGetWheelVelocities";
            this.bGetWheelVelocities.Size = new System.Drawing.Size(130, 22);
            this.bGetWheelVelocities.TabIndex = 3;
            this.bGetWheelVelocities.Text = "Get Wheel Velocities";
            this.bGetWheelVelocities.UseVisualStyleBackColor = true;
            this.bGetWheelVelocities.Click += new System.EventHandler(this.bGetWheelVelocities_Click);
            // 
            // bGetEncoders
            // 
            this.bGetEncoders.Location = new System.Drawing.Point(6, 19);
            this.bGetEncoders.Name = "bGetEncoders";
            this.bGetEncoders.Size = new System.Drawing.Size(130, 22);
            this.bGetEncoders.TabIndex = 2;
            this.bGetEncoders.Text = "Get Encoder Readings";
            this.bGetEncoders.UseVisualStyleBackColor = true;
            this.bGetEncoders.Click += new System.EventHandler(this.bGetEncoders_Click);
            // 
            // grpSensorReflexCommands
            // 
            this.grpSensorReflexCommands.Controls.Add(this.txtSensorReflexes);
            this.grpSensorReflexCommands.Controls.Add(this.bSetSensorReflex);
            this.grpSensorReflexCommands.Controls.Add(this.bReflexTriggered);
            this.grpSensorReflexCommands.Controls.Add(this.bResetReflex);
            this.grpSensorReflexCommands.Controls.Add(this.rdoADreflex);
            this.grpSensorReflexCommands.Controls.Add(this.rdoLightreflex);
            this.grpSensorReflexCommands.Controls.Add(this.nmbReflexLevel);
            this.grpSensorReflexCommands.Controls.Add(this.bGetReflexLevel);
            this.grpSensorReflexCommands.Controls.Add(this.bSetReflexLevel);
            this.grpSensorReflexCommands.Location = new System.Drawing.Point(8, 295);
            this.grpSensorReflexCommands.Name = "grpSensorReflexCommands";
            this.grpSensorReflexCommands.Size = new System.Drawing.Size(281, 131);
            this.grpSensorReflexCommands.TabIndex = 44;
            this.grpSensorReflexCommands.TabStop = false;
            this.grpSensorReflexCommands.Text = "Sensor Reflex Commands";
            // 
            // txtSensorReflexes
            // 
            this.txtSensorReflexes.Location = new System.Drawing.Point(128, 75);
            this.txtSensorReflexes.MaxLength = 8;
            this.txtSensorReflexes.Name = "txtSensorReflexes";
            this.txtSensorReflexes.Size = new System.Drawing.Size(66, 20);
            this.txtSensorReflexes.TabIndex = 11;
            this.txtSensorReflexes.Text = "00000000";
            this.txtSensorReflexes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bSetSensorReflex
            // 
            this.bSetSensorReflex.Location = new System.Drawing.Point(6, 75);
            this.bSetSensorReflex.Name = "bSetSensorReflex";
            this.bSetSensorReflex.Size = new System.Drawing.Size(120, 22);
            this.bSetSensorReflex.TabIndex = 10;
            this.bSetSensorReflex.Text = "Set Sensor Reflexes";
            this.bSetSensorReflex.UseVisualStyleBackColor = true;
            this.bSetSensorReflex.Click += new System.EventHandler(this.bSetSensorReflex_Click);
            // 
            // bReflexTriggered
            // 
            this.bReflexTriggered.Location = new System.Drawing.Point(141, 103);
            this.bReflexTriggered.Name = "bReflexTriggered";
            this.bReflexTriggered.Size = new System.Drawing.Size(130, 22);
            this.bReflexTriggered.TabIndex = 9;
            this.bReflexTriggered.Text = "Reflex Triggered?";
            this.bReflexTriggered.UseVisualStyleBackColor = true;
            this.bReflexTriggered.Click += new System.EventHandler(this.bReflexTriggered_Click);
            // 
            // bResetReflex
            // 
            this.bResetReflex.Location = new System.Drawing.Point(5, 103);
            this.bResetReflex.Name = "bResetReflex";
            this.bResetReflex.Size = new System.Drawing.Size(131, 22);
            this.bResetReflex.TabIndex = 8;
            this.bResetReflex.Text = "Reset Reflex";
            this.bResetReflex.UseVisualStyleBackColor = true;
            this.bResetReflex.Click += new System.EventHandler(this.bResetReflex_Click);
            // 
            // rdoADreflex
            // 
            this.rdoADreflex.AutoSize = true;
            this.rdoADreflex.Location = new System.Drawing.Point(163, 50);
            this.rdoADreflex.Name = "rdoADreflex";
            this.rdoADreflex.Size = new System.Drawing.Size(40, 17);
            this.rdoADreflex.TabIndex = 7;
            this.rdoADreflex.Text = "AD";
            this.rdoADreflex.UseVisualStyleBackColor = true;
            // 
            // rdoLightreflex
            // 
            this.rdoLightreflex.AutoSize = true;
            this.rdoLightreflex.Checked = true;
            this.rdoLightreflex.Location = new System.Drawing.Point(109, 50);
            this.rdoLightreflex.Name = "rdoLightreflex";
            this.rdoLightreflex.Size = new System.Drawing.Size(48, 17);
            this.rdoLightreflex.TabIndex = 6;
            this.rdoLightreflex.TabStop = true;
            this.rdoLightreflex.Text = "Light";
            this.rdoLightreflex.UseVisualStyleBackColor = true;
            // 
            // nmbReflexLevel
            // 
            this.nmbReflexLevel.Location = new System.Drawing.Point(110, 19);
            this.nmbReflexLevel.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nmbReflexLevel.Name = "nmbReflexLevel";
            this.nmbReflexLevel.Size = new System.Drawing.Size(93, 20);
            this.nmbReflexLevel.TabIndex = 3;
            this.nmbReflexLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bGetReflexLevel
            // 
            this.bGetReflexLevel.Location = new System.Drawing.Point(5, 47);
            this.bGetReflexLevel.Name = "bGetReflexLevel";
            this.bGetReflexLevel.Size = new System.Drawing.Size(98, 22);
            this.bGetReflexLevel.TabIndex = 2;
            this.bGetReflexLevel.Text = "Get Reflex Level";
            this.bGetReflexLevel.UseVisualStyleBackColor = true;
            this.bGetReflexLevel.Click += new System.EventHandler(this.bGetReflexLevel_Click);
            // 
            // bSetReflexLevel
            // 
            this.bSetReflexLevel.Location = new System.Drawing.Point(6, 19);
            this.bSetReflexLevel.Name = "bSetReflexLevel";
            this.bSetReflexLevel.Size = new System.Drawing.Size(98, 22);
            this.bSetReflexLevel.TabIndex = 1;
            this.bSetReflexLevel.Text = "Set Reflex Level";
            this.bSetReflexLevel.UseVisualStyleBackColor = true;
            this.bSetReflexLevel.Click += new System.EventHandler(this.bSetReflexLevel_Click);
            // 
            // grpRFID
            // 
            this.grpRFID.Controls.Add(this.bStopTagSearch);
            this.grpRFID.Controls.Add(this.bTagFound);
            this.grpRFID.Controls.Add(this.bFindTag);
            this.grpRFID.Controls.Add(this.rdoIntegerMode);
            this.grpRFID.Controls.Add(this.rdoHexMode);
            this.grpRFID.Controls.Add(this.rdoRawMode);
            this.grpRFID.Controls.Add(this.label11);
            this.grpRFID.Controls.Add(this.txtRFIDhex);
            this.grpRFID.Controls.Add(this.label5);
            this.grpRFID.Controls.Add(this.txtRFIDascii);
            this.grpRFID.Controls.Add(this.label4);
            this.grpRFID.Controls.Add(this.nmbRFIDnumber);
            this.grpRFID.Controls.Add(this.bResetRFID);
            this.grpRFID.Controls.Add(this.bReadRFID);
            this.grpRFID.Controls.Add(this.bWriteRFID);
            this.grpRFID.Location = new System.Drawing.Point(8, 160);
            this.grpRFID.Name = "grpRFID";
            this.grpRFID.Size = new System.Drawing.Size(281, 129);
            this.grpRFID.TabIndex = 43;
            this.grpRFID.TabStop = false;
            this.grpRFID.Text = "RFID Commands";
            // 
            // bStopTagSearch
            // 
            this.bStopTagSearch.Location = new System.Drawing.Point(174, 100);
            this.bStopTagSearch.Name = "bStopTagSearch";
            this.bStopTagSearch.Size = new System.Drawing.Size(97, 22);
            this.bStopTagSearch.TabIndex = 16;
            this.bStopTagSearch.Text = "Stop Tag Search";
            this.bStopTagSearch.UseVisualStyleBackColor = true;
            this.bStopTagSearch.Click += new System.EventHandler(this.bStopTagSearch_Click);
            // 
            // bTagFound
            // 
            this.bTagFound.Location = new System.Drawing.Point(91, 100);
            this.bTagFound.Name = "bTagFound";
            this.bTagFound.Size = new System.Drawing.Size(77, 22);
            this.bTagFound.TabIndex = 15;
            this.bTagFound.Text = "Tag Found?";
            this.bTagFound.UseVisualStyleBackColor = true;
            this.bTagFound.Click += new System.EventHandler(this.bTagFound_Click);
            // 
            // bFindTag
            // 
            this.bFindTag.Location = new System.Drawing.Point(6, 100);
            this.bFindTag.Name = "bFindTag";
            this.bFindTag.Size = new System.Drawing.Size(79, 22);
            this.bFindTag.TabIndex = 14;
            this.bFindTag.Text = "Find Tag";
            this.bFindTag.UseVisualStyleBackColor = true;
            this.bFindTag.Click += new System.EventHandler(this.bFindTag_Click);
            // 
            // rdoIntegerMode
            // 
            this.rdoIntegerMode.AutoSize = true;
            this.rdoIntegerMode.Checked = true;
            this.rdoIntegerMode.Location = new System.Drawing.Point(116, 69);
            this.rdoIntegerMode.Name = "rdoIntegerMode";
            this.rdoIntegerMode.Size = new System.Drawing.Size(58, 17);
            this.rdoIntegerMode.TabIndex = 13;
            this.rdoIntegerMode.TabStop = true;
            this.rdoIntegerMode.Text = "Integer";
            this.rdoIntegerMode.UseVisualStyleBackColor = true;
            // 
            // rdoHexMode
            // 
            this.rdoHexMode.AutoSize = true;
            this.rdoHexMode.Location = new System.Drawing.Point(232, 69);
            this.rdoHexMode.Name = "rdoHexMode";
            this.rdoHexMode.Size = new System.Drawing.Size(44, 17);
            this.rdoHexMode.TabIndex = 12;
            this.rdoHexMode.Text = "Hex";
            this.rdoHexMode.UseVisualStyleBackColor = true;
            // 
            // rdoRawMode
            // 
            this.rdoRawMode.AutoSize = true;
            this.rdoRawMode.Location = new System.Drawing.Point(176, 69);
            this.rdoRawMode.Name = "rdoRawMode";
            this.rdoRawMode.Size = new System.Drawing.Size(52, 17);
            this.rdoRawMode.TabIndex = 11;
            this.rdoRawMode.Text = "ASCII";
            this.rdoRawMode.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(163, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Hex Chars";
            // 
            // txtRFIDhex
            // 
            this.txtRFIDhex.Location = new System.Drawing.Point(166, 38);
            this.txtRFIDhex.MaxLength = 8;
            this.txtRFIDhex.Name = "txtRFIDhex";
            this.txtRFIDhex.Size = new System.Drawing.Size(60, 20);
            this.txtRFIDhex.TabIndex = 9;
            this.txtRFIDhex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "ASCII Chars";
            // 
            // txtRFIDascii
            // 
            this.txtRFIDascii.Location = new System.Drawing.Point(100, 38);
            this.txtRFIDascii.MaxLength = 4;
            this.txtRFIDascii.Name = "txtRFIDascii";
            this.txtRFIDascii.Size = new System.Drawing.Size(60, 20);
            this.txtRFIDascii.TabIndex = 6;
            this.txtRFIDascii.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "RFID Number";
            // 
            // nmbRFIDnumber
            // 
            this.nmbRFIDnumber.Location = new System.Drawing.Point(8, 38);
            this.nmbRFIDnumber.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.nmbRFIDnumber.Name = "nmbRFIDnumber";
            this.nmbRFIDnumber.Size = new System.Drawing.Size(86, 20);
            this.nmbRFIDnumber.TabIndex = 4;
            this.nmbRFIDnumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bResetRFID
            // 
            this.bResetRFID.Location = new System.Drawing.Point(232, 36);
            this.bResetRFID.Name = "bResetRFID";
            this.bResetRFID.Size = new System.Drawing.Size(45, 22);
            this.bResetRFID.TabIndex = 3;
            this.bResetRFID.Text = "Reset";
            this.bResetRFID.UseVisualStyleBackColor = true;
            this.bResetRFID.Click += new System.EventHandler(this.bResetRFID_Click);
            // 
            // bReadRFID
            // 
            this.bReadRFID.Location = new System.Drawing.Point(6, 67);
            this.bReadRFID.Name = "bReadRFID";
            this.bReadRFID.Size = new System.Drawing.Size(50, 22);
            this.bReadRFID.TabIndex = 1;
            this.bReadRFID.Text = "Read";
            this.bReadRFID.UseVisualStyleBackColor = true;
            this.bReadRFID.Click += new System.EventHandler(this.bReadRFID_Click);
            // 
            // bWriteRFID
            // 
            this.bWriteRFID.Location = new System.Drawing.Point(59, 67);
            this.bWriteRFID.Name = "bWriteRFID";
            this.bWriteRFID.Size = new System.Drawing.Size(50, 22);
            this.bWriteRFID.TabIndex = 0;
            this.bWriteRFID.Text = "Write";
            this.bWriteRFID.UseVisualStyleBackColor = true;
            this.bWriteRFID.Click += new System.EventHandler(this.bWriteRFID_Click);
            // 
            // grpMotion
            // 
            this.grpMotion.Controls.Add(this.bIsMoveComplete);
            this.grpMotion.Controls.Add(this.bStop);
            this.grpMotion.Controls.Add(this.bSendMotionCommand);
            this.grpMotion.Controls.Add(this.rdoPosition);
            this.grpMotion.Controls.Add(this.rdoClosedLoopVelocity);
            this.grpMotion.Controls.Add(this.rdoOpenLoopVelocity);
            this.grpMotion.Controls.Add(this.label2);
            this.grpMotion.Controls.Add(this.label1);
            this.grpMotion.Controls.Add(this.nmbRightMotor);
            this.grpMotion.Controls.Add(this.nmbLeftMotor);
            this.grpMotion.Location = new System.Drawing.Point(8, 48);
            this.grpMotion.Name = "grpMotion";
            this.grpMotion.Size = new System.Drawing.Size(281, 106);
            this.grpMotion.TabIndex = 42;
            this.grpMotion.TabStop = false;
            this.grpMotion.Text = "Motion Control";
            // 
            // bIsMoveComplete
            // 
            this.bIsMoveComplete.Location = new System.Drawing.Point(166, 78);
            this.bIsMoveComplete.Name = "bIsMoveComplete";
            this.bIsMoveComplete.Size = new System.Drawing.Size(109, 22);
            this.bIsMoveComplete.TabIndex = 7;
            this.bIsMoveComplete.Text = "Move Complete?";
            this.bIsMoveComplete.UseVisualStyleBackColor = true;
            this.bIsMoveComplete.Click += new System.EventHandler(this.bIsMoveComplete_Click);
            // 
            // bStop
            // 
            this.bStop.Location = new System.Drawing.Point(110, 78);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(50, 22);
            this.bStop.TabIndex = 6;
            this.bStop.Text = "Stop";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bSendMotionCommand
            // 
            this.bSendMotionCommand.Location = new System.Drawing.Point(142, 13);
            this.bSendMotionCommand.Name = "bSendMotionCommand";
            this.bSendMotionCommand.Size = new System.Drawing.Size(133, 39);
            this.bSendMotionCommand.TabIndex = 5;
            this.bSendMotionCommand.Text = "Send Motion Command";
            this.bSendMotionCommand.UseVisualStyleBackColor = true;
            this.bSendMotionCommand.Click += new System.EventHandler(this.bSendMotionCommand_Click);
            // 
            // rdoPosition
            // 
            this.rdoPosition.AutoSize = true;
            this.rdoPosition.Location = new System.Drawing.Point(6, 81);
            this.rdoPosition.Name = "rdoPosition";
            this.rdoPosition.Size = new System.Drawing.Size(98, 17);
            this.rdoPosition.TabIndex = 4;
            this.rdoPosition.Text = "Position Control";
            this.rdoPosition.UseVisualStyleBackColor = true;
            // 
            // rdoClosedLoopVelocity
            // 
            this.rdoClosedLoopVelocity.AutoSize = true;
            this.rdoClosedLoopVelocity.Location = new System.Drawing.Point(130, 58);
            this.rdoClosedLoopVelocity.Name = "rdoClosedLoopVelocity";
            this.rdoClosedLoopVelocity.Size = new System.Drawing.Size(124, 17);
            this.rdoClosedLoopVelocity.TabIndex = 3;
            this.rdoClosedLoopVelocity.Text = "Closed Loop Velocity";
            this.rdoClosedLoopVelocity.UseVisualStyleBackColor = true;
            // 
            // rdoOpenLoopVelocity
            // 
            this.rdoOpenLoopVelocity.AutoSize = true;
            this.rdoOpenLoopVelocity.Checked = true;
            this.rdoOpenLoopVelocity.Location = new System.Drawing.Point(6, 58);
            this.rdoOpenLoopVelocity.Name = "rdoOpenLoopVelocity";
            this.rdoOpenLoopVelocity.Size = new System.Drawing.Size(118, 17);
            this.rdoOpenLoopVelocity.TabIndex = 2;
            this.rdoOpenLoopVelocity.TabStop = true;
            this.rdoOpenLoopVelocity.Text = "Open Loop Velocity";
            this.rdoOpenLoopVelocity.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2.Location = new System.Drawing.Point(74, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Right Motor";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Left Motor";
            // 
            // nmbRightMotor
            // 
            this.nmbRightMotor.Location = new System.Drawing.Point(74, 32);
            this.nmbRightMotor.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbRightMotor.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.nmbRightMotor.Name = "nmbRightMotor";
            this.nmbRightMotor.Size = new System.Drawing.Size(62, 20);
            this.nmbRightMotor.TabIndex = 1;
            this.nmbRightMotor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nmbLeftMotor
            // 
            this.nmbLeftMotor.Location = new System.Drawing.Point(6, 32);
            this.nmbLeftMotor.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbLeftMotor.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.nmbLeftMotor.Name = "nmbLeftMotor";
            this.nmbLeftMotor.Size = new System.Drawing.Size(62, 20);
            this.nmbLeftMotor.TabIndex = 0;
            this.nmbLeftMotor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(295, 326);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtData.Size = new System.Drawing.Size(321, 188);
            this.txtData.TabIndex = 41;
            // 
            // tabVision
            // 
            this.tabVision.BackColor = System.Drawing.Color.Bisque;
            this.tabVision.Controls.Add(this.label3);
            this.tabVision.Controls.Add(this.nmbImageTimeOut);
            this.tabVision.Controls.Add(this.btnClearVisionWindow);
            this.tabVision.Controls.Add(this.txtVisionData);
            this.tabVision.Controls.Add(this.ckbSRV1CamConnected);
            this.tabVision.Controls.Add(this.grbxMoveRobot);
            this.tabVision.Controls.Add(this.grbJpegQuality);
            this.tabVision.Controls.Add(this.lblImageTime);
            this.tabVision.Controls.Add(this.grbSetJpegSize);
            this.tabVision.Controls.Add(this.srv1PictureBox);
            this.tabVision.Location = new System.Drawing.Point(4, 22);
            this.tabVision.Name = "tabVision";
            this.tabVision.Padding = new System.Windows.Forms.Padding(3);
            this.tabVision.Size = new System.Drawing.Size(624, 519);
            this.tabVision.TabIndex = 1;
            this.tabVision.Text = "Vision";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 53;
            this.label3.Text = "Image TimeOut (ms)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmbImageTimeOut
            // 
            this.nmbImageTimeOut.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbImageTimeOut.Location = new System.Drawing.Point(230, 290);
            this.nmbImageTimeOut.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nmbImageTimeOut.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nmbImageTimeOut.Name = "nmbImageTimeOut";
            this.nmbImageTimeOut.Size = new System.Drawing.Size(96, 20);
            this.nmbImageTimeOut.TabIndex = 52;
            this.nmbImageTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmbImageTimeOut.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // btnClearVisionWindow
            // 
            this.btnClearVisionWindow.Location = new System.Drawing.Point(332, 168);
            this.btnClearVisionWindow.Name = "btnClearVisionWindow";
            this.btnClearVisionWindow.Size = new System.Drawing.Size(289, 27);
            this.btnClearVisionWindow.TabIndex = 48;
            this.btnClearVisionWindow.Text = "Clear Command Window";
            this.btnClearVisionWindow.UseVisualStyleBackColor = true;
            this.btnClearVisionWindow.Click += new System.EventHandler(this.btnClearVisionWindow_Click);
            // 
            // txtVisionData
            // 
            this.txtVisionData.Location = new System.Drawing.Point(332, 194);
            this.txtVisionData.Multiline = true;
            this.txtVisionData.Name = "txtVisionData";
            this.txtVisionData.ReadOnly = true;
            this.txtVisionData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtVisionData.Size = new System.Drawing.Size(289, 319);
            this.txtVisionData.TabIndex = 42;
            // 
            // ckbSRV1CamConnected
            // 
            this.ckbSRV1CamConnected.AutoSize = true;
            this.ckbSRV1CamConnected.Location = new System.Drawing.Point(9, 283);
            this.ckbSRV1CamConnected.Name = "ckbSRV1CamConnected";
            this.ckbSRV1CamConnected.Size = new System.Drawing.Size(182, 17);
            this.ckbSRV1CamConnected.TabIndex = 32;
            this.ckbSRV1CamConnected.Text = "SRV-1 Camera Board Connected";
            this.ckbSRV1CamConnected.UseVisualStyleBackColor = true;
            this.ckbSRV1CamConnected.CheckedChanged += new System.EventHandler(this.ckbSRV1CamConnected_CheckedChanged);
            // 
            // grbxMoveRobot
            // 
            this.grbxMoveRobot.Controls.Add(this.lblSpeed);
            this.grbxMoveRobot.Controls.Add(this.nmbMotorSpeed);
            this.grbxMoveRobot.Controls.Add(this.bSpinLeft);
            this.grbxMoveRobot.Controls.Add(this.bSpinRight);
            this.grbxMoveRobot.Controls.Add(this.bStopRobot);
            this.grbxMoveRobot.Controls.Add(this.bBackward);
            this.grbxMoveRobot.Controls.Add(this.bForward);
            this.grbxMoveRobot.Location = new System.Drawing.Point(332, 6);
            this.grbxMoveRobot.Name = "grbxMoveRobot";
            this.grbxMoveRobot.Size = new System.Drawing.Size(284, 149);
            this.grbxMoveRobot.TabIndex = 5;
            this.grbxMoveRobot.TabStop = false;
            this.grbxMoveRobot.Text = "Move Robot";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(6, 16);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 13);
            this.lblSpeed.TabIndex = 6;
            this.lblSpeed.Text = "Motor Speed";
            // 
            // nmbMotorSpeed
            // 
            this.nmbMotorSpeed.Location = new System.Drawing.Point(9, 32);
            this.nmbMotorSpeed.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nmbMotorSpeed.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.nmbMotorSpeed.Name = "nmbMotorSpeed";
            this.nmbMotorSpeed.Size = new System.Drawing.Size(65, 20);
            this.nmbMotorSpeed.TabIndex = 5;
            this.nmbMotorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bSpinLeft
            // 
            this.bSpinLeft.Location = new System.Drawing.Point(24, 71);
            this.bSpinLeft.Name = "bSpinLeft";
            this.bSpinLeft.Size = new System.Drawing.Size(75, 23);
            this.bSpinLeft.TabIndex = 4;
            this.bSpinLeft.Text = "Spin Left";
            this.bSpinLeft.UseVisualStyleBackColor = true;
            this.bSpinLeft.Click += new System.EventHandler(this.bSpinLeft_Click);
            // 
            // bSpinRight
            // 
            this.bSpinRight.Location = new System.Drawing.Point(186, 71);
            this.bSpinRight.Name = "bSpinRight";
            this.bSpinRight.Size = new System.Drawing.Size(75, 23);
            this.bSpinRight.TabIndex = 3;
            this.bSpinRight.Text = "Spin Right";
            this.bSpinRight.UseVisualStyleBackColor = true;
            this.bSpinRight.Click += new System.EventHandler(this.bSpinRight_Click);
            // 
            // bStopRobot
            // 
            this.bStopRobot.Location = new System.Drawing.Point(105, 71);
            this.bStopRobot.Name = "bStopRobot";
            this.bStopRobot.Size = new System.Drawing.Size(75, 23);
            this.bStopRobot.TabIndex = 2;
            this.bStopRobot.Text = "Stop";
            this.bStopRobot.UseVisualStyleBackColor = true;
            this.bStopRobot.Click += new System.EventHandler(this.bStopRobot_Click);
            // 
            // bBackward
            // 
            this.bBackward.Location = new System.Drawing.Point(105, 114);
            this.bBackward.Name = "bBackward";
            this.bBackward.Size = new System.Drawing.Size(75, 23);
            this.bBackward.TabIndex = 1;
            this.bBackward.Text = "Backward";
            this.bBackward.UseVisualStyleBackColor = true;
            this.bBackward.Click += new System.EventHandler(this.bBackward_Click);
            // 
            // bForward
            // 
            this.bForward.Location = new System.Drawing.Point(105, 30);
            this.bForward.Name = "bForward";
            this.bForward.Size = new System.Drawing.Size(75, 23);
            this.bForward.TabIndex = 0;
            this.bForward.Text = "Forward";
            this.bForward.UseVisualStyleBackColor = true;
            this.bForward.Click += new System.EventHandler(this.bForward_Click);
            // 
            // grbJpegQuality
            // 
            this.grbJpegQuality.Controls.Add(this.setJpegQuality);
            this.grbJpegQuality.Controls.Add(this.numJpegQuality);
            this.grbJpegQuality.Location = new System.Drawing.Point(8, 455);
            this.grbJpegQuality.Name = "grbJpegQuality";
            this.grbJpegQuality.Size = new System.Drawing.Size(318, 56);
            this.grbJpegQuality.TabIndex = 4;
            this.grbJpegQuality.TabStop = false;
            this.grbJpegQuality.Text = "Set JPEG Quality";
            // 
            // setJpegQuality
            // 
            this.setJpegQuality.Location = new System.Drawing.Point(99, 16);
            this.setJpegQuality.Name = "setJpegQuality";
            this.setJpegQuality.Size = new System.Drawing.Size(213, 23);
            this.setJpegQuality.TabIndex = 5;
            this.setJpegQuality.Text = "Set JPEG Quality";
            this.setJpegQuality.UseVisualStyleBackColor = true;
            this.setJpegQuality.Click += new System.EventHandler(this.setJpegQuality_Click);
            // 
            // numJpegQuality
            // 
            this.numJpegQuality.Location = new System.Drawing.Point(6, 19);
            this.numJpegQuality.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numJpegQuality.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numJpegQuality.Name = "numJpegQuality";
            this.numJpegQuality.Size = new System.Drawing.Size(87, 20);
            this.numJpegQuality.TabIndex = 0;
            this.numJpegQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numJpegQuality.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblImageTime
            // 
            this.lblImageTime.AutoSize = true;
            this.lblImageTime.Location = new System.Drawing.Point(3, 263);
            this.lblImageTime.Name = "lblImageTime";
            this.lblImageTime.Size = new System.Drawing.Size(74, 13);
            this.lblImageTime.TabIndex = 3;
            this.lblImageTime.Text = "Image Time = ";
            // 
            // grbSetJpegSize
            // 
            this.grbSetJpegSize.Controls.Add(this.getRawYUV);
            this.grbSetJpegSize.Controls.Add(this.lblImageDirectory);
            this.grbSetJpegSize.Controls.Add(this.txtImageDirectory);
            this.grbSetJpegSize.Controls.Add(this.ckbAcquireImages);
            this.grbSetJpegSize.Controls.Add(this.getJPEG);
            this.grbSetJpegSize.Controls.Add(this.setJpegSize);
            this.grbSetJpegSize.Controls.Add(this.rdo1280x1024);
            this.grbSetJpegSize.Controls.Add(this.rdo640x512);
            this.grbSetJpegSize.Controls.Add(this.rdo320x256);
            this.grbSetJpegSize.Controls.Add(this.rdo160x128);
            this.grbSetJpegSize.Location = new System.Drawing.Point(6, 306);
            this.grbSetJpegSize.Name = "grbSetJpegSize";
            this.grbSetJpegSize.Size = new System.Drawing.Size(320, 138);
            this.grbSetJpegSize.TabIndex = 2;
            this.grbSetJpegSize.TabStop = false;
            this.grbSetJpegSize.Text = "Set JPEG Size and Acquire Images";
            // 
            // getRawYUV
            // 
            this.getRawYUV.Location = new System.Drawing.Point(185, 63);
            this.getRawYUV.Name = "getRawYUV";
            this.getRawYUV.Size = new System.Drawing.Size(129, 23);
            this.getRawYUV.TabIndex = 9;
            this.getRawYUV.Text = "Get YUV Image";
            this.getRawYUV.UseVisualStyleBackColor = true;
            this.getRawYUV.Visible = false;
            this.getRawYUV.Click += new System.EventHandler(this.getRawYUV_Click);
            // 
            // lblImageDirectory
            // 
            this.lblImageDirectory.AutoSize = true;
            this.lblImageDirectory.Location = new System.Drawing.Point(5, 97);
            this.lblImageDirectory.Name = "lblImageDirectory";
            this.lblImageDirectory.Size = new System.Drawing.Size(172, 13);
            this.lblImageDirectory.TabIndex = 8;
            this.lblImageDirectory.Text = "Directory to Store Captured Images";
            // 
            // txtImageDirectory
            // 
            this.txtImageDirectory.Location = new System.Drawing.Point(7, 112);
            this.txtImageDirectory.Name = "txtImageDirectory";
            this.txtImageDirectory.Size = new System.Drawing.Size(307, 20);
            this.txtImageDirectory.TabIndex = 7;
            this.txtImageDirectory.Text = "c:\\SRV1_Images";
            // 
            // ckbAcquireImages
            // 
            this.ckbAcquireImages.AutoSize = true;
            this.ckbAcquireImages.Location = new System.Drawing.Point(7, 69);
            this.ckbAcquireImages.Name = "ckbAcquireImages";
            this.ckbAcquireImages.Size = new System.Drawing.Size(162, 17);
            this.ckbAcquireImages.TabIndex = 6;
            this.ckbAcquireImages.Text = "Acquire Images Continuously";
            this.ckbAcquireImages.UseVisualStyleBackColor = true;
            this.ckbAcquireImages.CheckedChanged += new System.EventHandler(this.ckbAcquireImages_CheckedChanged);
            // 
            // getJPEG
            // 
            this.getJPEG.Location = new System.Drawing.Point(185, 13);
            this.getJPEG.Name = "getJPEG";
            this.getJPEG.Size = new System.Drawing.Size(129, 23);
            this.getJPEG.TabIndex = 5;
            this.getJPEG.Text = "Get JPEG";
            this.getJPEG.UseVisualStyleBackColor = true;
            this.getJPEG.Click += new System.EventHandler(this.getJPEG_Click);
            // 
            // setJpegSize
            // 
            this.setJpegSize.Location = new System.Drawing.Point(185, 37);
            this.setJpegSize.Name = "setJpegSize";
            this.setJpegSize.Size = new System.Drawing.Size(129, 23);
            this.setJpegSize.TabIndex = 4;
            this.setJpegSize.Text = "Set JPEG Size";
            this.setJpegSize.UseVisualStyleBackColor = true;
            this.setJpegSize.Click += new System.EventHandler(this.setJpegSize_Click);
            // 
            // rdo1280x1024
            // 
            this.rdo1280x1024.AutoSize = true;
            this.rdo1280x1024.Location = new System.Drawing.Point(84, 42);
            this.rdo1280x1024.Name = "rdo1280x1024";
            this.rdo1280x1024.Size = new System.Drawing.Size(84, 17);
            this.rdo1280x1024.TabIndex = 3;
            this.rdo1280x1024.Text = "1280 x 1024";
            this.rdo1280x1024.UseVisualStyleBackColor = true;
            // 
            // rdo640x512
            // 
            this.rdo640x512.AutoSize = true;
            this.rdo640x512.Location = new System.Drawing.Point(6, 42);
            this.rdo640x512.Name = "rdo640x512";
            this.rdo640x512.Size = new System.Drawing.Size(72, 17);
            this.rdo640x512.TabIndex = 2;
            this.rdo640x512.Text = "640 x 512";
            this.rdo640x512.UseVisualStyleBackColor = true;
            // 
            // rdo320x256
            // 
            this.rdo320x256.AutoSize = true;
            this.rdo320x256.Checked = true;
            this.rdo320x256.Location = new System.Drawing.Point(84, 19);
            this.rdo320x256.Name = "rdo320x256";
            this.rdo320x256.Size = new System.Drawing.Size(72, 17);
            this.rdo320x256.TabIndex = 1;
            this.rdo320x256.TabStop = true;
            this.rdo320x256.Text = "320 x 256";
            this.rdo320x256.UseVisualStyleBackColor = true;
            // 
            // rdo160x128
            // 
            this.rdo160x128.AutoSize = true;
            this.rdo160x128.Location = new System.Drawing.Point(6, 19);
            this.rdo160x128.Name = "rdo160x128";
            this.rdo160x128.Size = new System.Drawing.Size(72, 17);
            this.rdo160x128.TabIndex = 0;
            this.rdo160x128.Text = "160 x 128";
            this.rdo160x128.UseVisualStyleBackColor = true;
            // 
            // srv1PictureBox
            // 
            this.srv1PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.srv1PictureBox.Location = new System.Drawing.Point(6, 6);
            this.srv1PictureBox.Name = "srv1PictureBox";
            this.srv1PictureBox.Size = new System.Drawing.Size(320, 256);
            this.srv1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.srv1PictureBox.TabIndex = 0;
            this.srv1PictureBox.TabStop = false;
            // 
            // imageTimer
            // 
            this.imageTimer.Interval = 10;
            this.imageTimer.Tick += new System.EventHandler(this.imageTimer_Tick);
            // 
            // openPicHexFile
            // 
            this.openPicHexFile.Filter = "PIC Hex files|*.hex";
            // 
            // hexThreadTimer
            // 
            this.hexThreadTimer.Tick += new System.EventHandler(this.hexThreadTimer_Tick);
            // 
            // wifiTimer
            // 
            this.wifiTimer.Interval = 1;
            this.wifiTimer.Tick += new System.EventHandler(this.wifiTimer_Tick);
            // 
            // mnuFileGetFirmwareVersion
            // 
            this.mnuFileGetFirmwareVersion.Name = "mnuFileGetFirmwareVersion";
            this.mnuFileGetFirmwareVersion.Size = new System.Drawing.Size(221, 22);
            this.mnuFileGetFirmwareVersion.Text = "Firmware Version";
            this.mnuFileGetFirmwareVersion.Click += new System.EventHandler(this.mnuFileGetFirmwareVersion_Click);
            // 
            // OPEN_ROBOT_TCP_GUI_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(632, 572);
            this.Controls.Add(this.abeTabControl);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OPEN_ROBOT_TCP_GUI_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPEN-ROBOT TCP-Socket Manual Control Center";
            this.Load += new System.EventHandler(this.OPEN_ROBOT_TCP_GUI_Form_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.abeTabControl.ResumeLayout(false);
            this.tabManualControl.ResumeLayout(false);
            this.tabManualControl.PerformLayout();
            this.grpConversion.ResumeLayout(false);
            this.grpConversion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbTicks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbCmdTimeOut)).EndInit();
            this.grpDigitalIO.ResumeLayout(false);
            this.grpDigitalIO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbPinNumber)).EndInit();
            this.grpMiscCommands.ResumeLayout(false);
            this.grpMiscCommands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPwmOffset)).EndInit();
            this.grpPIDgains.ResumeLayout(false);
            this.grpPIDgains.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKp)).EndInit();
            this.grpSensorReadings.ResumeLayout(false);
            this.grpSensorReflexCommands.ResumeLayout(false);
            this.grpSensorReflexCommands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbReflexLevel)).EndInit();
            this.grpRFID.ResumeLayout(false);
            this.grpRFID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRFIDnumber)).EndInit();
            this.grpMotion.ResumeLayout(false);
            this.grpMotion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRightMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbLeftMotor)).EndInit();
            this.tabVision.ResumeLayout(false);
            this.tabVision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbImageTimeOut)).EndInit();
            this.grbxMoveRobot.ResumeLayout(false);
            this.grbxMoveRobot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbMotorSpeed)).EndInit();
            this.grbJpegQuality.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numJpegQuality)).EndInit();
            this.grbSetJpegSize.ResumeLayout(false);
            this.grbSetJpegSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.srv1PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// A single instance that owns the socket connection, shared by every handler. The UI reads
        /// OPEN_ROBOT_Params only after the matching call has returned "OK". numRetries is never
        /// changed from 0 in this form, so each command is tried once.
        /// </summary>
        OPEN_ROBOT_TCP_Functions OPEN_ROBOT_Lib = new OPEN_ROBOT_TCP_Functions();

        #region Variables
        /// <summary>
        /// Number of attempts to send a packet to the robot after a failed attempt.
        /// </summary>
        private int numRetries = 0;

        /// <summary>
        /// Number of ms to wait for the command acknowledge replied by the microcontroller.
        /// </summary>
        private int commandTimeOut = 1000;

        /// <summary>
        /// Maximum time observed to receive a WiFi packet.
        /// </summary>
        private int maxWiFiTime = 0;

        /// <summary>
        /// Number of samples observed for WiFi-based data send-receive.
        /// </summary>
        private int numWiFiSamples = 0;

        /// <summary>
        /// The application directory.
        /// </summary>
        private string strApplicationDir = "";

        /// <summary>
        /// Wheel center distance is used to convert between encoder ticks and degrees of rotation.
        /// </summary>
        private double dblWheelCenterDistance = 4.375; // in inches

        /// <summary>
        /// The image number assigned to snapshot images acquired by the camera.
        /// </summary>
        private int imageNumber = 0;

        /// <summary>
        /// Thread that uploads the hex file to the microcontroller.
        /// </summary>
        private Thread hexDataReader;

        /// <summary>
        /// The hex file selected for upload.
        /// </summary>
        private string picHexFileName;

        /// <summary>
        /// Error reported by the hex upload thread, empty on success.
        /// </summary>
        private string hexUploadError;
		#endregion

        #region Constructor


        /// <summary>
        /// Form constructor.
        /// </summary>
        public OPEN_ROBOT_TCP_GUI_Form()
        {
            // Builds the controls only. strApplicationDir is filled later by the Load handler, and
            // no connection is made until Socket > Open succeeds.
            InitializeComponent();
        }

        #endregion


        #region Form Level Functions

        /// <summary>
        /// Exits the application and closes the socket connection.
        /// </summary>
        public void Exit_Application()
        {
            // This is reached only from the File > Exit menu item.
            OPEN_ROBOT_Lib.Close_Socket_Connection();
            // Application.Exit closes all forms. The socket is closed first so this exit path does
            // not leave the connection open.
            Application.Exit();
        }

        #endregion

        #region Event Handles

        /// <summary>
        /// Trigged when the exit item is clicked on the main menue to return the application.
        /// </summary>
        /// <param name="sender">Object that sent the command.</param>
        /// <param name="e">Event arguments passed to this CLICK event.</param>
        private void mnuFile_Exit_Click(object sender, EventArgs e)
        {
            Exit_Application();
        } // end mnuFile_Exit_Click event handle

        /// <summary>
        /// Trigged when the form is loaded the first time.
        /// </summary>
        /// <param name="sender">Object that sent the command.</param>
        /// <param name="e">Event arguments passed to this LOAD event.</param>
        private void OPEN_ROBOT_TCP_GUI_Form_Load(object sender, EventArgs e)
        {
            // store application directory
            strApplicationDir = Environment.CurrentDirectory;
        } // end OPEN_ROBOT_TCP_GUI_Form_Load event handle

        #region Manual Control Tab Events

        private void bSendMotionCommand_Click(object sender, EventArgs e)
        {
            string strRespond = "";

            // Both motor controls span -500..500, so Convert.ToInt16 cannot overflow. The values
            // are passed unchanged, left before right, in all three modes.
            int leftSpeed = Convert.ToInt16(nmbLeftMotor.Value);
            int rightSpeed = Convert.ToInt16(nmbRightMotor.Value);

            // The three radios share grpMotion and one starts checked, so exactly one branch runs.
            // strRespond starts empty, and that empty string is what would be printed if no branch
            // ran.
            if (rdoPosition.Checked == true)
                strRespond = OPEN_ROBOT_Lib.Move_To_Position(leftSpeed, rightSpeed, commandTimeOut, numRetries);
            else if (rdoClosedLoopVelocity.Checked == true)
                strRespond = OPEN_ROBOT_Lib.Set_Closed_Loop_Velocity(leftSpeed, rightSpeed, commandTimeOut, numRetries);
            else if (rdoOpenLoopVelocity.Checked == true)
                strRespond = OPEN_ROBOT_Lib.Set_Open_Loop_Velocity(leftSpeed, rightSpeed, commandTimeOut, numRetries);

            if (strRespond != "OK")
                Add_Message(strRespond);
            else
                Add_Message("Move Command Recieved");
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            string strReply;

            // Every command handler below treats the exact string "OK" as success and shows any
            // other reply as the message.
            strReply = OPEN_ROBOT_Lib.Halt_Agent(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Robot Stopped");
        }

        private void bIsMoveComplete_Click(object sender, EventArgs e)
        {
            string strReply;

            strReply = OPEN_ROBOT_Lib.Refresh_Move_Complete(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // bMoveComplete is read only after the refresh returned "OK", so a failed query
                // never prints a flag left from an earlier call.
                if (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.bMoveComplete == true)
                    Add_Message("Move Complete");
                else
                    Add_Message("Move Not Complete");
            }
        }

        private void bResetRFID_Click(object sender, EventArgs e)
        {
            string strReply;

            // No parameters are sent and nothing in OPEN_ROBOT_Params is read. Only the reply
            // decides the message.
            strReply = OPEN_ROBOT_Lib.Reset_RFID_Module(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("RFID Reset");
        }

        private void bWriteRFID_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Exactly one of the three mode radios is checked, and only the box for that mode is
            // sent. The ASCII box allows 4 characters and the hex box 8.
            if (rdoRawMode.Checked == true)
                strReply = OPEN_ROBOT_Lib.Write_RFID_Data_ASCII(txtRFIDascii.Text, commandTimeOut, numRetries);
            else if (rdoHexMode.Checked == true)
                strReply = OPEN_ROBOT_Lib.Write_RFID_Data_Hex(txtRFIDhex.Text, commandTimeOut, numRetries);
            else if (rdoIntegerMode.Checked == true)
            {
                // nmbRFIDnumber's Maximum has its low word all ones, which is 4294967295. That
                // fits Int64 with room to spare.
                strReply = OPEN_ROBOT_Lib.Write_RFID_Data_Integer(Convert.ToInt64(nmbRFIDnumber.Value), commandTimeOut, numRetries);
            }

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("RFID Data Written");
        }

        private void bReadRFID_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // One refresh fills the ASCII, hex and integer forms together. The mode radio only
            // chooses which one is printed, so switching mode and pressing Read again queries the
            // robot again.
            strReply = OPEN_ROBOT_Lib.Refresh_RFID_Reading(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                if (rdoRawMode.Checked == true)
                    Add_Message("RFID ASCII = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.strASCIIRFID);
                else if (rdoHexMode.Checked == true)
                    Add_Message("RFID HEX = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.strHexRFID);
                else if (rdoIntegerMode.Checked == true)
                    Add_Message("RFID INTEGER = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.intRFID.ToString());
            }
        }

        private void bSetReflexLevel_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // The level control spans 0..255, so Convert.ToInt16 cannot overflow.
            if (rdoADreflex.Checked)
                strReply = OPEN_ROBOT_Lib.Set_AD_Reflex_Level(Convert.ToInt16(nmbReflexLevel.Value), commandTimeOut, numRetries);
            else
                strReply = OPEN_ROBOT_Lib.Set_Light_Reflex_Level(Convert.ToInt16(nmbReflexLevel.Value), commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Reflex Set");
        }

        private void bGetReflexLevel_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // A single refresh returns both levels. The radio button only picks which one is shown
            // and loaded into the control.
            strReply = OPEN_ROBOT_Lib.Refresh_AD_Light_Reflex_Levels(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                if (rdoADreflex.Checked == true)
                {
                    Add_Message("AD Reflex Level = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.adReflexLevel.ToString());
                    // As with the PID gains, a level outside the control's 0..255 makes this
                    // assignment throw.
                    nmbReflexLevel.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.adReflexLevel;
                }
                else
                {
                    Add_Message("Light Reflex Level = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.lightReflexLevel.ToString());
                    nmbReflexLevel.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.lightReflexLevel;
                }
            }
        }

        private void bResetReflex_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Pairs with Reflex Triggered?. This handler sends the reset and reports either
            // success or the library's reply.
            strReply = OPEN_ROBOT_Lib.Reset_Sensor_Reflex_Trigger(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Reflex Reset");
        }

        private void bReflexTriggered_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Refresh_Reflex_Triggered(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // bReflexTriggered is read only after this refresh succeeded, so the printed state
                // always comes from the current query.
                if (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.bReflexTriggered == true)
                    Add_Message("Reflex Triggered");
                else
                    Add_Message("Reflex Not Triggered");
            }
        }

        private void bSetSensorReflex_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // The text is passed as typed. MaxLength limits it to 8 characters, and it starts as
            // eight '0' characters.
            strReply = OPEN_ROBOT_Lib.Set_Sensor_Reflexes(txtSensorReflexes.Text, commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Sensor Reflexes Set");
        }

        private void bGetEncoders_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Refresh_Encoder_Readings(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // Both values come from the single refresh above and are printed right first, then
                // left, as raw numbers.
                Add_Message("Right Encoder = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.rightEncoder.ToString());
                Add_Message("Left Encoder = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.leftEncoder.ToString());
            }
        }

        private void bGetWheelVelocities_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Refresh_Velocity_Readings(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // Printed as raw values from the refresh, with no unit conversion, unlike the tick
                // conversion buttons.
                Add_Message("Right Wheel Velocity = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.rightWheelVelocity.ToString());
                Add_Message("Left Wheel Velocity = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.leftWheelVelocity.ToString());
            }
        }

        private void bGetADReadings_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Refresh_AD_Readings(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // The seven sensor values are printed one per line before the battery line and the
                // comma-separated summary.
                Add_Message("FRL = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FRL.ToString());
                Add_Message("FLL = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FLL.ToString());
                Add_Message("RRIR = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.RRIR.ToString());
                Add_Message("RLIR = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.RLIR.ToString());
                Add_Message("FRIR = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FRIR.ToString());
                Add_Message("FLIR = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FLIR.ToString());
                Add_Message("FCIR = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FCIR.ToString());
                // Battery volts = level*37/688.5. Level 130, the low-battery threshold below,
                // shows as 6.99 V.
                Add_Message("Battery = " + string.Format("{0:#.00}", (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.BatteryLevel * 37) / 688.5) + " Volts");
                // The summary order is battery, FCIR, FLIR, FRIR, RLIR, RRIR, FRL, FLL. That is
                // the reverse of the labeled lines above, with the raw battery level first, so
                // anything parsing the log has to use this order.
                Add_Message(OPEN_ROBOT_Lib.OPEN_ROBOT_Params.BatteryLevel.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FCIR.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FLIR.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FRIR.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.RLIR.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.RRIR.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FRL.ToString() + "," +
                    OPEN_ROBOT_Lib.OPEN_ROBOT_Params.FLL.ToString());
                // The warning compares the raw level, not the converted volts.
                if (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.BatteryLevel < 130)
                    Add_Message("Batteries are low and require charging or replacement!");
            }
        }

        private void bSetPIDgains_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // load PID gains
            int Kp = Convert.ToByte(nmbKp.Value);
            // Convert.ToByte cannot overflow here, because the Kp, Ki and Kd controls span 0..255.
            int Ki = Convert.ToByte(nmbKi.Value);
            int Kd = Convert.ToByte(nmbKd.Value);

            // Only one controller is written per click. The radio chooses which call receives the
            // three gains.
            if (rdoPositionPID.Checked)
                strReply = OPEN_ROBOT_Lib.Set_Position_PID_Gains(Kp, Ki, Kd, commandTimeOut, numRetries);
            else
                strReply = OPEN_ROBOT_Lib.Set_Velocity_PID_Gains(Kp, Ki, Kd, commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("PID Gains Set");
        }

        private void bGetPIDgains_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // request gains for either position or velocity controller
            if (rdoPositionPID.Checked)
                strReply = OPEN_ROBOT_Lib.Refresh_Position_PID_Gains(commandTimeOut, numRetries);
            else
                strReply = OPEN_ROBOT_Lib.Refresh_Velocity_PID_Gains(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                if (rdoPositionPID.Checked)
                {
                    // Setting Value throws ArgumentOutOfRangeException if the robot reports a gain
                    // outside the control's 0..255.
                    nmbKp.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.pKp;
                    nmbKi.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.pKi;
                    nmbKd.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.pKd;
                }
                else
                {
                    nmbKp.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.vKp;
                    nmbKi.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.vKi;
                    nmbKd.Value = OPEN_ROBOT_Lib.OPEN_ROBOT_Params.vKd;
                }

                // Printed from the controls after they are loaded, in the order Kd, Ki, Kp.
                Add_Message("Kd = " + nmbKd.Value.ToString());
                Add_Message("Ki = " + nmbKi.Value.ToString());
                Add_Message("Kp = " + nmbKp.Value.ToString());
            }
        }

        private void bSetPinHigh_Click(object sender, EventArgs e)
        {
            string strReply = "";
            // The pin comes from the read-only 0..7 control. The same number indexes bDigitalPins
            // in Get Pin.
            int pinNumber = Convert.ToByte(nmbPinNumber.Value);

            strReply = OPEN_ROBOT_Lib.Set_Digital_Pin_High(pinNumber, commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Pin Set High");
        }

        private void bSetPinLow_Click(object sender, EventArgs e)
        {
            string strReply = "";
            int pinNumber = Convert.ToByte(nmbPinNumber.Value);

            // Uses the same pin source as Set Pin High; only the command differs.
            strReply = OPEN_ROBOT_Lib.Set_Digital_Pin_Low(pinNumber, commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Pin Set Low");
        }

        private void bGetPinReading_Click(object sender, EventArgs e)
        {
            string strReply = "";
            int pinNumber = Convert.ToByte(nmbPinNumber.Value);

            // The refresh takes the pin number, and the result is read back from the array slot
            // for that same pin.
            strReply = OPEN_ROBOT_Lib.Refresh_Digital_Pin_Reading(pinNumber, commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                // pinNumber is 0..7 from the control, so bDigitalPins must hold at least 8 entries
                // for this index.
                if (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.bDigitalPins[pinNumber] == true)
                    Add_Message("Pin State = High");
                else
                    Add_Message("Pin State = Low");
            }
        }

        private void bSaveToEEPROM_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // A single command with no parameters. The reply decides only which message is shown.
            strReply = OPEN_ROBOT_Lib.Save_Parameters_To_EEPROM(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Data Saved");
        }

        private void bClearCommandWindow_Click(object sender, EventArgs e)
        {
            // Both boxes are cleared because Add_Message copies txtData into the vision box. If
            // only one were cleared, the next message would refill it from the other.
            txtData.Text = "";
            txtVisionData.Text = "";
        }

        private void btnClearVisionWindow_Click(object sender, System.EventArgs e)
        {
            // Clears the same pair as the Manual Control button, for the same reason.
            txtVisionData.Text = "";
            // txtData.Text used by both tabs
            txtData.Text = "";
        }

        /// <summary>
        /// Old text is kept in full, and only the two clear buttons shrink it. Each call reassigns
        /// both boxes, so each message costs more as the log grows.
        /// </summary>
        private void Add_Message(string strMsg)
        {
            // The hex upload thread calls this too: only the form's thread may change the boxes
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has added the message. The
                // upload thread's per-line messages therefore appear in upload order.
                this.Invoke(new Action<string>(Add_Message), strMsg);
                return;
            }
            // New messages go on top. Both boxes are rebuilt from txtData's old text, so
            // txtVisionData always mirrors txtData. Anything written only to txtVisionData is lost
            // at the next message.
            string temp = this.txtData.Text; // grabs existing data from the textbox
            this.txtData.Text = strMsg + "\r\n" + temp; //adds your new string with a carriage returned, and append the existing text
            // txtData.Text used by both tabs
            this.txtVisionData.Text = strMsg + "\r\n" + temp; //adds your new string with a carriage returned, and append the existing text
        }

        private void mnuHelp_Manual_Click(object sender, EventArgs e)
        {
            // full path to the document itself  
            string docPath = strApplicationDir + "\\ABEbot_Control_Center_Manual.pdf";

            try
            {
                // Process.Start passes the path to the shell. A missing file or a missing viewer
                // shows up as a message box instead of an unhandled exception.
                Process.Start(docPath);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
        }

        private void mnuHelp_OnlineSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // The shell opens the support address, and any failure is shown in a message box
                // instead of being thrown.
                System.Diagnostics.Process.Start("www.robot-support.example/open_robot.htm");
            }  
            catch (Exception msg)
            {
              MessageBox.Show(msg.Message);  
            }
        }

        private void mnuEmailSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a mail link through the shell. Failures are handled the same way as in the
                // handler above.
                System.Diagnostics.Process.Start("mailto:support@robot-support.example");
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            } 
        }

        private void bConvertToInches_Click(object sender, EventArgs e)
        {
            // 0.064 inches per tick, so 500 ticks (the control's maximum) gives 32.00. The "#.00"
            // format shows 0 ticks as ".00".
            string strConversion = string.Format("{0:#.00}", (Convert.ToInt16(nmbTicks.Value) * 0.064));

            Add_Message("Ticks to Inches = " + strConversion);
        }

        private void bConvertToDegrees_Click(object sender, EventArgs e)
        {
            // Each tick is 2.621*360/(4.375*128) ≈ 1.685 degrees, so 100 ticks gives 168.49.
            // Changing dblWheelCenterDistance changes only this result.
            string strConversion = string.Format("{0:#.00}", (Convert.ToInt16(nmbTicks.Value) * 2.621 * 2 * 180) / (dblWheelCenterDistance * 128));

            Add_Message("Ticks to Degrees = " + strConversion);
        }

        private void bWander_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Sent like the other commands without arguments: one try, commandTimeOut, and only
            // the reply is checked.
            strReply = OPEN_ROBOT_Lib.Wander_Mode(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Wander Mode");

        }
        private void bFindTag_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Find Tag, Tag Found? and Stop Tag Search are separate commands. This one only starts
            // the search and does not wait for a result; Tag Found? polls bTagFound afterwards.
            strReply = OPEN_ROBOT_Lib.Find_RFID_Tag(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Searching for RFID Tags");
        }

        private void bTagFound_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Refresh_RFID_Tag_Found(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                if (OPEN_ROBOT_Lib.OPEN_ROBOT_Params.bTagFound == true)
                    Add_Message("Tag Found");
                else
                    Add_Message("No Tag Found");
            }
        }

        private void bStopTagSearch_Click(object sender, EventArgs e)
        {
            string strReply = "";

            strReply = OPEN_ROBOT_Lib.Stop_RFID_Tag_Search(commandTimeOut, numRetries);

            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
            {
                Add_Message("Tag Search Terminated");
            }
        }

        #endregion

        #region Vision Tab Events

        /**************
		 * Socket events
		 ***************/

        private void menuSocketOpen_Click(object sender, EventArgs e)
        {
            string strReply = "";
            try
            {
                // Convert.ToInt32 throws on an empty or non-numeric port. The catch turns that,
                // and any exception from the open call, into the message shown below.
                strReply = OPEN_ROBOT_Lib.Open_Socket_Connection(txtIP.Text, Convert.ToInt32(txtPort.Text));
            }
            catch (Exception err)
            {
                strReply = err.Message;
            }
            // Failures go to a message box, not the log. The menu state is left as it was, so Open
            // can be tried again.
            if (strReply != "OK")
                MessageBox.Show(strReply);
            else
            {
                // lblIP is the caption above the address box and is reused as the connection
                // status. Its original caption is not restored after a close.
                lblIP.Text = "Socket Open"; Add_Message("Socket Open");
                // Open and Close are kept mutually exclusive. Close starts disabled in the
                // designer.
                menuSocketClose.Enabled = true;
                menuSocketOpen.Enabled = false;
            }
        }

        private void menuSocketClose_Click(object sender, EventArgs e)
        {
            OPEN_ROBOT_Lib.Close_Socket_Connection();
            // The close is not checked for a reply, so the menu state flips back regardless of the
            // result.
            lblIP.Text = "Socket Closed";
            menuSocketClose.Enabled = false;
            menuSocketOpen.Enabled = true;
            Add_Message("Socket Closed");
        }

        private void getJPEG_Click(object sender, EventArgs e)
        {
            int startTimer;
            string pathName;

            // save the image first
            // create image directories if they dont exist
            if (!Directory.Exists(txtImageDirectory.Text))
            {
                // This runs before the try, so an invalid directory path throws out of the handler
                // instead of being logged.
                Directory.CreateDirectory(txtImageDirectory.Text);
            }

            // The try covers both the fetch and the file write. An exception from either,
            // including indexing an empty result below, becomes a log message and ends the
            // handler.
            try
            {
                // time acquisition of JPEG images
                startTimer = Environment.TickCount;
                // The image timeout spans 1000..10000 ms, which fits Int16. Image Time is measured
                // in ms around this call only.
                byte[] imageBytes = OPEN_ROBOT_Lib.GetJpegImage(Convert.ToInt16(nmbImageTimeOut.Value));
                double imageTime = Environment.TickCount - startTimer;
                lblImageTime.Text = "Image Time = " + imageTime.ToString() + "ms";

                // write image bytes, if image valid
                if (imageBytes.Length > 1)
                {
                    // test directory first
                    pathName = txtImageDirectory.Text + "\\srv1_open_robot" + imageNumber.ToString() + ".jpg";
                    // The number is taken before the file is written, so a failed write still uses
                    // it up.
                    imageNumber++;
                    // FileMode.Create truncates an existing file. Bytes go through the
                    // BinaryWriter one at a time, and closing the writer flushes them before the
                    // using block closes the stream.
                    using (FileStream fileStream = new FileStream(pathName, System.IO.FileMode.Create))
                    {
                        BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                        for (int i = 0; i < imageBytes.Length; i++)
                        {
                            binaryWriter.Write(imageBytes[i]);
                        }
                        binaryWriter.Close();
                    }
                    // store image in picture box right away
                    srv1PictureBox.ImageLocation = pathName;
                }
                else
                {
                    // Same status rule as the timer path: a result of one byte or fewer is not an
                    // image, and a first byte of 1 means the socket was closed.
                    if (imageBytes[0] == 1)
                        Add_Message("SOCKET_CLOSED");
                    else
                        Add_Message("Error Retrieving JPEG.");
                    return;
                }
            }
            catch (Exception e1)
            {
                Add_Message(e1.Message);
                return;
            }

            // Reached only when an image was saved, because both failure paths return first.
            Add_Message("JPEG Image Retieved.");
        }

        private void setJpegSize_Click(object sender, EventArgs e)
        {
            string resolution = "";
            string strReply;

            // Exactly one radio is checked, so resolution is one of the four strings.
            // getRawYUV_Click sizes its buffer from these same radios, so the camera and that
            // handler agree only if Set JPEG Size was pressed after the last radio change.
            if (rdo160x128.Checked)
                resolution = "160x128";
            else if (rdo320x256.Checked)
                resolution = "320x256";
            else if (rdo640x512.Checked)
                resolution = "640x512";
            else if (rdo1280x1024.Checked)
                resolution = "1280x1024";

            // Sent with commandTimeOut and no retry count. Success shows nothing; only a failing
            // reply is printed.
            strReply = OPEN_ROBOT_Lib.Set_Camera_Resolution(resolution, commandTimeOut);
            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
        }

        private void imageTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the 10 ms interval count from the end of this fetch, which can
            // block for up to the image timeout. The timer is restarted only at the end, so a
            // failed fetch ends continuous acquisition even though the check box stays ticked.
            imageTimer.Stop();
            string pathName;
            // time acquisition of JPEG images
            int startTimer = Environment.TickCount;
            // This runs on the UI thread, so the form does not respond until the image arrives or
            // the timeout passes.
            byte[] imageBytes = OPEN_ROBOT_Lib.GetJpegImage(Convert.ToInt16(nmbImageTimeOut.Value));
            double imageTime = Environment.TickCount - startTimer;
            lblImageTime.Text = "Image Time = " + imageTime.ToString() + "ms";

            // write image bytes, if image valid
            if (imageBytes.Length > 1)
            {
                // test directory first
                pathName = txtImageDirectory.Text + "\\srv1_open_robot" + imageNumber.ToString() + ".jpg";
                // imageNumber is shared with Get JPEG and starts at 0 on every run. File names
                // therefore restart, and FileMode.Create overwrites images from earlier runs.
                imageNumber++;
                using (FileStream fileStream = new FileStream(pathName, System.IO.FileMode.Create))
                {
                    BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                    for (int i = 0; i < imageBytes.Length; i++)
                    {
                        binaryWriter.Write(imageBytes[i]);
                    }
                    binaryWriter.Close();
                }
                // store image in picture box right away
                srv1PictureBox.ImageLocation = pathName;
            }
            else
            {
                // A result of one byte or fewer is treated as a status rather than an image. A
                // first byte of 1 means the socket was closed.
                if (imageBytes[0] == 1)
                    Add_Message("SOCKET_CLOSED");
                else
                    Add_Message("Error Retrieving JPEG.");
                return;
            }

            // Reached only after an image was saved; both failure paths return before this line.
            imageTimer.Start();
        }

        private void ckbAcquireImages_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking starts the first fetch about 10 ms later. Unticking stops the timer, but a
            // fetch already under way finishes first, because ticks and this handler both run on
            // the UI thread.
            if (ckbAcquireImages.Checked == true)
            {
                // create image directories if they dont exist
                if (!Directory.Exists(txtImageDirectory.Text))
                {
                    // The directory is created once, here. Timer ticks build file paths from the
                    // same box text without checking it again.
                    Directory.CreateDirectory(txtImageDirectory.Text);
                }
                imageTimer.Start();
            }
            else
                imageTimer.Stop();
        }

        private void setJpegQuality_Click(object sender, EventArgs e)
        {
            string strReply;

            // Quality comes from the 1..8 control and is sent with the command timeout.
            strReply = OPEN_ROBOT_Lib.Set_JPEG_Quality(Convert.ToInt16(numJpegQuality.Value), commandTimeOut);

            if (strReply != "OK")
                Add_Message(strReply);
        }

        /// <summary>
        /// Fetches one raw frame whose expected length comes from the resolution radios, then
        /// writes six files: the raw bytes, every byte on one comma-separated line, the Y bytes as
        /// rows, and red, green and blue rows after conversion. Image Time is shown in seconds here
        /// (the tick difference divided by 1000), while the JPEG paths show milliseconds. A result
        /// of one byte or fewer writes nothing.
        /// </summary>
        private void getRawYUV_Click(object sender, EventArgs e)
        {
            // local vars
            int expectedLength;
            int resX, resY, startTimer;

            // save the image first
            // create image directories if they dont exist
            if (!Directory.Exists(txtImageDirectory.Text))
            {
                Directory.CreateDirectory(txtImageDirectory.Text);
            }

            // figure out what resolution we'll use
            expectedLength = 0;
            resX = 0;
            resY = 0;
            if (rdo160x128.Checked)
            {
                // Two bytes per pixel, so 160x128 expects 40960 bytes. The length comes from the
                // radio selection alone; nothing here asks the camera which size it is set to.
                expectedLength = 160 * 128 * 2;
                resX = 160;
                resY = 128;
            }
            else if (rdo320x256.Checked)
            {
                expectedLength = 320 * 256 * 2;
                resX = 320;
                resY = 256;
            }
            else if (rdo640x512.Checked)
            {
                expectedLength = 640 * 512 * 2;
                resX = 640;
                resY = 512;
            }
            else if (rdo1280x1024.Checked)
            {
                expectedLength = (1280 * 1024 * 2);
                resX = 1280;
                resY = 1024;
            }

            // time acquisition of raw images
            startTimer = Environment.TickCount;
            // get the data...
            byte[] imageBytes = OPEN_ROBOT_Lib.GetRawImage(Convert.ToInt16(nmbImageTimeOut.Value), expectedLength);
            // compute run time just for method
            double imageTime = (Environment.TickCount - startTimer) / 1000.0;
            // display it
            lblImageTime.Text = "Image Time = " + imageTime.ToString();

            // write image bytes, if image valid
            if (imageBytes.Length > 1)
            {
                String pathName;

                // This file and the ones below use fixed names, so each Get YUV overwrites the
                // previous set. FileMode.Create truncates an existing file.
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_YUV.txt";
                // Despite the .txt name, this file holds the received bytes unchanged, one Write
                // per byte. Closing the writer also closes fileStream.
                FileStream fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                for (int i = 0; i < imageBytes.Length; i++)
                {
                    binaryWriter.Write(imageBytes[i]);
                }
                binaryWriter.Close();

                // save YUV data in comma-delimited format: YUV..., Y, U, V, Y, U, V, Y, U, V,...
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_YUV_CVS.txt";
                // fileStream is reassigned for each output file, and each earlier stream was
                // closed through its writer first.
                fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                // Every raw byte, Y and chroma alike, is written on one line. The index test
                // leaves no trailing comma.
                for (int i = 0; i < imageBytes.Length; i++)
                {
                    streamWriter.Write(imageBytes[i].ToString());
                    if (i < imageBytes.Length - 1) // last comma not written
                        streamWriter.Write(',');
                }
                streamWriter.Close();

                // save Y data in comma-delimited format with carriage returns every resX*2 samples
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_intensity.txt";
                fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                streamWriter = new StreamWriter(fileStream);
                // j counts values on the current row and is reset before each file. At 160x128 the
                // 40960 bytes give 20480 Y values, which makes 128 lines of 160.
                int j = 0;
                // Odd indices hold the Y bytes of the U,Y,V,Y groups, so this file gets one value
                // per pixel. A line break follows every resX values, and the value before a break
                // gets no comma.
                for (int i = 1; i < imageBytes.Length; i += 2) // start with 1, then skip every 2 (Ys only)
                {
                    streamWriter.Write(imageBytes[i].ToString());
                    if (++j >= resX) // resX arranged in horizontal rows
                    {
                        j = 0;
                        streamWriter.Write(Environment.NewLine);
                    }
                    else if (i < imageBytes.Length - 1) // last comma not written
                        streamWriter.Write(',');
                }
                streamWriter.Close();

                // convert YUVs into RGB data and store in comma-delimited format
                // YUV444 has 2 extra entries for the U and V with each Y
                YUV444[] yuv444 = new YUV444[resY * resX];
                int index = 0;
                // Raw bytes come in 4-byte groups: U, Y0, V, Y1 at i-3..i. Each group makes two
                // pixels that share the same U and V. So 163840 bytes at 320x256 fill exactly
                // 81920 entries, which is resX*resY.
                for (int i = 3; i < imageBytes.Length; i += 4)
                {
                    yuv444[index].Y = imageBytes[i - 2];
                    yuv444[index].U = imageBytes[i - 3];
                    yuv444[index].V = imageBytes[i - 1];
                    index++;
                    yuv444[index].Y = imageBytes[i];
                    yuv444[index].U = imageBytes[i - 3];
                    yuv444[index].V = imageBytes[i - 1];
                    index++;
                }
                // conver to RGB
                RGB[] rgb = new RGB[yuv444.Length];
                for (int i = 0; i < rgb.Length; i++)
                {
                    double y = yuv444[i].Y;
                    double u = yuv444[i].U;
                    double v = yuv444[i].V;
                    // Worked case: Y=100 with U=V=128 gives R=G=B=100, because neutral chroma adds
                    // nothing. Y=200 with V=255 gives R=200+1.370705*127≈374.1, which is clamped
                    // to 255 below.
                    double r = y + 1.370705 * (v - 128);
                    // Worked case: Y=150, U=128, V=200 gives G = 150 - 0.698001*72 ≈ 99.74, which
                    // is stored as 99 after the cast.
                    double g = y - 0.698001 * (v - 128) - 0.337633 * (u - 128);
                    // Worked case: Y=100 with U=0 gives B = 100 - 1.732446*128 ≈ -121.75, which is
                    // clamped to 0.
                    double b = y + 1.732446 * (u - 128);
                    // Clamping has to happen before the int casts below. The casts truncate, so
                    // 254.9 is stored as 254.
                    if (r < 0) r = 0; if (r > 255) r = 255;
                    if (g < 0) g = 0; if (g > 255) g = 255;
                    if (b < 0) b = 0; if (b > 255) b = 255;
                    rgb[i].R = (int)r;
                    rgb[i].G = (int)g;
                    rgb[i].B = (int)b;
                }

                // write RGB file - R,G,B layers
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_red.txt";
                fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                streamWriter = new StreamWriter(fileStream);
                // The red, green and blue files use the same row layout as the intensity file:
                // resX values per line, one line per image row.
                j = 0;
                for (int i = 0; i < rgb.Length; i++)
                {
                    streamWriter.Write(rgb[i].R.ToString());
                    if (++j >= resX) // resX arranged in horizontal rows
                    {
                        j = 0;
                        streamWriter.Write(Environment.NewLine);
                    }
                    else if (i < rgb.Length - 1) // last comma not written
                        streamWriter.Write(',');
                }
                streamWriter.Close();
                // The green and blue files repeat the red loop with their own channel and with the
                // row counter reset.
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_green.txt";
                fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                streamWriter = new StreamWriter(fileStream);
                j = 0;
                for (int i = 0; i < rgb.Length; i++)
                {
                    streamWriter.Write(rgb[i].G.ToString());
                    if (++j >= resX) // resX arranged in horizontal rows
                    {
                        j = 0;
                        streamWriter.Write(Environment.NewLine);
                    }
                    else if (i < rgb.Length - 1) // last comma not written
                        streamWriter.Write(',');
                }
                streamWriter.Close();
                pathName = txtImageDirectory.Text + "\\srv1_open_robot_blue.txt";
                fileStream = new FileStream(pathName, System.IO.FileMode.Create);
                streamWriter = new StreamWriter(fileStream);
                j = 0;
                for (int i = 0; i < rgb.Length; i++)
                {
                    streamWriter.Write(rgb[i].B.ToString());
                    if (++j >= resX) // resX arranged in horizontal rows
                    {
                        j = 0;
                        streamWriter.Write(Environment.NewLine);
                    }
                    else if (i < rgb.Length - 1) // last comma not written
                        streamWriter.Write(',');
                }
                streamWriter.Close();

                // update number
                imageNumber++;
            }
            else
            {
                // This path prints only a generic error. Unlike the JPEG paths, the single status
                // byte is not inspected.
                Add_Message("ERROR!");
            }
        }
        #endregion

        #region Other Events
        private void bForward_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Motor speed spans -500..500, which fits Int16.
            int speed = Convert.ToInt16(nmbMotorSpeed.Value);

            strReply = OPEN_ROBOT_Lib.Set_Open_Loop_Velocity(speed, speed, commandTimeOut, numRetries);

            if (strReply != "OK")
                Add_Message(strReply);
            else
                Add_Message("Move Command Recieved");

        } // end bForward_Click event handle

        private void bBackward_Click(object sender, EventArgs e)
        {
            string strReply = "";

            int speed = Convert.ToInt16(nmbMotorSpeed.Value);

            // Both wheels get the negated speed. With the -500..500 range, the negation stays in
            // range.
            strReply = OPEN_ROBOT_Lib.Set_Open_Loop_Velocity(-speed, -speed, commandTimeOut, numRetries);

            if (strReply != "OK")
                Add_Message(strReply);
            else
                Add_Message("Move Command Recieved");
        }

        private void bSpinRight_Click(object sender, EventArgs e)
        {
            string strReply = "";

            int speed = Convert.ToInt16(nmbMotorSpeed.Value);

            // Opposite signs spin in place; Spin Left passes the same pair swapped. A negative
            // value in the speed control reverses every button's direction.
            strReply = OPEN_ROBOT_Lib.Set_Open_Loop_Velocity(speed, -speed, commandTimeOut, numRetries);

            if (strReply != "OK")
                Add_Message(strReply);
            else
                Add_Message("Move Command Recieved");
        }

        private void bSpinLeft_Click(object sender, EventArgs e)
        {
            string strReply = "";

            int speed = Convert.ToInt16(nmbMotorSpeed.Value);

            strReply = OPEN_ROBOT_Lib.Set_Open_Loop_Velocity(-speed, speed, commandTimeOut, numRetries);

            if (strReply != "OK")
                Add_Message(strReply);
            else
                Add_Message("Move Command Recieved");
        }

        private void bStopRobot_Click(object sender, EventArgs e)
        {
            string strReply = "";

            // Sends the same halt as the Motion Control Stop button. Only the success text
            // differs.
            strReply = OPEN_ROBOT_Lib.Halt_Agent(commandTimeOut, numRetries);

            if (strReply != "OK")
                Add_Message(strReply);
            else
                Add_Message("Move Command Recieved");
        } // end bStopRobot_Click event handle

        private void ckbSRV1CamConnected_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the check box state to the library flag. No command is sent to the robot
            // here.
            OPEN_ROBOT_Lib.OPEN_ROBOT_Params.Is_SRV1_Camera_Connected = ckbSRV1CamConnected.Checked;
        }
        #endregion

        /// <summary>
        /// picHexFileName and hexUploadError are the only state handed between this handler and the
        /// upload thread. Starting a second upload while one runs replaces hexDataReader, so the
        /// timer then tracks only the newer thread.
        /// </summary>
        private void mnuFileUploadPicHexFile_Click(object sender, EventArgs e)
        {
            // disable the jpeg timer
            imageTimer.Stop();

            // The imageTimer stop above keeps timer-driven JPEG requests off the socket while the
            // upload thread exchanges bytes on it. Nothing in the upload path restarts that timer.
            if (openPicHexFile.ShowDialog() == DialogResult.Cancel) return;

            // extract the filename
            picHexFileName = openPicHexFile.FileName;

            // start a thread to ready the file and respond to acknowledge bits
            hexDataReader = new Thread(new ThreadStart(ReadHexDataThread));
            // The upload runs on its own thread. Progress is checked by hexThreadTimer polling
            // IsAlive, not by joining the thread.
            hexDataReader.Start();

            // enable the hex upload progress timer/checker
            hexThreadTimer.Enabled = true;
            // Setting Enabled and calling Start both arm the timer. Its handler then decides
            // whether to re-arm it.
            hexThreadTimer.Start();
        }// end mnuFileUploadPicHexFile_Click

        // this thread will load an HEX file and respond to async. requests from the socket
        private void ReadHexDataThread()
        {
            // Cleared first because hexThreadTimer_Tick reads only this field once the thread has
            // ended. An empty string is reported as success.
            hexUploadError = "";

            // make sure thye hex file still exists
            if (!File.Exists(picHexFileName))
            {
                // Returning here still ends the thread, so the polling timer reports this text.
                hexUploadError = "File Does Not Exist!";
                return;
            }

            // open the file in read mode
            StreamReader sr = new StreamReader(picHexFileName);
            string strHexRecord, strReply;
            int numLinesUploaded = 0;
            byte[] respondBytes;
            bool bReadError = false;

            // Each line is sent and, for ':' records, acknowledged before the next line is read.
            // The file is streamed, not loaded whole.
            while (!sr.EndOfStream)
            {
                try
                {
                    // --------------------------------
                    // read next line
                    // --------------------------------
                    strHexRecord = sr.ReadLine();
                    // send row
                    strReply = OPEN_ROBOT_Lib.SendSocketData(strHexRecord, true, '\r');
                    // A failed send ends the upload at this line; lines already sent are not sent
                    // again.
                    if (strReply != "OK")
                    {
                        // The reader is closed before returning, so the file is released even
                        // though the upload stopped partway.
                        hexUploadError = strReply;
                        sr.Close();
                        return;
                    }
                    // --------------------------------
                    // wait to hear back...even though there's a send timeout...just in case
                    // --------------------------------
                    if (strHexRecord[0] == ':') // valid record
                    {
                        // following M->S: <XON>, >, <checksum>
                        for (int i = 0; i < 3; i++) // usually the reply takes ~65ms
                        {
                            // checksum byte sent...wait for acknowledge
                            respondBytes = OPEN_ROBOT_Lib.GetSocketDataBytes(commandTimeOut, 1);

                            // socket timeout without any byres
                            if (respondBytes.Length == 0)
                            {
                                // An empty read means no reply byte arrived within commandTimeOut.
                                bReadError = true;
                                sr.Close();
                                break;
                            }
                            // if the acknowlegdge wasn't what we expected
                            // we'll give 3 chances...kinda lame but don't whant to rewrite firmware.
                            if (i == 0 && respondBytes[0] != 19) //XOFF
                            {
                                // The three replies must arrive in this exact order: 19, then 6,
                                // then 17, each read as a single byte. A wrong byte at any step
                                // aborts the whole upload; the line is not retried. Lines that do
                                // not start with ':' are sent without waiting for any reply.
                                bReadError = true;
                                break;
                            }
                            else if (i == 1 && respondBytes[0] != 6) //ACK
                            {
                                bReadError = true;
                                break;
                            }
                            else if (i == 2 && respondBytes[0] != 17) //XON
                            {
                                bReadError = true;
                                break;
                            }
                        }
                        if (!bReadError)
                        {
                            // Counts only ':' records whose three-byte handshake completed.
                            numLinesUploaded++;
                            // Add_Message is marshalled to the UI thread, so each uploaded record
                            // adds one log line as it completes.
                            Add_Message("Line#" + numLinesUploaded.ToString() + " uploaded.");
                        }
                    }
                    // aborts if the error was generate by the timeout
                    if (bReadError == true)
                    {
                        // Every handshake failure ends here and stops the thread. This text
                        // becomes the error the timer shows.
                        hexUploadError = "Read Error! Hex file upload failed!\r\nClose socket, power cycle robot, and try again";
                        sr.Close();
                        return;
                    }
                }
                catch (Exception err)
                {
                    // Also reached when a line is empty, because its first character is indexed.
                    // The upload then stops and the exception text is shown.
                    hexUploadError = err.ToString();
                    sr.Close();
                    return;
                }
            }
            // Reaching the end of the file without a failure is the only path that leaves
            // hexUploadError empty.
            sr.Close();
        }//end:ReadHexDataThread

        private void hexThreadTimer_Tick(object sender, EventArgs e)
        {
            // make sure thread has ended
            hexThreadTimer.Stop();
            hexThreadTimer.Enabled = false;
            // Polls every Interval until the thread ends. Interval is not set in the designer, so
            // the Timer default of 100 ms applies. Once the thread has ended, the result is
            // reported once and the timer stays stopped.
            if (!hexDataReader.IsAlive)
            {
                // did we get an error?
                if (hexUploadError != "")
                {
                    // Read only after IsAlive turned false, when the thread has finished writing
                    // this field.
                    Add_Message(hexUploadError);
                }
                else
                    Add_Message("Hex file upload is complete.");
            }
            else
            {
                // still alive, check back later in timer
                hexThreadTimer.Enabled = true;
                hexThreadTimer.Start();
            }
        }//end hexThreadTimer_Tick

        private void nmbCmdTimeOut_ValueChanged(object sender, EventArgs e)
        {
            // The range is 1000..5000 in steps of 500, which fits Int16. The field starts at 1000
            // to match the control, because this handler is attached after the designer sets the
            // initial Value.
            commandTimeOut = Convert.ToInt16(nmbCmdTimeOut.Value);
        }

        private void mnuFileTestWiFi_Click(object sender, EventArgs e)
        {
            // Reset so that each test reports only its own maximum and sample count.
            maxWiFiTime = 0;
            numWiFiSamples = 0;
            // Setting Enabled and calling Start both arm the timer, so the first sample starts
            // about 1 ms later.
            wifiTimer.Enabled = true;
            wifiTimer.Start();
        }

        private void mnuFileEndWiFiTest_Click(object sender, EventArgs e)
        {
            // Ticks run on the UI thread, so this click is handled between samples and no request
            // is in flight when the timer stops.
            wifiTimer.Stop();
            wifiTimer.Enabled = false;
            // The maximum is the longest single round trip seen. No average is kept, only the
            // count.
            Add_Message("Max time = " + maxWiFiTime.ToString() + "ms");
            Add_Message("Number of samples = " + numWiFiSamples.ToString());
        }

        private void wifiTimer_Tick(object sender, EventArgs e)
        {
            // Stopped during the blocking request so ticks never overlap. With Interval 1, the
            // next request starts about 1 ms after this one returns.
            wifiTimer.Stop();            
            int startTime = Environment.TickCount;
            // Zero retries make each sample a single round trip. The timer is restarted only on
            // success, so the first failure ends the test and prints the totals so far.
            string strReply = OPEN_ROBOT_Lib.Refresh_AD_Readings((int)nmbCmdTimeOut.Value, 0);
            // Environment.TickCount has coarse resolution, often 10 to 16 ms, so short round trips
            // can show as 0 or as a multiple of that step.
            int ellapsedTime = Environment.TickCount - startTime;
            if (strReply != "OK")
            {
                Add_Message(strReply);
                Add_Message("Max time = " + maxWiFiTime.ToString() + "ms");
                Add_Message("Number of samples = " + numWiFiSamples.ToString());
            }
            else
            {
                // Each successful sample prints its own time, so a long test adds one log line per
                // round trip.
                Add_Message(ellapsedTime.ToString() + "ms");
                if (ellapsedTime > maxWiFiTime)
                    maxWiFiTime = ellapsedTime;
                numWiFiSamples++;
                wifiTimer.Start();
            }
        }

        private void bGetPwmOffset_Click(object sender, EventArgs e)
        {
            // Reads the timeout control directly instead of commandTimeOut. Both hold the same
            // number once ValueChanged has fired, and both start at 1000.
            string strReply = OPEN_ROBOT_Lib.Refresh_PWM_Offsets((int)nmbCmdTimeOut.Value, 0);
            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
             else
            {
                // Both offsets come from the one refresh call above.
                Add_Message("PWM Motor Offsets = " + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.leftPwmOffset.ToString() + "," + OPEN_ROBOT_Lib.OPEN_ROBOT_Params.rightPwmOffset.ToString());
            }

        }

        private void bSetLeftOffset_Click(object sender, EventArgs e)
        {
           // true selects the left motor and false the right, with the offset taken from the
           // 0..255 control. The timeout is read straight from the control, with zero retries.
           string strReply = OPEN_ROBOT_Lib.Set_PWM_Offset((int)numPwmOffset.Value, true, (int)nmbCmdTimeOut.Value, 0);
            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Left PWM Motor Offset is set");
        }

        private void bSetRightOffset_Click(object sender, EventArgs e)
        {
            // Same call as Set Left, with false selecting the right motor. Both buttons take their
            // offset from the same control.
            string strReply = OPEN_ROBOT_Lib.Set_PWM_Offset((int)numPwmOffset.Value, false, (int)nmbCmdTimeOut.Value, 0);
            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message("Right PWM Motor Offset is set");
        }

        private void mnuFileGetFirmwareVersion_Click(object sender, EventArgs e)
        {
            // strFirmwareInfo is printed exactly as received, and only after the refresh returned
            // "OK".
            string strReply = OPEN_ROBOT_Lib.Refresh_Firmware_Info((int)nmbCmdTimeOut.Value, 0);
            if (strReply != "OK")
            {
                Add_Message(strReply);
            }
            else
                Add_Message(OPEN_ROBOT_Lib.OPEN_ROBOT_Params.strFirmwareInfo);
        }

        #endregion
    }
}
