/*
 * Extends the XML plug-in base with a tabbed data view backed by a display host. Init and the
 * ClearDataTab and ClearPlugIn commands empty the display. An OpenFile command selects the Data
 * tab, loads recognized data files from a folder and reports how many it loaded. Command handling
 * runs the base handler first and then walks the same Command children again for the data-specific
 * tags, and text globalization chains through the base into the display host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace TelneTec
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PlugInBase0010Data : PlugInBase0000Xml
    {
        public PlugInBase0010Data()
        {
            InitializeComponent();
        }

        protected override void GlobalizeText()
        {
            base.GlobalizeText();
            TabPageData.Text = UtilityFunc.GetResourceString("DAT", TabPageData.Text);
            HostDataDisplayCtrl.GlobalizeText();
        }

        protected override void Init()
        {
            base.Init();
            HostDataDisplayCtrl.Clear();
        }

        protected void SelectDataTab()
        {
            TabCtrlPlugIn.SelectedTab = TabPageData;
        }

        /// <summary>
        /// Clears the display, loads the event and data files, and then loads the other CSV and TXT
        /// files in sorted order, returning the count loaded. On an exception it reports the error
        /// and returns the count reached so far; files loaded before the error stay displayed.
        /// </summary>
        private int OpenFile(string FolderName)
        {
            int retFiles = 0;
            try
            {
                HostDataDisplayCtrl.Clear();
                string fileEvt = System.IO.Path.Combine(FolderName, UtilityFunc.FileNameEvtData);
                string filePre = System.IO.Path.Combine(FolderName, UtilityFunc.FileNameData);
                // When both fixed files exist, they are loaded together in one call and counted as
                // two; otherwise each one present is loaded on its own.
                if ((File.Exists(fileEvt)) && (File.Exists(filePre)))
                {
                    HostDataDisplayCtrl.LoadCsv("Event", fileEvt, filePre);
                    retFiles++;
                    retFiles++;
                }
                else
                {
                    if (File.Exists(fileEvt))
                    {
                        HostDataDisplayCtrl.LoadCsv(fileEvt);
                        retFiles++;
                    }

                    if (File.Exists(filePre))
                    {
                        HostDataDisplayCtrl.LoadCsv(filePre);
                        retFiles++;
                    }                    
                }

                // GetFiles returns paths built from FolderName, so they can be compared directly
                // with the Path.Combine results above to skip the two fixed files.
                string[] CsvFiles = Directory.GetFiles(FolderName, "*.CSV");
                string[] TxtFiles = Directory.GetFiles(FolderName, "*.TXT");

                List<string> DataFiles = new List<string>();
                foreach (string fn in CsvFiles)
                {
                    //Don't include these two
                    if ((fn == fileEvt) || (fn == filePre))
                        continue;

                    //Don't include exported gui data logs
                    if (fn.IndexOf(UtilityFunc.FileNameCsvExport, StringComparison.OrdinalIgnoreCase) >= 0)
                        continue;

                    DataFiles.Add(fn);
                }

                foreach (string fn in TxtFiles)
                {
                    DataFiles.Add(fn);
                }

                // Sorting by full path interleaves CSV and TXT files alphabetically, which sets
                // their loading order.
                DataFiles.Sort();

                foreach (string fn in DataFiles)
                {
                    // A file whose upper-cased extension matches neither constant falls through
                    // both branches and is neither loaded nor counted.
                    string ext = Path.GetExtension(fn).ToUpper();
                    if (ext == UtilityFunc.ExtensionCSV)
                    {
                        HostDataDisplayCtrl.LoadCsv(fn);
                        retFiles++;
                    }
                    else if (ext == UtilityFunc.ExtensionTXT)
                    {
                        // The diagnostic text file is skipped by a case-insensitive name match and
                        // does not add to the count.
                        if (Path.GetFileName(fn).ToUpper() == UtilityFunc.FileNameDiagnostic.ToUpper())
                            continue;

                        HostDataDisplayCtrl.LoadTxt(fn);
                        retFiles++;
                    }
                }
            }
            catch (Exception e)
            {
                ReportMQTT.ShowExceptionAndPostMqtt(Model, e);
            }

            return retFiles;
        }

        protected override void ProcessCommandXml(System.Xml.XmlNode Node, TelneTec.PlugInMsgCarrier Carrier)
        {
            // The base has already handled Init and GlobalizePlugIn, so a single Command node can
            // mix base tags and data tags.
            base.ProcessCommandXml(Node, Carrier);

            for (System.Xml.XmlNode lNode = Node.FirstChild; lNode != null; lNode = lNode.NextSibling)
            {
                XmlTag tag = XmlTag.None;
                Enum.TryParse<XmlTag>(lNode.Name, out tag);

                switch (tag)
                {
                    case XmlTag.ClearDataTab:
                    // Both tags clear the display and each one answers under its own name with
                    // Done.
                    case XmlTag.ClearPlugIn:
                        HostDataDisplayCtrl.Clear();
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, tag }, XmlTag.Done);
                        break;
                    case XmlTag.OpenFile:
                        SelectDataTab();
                        // The node's value is taken as the folder path, and the number of files
                        // loaded becomes the response value, which is 0 if nothing loaded.
                        string folderName = ClassLibraryBase.XmlControlBase.GetItemValue(lNode);
                        int retFiles = OpenFile(folderName);
                        Carrier.UpdateXmlElement(null, new object[] { XmlTag.Response, tag }, retFiles);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
