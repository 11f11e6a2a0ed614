// Test helper: runs one device plug-in (PlugIn<Name>.dll) as the host does, on a TCP station.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryBase;
using TelneTec;

namespace Comet.Tests
{
    /// <summary>
    /// One station of a plug-in model, driven the way the program drives it:
    /// - the plug-in is loaded as UtilityFunc.GetPlugInControl loads it (Assembly.LoadFrom +
    ///   CometPlugIn.PlugIn) from the folder named by COMET_BIN, else from the repository's bin/;
    /// - the station's Device.XML is composed as FrmAddStation composes it for a TCP station on
    ///   127.0.0.1:Port and saved in a temporary station folder;
    /// - Init, the Func query and every command go out as TreeNodeControl sends them (a copy of the
    ///   station's XML with a Command or Query section), and every reply and callback goes through
    ///   a real TreeNodeControl of the station (so Device.XML is kept as the program keeps it) and
    ///   is written down in Messages;
    /// - dialogs the plug-in opens are answered: message boxes with MessageBoxAnswer (texts kept in
    ///   MessageBoxTexts), FrmPassword with Password (Cancel when null), QueryRetrieveData with the
    ///   choice given to Retrieve; any other form goes to OnOtherForm (closed with Cancel if unset).
    /// </summary>
    public sealed class PlugInHarness : InterfaceCallBack, IDisposable
    {
        public const int DefaultTimeout = 60000;

        public readonly Form Window = new Form();
        public readonly Panel PlugInContainer = new Panel();
        public readonly InterfacePlugIn PlugIn;
        public readonly TreeNodeControl Station;
        public readonly string StationFolder;
        public string Model { get; private set; }
        public CategoryTag Category { get; private set; }

        public readonly List<string> Messages = new List<string>();
        public readonly List<string> MessageBoxTexts = new List<string>();
        public DialogResult MessageBoxAnswer = DialogResult.OK;
        public string Password;
        public Action<Form> OnOtherForm;

        private int Cursor;
        private string[] RetrieveBoxes = new string[0];
        private string RetrieveRange;

        /// <summary>
        /// Typed into the Retrieve dialog's count (Last) and start (Since) when set.
        /// </summary>
        public int? RetrieveLast;
        public DateTime? RetrieveSince;
        private readonly HashSet<Form> Seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer Ticker = new System.Windows.Forms.Timer();
        private readonly SynchronizationContext PreviousContext = SynchronizationContext.Current;

        /// <summary>
        /// The folder the plug-ins are loaded from: COMET_BIN, else the first bin/ above the tests
        /// that holds PlugIn*.dll.
        /// </summary>
        public static string BinFolder
        {
            get
            {
                string Env = Environment.GetEnvironmentVariable("COMET_BIN");
                if (!string.IsNullOrEmpty(Env))
                {
                    return Env;
                }
                for (DirectoryInfo Up = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); Up != null; Up = Up.Parent)
                {
                    string Candidate = Path.Combine(Up.FullName, "bin");
                    if (Directory.Exists(Candidate) && Directory.GetFiles(Candidate, UtilityFunc.FileNamePatternPlugIn).Length > 0)
                    {
                        return Candidate;
                    }
                }
                throw new DirectoryNotFoundException("No bin/ folder with plug-ins; set COMET_BIN.");
            }
        }

        /// <summary>
        /// Loads PlugIn<Name>.dll (Name as "E705") as the host does; null when the DLL has no
        /// CometPlugIn.PlugIn that is an InterfacePlugIn.
        /// </summary>
        public static InterfacePlugIn Load(string Name)
        {
            string Dll = Path.Combine(BinFolder, "PlugIn" + Name + ".dll");
            Type PlugInType = Assembly.LoadFrom(Dll).GetType(UtilityFunc.PlugInTypeName);
            return PlugInType == null ? null : Activator.CreateInstance(PlugInType) as InterfacePlugIn;
        }

