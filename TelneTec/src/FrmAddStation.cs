/*
 * Implements a multi-page wizard dialog for adding a station. The user picks a product category,
 * then a model button built from the plug-in list, then either a serial or TCP/IP connection or
 * the cloud serial number and API key. DataChanged re-checks the inputs on each change and enables
 * Finish only when they form a complete setup. On OK, ComposeDeviceXml copies the selection and
 * all connection fields into ConnectInfo and into a device XML document. Callers read StationName,
 * Model, GetConnectInfo, DeviceXmlString or SaveToFile afterwards. The last three depend on the
 * XML that ComposeDeviceXml builds, and InitUI must run before any model buttons exist.
 */
using ClassLibraryBase;
using TelneTec.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace TelneTec
{

  public partial class FrmAddStation : Form
  {
    // Globalized strings
    private string StrSerialConnection = "Serial Port";
    /// <summary>
    /// Both strings are replaced with resource text in GlobalizeText and then become the captions
    /// of the two connection check boxes.
    /// </summary>
    private string StrTcpIpConnection = "TCP/IP";

    /// <summary>
    /// Set by the category button handlers and read in two places: by the product-type Next handler
    /// to pick the model page, and by VistaBtn_Click to choose which panel to clear. It keeps the
    /// enum's default value until a category button is clicked.
    /// </summary>
    private CategoryTag SelectedProduct;
    /// <summary>
    /// The only assignment sets it to the product-type page when leaving that page, so GoBack
    /// always returns there.
    /// </summary>
    private TabPage PreviousTabPage;
    private bool ProductSelected = false;
    /// <summary>
    /// Null until a model button click matches a plug-in. While it is null, DataChanged keeps
    /// Finish disabled. ComposeDeviceXml and the Model property dereference it.
    /// </summary>
    protected PlugInInfoType SelectedModel;
    /// <summary>
    /// Created on demand in ComposeDeviceXml. An instance already assigned, for example by a
    /// derived form, is updated in place rather than replaced.
    /// </summary>
    protected XmlControl DeviceXmlCtrl;
    /// <summary>
    /// Starts as a cloud connection. UpdateInputCtrl and ComposeDeviceXml change its type and
    /// fields, and ComposeDeviceXml finally pushes it into the device XML.
    /// </summary>
    protected ConnectInfoType ConnectInfo = new ConnectInfoType(ConnectType.Cloud);

    private IContainer components;
    private VistaButton VistaButtonCloudSettingBack;
    private VistaButton VistaButtonPcBack;
    private VistaButton VistaButtonFsBack;
    private VistaButton VistaButtonBamBack;
    private VistaButton VistaButtonMetBack;
    private VistaButton VistaButtonBAM;
    private VistaButton VistaButtonBamNext;
    private VistaButton VistaButtonBC;
    private VistaButton VistaButtonBcBack;
    private VistaButton VistaButtonBcNext;
    private VistaButton VistaButtonCloud;
    private VistaButton VistaButtonCloudSettingFinish;
    private VistaButton VistaButtonSerialBack;
    private VistaButton VistaButtonSerialNext;
    private VistaButton VistaButtonConnectionBack;
    private VistaButton VistaButtonConnectionNext;
    private VistaButton VistaButtonFinish;
    private VistaButton VistaButtonFS;
    private VistaButton VistaButtonFsNext;
    private VistaButton VistaButtonMET;
    private VistaButton VistaButtonMetNext;
    private VistaButton VistaButtonNeph;
    private VistaButton VistaButtonNephBack;
    private VistaButton VistaButtonNephNext;
    private VistaButton VistaButtonPC;
    private VistaButton VistaButtonPcNext;
    private VistaButton VistaButtonReviewBack;
    private VistaButton VistaButtonProductTypeNext;
    private VistaButton VistaButtonTcpIpBack;
    private VistaButton VistaButtonTcpIpNext;
    private WizardControl WizardCtrl;
    private CheckBox CheckBoxCOM;
    private CheckBox CheckBoxTCP;
    private ComboBox ComboBoxBaudRate;
    private ComboBox ComboBoxCommPort;
    private FlowLayoutPanel FlowLayoutPanelBAM;
    private FlowLayoutPanel FlowLayoutPanelBC;
    private FlowLayoutPanel FlowLayoutPanelFS;
    private FlowLayoutPanel FlowLayoutPanelMET;
    private FlowLayoutPanel FlowLayoutPanelNeph;
    private FlowLayoutPanel FlowLayoutPanelPC;
    private FlowLayoutPanel FlowLayoutPanelProductType;
    private ImageList ImageListIcons;
    private Label LabelApiKey;
    private Label LabelSelectDeviceType;
    private Label LabelNephType;
    private Label LabelPcType;
    private Label LabelFsType;
    private Label LabelBamType;
    private Label LabelMetType;
    private Label LabelBcType;
    private Label LabelConnectionType;
    private Label LabelSerialPortSetting;
    private Label LabelTcpIpSetting;
    private Label LabelCloudSetting;
    private Label LabelCloudStationName;
    private Label LabelSwitchPort2;
    private Label LabelSwitchPort1;
    private Label LabelCommPort;
    private Label LabelBaudRate;
    private Label LabelIpPort;
    private Label LabelIpAddress;
    private Label LabelSerialNumber;
    private Label LabelConnection;
    private Label LabelEnterStationName;
    private Label LabelProduct;
    private Label LabelStationName;
    private MaskedTextBox MaskedTextBoxApiKey;
    private MaskedTextBox MaskedTextBoxIpAddress;
    private MaskedTextBox MaskedTextBoxSN;
    private MaskedTextBox MaskedTextBoxSwitchPort1;
    private MaskedTextBox MaskedTextBoxSwitchPort2;
    private NumericUpDown NumericUpDownIpPort;
    private Panel PanelProductType;
    private Panel PanelTcpIpSettingTravel;
    private Panel PanelCloudTravel;
    private Panel PanelReviewTravel;
    private Panel PanelSerialPortSettingTravel;
    private Panel PanelConnectType;
    private Panel PanelSpacer;
    private Panel PanelSerialPortSetting;
    private Panel PanelCommPort;
    private Panel PanelBaudRate;
    private Panel PanelTcpIpSetting;
    private Panel PanelProductTypeTravel;
    private Panel PanelIpAddress;
    private Panel PanelIpPort;
    private Panel PanelCloudSetting;
    private Panel PanelApiKey;
    private Panel PanelSerialNumber;
    private Panel PanelStationName;
    private Panel PanelProduct;
    private Panel PanelConnectionType;
    private Panel Panel29;
    private Panel PanelMetTravel;
    private Panel Panel30;
    private Panel Panel31;
    private Panel PanelCloudStationName;
    private Panel PanelFsTravel;
    private Panel PanelBamTravel;
    private Panel PanelNephTravel;
    private Panel PanelPcTravel;
    private Panel PanelBcTravel;
    private Panel PanelConnectionTravel;
    private Panel PanelEnterStationName;
    private Panel PanelStation;
    private Panel PanelSwitchPort1;
    private Panel PanelSwitchPort2;
    private TabPage TabPageBAM;
    private TabPage TabPageCarbon;
    private TabPage TabPageCloudSetting;
    private TabPage TabPageSerialPortSetting;
    private TabPage TabPageTcpIpSetting;
    private TabPage TabPageConnection;
    private TabPage TabPageFilterSamplers;
    private TabPage TabPageMET;
    private TabPage TabPageNephelometers;
    private TabPage TabPagePC;
    private TabPage TabPageReview;
    private TabPage TabPageSelectProductType;
    private TextBox TextBoxConnectionType;
    private TextBox TextBoxStationName;
    private TextBox TextBoxProduct;
    private TextBox TextBoxCloudStationName;
    private TabPage TabPageCloud;
    private FlowLayoutPanel FlowLayoutPanelCloud;
    private Panel PanelCloudTypeTravel;
    private VistaButton vistaButton1;
    private VistaButton VistaButtonCloudNext;
    private Label LabelCloudType;

    public FrmAddStation()
    {
      this.InitializeComponent();

      // The switch-port panels start hidden. DataChanged still keeps their two text boxes
      // mirrored, and ComposeDeviceXml still reads the first one.
      this.PanelSwitchPort1.Visible = false;
      this.PanelSwitchPort2.Visible = false;
    }

    /// <summary>
    /// Each caption is replaced by a resource string, with the current caption as the fallback, so
    /// a missing key leaves the designer text in place. The two connection strings are localized
    /// before they are copied onto the check boxes further down, so that order must be kept. Labels
    /// for input fields also pass through CheckLastChar with a colon.
    /// </summary>
    private void GlobalizeText()
    {
      this.Text = UtilityFunc.GetResourceString("STNSTUP", this.Text);

      this.StrSerialConnection = UtilityFunc.GetResourceString("SerialPort", StrSerialConnection);
      this.StrTcpIpConnection = UtilityFunc.GetResourceString("TCPIP", StrTcpIpConnection);

      //
      // First page
      //
      this.LabelConnection.Text = UtilityFunc.GetResourceString("Connection", "Connection") + ":";
      this.LabelProduct.Text = UtilityFunc.GetResourceString("Product", "Product") + ":";
      this.LabelStationName.Text = UtilityFunc.GetResourceString("STNAME", "Station Name") + ":";
      this.LabelEnterStationName.Text = UtilityFunc.GetResourceString("ENTSTNAME", this.LabelEnterStationName.Text);
      this.VistaButtonReviewBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonReviewBack.ButtonText);
      this.VistaButtonFinish.Text = UtilityFunc.GetResourceString("Finish", this.VistaButtonFinish.ButtonText);

      //
      // Select Product Type
      //
      this.VistaButtonNeph.Text = UtilityFunc.GetResourceString("Neph", this.VistaButtonNeph.ButtonText);
      this.VistaButtonPC.Text = UtilityFunc.GetResourceString("PC", this.VistaButtonPC.ButtonText);
      this.VistaButtonFS.Text = UtilityFunc.GetResourceString("FLS", this.VistaButtonFS.ButtonText);
      this.VistaButtonBAM.Text = UtilityFunc.GetResourceString("BAM", this.VistaButtonBAM.ButtonText);
      this.VistaButtonMET.Text = UtilityFunc.GetResourceString("MET", this.VistaButtonMET.ButtonText);
      this.VistaButtonBC.Text = UtilityFunc.GetResourceString("BC", this.VistaButtonBC.ButtonText);
      this.VistaButtonCloud.Text = UtilityFunc.GetResourceString("CLD", this.VistaButtonCloud.ButtonText);

      this.LabelSelectDeviceType.Text = UtilityFunc.GetResourceString("ADSTN1", this.LabelSelectDeviceType.Text);

      this.VistaButtonProductTypeNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonProductTypeNext.ButtonText);

      //
      // Neph
      //
      this.LabelNephType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelNephType.Text);
      this.VistaButtonNephBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonNephBack.ButtonText);
      this.VistaButtonNephNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonNephNext.ButtonText);

      //
      // PC
      //
      this.LabelPcType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelPcType.Text);
      this.VistaButtonPcBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonPcBack.ButtonText);
      this.VistaButtonPcNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonPcNext.ButtonText);

      //
      // FS
      //
      this.LabelFsType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelFsType.Text);
      this.VistaButtonFsBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonFsBack.ButtonText);
      this.VistaButtonFsNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonFsNext.ButtonText);

      //
      // BAM
      //
      this.LabelBamType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelBamType.Text);
      this.VistaButtonBamBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonBamBack.ButtonText);
      this.VistaButtonBamNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonBamNext.ButtonText);

      //
      // MET
      //
      this.LabelMetType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelMetType.Text);
      this.VistaButtonMetBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonMetBack.ButtonText);
      this.VistaButtonMetNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonMetNext.ButtonText);

      //
      // BC
      //
      this.LabelBcType.Text = UtilityFunc.GetResourceString("ADSTN2", this.LabelBcType.Text);
      this.VistaButtonBcBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonBcBack.ButtonText);
      this.VistaButtonBcNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonBcNext.ButtonText);

      //
      // Connection Type
      //
      this.LabelConnectionType.Text = UtilityFunc.GetResourceString("ADSTN3", this.LabelConnectionType.Text);
      this.CheckBoxTCP.Text = this.StrTcpIpConnection;
      this.CheckBoxCOM.Text = this.StrSerialConnection;

      this.VistaButtonConnectionBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonConnectionBack.ButtonText);
      this.VistaButtonConnectionNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonConnectionNext.ButtonText);

      //
      // Serial Port Setting
      //
      this.LabelSerialPortSetting.Text = UtilityFunc.GetResourceString("ADSTN4A", this.LabelSerialPortSetting.Text);
      this.LabelBaudRate.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("BaudRate", this.LabelBaudRate.Text), ':');
      this.LabelCommPort.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("ComPort", this.LabelCommPort.Text), ':');
      this.VistaButtonSerialBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonSerialBack.ButtonText);
      this.VistaButtonSerialNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonSerialNext.ButtonText);

      //
      // TCP/IP
      //
      this.LabelTcpIpSetting.Text = UtilityFunc.GetResourceString("ADSTN4B", this.LabelTcpIpSetting.Text);
      this.LabelIpPort.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("IpPort", this.LabelIpPort.Text), ':');
      this.LabelIpAddress.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("IpAddr", this.LabelIpAddress.Text), ':');
      this.VistaButtonTcpIpBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonTcpIpBack.ButtonText);
      this.VistaButtonTcpIpNext.Text = UtilityFunc.GetResourceString("NextStep", this.VistaButtonTcpIpNext.ButtonText);

      //
      // Cloud Setting
      //
      this.LabelCloudSetting.Text = UtilityFunc.GetResourceString("ADSTN2C", this.LabelCloudSetting.Text);
      this.LabelSerialNumber.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("SS", this.LabelSerialNumber.Text), ':');
      this.LabelApiKey.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("ApiKey", this.LabelApiKey.Text), ':');
      this.LabelCloudStationName.Text = UtilityFunc.CheckLastChar(UtilityFunc.GetResourceString("STNAME", this.LabelCloudStationName.Text), ':');
      this.VistaButtonCloudSettingBack.Text = UtilityFunc.GetResourceString("PrevStep", this.VistaButtonCloudSettingBack.ButtonText);
      this.VistaButtonCloudSettingFinish.Text = UtilityFunc.GetResourceString("Finish", this.VistaButtonCloudSettingFinish.ButtonText);
    }

    #region Medhod for Event Handler

    /// <summary>
    /// Captions are localized only when the form loads, not in the constructor. InitUI is a
    /// separate public call.
    /// </summary>
    private void FrmAddStation_Load(object sender, EventArgs e)
    {
      this.GlobalizeText();
    }

    /// <summary>
    /// Adds one model button per plug-in to the panel of the plug-in's category, and skips plug-ins
    /// tagged None. For example, a plug-in with category MET gets a button showing its ModelString
    /// in the MET panel. The panels are never cleared, so each call appends another full set of
    /// buttons. Afterwards the wizard is shown at the product-type page.
    /// </summary>
    public void InitUI()
    {
      foreach (PlugInInfoType plugInInfo in UtilityFunc.PlugInInfoList)
      {
        switch (plugInInfo.Category)
        {
          case CategoryTag.BAM:
            this.AddButton(this.FlowLayoutPanelBAM, plugInInfo.ModelString, global::TelneTec.Properties.Resources.BAMS_Icon_32px);
            break;
          case CategoryTag.BlackCarbon:
            this.AddButton(this.FlowLayoutPanelBC, plugInInfo.ModelString, Resources.Carbon_Monitor_Icon_32px);
            break;
          case CategoryTag.FilterSampler:
            this.AddButton(this.FlowLayoutPanelFS, plugInInfo.ModelString, Resources.Filter_Samples_Icon_Alt_32px);
            break;
          case CategoryTag.MET:
            this.AddButton(this.FlowLayoutPanelMET, plugInInfo.ModelString, Resources.MET_Logo_Icon_32px);
            break;
          case CategoryTag.Nephelometer:
            this.AddButton(this.FlowLayoutPanelNeph, plugInInfo.ModelString, Resources.Nephelometers_Icon_Alt_32px);
            break;
          case CategoryTag.ParticleCounter:
            this.AddButton(this.FlowLayoutPanelPC, plugInInfo.ModelString, Resources.Particle_Counters_Icon_32px);
            break;
          case CategoryTag.Cloud:
            this.AddButton(this.FlowLayoutPanelCloud, plugInInfo.ModelString, Resources.Cloud_Icon_32px);
            break;
          case CategoryTag.None:
            break;
        }
      }
      
      this.WizardCtrl.SelectedTab = this.TabPageSelectProductType;
    }

    /// <summary>
    /// The button text is the plug-in's ModelString, which VistaBtn_Click later matches to find the
    /// plug-in again. A click selects the model and a double click goes straight to GoNext. Buttons
    /// are 90 by 90 with a 32 by 32 icon.
    /// </summary>
    private void AddButton(Control Container, string BtnText, Image BtnImage)
    {
      VistaButton btn = new VistaButton();
      
      btn.BackColor = Color.Transparent;

      btn.BaseColor = Color.White;
      btn.BorderStyle = BorderStyle.None;
      btn.ButtonColor = Color.White;
      btn.ButtonColorDisabled = SystemColors.ActiveCaption;
      btn.ButtonColorDown = Color.Gold;
      btn.ButtonText = BtnText;
      btn.ButtonTextAlign = ContentAlignment.BottomCenter;
      btn.ButtonTextDown = BtnText;
      
      btn.ForeColor = Color.Black;
      btn.ForeColorDown = Color.Black;
      btn.CornerRadius = 10;

      btn.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
      btn.Size = new Size(90, 90);

      btn.Click += VistaBtn_Click;
      btn.DoubleClick += GoNext;
      btn.Image = BtnImage;
      btn.ImageAlign = ContentAlignment.MiddleCenter;
      btn.ImageSize = new Size(32, 32);

      Container.Controls.Add(btn);
    }

    /// <summary>
    /// Clears the pressed state in the panel of the current category and resolves the clicked
    /// button's text to the first plug-in with an equal ModelString. It then marks the button as
    /// pressed. If no plug-in matches, SelectedModel keeps its earlier value.
    /// </summary>
    private void VistaBtn_Click(object sender, EventArgs e)
    {
      VistaButton vistaBtn = sender as VistaButton;
      this.ProductSelected = true;

      // Only the panel of the category currently in SelectedProduct is cleared. Model buttons on
      // other category pages keep their pressed state.
      switch (this.SelectedProduct)
      {
        case CategoryTag.BAM:
          this.ResetVistaBtn(this.FlowLayoutPanelBAM);
          break;
        // Cloud does not reset its panel. SelectedModel is first set to the plug-in whose
        // ModelString is "ZalleZo", then overwritten by the loop below if the clicked button's
        // text matches a plug-in.
        case CategoryTag.Cloud:
          foreach (PlugInInfoType plugInInfo in UtilityFunc.PlugInInfoList)
          {
            if (plugInInfo.ModelString == "ZalleZo")
            {
              this.SelectedModel = plugInInfo;
              break;
            }
          }
          break;
        case CategoryTag.FilterSampler:
          this.ResetVistaBtn(this.FlowLayoutPanelFS);
          break;
        case CategoryTag.MET:
          this.ResetVistaBtn(this.FlowLayoutPanelMET);
          break;
        case CategoryTag.Nephelometer:
          this.ResetVistaBtn(this.FlowLayoutPanelNeph);
          break;
        case CategoryTag.ParticleCounter:
          this.ResetVistaBtn(this.FlowLayoutPanelPC);
          break;
        case CategoryTag.None:
          break;
      }
      // Matching is by text, so when two plug-ins share a ModelString the one listed first is
      // selected.
      foreach (PlugInInfoType plugInInfo in UtilityFunc.PlugInInfoList)
      {
        if (vistaBtn.ButtonText == plugInInfo.ModelString)
        {
          this.SelectedModel = plugInInfo;
          break;
        }
      }

      // This is set after the reset above, so the clicked button stays pressed while its siblings
      // are released.
      vistaBtn.Down = true;
    }

    /// <summary>
    /// Only direct children of the container are examined. Non-button controls are ignored.
    /// </summary>
    private void ResetVistaBtn(Control Container)
    {
      foreach (Control ctrl in Container.Controls)
      {
        if (ctrl is VistaButton)
        {
          (ctrl as VistaButton).Down = false;
        }
      }
    }

    private void ComboBoxCommPort_DropDown(object sender, EventArgs e)
    {
      // The port list is read again each time the drop-down opens, so ports that appear after the
      // form opened are offered. Replacing the DataSource also resets the list contents the
      // selection refers to.
      this.ComboBoxCommPort.DataSource = SerialPort.GetPortNames();
    }

    /// <summary>
    /// Serial is checked first, so if both boxes are checked the connection type is SerialPort. If
    /// neither is checked, ConnectType keeps its previous value, which starts from the Cloud type
    /// given in the field initializer.
    /// </summary>
    private void UpdateInputCtrl(object sender, EventArgs e)
    {
      if (CheckBoxCOM.Checked)
      {
        this.ConnectInfo.ConnectType = ConnectType.SerialPort;
      }
      else if (CheckBoxTCP.Checked)
      {
        // ComposeDeviceXml applies the same mapping, so the two places must change together.
        this.ConnectInfo.ConnectType = ConnectType.TcpIp;
      }

      // Each check box enables its own inputs independently, so both groups can be active at the
      // same time.
      this.ComboBoxCommPort.Enabled = CheckBoxCOM.Checked;
      this.ComboBoxBaudRate.Enabled = CheckBoxCOM.Checked;
      this.MaskedTextBoxIpAddress.Enabled = CheckBoxTCP.Checked;
      this.NumericUpDownIpPort.Enabled = CheckBoxTCP.Checked;

      // Validation runs again right away, so Finish reflects the new connection choice.
      this.DataChanged(sender, e);
    }

    /// <summary>
    /// Enables Finish only when a model is selected and the station name passes
    /// DirectoryFunc.IsValidFileName. A cloud model also needs a non-blank serial number and API
    /// key. Any other model needs either a serial setup with a port chosen and baud text present,
    /// or a TCP/IP setup with a port above zero and address text present. For example, TCP checked,
    /// port 502 and some address text gives true.
    /// </summary>
    private void DataChanged(object sender, EventArgs e)
    {
      bool bValid = false;

      if (this.SelectedModel != null)
      {
        if (DirectoryFunc.IsValidFileName(this.TextBoxStationName.Text))
        {
          if (this.SelectedModel.IsCloudDevice)
          {
            if (!string.IsNullOrWhiteSpace(this.MaskedTextBoxSN.Text) && !string.IsNullOrWhiteSpace(this.MaskedTextBoxApiKey.Text))
            {
              bValid = true;
            }
          }
          else
          {
            // The serial branch is tried first. If serial is checked but incomplete, a complete
            // TCP/IP setup can still make the input valid.
            if (this.CheckBoxCOM.Checked && this.ComboBoxCommPort.SelectedIndex >= 0 && !string.IsNullOrEmpty(this.ComboBoxBaudRate.Text))
            {
              bValid = true;
            }
            else if (this.CheckBoxTCP.Checked && this.NumericUpDownIpPort.Value > 0 && !string.IsNullOrEmpty(this.MaskedTextBoxIpAddress.Text))
            {
              bValid = true;
            }
          }
        }

        // Modem Switch Port
        if (this.MaskedTextBoxSwitchPort1.Equals(sender))
        {
          this.MaskedTextBoxSwitchPort2.TextChanged -= new EventHandler(this.DataChanged);
          this.MaskedTextBoxSwitchPort2.Text = this.MaskedTextBoxSwitchPort1.Text;
          this.MaskedTextBoxSwitchPort2.TextChanged += new EventHandler(this.DataChanged);
        }
        else if (this.MaskedTextBoxSwitchPort2.Equals(sender))
        {
          this.MaskedTextBoxSwitchPort1.TextChanged -= new EventHandler(this.DataChanged);
          this.MaskedTextBoxSwitchPort1.Text = this.MaskedTextBoxSwitchPort2.Text;
          this.MaskedTextBoxSwitchPort1.TextChanged += new EventHandler(this.DataChanged);
        }
      }

      // Every path that does not set bValid, including a null SelectedModel, leaves Finish
      // disabled.
      this.VistaButtonFinish.Enabled = bValid;
    }

    #endregion

    /// <summary>
    /// Returns the raw text. The XML copy is trimmed, so the two can differ by surrounding spaces.
    /// </summary>
    public string StationName
    {
      get { return this.TextBoxStationName.Text; }
    }

    /// <summary>
    /// Requires a selected model, because SelectedModel is dereferenced.
    /// </summary>
    public string Model
    {
      get { return this.SelectedModel.ModelString; }
    }

    /// <summary>
    /// Reads the connection back from the composed XML rather than from ConnectInfo, so it reflects
    /// what was pushed. ComposeDeviceXml must have run first so that DeviceXmlCtrl exists.
    /// </summary>
    public ConnectInfoType GetConnectInfo()
    {
      return XmlControl.PopConnectInfo(DeviceXmlCtrl.Search(null, XmlTag.Connection, true));
    }

    /// <summary>
    /// Also needs ComposeDeviceXml to have created DeviceXmlCtrl first.
    /// </summary>
    public string DeviceXmlString
    {
      get { return this.DeviceXmlCtrl.ToString(); }
    }

    /// <summary>
    /// Writes the device details and connection settings into the XML document, creating it on
    /// first use. Declared virtual so a derived form can change the composition, for example when
    /// editing an existing station.
    /// </summary>
    protected virtual void ComposeDeviceXml()
    {
      if (this.DeviceXmlCtrl == null)
      {
        // Create new Station
        this.DeviceXmlCtrl = new XmlControl(XmlTag.Root);
      }

      // The returned Device node is the parent of the model, name, serial number and cloud-flag
      // elements written next.
      XmlNode xmlDevice = this.DeviceXmlCtrl.UpdateXmlElement(null, XmlTag.Device, null);

      this.DeviceXmlCtrl.UpdateXmlElement(xmlDevice, XmlTag.Model, this.SelectedModel.ModelString);
      this.DeviceXmlCtrl.UpdateXmlElement(xmlDevice, XmlTag.StationName, this.TextBoxStationName.Text.Trim());
      this.DeviceXmlCtrl.UpdateXmlElement(xmlDevice, XmlTag.SerialNumber, this.MaskedTextBoxSN.Text.Trim());
      this.DeviceXmlCtrl.UpdateXmlElement(xmlDevice, XmlTag.IsCloudDevice, this.SelectedModel.IsCloudDevice);

      // A cloud model sets the category and cloud type but leaves ConnectType as UpdateInputCtrl
      // or the field initializer last set it.
      if (this.SelectedModel.IsCloudDevice)
      {
        this.ConnectInfo.ConnectCategory = ConnectCategoryType.Cloud;
        this.ConnectInfo.CloudType = CloudType.Gen5;
      }
      else
      {
        this.ConnectInfo.ConnectCategory = ConnectCategoryType.Local;
        // This uses the same serial-first precedence as UpdateInputCtrl. If neither box is
        // checked, the earlier ConnectType is kept.
        if (this.CheckBoxCOM.Checked)
        {
          this.ConnectInfo.ConnectType = ConnectType.SerialPort;
        }
        else if (this.CheckBoxTCP.Checked)
        {
          this.ConnectInfo.ConnectType = ConnectType.TcpIp;
        }
      }

      // Every input field is copied whatever the connection type, so the XML also carries, for
      // example, serial settings for a TCP/IP station.
      this.ConnectInfo.CloudInfo.ApiKey = this.MaskedTextBoxApiKey.Text.Trim();
      this.ConnectInfo.CloudInfo.SerialNumber = this.MaskedTextBoxSN.Text.Trim();
      this.ConnectInfo.ComPortInfo.ComPortName = this.ComboBoxCommPort.Text;
      // TryParse always assigns its out value. "9600" stores 9600, while empty or non-numeric text
      // stores 0.
      int.TryParse(this.ComboBoxBaudRate.Text.Trim(), out this.ConnectInfo.ComPortInfo.BaudRate);
      this.ConnectInfo.NetWorkInfo.IpAddress = this.MaskedTextBoxIpAddress.Text;
      // The NumericUpDown's decimal value is cast to int, which drops any fractional part.
      this.ConnectInfo.NetWorkInfo.IpPort = (int)this.NumericUpDownIpPort.Value;
      // Only the first switch-port box is stored, which is enough because DataChanged keeps the
      // two boxes equal.
      this.ConnectInfo.ModemInfo.SwitchPort = this.MaskedTextBoxSwitchPort1.Text;
      XmlControl.PushConnectInfo(this.ConnectInfo, this.DeviceXmlCtrl);
    }

    /// <summary>
    /// Does nothing when no XML has been composed yet.
    /// </summary>
    public void SaveToFile(string XmlFileName)
    {
      if (this.DeviceXmlCtrl != null)
      {
        this.DeviceXmlCtrl.WriteToFile(XmlFileName);
      }
    }

    /// <summary>
    /// The XML is composed before DialogResult is set, because setting it on a modal form closes
    /// the dialog and the caller then reads the results.
    /// </summary>
    private void BtnOK_Click(object sender, EventArgs e)
    {
      this.ComposeDeviceXml();

      this.DialogResult = DialogResult.OK;
    }

    private void BtnCancel_Click(object sender, EventArgs e)
    {
      // No XML is composed, so DeviceXmlCtrl stays as it was before the dialog opened.
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Each category handler records its category, releases every button on the product-type page
    /// and presses its own button. It does not change pages; the Next handler does that.
    /// </summary>
    private void VistaButtonNeph_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.Nephelometer;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonNeph.Down = true;
    }

    private void VistaButtonPC_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.ParticleCounter;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonPC.Down = true;
    }

    private void VistaButtonFS_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.FilterSampler;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonFS.Down = true;
    }

    private void VistaButtonBAM_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.BAM;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonBAM.Down = true;
    }

    private void VistaButtonMET_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.MET;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonMET.Down = true;
    }

    private void VistaButtonBC_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.BlackCarbon;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonBC.Down = true;
    }

    private void VistaButtonCloud_Click(object sender, EventArgs e)
    {
      this.SelectedProduct = CategoryTag.Cloud;
      this.ResetVistaBtn(this.FlowLayoutPanelProductType);
      this.VistaButtonCloud.Down = true;
    }

    /// <summary>
    /// The current page is recorded before switching so GoBack can return here. The category then
    /// picks the model page; for example, BlackCarbon opens the carbon page. With None selected,
    /// the wizard stays on this page.
    /// </summary>
    private void VistaButtonProductTypeNext_Click(object sender, EventArgs e)
    {
      this.PreviousTabPage = this.TabPageSelectProductType;

      switch (this.SelectedProduct)
      {
        case CategoryTag.BAM:
          this.WizardCtrl.SelectedTab = this.TabPageBAM;
          break;
        case CategoryTag.BlackCarbon:
          this.WizardCtrl.SelectedTab = this.TabPageCarbon;
          break;
        case CategoryTag.FilterSampler:
          this.WizardCtrl.SelectedTab = this.TabPageFilterSamplers;
          break;
        case CategoryTag.MET:
          this.WizardCtrl.SelectedTab = this.TabPageMET;
          break;
        case CategoryTag.Nephelometer:
          this.WizardCtrl.SelectedTab = this.TabPageNephelometers;
          break;
        case CategoryTag.ParticleCounter:
          this.WizardCtrl.SelectedTab = this.TabPagePC;
          break;
        case CategoryTag.Cloud:
          this.WizardCtrl.SelectedTab = this.TabPageCloud;
          break;
        case CategoryTag.None:
          this.WizardCtrl.SelectedTab = this.TabPageSelectProductType;
          break;
      }
    }

    /// <summary>
    /// Goes back a single step only. Because PreviousTabPage is only ever set to the product-type
    /// page, every back button wired here returns to product selection.
    /// </summary>
    private void GoBack(object sender, EventArgs e)
    {
      this.WizardCtrl.SelectedTab = this.PreviousTabPage;
    }
  }
}
