using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ClassLibraryBase
{
    /// <summary>
    /// Line chart panel: a Chart with one chart area, one title (Titles[0]) and a legend. The owner
    /// adds its series to Chart.Series; the look of every series (line thickness, markers, value
    /// labels) follows this control's properties. ShowChartStyleCtrl shows two check boxes that
    /// let the user switch markers and value labels.
    /// </summary>
    public class ChartControl : UserControl
    {
        private readonly Chart chart;
        private readonly FlowLayoutPanel panelStyle;
        private readonly CheckBox checkBoxMarker;
        private readonly CheckBox checkBoxValue;
        private int lineThickness = 1;
        private int markerStep = 1;

        public ChartControl()
        {
            chart = new Chart();
            chart.Dock = DockStyle.Fill;
            chart.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart.Legends.Add(new Legend("Legend1"));
            chart.Titles.Add(new Title());
            chart.Titles[0].Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            chart.Customize += Chart_Customize;

            checkBoxMarker = new CheckBox();
            checkBoxMarker.AutoSize = true;
            checkBoxMarker.Text = "Marker";
            checkBoxMarker.CheckedChanged += (s, e) => ShowMarker = checkBoxMarker.Checked;

            checkBoxValue = new CheckBox();
            checkBoxValue.AutoSize = true;
            checkBoxValue.Text = "Value";
            checkBoxValue.CheckedChanged += (s, e) => ShowValue = checkBoxValue.Checked;

            panelStyle = new FlowLayoutPanel();
            panelStyle.Dock = DockStyle.Top;
            panelStyle.AutoSize = true;
            panelStyle.Visible = false;
            panelStyle.Controls.Add(checkBoxMarker);
            panelStyle.Controls.Add(checkBoxValue);

            Controls.Add(chart);
            Controls.Add(panelStyle);

            ClearChart(false);
        }

        public Chart Chart
        {
            get { return chart; }
        }

        public int LineThickness
        {
            get { return lineThickness; }
            set { lineThickness = value; chart.Invalidate(); }
        }

        /// <summary>
        /// With markers shown, one point in MarkerStep gets a marker.
        /// </summary>
        public int MarkerStep
        {
            get { return markerStep; }
            set { markerStep = value; chart.Invalidate(); }
        }

        public bool ShowMarker
        {
            get { return checkBoxMarker.Checked; }
            set { checkBoxMarker.Checked = value; chart.Invalidate(); }
        }

        public bool ShowValue
        {
            get { return checkBoxValue.Checked; }
            set { checkBoxValue.Checked = value; chart.Invalidate(); }
        }

        public bool ShowChartStyleCtrl
        {
            get { return panelStyle.Visible; }
            set { panelStyle.Visible = value; }
        }

        /// <summary>
        /// Removes every series and sets the X axis up for the next plot: date and time labels
        /// when DateMode, plain numbers otherwise.
        /// </summary>
        public void ClearChart(bool DateMode)
        {
            chart.Series.Clear();

            chart.ChartAreas[0].AxisX.LabelStyle.Format = DateMode ? "yyyy/MM/dd\nHH:mm:ss" : string.Empty;
        }

        private void Chart_Customize(object sender, EventArgs e)
        {
            // Set only what differs: each change would ask the chart to paint again.
            MarkerStyle marker = ShowMarker ? MarkerStyle.Circle : MarkerStyle.None;
            int step = Math.Max(1, markerStep);
            foreach (Series S in chart.Series)
            {
                if (S.BorderWidth != lineThickness)
                    S.BorderWidth = lineThickness;
                if (S.MarkerStyle != marker)
                    S.MarkerStyle = marker;
                if (S.MarkerStep != step)
                    S.MarkerStep = step;
                if (S.IsValueShownAsLabel != ShowValue)
                    S.IsValueShownAsLabel = ShowValue;
            }
        }
    }
}
