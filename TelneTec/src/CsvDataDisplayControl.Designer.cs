namespace TelneTec
{
    partial class CsvDataDisplayControl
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsvDataDisplayControl));
            this.DataGridViewDataCtrl = new System.Windows.Forms.DataGridView();
            this.ChartCtrl = new ClassLibraryBase.ChartControl();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.TabPageTable = new System.Windows.Forms.TabPage();
            this.GroupBoxData = new System.Windows.Forms.GroupBox();
            this.SplitterDataGridView = new System.Windows.Forms.Splitter();
            this.GroupBoxEvent = new System.Windows.Forms.GroupBox();
            this.DataGridViewEventCtrl = new System.Windows.Forms.DataGridView();
            this.PanelEvent = new System.Windows.Forms.Panel();
            this.ButtonClearSelect = new System.Windows.Forms.Button();
            this.TabPageChart = new System.Windows.Forms.TabPage();
            this.ToolStripCtrl = new System.Windows.Forms.ToolStrip();
            this.ImageListCtrl = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDataCtrl)).BeginInit();
            this.TabCtrl.SuspendLayout();
            this.TabPageTable.SuspendLayout();
            this.GroupBoxData.SuspendLayout();
            this.GroupBoxEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewEventCtrl)).BeginInit();
            this.PanelEvent.SuspendLayout();
            this.TabPageChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridViewDataCtrl
            // 
            this.DataGridViewDataCtrl.AllowUserToAddRows = false;
            this.DataGridViewDataCtrl.AllowUserToDeleteRows = false;
            this.DataGridViewDataCtrl.AllowUserToResizeRows = false;
            this.DataGridViewDataCtrl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DataGridViewDataCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewDataCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewDataCtrl.Location = new System.Drawing.Point(3, 16);
            this.DataGridViewDataCtrl.Name = "DataGridViewDataCtrl";
            this.DataGridViewDataCtrl.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataGridViewDataCtrl.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewDataCtrl.Size = new System.Drawing.Size(553, 601);
            this.DataGridViewDataCtrl.TabIndex = 0;
            this.DataGridViewDataCtrl.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewDataCtrl_ColumnHeaderMouseClick);
            // 
            // ChartCtrl
            // 
            this.ChartCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ChartCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartCtrl.LineThickness = 2;
            this.ChartCtrl.Location = new System.Drawing.Point(3, 3);
            this.ChartCtrl.MarkerStep = 1;
            this.ChartCtrl.Name = "ChartCtrl";
            this.ChartCtrl.ShowChartStyleCtrl = false;
            this.ChartCtrl.ShowMarker = false;
            this.ChartCtrl.ShowValue = false;
            this.ChartCtrl.Size = new System.Drawing.Size(844, 595);
            this.ChartCtrl.TabIndex = 1;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.TabPageTable);
            this.TabCtrl.Controls.Add(this.TabPageChart);
            this.TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrl.ImageList = this.ImageListCtrl;
            this.TabCtrl.Location = new System.Drawing.Point(0, 0);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(858, 653);
            this.TabCtrl.TabIndex = 2;
            // 
            // TabPageTable
            // 
            this.TabPageTable.Controls.Add(this.GroupBoxData);
            this.TabPageTable.Controls.Add(this.SplitterDataGridView);
            this.TabPageTable.Controls.Add(this.GroupBoxEvent);
            this.TabPageTable.ImageIndex = 1;
            this.TabPageTable.Location = new System.Drawing.Point(4, 23);
            this.TabPageTable.Name = "TabPageTable";
            this.TabPageTable.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageTable.Size = new System.Drawing.Size(850, 626);
            this.TabPageTable.TabIndex = 0;
            this.TabPageTable.Text = "Table";
            this.TabPageTable.UseVisualStyleBackColor = true;
            // 
            // GroupBoxData
            // 
            this.GroupBoxData.Controls.Add(this.DataGridViewDataCtrl);
            this.GroupBoxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxData.Location = new System.Drawing.Point(288, 3);
            this.GroupBoxData.Name = "GroupBoxData";
            this.GroupBoxData.Size = new System.Drawing.Size(559, 620);
            this.GroupBoxData.TabIndex = 4;
            this.GroupBoxData.TabStop = false;
            this.GroupBoxData.Text = "Datalog Record";
            // 
            // SplitterDataGridView
            // 
            this.SplitterDataGridView.Location = new System.Drawing.Point(285, 3);
            this.SplitterDataGridView.Name = "SplitterDataGridView";
            this.SplitterDataGridView.Size = new System.Drawing.Size(3, 620);
            this.SplitterDataGridView.TabIndex = 2;
            this.SplitterDataGridView.TabStop = false;
            // 
            // GroupBoxEvent
            // 
            this.GroupBoxEvent.Controls.Add(this.DataGridViewEventCtrl);
            this.GroupBoxEvent.Controls.Add(this.PanelEvent);
            this.GroupBoxEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.GroupBoxEvent.Location = new System.Drawing.Point(3, 3);
            this.GroupBoxEvent.Name = "GroupBoxEvent";
            this.GroupBoxEvent.Size = new System.Drawing.Size(282, 620);
            this.GroupBoxEvent.TabIndex = 3;
            this.GroupBoxEvent.TabStop = false;
            this.GroupBoxEvent.Text = "Event";
            // 
            // DataGridViewEventCtrl
            // 
            this.DataGridViewEventCtrl.AllowUserToAddRows = false;
            this.DataGridViewEventCtrl.AllowUserToDeleteRows = false;
            this.DataGridViewEventCtrl.AllowUserToResizeRows = false;
            this.DataGridViewEventCtrl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DataGridViewEventCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewEventCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewEventCtrl.Location = new System.Drawing.Point(3, 16);
            this.DataGridViewEventCtrl.Name = "DataGridViewEventCtrl";
            this.DataGridViewEventCtrl.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataGridViewEventCtrl.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewEventCtrl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewEventCtrl.Size = new System.Drawing.Size(276, 574);
            this.DataGridViewEventCtrl.TabIndex = 1;
            this.DataGridViewEventCtrl.SelectionChanged += new System.EventHandler(this.DataGridViewEventCtrl_SelectionChanged);
            // 
            // PanelEvent
            // 
            this.PanelEvent.Controls.Add(this.ButtonClearSelect);
            this.PanelEvent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelEvent.Location = new System.Drawing.Point(3, 590);
            this.PanelEvent.Name = "PanelEvent";
            this.PanelEvent.Size = new System.Drawing.Size(276, 27);
            this.PanelEvent.TabIndex = 2;
            // 
            // ButtonClearSelect
            // 
            this.ButtonClearSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonClearSelect.Location = new System.Drawing.Point(0, 0);
            this.ButtonClearSelect.Name = "ButtonClearSelect";
            this.ButtonClearSelect.Size = new System.Drawing.Size(276, 27);
            this.ButtonClearSelect.TabIndex = 0;
            this.ButtonClearSelect.Text = "Clear Select";
            this.ButtonClearSelect.UseVisualStyleBackColor = true;
            this.ButtonClearSelect.Click += new System.EventHandler(this.ButtonClearSelect_Click);
            // 
            // TabPageChart
            // 
            this.TabPageChart.Controls.Add(this.ChartCtrl);
            this.TabPageChart.Controls.Add(this.ToolStripCtrl);
            this.TabPageChart.ImageIndex = 0;
            this.TabPageChart.Location = new System.Drawing.Point(4, 23);
            this.TabPageChart.Name = "TabPageChart";
            this.TabPageChart.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageChart.Size = new System.Drawing.Size(850, 626);
            this.TabPageChart.TabIndex = 1;
            this.TabPageChart.Text = "Chart";
            this.TabPageChart.UseVisualStyleBackColor = true;
            // 
            // ToolStripCtrl
            // 
            this.ToolStripCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ToolStripCtrl.Location = new System.Drawing.Point(3, 598);
            this.ToolStripCtrl.Name = "ToolStripCtrl";
            this.ToolStripCtrl.Size = new System.Drawing.Size(844, 25);
            this.ToolStripCtrl.TabIndex = 2;
            this.ToolStripCtrl.Text = "ToolStripCtrl";
            // 
            // ImageListCtrl
            // 
            this.ImageListCtrl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListCtrl.ImageStream")));
            this.ImageListCtrl.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListCtrl.Images.SetKeyName(0, "32px Data Table Icon.png");
            this.ImageListCtrl.Images.SetKeyName(1, "32px CSV Icon.png");
            // 
            // CsvDataDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabCtrl);
            this.Name = "CsvDataDisplayControl";
            this.Size = new System.Drawing.Size(858, 653);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDataCtrl)).EndInit();
            this.TabCtrl.ResumeLayout(false);
            this.TabPageTable.ResumeLayout(false);
            this.GroupBoxData.ResumeLayout(false);
            this.GroupBoxEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewEventCtrl)).EndInit();
            this.PanelEvent.ResumeLayout(false);
            this.TabPageChart.ResumeLayout(false);
            this.TabPageChart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ClassLibraryBase.ChartControl ChartCtrl;
        private System.Windows.Forms.DataGridView DataGridViewDataCtrl;
        private System.Windows.Forms.DataGridView DataGridViewEventCtrl;
        private System.Windows.Forms.GroupBox GroupBoxData;
        private System.Windows.Forms.GroupBox GroupBoxEvent;
        private System.Windows.Forms.ImageList ImageListCtrl;
        private System.Windows.Forms.Splitter SplitterDataGridView;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage TabPageTable;
        private System.Windows.Forms.TabPage TabPageChart;
        private System.Windows.Forms.ToolStrip ToolStripCtrl;
        private System.Windows.Forms.Panel PanelEvent;
        private System.Windows.Forms.Button ButtonClearSelect;
    }
}
