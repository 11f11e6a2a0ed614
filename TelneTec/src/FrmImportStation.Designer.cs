namespace TelneTec
{
    partial class FrmImportStation
    {
        private System.ComponentModel.IContainer components = null;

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
            this.GroupBoxDataFolder = new System.Windows.Forms.GroupBox();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.MaskedTextBoxFolder = new System.Windows.Forms.MaskedTextBox();
            this.PanelFunc = new System.Windows.Forms.Panel();
            this.BtnClearSelection = new System.Windows.Forms.Button();
            this.BtnSelectAll = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PanelTree = new System.Windows.Forms.Panel();
            this.TreeViewStation = new System.Windows.Forms.TreeView();
            this.GroupBoxDataFolder.SuspendLayout();
            this.PanelFunc.SuspendLayout();
            this.PanelTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxDataFolder
            // 
            this.GroupBoxDataFolder.Controls.Add(this.BtnBrowse);
            this.GroupBoxDataFolder.Controls.Add(this.MaskedTextBoxFolder);
            this.GroupBoxDataFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBoxDataFolder.ForeColor = System.Drawing.Color.White;
            this.GroupBoxDataFolder.Location = new System.Drawing.Point(6, 6);
            this.GroupBoxDataFolder.Name = "GroupBoxDataFolder";
            this.GroupBoxDataFolder.Size = new System.Drawing.Size(489, 57);
            this.GroupBoxDataFolder.TabIndex = 0;
            this.GroupBoxDataFolder.TabStop = false;
            this.GroupBoxDataFolder.Text = "Station File Folder";
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBrowse.BackColor = System.Drawing.Color.White;
            this.BtnBrowse.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnBrowse.Location = new System.Drawing.Point(402, 12);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(75, 35);
            this.BtnBrowse.TabIndex = 3;
            this.BtnBrowse.Text = "Browse";
            this.BtnBrowse.UseVisualStyleBackColor = false;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // MaskedTextBoxFolder
            // 
            this.MaskedTextBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MaskedTextBoxFolder.BackColor = System.Drawing.SystemColors.Window;
            this.MaskedTextBoxFolder.Enabled = false;
            this.MaskedTextBoxFolder.Location = new System.Drawing.Point(12, 19);
            this.MaskedTextBoxFolder.Name = "MaskedTextBoxFolder";
            this.MaskedTextBoxFolder.Size = new System.Drawing.Size(384, 20);
            this.MaskedTextBoxFolder.TabIndex = 0;
            // 
            // PanelFunc
            // 
            this.PanelFunc.Controls.Add(this.BtnClearSelection);
            this.PanelFunc.Controls.Add(this.BtnSelectAll);
            this.PanelFunc.Controls.Add(this.BtnOK);
            this.PanelFunc.Controls.Add(this.BtnCancel);
            this.PanelFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelFunc.Location = new System.Drawing.Point(6, 512);
            this.PanelFunc.Name = "PanelFunc";
            this.PanelFunc.Size = new System.Drawing.Size(489, 50);
            this.PanelFunc.TabIndex = 1;
            // 
            // BtnClearSelection
            // 
            this.BtnClearSelection.BackColor = System.Drawing.Color.White;
            this.BtnClearSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnClearSelection.FlatAppearance.BorderSize = 2;
            this.BtnClearSelection.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnClearSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClearSelection.Location = new System.Drawing.Point(93, 8);
            this.BtnClearSelection.Name = "BtnClear";
            this.BtnClearSelection.Size = new System.Drawing.Size(75, 35);
            this.BtnClearSelection.TabIndex = 42;
            this.BtnClearSelection.Text = "Clear Selection";
            this.BtnClearSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnClearSelection.UseVisualStyleBackColor = false;
            this.BtnClearSelection.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnSelectAll
            // 
            this.BtnSelectAll.BackColor = System.Drawing.Color.White;
            this.BtnSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnSelectAll.FlatAppearance.BorderSize = 2;
            this.BtnSelectAll.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnSelectAll.Location = new System.Drawing.Point(12, 8);
            this.BtnSelectAll.Name = "BtnSelectAll";
            this.BtnSelectAll.Size = new System.Drawing.Size(75, 35);
            this.BtnSelectAll.TabIndex = 41;
            this.BtnSelectAll.Text = "Select All";
            this.BtnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnSelectAll.UseVisualStyleBackColor = false;
            this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = System.Drawing.Color.White;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnOK.FlatAppearance.BorderSize = 2;
            this.BtnOK.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnOK.Image = global::TelneTec.Properties.Resources.Finish_Icon_16px;
            this.BtnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnOK.Location = new System.Drawing.Point(174, 8);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 35);
            this.BtnOK.TabIndex = 40;
            this.BtnOK.Text = "OK";
            this.BtnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnOK.UseVisualStyleBackColor = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnCancel.FlatAppearance.BorderSize = 2;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.BtnCancel.Image = global::TelneTec.Properties.Resources.Quit_Icon_16px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.Location = new System.Drawing.Point(402, 8);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 35);
            this.BtnCancel.TabIndex = 39;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCancel.UseVisualStyleBackColor = false;
            // 
            // PanelTree
            // 
            this.PanelTree.Controls.Add(this.TreeViewStation);
            this.PanelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTree.Location = new System.Drawing.Point(6, 63);
            this.PanelTree.Name = "PanelTree";
            this.PanelTree.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.PanelTree.Size = new System.Drawing.Size(489, 449);
            this.PanelTree.TabIndex = 2;
            // 
            // TreeViewStation
            // 
            this.TreeViewStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TreeViewStation.CheckBoxes = true;
            this.TreeViewStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewStation.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TreeViewStation.HideSelection = false;
            this.TreeViewStation.Location = new System.Drawing.Point(0, 3);
            this.TreeViewStation.Name = "TreeViewStation";
            this.TreeViewStation.ShowNodeToolTips = true;
            this.TreeViewStation.Size = new System.Drawing.Size(489, 446);
            this.TreeViewStation.TabIndex = 8;
            this.TreeViewStation.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewStation_AfterCheck);
            this.TreeViewStation.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewStation_DrawNode);
            // 
            // FrmImportStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.ClientSize = new System.Drawing.Size(501, 568);
            this.Controls.Add(this.PanelTree);
            this.Controls.Add(this.PanelFunc);
            this.Controls.Add(this.GroupBoxDataFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmImportStation";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Station";
            this.Load += new System.EventHandler(this.FrmImportStation_Load);
            this.Shown += new System.EventHandler(this.FrmImportStation_Shown);
            this.GroupBoxDataFolder.ResumeLayout(false);
            this.GroupBoxDataFolder.PerformLayout();
            this.PanelFunc.ResumeLayout(false);
            this.PanelTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GroupBoxDataFolder;
        private System.Windows.Forms.MaskedTextBox MaskedTextBoxFolder;
        private System.Windows.Forms.Panel PanelFunc;
        private System.Windows.Forms.Button BtnBrowse;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnClearSelection;
        private System.Windows.Forms.Button BtnSelectAll;
        private System.Windows.Forms.Panel PanelTree;
        private System.Windows.Forms.TreeView TreeViewStation;
    }
}
