namespace TelneTec
{
    partial class PlugInBase0000Xml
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.LabelModel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelModel
            // 
            this.LabelModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelModel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.LabelModel.Location = new System.Drawing.Point(0, 0);
            this.LabelModel.Name = "LabelModel";
            this.LabelModel.Size = new System.Drawing.Size(800, 600);
            this.LabelModel.TabIndex = 0;
            this.LabelModel.Text = "PlugIn Model";
            this.LabelModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PlugInBase0000Xml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelModel);
            this.Name = "PlugInBase0000Xml";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LabelModel;
    }
}
