/*
 * Loads five measurement data sets from the data folder and shows the one picked in the category
 * list in three tabs: the records of a date period, daily figures with a plot (or per-club figures
 * for golf), and a speed curve for sprint and car. ReadData fills the data objects, ResetPeriod
 * sets the two date pickers from the category's data, and ShowViews rebuilds the record table
 * dtRecord and every grid and plot from them. DrawCurve then reads dtRecord and the curve grid's
 * current row. The periodSetting flag keeps the pickers from redrawing while ResetPeriod moves
 * them, and a grid's Tag decides whether ShowTable must rebuild its columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
    /// <summary>
    /// Main window: the five data sets of the data folder, shown by category (投球, 打撃, ゴルフ,
    /// スプリント, 車, in DataRead's order) as records of a period, daily figures and speed curves.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// The single FormMain, made on the first read of GetInstance; padlock makes the null check
        /// and creation one step, so two threads cannot each make one.
        /// </summary>
        private static FormMain instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// プロパティ：FormMainインスタンス（無ければ生成）
        /// </summary>
        public static FormMain GetInstance
        {
            get
            {
                FormMain result;

                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new FormMain();
                    }
                    result = instance;
                }
                return result;
            }
        }

        /// <summary>
        /// Closing the console ends its Mst, so the current instance is handed out each time.
        /// </summary>
        public Mst mst
        {
            get { return Mst.GetInstance; }
        }

        /// <summary>
        /// CurData picks from the five category objects in the order of comboBoxCategory's items,
        /// so that order must stay in step with the list.
        /// </summary>
        public DataMstRecord dataMstRecord = new DataMstRecord();
        public DataPitching dataPitching = new DataPitching();
        public DataBatting dataBatting = new DataBatting();
        public DataGolf dataGolf = new DataGolf();
        public DataSprint dataSprint = new DataSprint();
        public DataCar dataCar = new DataCar();

        /// <summary>
        /// Columns of DataGolf.GetMaxMinAve_ByClub.
        /// </summary>
        private static readonly string[][] golfClubHeader = {
            new string[] { "クラブ", "最大", "最小", "平均" },
            new string[] { "クラブ", "最大", "最小", "平均" }
        };

        /// <summary>
        /// Cell formats of GetMaxMinAve_ByClub for each of the four golf value columns.
        /// </summary>
        private string[][] golfClubFormat = new string[4][];

        /// <summary>
        /// Daily plot series take these colors in turn by index, so a fourth series (i = 3) gets
        /// Blue again.
        /// </summary>
        private static readonly Color[] plotColors = { Color.Blue, Color.Red, Color.Green };

        private PlotUtil plotUtil = new PlotUtil();
        /// <summary>
        /// The category's records of the period, as the record and curve lists show them.
        /// </summary>
        private DataTable dtRecord;
        /// <summary>
        /// True while ResetPeriod sets both pickers, so their ValueChanged events skip ShowViews;
        /// the caller draws once afterward, with both dates in place.
        /// </summary>
        private bool periodSetting = false;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            Form splash = null;
            if (Properties.Settings.Default.splash)
            {
                splash = new Form();
                splash.FormBorderStyle = FormBorderStyle.None;
                splash.StartPosition = FormStartPosition.CenterScreen;
                splash.ShowInTaskbar = false;
                splash.BackgroundImage = Properties.Resources.splash;
                splash.ClientSize = splash.BackgroundImage.Size;
                splash.Show();
                splash.Refresh();
            }

            dataMstRecord.SetDataPath();
            ReadData();

            // The golf list takes one of its four value columns.
            for (int i = 1; i <= 4; i++)
            {
                comboBoxGolfItem.Items.Add(dataGolf.chartHeader[0][i]);
                string f = dataGolf.chartFormat[i];
                golfClubFormat[i - 1] = new string[] { "", f, f, f };
            }
            // These two selections fire ShowViews while no category is selected yet, so it returns
            // early; the category is set last, which runs ResetPeriod and the first full
            // ShowViews.
            comboBoxGolfItem.SelectedIndex = 0;
            comboBoxSprintAxis.SelectedIndex = 0;
            comboBoxCategory.SelectedIndex = Properties.Settings.Default.curCategory;

            // The splash stays up until the data is read and the first view is drawn.
            if (splash != null)
            {
                splash.Close();
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the category, the data path and the window location, which the designer binds
            // to the settings.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reads the five data files of the data folder. The sprint indicators follow the
        /// device's max-speed condition, so keepCond is set first. A file that does not load
        /// whole is said.
        /// </summary>
        private void ReadData()
        {
            string path = Properties.Settings.Default.dataPath;
            dataSprint.keepCond = mst.setting.GetSprintMaxSpeedCnd();
            // &= rather than && so every file is still read after one fails; any failure gives the
            // single message below.
            bool ok = dataPitching.Read(path);
            ok &= dataBatting.Read(path);
            ok &= dataGolf.Read(path);
            ok &= dataSprint.Read(path);
            ok &= dataCar.Read(path);
            if (!ok)
            {
                MessageBox.Show("読込み失敗しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private DataMst CurData()
        {
            // comboBoxCategory.SelectedIndex of -1 would throw here; every caller checks for a
            // selected category before it calls this.
            DataMst[] data = { dataPitching, dataBatting, dataGolf, dataSprint, dataCar };
            return data[comboBoxCategory.SelectedIndex];
        }

        #region Menu
        private void toolStripMenuItemDataRead_Click(object sender, EventArgs e)
        {
            using (DataRead dataRead = new DataRead())
            {
                dataRead.formMain = this;
                dataRead.dataPath = Properties.Settings.Default.dataPath;
                dataRead.ShowDialog(this);
            }
            // The data is read again after the dialog whatever it did, then the period and views
            // follow the new data.
            ReadData();
            ResetPeriod();
            ShowViews();
        }

        private void toolStripMenuItemSetting_Click(object sender, EventArgs e)
        {
            // Kept to tell after the dialog whether the data folder changed.
            string path = Properties.Settings.Default.dataPath;
            using (SettingDialog dialog = new SettingDialog(this))
            {
                dialog.mstSetting = mst.setting;
                dialog.ShowDialog(this);
            }
            // A new folder means a full reread, which also takes the new sprint condition;
            // otherwise only a changed sprint condition refills the sprint table from data already
            // loaded.
            if (path != Properties.Settings.Default.dataPath)
            {
                ReadData();
                ResetPeriod();
                ShowViews();
            }
            else if (dataSprint.keepCond != mst.setting.GetSprintMaxSpeedCnd())
            {
                dataSprint.keepCond = mst.setting.GetSprintMaxSpeedCnd();
                dataSprint.FillTable();
                ShowViews();
            }
        }

        private void toolStripMenuItemPcMoni_Click(object sender, EventArgs e)
        {
            // Each click opens another monitor window.
            new DisplayMain(this).Show();
        }

        private void toolStripMenuItemConsole_Click(object sender, EventArgs e)
        {
            Mst m = mst;
            m.Show();
            m.Activate();
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Views
        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.curCategory = comboBoxCategory.SelectedIndex;
            // Both lists sit at the same place, so at most one shows: the golf item list for ゴルフ
            // (2), the axis list for スプリント (3).
            comboBoxGolfItem.Visible = (comboBoxCategory.SelectedIndex == 2);
            comboBoxSprintAxis.Visible = (comboBoxCategory.SelectedIndex == 3);
            ResetPeriod();
            ShowViews();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!periodSetting)
            {
                ShowViews();
            }
        }

        private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowViews();
        }

        private void dataGridViewCurve_SelectionChanged(object sender, EventArgs e)
        {
            DrawCurve();
        }

        /// <summary>
        /// The period starts as the category's last week of data.
        /// </summary>
        private void ResetPeriod()
        {
            if (comboBoxCategory.SelectedIndex < 0)
            {
                return;
            }
            DataMst.DateRange range = CurData().GetDateRangeWithLimit();
            periodSetting = true;
            dateTimePickerStart.Value = range.start;
            dateTimePickerEnd.Value = range.end;
            periodSetting = false;
        }

        private void ShowViews()
        {
            int cat = comboBoxCategory.SelectedIndex;
            // Any list with no selection yet (-1, as during loading) stops the redraw.
            if (cat < 0 || comboBoxGolfItem.SelectedIndex < 0 || comboBoxSprintAxis.SelectedIndex < 0)
            {
                return;
            }
            DataMst data = CurData();
            int axis = comboBoxSprintAxis.SelectedIndex;

            DataMst.DateRange range = new DataMst.DateRange();
            range.start = dateTimePickerStart.Value;
            range.end = dateTimePickerEnd.Value;
            // With no data for the range, an empty clone keeps the columns of data.dt, so the
            // grids still get their columns.
            dtRecord = data.DateRangeCopy(range);
            if (dtRecord == null)
            {
                dtRecord = data.dt.Clone();
            }

            string[][] header = null, headerD = null;
            string[] format = null, formatD = null;
            switch (cat)
            {
                case 0: header = dataPitching.chartHeader; format = dataPitching.chartFormat; headerD = dataPitching.chartHeaderD; formatD = dataPitching.chartFormatD; break;
                case 1: header = dataBatting.chartHeader; format = dataBatting.chartFormat; headerD = dataBatting.chartHeaderD; formatD = dataBatting.chartFormatD; break;
                // Golf has no daily header; the null headerD sends it to the per-club branch
                // below.
                case 2: header = dataGolf.chartHeader; format = dataGolf.chartFormat; break;
                case 3: header = dataSprint.chartHeader; format = dataSprint.chartFormat; headerD = dataSprint.chartHeaderD; formatD = dataSprint.chartFormatD; break;
                case 4: header = dataCar.chartHeader; format = dataCar.chartFormat; headerD = dataCar.chartHeaderD; formatD = dataCar.chartFormatD; break;
            }

            // 記録
            ShowTable(dataGridViewRecord, dtRecord, header, format);

            // 日別（ゴルフはクラブ別）
            plotSurfaceDaily.Clear();
            if (headerD == null)
            {
                int item = comboBoxGolfItem.SelectedIndex;
                // item + 1 because the golf list starts at header column 1; the list's index also
                // picks the matching format set.
                ShowTable(dataGridViewDaily, dataGolf.GetMaxMinAve_ByClub(dataGolf.chartHeader[0][item + 1]),
                          golfClubHeader, golfClubFormat[item]);
            }
            else
            {
                List<string> names = new List<string>();
                // Daily columns come in groups named by a value with a suffix; each key ending in
                // "max" gives one value name, so "Xmax" gives "X", and each name becomes one
                // plotted series.
                foreach (string key in headerD[0])
                {
                    if (key.EndsWith("max"))
                    {
                        names.Add(key.Substring(0, key.Length - 3));
                    }
                }
                data.SetDateDataTable(names.ToArray());
                ShowTable(dataGridViewDaily, data.dtDate, headerD, formatD);
                for (int i = 0; i < names.Count; i++)
                {
                    plotUtil.MaxAveMinPlot(plotSurfaceDaily, data.dtDate, names[i], plotColors[i % plotColors.Length], i);
                }
            }
            plotSurfaceDaily.Refresh();

            // 速度曲線
            if (cat == 3)
            {
                // Time and distance each have their own header and format arrays, so switching the
                // axis makes ShowTable rebuild the curve columns.
                ShowTable(dataGridViewCurve, dtRecord, dataSprint.chartHeader1[axis], dataSprint.chartFormat1[axis]);
            }
            else if (cat == 4)
            {
                ShowTable(dataGridViewCurve, dtRecord, dataCar.chartHeader, dataCar.chartFormat);
            }
            else
            {
                // Clearing Tag makes the next ShowTable for this grid rebuild its columns.
                dataGridViewCurve.Clear();
                dataGridViewCurve.Tag = null;
            }
            DrawCurve();
        }

        /// <summary>
        /// header[0] names the table's columns and header[1] their titles; format[i] is the
        /// format of column i. Each header goes with its own format array, so a grid keeps its
        /// columns while it is given the same format array.
        /// </summary>
        private void ShowTable(UserControlDataGridView grid, DataTable dt, string[][] header, string[] format)
        {
            // Tag holds the format array of the last build; the same array by reference means the
            // same columns, so only the rows are updated.
            if (grid.Tag == format)
            {
                grid.UpdateCountDataTable(dt);
                grid.Invalidate();
                return;
            }
            grid.Clear();
            for (int i = 0; i < header[0].Length; i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = header[0][i];
                c.HeaderText = header[1][i];
                c.DefaultCellStyle.Format = format[i];
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(c);
            }
            grid.SetSourceDataTable(dt, ref header[0]);
            grid.Tag = format;
        }

        /// <summary>
        /// Draws the speed curve of the record selected in the curve list. GetTList, GetDList and
        /// GetVList index the whole data table, so the record is found there by its DateId.
        /// </summary>
        private void DrawCurve()
        {
            plotSurfaceCurve.Clear();
            int cat = comboBoxCategory.SelectedIndex;
            DataGridViewRow sel = dataGridViewCurve.CurrentRow;
            // The row index must also be inside dtRecord, since the grid's current row can lie
            // beyond the table's rows.
            if ((cat == 3 || cat == 4) && sel != null && sel.Index < dtRecord.Rows.Count)
            {
                DataMst data = CurData();
                string dateId = (string)dtRecord.Rows[sel.Index]["DateId"];
                int dataNo = 0;
                // Linear search by DateId, compared as string values; dtRecord is a copy, so its
                // row numbers do not match data.dt.
                while (dataNo < data.dt.Rows.Count && (string)data.dt.Rows[dataNo]["DateId"] != dateId)
                {
                    dataNo++;
                }
                // With no match the cleared surface is shown empty.
                if (dataNo < data.dt.Rows.Count)
                {
                    int vNum = (int)data.dt.Rows[dataNo]["データ数"];
                    // Car curves are always by time; sprint uses the axis list, where 0 is 時間 and
                    // 1 is 距離.
                    bool byTime = (cat == 4 || comboBoxSprintAxis.SelectedIndex == 0);
                    float[] x, v;
                    if (cat == 3)
                    {
                        x = byTime ? dataSprint.GetTList(vNum) : dataSprint.GetDList(dataNo, vNum);
                        v = dataSprint.GetVList(dataNo, vNum);
                    }
                    else
                    {
                        x = dataCar.GetTList(vNum);
                        v = dataCar.GetVList(dataNo, vNum);
                    }
                    // Speeds go first as y values and the time or distance list second as x.
                    plotUtil.PointLineAreaPlot(plotSurfaceCurve, v, x, Color.Blue);
                    plotSurfaceCurve.Title = dateId;
                    plotSurfaceCurve.XAxis1.Label = byTime ? "時間 [s]" : "距離 [m]";
                    plotSurfaceCurve.YAxis1.Label = "速度 [km/h]";
                }
            }
            plotSurfaceCurve.Refresh();
        }
        #endregion
    }
}
