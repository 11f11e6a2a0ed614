using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ClassLibraryBase;

namespace TelneTec
{
    public partial class TerminalDeviceBase
    {
        private System.ComponentModel.IContainer components;

        private ClassLibraryBase.VistaButton VistaButtonCapture;
        private ClassLibraryBase.VistaButton VistaButtonSpace2;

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
            this.VistaButtonCapture = new ClassLibraryBase.VistaButton();
            this.VistaButtonSpace2 = new ClassLibraryBase.VistaButton();
            this.PanelExec.SuspendLayout();
            this.PanelFuncButton.SuspendLayout();
            this.PanelTerminalSignal.SuspendLayout();
            this.PanelTerminal.SuspendLayout();
            this.SuspendLayout();
            // 
            // TerminalCtrl
            // 
            this.TerminalCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.TerminalCtrl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TerminalCtrl.Size = new System.Drawing.Size(450, 404);
            this.TerminalCtrl.StatusColorItem = ClassLibraryBase.StatusColorItemType.Transparent;
            this.TerminalCtrl.StatusOffColor = System.Drawing.Color.DimGray;
            this.TerminalCtrl.StatusOnColor = System.Drawing.Color.White;
            this.TerminalCtrl.OnCommPortOpened += new System.EventHandler(this.TerminalCtrl_OnCommPortOpened);
            this.TerminalCtrl.OnCommPortFailed += new System.EventHandler(this.TerminalCtrl_OnCommPortFailed);
            this.TerminalCtrl.OnCommPortClosed += new System.EventHandler(this.TerminalCtrl_OnCommPortClosed);
            // 
            // PanelTerminalSignal
            // 
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonCapture);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonSpace2);
            this.PanelTerminalSignal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelTerminalSignal.Size = new System.Drawing.Size(608, 27);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonSpace2, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonCTS, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonRTS, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonDCD, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonDSR, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonDTR, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonTXD, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonRXD, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonCapture, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonClearTerminal, 0);
            this.PanelTerminalSignal.Controls.SetChildIndex(this.VistaButtonLoggerType, 0);
            // 
            // PanelTerminal
            // 
            this.PanelTerminal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PanelTerminal.Location = new System.Drawing.Point(0, 27);
            this.PanelTerminal.Size = new System.Drawing.Size(608, 410);
            // 
            // VistaButtonClearTerminal
            // 
            this.VistaButtonClearTerminal.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonClearTerminal.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonClearTerminal.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonClearTerminal.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonClearTerminal.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonClearTerminal.CornerRadius = 3;
            this.VistaButtonClearTerminal.Enabled = true;
            this.VistaButtonClearTerminal.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F);
            this.VistaButtonClearTerminal.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F);
            this.VistaButtonClearTerminal.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonClearTerminal.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonClearTerminal.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonClearTerminal.Location = new System.Drawing.Point(596, 0);
            this.VistaButtonClearTerminal.Size = new System.Drawing.Size(12, 24);
            // 
            // CommConfigCtrl
            // 
            this.CommConfigCtrl.Location = new System.Drawing.Point(453, 3);
            this.CommConfigCtrl.Size = new System.Drawing.Size(152, 404);
            // 
            // VistaButtonLoggerType
            // 
            this.VistaButtonLoggerType.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonLoggerType.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonLoggerType.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonLoggerType.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonLoggerType.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonLoggerType.CornerRadius = 3;
            this.VistaButtonLoggerType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonLoggerType.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonLoggerType.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonLoggerType.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonLoggerType.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonLoggerType.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonLoggerType.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonLoggerType.Location = new System.Drawing.Point(453, 0);
            this.VistaButtonLoggerType.Size = new System.Drawing.Size(143, 24);
            // 
            // VistaButtonTXD
            // 
            this.VistaButtonTXD.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonTXD.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonTXD.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonTXD.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonTXD.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonTXD.CornerRadius = 3;
            this.VistaButtonTXD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonTXD.Enabled = false;
            this.VistaButtonTXD.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTXD.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonTXD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonTXD.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonTXD.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonTXD.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonTXD.Location = new System.Drawing.Point(269, 0);
            this.VistaButtonTXD.Size = new System.Drawing.Size(50, 24);
            // 
            // VistaButtonRXD
            // 
            this.VistaButtonRXD.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonRXD.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonRXD.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonRXD.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonRXD.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonRXD.CornerRadius = 3;
            this.VistaButtonRXD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonRXD.Enabled = false;
            this.VistaButtonRXD.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonRXD.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonRXD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonRXD.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRXD.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRXD.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRXD.Location = new System.Drawing.Point(319, 0);
            this.VistaButtonRXD.Size = new System.Drawing.Size(50, 24);
            // 
            // VistaButtonDTR
            // 
            this.VistaButtonDTR.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonDTR.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonDTR.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonDTR.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonDTR.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonDTR.CornerRadius = 3;
            this.VistaButtonDTR.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDTR.Enabled = false;
            this.VistaButtonDTR.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDTR.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDTR.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDTR.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDTR.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDTR.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDTR.Location = new System.Drawing.Point(219, 0);
            this.VistaButtonDTR.Size = new System.Drawing.Size(50, 24);
            // 
            // VistaButtonDSR
            // 
            this.VistaButtonDSR.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonDSR.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonDSR.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonDSR.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonDSR.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonDSR.CornerRadius = 3;
            this.VistaButtonDSR.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDSR.Enabled = false;
            this.VistaButtonDSR.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDSR.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDSR.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDSR.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDSR.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDSR.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDSR.Location = new System.Drawing.Point(169, 0);
            this.VistaButtonDSR.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonDSR.Visible = false;
            // 
            // VistaButtonDCD
            // 
            this.VistaButtonDCD.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonDCD.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonDCD.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonDCD.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonDCD.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonDCD.CornerRadius = 3;
            this.VistaButtonDCD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDCD.Enabled = false;
            this.VistaButtonDCD.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDCD.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonDCD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDCD.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDCD.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDCD.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonDCD.Location = new System.Drawing.Point(119, 0);
            this.VistaButtonDCD.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonDCD.Visible = false;
            // 
            // VistaButtonRTS
            // 
            this.VistaButtonRTS.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonRTS.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonRTS.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonRTS.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonRTS.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonRTS.CornerRadius = 3;
            this.VistaButtonRTS.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonRTS.Enabled = false;
            this.VistaButtonRTS.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonRTS.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonRTS.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonRTS.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRTS.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRTS.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonRTS.Location = new System.Drawing.Point(69, 0);
            this.VistaButtonRTS.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonRTS.Visible = false;
            // 
            // VistaButtonCTS
            // 
            this.VistaButtonCTS.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonCTS.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonCTS.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonCTS.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonCTS.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonCTS.CornerRadius = 3;
            this.VistaButtonCTS.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonCTS.Enabled = false;
            this.VistaButtonCTS.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCTS.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaButtonCTS.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonCTS.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCTS.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCTS.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCTS.Location = new System.Drawing.Point(19, 0);
            this.VistaButtonCTS.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonCTS.Visible = false;
            // 
            // VistaButtonCapture
            // 
            this.VistaButtonCapture.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonCapture.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonCapture.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonCapture.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonCapture.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonCapture.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonCapture.ButtonText = "Capture";
            this.VistaButtonCapture.ButtonTextDown = "Capture";
            this.VistaButtonCapture.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonCapture.FollowThemeColorTone = true;
            this.VistaButtonCapture.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F);
            this.VistaButtonCapture.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F);
            this.VistaButtonCapture.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCapture.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCapture.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonCapture.GlowColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.VistaButtonCapture.HintText = "";
            this.VistaButtonCapture.Location = new System.Drawing.Point(369, 0);
            this.VistaButtonCapture.Name = "VistaButtonCapture";
            this.VistaButtonCapture.OptionalButtonText = null;
            this.VistaButtonCapture.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonCapture.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonCapture.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonCapture.Size = new System.Drawing.Size(84, 24);
            this.VistaButtonCapture.SyncButtonForeColor = true;
            this.VistaButtonCapture.TabIndex = 43;
            this.VistaButtonCapture.Click += new System.EventHandler(this.VistaButtonCapture_Click);
            // 
            // VistaButtonSpace2
            // 
            this.VistaButtonSpace2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VistaButtonSpace2.BackColor = System.Drawing.Color.Gray;
            this.VistaButtonSpace2.BaseColor = System.Drawing.Color.Gray;
            this.VistaButtonSpace2.ButtonColor = System.Drawing.Color.Gray;
            this.VistaButtonSpace2.ButtonColorDisabled = System.Drawing.Color.Gray;
            this.VistaButtonSpace2.ButtonColorDown = System.Drawing.Color.Gray;
            this.VistaButtonSpace2.ButtonText = null;
            this.VistaButtonSpace2.ButtonTextDown = null;
            this.VistaButtonSpace2.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonSpace2.Enabled = false;
            this.VistaButtonSpace2.FollowThemeColorTone = true;
            this.VistaButtonSpace2.FontDisabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.VistaButtonSpace2.FontEnabled = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.VistaButtonSpace2.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonSpace2.ForeColorDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonSpace2.ForeColorDown = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonSpace2.ForeColorDownDisabled = System.Drawing.SystemColors.WindowFrame;
            this.VistaButtonSpace2.GlowColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.VistaButtonSpace2.HintText = "";
            this.VistaButtonSpace2.Location = new System.Drawing.Point(0, 0);
            this.VistaButtonSpace2.Name = "VistaButtonSpace2";
            this.VistaButtonSpace2.OptionalButtonText = null;
            this.VistaButtonSpace2.OptionalTextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.VistaButtonSpace2.OptionalTextColor = System.Drawing.Color.DarkGray;
            this.VistaButtonSpace2.OptionalTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.VistaButtonSpace2.Size = new System.Drawing.Size(19, 24);
            this.VistaButtonSpace2.SyncButtonForeColor = true;
            this.VistaButtonSpace2.TabIndex = 44;
            // 
            // TerminalDeviceBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CommConfigEnabled = true;
            this.Name = "TerminalDeviceBase";
            this.PanelExecVisible = true;
            this.PanelFuncButtonVisible = true;
            this.PanelExec.ResumeLayout(false);
            this.PanelFuncButton.ResumeLayout(false);
            this.PanelTerminalSignal.ResumeLayout(false);
            this.PanelTerminal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
