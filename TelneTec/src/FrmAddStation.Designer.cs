using TelneTec.Properties;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDevice;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TelneTec
{
    public partial class FrmAddStation : Form
    {

        /// <summary>
        /// Designer-built layout for the wizard; WizardCtrl tab order, not step numbers, fixes each
        /// page's index, and handlers navigate by it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddStation));
            this.WizardCtrl = new ClassLibraryBase.WizardControl();
            this.TabPageReview = new System.Windows.Forms.TabPage();
            this.PanelEnterStationName = new System.Windows.Forms.Panel();
            this.Panel31 = new System.Windows.Forms.Panel();
            this.Panel30 = new System.Windows.Forms.Panel();
            this.Panel29 = new System.Windows.Forms.Panel();
            this.PanelConnectionType = new System.Windows.Forms.Panel();
            this.TextBoxConnectionType = new System.Windows.Forms.TextBox();
            this.LabelConnection = new System.Windows.Forms.Label();
            this.PanelProduct = new System.Windows.Forms.Panel();
            this.TextBoxProduct = new System.Windows.Forms.TextBox();
            this.LabelProduct = new System.Windows.Forms.Label();
            this.PanelStationName = new System.Windows.Forms.Panel();
            this.TextBoxStationName = new System.Windows.Forms.TextBox();
            this.LabelStationName = new System.Windows.Forms.Label();
            this.LabelEnterStationName = new System.Windows.Forms.Label();
            this.PanelReviewTravel = new System.Windows.Forms.Panel();
            this.VistaButtonReviewBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonFinish = new ClassLibraryBase.VistaButton();
            this.TabPageSelectProductType = new System.Windows.Forms.TabPage();
            this.PanelProductType = new System.Windows.Forms.Panel();
            this.FlowLayoutPanelProductType = new System.Windows.Forms.FlowLayoutPanel();
            this.VistaButtonNeph = new ClassLibraryBase.VistaButton();
            this.VistaButtonPC = new ClassLibraryBase.VistaButton();
            this.VistaButtonFS = new ClassLibraryBase.VistaButton();
            this.VistaButtonBAM = new ClassLibraryBase.VistaButton();
            this.VistaButtonMET = new ClassLibraryBase.VistaButton();
            this.VistaButtonBC = new ClassLibraryBase.VistaButton();
            this.VistaButtonCloud = new ClassLibraryBase.VistaButton();
            this.LabelSelectDeviceType = new System.Windows.Forms.Label();
            this.PanelProductTypeTravel = new System.Windows.Forms.Panel();
            this.VistaButtonProductTypeNext = new ClassLibraryBase.VistaButton();
            this.TabPageNephelometers = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelNeph = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelNephType = new System.Windows.Forms.Label();
            this.PanelNephTravel = new System.Windows.Forms.Panel();
            this.VistaButtonNephBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonNephNext = new ClassLibraryBase.VistaButton();
            this.TabPagePC = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelPC = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelPcType = new System.Windows.Forms.Label();
            this.PanelPcTravel = new System.Windows.Forms.Panel();
            this.VistaButtonPcBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonPcNext = new ClassLibraryBase.VistaButton();
            this.TabPageFilterSamplers = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelFS = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelFsType = new System.Windows.Forms.Label();
            this.PanelFsTravel = new System.Windows.Forms.Panel();
            this.VistaButtonFsBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonFsNext = new ClassLibraryBase.VistaButton();
            this.TabPageBAM = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelBAM = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelBamType = new System.Windows.Forms.Label();
            this.PanelBamTravel = new System.Windows.Forms.Panel();
            this.VistaButtonBamBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonBamNext = new ClassLibraryBase.VistaButton();
            this.TabPageMET = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelMET = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelMetType = new System.Windows.Forms.Label();
            this.PanelMetTravel = new System.Windows.Forms.Panel();
            this.VistaButtonMetBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonMetNext = new ClassLibraryBase.VistaButton();
            this.TabPageCarbon = new System.Windows.Forms.TabPage();
            this.FlowLayoutPanelBC = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelBcType = new System.Windows.Forms.Label();
            this.PanelBcTravel = new System.Windows.Forms.Panel();
            this.VistaButtonBcBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonBcNext = new ClassLibraryBase.VistaButton();
            this.TabPageConnection = new System.Windows.Forms.TabPage();
            this.PanelConnectType = new System.Windows.Forms.Panel();
            this.CheckBoxTCP = new System.Windows.Forms.CheckBox();
            this.ImageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.PanelSpacer = new System.Windows.Forms.Panel();
            this.CheckBoxCOM = new System.Windows.Forms.CheckBox();
            this.LabelConnectionType = new System.Windows.Forms.Label();
            this.PanelConnectionTravel = new System.Windows.Forms.Panel();
            this.VistaButtonConnectionBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonConnectionNext = new ClassLibraryBase.VistaButton();
            this.TabPageSerialPortSetting = new System.Windows.Forms.TabPage();
            this.PanelSerialPortSetting = new System.Windows.Forms.Panel();
            this.PanelSwitchPort1 = new System.Windows.Forms.Panel();
            this.MaskedTextBoxSwitchPort1 = new System.Windows.Forms.MaskedTextBox();
            this.LabelSwitchPort1 = new System.Windows.Forms.Label();
            this.PanelBaudRate = new System.Windows.Forms.Panel();
            this.ComboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.LabelBaudRate = new System.Windows.Forms.Label();
            this.PanelCommPort = new System.Windows.Forms.Panel();
            this.ComboBoxCommPort = new System.Windows.Forms.ComboBox();
            this.LabelCommPort = new System.Windows.Forms.Label();
            this.LabelSerialPortSetting = new System.Windows.Forms.Label();
            this.PanelSerialPortSettingTravel = new System.Windows.Forms.Panel();
            this.VistaButtonSerialBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonSerialNext = new ClassLibraryBase.VistaButton();
            this.TabPageTcpIpSetting = new System.Windows.Forms.TabPage();
            this.PanelTcpIpSetting = new System.Windows.Forms.Panel();
            this.PanelSwitchPort2 = new System.Windows.Forms.Panel();
            this.MaskedTextBoxSwitchPort2 = new System.Windows.Forms.MaskedTextBox();
            this.LabelSwitchPort2 = new System.Windows.Forms.Label();
            this.PanelIpPort = new System.Windows.Forms.Panel();
            this.NumericUpDownIpPort = new System.Windows.Forms.NumericUpDown();
            this.LabelIpPort = new System.Windows.Forms.Label();
            this.PanelIpAddress = new System.Windows.Forms.Panel();
            this.MaskedTextBoxIpAddress = new System.Windows.Forms.MaskedTextBox();
            this.LabelIpAddress = new System.Windows.Forms.Label();
            this.LabelTcpIpSetting = new System.Windows.Forms.Label();
            this.PanelTcpIpSettingTravel = new System.Windows.Forms.Panel();
            this.VistaButtonTcpIpBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonTcpIpNext = new ClassLibraryBase.VistaButton();
            this.TabPageCloudSetting = new System.Windows.Forms.TabPage();
            this.PanelCloudSetting = new System.Windows.Forms.Panel();
            this.PanelSerialNumber = new System.Windows.Forms.Panel();
            this.MaskedTextBoxSN = new System.Windows.Forms.MaskedTextBox();
            this.LabelSerialNumber = new System.Windows.Forms.Label();
            this.PanelApiKey = new System.Windows.Forms.Panel();
            this.MaskedTextBoxApiKey = new System.Windows.Forms.MaskedTextBox();
            this.LabelApiKey = new System.Windows.Forms.Label();
            this.PanelCloudStationName = new System.Windows.Forms.Panel();
            this.TextBoxCloudStationName = new System.Windows.Forms.TextBox();
            this.LabelCloudStationName = new System.Windows.Forms.Label();
            this.LabelCloudSetting = new System.Windows.Forms.Label();
            this.PanelCloudTravel = new System.Windows.Forms.Panel();
            this.VistaButtonCloudSettingBack = new ClassLibraryBase.VistaButton();
            this.VistaButtonCloudSettingFinish = new ClassLibraryBase.VistaButton();
            this.PanelStation = new System.Windows.Forms.Panel();
            this.TabPageCloud = new System.Windows.Forms.TabPage();
            this.LabelCloudType = new System.Windows.Forms.Label();
            this.PanelCloudTypeTravel = new System.Windows.Forms.Panel();
            this.vistaButton1 = new ClassLibraryBase.VistaButton();
            this.VistaButtonCloudNext = new ClassLibraryBase.VistaButton();
            this.FlowLayoutPanelCloud = new System.Windows.Forms.FlowLayoutPanel();
            this.WizardCtrl.SuspendLayout();
            this.TabPageReview.SuspendLayout();
            this.PanelEnterStationName.SuspendLayout();
            this.PanelConnectionType.SuspendLayout();
            this.PanelProduct.SuspendLayout();
            this.PanelStationName.SuspendLayout();
            this.PanelReviewTravel.SuspendLayout();
            this.TabPageSelectProductType.SuspendLayout();
            this.PanelProductType.SuspendLayout();
            this.FlowLayoutPanelProductType.SuspendLayout();
            this.PanelProductTypeTravel.SuspendLayout();
            this.TabPageNephelometers.SuspendLayout();
            this.PanelNephTravel.SuspendLayout();
            this.TabPagePC.SuspendLayout();
            this.PanelPcTravel.SuspendLayout();
            this.TabPageFilterSamplers.SuspendLayout();
            this.PanelFsTravel.SuspendLayout();
            this.TabPageBAM.SuspendLayout();
            this.PanelBamTravel.SuspendLayout();
            this.TabPageMET.SuspendLayout();
            this.PanelMetTravel.SuspendLayout();
            this.TabPageCarbon.SuspendLayout();
            this.PanelBcTravel.SuspendLayout();
            this.TabPageConnection.SuspendLayout();
            this.PanelConnectType.SuspendLayout();
            this.PanelConnectionTravel.SuspendLayout();
            this.TabPageSerialPortSetting.SuspendLayout();
            this.PanelSerialPortSetting.SuspendLayout();
            this.PanelSwitchPort1.SuspendLayout();
            this.PanelBaudRate.SuspendLayout();
            this.PanelCommPort.SuspendLayout();
            this.PanelSerialPortSettingTravel.SuspendLayout();
            this.TabPageTcpIpSetting.SuspendLayout();
            this.PanelTcpIpSetting.SuspendLayout();
            this.PanelSwitchPort2.SuspendLayout();
            this.PanelIpPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).BeginInit();
            this.PanelIpAddress.SuspendLayout();
            this.PanelTcpIpSettingTravel.SuspendLayout();
            this.TabPageCloudSetting.SuspendLayout();
            this.PanelCloudSetting.SuspendLayout();
            this.PanelSerialNumber.SuspendLayout();
            this.PanelApiKey.SuspendLayout();
            this.PanelCloudStationName.SuspendLayout();
            this.PanelCloudTravel.SuspendLayout();
            this.TabPageCloud.SuspendLayout();
            this.PanelCloudTypeTravel.SuspendLayout();
            this.SuspendLayout();
            // 
            // WizardCtrl
            // 
            this.WizardCtrl.Controls.Add(this.TabPageReview);
            this.WizardCtrl.Controls.Add(this.TabPageSelectProductType);
            this.WizardCtrl.Controls.Add(this.TabPageNephelometers);
            this.WizardCtrl.Controls.Add(this.TabPagePC);
            this.WizardCtrl.Controls.Add(this.TabPageFilterSamplers);
            this.WizardCtrl.Controls.Add(this.TabPageBAM);
            this.WizardCtrl.Controls.Add(this.TabPageMET);
            this.WizardCtrl.Controls.Add(this.TabPageCarbon);
            this.WizardCtrl.Controls.Add(this.TabPageCloud);
            this.WizardCtrl.Controls.Add(this.TabPageConnection);
            this.WizardCtrl.Controls.Add(this.TabPageSerialPortSetting);
            this.WizardCtrl.Controls.Add(this.TabPageTcpIpSetting);
            this.WizardCtrl.Controls.Add(this.TabPageCloudSetting);
            this.WizardCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardCtrl.Location = new System.Drawing.Point(0, 0);
            this.WizardCtrl.Name = "WizardCtrl";
            this.WizardCtrl.SelectedIndex = 0;
            this.WizardCtrl.Size = new System.Drawing.Size(517, 368);
            this.WizardCtrl.TabIndex = 38;
            this.WizardCtrl.SelectedIndexChanged += new System.EventHandler(this.WizardCtrl_SelectedIndexChanged);
            // 
            // TabPageReview
            // 
            this.TabPageReview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageReview.Controls.Add(this.PanelEnterStationName);
            this.TabPageReview.Controls.Add(this.LabelEnterStationName);
            this.TabPageReview.Controls.Add(this.PanelReviewTravel);
            this.TabPageReview.Location = new System.Drawing.Point(4, 22);
            this.TabPageReview.Name = "TabPageReview";
            this.TabPageReview.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageReview.Size = new System.Drawing.Size(509, 342);
            this.TabPageReview.TabIndex = 10;
            // 
            // PanelEnterStationName
            // 
            this.PanelEnterStationName.Controls.Add(this.Panel31);
            this.PanelEnterStationName.Controls.Add(this.Panel30);
            this.PanelEnterStationName.Controls.Add(this.Panel29);
            this.PanelEnterStationName.Controls.Add(this.PanelConnectionType);
            this.PanelEnterStationName.Controls.Add(this.PanelProduct);
            this.PanelEnterStationName.Controls.Add(this.PanelStationName);
            this.PanelEnterStationName.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelEnterStationName.Location = new System.Drawing.Point(3, 26);
            this.PanelEnterStationName.Name = "PanelEnterStationName";
            this.PanelEnterStationName.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.PanelEnterStationName.Size = new System.Drawing.Size(331, 223);
            this.PanelEnterStationName.TabIndex = 35;
            // 
            // Panel31
            // 
            this.Panel31.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel31.Location = new System.Drawing.Point(2, 130);
            this.Panel31.Name = "Panel31";
            this.Panel31.Size = new System.Drawing.Size(327, 25);
            this.Panel31.TabIndex = 5;
            // 
            // Panel30
            // 
            this.Panel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel30.Location = new System.Drawing.Point(2, 105);
            this.Panel30.Name = "Panel30";
            this.Panel30.Size = new System.Drawing.Size(327, 25);
            this.Panel30.TabIndex = 4;
            // 
            // Panel29
            // 
            this.Panel29.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel29.Location = new System.Drawing.Point(2, 80);
            this.Panel29.Name = "Panel29";
            this.Panel29.Size = new System.Drawing.Size(327, 25);
            this.Panel29.TabIndex = 3;
            // 
            // PanelConnectionType
            // 
            this.PanelConnectionType.Controls.Add(this.TextBoxConnectionType);
            this.PanelConnectionType.Controls.Add(this.LabelConnection);
            this.PanelConnectionType.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelConnectionType.Location = new System.Drawing.Point(2, 55);
            this.PanelConnectionType.Name = "PanelConnectionType";
            this.PanelConnectionType.Size = new System.Drawing.Size(327, 25);
            this.PanelConnectionType.TabIndex = 2;
            // 
            // TextBoxConnectionType
            // 
            this.TextBoxConnectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxConnectionType.Location = new System.Drawing.Point(83, 0);
            this.TextBoxConnectionType.Name = "TextBoxConnectionType";
            this.TextBoxConnectionType.ReadOnly = true;
            this.TextBoxConnectionType.Size = new System.Drawing.Size(244, 20);
            this.TextBoxConnectionType.TabIndex = 36;
            // 
            // LabelConnection
            // 
            this.LabelConnection.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelConnection.ForeColor = System.Drawing.Color.White;
            this.LabelConnection.Location = new System.Drawing.Point(0, 0);
            this.LabelConnection.Name = "LabelConnection";
            this.LabelConnection.Size = new System.Drawing.Size(83, 25);
            this.LabelConnection.TabIndex = 35;
            this.LabelConnection.Text = "Connection:";
            this.LabelConnection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelProduct
            // 
            this.PanelProduct.Controls.Add(this.TextBoxProduct);
            this.PanelProduct.Controls.Add(this.LabelProduct);
            this.PanelProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelProduct.Location = new System.Drawing.Point(2, 30);
            this.PanelProduct.Name = "PanelProduct";
            this.PanelProduct.Size = new System.Drawing.Size(327, 25);
            this.PanelProduct.TabIndex = 1;
            // 
            // TextBoxProduct
            // 
            this.TextBoxProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxProduct.Location = new System.Drawing.Point(83, 0);
            this.TextBoxProduct.Name = "TextBoxProduct";
            this.TextBoxProduct.ReadOnly = true;
            this.TextBoxProduct.Size = new System.Drawing.Size(244, 20);
            this.TextBoxProduct.TabIndex = 35;
            // 
            // LabelProduct
            // 
            this.LabelProduct.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelProduct.ForeColor = System.Drawing.Color.White;
            this.LabelProduct.Location = new System.Drawing.Point(0, 0);
            this.LabelProduct.Name = "LabelProduct";
            this.LabelProduct.Size = new System.Drawing.Size(83, 25);
            this.LabelProduct.TabIndex = 34;
            this.LabelProduct.Text = "Product:";
            this.LabelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelStationName
            // 
            this.PanelStationName.Controls.Add(this.TextBoxStationName);
            this.PanelStationName.Controls.Add(this.LabelStationName);
            this.PanelStationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelStationName.Location = new System.Drawing.Point(2, 5);
            this.PanelStationName.Name = "PanelStationName";
            this.PanelStationName.Size = new System.Drawing.Size(327, 25);
            this.PanelStationName.TabIndex = 0;
            // 
            // TextBoxStationName
            // 
            this.TextBoxStationName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxStationName.Location = new System.Drawing.Point(83, 0);
            this.TextBoxStationName.MaxLength = 100;
            this.TextBoxStationName.Name = "TextBoxStationName";
            this.TextBoxStationName.Size = new System.Drawing.Size(244, 20);
            this.TextBoxStationName.TabIndex = 32;
            this.TextBoxStationName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelStationName
            // 
            this.LabelStationName.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelStationName.ForeColor = System.Drawing.Color.White;
            this.LabelStationName.Location = new System.Drawing.Point(0, 0);
            this.LabelStationName.Name = "LabelStationName";
            this.LabelStationName.Size = new System.Drawing.Size(83, 25);
            this.LabelStationName.TabIndex = 31;
            this.LabelStationName.Text = "Station Name:";
            this.LabelStationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelEnterStationName
            // 
            this.LabelEnterStationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelEnterStationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelEnterStationName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelEnterStationName.Location = new System.Drawing.Point(3, 3);
            this.LabelEnterStationName.Name = "LabelEnterStationName";
            this.LabelEnterStationName.Size = new System.Drawing.Size(503, 23);
            this.LabelEnterStationName.TabIndex = 36;
            this.LabelEnterStationName.Text = "Enter a Station Name below and press Finish to add your new station.";
            this.LabelEnterStationName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelReviewTravel
            // 
            this.PanelReviewTravel.Controls.Add(this.VistaButtonReviewBack);
            this.PanelReviewTravel.Controls.Add(this.VistaButtonFinish);
            this.PanelReviewTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelReviewTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelReviewTravel.Name = "PanelReviewTravel";
            this.PanelReviewTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelReviewTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelReviewTravel.TabIndex = 2;
            // 
            // VistaButtonReviewBack
            // 
            this.VistaButtonReviewBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonReviewBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonReviewBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonReviewBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonReviewBack.ButtonText = "Back";
            this.VistaButtonReviewBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonReviewBack.ButtonTextDown = "Cancel";
            this.VistaButtonReviewBack.CornerRadius = 0;
            this.VistaButtonReviewBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonReviewBack.FollowThemeColorTone = true;
            this.VistaButtonReviewBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonReviewBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonReviewBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonReviewBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonReviewBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonReviewBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonReviewBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonReviewBack.HintText = "";
            this.VistaButtonReviewBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonReviewBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonReviewBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonReviewBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonReviewBack.Name = "VistaButtonReviewBack";
            this.VistaButtonReviewBack.OptionalButtonText = null;
            this.VistaButtonReviewBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonReviewBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonReviewBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonReviewBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonReviewBack.SyncButtonForeColor = true;
            this.VistaButtonReviewBack.TabIndex = 1;
            this.VistaButtonReviewBack.Click += new System.EventHandler(this.GoTabPageConnection);
            // 
            // VistaButtonFinish
            // 
            this.VistaButtonFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonFinish.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonFinish.BaseColor = System.Drawing.Color.White;
            this.VistaButtonFinish.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonFinish.ButtonText = "Finish";
            this.VistaButtonFinish.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonFinish.ButtonTextDown = "Finish";
            this.VistaButtonFinish.CornerRadius = 0;
            this.VistaButtonFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonFinish.Enabled = false;
            this.VistaButtonFinish.FollowThemeColorTone = true;
            this.VistaButtonFinish.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFinish.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonFinish.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFinish.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonFinish.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFinish.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonFinish.HintText = "";
            this.VistaButtonFinish.Image = global::TelneTec.Properties.Resources.Finish_Icon_32px;
            this.VistaButtonFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonFinish.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonFinish.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonFinish.Name = "VistaButtonFinish";
            this.VistaButtonFinish.OptionalButtonText = null;
            this.VistaButtonFinish.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonFinish.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonFinish.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFinish.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonFinish.SyncButtonForeColor = true;
            this.VistaButtonFinish.TabIndex = 0;
            this.VistaButtonFinish.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // TabPageSelectProductType
            // 
            this.TabPageSelectProductType.Controls.Add(this.PanelProductType);
            this.TabPageSelectProductType.Location = new System.Drawing.Point(4, 22);
            this.TabPageSelectProductType.Name = "TabPageSelectProductType";
            this.TabPageSelectProductType.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSelectProductType.Size = new System.Drawing.Size(509, 342);
            this.TabPageSelectProductType.TabIndex = 0;
            this.TabPageSelectProductType.UseVisualStyleBackColor = true;
            // 
            // PanelProductType
            // 
            this.PanelProductType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.PanelProductType.Controls.Add(this.FlowLayoutPanelProductType);
            this.PanelProductType.Controls.Add(this.LabelSelectDeviceType);
            this.PanelProductType.Controls.Add(this.PanelProductTypeTravel);
            this.PanelProductType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelProductType.Location = new System.Drawing.Point(3, 3);
            this.PanelProductType.Name = "PanelProductType";
            this.PanelProductType.Size = new System.Drawing.Size(503, 336);
            this.PanelProductType.TabIndex = 0;
            // 
            // FlowLayoutPanelProductType
            // 
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonNeph);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonPC);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonFS);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonBAM);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonMET);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonBC);
            this.FlowLayoutPanelProductType.Controls.Add(this.VistaButtonCloud);
            this.FlowLayoutPanelProductType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelProductType.Location = new System.Drawing.Point(0, 23);
            this.FlowLayoutPanelProductType.Name = "FlowLayoutPanelProductType";
            this.FlowLayoutPanelProductType.Padding = new System.Windows.Forms.Padding(5);
            this.FlowLayoutPanelProductType.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelProductType.TabIndex = 1;
            // 
            // VistaButtonNeph
            // 
            this.VistaButtonNeph.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonNeph.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonNeph.BaseColor = System.Drawing.Color.White;
            this.VistaButtonNeph.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonNeph.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonNeph.ButtonText = "Nephelometer";
            this.VistaButtonNeph.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonNeph.ButtonTextDown = "Nephelometer";
            this.VistaButtonNeph.CornerRadius = 10;
            this.VistaButtonNeph.FollowThemeColorTone = true;
            this.VistaButtonNeph.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNeph.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNeph.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonNeph.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNeph.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonNeph.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNeph.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonNeph.HintText = "";
            this.VistaButtonNeph.Image = global::TelneTec.Properties.Resources.Nephelometers_Icon_Alt_32px;
            this.VistaButtonNeph.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonNeph.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonNeph.Location = new System.Drawing.Point(8, 8);
            this.VistaButtonNeph.Name = "VistaButtonNeph";
            this.VistaButtonNeph.OptionalButtonText = null;
            this.VistaButtonNeph.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonNeph.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonNeph.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNeph.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonNeph.SyncButtonForeColor = false;
            this.VistaButtonNeph.TabIndex = 0;
            this.VistaButtonNeph.Click += new System.EventHandler(this.VistaButtonNeph_Click);
            this.VistaButtonNeph.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonPC
            // 
            this.VistaButtonPC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonPC.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonPC.BaseColor = System.Drawing.Color.White;
            this.VistaButtonPC.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonPC.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonPC.ButtonText = "Particle Counter";
            this.VistaButtonPC.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonPC.ButtonTextDown = "Particle Counter";
            this.VistaButtonPC.CornerRadius = 10;
            this.VistaButtonPC.FollowThemeColorTone = true;
            this.VistaButtonPC.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPC.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPC.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonPC.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPC.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonPC.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPC.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonPC.HintText = "";
            this.VistaButtonPC.Image = global::TelneTec.Properties.Resources.Particle_Counters_Icon_32px;
            this.VistaButtonPC.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonPC.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonPC.Location = new System.Drawing.Point(104, 8);
            this.VistaButtonPC.Name = "VistaButtonPC";
            this.VistaButtonPC.OptionalButtonText = null;
            this.VistaButtonPC.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonPC.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonPC.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPC.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonPC.SyncButtonForeColor = true;
            this.VistaButtonPC.TabIndex = 1;
            this.VistaButtonPC.Click += new System.EventHandler(this.VistaButtonPC_Click);
            this.VistaButtonPC.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonFS
            // 
            this.VistaButtonFS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonFS.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonFS.BaseColor = System.Drawing.Color.White;
            this.VistaButtonFS.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonFS.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonFS.ButtonText = "Filter Sampler";
            this.VistaButtonFS.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonFS.ButtonTextDown = "Filter Sampler";
            this.VistaButtonFS.CornerRadius = 10;
            this.VistaButtonFS.FollowThemeColorTone = true;
            this.VistaButtonFS.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFS.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFS.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonFS.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFS.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonFS.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFS.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonFS.HintText = "";
            this.VistaButtonFS.Image = global::TelneTec.Properties.Resources.Filter_Samples_Icon_Alt_32px;
            this.VistaButtonFS.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonFS.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonFS.Location = new System.Drawing.Point(200, 8);
            this.VistaButtonFS.Name = "VistaButtonFS";
            this.VistaButtonFS.OptionalButtonText = null;
            this.VistaButtonFS.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonFS.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonFS.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFS.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonFS.SyncButtonForeColor = true;
            this.VistaButtonFS.TabIndex = 2;
            this.VistaButtonFS.Click += new System.EventHandler(this.VistaButtonFS_Click);
            this.VistaButtonFS.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonBAM
            // 
            this.VistaButtonBAM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBAM.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBAM.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBAM.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonBAM.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonBAM.ButtonText = "BAM";
            this.VistaButtonBAM.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBAM.ButtonTextDown = "BAM";
            this.VistaButtonBAM.CornerRadius = 10;
            this.VistaButtonBAM.FollowThemeColorTone = true;
            this.VistaButtonBAM.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBAM.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBAM.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonBAM.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBAM.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonBAM.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBAM.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBAM.HintText = "";
            this.VistaButtonBAM.Image = global::TelneTec.Properties.Resources.BAMS_Icon_32px;
            this.VistaButtonBAM.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBAM.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBAM.Location = new System.Drawing.Point(296, 8);
            this.VistaButtonBAM.Name = "VistaButtonBAM";
            this.VistaButtonBAM.OptionalButtonText = null;
            this.VistaButtonBAM.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBAM.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBAM.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBAM.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonBAM.SyncButtonForeColor = true;
            this.VistaButtonBAM.TabIndex = 3;
            this.VistaButtonBAM.Click += new System.EventHandler(this.VistaButtonBAM_Click);
            this.VistaButtonBAM.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonMET
            // 
            this.VistaButtonMET.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonMET.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonMET.BaseColor = System.Drawing.Color.White;
            this.VistaButtonMET.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonMET.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonMET.ButtonText = "MET";
            this.VistaButtonMET.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonMET.ButtonTextDown = "MET";
            this.VistaButtonMET.CornerRadius = 10;
            this.VistaButtonMET.FollowThemeColorTone = true;
            this.VistaButtonMET.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMET.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMET.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonMET.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMET.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonMET.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMET.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonMET.HintText = "";
            this.VistaButtonMET.Image = global::TelneTec.Properties.Resources.MET_Logo_Icon_32px;
            this.VistaButtonMET.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonMET.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonMET.Location = new System.Drawing.Point(392, 8);
            this.VistaButtonMET.Name = "VistaButtonMET";
            this.VistaButtonMET.OptionalButtonText = null;
            this.VistaButtonMET.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonMET.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonMET.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMET.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonMET.SyncButtonForeColor = true;
            this.VistaButtonMET.TabIndex = 4;
            this.VistaButtonMET.Click += new System.EventHandler(this.VistaButtonMET_Click);
            this.VistaButtonMET.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonBC
            // 
            this.VistaButtonBC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBC.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBC.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBC.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonBC.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonBC.ButtonText = "Black Carbon";
            this.VistaButtonBC.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBC.ButtonTextDown = "Black Carbon";
            this.VistaButtonBC.CornerRadius = 10;
            this.VistaButtonBC.FollowThemeColorTone = true;
            this.VistaButtonBC.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBC.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBC.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonBC.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBC.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonBC.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBC.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBC.HintText = "";
            this.VistaButtonBC.Image = global::TelneTec.Properties.Resources.Carbon_Monitor_Icon_32px;
            this.VistaButtonBC.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBC.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBC.Location = new System.Drawing.Point(8, 104);
            this.VistaButtonBC.Name = "VistaButtonBC";
            this.VistaButtonBC.OptionalButtonText = null;
            this.VistaButtonBC.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBC.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBC.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBC.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonBC.SyncButtonForeColor = true;
            this.VistaButtonBC.TabIndex = 5;
            this.VistaButtonBC.Click += new System.EventHandler(this.VistaButtonBC_Click);
            this.VistaButtonBC.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // VistaButtonCloud
            // 
            this.VistaButtonCloud.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonCloud.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonCloud.BaseColor = System.Drawing.Color.White;
            this.VistaButtonCloud.ButtonColor = System.Drawing.Color.White;
            this.VistaButtonCloud.ButtonColorDown = System.Drawing.Color.Gold;
            this.VistaButtonCloud.ButtonText = "Cloud";
            this.VistaButtonCloud.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonCloud.ButtonTextDown = "Cloud";
            this.VistaButtonCloud.CornerRadius = 10;
            this.VistaButtonCloud.FollowThemeColorTone = true;
            this.VistaButtonCloud.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloud.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloud.ForeColor = System.Drawing.Color.Black;
            this.VistaButtonCloud.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloud.ForeColorDown = System.Drawing.Color.Black;
            this.VistaButtonCloud.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloud.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonCloud.HintText = "";
            this.VistaButtonCloud.Image = global::TelneTec.Properties.Resources.Cloud_Icon_32px;
            this.VistaButtonCloud.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonCloud.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonCloud.Location = new System.Drawing.Point(104, 104);
            this.VistaButtonCloud.Name = "VistaButtonCloud";
            this.VistaButtonCloud.OptionalButtonText = null;
            this.VistaButtonCloud.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonCloud.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonCloud.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloud.Size = new System.Drawing.Size(90, 90);
            this.VistaButtonCloud.SyncButtonForeColor = true;
            this.VistaButtonCloud.TabIndex = 6;
            this.VistaButtonCloud.Click += new System.EventHandler(this.VistaButtonCloud_Click);
            this.VistaButtonCloud.DoubleClick += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // LabelSelectDeviceType
            // 
            this.LabelSelectDeviceType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelSelectDeviceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSelectDeviceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelSelectDeviceType.Location = new System.Drawing.Point(0, 0);
            this.LabelSelectDeviceType.Name = "LabelSelectDeviceType";
            this.LabelSelectDeviceType.Size = new System.Drawing.Size(503, 23);
            this.LabelSelectDeviceType.TabIndex = 2;
            this.LabelSelectDeviceType.Text = "1. Select Your Device\'s Product Type.";
            this.LabelSelectDeviceType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelProductTypeTravel
            // 
            this.PanelProductTypeTravel.Controls.Add(this.VistaButtonProductTypeNext);
            this.PanelProductTypeTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelProductTypeTravel.Location = new System.Drawing.Point(0, 246);
            this.PanelProductTypeTravel.Name = "PanelProductTypeTravel";
            this.PanelProductTypeTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelProductTypeTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelProductTypeTravel.TabIndex = 0;
            // 
            // VistaButtonProductTypeNext
            // 
            this.VistaButtonProductTypeNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonProductTypeNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonProductTypeNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonProductTypeNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonProductTypeNext.ButtonText = "Next";
            this.VistaButtonProductTypeNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonProductTypeNext.ButtonTextDown = "Next";
            this.VistaButtonProductTypeNext.CornerRadius = 0;
            this.VistaButtonProductTypeNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonProductTypeNext.FollowThemeColorTone = true;
            this.VistaButtonProductTypeNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonProductTypeNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonProductTypeNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonProductTypeNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonProductTypeNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonProductTypeNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonProductTypeNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonProductTypeNext.HintText = "";
            this.VistaButtonProductTypeNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonProductTypeNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonProductTypeNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonProductTypeNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonProductTypeNext.Name = "VistaButtonProductTypeNext";
            this.VistaButtonProductTypeNext.OptionalButtonText = null;
            this.VistaButtonProductTypeNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonProductTypeNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonProductTypeNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonProductTypeNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonProductTypeNext.SyncButtonForeColor = true;
            this.VistaButtonProductTypeNext.TabIndex = 0;
            this.VistaButtonProductTypeNext.Click += new System.EventHandler(this.VistaButtonProductTypeNext_Click);
            // 
            // TabPageNephelometers
            // 
            this.TabPageNephelometers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageNephelometers.Controls.Add(this.FlowLayoutPanelNeph);
            this.TabPageNephelometers.Controls.Add(this.LabelNephType);
            this.TabPageNephelometers.Controls.Add(this.PanelNephTravel);
            this.TabPageNephelometers.Location = new System.Drawing.Point(4, 22);
            this.TabPageNephelometers.Name = "TabPageNephelometers";
            this.TabPageNephelometers.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageNephelometers.Size = new System.Drawing.Size(509, 342);
            this.TabPageNephelometers.TabIndex = 1;
            // 
            // FlowLayoutPanelNeph
            // 
            this.FlowLayoutPanelNeph.AutoScroll = true;
            this.FlowLayoutPanelNeph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelNeph.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelNeph.Name = "FlowLayoutPanelNeph";
            this.FlowLayoutPanelNeph.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelNeph.TabIndex = 2;
            // 
            // LabelNephType
            // 
            this.LabelNephType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelNephType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNephType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelNephType.Location = new System.Drawing.Point(3, 3);
            this.LabelNephType.Name = "LabelNephType";
            this.LabelNephType.Size = new System.Drawing.Size(503, 23);
            this.LabelNephType.TabIndex = 3;
            this.LabelNephType.Text = "2. Select Your Product Type.";
            this.LabelNephType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelNephTravel
            // 
            this.PanelNephTravel.Controls.Add(this.VistaButtonNephBack);
            this.PanelNephTravel.Controls.Add(this.VistaButtonNephNext);
            this.PanelNephTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelNephTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelNephTravel.Name = "PanelNephTravel";
            this.PanelNephTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelNephTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelNephTravel.TabIndex = 1;
            // 
            // VistaButtonNephBack
            // 
            this.VistaButtonNephBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonNephBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonNephBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonNephBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonNephBack.ButtonText = "Back";
            this.VistaButtonNephBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonNephBack.ButtonTextDown = "Cancel";
            this.VistaButtonNephBack.CornerRadius = 0;
            this.VistaButtonNephBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonNephBack.FollowThemeColorTone = true;
            this.VistaButtonNephBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonNephBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNephBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonNephBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNephBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonNephBack.HintText = "";
            this.VistaButtonNephBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonNephBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonNephBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonNephBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonNephBack.Name = "VistaButtonNephBack";
            this.VistaButtonNephBack.OptionalButtonText = null;
            this.VistaButtonNephBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonNephBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonNephBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonNephBack.SyncButtonForeColor = true;
            this.VistaButtonNephBack.TabIndex = 1;
            this.VistaButtonNephBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonNephNext
            // 
            this.VistaButtonNephNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonNephNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonNephNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonNephNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonNephNext.ButtonText = "Next";
            this.VistaButtonNephNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonNephNext.ButtonTextDown = "Next";
            this.VistaButtonNephNext.CornerRadius = 0;
            this.VistaButtonNephNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonNephNext.FollowThemeColorTone = true;
            this.VistaButtonNephNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonNephNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNephNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonNephNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonNephNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonNephNext.HintText = "";
            this.VistaButtonNephNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonNephNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonNephNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonNephNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonNephNext.Name = "VistaButtonNephNext";
            this.VistaButtonNephNext.OptionalButtonText = null;
            this.VistaButtonNephNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonNephNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonNephNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonNephNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonNephNext.SyncButtonForeColor = true;
            this.VistaButtonNephNext.TabIndex = 0;
            this.VistaButtonNephNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPagePC
            // 
            this.TabPagePC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPagePC.Controls.Add(this.FlowLayoutPanelPC);
            this.TabPagePC.Controls.Add(this.LabelPcType);
            this.TabPagePC.Controls.Add(this.PanelPcTravel);
            this.TabPagePC.Location = new System.Drawing.Point(4, 22);
            this.TabPagePC.Name = "TabPagePC";
            this.TabPagePC.Padding = new System.Windows.Forms.Padding(3);
            this.TabPagePC.Size = new System.Drawing.Size(509, 342);
            this.TabPagePC.TabIndex = 2;
            // 
            // FlowLayoutPanelPC
            // 
            this.FlowLayoutPanelPC.AutoScroll = true;
            this.FlowLayoutPanelPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelPC.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelPC.Name = "FlowLayoutPanelPC";
            this.FlowLayoutPanelPC.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelPC.TabIndex = 3;
            // 
            // LabelPcType
            // 
            this.LabelPcType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelPcType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPcType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelPcType.Location = new System.Drawing.Point(3, 3);
            this.LabelPcType.Name = "LabelPcType";
            this.LabelPcType.Size = new System.Drawing.Size(503, 23);
            this.LabelPcType.TabIndex = 4;
            this.LabelPcType.Text = "2. Select Your Product Type.";
            this.LabelPcType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelPcTravel
            // 
            this.PanelPcTravel.Controls.Add(this.VistaButtonPcBack);
            this.PanelPcTravel.Controls.Add(this.VistaButtonPcNext);
            this.PanelPcTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelPcTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelPcTravel.Name = "PanelPcTravel";
            this.PanelPcTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelPcTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelPcTravel.TabIndex = 2;
            // 
            // VistaButtonPcBack
            // 
            this.VistaButtonPcBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonPcBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonPcBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonPcBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonPcBack.ButtonText = "Back";
            this.VistaButtonPcBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonPcBack.ButtonTextDown = "Cancel";
            this.VistaButtonPcBack.CornerRadius = 0;
            this.VistaButtonPcBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonPcBack.FollowThemeColorTone = true;
            this.VistaButtonPcBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonPcBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPcBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonPcBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPcBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonPcBack.HintText = "";
            this.VistaButtonPcBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonPcBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonPcBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonPcBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonPcBack.Name = "VistaButtonPcBack";
            this.VistaButtonPcBack.OptionalButtonText = null;
            this.VistaButtonPcBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonPcBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonPcBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonPcBack.SyncButtonForeColor = true;
            this.VistaButtonPcBack.TabIndex = 1;
            this.VistaButtonPcBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonPcNext
            // 
            this.VistaButtonPcNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonPcNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonPcNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonPcNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonPcNext.ButtonText = "Next";
            this.VistaButtonPcNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonPcNext.ButtonTextDown = "Next";
            this.VistaButtonPcNext.CornerRadius = 0;
            this.VistaButtonPcNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonPcNext.FollowThemeColorTone = true;
            this.VistaButtonPcNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonPcNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPcNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonPcNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonPcNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonPcNext.HintText = "";
            this.VistaButtonPcNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonPcNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonPcNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonPcNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonPcNext.Name = "VistaButtonPcNext";
            this.VistaButtonPcNext.OptionalButtonText = null;
            this.VistaButtonPcNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonPcNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonPcNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonPcNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonPcNext.SyncButtonForeColor = true;
            this.VistaButtonPcNext.TabIndex = 0;
            this.VistaButtonPcNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPageFilterSamplers
            // 
            this.TabPageFilterSamplers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageFilterSamplers.Controls.Add(this.FlowLayoutPanelFS);
            this.TabPageFilterSamplers.Controls.Add(this.LabelFsType);
            this.TabPageFilterSamplers.Controls.Add(this.PanelFsTravel);
            this.TabPageFilterSamplers.Location = new System.Drawing.Point(4, 22);
            this.TabPageFilterSamplers.Name = "TabPageFilterSamplers";
            this.TabPageFilterSamplers.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageFilterSamplers.Size = new System.Drawing.Size(509, 342);
            this.TabPageFilterSamplers.TabIndex = 3;
            // 
            // FlowLayoutPanelFS
            // 
            this.FlowLayoutPanelFS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelFS.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelFS.Name = "FlowLayoutPanelFS";
            this.FlowLayoutPanelFS.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelFS.TabIndex = 39;
            // 
            // LabelFsType
            // 
            this.LabelFsType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelFsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFsType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelFsType.Location = new System.Drawing.Point(3, 3);
            this.LabelFsType.Name = "LabelFsType";
            this.LabelFsType.Size = new System.Drawing.Size(503, 23);
            this.LabelFsType.TabIndex = 40;
            this.LabelFsType.Text = "2. Select Your Product Type.";
            this.LabelFsType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelFsTravel
            // 
            this.PanelFsTravel.Controls.Add(this.VistaButtonFsBack);
            this.PanelFsTravel.Controls.Add(this.VistaButtonFsNext);
            this.PanelFsTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFsTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelFsTravel.Name = "PanelFsTravel";
            this.PanelFsTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelFsTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelFsTravel.TabIndex = 38;
            // 
            // VistaButtonFsBack
            // 
            this.VistaButtonFsBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonFsBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonFsBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonFsBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonFsBack.ButtonText = "Back";
            this.VistaButtonFsBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonFsBack.ButtonTextDown = "Cancel";
            this.VistaButtonFsBack.CornerRadius = 0;
            this.VistaButtonFsBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonFsBack.FollowThemeColorTone = true;
            this.VistaButtonFsBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonFsBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFsBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonFsBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFsBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonFsBack.HintText = "";
            this.VistaButtonFsBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonFsBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonFsBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonFsBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonFsBack.Name = "VistaButtonFsBack";
            this.VistaButtonFsBack.OptionalButtonText = null;
            this.VistaButtonFsBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonFsBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonFsBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonFsBack.SyncButtonForeColor = true;
            this.VistaButtonFsBack.TabIndex = 1;
            this.VistaButtonFsBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonFsNext
            // 
            this.VistaButtonFsNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonFsNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonFsNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonFsNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonFsNext.ButtonText = "Next";
            this.VistaButtonFsNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonFsNext.ButtonTextDown = "Next";
            this.VistaButtonFsNext.CornerRadius = 0;
            this.VistaButtonFsNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonFsNext.FollowThemeColorTone = true;
            this.VistaButtonFsNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonFsNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFsNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonFsNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonFsNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonFsNext.HintText = "";
            this.VistaButtonFsNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonFsNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonFsNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonFsNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonFsNext.Name = "VistaButtonFsNext";
            this.VistaButtonFsNext.OptionalButtonText = null;
            this.VistaButtonFsNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonFsNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonFsNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonFsNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonFsNext.SyncButtonForeColor = true;
            this.VistaButtonFsNext.TabIndex = 0;
            this.VistaButtonFsNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPageBAM
            // 
            this.TabPageBAM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageBAM.Controls.Add(this.FlowLayoutPanelBAM);
            this.TabPageBAM.Controls.Add(this.LabelBamType);
            this.TabPageBAM.Controls.Add(this.PanelBamTravel);
            this.TabPageBAM.Location = new System.Drawing.Point(4, 22);
            this.TabPageBAM.Name = "TabPageBAM";
            this.TabPageBAM.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageBAM.Size = new System.Drawing.Size(509, 342);
            this.TabPageBAM.TabIndex = 4;
            // 
            // FlowLayoutPanelBAM
            // 
            this.FlowLayoutPanelBAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelBAM.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelBAM.Name = "FlowLayoutPanelBAM";
            this.FlowLayoutPanelBAM.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelBAM.TabIndex = 31;
            // 
            // LabelBamType
            // 
            this.LabelBamType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelBamType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelBamType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelBamType.Location = new System.Drawing.Point(3, 3);
            this.LabelBamType.Name = "LabelBamType";
            this.LabelBamType.Size = new System.Drawing.Size(503, 23);
            this.LabelBamType.TabIndex = 32;
            this.LabelBamType.Text = "2. Select Your Product Type.";
            this.LabelBamType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelBamTravel
            // 
            this.PanelBamTravel.Controls.Add(this.VistaButtonBamBack);
            this.PanelBamTravel.Controls.Add(this.VistaButtonBamNext);
            this.PanelBamTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBamTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelBamTravel.Name = "PanelBamTravel";
            this.PanelBamTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelBamTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelBamTravel.TabIndex = 30;
            // 
            // VistaButtonBamBack
            // 
            this.VistaButtonBamBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBamBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBamBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBamBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonBamBack.ButtonText = "Back";
            this.VistaButtonBamBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBamBack.ButtonTextDown = "Cancel";
            this.VistaButtonBamBack.CornerRadius = 0;
            this.VistaButtonBamBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonBamBack.FollowThemeColorTone = true;
            this.VistaButtonBamBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonBamBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBamBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonBamBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBamBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBamBack.HintText = "";
            this.VistaButtonBamBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonBamBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBamBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBamBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonBamBack.Name = "VistaButtonBamBack";
            this.VistaButtonBamBack.OptionalButtonText = null;
            this.VistaButtonBamBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBamBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBamBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonBamBack.SyncButtonForeColor = true;
            this.VistaButtonBamBack.TabIndex = 1;
            this.VistaButtonBamBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonBamNext
            // 
            this.VistaButtonBamNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBamNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBamNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBamNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonBamNext.ButtonText = "Next";
            this.VistaButtonBamNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBamNext.ButtonTextDown = "Next";
            this.VistaButtonBamNext.CornerRadius = 0;
            this.VistaButtonBamNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonBamNext.FollowThemeColorTone = true;
            this.VistaButtonBamNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonBamNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBamNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonBamNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBamNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBamNext.HintText = "";
            this.VistaButtonBamNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonBamNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBamNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBamNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonBamNext.Name = "VistaButtonBamNext";
            this.VistaButtonBamNext.OptionalButtonText = null;
            this.VistaButtonBamNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBamNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBamNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBamNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonBamNext.SyncButtonForeColor = true;
            this.VistaButtonBamNext.TabIndex = 0;
            this.VistaButtonBamNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPageMET
            // 
            this.TabPageMET.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageMET.Controls.Add(this.FlowLayoutPanelMET);
            this.TabPageMET.Controls.Add(this.LabelMetType);
            this.TabPageMET.Controls.Add(this.PanelMetTravel);
            this.TabPageMET.Location = new System.Drawing.Point(4, 22);
            this.TabPageMET.Name = "TabPageMET";
            this.TabPageMET.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageMET.Size = new System.Drawing.Size(509, 342);
            this.TabPageMET.TabIndex = 5;
            // 
            // FlowLayoutPanelMET
            // 
            this.FlowLayoutPanelMET.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelMET.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelMET.Name = "FlowLayoutPanelMET";
            this.FlowLayoutPanelMET.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelMET.TabIndex = 32;
            // 
            // LabelMetType
            // 
            this.LabelMetType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelMetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelMetType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelMetType.Location = new System.Drawing.Point(3, 3);
            this.LabelMetType.Name = "LabelMetType";
            this.LabelMetType.Size = new System.Drawing.Size(503, 23);
            this.LabelMetType.TabIndex = 33;
            this.LabelMetType.Text = "2. Select Your Product Type.";
            this.LabelMetType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelMetTravel
            // 
            this.PanelMetTravel.Controls.Add(this.VistaButtonMetBack);
            this.PanelMetTravel.Controls.Add(this.VistaButtonMetNext);
            this.PanelMetTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelMetTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelMetTravel.Name = "PanelMetTravel";
            this.PanelMetTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelMetTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelMetTravel.TabIndex = 31;
            // 
            // VistaButtonMetBack
            // 
            this.VistaButtonMetBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonMetBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonMetBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonMetBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonMetBack.ButtonText = "Back";
            this.VistaButtonMetBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonMetBack.ButtonTextDown = "Cancel";
            this.VistaButtonMetBack.CornerRadius = 0;
            this.VistaButtonMetBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonMetBack.FollowThemeColorTone = true;
            this.VistaButtonMetBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonMetBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMetBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonMetBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMetBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonMetBack.HintText = "";
            this.VistaButtonMetBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonMetBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonMetBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonMetBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonMetBack.Name = "VistaButtonMetBack";
            this.VistaButtonMetBack.OptionalButtonText = null;
            this.VistaButtonMetBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonMetBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonMetBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonMetBack.SyncButtonForeColor = true;
            this.VistaButtonMetBack.TabIndex = 1;
            this.VistaButtonMetBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonMetNext
            // 
            this.VistaButtonMetNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonMetNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonMetNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonMetNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonMetNext.ButtonText = "Next";
            this.VistaButtonMetNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonMetNext.ButtonTextDown = "Next";
            this.VistaButtonMetNext.CornerRadius = 0;
            this.VistaButtonMetNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonMetNext.FollowThemeColorTone = true;
            this.VistaButtonMetNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonMetNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMetNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonMetNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonMetNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonMetNext.HintText = "";
            this.VistaButtonMetNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonMetNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonMetNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonMetNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonMetNext.Name = "VistaButtonMetNext";
            this.VistaButtonMetNext.OptionalButtonText = null;
            this.VistaButtonMetNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonMetNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonMetNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonMetNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonMetNext.SyncButtonForeColor = true;
            this.VistaButtonMetNext.TabIndex = 0;
            this.VistaButtonMetNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPageCarbon
            // 
            this.TabPageCarbon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageCarbon.Controls.Add(this.FlowLayoutPanelBC);
            this.TabPageCarbon.Controls.Add(this.LabelBcType);
            this.TabPageCarbon.Controls.Add(this.PanelBcTravel);
            this.TabPageCarbon.Location = new System.Drawing.Point(4, 22);
            this.TabPageCarbon.Name = "TabPageCarbon";
            this.TabPageCarbon.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageCarbon.Size = new System.Drawing.Size(509, 342);
            this.TabPageCarbon.TabIndex = 6;
            // 
            // FlowLayoutPanelBC
            // 
            this.FlowLayoutPanelBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelBC.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelBC.Name = "FlowLayoutPanelBC";
            this.FlowLayoutPanelBC.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelBC.TabIndex = 5;
            // 
            // LabelBcType
            // 
            this.LabelBcType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelBcType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelBcType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelBcType.Location = new System.Drawing.Point(3, 3);
            this.LabelBcType.Name = "LabelBcType";
            this.LabelBcType.Size = new System.Drawing.Size(503, 23);
            this.LabelBcType.TabIndex = 4;
            this.LabelBcType.Text = "2. Select Your Product Type.";
            this.LabelBcType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelBcTravel
            // 
            this.PanelBcTravel.Controls.Add(this.VistaButtonBcBack);
            this.PanelBcTravel.Controls.Add(this.VistaButtonBcNext);
            this.PanelBcTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBcTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelBcTravel.Name = "PanelBcTravel";
            this.PanelBcTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelBcTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelBcTravel.TabIndex = 2;
            // 
            // VistaButtonBcBack
            // 
            this.VistaButtonBcBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBcBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBcBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBcBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonBcBack.ButtonText = "Back";
            this.VistaButtonBcBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBcBack.ButtonTextDown = "Cancel";
            this.VistaButtonBcBack.CornerRadius = 0;
            this.VistaButtonBcBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonBcBack.FollowThemeColorTone = true;
            this.VistaButtonBcBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonBcBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBcBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonBcBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBcBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBcBack.HintText = "";
            this.VistaButtonBcBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonBcBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBcBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBcBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonBcBack.Name = "VistaButtonBcBack";
            this.VistaButtonBcBack.OptionalButtonText = null;
            this.VistaButtonBcBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBcBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBcBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonBcBack.SyncButtonForeColor = true;
            this.VistaButtonBcBack.TabIndex = 1;
            this.VistaButtonBcBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonBcNext
            // 
            this.VistaButtonBcNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonBcNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonBcNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonBcNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonBcNext.ButtonText = "Next";
            this.VistaButtonBcNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonBcNext.ButtonTextDown = "Next";
            this.VistaButtonBcNext.CornerRadius = 0;
            this.VistaButtonBcNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonBcNext.FollowThemeColorTone = true;
            this.VistaButtonBcNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonBcNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBcNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonBcNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonBcNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonBcNext.HintText = "";
            this.VistaButtonBcNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonBcNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonBcNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonBcNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonBcNext.Name = "VistaButtonBcNext";
            this.VistaButtonBcNext.OptionalButtonText = null;
            this.VistaButtonBcNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonBcNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonBcNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonBcNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonBcNext.SyncButtonForeColor = true;
            this.VistaButtonBcNext.TabIndex = 0;
            this.VistaButtonBcNext.Click += new System.EventHandler(this.GoNext);
            // 
            // TabPageConnection
            // 
            this.TabPageConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageConnection.Controls.Add(this.PanelConnectType);
            this.TabPageConnection.Controls.Add(this.LabelConnectionType);
            this.TabPageConnection.Controls.Add(this.PanelConnectionTravel);
            this.TabPageConnection.Location = new System.Drawing.Point(4, 22);
            this.TabPageConnection.Name = "TabPageConnection";
            this.TabPageConnection.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageConnection.Size = new System.Drawing.Size(509, 342);
            this.TabPageConnection.TabIndex = 7;
            // 
            // PanelConnectType
            // 
            this.PanelConnectType.Controls.Add(this.CheckBoxTCP);
            this.PanelConnectType.Controls.Add(this.PanelSpacer);
            this.PanelConnectType.Controls.Add(this.CheckBoxCOM);
            this.PanelConnectType.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelConnectType.Location = new System.Drawing.Point(3, 26);
            this.PanelConnectType.Name = "PanelConnectType";
            this.PanelConnectType.Padding = new System.Windows.Forms.Padding(2);
            this.PanelConnectType.Size = new System.Drawing.Size(200, 223);
            this.PanelConnectType.TabIndex = 4;
            // 
            // CheckBoxTCP
            // 
            this.CheckBoxTCP.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxTCP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxTCP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CheckBoxTCP.Dock = System.Windows.Forms.DockStyle.Top;
            this.CheckBoxTCP.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.CheckBoxTCP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxTCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxTCP.ImageIndex = 0;
            this.CheckBoxTCP.ImageList = this.ImageListIcons;
            this.CheckBoxTCP.Location = new System.Drawing.Point(2, 47);
            this.CheckBoxTCP.Name = "CheckBoxTCP";
            this.CheckBoxTCP.Size = new System.Drawing.Size(196, 40);
            this.CheckBoxTCP.TabIndex = 5;
            this.CheckBoxTCP.Text = "TCP/IP";
            this.CheckBoxTCP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxTCP.UseVisualStyleBackColor = false;
            this.CheckBoxTCP.CheckedChanged += new System.EventHandler(this.CheckBoxTCP_CheckedChanged);
            // 
            // ImageListIcons
            // 
            this.ImageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListIcons.ImageStream")));
            this.ImageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListIcons.Images.SetKeyName(0, "check_box_uncheck.png");
            this.ImageListIcons.Images.SetKeyName(1, "check_box.png");
            // 
            // PanelSpacer
            // 
            this.PanelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSpacer.Location = new System.Drawing.Point(2, 42);
            this.PanelSpacer.Name = "PanelSpacer";
            this.PanelSpacer.Size = new System.Drawing.Size(196, 5);
            this.PanelSpacer.TabIndex = 4;
            // 
            // CheckBoxCOM
            // 
            this.CheckBoxCOM.Appearance = System.Windows.Forms.Appearance.Button;
            this.CheckBoxCOM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CheckBoxCOM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CheckBoxCOM.Checked = true;
            this.CheckBoxCOM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxCOM.Dock = System.Windows.Forms.DockStyle.Top;
            this.CheckBoxCOM.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.CheckBoxCOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxCOM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBoxCOM.ImageIndex = 1;
            this.CheckBoxCOM.ImageList = this.ImageListIcons;
            this.CheckBoxCOM.Location = new System.Drawing.Point(2, 2);
            this.CheckBoxCOM.Name = "CheckBoxCOM";
            this.CheckBoxCOM.Size = new System.Drawing.Size(196, 40);
            this.CheckBoxCOM.TabIndex = 3;
            this.CheckBoxCOM.Text = "Serial Port";
            this.CheckBoxCOM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxCOM.UseVisualStyleBackColor = false;
            this.CheckBoxCOM.CheckedChanged += new System.EventHandler(this.CheckBoxCOM_CheckedChanged);
            // 
            // LabelConnectionType
            // 
            this.LabelConnectionType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelConnectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelConnectionType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelConnectionType.Location = new System.Drawing.Point(3, 3);
            this.LabelConnectionType.Name = "LabelConnectionType";
            this.LabelConnectionType.Size = new System.Drawing.Size(503, 23);
            this.LabelConnectionType.TabIndex = 5;
            this.LabelConnectionType.Text = "3. Select Your Connection Type.";
            this.LabelConnectionType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelConnectionTravel
            // 
            this.PanelConnectionTravel.Controls.Add(this.VistaButtonConnectionBack);
            this.PanelConnectionTravel.Controls.Add(this.VistaButtonConnectionNext);
            this.PanelConnectionTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelConnectionTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelConnectionTravel.Name = "PanelConnectionTravel";
            this.PanelConnectionTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelConnectionTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelConnectionTravel.TabIndex = 2;
            // 
            // VistaButtonConnectionBack
            // 
            this.VistaButtonConnectionBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonConnectionBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonConnectionBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonConnectionBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonConnectionBack.ButtonText = "Back";
            this.VistaButtonConnectionBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonConnectionBack.ButtonTextDown = "Cancel";
            this.VistaButtonConnectionBack.CornerRadius = 0;
            this.VistaButtonConnectionBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonConnectionBack.FollowThemeColorTone = true;
            this.VistaButtonConnectionBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonConnectionBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonConnectionBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonConnectionBack.HintText = "";
            this.VistaButtonConnectionBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonConnectionBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonConnectionBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonConnectionBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonConnectionBack.Name = "VistaButtonConnectionBack";
            this.VistaButtonConnectionBack.OptionalButtonText = null;
            this.VistaButtonConnectionBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonConnectionBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonConnectionBack.SyncButtonForeColor = true;
            this.VistaButtonConnectionBack.TabIndex = 1;
            this.VistaButtonConnectionBack.Click += new System.EventHandler(this.GoTabPageSelectProductType);
            // 
            // VistaButtonConnectionNext
            // 
            this.VistaButtonConnectionNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonConnectionNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonConnectionNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonConnectionNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonConnectionNext.ButtonText = "Next";
            this.VistaButtonConnectionNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonConnectionNext.ButtonTextDown = "Next";
            this.VistaButtonConnectionNext.CornerRadius = 0;
            this.VistaButtonConnectionNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonConnectionNext.FollowThemeColorTone = true;
            this.VistaButtonConnectionNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonConnectionNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonConnectionNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonConnectionNext.HintText = "";
            this.VistaButtonConnectionNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonConnectionNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonConnectionNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonConnectionNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonConnectionNext.Name = "VistaButtonConnectionNext";
            this.VistaButtonConnectionNext.OptionalButtonText = null;
            this.VistaButtonConnectionNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonConnectionNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonConnectionNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonConnectionNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonConnectionNext.SyncButtonForeColor = true;
            this.VistaButtonConnectionNext.TabIndex = 0;
            this.VistaButtonConnectionNext.Click += new System.EventHandler(this.VistaButtonConnectionNext_Click);
            // 
            // TabPageSerialPortSetting
            // 
            this.TabPageSerialPortSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageSerialPortSetting.Controls.Add(this.PanelSerialPortSetting);
            this.TabPageSerialPortSetting.Controls.Add(this.LabelSerialPortSetting);
            this.TabPageSerialPortSetting.Controls.Add(this.PanelSerialPortSettingTravel);
            this.TabPageSerialPortSetting.Location = new System.Drawing.Point(4, 22);
            this.TabPageSerialPortSetting.Name = "TabPageSerialPortSetting";
            this.TabPageSerialPortSetting.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSerialPortSetting.Size = new System.Drawing.Size(509, 342);
            this.TabPageSerialPortSetting.TabIndex = 11;
            // 
            // PanelSerialPortSetting
            // 
            this.PanelSerialPortSetting.Controls.Add(this.PanelSwitchPort1);
            this.PanelSerialPortSetting.Controls.Add(this.PanelBaudRate);
            this.PanelSerialPortSetting.Controls.Add(this.PanelCommPort);
            this.PanelSerialPortSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelSerialPortSetting.Location = new System.Drawing.Point(3, 26);
            this.PanelSerialPortSetting.Name = "PanelSerialPortSetting";
            this.PanelSerialPortSetting.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.PanelSerialPortSetting.Size = new System.Drawing.Size(224, 223);
            this.PanelSerialPortSetting.TabIndex = 20;
            // 
            // PanelSwitchPort1
            // 
            this.PanelSwitchPort1.Controls.Add(this.MaskedTextBoxSwitchPort1);
            this.PanelSwitchPort1.Controls.Add(this.LabelSwitchPort1);
            this.PanelSwitchPort1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSwitchPort1.Location = new System.Drawing.Point(2, 55);
            this.PanelSwitchPort1.Name = "PanelSwitchPort1";
            this.PanelSwitchPort1.Size = new System.Drawing.Size(220, 25);
            this.PanelSwitchPort1.TabIndex = 3;
            // 
            // MaskedTextBoxSwitchPort1
            // 
            this.MaskedTextBoxSwitchPort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaskedTextBoxSwitchPort1.Location = new System.Drawing.Point(83, 0);
            this.MaskedTextBoxSwitchPort1.Name = "MaskedTextBoxSwitchPort1";
            this.MaskedTextBoxSwitchPort1.Size = new System.Drawing.Size(137, 20);
            this.MaskedTextBoxSwitchPort1.TabIndex = 24;
            this.MaskedTextBoxSwitchPort1.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelSwitchPort1
            // 
            this.LabelSwitchPort1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelSwitchPort1.ForeColor = System.Drawing.Color.White;
            this.LabelSwitchPort1.Location = new System.Drawing.Point(0, 0);
            this.LabelSwitchPort1.Name = "LabelSwitchPort1";
            this.LabelSwitchPort1.Size = new System.Drawing.Size(83, 25);
            this.LabelSwitchPort1.TabIndex = 22;
            this.LabelSwitchPort1.Text = "Switch Port:";
            this.LabelSwitchPort1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelBaudRate
            // 
            this.PanelBaudRate.Controls.Add(this.ComboBoxBaudRate);
            this.PanelBaudRate.Controls.Add(this.LabelBaudRate);
            this.PanelBaudRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelBaudRate.Location = new System.Drawing.Point(2, 30);
            this.PanelBaudRate.Name = "PanelBaudRate";
            this.PanelBaudRate.Size = new System.Drawing.Size(220, 25);
            this.PanelBaudRate.TabIndex = 1;
            // 
            // ComboBoxBaudRate
            // 
            this.ComboBoxBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxBaudRate.FormattingEnabled = true;
            this.ComboBoxBaudRate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.ComboBoxBaudRate.Location = new System.Drawing.Point(83, 0);
            this.ComboBoxBaudRate.Name = "ComboBoxBaudRate";
            this.ComboBoxBaudRate.Size = new System.Drawing.Size(137, 21);
            this.ComboBoxBaudRate.TabIndex = 4;
            this.ComboBoxBaudRate.Text = "9600";
            this.ComboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelBaudRate
            // 
            this.LabelBaudRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelBaudRate.ForeColor = System.Drawing.Color.White;
            this.LabelBaudRate.Location = new System.Drawing.Point(0, 0);
            this.LabelBaudRate.Name = "LabelBaudRate";
            this.LabelBaudRate.Size = new System.Drawing.Size(83, 25);
            this.LabelBaudRate.TabIndex = 4;
            this.LabelBaudRate.Text = "Baud Rate:";
            this.LabelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelCommPort
            // 
            this.PanelCommPort.Controls.Add(this.ComboBoxCommPort);
            this.PanelCommPort.Controls.Add(this.LabelCommPort);
            this.PanelCommPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelCommPort.Location = new System.Drawing.Point(2, 5);
            this.PanelCommPort.Name = "PanelCommPort";
            this.PanelCommPort.Size = new System.Drawing.Size(220, 25);
            this.PanelCommPort.TabIndex = 0;
            // 
            // ComboBoxCommPort
            // 
            this.ComboBoxCommPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCommPort.FormattingEnabled = true;
            this.ComboBoxCommPort.Items.AddRange(new object[] {
            "Terminal"});
            this.ComboBoxCommPort.Location = new System.Drawing.Point(83, 0);
            this.ComboBoxCommPort.Name = "ComboBoxCommPort";
            this.ComboBoxCommPort.Size = new System.Drawing.Size(137, 21);
            this.ComboBoxCommPort.TabIndex = 3;
            this.ComboBoxCommPort.DropDown += new System.EventHandler(this.ComboBoxCommPort_DropDown);
            this.ComboBoxCommPort.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelCommPort
            // 
            this.LabelCommPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelCommPort.ForeColor = System.Drawing.Color.White;
            this.LabelCommPort.Location = new System.Drawing.Point(0, 0);
            this.LabelCommPort.Name = "LabelCommPort";
            this.LabelCommPort.Size = new System.Drawing.Size(83, 25);
            this.LabelCommPort.TabIndex = 3;
            this.LabelCommPort.Text = "COM Port:";
            this.LabelCommPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelSerialPortSetting
            // 
            this.LabelSerialPortSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelSerialPortSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSerialPortSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelSerialPortSetting.Location = new System.Drawing.Point(3, 3);
            this.LabelSerialPortSetting.Name = "LabelSerialPortSetting";
            this.LabelSerialPortSetting.Size = new System.Drawing.Size(503, 23);
            this.LabelSerialPortSetting.TabIndex = 21;
            this.LabelSerialPortSetting.Text = "4. Enter COM Settings";
            this.LabelSerialPortSetting.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelSerialPortSettingTravel
            // 
            this.PanelSerialPortSettingTravel.Controls.Add(this.VistaButtonSerialBack);
            this.PanelSerialPortSettingTravel.Controls.Add(this.VistaButtonSerialNext);
            this.PanelSerialPortSettingTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelSerialPortSettingTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelSerialPortSettingTravel.Name = "PanelSerialPortSettingTravel";
            this.PanelSerialPortSettingTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelSerialPortSettingTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelSerialPortSettingTravel.TabIndex = 3;
            // 
            // VistaButtonSerialBack
            // 
            this.VistaButtonSerialBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonSerialBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonSerialBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonSerialBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonSerialBack.ButtonText = "Back";
            this.VistaButtonSerialBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonSerialBack.ButtonTextDown = "Cancel";
            this.VistaButtonSerialBack.CornerRadius = 0;
            this.VistaButtonSerialBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonSerialBack.FollowThemeColorTone = true;
            this.VistaButtonSerialBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonSerialBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonSerialBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonSerialBack.HintText = "";
            this.VistaButtonSerialBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonSerialBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonSerialBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonSerialBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonSerialBack.Name = "VistaButtonSerialBack";
            this.VistaButtonSerialBack.OptionalButtonText = null;
            this.VistaButtonSerialBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonSerialBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonSerialBack.SyncButtonForeColor = true;
            this.VistaButtonSerialBack.TabIndex = 1;
            this.VistaButtonSerialBack.Click += new System.EventHandler(this.GoTabPageConnection);
            // 
            // VistaButtonSerialNext
            // 
            this.VistaButtonSerialNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonSerialNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonSerialNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonSerialNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonSerialNext.ButtonText = "Next";
            this.VistaButtonSerialNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonSerialNext.ButtonTextDown = "Next";
            this.VistaButtonSerialNext.CornerRadius = 0;
            this.VistaButtonSerialNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonSerialNext.FollowThemeColorTone = true;
            this.VistaButtonSerialNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonSerialNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonSerialNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonSerialNext.HintText = "";
            this.VistaButtonSerialNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonSerialNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonSerialNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonSerialNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonSerialNext.Name = "VistaButtonSerialNext";
            this.VistaButtonSerialNext.OptionalButtonText = null;
            this.VistaButtonSerialNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonSerialNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonSerialNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonSerialNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonSerialNext.SyncButtonForeColor = true;
            this.VistaButtonSerialNext.TabIndex = 0;
            this.VistaButtonSerialNext.Click += new System.EventHandler(this.GoTabPageReview);
            // 
            // TabPageTcpIpSetting
            // 
            this.TabPageTcpIpSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageTcpIpSetting.Controls.Add(this.PanelTcpIpSetting);
            this.TabPageTcpIpSetting.Controls.Add(this.LabelTcpIpSetting);
            this.TabPageTcpIpSetting.Controls.Add(this.PanelTcpIpSettingTravel);
            this.TabPageTcpIpSetting.Location = new System.Drawing.Point(4, 22);
            this.TabPageTcpIpSetting.Name = "TabPageTcpIpSetting";
            this.TabPageTcpIpSetting.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageTcpIpSetting.Size = new System.Drawing.Size(509, 342);
            this.TabPageTcpIpSetting.TabIndex = 8;
            // 
            // PanelTcpIpSetting
            // 
            this.PanelTcpIpSetting.Controls.Add(this.PanelSwitchPort2);
            this.PanelTcpIpSetting.Controls.Add(this.PanelIpPort);
            this.PanelTcpIpSetting.Controls.Add(this.PanelIpAddress);
            this.PanelTcpIpSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelTcpIpSetting.Location = new System.Drawing.Point(3, 26);
            this.PanelTcpIpSetting.Name = "PanelTcpIpSetting";
            this.PanelTcpIpSetting.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.PanelTcpIpSetting.Size = new System.Drawing.Size(365, 223);
            this.PanelTcpIpSetting.TabIndex = 25;
            // 
            // PanelSwitchPort2
            // 
            this.PanelSwitchPort2.Controls.Add(this.MaskedTextBoxSwitchPort2);
            this.PanelSwitchPort2.Controls.Add(this.LabelSwitchPort2);
            this.PanelSwitchPort2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSwitchPort2.Location = new System.Drawing.Point(2, 55);
            this.PanelSwitchPort2.Name = "PanelSwitchPort2";
            this.PanelSwitchPort2.Size = new System.Drawing.Size(361, 25);
            this.PanelSwitchPort2.TabIndex = 2;
            // 
            // MaskedTextBoxSwitchPort2
            // 
            this.MaskedTextBoxSwitchPort2.Dock = System.Windows.Forms.DockStyle.Left;
            this.MaskedTextBoxSwitchPort2.Location = new System.Drawing.Point(83, 0);
            this.MaskedTextBoxSwitchPort2.Name = "MaskedTextBoxSwitchPort2";
            this.MaskedTextBoxSwitchPort2.Size = new System.Drawing.Size(113, 20);
            this.MaskedTextBoxSwitchPort2.TabIndex = 24;
            this.MaskedTextBoxSwitchPort2.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelSwitchPort2
            // 
            this.LabelSwitchPort2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelSwitchPort2.ForeColor = System.Drawing.Color.White;
            this.LabelSwitchPort2.Location = new System.Drawing.Point(0, 0);
            this.LabelSwitchPort2.Name = "LabelSwitchPort2";
            this.LabelSwitchPort2.Size = new System.Drawing.Size(83, 25);
            this.LabelSwitchPort2.TabIndex = 22;
            this.LabelSwitchPort2.Text = "Switch Port:";
            this.LabelSwitchPort2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelIpPort
            // 
            this.PanelIpPort.Controls.Add(this.NumericUpDownIpPort);
            this.PanelIpPort.Controls.Add(this.LabelIpPort);
            this.PanelIpPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelIpPort.Location = new System.Drawing.Point(2, 30);
            this.PanelIpPort.Name = "PanelIpPort";
            this.PanelIpPort.Size = new System.Drawing.Size(361, 25);
            this.PanelIpPort.TabIndex = 1;
            // 
            // NumericUpDownIpPort
            // 
            this.NumericUpDownIpPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.NumericUpDownIpPort.Location = new System.Drawing.Point(83, 0);
            this.NumericUpDownIpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumericUpDownIpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownIpPort.Name = "NumericUpDownIpPort";
            this.NumericUpDownIpPort.Size = new System.Drawing.Size(113, 20);
            this.NumericUpDownIpPort.TabIndex = 24;
            this.NumericUpDownIpPort.Value = new decimal(new int[] {
            4001,
            0,
            0,
            0});
            this.NumericUpDownIpPort.ValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelIpPort
            // 
            this.LabelIpPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelIpPort.ForeColor = System.Drawing.Color.White;
            this.LabelIpPort.Location = new System.Drawing.Point(0, 0);
            this.LabelIpPort.Name = "LabelIpPort";
            this.LabelIpPort.Size = new System.Drawing.Size(83, 25);
            this.LabelIpPort.TabIndex = 22;
            this.LabelIpPort.Text = "IP Port:";
            this.LabelIpPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelIpAddress
            // 
            this.PanelIpAddress.Controls.Add(this.MaskedTextBoxIpAddress);
            this.PanelIpAddress.Controls.Add(this.LabelIpAddress);
            this.PanelIpAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelIpAddress.Location = new System.Drawing.Point(2, 5);
            this.PanelIpAddress.Name = "PanelIpAddress";
            this.PanelIpAddress.Size = new System.Drawing.Size(361, 25);
            this.PanelIpAddress.TabIndex = 0;
            // 
            // MaskedTextBoxIpAddress
            // 
            this.MaskedTextBoxIpAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaskedTextBoxIpAddress.Location = new System.Drawing.Point(83, 0);
            this.MaskedTextBoxIpAddress.Name = "MaskedTextBoxIpAddress";
            this.MaskedTextBoxIpAddress.Size = new System.Drawing.Size(278, 20);
            this.MaskedTextBoxIpAddress.TabIndex = 23;
            this.MaskedTextBoxIpAddress.Text = "127.0.0.1";
            this.MaskedTextBoxIpAddress.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelIpAddress
            // 
            this.LabelIpAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelIpAddress.ForeColor = System.Drawing.Color.White;
            this.LabelIpAddress.Location = new System.Drawing.Point(0, 0);
            this.LabelIpAddress.Name = "LabelIpAddress";
            this.LabelIpAddress.Size = new System.Drawing.Size(83, 25);
            this.LabelIpAddress.TabIndex = 21;
            this.LabelIpAddress.Text = "IP Address:";
            this.LabelIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelTcpIpSetting
            // 
            this.LabelTcpIpSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelTcpIpSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTcpIpSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelTcpIpSetting.Location = new System.Drawing.Point(3, 3);
            this.LabelTcpIpSetting.Name = "LabelTcpIpSetting";
            this.LabelTcpIpSetting.Size = new System.Drawing.Size(503, 23);
            this.LabelTcpIpSetting.TabIndex = 26;
            this.LabelTcpIpSetting.Text = "4. Enter TCP Settings";
            this.LabelTcpIpSetting.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelTcpIpSettingTravel
            // 
            this.PanelTcpIpSettingTravel.Controls.Add(this.VistaButtonTcpIpBack);
            this.PanelTcpIpSettingTravel.Controls.Add(this.VistaButtonTcpIpNext);
            this.PanelTcpIpSettingTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelTcpIpSettingTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelTcpIpSettingTravel.Name = "PanelTcpIpSettingTravel";
            this.PanelTcpIpSettingTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelTcpIpSettingTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelTcpIpSettingTravel.TabIndex = 2;
            // 
            // VistaButtonTcpIpBack
            // 
            this.VistaButtonTcpIpBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonTcpIpBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonTcpIpBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonTcpIpBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonTcpIpBack.ButtonText = "Back";
            this.VistaButtonTcpIpBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonTcpIpBack.ButtonTextDown = "Cancel";
            this.VistaButtonTcpIpBack.CornerRadius = 0;
            this.VistaButtonTcpIpBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonTcpIpBack.FollowThemeColorTone = true;
            this.VistaButtonTcpIpBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonTcpIpBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonTcpIpBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonTcpIpBack.HintText = "";
            this.VistaButtonTcpIpBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonTcpIpBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonTcpIpBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonTcpIpBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonTcpIpBack.Name = "VistaButtonTcpIpBack";
            this.VistaButtonTcpIpBack.OptionalButtonText = null;
            this.VistaButtonTcpIpBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonTcpIpBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonTcpIpBack.SyncButtonForeColor = true;
            this.VistaButtonTcpIpBack.TabIndex = 1;
            this.VistaButtonTcpIpBack.Click += new System.EventHandler(this.GoTabPageConnection);
            // 
            // VistaButtonTcpIpNext
            // 
            this.VistaButtonTcpIpNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonTcpIpNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonTcpIpNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonTcpIpNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonTcpIpNext.ButtonText = "Next";
            this.VistaButtonTcpIpNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonTcpIpNext.ButtonTextDown = "Next";
            this.VistaButtonTcpIpNext.CornerRadius = 0;
            this.VistaButtonTcpIpNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonTcpIpNext.FollowThemeColorTone = true;
            this.VistaButtonTcpIpNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonTcpIpNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonTcpIpNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonTcpIpNext.HintText = "";
            this.VistaButtonTcpIpNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonTcpIpNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonTcpIpNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonTcpIpNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonTcpIpNext.Name = "VistaButtonTcpIpNext";
            this.VistaButtonTcpIpNext.OptionalButtonText = null;
            this.VistaButtonTcpIpNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonTcpIpNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonTcpIpNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTcpIpNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonTcpIpNext.SyncButtonForeColor = true;
            this.VistaButtonTcpIpNext.TabIndex = 0;
            this.VistaButtonTcpIpNext.Click += new System.EventHandler(this.GoTabPageReview);
            // 
            // TabPageCloudSetting
            // 
            this.TabPageCloudSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageCloudSetting.Controls.Add(this.PanelCloudSetting);
            this.TabPageCloudSetting.Controls.Add(this.LabelCloudSetting);
            this.TabPageCloudSetting.Controls.Add(this.PanelCloudTravel);
            this.TabPageCloudSetting.Location = new System.Drawing.Point(4, 22);
            this.TabPageCloudSetting.Name = "TabPageCloudSetting";
            this.TabPageCloudSetting.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageCloudSetting.Size = new System.Drawing.Size(509, 342);
            this.TabPageCloudSetting.TabIndex = 9;
            // 
            // PanelCloudSetting
            // 
            this.PanelCloudSetting.Controls.Add(this.PanelSerialNumber);
            this.PanelCloudSetting.Controls.Add(this.PanelApiKey);
            this.PanelCloudSetting.Controls.Add(this.PanelCloudStationName);
            this.PanelCloudSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelCloudSetting.Location = new System.Drawing.Point(3, 26);
            this.PanelCloudSetting.Name = "PanelCloudSetting";
            this.PanelCloudSetting.Padding = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.PanelCloudSetting.Size = new System.Drawing.Size(392, 223);
            this.PanelCloudSetting.TabIndex = 28;
            // 
            // PanelSerialNumber
            // 
            this.PanelSerialNumber.Controls.Add(this.MaskedTextBoxSN);
            this.PanelSerialNumber.Controls.Add(this.LabelSerialNumber);
            this.PanelSerialNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSerialNumber.Location = new System.Drawing.Point(2, 55);
            this.PanelSerialNumber.Name = "PanelSerialNumber";
            this.PanelSerialNumber.Size = new System.Drawing.Size(388, 25);
            this.PanelSerialNumber.TabIndex = 1;
            // 
            // MaskedTextBoxSN
            // 
            this.MaskedTextBoxSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaskedTextBoxSN.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTextBoxSN.Location = new System.Drawing.Point(83, 0);
            this.MaskedTextBoxSN.Name = "MaskedTextBoxSN";
            this.MaskedTextBoxSN.Size = new System.Drawing.Size(305, 22);
            this.MaskedTextBoxSN.TabIndex = 25;
            this.MaskedTextBoxSN.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelSerialNumber
            // 
            this.LabelSerialNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelSerialNumber.ForeColor = System.Drawing.Color.White;
            this.LabelSerialNumber.Location = new System.Drawing.Point(0, 0);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(83, 25);
            this.LabelSerialNumber.TabIndex = 24;
            this.LabelSerialNumber.Text = "Serial Number:";
            this.LabelSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelApiKey
            // 
            this.PanelApiKey.Controls.Add(this.MaskedTextBoxApiKey);
            this.PanelApiKey.Controls.Add(this.LabelApiKey);
            this.PanelApiKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelApiKey.Location = new System.Drawing.Point(2, 30);
            this.PanelApiKey.Name = "PanelApiKey";
            this.PanelApiKey.Size = new System.Drawing.Size(388, 25);
            this.PanelApiKey.TabIndex = 0;
            // 
            // MaskedTextBoxApiKey
            // 
            this.MaskedTextBoxApiKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaskedTextBoxApiKey.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTextBoxApiKey.Location = new System.Drawing.Point(83, 0);
            this.MaskedTextBoxApiKey.Mask = "&&&&&&&&-&&&&-&&&&-&&&&-&&&&&&&&&&&&";
            this.MaskedTextBoxApiKey.Name = "MaskedTextBoxApiKey";
            this.MaskedTextBoxApiKey.Size = new System.Drawing.Size(305, 22);
            this.MaskedTextBoxApiKey.TabIndex = 27;
            this.MaskedTextBoxApiKey.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // LabelApiKey
            // 
            this.LabelApiKey.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelApiKey.ForeColor = System.Drawing.Color.White;
            this.LabelApiKey.Location = new System.Drawing.Point(0, 0);
            this.LabelApiKey.Name = "LabelApiKey";
            this.LabelApiKey.Size = new System.Drawing.Size(83, 25);
            this.LabelApiKey.TabIndex = 26;
            this.LabelApiKey.Text = "API Key:";
            this.LabelApiKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanelCloudStationName
            // 
            this.PanelCloudStationName.Controls.Add(this.TextBoxCloudStationName);
            this.PanelCloudStationName.Controls.Add(this.LabelCloudStationName);
            this.PanelCloudStationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelCloudStationName.Location = new System.Drawing.Point(2, 5);
            this.PanelCloudStationName.Name = "PanelCloudStationName";
            this.PanelCloudStationName.Size = new System.Drawing.Size(388, 25);
            this.PanelCloudStationName.TabIndex = 2;
            // 
            // TextBoxCloudStationName
            // 
            this.TextBoxCloudStationName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxCloudStationName.Location = new System.Drawing.Point(83, 0);
            this.TextBoxCloudStationName.MaxLength = 100;
            this.TextBoxCloudStationName.Name = "TextBoxCloudStationName";
            this.TextBoxCloudStationName.Size = new System.Drawing.Size(305, 20);
            this.TextBoxCloudStationName.TabIndex = 32;
            this.TextBoxCloudStationName.TextChanged += new System.EventHandler(this.TextBoxCloudStationName_TextChanged);
            // 
            // LabelCloudStationName
            // 
            this.LabelCloudStationName.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelCloudStationName.ForeColor = System.Drawing.Color.White;
            this.LabelCloudStationName.Location = new System.Drawing.Point(0, 0);
            this.LabelCloudStationName.Name = "LabelCloudStationName";
            this.LabelCloudStationName.Size = new System.Drawing.Size(83, 25);
            this.LabelCloudStationName.TabIndex = 31;
            this.LabelCloudStationName.Text = "Station Name:";
            this.LabelCloudStationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelCloudSetting
            // 
            this.LabelCloudSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelCloudSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCloudSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelCloudSetting.Location = new System.Drawing.Point(3, 3);
            this.LabelCloudSetting.Name = "LabelCloudSetting";
            this.LabelCloudSetting.Size = new System.Drawing.Size(503, 23);
            this.LabelCloudSetting.TabIndex = 29;
            this.LabelCloudSetting.Text = "2. Enter Cloud Information that was supplied with your product.";
            this.LabelCloudSetting.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelCloudTravel
            // 
            this.PanelCloudTravel.Controls.Add(this.VistaButtonCloudSettingBack);
            this.PanelCloudTravel.Controls.Add(this.VistaButtonCloudSettingFinish);
            this.PanelCloudTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelCloudTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelCloudTravel.Name = "PanelCloudTravel";
            this.PanelCloudTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelCloudTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelCloudTravel.TabIndex = 2;
            // 
            // VistaButtonCloudSettingBack
            // 
            this.VistaButtonCloudSettingBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonCloudSettingBack.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonCloudSettingBack.BaseColor = System.Drawing.Color.White;
            this.VistaButtonCloudSettingBack.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonCloudSettingBack.ButtonText = "Back";
            this.VistaButtonCloudSettingBack.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonCloudSettingBack.ButtonTextDown = "Cancel";
            this.VistaButtonCloudSettingBack.CornerRadius = 0;
            this.VistaButtonCloudSettingBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonCloudSettingBack.FollowThemeColorTone = true;
            this.VistaButtonCloudSettingBack.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingBack.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonCloudSettingBack.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingBack.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonCloudSettingBack.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingBack.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonCloudSettingBack.HintText = "";
            this.VistaButtonCloudSettingBack.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.VistaButtonCloudSettingBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonCloudSettingBack.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonCloudSettingBack.Location = new System.Drawing.Point(10, 10);
            this.VistaButtonCloudSettingBack.Name = "VistaButtonCloudSettingBack";
            this.VistaButtonCloudSettingBack.OptionalButtonText = null;
            this.VistaButtonCloudSettingBack.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonCloudSettingBack.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingBack.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingBack.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonCloudSettingBack.SyncButtonForeColor = true;
            this.VistaButtonCloudSettingBack.TabIndex = 1;
            this.VistaButtonCloudSettingBack.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonCloudSettingFinish
            // 
            this.VistaButtonCloudSettingFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonCloudSettingFinish.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonCloudSettingFinish.BaseColor = System.Drawing.Color.White;
            this.VistaButtonCloudSettingFinish.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonCloudSettingFinish.ButtonText = "Finish";
            this.VistaButtonCloudSettingFinish.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonCloudSettingFinish.ButtonTextDown = "Finish";
            this.VistaButtonCloudSettingFinish.CornerRadius = 0;
            this.VistaButtonCloudSettingFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonCloudSettingFinish.Enabled = false;
            this.VistaButtonCloudSettingFinish.FollowThemeColorTone = true;
            this.VistaButtonCloudSettingFinish.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingFinish.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonCloudSettingFinish.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingFinish.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonCloudSettingFinish.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingFinish.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonCloudSettingFinish.HintText = "";
            this.VistaButtonCloudSettingFinish.Image = global::TelneTec.Properties.Resources.Finish_Icon_32px;
            this.VistaButtonCloudSettingFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonCloudSettingFinish.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonCloudSettingFinish.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonCloudSettingFinish.Name = "VistaButtonCloudSettingFinish";
            this.VistaButtonCloudSettingFinish.OptionalButtonText = null;
            this.VistaButtonCloudSettingFinish.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonCloudSettingFinish.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudSettingFinish.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudSettingFinish.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonCloudSettingFinish.SyncButtonForeColor = true;
            this.VistaButtonCloudSettingFinish.TabIndex = 0;
            this.VistaButtonCloudSettingFinish.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // PanelStation
            // 
            this.PanelStation.Location = new System.Drawing.Point(531, 94);
            this.PanelStation.Name = "PanelStation";
            this.PanelStation.Size = new System.Drawing.Size(357, 303);
            this.PanelStation.TabIndex = 37;
            // 
            // TabPageCloud
            // 
            this.TabPageCloud.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.TabPageCloud.Controls.Add(this.FlowLayoutPanelCloud);
            this.TabPageCloud.Controls.Add(this.PanelCloudTypeTravel);
            this.TabPageCloud.Controls.Add(this.LabelCloudType);
            this.TabPageCloud.Location = new System.Drawing.Point(4, 22);
            this.TabPageCloud.Name = "TabPageCloud";
            this.TabPageCloud.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageCloud.Size = new System.Drawing.Size(509, 342);
            this.TabPageCloud.TabIndex = 12;
            // 
            // LabelCloudType
            // 
            this.LabelCloudType.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelCloudType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCloudType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.LabelCloudType.Location = new System.Drawing.Point(3, 3);
            this.LabelCloudType.Name = "LabelCloudType";
            this.LabelCloudType.Size = new System.Drawing.Size(503, 23);
            this.LabelCloudType.TabIndex = 4;
            this.LabelCloudType.Text = "2. Select Your Product Type.";
            this.LabelCloudType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PanelCloudTypeTravel
            // 
            this.PanelCloudTypeTravel.Controls.Add(this.vistaButton1);
            this.PanelCloudTypeTravel.Controls.Add(this.VistaButtonCloudNext);
            this.PanelCloudTypeTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelCloudTypeTravel.Location = new System.Drawing.Point(3, 249);
            this.PanelCloudTypeTravel.Name = "PanelCloudTypeTravel";
            this.PanelCloudTypeTravel.Padding = new System.Windows.Forms.Padding(10);
            this.PanelCloudTypeTravel.Size = new System.Drawing.Size(503, 90);
            this.PanelCloudTypeTravel.TabIndex = 5;
            // 
            // vistaButton1
            // 
            this.vistaButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.vistaButton1.BackColor = System.Drawing.Color.Transparent;
            this.vistaButton1.BaseColor = System.Drawing.Color.White;
            this.vistaButton1.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.vistaButton1.ButtonText = "Back";
            this.vistaButton1.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.vistaButton1.ButtonTextDown = "Cancel";
            this.vistaButton1.CornerRadius = 0;
            this.vistaButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.vistaButton1.FollowThemeColorTone = true;
            this.vistaButton1.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vistaButton1.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vistaButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.vistaButton1.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.vistaButton1.ForeColorDown = System.Drawing.Color.White;
            this.vistaButton1.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.vistaButton1.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.vistaButton1.HintText = "";
            this.vistaButton1.Image = global::TelneTec.Properties.Resources.Back_Icon_32px;
            this.vistaButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.vistaButton1.ImageSize = new System.Drawing.Size(32, 32);
            this.vistaButton1.Location = new System.Drawing.Point(10, 10);
            this.vistaButton1.Name = "vistaButton1";
            this.vistaButton1.OptionalButtonText = null;
            this.vistaButton1.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.vistaButton1.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.vistaButton1.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vistaButton1.Size = new System.Drawing.Size(75, 70);
            this.vistaButton1.SyncButtonForeColor = true;
            this.vistaButton1.TabIndex = 1;
            this.vistaButton1.Click += new System.EventHandler(this.GoBack);
            // 
            // VistaButtonCloudNext
            // 
            this.VistaButtonCloudNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonCloudNext.BackColor = System.Drawing.Color.Transparent;
            this.VistaButtonCloudNext.BaseColor = System.Drawing.Color.White;
            this.VistaButtonCloudNext.ButtonColor = System.Drawing.Color.DeepSkyBlue;
            this.VistaButtonCloudNext.ButtonText = "Next";
            this.VistaButtonCloudNext.ButtonTextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VistaButtonCloudNext.ButtonTextDown = "Next";
            this.VistaButtonCloudNext.CornerRadius = 0;
            this.VistaButtonCloudNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonCloudNext.FollowThemeColorTone = true;
            this.VistaButtonCloudNext.FontDisabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudNext.FontEnabled = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.VistaButtonCloudNext.ForeColorDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudNext.ForeColorDown = System.Drawing.Color.White;
            this.VistaButtonCloudNext.ForeColorDownDisabled = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudNext.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.VistaButtonCloudNext.HintText = "";
            this.VistaButtonCloudNext.Image = global::TelneTec.Properties.Resources.Next_Icon_32px;
            this.VistaButtonCloudNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VistaButtonCloudNext.ImageSize = new System.Drawing.Size(32, 32);
            this.VistaButtonCloudNext.Location = new System.Drawing.Point(418, 10);
            this.VistaButtonCloudNext.Name = "VistaButtonCloudNext";
            this.VistaButtonCloudNext.OptionalButtonText = null;
            this.VistaButtonCloudNext.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonCloudNext.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonCloudNext.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCloudNext.Size = new System.Drawing.Size(75, 70);
            this.VistaButtonCloudNext.SyncButtonForeColor = true;
            this.VistaButtonCloudNext.TabIndex = 0;
            this.VistaButtonCloudNext.Click += new System.EventHandler(this.GoNext);
            // 
            // FlowLayoutPanelCloud
            // 
            this.FlowLayoutPanelCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanelCloud.Location = new System.Drawing.Point(3, 26);
            this.FlowLayoutPanelCloud.Name = "FlowLayoutPanelCloud";
            this.FlowLayoutPanelCloud.Size = new System.Drawing.Size(503, 223);
            this.FlowLayoutPanelCloud.TabIndex = 6;
            // 
            // FrmAddStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ClientSize = new System.Drawing.Size(517, 368);
            this.Controls.Add(this.WizardCtrl);
            this.Controls.Add(this.PanelStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddStation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Station Set Up";
            this.Load += new System.EventHandler(this.FrmAddStation_Load);
            this.WizardCtrl.ResumeLayout(false);
            this.TabPageReview.ResumeLayout(false);
            this.PanelEnterStationName.ResumeLayout(false);
            this.PanelConnectionType.ResumeLayout(false);
            this.PanelConnectionType.PerformLayout();
            this.PanelProduct.ResumeLayout(false);
            this.PanelProduct.PerformLayout();
            this.PanelStationName.ResumeLayout(false);
            this.PanelStationName.PerformLayout();
            this.PanelReviewTravel.ResumeLayout(false);
            this.TabPageSelectProductType.ResumeLayout(false);
            this.PanelProductType.ResumeLayout(false);
            this.FlowLayoutPanelProductType.ResumeLayout(false);
            this.PanelProductTypeTravel.ResumeLayout(false);
            this.TabPageNephelometers.ResumeLayout(false);
            this.PanelNephTravel.ResumeLayout(false);
            this.TabPagePC.ResumeLayout(false);
            this.PanelPcTravel.ResumeLayout(false);
            this.TabPageFilterSamplers.ResumeLayout(false);
            this.PanelFsTravel.ResumeLayout(false);
            this.TabPageBAM.ResumeLayout(false);
            this.PanelBamTravel.ResumeLayout(false);
            this.TabPageMET.ResumeLayout(false);
            this.PanelMetTravel.ResumeLayout(false);
            this.TabPageCarbon.ResumeLayout(false);
            this.PanelBcTravel.ResumeLayout(false);
            this.TabPageConnection.ResumeLayout(false);
            this.PanelConnectType.ResumeLayout(false);
            this.PanelConnectionTravel.ResumeLayout(false);
            this.TabPageSerialPortSetting.ResumeLayout(false);
            this.PanelSerialPortSetting.ResumeLayout(false);
            this.PanelSwitchPort1.ResumeLayout(false);
            this.PanelSwitchPort1.PerformLayout();
            this.PanelBaudRate.ResumeLayout(false);
            this.PanelCommPort.ResumeLayout(false);
            this.PanelSerialPortSettingTravel.ResumeLayout(false);
            this.TabPageTcpIpSetting.ResumeLayout(false);
            this.PanelTcpIpSetting.ResumeLayout(false);
            this.PanelSwitchPort2.ResumeLayout(false);
            this.PanelSwitchPort2.PerformLayout();
            this.PanelIpPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownIpPort)).EndInit();
            this.PanelIpAddress.ResumeLayout(false);
            this.PanelIpAddress.PerformLayout();
            this.PanelTcpIpSettingTravel.ResumeLayout(false);
            this.TabPageCloudSetting.ResumeLayout(false);
            this.PanelCloudSetting.ResumeLayout(false);
            this.PanelSerialNumber.ResumeLayout(false);
            this.PanelSerialNumber.PerformLayout();
            this.PanelApiKey.ResumeLayout(false);
            this.PanelApiKey.PerformLayout();
            this.PanelCloudStationName.ResumeLayout(false);
            this.PanelCloudStationName.PerformLayout();
            this.PanelCloudTravel.ResumeLayout(false);
            this.TabPageCloud.ResumeLayout(false);
            this.PanelCloudTypeTravel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