        /// <summary>
        /// The text of stubs/InstrumentStandIn/scripts/<Model>.txt, found beside this source file's
        /// repository or in a folder above the tests.
        /// </summary>
        public static string Script(string Model, [CallerFilePath] string SourceFile = "")
        {
            string Relative = Path.Combine("stubs", "InstrumentStandIn", "scripts", Model + ".txt");
            foreach (string Start in new[] { Path.GetDirectoryName(SourceFile), AppDomain.CurrentDomain.BaseDirectory })
            {
                for (DirectoryInfo Up = string.IsNullOrEmpty(Start) ? null : new DirectoryInfo(Start); Up != null; Up = Up.Parent)
                {
                    string Candidate = Path.Combine(Up.FullName, Relative);
                    if (File.Exists(Candidate))
                    {
                        return File.ReadAllText(Candidate);
                    }
                }
            }
            throw new FileNotFoundException(Relative + " not found.");
        }

        /// <summary>
        /// The value of Response/Item (a direct child) in a reply; null when absent.
        /// </summary>
        public static string ResponseValue(string Reply, XmlTag Item)
        {
            XmlControl Ctrl = XmlControl.ReadXmlString(Reply);
            XmlNode Response = Ctrl.Search(null, XmlTag.Response, true);
            XmlNode Node = Response == null ? null : Ctrl.Search(Response, Item, false);
            return Node == null ? null : XmlControlBase.GetItemValue(Node);
        }

        /// <summary>
        /// Creates the station (Device.XML with the given serial number, empty as the wizard allows;
        /// EditDevice may change it further, e.g. its UserInit) and initialises the plug-in on it
        /// as TreeNodeControl.CreatePlugIn does.
        /// </summary>
        public PlugInHarness(string Name, int Port, string SerialNumber = "", Action<XmlControl> EditDevice = null)
        {
            // As on the program's UI thread: the worker's reports come back through the pump.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Ticker.Interval = 50;
            Ticker.Tick += AnswerDialogs;
            Ticker.Start();

            PlugIn = Load(Name);
            if (PlugIn == null)
            {
                throw new InvalidOperationException("PlugIn" + Name + ".dll has no " + UtilityFunc.PlugInTypeName);
            }

            // What UtilityFunc asks every plug-in when the program starts.
            XmlControl Ask = new XmlControl(XmlTag.Root);
            XmlNode AskNode = Ask.UpdateXmlElement(null, XmlTag.Query, null);
            Ask.UpdateXmlElement(AskNode, XmlTag.Model, null);
            Ask.UpdateXmlElement(AskNode, XmlTag.LegacyModel, null);
            Ask.UpdateXmlElement(AskNode, XmlTag.Category, null);
            string Info = PlugIn.Query(Ask.ToString(), null);
            Model = ResponseValue(Info, XmlTag.Model);
            CategoryTag Cat = CategoryTag.None;
            Enum.TryParse(ResponseValue(Info, XmlTag.Category), out Cat);
            Category = Cat;

            // FrmAddStation.ComposeDeviceXml for a local TCP station.
            StationFolder = Path.Combine(Path.GetTempPath(), "comet-station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(StationFolder);
            XmlControl Device = new XmlControl(XmlTag.Root);
            XmlNode DeviceNode = Device.UpdateXmlElement(null, XmlTag.Device, null);
            Device.UpdateXmlElement(DeviceNode, XmlTag.Model, Model);
            Device.UpdateXmlElement(DeviceNode, XmlTag.StationName, "Test");
            Device.UpdateXmlElement(DeviceNode, XmlTag.SerialNumber, SerialNumber);
            Device.UpdateXmlElement(DeviceNode, XmlTag.IsCloudDevice, false);
            ConnectInfoType Connect = new ConnectInfoType(ConnectType.TcpIp);
            Connect.ConnectCategory = ConnectCategoryType.Local;
            Connect.NetWorkInfo.IpAddress = "127.0.0.1";
            Connect.NetWorkInfo.IpPort = Port;
            XmlControl.PushConnectInfo(Connect, Device);
            // TreeNodeControl.CreatePlugIn adds an empty UserInit before the first Init.
            Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.UserInit, XmlTag.UserItem }, string.Empty);
            if (EditDevice != null)
            {
                EditDevice(Device);
            }
            Device.WriteToFile(UtilityFunc.GetDeviceXmlFileName(StationFolder));

            TreeNode Node = new TreeNode("Test");
            Station = new TreeNodeControl(Node, TreeNodeType.Station, Device.ToString(), PlugInContainer, new Panel());
            Station.FullPath = StationFolder;
            Node.Tag = Station;

