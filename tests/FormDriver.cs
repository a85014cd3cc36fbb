using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OPEN_ROBOT_Stand_In;
using OPEN_ROBOT_TCP_GUI;

//Drives the real main window against a robot stand-in on a free loopback port, as a user would
sealed class FormDriver : IDisposable
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    public readonly RobotStandIn Robot;
    public readonly OPEN_ROBOT_TCP_GUI_Form Form = new OPEN_ROBOT_TCP_GUI_Form();
    public readonly string ImageDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    readonly int port;

    public FormDriver(bool cameraBoard = false)
    {
        Robot = new RobotStandIn(cameraBoard);
        port = Robot.Start(0);
        Get<TextBox>("txtImageDirectory").Text = ImageDirectory;
    }

    public T Get<T>(string name)
    {
        return (T)typeof(OPEN_ROBOT_TCP_GUI_Form).GetField(name, Private).GetValue(Form);
    }

    public void SetField(string name, object value)
    {
        typeof(OPEN_ROBOT_TCP_GUI_Form).GetField(name, Private).SetValue(Form, value);
    }

    //Types the stand-in's address, or another robot's port on this machine, and chooses Socket > Open
    public FormDriver Open(int robotPort = 0)
    {
        Get<TextBox>("txtIP").Text = "127.0.0.1";
        Get<TextBox>("txtPort").Text = (robotPort == 0 ? port : robotPort).ToString();
        Menu("menuSocketOpen");
        return this;
    }

    public string Menu(string name)
    {
        Get<ToolStripMenuItem>(name).PerformClick();
        return Message;
    }

    //Clicks a button through its Click event and returns the newest message
    public string Click(string name)
    {
        typeof(Control).GetMethod("OnClick", Private).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
        return Message;
    }

    public void Check(string name)
    {
        Get<RadioButton>(name).Checked = true;
    }

    public void Set(string name, decimal value)
    {
        Get<NumericUpDown>(name).Value = value;
    }

    //The command window's lines, newest first
    public string[] Messages
    {
        get { return Get<TextBox>("txtData").Text.Split(new[] { "\r\n" }, StringSplitOptions.None); }
    }

    public string Message
    {
        get { return Messages[0]; }
    }

    //Runs the form's timers until the condition holds, for 10 s at most
    public bool PumpUntil(Func<bool> condition)
    {
        for (int end = Environment.TickCount + 10000; Environment.TickCount < end; Thread.Sleep(10))
        {
            Application.DoEvents();
            if (condition())
            {
                return true;
            }
        }
        return false;
    }

    public void Dispose()
    {
        Form.Dispose();
        Robot.Stop();
        if (Directory.Exists(ImageDirectory))
        {
            Directory.Delete(ImageDirectory, true);
        }
    }
}
