/*
 * Drives CometSystemTree in a real, shown WinForms window over a fresh temporary root folder, and
 * checks the station folders and Device.XML files it reads and writes. TreeHost builds the window,
 * fills the shared plug-in list and loads the tree through Init. Tests write the station folders
 * first, call a tree job, then read back ListStation, the tree nodes and the XML. A tree job that
 * opens a dialog blocks until the dialog closes, so each such call runs inside a DialogDriver. Its
 * timer ticks arrive through the message loop of that dialog, which lets it fill the form, press
 * its buttons and answer message boxes. Plug-in registration is static state in
 * UtilityFunc.PlugInInfoList and is filled once for all tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using ClassLibraryBase;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The station-tree jobs of the main window, through TelneTec.CometSystemTree as
    /// Comet2.CometMain joins it: a shown window holding the tree and a plug-in panel, a temporary
    /// root data folder, and the plug-ins (PlugIn*.dll) beside the test assembly. Dialogs the
    /// tree opens are driven by DialogDriver as a user would; message boxes are answered OK.
    /// </summary>
    public class CometSystemTreeTests
    {
        /// <summary>
        /// InvokeOnClick is protected on Control, so a subclass is needed to raise Click on some
        /// other control.
        /// </summary>
        private sealed class Clicker : Control
        {
            public void Press(Control Target)
            {
                // Raises Target's Click handlers directly, with no mouse input, as the wizard and
                // dialog steps need.
                InvokeOnClick(Target, EventArgs.Empty);
            }
        }

        /// <summary>
        /// While it lives, answers every message box with OK (keeping its text) and runs Act once
        /// on the first shown form of type T.
        /// </summary>
        private sealed class DialogDriver<T> : IDisposable where T : Form
        {
            /// <summary>
            /// Text of each message box, in the order they were seen; tests count these to tell how
            /// many boxes a job showed.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Holds the exception Act threw, so that Dispose can rethrow it.
            /// </summary>
            public Exception Failure;
            /// <summary>
            /// Set before Act runs, so Act runs at most once even when it throws. Tests also read
            /// it to learn whether the dialog was opened at all.
            /// </summary>
            public bool Acted;
            private readonly Action<T> Act;
            /// <summary>
            /// Each form is handled once; a form still open on later ticks is not acted on again.
            /// </summary>
            private readonly HashSet<Form> Seen = new HashSet<Form>();
            /// <summary>
            /// A System.Windows.Forms timer, so Tick runs on the UI thread inside whatever message
            /// loop is pumping, including that of a dialog the call under test is showing.
            /// </summary>
            private readonly Timer Ticker = new Timer();

            public DialogDriver(Action<T> Act)
            {
                this.Act = Act;
                // Checks the open forms every 50 ms while the driver lives.
                Ticker.Interval = 50;
                Ticker.Tick += Tick;
                Ticker.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                // Copied to a list first, because setting DialogResult closes a form and changes
                // OpenForms during the loop.
                foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms not yet visible are skipped without being marked as seen, so they are
                    // checked again on a later tick once they show.
                    if (!F.Visible || !Seen.Add(F))
                        continue;
                    // A form whose type is named MessageBoxForm is treated as a message box. Its
                    // private msgbox_text field holds the message; when that field is absent, the
                    // caption is kept instead.
                    if (F.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo Field = F.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(Field != null ? (string)Field.GetValue(F) : F.Text);
                        // Setting DialogResult on a modal form closes it, and the caller's show
                        // call returns OK.
                        F.DialogResult = DialogResult.OK;
                    }
                    else if ((F is T) && !Acted && (Act != null))
                    {
                        // Only the first matching form gets Act; with T = Form and Act null, the
                        // driver only answers message boxes.
                        Acted = true;
                        try
                        {
                            Act(F as T);
                        }
                        catch (Exception Ex)
                        {
                            // Kept so that Dispose rethrows it. This includes xUnit assertion
                            // failures raised inside Act.
                            Failure = Ex;
                            // Closing the dialog lets the blocked tree call return, so the test
                            // ends with the failure instead of waiting forever.
                            F.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }

            /// <summary>
            /// Stops the timer before rethrowing, so no tick runs after the using block. The
            /// rethrow wraps Act's exception as the inner exception.
            /// </summary>
            public void Dispose()
            {
                Ticker.Stop();
                Ticker.Dispose();
                if (Failure != null)
                    throw new Exception("Dialog step failed", Failure);
            }
        }

        /// <summary>
        /// A shown window with the tree and the plug-in panel, on a new temporary root folder.
        /// </summary>
        private sealed class TreeHost : IDisposable
        {
            /// <summary>
            /// Disposed in TreeHost.Dispose after the tree is cleared.
            /// </summary>
            public readonly Form Window = new Form();
            public readonly CometSystemTree Tree = new CometSystemTree();
            public readonly Panel PlugInPanel = new Panel();
            /// <summary>
            /// A new folder for each host, so tests never see each other's stations.
            /// </summary>
            public readonly string Root = Path.Combine(Path.GetTempPath(), "comet-tree-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// Counts OnStationUpdated raises. The tests expect one after Init and one more for
            /// each station added.
            /// </summary>
            public int StationUpdates;

            public TreeHost()
            {
                // Fills the shared plug-in list before the tree loads anything.
                RegisterPlugIns();
                Directory.CreateDirectory(Root);
                Window.Size = new System.Drawing.Size(900, 600);
                Tree.Dock = DockStyle.Left;
                Tree.Width = 300;
                PlugInPanel.Dock = DockStyle.Fill;
                Window.Controls.Add(PlugInPanel);
                // Added after the fill panel because WinForms docks from the end of the control
                // collection. The tree therefore takes its 300-pixel left strip first, and the
                // panel fills the rest.
                Window.Controls.Add(Tree);
                // The plug-in control of a selected station is placed in this panel;
                // SelectStation_ShowsItsPlugIn checks it there.
                Tree.PlugInContainer = PlugInPanel;
                Tree.OnStationUpdated += (s, e) => StationUpdates++;
                Window.Show();
                // Showing the window and pumping messages creates the handles and runs layout
                // before any tree call.
                Application.DoEvents();
            }

            public bool Init()
            {
                bool Done = Tree.Init(Root);
                // Lets messages posted during loading run before the test asserts on the tree.
                Application.DoEvents();
                return Done;
            }

            public void Dispose()
            {
                // The tree is cleared before the window goes away. Deleting the root folder is
                // best effort: a file still held open does not fail the test.
                Tree.Clear();
                Window.Close();
                Window.Dispose();
                try { Directory.Delete(Root, true); } catch { }
            }
        }

        /// <summary>
        /// The host lists the PlugIn*.dll of Application.StartupPath, which under the test runner
        /// is the runner's own folder. The plug-ins beside the tests (or in the repository's bin/)
        /// are put on that list here, with the Model/LegacyModel/Category query the host sends.
        /// </summary>
        internal static void RegisterPlugIns()
        {
            // Locks on the type object so that concurrent callers fill the static list only once.
            lock (typeof(CometSystemTreeTests))
            {
                // A non-empty list means it is already filled. When no plug-in was found, the list
                // stays empty and the next call tries again.
                if (UtilityFunc.PlugInInfoList.Count > 0)
                    return;
                // Asks each plug-in for its Model, LegacyModel and Category.
                string Query = "<Root><Query><Model /><LegacyModel /><Category /></Query></Root>";
                // Answers any message box a plug-in shows while loading or answering, so
                // registration cannot block.
                using (new DialogDriver<Form>(null))
                {
                    foreach (string File in Directory.GetFiles(PlugInFolder(), UtilityFunc.FileNamePatternPlugIn))
                    {
                        InterfacePlugIn PlugIn = UtilityFunc.GetPlugInControl(File);
                        // Files that do not yield a plug-in control are skipped.
                        if (PlugIn == null)
                            continue;
                        // Takes the first Response element of the answer; First throws if there is
                        // none.
                        XElement Response = XDocument.Parse(PlugIn.Query(Query, null)).Descendants("Response").First();
                        CategoryTag Category;
                        // A missing or unknown category leaves Category at the enum's default
                        // value.
                        Enum.TryParse((string)Response.Element("Category"), out Category);
                        UtilityFunc.PlugInInfoList.Add(new PlugInInfoType(File, (string)Response.Element("Model"), (string)Response.Element("LegacyModel"), Category));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the test assembly's folder when it holds plug-ins. Otherwise it walks up from
        /// there and returns the bin folder of the nearest ancestor that holds plug-ins. If neither
        /// is found it returns the base folder, where the search finds nothing.
        /// </summary>
        private static string PlugInFolder()
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            if (Directory.GetFiles(Dir, UtilityFunc.FileNamePatternPlugIn).Length > 0)
                return Dir;
            for (DirectoryInfo Up = new DirectoryInfo(Dir); Up != null; Up = Up.Parent)
            {
                string Bin = Path.Combine(Up.FullName, "bin");
                if (Directory.Exists(Bin) && Directory.GetFiles(Bin, UtilityFunc.FileNamePatternPlugIn).Length > 0)
                    return Bin;
            }
            return Dir;
        }

        /// <summary>
        /// A local (not cloud) model that the Add Station wizard offers.
        /// </summary>
        private static PlugInInfoType LocalModel
        {
            // Filters on cloud and category; the order of the list follows the order in which
            // GetFiles returned the plug-in files.
            get
            {
                RegisterPlugIns();
                PlugInInfoType Info = UtilityFunc.PlugInInfoList.FirstOrDefault(p => !p.IsCloudDevice && p.Category != CategoryTag.None);
                // Fails with a readable message, rather than a null reference in the test that
                // uses it.
                Assert.True(Info != null, "No device plug-in (PlugIn*.dll) beside the tests or in bin/");
                return Info;
            }
        }

        /// <summary>
        /// Creates Root/ModelFolder/Folder with a Device.XML. Model is always LocalModel's,
        /// escaped, whatever ModelFolder is. Name, Serial and Extra go in unescaped, so they must
        /// already be valid XML; Extra sits inside Device, before Connection.
        /// </summary>
        private static string WriteStation(string Root, string ModelFolder, string Folder, string Name, string Serial, string Extra = "")
        {
            string Dir = Path.Combine(Root, ModelFolder, Folder);
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "Device.XML"),
                "<Root><Device><Model>" + SecurityElement.Escape(LocalModel.ModelString) + "</Model>" +
                "<StationName>" + Name + "</StationName><SerialNumber>" + Serial + "</SerialNumber>" + Extra +
                "<Connection><ConnectCategoryType>Local</ConnectCategoryType><ConnectType>TcpIp</ConnectType>" +
                "<IpAddress>127.0.0.1</IpAddress><IpPort>4001</IpPort></Connection></Device></Root>");
            return Dir;
        }

        private static XElement ReadDevice(string StationFolder)
        {
            // Returns the first Device element, the one WriteStation and the tree write.
            return XDocument.Load(Path.Combine(StationFolder, "Device.XML")).Descendants("Device").First();
        }

        /// <summary>
        /// Walks depth first, yielding each control before its children, to reach controls nested
        /// inside panels of a form.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control Parent)
        {
            foreach (Control C in Parent.Controls)
            {
                yield return C;
                foreach (Control Sub in AllControls(C))
                    yield return Sub;
            }
        }

        private static T Find<T>(Control Parent, string Name) where T : Control
        {
            // Searches all descendants. The indexer throws if no control has that name, and the
            // cast throws if its type differs.
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// In the wizard: picks the model's button, TCP/IP (127.0.0.1:4001 by default) and the
        /// name; presses Finish when it is enabled, Cancel otherwise. Returns whether Finish was
        /// enabled.
        /// </summary>
        private static bool FillWizard(FrmAddStation Frm, string Model, string Name)
        {
            Clicker Click = new Clicker();
            // First throws if the wizard offers no button whose text is the model string.
            VistaButton ModelButton = AllControls(Frm).OfType<VistaButton>().First(b => b.ButtonText == Model);
            Click.Press(ModelButton);
            Find<CheckBox>(Frm, "CheckBoxTCP").Checked = true;
            // Typed over a first entry, so an empty name is one the user has cleared.
            Find<TextBox>(Frm, "TextBoxStationName").Text = "x";
            Find<TextBox>(Frm, "TextBoxStationName").Text = Name;
            Control Finish = Find<Control>(Frm, "VistaButtonFinish");
            if (Finish.Enabled)
                Click.Press(Finish);
            else
                Frm.DialogResult = DialogResult.Cancel;
            // Finish's Enabled state is what the wizard decided for this name.
            return Finish.Enabled;
        }

        [Fact]
        public void Init_ListsStationsOfKnownModels_DeletesEmptyFolders_SkipsRemovedOnes()
        {
            // The root holds a station with a data file, an empty folder, a station folder whose
            // name ends in $Skip, and a station under a model folder no plug-in knows. Only the
            // first should be listed.
            using (TreeHost Host = new TreeHost())
            {
                string Model = LocalModel.ModelString;
                string Station = WriteStation(Host.Root, Model, "Alpha-20240101120000", "Alpha", "123");
                // A year/month/time folder with a CSV gives the station a data folder to show as
                // its first child.
                Directory.CreateDirectory(Path.Combine(Station, "2024", "01", "02 10-00-00"));
                File.WriteAllText(Path.Combine(Station, "2024", "01", "02 10-00-00", "Data.CSV"), "Time,Value\r\n");
                string Empty = Path.Combine(Host.Root, Model, "Empty");
                Directory.CreateDirectory(Empty);
                WriteStation(Host.Root, Model, "Old-20230101120000$Skip", "Old", "9");
                WriteStation(Host.Root, "NoSuchModel", "Other-20240101120000", "Other", "8");

                Assert.True(Host.Init());

                // Station nodes read as "Name (Serial)" and sit under a node named after their
                // model.
                TreeNodeControl StationCtrl = Assert.Single(Host.Tree.ListStation);
                Assert.Equal("Alpha (123)", StationCtrl.TreeNode.Text);
                Assert.Equal(Model, StationCtrl.TreeNode.Parent.Text);
                Assert.Equal(TreeNodeType.DataFolder, (StationCtrl.TreeNode.Nodes[0].Tag as TreeNodeControl).NodeType);
                Assert.Equal("2024", StationCtrl.TreeNode.Nodes[0].Text);
                // The empty folder is deleted by Init, not just left out.
                Assert.False(Directory.Exists(Empty));
                // One OnStationUpdated raise is expected for the whole Init.
                Assert.Equal(1, Host.StationUpdates);
            }
        }

        [Fact]
        public void Init_FolderNamedAfterOneOfTheLegacyModels_IsListedUnderItsPlugIn()
        {
            RegisterPlugIns();
            // Picks a plug-in with several legacy names, separated by '|'.
            PlugInInfoType Info = UtilityFunc.PlugInInfoList.FirstOrDefault(p => p.LegacyModelString.Contains("|"));
            Assert.True(Info != null, "No plug-in with several legacy model names beside the tests");
            // Uses the last legacy name, so matching must look past the first entry.
            string Legacy = Info.LegacyModelString.Split('|').Last();

            using (TreeHost Host = new TreeHost())
            {
                WriteStation(Host.Root, Legacy, "Legacy-20240101120000", "Legacy", "77");

                Assert.True(Host.Init());

                TreeNodeControl StationCtrl = Assert.Single(Host.Tree.ListStation);
                // The station is listed with the plug-in's current model string, not the legacy
                // folder name.
                Assert.Equal(Info.ModelString, StationCtrl.ModelString);
            }
        }

        [Fact]
        public void Init_DeviceXmlThatDoesNotParse_LeavesTheStationOutAndSaysSo()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Bad = Path.Combine(Host.Root, LocalModel.ModelString, "Bad-20240101120000");
                Directory.CreateDirectory(Bad);
                // Truncated XML, to make the load fail for this one station.
                File.WriteAllText(Path.Combine(Bad, "Device.XML"), "<Root><Device><StationName>Bad");

                using (DialogDriver<Form> Driver = new DialogDriver<Form>(null))
                {
                    Assert.True(Host.Init());
                    // Init still returns true, after exactly one message box.
                    Assert.Single(Driver.Messages);
                }
                Assert.Empty(Host.Tree.ListStation);
                // The unreadable file is left in place, not deleted or renamed.
                Assert.True(File.Exists(Path.Combine(Bad, "Device.XML")));
            }
        }

        [Fact]
        public void AddStation_WizardWritesDeviceXmlInModelAndStationFolder()
        {
            using (TreeHost Host = new TreeHost())
            {
                Host.Init();
                string Model = LocalModel.ModelString;
                bool FinishEnabled = false;

                // AddStation blocks while the wizard is open, so the driver fills it from its
                // timer tick.
                using (new DialogDriver<FrmAddStation>(Frm => FinishEnabled = FillWizard(Frm, Model, "Gamma")))
                {
                    Host.Tree.AddStation();
                }

                Assert.True(FinishEnabled);
                string Station = Assert.Single(Directory.GetDirectories(Path.Combine(Host.Root, Model)));
                // The folder is the station name, a dash and 14 digits.
                Assert.Matches(@"^Gamma-\d{14}$", Path.GetFileName(Station));
                XElement Device = ReadDevice(Station);
                Assert.Equal(Model, (string)Device.Element("Model"));
                Assert.Equal("Gamma", (string)Device.Element("StationName"));
                XElement Connection = Device.Element("Connection");
                Assert.Equal("TcpIp", (string)Connection.Element("ConnectType"));
                Assert.Equal("127.0.0.1", (string)Connection.Element("IpAddress"));
                Assert.Equal("4001", (string)Connection.Element("IpPort"));
                Assert.Equal(Station, Assert.Single(Host.Tree.ListStation).FullPath);
                // One update from Init plus one for the added station.
                Assert.Equal(2, Host.StationUpdates);
            }
        }

        [Fact]
        public void AddStation_EmptyStationName_IsRefused()
        {
            using (TreeHost Host = new TreeHost())
            {
                Host.Init();
                // Starts true, so only FillWizard can make it false.
                bool FinishEnabled = true;

                using (new DialogDriver<FrmAddStation>(Frm => FinishEnabled = FillWizard(Frm, LocalModel.ModelString, "")))
                {
                    Host.Tree.AddStation();
                }

                Assert.False(FinishEnabled);
                // Nothing at all is created under the root, not even a model folder.
                Assert.Empty(Directory.GetDirectories(Host.Root));
                Assert.Empty(Host.Tree.ListStation);
            }
        }

        [Fact]
        public void EditStation_NewNameAndPort_SavedWithTheStationsOtherItems()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123",
                                              "<LastRecUtc>1577934245000</LastRecUtc>");
                Host.Init();
                // Selects the station's node; EditStation acts on the tree's selection.
                Host.Tree.SearchMasterTree(Station);
                Application.DoEvents();

                using (new DialogDriver<FrmModifyStation2>(Frm =>
                {
                    // Assertions inside Act run on the timer tick. When one fails, the driver
                    // cancels the dialog and Dispose rethrows the failure.
                    Assert.Equal("Alpha", Find<TextBox>(Frm, "TextBoxStationName").Text);
                    Assert.True(Find<CheckBox>(Frm, "CheckBoxTCP").Checked);
                    Find<NumericUpDown>(Frm, "NumericUpDownIpPort").Value = 4002;
                    Find<TextBox>(Frm, "TextBoxStationName").Text = "Beta";
                    new Clicker().Press(Find<Control>(Frm, "VistaButtonFinish"));
                }))
                {
                    Host.Tree.EditStation();
                }

                // The node text follows the new name, while the serial stays the same.
                Assert.Equal("Beta (123)", Assert.Single(Host.Tree.ListStation).TreeNode.Text);
                XElement Device = ReadDevice(Station);
                Assert.Equal("Beta", (string)Device.Element("StationName"));
                Assert.Equal("4002", (string)Device.Element("Connection").Element("IpPort"));
                // The hidden item survives the rewrite unchanged.
                Assert.Equal("1577934245000", (string)Device.Element("LastRecUtc"));
            }
        }

        [Fact]
        public void EditStation_DeviceXmlNoLongerParses_OpensNoDialogAndChangesNothing()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                Host.Init();
                Host.Tree.SearchMasterTree(Station);
                Application.DoEvents();
                // Breaks the file after Init, so the tree still lists the station but EditStation
                // must read the file again.
                File.WriteAllText(Path.Combine(Station, "Device.XML"), "<Root><Device>");

                using (DialogDriver<FrmModifyStation2> Driver = new DialogDriver<FrmModifyStation2>(Frm => Frm.DialogResult = DialogResult.OK))
                {
                    Host.Tree.EditStation();
                    // The edit dialog never opened; one message box was shown instead.
                    Assert.False(Driver.Acted);
                    Assert.Single(Driver.Messages);
                }

                Assert.Equal("Alpha (123)", Assert.Single(Host.Tree.ListStation).TreeNode.Text);
                Assert.Equal("<Root><Device>", File.ReadAllText(Path.Combine(Station, "Device.XML")));
                // No update beyond the one from Init.
                Assert.Equal(1, Host.StationUpdates);
            }
        }

        private static void WriteTsf(string Folder, string FileName, string Name, string Port)
        {
            // Uses LocalModel's first legacy name as UnitName, so the import maps the profile back
            // to that plug-in.
            string Legacy = LocalModel.LegacyModelString.Split('|').First();
            // Name and Port are inserted unescaped. LastRecordDateTime 2020-01-02 03:04:05 in the
            // UTC time zone is 1577836800 s for 2020-01-01 00:00:00, plus 86400 + 10800 + 245,
            // which gives 1577934245 s, or 1577934245000 ms.
            File.WriteAllText(Path.Combine(Folder, FileName),
                "<profile><section name=\"Station\">" +
                "<entry name=\"Name\">" + Name + "</entry>" +
                "<entry name=\"UnitName\">" + SecurityElement.Escape(Legacy) + "</entry>" +
                "<entry name=\"DataSource\">Legacy</entry>" +
                "<entry name=\"CommType\">Network</entry>" +
                "<entry name=\"IpAddress\">127.0.0.1</entry>" +
                "<entry name=\"IpPort\">" + Port + "</entry>" +
                "<entry name=\"TimeZoneID\">UTC</entry>" +
                "<entry name=\"LastRecordDateTime\">2020-01-02 03:04:05</entry>" +
                "</section></profile>");
        }

        private static void ImportFolder(TreeHost Host, string TsfFolder)
        {
            // Browse's folder dialog picks the folder; the list is then rebuilt from it.
            using (new DialogDriver<FrmImportStation>(Frm =>
            {
                Find<Control>(Frm, "MaskedTextBoxFolder").Text = TsfFolder;
                // Sets the folder text and calls the private BuildTree by reflection in place of
                // the Browse dialog. If the method is absent, the resulting null reference becomes
                // the driver's Failure.
                typeof(FrmImportStation).GetMethod("BuildTree", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Frm, null);
                new Clicker().Press(Find<Button>(Frm, "BtnOK"));
            }))
            {
                Host.Tree.ImportStation();
            }
        }

        [Fact]
        public void ImportStation_TsfBecomesStation_LastRecUtcInMilliseconds()
        {
            // Fetched before the temporary folder exists, so a missing plug-in fails the test
            // before there is anything to clean up.
            PlugInInfoType Info = LocalModel;
            string TsfFolder = Path.Combine(Path.GetTempPath(), "comet-tsf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TsfFolder);
            WriteTsf(TsfFolder, "Delta.tsf", "Delta", "4003");

            try
            {
                using (TreeHost Host = new TreeHost())
                {
                    Host.Init();
                    ImportFolder(Host, TsfFolder);

                    TreeNodeControl StationCtrl = Assert.Single(Host.Tree.ListStation);
                    Assert.Equal(Info.ModelString, StationCtrl.ModelString);
                    Assert.Matches(@"^Delta-\d{14}$", Path.GetFileName(StationCtrl.FullPath));
                    XElement Device = ReadDevice(StationCtrl.FullPath);
                    Assert.Equal("Delta", (string)Device.Element("StationName"));
                    // This is the worked value from WriteTsf: 2020-01-02 03:04:05 UTC in
                    // milliseconds since 1970.
                    Assert.Equal("1577934245000", (string)Device.Element("LastRecUtc"));
                    Assert.Equal("4003", (string)Device.Element("Connection").Element("IpPort"));
                }
            }
            finally
            {
                // The profile folder is not under the host's root, so it is deleted here.
                Directory.Delete(TsfFolder, true);
            }
        }

        [Fact]
        public void ImportStation_TwoStationsOfOneNameInOneSecond_EachKeepsItsOwnFolder()
        {
            // Two profiles with the same station name are imported in one pass, so both station
            // folder names can carry the same 14-digit suffix.
            string TsfFolder = Path.Combine(Path.GetTempPath(), "comet-tsf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TsfFolder);
            WriteTsf(TsfFolder, "Delta.tsf", "Delta", "4003");
            WriteTsf(TsfFolder, "Delta2.tsf", "Delta", "4004");

            try
            {
                using (TreeHost Host = new TreeHost())
                {
                    Host.Init();
                    ImportFolder(Host, TsfFolder);

                    // The second station's Device.XML does not overwrite the first's.
                    Assert.Equal(new[] { "4003", "4004" }, Host.Tree.ListStation
                        .Select(S => (string)ReadDevice(S.FullPath).Element("Connection").Element("IpPort")).OrderBy(P => P));
                }
            }
            finally
            {
                // Removed here, like the import test's profile folder.
                Directory.Delete(TsfFolder, true);
            }
        }

        [Fact]
        public void RemoveStation_RenamesFolderToSkip_KeepsData_AndStaysOutOnReload()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                Directory.CreateDirectory(Path.Combine(Station, "2024"));
                File.WriteAllText(Path.Combine(Station, "2024", "Data.CSV"), "Time,Value\r\n");
                Host.Init();
                Host.Tree.SearchMasterTree(Station);
                Application.DoEvents();

                using (DialogDriver<Form> Driver = new DialogDriver<Form>(null))
                {
                    Host.Tree.RemoveStation();
                    // Two message boxes are shown, and each is answered OK.
                    Assert.Equal(2, Driver.Messages.Count);
                }

                // The station folder is renamed with the skip suffix, not deleted, so its data
                // files stay.
                Assert.False(Directory.Exists(Station));
                Assert.True(File.Exists(Path.Combine(Station + UtilityFunc.IdFolderToSkip, "2024", "Data.CSV")));
                Assert.Empty(Host.Tree.ListStation);
                // After a fresh Init the renamed folder is still left out of the list.
                Host.Init();
                Assert.Empty(Host.Tree.ListStation);
            }
        }

        [Fact]
        public void RemoveStation_RenameFails_StationStaysListed()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                // An earlier removal of a station with the same folder name holds the new name.
                Directory.CreateDirectory(Station + UtilityFunc.IdFolderToSkip);
                // The renamed folder that an earlier removal made takes the name the rename needs.
                File.WriteAllText(Path.Combine(Station + UtilityFunc.IdFolderToSkip, "Device.XML"), "<Root />");
                Host.Init();
                Host.Tree.SearchMasterTree(Station);
                Application.DoEvents();

                using (DialogDriver<Form> Driver = new DialogDriver<Form>(null))
                {
                    Host.Tree.RemoveStation();
                    Assert.Equal(2, Driver.Messages.Count);
                }

                // The original folder and its Device.XML stay in place.
                Assert.True(File.Exists(Path.Combine(Station, "Device.XML")));
                Assert.Equal(Station, Assert.Single(Host.Tree.ListStation).FullPath);
                // The station stays selected after the failed removal.
                Assert.Same(Host.Tree.ListStation[0].TreeNode, Host.Tree.SelectedNode);
            }
        }

        [Fact]
        public void Search_ListsMatchingNodes_AndSelectingOneSelectsItInTheTree()
        {
            using (TreeHost Host = new TreeHost())
            {
                WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                WriteStation(Host.Root, LocalModel.ModelString, "Beta-20240101120000", "Beta", "456");
                Host.Init();

                // Lowercase "alp" is expected to match "Alpha" but not "Beta".
                Find<MaskedTextBox>(Host.Tree, "MaskedTextBoxSearch").Text = "alp";
                Application.DoEvents();

                TreeView Results = Find<TreeView>(Host.Tree, "TreeViewSearch");
                TreeNode Hit = Assert.Single(Results.Nodes.Cast<TreeNode>());
                Assert.Equal("Alpha (123)", Hit.Text);
                // Selecting a search result selects the same station in the main tree.
                Results.SelectedNode = Hit;
                Application.DoEvents();
                Assert.Equal("Alpha (123)", Host.Tree.SelectedNode.Text);
            }
        }

        [Fact]
        public void TreeMode_SlaveTreeHoldsTheSelectedStation_InEachMode()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                Directory.CreateDirectory(Path.Combine(Station, "2024", "01"));
                File.WriteAllText(Path.Combine(Station, "2024", "01", "Data.CSV"), "Time,Value\r\n");
                Host.Init();

                // Shows both trees; the slave tree then holds the selected station's branch.
                Host.Tree.ShowBothTrees();
                Host.Tree.SearchMasterTree(Path.Combine(Station, "2024", "01"));
                Application.DoEvents();
                Panel Master = Find<Panel>(Host.Tree, "PanelMaster");
                TreeView Slave = Find<TreeView>(Host.Tree, "SlaveTreeView");
                Assert.Equal(DockStyle.Left, Master.Dock);
                Assert.Equal("Alpha (123)", Slave.Nodes[0].Text);
                // The slave tree's selection follows the data folder chosen in the master tree.
                Assert.Equal("01", Slave.SelectedNode.Text);

                Host.Tree.ShowSlaveTree();
                // Index 0 in the control collection is the front of the z-order, so the slave
                // panel is brought forward.
                Assert.Equal(0, Host.Tree.Controls.GetChildIndex(Find<Panel>(Host.Tree, "PanelSlave")));
                Host.Tree.ShowMasterTree();
                // In master-only mode the master panel fills the control and sits at the front.
                Assert.Equal(DockStyle.Fill, Master.Dock);
                Assert.Equal(0, Host.Tree.Controls.GetChildIndex(Master));
            }
        }

        [Fact]
        public void SelectStation_ShowsItsPlugIn_SelectDataFolder_ShowsItsCsv()
        {
            using (TreeHost Host = new TreeHost())
            {
                string Station = WriteStation(Host.Root, LocalModel.ModelString, "Alpha-20240101120000", "Alpha", "123");
                string Data = Path.Combine(Station, "2024", "01", "02 10-00-00");
                Directory.CreateDirectory(Data);
                // One header line and two data rows.
                File.WriteAllText(Path.Combine(Data, UtilityFunc.FileNameData),
                    "Time,Value\r\n2024-01-02 10:00:00,1.5\r\n2024-01-02 10:01:00,2.5\r\n");
                Host.Init();

                // Answers any message box the plug-in shows while it loads.
                using (new DialogDriver<Form>(null))
                {
                    Host.Tree.SearchMasterTree(Station);
                    Application.DoEvents();
                    // Exactly one control is in the plug-in panel, and it is the station's
                    // plug-in.
                    Control PlugIn = Assert.Single(Host.PlugInPanel.Controls.Cast<Control>());
                    Assert.IsAssignableFrom<InterfacePlugIn>(PlugIn);

                    Host.Tree.SearchMasterTree(Data);
                    Application.DoEvents();
                    // Choosing the data folder keeps the same plug-in instance rather than making
                    // a new one.
                    Assert.Same(PlugIn, Assert.Single(Host.PlugInPanel.Controls.Cast<Control>()));
                    // Some grid in the plug-in holds the two data rows, not counting the header
                    // and the grid's blank new row.
                    Assert.Contains(AllControls(PlugIn).OfType<DataGridView>(), Grid => Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow) == 2);
                }
            }
        }
    }
}