            Window.Size = new System.Drawing.Size(900, 650);
            PlugInContainer.Dock = DockStyle.Fill;
            Window.Controls.Add(PlugInContainer);
            Window.Show();

            // Init, then the Func query, then the control is shown.
            XmlControl InitXml = XmlControl.ReadXmlString(Station.DeviceXmlString);
            InitXml.UpdateXmlElement(null, new object[] { XmlTag.Command, XmlTag.Init }, null);
            ExecCallBack(PlugIn.Query(InitXml.ToString(), this));
            XmlControl FuncXml = new XmlControl(XmlTag.Root);
            FuncXml.UpdateXmlElement(null, new object[] { XmlTag.Query, XmlTag.Func }, null);
            ExecCallBack(PlugIn.Query(FuncXml.ToString(), this));
            Control PlugInCtrl = PlugIn as Control;
            PlugInCtrl.Dock = DockStyle.Fill;
            PlugInContainer.Controls.Add(PlugInCtrl);
            Application.DoEvents();
        }

        /// <summary>
        /// The station's Func (what the Retrieve dialog offers), as the Func query answered.
        /// </summary>
        public string Func
        {
            get { return Station.Func; }
        }

        /// <summary>
        /// Sends one item in a section (XmlTag.Command or XmlTag.Query) as TreeNodeControl.ExecQuery
        /// does and returns the reply; WaitFor then looks only at the callbacks that follow it.
        /// </summary>
        public string Send(XmlTag Section, XmlTag Item, object Value = null)
        {
            XmlControl Query = XmlControl.ReadXmlString(Station.DeviceXmlString);
            XmlNode SectionNode = Query.UpdateXmlElement(null, Section, null);
            Query.UpdateXmlElement(SectionNode, Item, Value);
            string Reply = PlugIn.Query(Query.ToString(), this);
            ExecCallBack(Reply);
            lock (Messages)
            {
                Cursor = Messages.Count;
            }
            return Reply;
        }

        public string Command(XmlTag Item, object Value = null)
        {
            return Send(XmlTag.Command, Item, Value);
        }

        /// <summary>
        /// Retrieve as the main window sends it: a new dated data folder under the station
        /// (yyyy/MM/dd HH-mm-ss) and Command/Retrieve with its path. The dialog is answered with
        /// the named check boxes (CheckBoxData, CheckBoxSettings, CheckBoxAlarm, CheckBoxDiagnostic,
        /// CheckBoxRBAM, ...) ticked and the named range (RadioButtonAll, RadioButtonNew,
        /// RadioButtonLast, RadioButtonFrom; null keeps the dialog's choice). A box the dialog does
        /// not show cannot be ticked, and OK is pressed only when it is enabled.
        /// </summary>
        public string Retrieve(string Range, params string[] CheckBoxes)
        {
            DateTime Now = DateTime.Now;
            DataFolder = Path.Combine(StationFolder, Now.ToString("yyyy"), Now.ToString("MM"), Now.ToString("dd HH-mm-ss"));
            Directory.CreateDirectory(DataFolder);
            RetrieveRange = Range;
            RetrieveBoxes = CheckBoxes;
            return Command(XmlTag.Retrieve, DataFolder);
        }

        /// <summary>
        /// The data folder of the last Retrieve.
        /// </summary>
        public string DataFolder { get; private set; }

        /// <summary>
        /// Pumps until a callback since the last command carries Response/Item with the value
        /// Expected (null: any value but Processing), and returns that value (Done, Failed, ...);
        /// null on time-out.
        /// </summary>
        public string WaitFor(XmlTag Item, string Expected = null, int TimeoutMs = DefaultTimeout)
        {
            string Value = null;
            Pump(() =>
            {
                lock (Messages)
                {
                    for (int Index = Cursor; Index < Messages.Count; Index++)
                    {
                        Value = ResponseValue(Messages[Index], Item);
                        if (Value != null && (Expected == null ? Value != XmlTag.Processing.ToString() : Value == Expected))
                        {
                            return true;
                        }
                    }
                    Value = null;
                }
                return false;
            }, TimeoutMs);
            return Value;
        }

        /// <summary>
        /// Waits for the end of a job that opened the port itself (its ClosePort). Returns false on
        /// time-out.
        /// </summary>
        public bool WaitForEnd(int TimeoutMs = DefaultTimeout)
        {
            return WaitFor(XmlTag.ClosePort, null, TimeoutMs) != null;
        }

        /// <summary>
        /// The callbacks since the last command, in one string (for asserts on what came back).
        /// </summary>
        public string Replies
        {
            get
            {
                lock (Messages)
                {
                    return string.Join("\n", Messages.Skip(Cursor));
                }
            }
        }

        public void Pump(Func<bool> Condition, int TimeoutMs = DefaultTimeout)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Condition() && Watch.ElapsedMilliseconds < TimeoutMs)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A control of the plug-in by name (TerminalDeviceCtrl, the Settings tab's fields, ...).
        /// </summary>
        public T Find<T>(string Name) where T : Control
        {
            return (PlugIn as Control).Controls.Find(Name, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Every control of type T in the plug-in (a remote panel, ...).
        /// </summary>
        public IEnumerable<T> All<T>() where T : Control
        {
            return AllControls(PlugIn as Control).OfType<T>();
        }

        /// <summary>
        /// Types text into the station's terminal: each key goes to the port as the Terminal tab's
        /// key handler sends it.
        /// </summary>
        public void Type(string Text)
        {
            TerminalControl Terminal = All<TerminalControl>().First();
            foreach (char Key in Text)
            {
                Terminal.WriteToPort(Key);
            }
        }

        /// <summary>
        /// What the terminal window shows.
        /// </summary>
        public string TerminalText
        {
            get
            {
                TerminalDeviceBase Terminal = Find<TerminalDeviceBase>("TerminalDeviceCtrl");
                return string.Join("", AllControls(Terminal).OfType<TextBoxBase>().Select(t => t.Text));
            }
        }

        private static IEnumerable<Control> AllControls(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                yield return Child;
                foreach (Control Grand in AllControls(Child))
                {
                    yield return Grand;
                }
            }
        }

        /// <summary>
        /// The host side: every reply and callback is written down and handled by the station's
        /// TreeNodeControl.
        /// </summary>
        public void ExecCallBack(object Data)
        {
            lock (Messages)
            {
                Messages.Add(Data.ToString());
            }
            Station.ExecCallBack(Data);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                if (F == Window || !F.Visible || !F.Modal || !Seen.Add(F))
                {
                    continue;
                }
                if (F.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo Field = F.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    MessageBoxTexts.Add(Field != null ? (string)Field.GetValue(F) : F.Text);
                    F.DialogResult = MessageBoxAnswer;
                }
                else if (F is FrmPassword)
                {
                    if (Password == null)
                    {
                        F.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        F.Controls.Find("MaskedTextBoxPwd", true)[0].Text = Password;
                        F.DialogResult = DialogResult.OK;
                    }
                }
                else if (F is QueryRetrieveData)
                {
                    if (RetrieveRange != null)
                    {
                        ((RadioButton)F.Controls.Find(RetrieveRange, true)[0]).Checked = true;
                    }
                    if (RetrieveLast.HasValue)
                    {
                        ((NumericUpDown)F.Controls.Find("NumericUpDownLast", true)[0]).Value = RetrieveLast.Value;
                    }
                    if (RetrieveSince.HasValue)
                    {
                        ((DateTimePicker)F.Controls.Find("DateTimePickerFrom", true)[0]).Value = RetrieveSince.Value;
                    }
                    foreach (string Box in RetrieveBoxes)
                    {
                        CheckBox Check = (CheckBox)F.Controls.Find(Box, true)[0];
                        if (Check.Visible)
                        {
                            Check.Checked = true;
                        }
                    }
                    F.DialogResult = F.Controls.Find("BtnOK", true)[0].Enabled ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (OnOtherForm != null)
                {
                    OnOtherForm(F);
                }
                else
                {
                    F.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Stops the thread as DisposePlugIn does (ClearPlugIn) and removes the station folder.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Command(XmlTag.ClearPlugIn);
                Pump(() => ResponseValue(Send(XmlTag.Query, XmlTag.IsThreadBusy), XmlTag.IsThreadBusy) != "True", 10000);
            }
            finally
            {
                Ticker.Stop();
                Ticker.Dispose();
                Window.Close();
                Window.Dispose();
                SynchronizationContext.SetSynchronizationContext(PreviousContext);
                try { Directory.Delete(StationFolder, true); } catch { }
            }
        }
    }
}
