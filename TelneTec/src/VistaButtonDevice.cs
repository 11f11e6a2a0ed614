/*
 * A device tile derived from VistaButton, with a settings button at the top left and a red "X"
 * remove button at the top right. Clicking either one raises OnSetting or OnRemove with the tile,
 * not the inner button, as sender, so a handler shared by many tiles can tell which one was
 * clicked. Hovering recolours the tile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;
using System.ComponentModel;

namespace TelneTec
{
    public class VistaButtonDevice : VistaButton
    {
        private IContainer components;
        protected Button buttonRemove;
        protected Button buttonSettings;

        public VistaButtonDevice()
            : base()
        {
            InitializeComponent();
        }
        #region Events
        public event EventHandler OnSetting;
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            if (OnSetting != null)
            {
                OnSetting(this, e);
            }
        }

        public event EventHandler OnRemove;
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (OnRemove != null)
            {
                OnRemove(this, e);
            }
        }
        #endregion

        private void VistaButtonDevice_MouseEnter(object sender, EventArgs e)
        {
            this.ButtonColor = Color.DeepSkyBlue;
        }

        private void VistaButtonDevice_MouseLeave(object sender, EventArgs e)
        {
            // Leaving sets WhiteSmoke, not the White set at construction, so after the first hover
            // the tile stays WhiteSmoke.
            this.ButtonColor = Color.WhiteSmoke;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VistaButtonDevice));
            this.buttonRemove = new Button();
            this.buttonSettings = new Button();
            this.SuspendLayout();
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonRemove.FlatStyle = FlatStyle.Flat;
            this.buttonRemove.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.ForeColor = Color.Red;
            this.buttonRemove.Location = new Point(98, 5);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(27, 27);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.TabStop = false;
            this.buttonRemove.Text = "X";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.FlatAppearance.BorderSize = 0;
            this.buttonSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSettings.FlatStyle = FlatStyle.Flat;
            this.buttonSettings.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.ForeColor = Color.Red;
            this.buttonSettings.Image = (Image)resources.GetObject("buttonSettings.Image");
            this.buttonSettings.Location = new Point(5, 5);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new Size(27, 27);
            this.buttonSettings.TabIndex = 1;
            this.buttonSettings.TabStop = false;
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new EventHandler(this.buttonSettings_Click);
            // 
            // VistaButtonDevice
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BaseColor = Color.White;
            this.ButtonColor = Color.White;
            this.ButtonColorDown = Color.Gold;
            this.ButtonText = "Station Name";
            this.ButtonTextAlign = ContentAlignment.BottomLeft;
            this.ButtonTextDown = "Station Name";
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonRemove);
            this.CornerRadius = 10;
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FontDisabled = new Font("Microsoft Sans Serif", 9.75F);
            this.FontEnabled = new Font("Microsoft Sans Serif", 9.75F);
            this.ForeColor = Color.Black;
            this.GlowColor = Color.DeepSkyBlue;
            this.Image = TelneTec.Properties.Resources.Device_Icon_32px;
            this.ImageAlign = ContentAlignment.MiddleCenter;
            this.ImageSize = new Size(32, 32);
            this.Name = "VistaButtonDevice";
            this.OptionalButtonText = "Model";
            this.OptionalTextAlign = ContentAlignment.TopCenter;
            this.OptionalTextColor = Color.Black;
            this.OptionalTextFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Size = new Size(130, 130);
            this.MouseEnter += new EventHandler(this.VistaButtonDevice_MouseEnter);
            this.MouseLeave += new EventHandler(this.VistaButtonDevice_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
