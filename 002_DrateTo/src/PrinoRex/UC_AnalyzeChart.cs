/*
 * Plots encoder trace data live in a WinForms chart and writes the same data to a CSV file.
 * MonitorChange(true) resets trace parsing, rebuilds the chart, zeroes the totals and opens the
 * CSV. Each later D2H_Refresh call then pulls parsed records from Norbetix3Cfg until none are
 * left. Each record adds one point to each of six line series, updates the side labels and the
 * average-bitrate annotation, and appends one CSV row. MonitorChange(false) writes the loss totals
 * and average bitrate at the start of the file and closes it. Toolbar buttons show or hide series,
 * and another button saves the chart as a PNG.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
	public class UC_AnalyzeChart : UserControl
	{
		#region Variables

		/// <summary>
		/// Logger for the exceptions that every handler below catches and records instead of
		/// rethrowing.
		/// </summary>
		static readonly log4net.ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		static UC_AnalyzeChart instance = null;
		/// <summary>
		/// Set only after Initiate has finished, so the CheckedChanged events raised by setting
		/// Checked during Initiate are ignored by Series_EnableChanged.
		/// </summary>
		static bool bLoadOk = false;

		/// <summary>
		/// Index i of these arrays, of CntColor, of seriesCnt and of traceInfo.CntList all refer to
		/// the same quantity, in button order: bitrate, UVC frame rate, IMP3 frame done, frame
		/// loss, loss ENC, loss UVC.
		/// </summary>
		ToolStripButton[] tsBtnList;
		ToolStripLabel[] tsLabList;

		/// <summary>
		/// Color i is used for series i and its button swatch. Color 0 also colors the bitrate axis
		/// (Y2), and color 1 colors the frame-count axis (Y1).
		/// </summary>
		Color[] CntColor = new Color[]
		{
			Color.FromArgb(167, 79, 1),
			Color.FromArgb(17, 125, 187),
			Color.FromArgb(77, 166, 12),
			Color.FromArgb(255, 102, 255),
			Color.FromArgb(197, 90, 17),
			Color.FromArgb(0, 176, 240),
		};

		/// <summary>
		/// X coordinate of the next point. It goes up by one per parsed record and is reset to 0 by
		/// CreateChart.
		/// </summary>
		int seqTime = 0;

		const int X_Axis_Initiate = 60;  // 좌표 축 초기 시간
		const int X_Axis_Max = 360; // 좌표 축 최대 시간
		const int Y_Axis_Max_FrameCount_Init = 10;
		const int Y2_Axis_Max_Bitrate_Init = 1;		
		/// <summary>
		/// Copied from the *_Init constants in CreateChart and applied once in Set_ChartArea. After
		/// that, D2H_Refresh grows the axis maxima directly.
		/// </summary>
		int Y_Max_FrameCount = 0;
		int Y2_Max_Bitrate = 0;
		/// <summary>
		/// Running byte total of CntList[0] since the last MonitorChange(true), used for the
		/// average bitrate.
		/// </summary>
		ulong u64DataSize = 0;
		string strBitrateAverage = "";
		uint total_CntFrmLoss = 0;
		uint total_CntFrmLossEnc = 0;
		uint total_CntFrmLossUvc = 0;
		/// <summary>
		/// Non-null only while monitoring. D2H_Refresh does nothing when it is null.
		/// </summary>
		StreamWriter swCmdLog = null;
		/// <summary>
		/// One instance is reused and refilled by each EncTrace_ParseData call.
		/// </summary>
		KnlSts_EncTrace traceInfo = new KnlSts_EncTrace();

		ChartArea chartArea = null;
		List<Series> seriesCnt = new List<Series>();
		ToolTip tooltip = new ToolTip();

		TextAnnotation annotation;

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataVisualization.Charting.Chart chart;
		private System.Windows.Forms.ToolStrip tsChart;
		private System.Windows.Forms.ToolStripButton tsBtn_Bitrate;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton tsBtn_UvcFrameRate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsBtn_EncFrmLoss;
		private System.Windows.Forms.ToolStripButton tsBtn_Imp3FrmDone;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel tsLab_AverageBitrate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel tsLab_Bitrate;
		private System.Windows.Forms.ToolStripLabel tsLab_UvcFrameRate;
		private System.Windows.Forms.ToolStripLabel tsLab_Imp3FrmDone;
		private System.Windows.Forms.ToolStripLabel tsLab_EncFrmLoss;
		private System.Windows.Forms.ToolStripButton tsBtn_EncFrmLossEnc;
		private System.Windows.Forms.ToolStripButton tsBtn_EncFrmLossUvc;
		private System.Windows.Forms.ToolStripLabel tsLab_EncFrmLossEnc;
		private System.Windows.Forms.ToolStripLabel tsLab_EncFrmLossUvc;
		private System.Windows.Forms.ToolStripButton tsBtn_SaveImage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		#endregion

		public UC_AnalyzeChart()
		{
			InitializeComponent();

			Initiate();

			instance = this;
			bLoadOk = true;
		}

		/// <summary>
		/// The label and button arrays must be built before CreateChart, because Set_Series reads
		/// tsBtnList to decide which series start enabled.
		/// </summary>
		void Initiate()
		{
			try
			{
				tsLab_AverageBitrate.Text = "";

				tsLabList = new ToolStripLabel[]
				{
					tsLab_Bitrate, tsLab_UvcFrameRate, tsLab_Imp3FrmDone, tsLab_EncFrmLoss, tsLab_EncFrmLossEnc, tsLab_EncFrmLossUvc,
				};

				tsBtnList = new ToolStripButton[]
				{
					tsBtn_Bitrate, tsBtn_UvcFrameRate, tsBtn_Imp3FrmDone, tsBtn_EncFrmLoss, tsBtn_EncFrmLossEnc, tsBtn_EncFrmLossUvc,
				};

				for (int i = 0; i < tsBtnList.Length; i++)
				{
					tsLabList[i].Text = "";
					tsBtnList[i].Image = BitmapGtr.GenBitmap(CntColor[i], 5, 15);
				}

				// Only bitrate and UVC frame rate are shown at first. The other four series start
				// disabled.
				tsBtn_Bitrate.Checked = true;
				tsBtn_UvcFrameRate.Checked = true;

				CreateChart();
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		public void MonitorChange(bool IsEnable)
		{
			try
			{
				if (IsEnable)
				{
					// Starts a new trace session, then clears the labels, the chart and the totals
					// so that they match the new file.
					Norbetix3Cfg.EncTrace_Init();

					for (int i = 0; i < tsBtnList.Length; i++) tsLabList[i].Text = "";

					CreateChart();

					u64DataSize = 0;
					total_CntFrmLoss = 0;
					total_CntFrmLossEnc = 0;
					total_CntFrmLossUvc = 0;

					swCmdLog = new StreamWriter(CaUtil.LogDirectory + string.Format("alratro_trace_{0}.csv", System.DateTime.Now.ToString("yyyyMMdd_HHmmss")), false);
					swCmdLog.AutoFlush = true;
					// Reserves a first line of 100 spaces, which the stop branch later overwrites
					// with the totals by seeking back to offset 0.
					swCmdLog.WriteLine(" ".PadRight(100));
					swCmdLog.WriteLine("Timestamp(s), (ms), Bitrate (Mbps), (bytes), UVC_Framerate, IMP3_Frmdone, Frameloss, Frameloss_ENC, Frameloss_UVC");
				}
				else
				{
					if (swCmdLog != null)
					{
						// AutoFlush has already pushed every row to the stream, so seeking the
						// base stream lets the summary lines replace the reserved blank line.
						swCmdLog.BaseStream.Seek(0, SeekOrigin.Begin);

						swCmdLog.WriteLine("Total FrameLoss={0}", total_CntFrmLoss);
						swCmdLog.WriteLine("Total FrameLoss ENC={0}", total_CntFrmLossEnc);
						swCmdLog.WriteLine("Total FrameLoss UVC={0}", total_CntFrmLossUvc);
						swCmdLog.WriteLine("Bitrate Average={0}Mbps", strBitrateAverage);

						swCmdLog.Close();
						swCmdLog = null;
					}
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		/// <summary>
		/// Call after MonitorChange(true). It drains every pending record in one call and stops
		/// when parsing returns false.
		/// </summary>
		public void D2H_Refresh()
		{
			try
			{
				double Mbps = 0;
				string strLog = "";

				if (swCmdLog == null)
					return;

				while (true)
				{
					Mbps = 0;
					strLog = "";

					if (Norbetix3Cfg.EncTrace_ParseData(ref traceInfo) == false)
						return;


					// The first column is Timestamp divided by 1000, under the "Timestamp(s)"
					// header. The second column is the raw value in hex, under "(ms)".
					strLog += string.Format("{0}, {1:X8}h, ", traceInfo.Timestamp / 1000, traceInfo.Timestamp);

					for (int i = 0; i < 6; i++)
					{
						if (i == 0)
						{
							u64DataSize += traceInfo.CntList[i];
							// Converts a byte count to megabits. For example, 1,310,720 bytes
							// gives 1.25 MiB, and × 8 gives 10.000 Mbps.
							Mbps = (double)traceInfo.CntList[i] / 1024d / 1024d * 8;
							// seqTime counts the earlier records, so seqTime + 1 includes the
							// current one. Three records totalling 3,932,160 bytes give 3,932,160
							// / 3 / 1024 / 1024 × 8 = 10.000.
							strBitrateAverage = ((double)u64DataSize / (double)(seqTime + 1) / 1024d / 1024d * 8).ToString("0.000");

							tsLabList[i].Text = Mbps.ToString("0.000");
							tsLab_AverageBitrate.Text = strBitrateAverage;
							annotation.Text = string.Format("average bitrate  {0} Mbsp", strBitrateAverage);

							strLog += string.Format("{0}, {1:X8}h, ", tsLabList[i].Text, (int)traceInfo.CntList[i]);

							seriesCnt[i].Points.AddXY(seqTime, Mbps);

							//Y Axis2
							if (Mbps >= chartArea.AxisY2.Maximum)
							{
								// Grows the Y2 axis to 12/9 of the new peak to leave headroom. For
								// example, 12 Mbps raises the maximum to 16.
								chartArea.AxisY2.Maximum = Mbps / 9 * 12;
							}
						}
						else
						{
							// Count columns are written as decimal integers.
							strLog += string.Format("{0}, ", (int)traceInfo.CntList[i], tsLabList[i].Text);

							tsLabList[i].Text = traceInfo.CntList[i].ToString();
							seriesCnt[i].Points.AddXY(seqTime, traceInfo.CntList[i]);

							//Y Axis1 
							if (traceInfo.CntList[i] >= chartArea.AxisY.Maximum)
							{
								// Gives the frame-count axis 10/9 of the peak. For example, 30
								// raises the maximum to about 33.3.
								chartArea.AxisY.Maximum = (float)traceInfo.CntList[i] / 9 * 10;
							}
						}
					}

					// Only the three loss counters are summed, for the totals written when
					// monitoring stops.
					total_CntFrmLoss += traceInfo.CntList[3];
					total_CntFrmLossEnc += traceInfo.CntList[4];
					total_CntFrmLossUvc += traceInfo.CntList[5];

					swCmdLog.WriteLine(strLog);

					// The X axis starts at 0–60 and stretches by one per record once points pass
					// its right edge.
					if (seqTime > chartArea.AxisX.Maximum)
					{
						chartArea.AxisX.Maximum += 1;
					}

					// When the span exceeds 360, both ends move by one and the oldest point of
					// each series is dropped. From then on, every record slides the window. Every
					// record adds a point to all six series, so index 0 always exists.
					if (chartArea.AxisX.Maximum - chartArea.AxisX.Minimum > X_Axis_Max)
					{
						chartArea.AxisX.Maximum += 1;
						chartArea.AxisX.Minimum += 1;
						for (int i = 0; i < 6; i++) seriesCnt[i].Points.RemoveAt(0);
					}

					seqTime++;
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		/// <summary>
		/// Clears everything on the chart, including the designer's area, legend and series. It
		/// builds a fresh area and six series, and each Set_ step below configures objects created
		/// here.
		/// </summary>
		void CreateChart()
		{
			try
			{
				seqTime = 0;
				Y_Max_FrameCount = Y_Axis_Max_FrameCount_Init;
				Y2_Max_Bitrate = Y2_Axis_Max_Bitrate_Init;

				/// Chart
				{
					chart.ChartAreas.Clear();
					chart.Series.Clear();
					chart.Legends.Clear();
					chart.Titles.Clear();
					chart.Annotations.Clear();
				}

				/// ChartArea
				{
					chartArea = new ChartArea();

					chart.ChartAreas.Add(chartArea);
				}

				/// Series
				{
					seriesCnt.Clear();
					for (int i = 0; i < 6; i++)
						seriesCnt.Add(new Series());
				}

				Set_Chart();
				Set_ChartArea();
				Set_Series();

				// AnchorX 50 and AnchorY 90 are chart-relative percentages, so the average-bitrate
				// text sits near the bottom centre. The text is set by D2H_Refresh.
				annotation = new TextAnnotation();
				chart.Annotations.Add(annotation);
				annotation.Visible = true;
				annotation.Font = new Font("Segoe UI", 10f);
				annotation.ForeColor = Color.DarkRed;
				annotation.Width = 100;
				annotation.AnchorX = 50;
				annotation.AnchorY = 90;
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		void Set_Chart()
		{
			chart.BackColor = Color.FromArgb(240, 240, 240);
			chart.BackGradientStyle = GradientStyle.TopBottom;

			chart.BorderlineColor = Color.FromArgb(120, 120, 120);
			chart.BorderlineWidth = 0;
			chart.BorderlineDashStyle = ChartDashStyle.Solid;
		}

		void Set_ChartArea()
		{
			chartArea.BackColor = Color.White;

			chartArea.BorderColor = Color.LightGray;
			chartArea.BorderDashStyle = ChartDashStyle.Solid;
			chartArea.BorderWidth = 1;

			//ChartArea - X
			{
				chartArea.AxisX.Enabled = AxisEnabled.True;
				chartArea.AxisX.MajorGrid.LineColor = Color.Gainsboro;
				chartArea.AxisX.LineColor = Color.Gray;

				chartArea.AxisX.LabelStyle.ForeColor = Color.DimGray;

				chartArea.AxisX.MajorTickMark.LineColor = Color.LightGray;
				chartArea.AxisX.MajorTickMark.Enabled = false;

				chartArea.AxisX.IntervalType = DateTimeIntervalType.Number;
				chartArea.AxisX.IsStartedFromZero = true;
				chartArea.AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;
				chartArea.AxisX.IsLabelAutoFit = false;
				chartArea.AxisX.LabelStyle.Enabled = true;
				chartArea.AxisX.Minimum = 0;
				chartArea.AxisX.Maximum = X_Axis_Initiate;
				chartArea.AxisX.Interval = 10;
			}

			//ChartArea - Y1
			{
				chartArea.AxisY.Enabled = AxisEnabled.True;
				chartArea.AxisY.MajorGrid.LineColor = Color.Gainsboro;
				chartArea.AxisY.LineColor = CntColor[1];

				chartArea.AxisY.LabelStyle.ForeColor = CntColor[1];
				chartArea.AxisY.LabelStyle.Format = "{0} fps";

				chartArea.AxisY.MajorTickMark.LineColor = Color.LightGray;
				chartArea.AxisY.MajorTickMark.Enabled = false;

				chartArea.AxisY.IntervalType = DateTimeIntervalType.Number;
				chartArea.AxisY.IsStartedFromZero = true;
				chartArea.AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
				chartArea.AxisY.IsLabelAutoFit = false;
				chartArea.AxisY.LabelStyle.Enabled = true;
				chartArea.AxisY.Minimum = 0;
				chartArea.AxisY.Maximum = Y_Max_FrameCount;
			}

			//ChartArea - Y2
			{
				chartArea.AxisY2.Enabled = AxisEnabled.True;
				chartArea.AxisY2.MajorGrid.LineColor = Color.Gainsboro;
				chartArea.AxisY2.LineColor = CntColor[0];

				chartArea.AxisY2.LabelStyle.ForeColor = CntColor[0];
				chartArea.AxisY2.LabelStyle.Format = "{0.0} Mbps";

				chartArea.AxisY2.MajorTickMark.LineColor = Color.LightGray;
				chartArea.AxisY2.MajorTickMark.Enabled = false;

				chartArea.AxisY2.IntervalType = DateTimeIntervalType.Number;
				chartArea.AxisY2.IsStartedFromZero = true;
				chartArea.AxisY2.IntervalAutoMode = IntervalAutoMode.FixedCount;
				chartArea.AxisY2.IsLabelAutoFit = false;
				chartArea.AxisY2.LabelStyle.Enabled = true;
				chartArea.AxisY2.Minimum = 0;
				chartArea.AxisY2.Maximum = Y2_Max_Bitrate;
			}

			// Position values are percentages, so the area fills the whole chart.
			chartArea.Position.X = 0;
			chartArea.Position.Y = 0;
			chartArea.Position.Width = 100;
			chartArea.Position.Height = 100;
		}

		void Set_Series()
		{
			for (int i = 0; i < 6; i++)
			{
				// The area name is auto-assigned because CreateChart replaces the designer's area,
				// so it is read here instead of hard-coded.
				seriesCnt[i].ChartArea = chartArea.Name;
				seriesCnt[i].ChartType = SeriesChartType.Line;
				seriesCnt[i].BorderWidth = 1;
				seriesCnt[i].Color = CntColor[i];
				seriesCnt[i].XAxisType = AxisType.Primary;
				// Bitrate (Mbps) uses the secondary axis, and the five counts share the primary
				// axis.
				if (i == 0) seriesCnt[i].YAxisType = AxisType.Secondary; // bitrate 
				else seriesCnt[i].YAxisType = AxisType.Primary;
				seriesCnt[i].XValueType = ChartValueType.Double;
				seriesCnt[i].Enabled = tsBtnList[i].Checked;
				chart.Series.Add(seriesCnt[i]);
			}
		}

		/// <summary>
		/// Handler shared by all six series buttons. It resyncs every series with its button's
		/// Checked state instead of working out which button changed.
		/// </summary>
		private void Series_EnableChanged(object sender, EventArgs e)
		{
			try
			{
				if (bLoadOk == false) return;

				for (int i = 0; i < 6; i++)
					seriesCnt[i].Enabled = tsBtnList[i].Checked;
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		private void tsBtn_SaveImage_Click(object sender, EventArgs e)
		{
			try
			{
				string fname = CaUtil.File_GetSaveFileName("png files (*.png)|*.png|All files (*.*)|*.*", "");

				// An empty name ends the handler without saving.
				if (fname.Length == 0)
					return;

				chart.SaveImage(fname, ChartImageFormat.Png);
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}

		private void chart_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// Clears the previous tip so that only one tooltip follows the cursor.
				tooltip.RemoveAll();

				// The same pixel Y is converted on both value axes, so the tip shows a frame count
				// and a bitrate for the cursor height.
				var x = chartArea.AxisX.PixelPositionToValue(e.X);
				var y = chartArea.AxisY.PixelPositionToValue(e.Y);
				var y2 = chartArea.AxisY2.PixelPositionToValue(e.Y);

				// No tip is shown when the cursor is outside the X range, outside 0 to the Y1
				// maximum, or below zero on Y2.
				if (x < chartArea.AxisX.Minimum) return;
				if (x > chartArea.AxisX.Maximum) return;
				if (y < 0) return;
				if (y > chartArea.AxisY.Maximum) return;
				if (y2 < 0) return;

				string strY1 = string.Format("{0:0} fps,  ", y);
				string strY2 = string.Format("{0:0.000} Mbps", y2);

				tooltip.Show(strY1 + strY2, chart, e.X + 15, e.Y);
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
		}
		/// <summary>
		/// Removes the tip once the mouse leaves the chart.
		/// </summary>
		private void chart_MouseLeave(object sender, EventArgs e)
		{
			tooltip.RemoveAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The chart area, legend and series created here are discarded by
		/// CreateChart. Each series button toggles on click and raises Series_EnableChanged.
		/// </summary>
		private void InitializeComponent()
		{
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_AnalyzeChart));
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tsChart = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Bitrate = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_UvcFrameRate = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Imp3FrmDone = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_EncFrmLoss = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_EncFrmLossEnc = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_EncFrmLossUvc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_SaveImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLab_AverageBitrate = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLab_Bitrate = new System.Windows.Forms.ToolStripLabel();
            this.tsLab_UvcFrameRate = new System.Windows.Forms.ToolStripLabel();
            this.tsLab_Imp3FrmDone = new System.Windows.Forms.ToolStripLabel();
            this.tsLab_EncFrmLoss = new System.Windows.Forms.ToolStripLabel();
            this.tsLab_EncFrmLossEnc = new System.Windows.Forms.ToolStripLabel();
            this.tsLab_EncFrmLossUvc = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.tsChart.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            chartArea.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend.Name = "Legend1";
            this.chart.Legends.Add(legend);
            this.chart.Location = new System.Drawing.Point(291, 0);
            this.chart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chart.Name = "chart";
            series.ChartArea = "ChartArea1";
            series.Legend = "Legend1";
            series.Name = "Series1";
            this.chart.Series.Add(series);
            this.chart.Size = new System.Drawing.Size(865, 368);
            this.chart.TabIndex = 2;
            this.chart.Text = "chart1";
            this.chart.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            // 
            // tsChart
            // 
            this.tsChart.AutoSize = false;
            this.tsChart.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsChart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsChart.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tsBtn_Bitrate,
            this.tsBtn_UvcFrameRate,
            this.tsBtn_Imp3FrmDone,
            this.tsBtn_EncFrmLoss,
            this.tsBtn_EncFrmLossEnc,
            this.tsBtn_EncFrmLossUvc,
            this.toolStripSeparator3,
            this.tsBtn_SaveImage,
            this.toolStripSeparator4});
            this.tsChart.Location = new System.Drawing.Point(0, 0);
            this.tsChart.Name = "tsChart";
            this.tsChart.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tsChart.Size = new System.Drawing.Size(228, 368);
            this.tsChart.TabIndex = 3;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(224, 25);
            this.toolStripLabel1.Text = "Series- Encoder Trace Data";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // tsBtn_Bitrate
            // 
            this.tsBtn_Bitrate.CheckOnClick = true;
            this.tsBtn_Bitrate.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Bitrate.Image")));
            this.tsBtn_Bitrate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_Bitrate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_Bitrate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Bitrate.Name = "tsBtn_Bitrate";
            this.tsBtn_Bitrate.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_Bitrate.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_Bitrate.Text = "Bitrate";
            this.tsBtn_Bitrate.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // tsBtn_UvcFrameRate
            // 
            this.tsBtn_UvcFrameRate.CheckOnClick = true;
            this.tsBtn_UvcFrameRate.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_UvcFrameRate.Image")));
            this.tsBtn_UvcFrameRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_UvcFrameRate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_UvcFrameRate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_UvcFrameRate.Name = "tsBtn_UvcFrameRate";
            this.tsBtn_UvcFrameRate.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_UvcFrameRate.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_UvcFrameRate.Text = "UVC Frame Rate";
            this.tsBtn_UvcFrameRate.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // tsBtn_Imp3FrmDone
            // 
            this.tsBtn_Imp3FrmDone.CheckOnClick = true;
            this.tsBtn_Imp3FrmDone.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Imp3FrmDone.Image")));
            this.tsBtn_Imp3FrmDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_Imp3FrmDone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_Imp3FrmDone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Imp3FrmDone.Name = "tsBtn_Imp3FrmDone";
            this.tsBtn_Imp3FrmDone.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_Imp3FrmDone.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_Imp3FrmDone.Text = "IMP3 Frame Done";
            this.tsBtn_Imp3FrmDone.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // tsBtn_EncFrmLoss
            // 
            this.tsBtn_EncFrmLoss.CheckOnClick = true;
            this.tsBtn_EncFrmLoss.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_EncFrmLoss.Image")));
            this.tsBtn_EncFrmLoss.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_EncFrmLoss.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_EncFrmLoss.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_EncFrmLoss.Name = "tsBtn_EncFrmLoss";
            this.tsBtn_EncFrmLoss.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_EncFrmLoss.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_EncFrmLoss.Text = "Frame Loss (ENC+UVC)";
            this.tsBtn_EncFrmLoss.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // tsBtn_EncFrmLossEnc
            // 
            this.tsBtn_EncFrmLossEnc.CheckOnClick = true;
            this.tsBtn_EncFrmLossEnc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_EncFrmLossEnc.Image")));
            this.tsBtn_EncFrmLossEnc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_EncFrmLossEnc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_EncFrmLossEnc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_EncFrmLossEnc.Name = "tsBtn_EncFrmLossEnc";
            this.tsBtn_EncFrmLossEnc.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_EncFrmLossEnc.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_EncFrmLossEnc.Text = "Frame Loss ENC";
            this.tsBtn_EncFrmLossEnc.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // tsBtn_EncFrmLossUvc
            // 
            this.tsBtn_EncFrmLossUvc.CheckOnClick = true;
            this.tsBtn_EncFrmLossUvc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_EncFrmLossUvc.Image")));
            this.tsBtn_EncFrmLossUvc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsBtn_EncFrmLossUvc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtn_EncFrmLossUvc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_EncFrmLossUvc.Name = "tsBtn_EncFrmLossUvc";
            this.tsBtn_EncFrmLossUvc.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsBtn_EncFrmLossUvc.Size = new System.Drawing.Size(224, 31);
            this.tsBtn_EncFrmLossUvc.Text = "Frame Loss UVC";
            this.tsBtn_EncFrmLossUvc.CheckedChanged += new System.EventHandler(this.Series_EnableChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(224, 6);
            // 
            // tsBtn_SaveImage
            // 
            this.tsBtn_SaveImage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tsBtn_SaveImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_SaveImage.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_SaveImage.Image")));
            this.tsBtn_SaveImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_SaveImage.Name = "tsBtn_SaveImage";
            this.tsBtn_SaveImage.Size = new System.Drawing.Size(224, 29);
            this.tsBtn_SaveImage.Text = "Save to Image";
            this.tsBtn_SaveImage.Click += new System.EventHandler(this.tsBtn_SaveImage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLab_AverageBitrate,
            this.toolStripSeparator2,
            this.tsLab_Bitrate,
            this.tsLab_UvcFrameRate,
            this.tsLab_Imp3FrmDone,
            this.tsLab_EncFrmLoss,
            this.tsLab_EncFrmLossEnc,
            this.tsLab_EncFrmLossUvc});
            this.toolStrip1.Location = new System.Drawing.Point(228, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(63, 368);
            this.toolStrip1.TabIndex = 4;
            // 
            // tsLab_AverageBitrate
            // 
            this.tsLab_AverageBitrate.AutoSize = false;
            this.tsLab_AverageBitrate.Margin = new System.Windows.Forms.Padding(0);
            this.tsLab_AverageBitrate.Name = "tsLab_AverageBitrate";
            this.tsLab_AverageBitrate.Size = new System.Drawing.Size(36, 22);
            this.tsLab_AverageBitrate.Text = "0";
            this.tsLab_AverageBitrate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(59, 6);
            // 
            // tsLab_Bitrate
            // 
            this.tsLab_Bitrate.AutoSize = false;
            this.tsLab_Bitrate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_Bitrate.Name = "tsLab_Bitrate";
            this.tsLab_Bitrate.Size = new System.Drawing.Size(36, 22);
            this.tsLab_Bitrate.Text = "50";
            this.tsLab_Bitrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLab_UvcFrameRate
            // 
            this.tsLab_UvcFrameRate.AutoSize = false;
            this.tsLab_UvcFrameRate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_UvcFrameRate.Name = "tsLab_UvcFrameRate";
            this.tsLab_UvcFrameRate.Size = new System.Drawing.Size(36, 22);
            this.tsLab_UvcFrameRate.Text = "50";
            this.tsLab_UvcFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLab_Imp3FrmDone
            // 
            this.tsLab_Imp3FrmDone.AutoSize = false;
            this.tsLab_Imp3FrmDone.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_Imp3FrmDone.Name = "tsLab_Imp3FrmDone";
            this.tsLab_Imp3FrmDone.Size = new System.Drawing.Size(36, 22);
            this.tsLab_Imp3FrmDone.Text = "50";
            this.tsLab_Imp3FrmDone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLab_EncFrmLoss
            // 
            this.tsLab_EncFrmLoss.AutoSize = false;
            this.tsLab_EncFrmLoss.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_EncFrmLoss.Name = "tsLab_EncFrmLoss";
            this.tsLab_EncFrmLoss.Size = new System.Drawing.Size(36, 22);
            this.tsLab_EncFrmLoss.Text = "50";
            this.tsLab_EncFrmLoss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLab_EncFrmLossEnc
            // 
            this.tsLab_EncFrmLossEnc.AutoSize = false;
            this.tsLab_EncFrmLossEnc.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_EncFrmLossEnc.Name = "tsLab_EncFrmLossEnc";
            this.tsLab_EncFrmLossEnc.Size = new System.Drawing.Size(36, 22);
            this.tsLab_EncFrmLossEnc.Text = "50";
            this.tsLab_EncFrmLossEnc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsLab_EncFrmLossUvc
            // 
            this.tsLab_EncFrmLossUvc.AutoSize = false;
            this.tsLab_EncFrmLossUvc.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tsLab_EncFrmLossUvc.Name = "tsLab_EncFrmLossUvc";
            this.tsLab_EncFrmLossUvc.Size = new System.Drawing.Size(36, 22);
            this.tsLab_EncFrmLossUvc.Text = "50";
            this.tsLab_EncFrmLossUvc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_AnalyzeChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chart);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tsChart);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UC_AnalyzeChart";
            this.Size = new System.Drawing.Size(1156, 368);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.tsChart.ResumeLayout(false);
            this.tsChart.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
