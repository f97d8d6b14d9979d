/*
 * Drives the main window end to end on the UI thread through Ui.Run. Each test builds a data
 * folder with WriteData or Samples, points Settings.Default at it with Settle, starts the window
 * with Ui.StartMain, and then checks the grids, plots and data tables the window fills. Imports go
 * through the first main-menu item. A Dialogs object is given the folder to pick and an Act run on
 * the forms it sees, and the tests compare the texts it collects in Messages. Settings.Default is
 * shared by every test, so each test sets all the values it depends on before the window starts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MstRecord.Properties;
using Xunit;

namespace MstRecord.Tests
{
    /// <summary>
    /// The main window as the program starts it: start-up, import and its views.
    /// </summary>
    public class MainTests
    {
        /// <summary>
        /// Writes the kind's sample file as a data file in dataDir, imported on each of the dates.
        /// </summary>
        private static void WriteData(DataMst data, string m1d, string dataDir, params DateTime[] dates)
        {
            // The samples go to their own new temporary folder, so the source file is read from
            // there and never from dataDir.
            string src = Ui.TempDir();
            Samples.WriteAll(src);
            foreach (DateTime date in dates)
            {
                // For each date the same sample file is read again, stamped with that date and the
                // value CheckAddM1D gives for it, and merged into the kind's table. Three dates of
                // the three-row pitching sample therefore give nine rows.
                data.dt.Merge(data.FileToTable(Path.Combine(src, m1d), date, data.CheckAddM1D(date)));
            }
            // The table is written to dataDir once, after every date has been merged.
            data.Write(dataDir);
        }

        /// <summary>
        /// Presses 実行 once DataRead has its source folder.
        /// </summary>
        private static void Execute(Form f)
        {
            // Only a DataRead window is acted on. Any other form, such as a message box, gives a
            // null button and is left alone.
            Button exec = f is DataRead ? Ui.Find<Button>(f, "buttonExec") : null;
            // Act can be called for the same form more than once. The Tag makes sure the button is
            // clicked only once. A disabled button means the source folder is not set yet, so a
            // later call tries again.
            if (exec != null && exec.Enabled && exec.Tag == null)
            {
                exec.Tag = "pressed";
                // BeginInvoke queues the click on the form's message loop instead of running the
                // whole import inside the Act callback.
                f.BeginInvoke((Action)exec.PerformClick);
            }
        }

        /// <summary>
        /// Sets the data folder, turns the splash off and picks the category index shown at start,
        /// the three settings every test relies on.
        /// </summary>
        private static void Settle(string dataPath, int category)
        {
            Settings.Default.dataPath = dataPath;
            Settings.Default.splash = false;
            Settings.Default.curCategory = category;
        }

        [Fact]
        public void StartAsksForTheDataFolderThenReadsItAtTheSavedPlace()
        {
            Ui.Run(() =>
            {
                // GetDataPathDef gives the default data folder. The sprint sample is written
                // there, so accepting the default at start-up finds data.
                string dir = new DataMstRecord().GetDataPathDef();
                Directory.CreateDirectory(dir);
                DataSprint sprint = new DataSprint();
                sprint.keepCond = -1;
                WriteData(sprint, "mst1sp.m1d", dir, DateTime.Today);
                // An empty dataPath makes start-up ask for the data folder. Category 3 is the
                // sprint list checked below.
                Settle("", 3);
                Settings.Default.splash = true;
                Settings.Default.FormMainLocation = new Point(120, 80);

                bool splash = false;
                FormMain main;
                // The Act notes whether any borderless form appeared, which the test takes as the
                // splash window because splash was turned on just above.
                using (Dialogs d = new Dialogs { Act = f => splash |= f.FormBorderStyle == FormBorderStyle.None })
                {
                    main = Ui.StartMain();
                    Assert.Contains(d.Messages, m => m.Contains("標準のフォルダで設定しますか"));
                }
                Assert.True(splash);
                // Accepting the prompt stores the default folder in the settings. The saved window
                // location and category are then restored.
                Assert.Equal(dir, Settings.Default.dataPath);
                Assert.Equal(new Point(120, 80), main.Location);
                Assert.Equal(3, Ui.Find<ComboBox>(main, "comboBoxCategory").SelectedIndex);
                // The sprint sample holds two runs, which gives two rows in both the table and the
                // record grid.
                Assert.Equal(2, main.dataSprint.dt.Rows.Count);
                // The sprint indicators are read with the device's max-speed condition.
                Assert.Equal(30f, main.dataSprint.dt.Rows[0]["最高速度"]);
                Assert.Equal(2, Ui.Find<DataGridView>(main, "dataGridViewRecord").RowCount);
            });
        }

        [Fact]
        public void ImportMergesTheCardKeepsABackupAndDeletesTheSources()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                string card = Ui.TempDir();
                // The card's mst1 subfolder holds the samples as the import source. The data
                // folder already has yesterday's pitching file, so the import has an existing file
                // to merge into and back up.
                string mst1 = Path.Combine(card, "mst1");
                Samples.WriteAll(mst1);
                WriteData(new DataPitching(), "mst1b101.m1d", data, DateTime.Today.AddDays(-1));
                Settle(data, 0);
                // With DataReadSrcDel on, the import is expected to delete its sources, which the
                // empty mst1 folder confirms afterwards.
                Settings.Default.DataReadSrcDel = true;

                FormMain main = Ui.StartMain();
                using (Dialogs d = new Dialogs { Folder = card, Act = Execute })
                {
                    main.MainMenuStrip.Items[0].PerformClick();
                    Assert.Equal(new[] { "読込み終了しました。" }, d.Messages);
                }

                // Each kind's data file must exist. There must also be mstrb1.bak, because only
                // the pitching file existed before the import.
                foreach (string file in new[] { "mstrb1.mst", "mstrb1.bak", "mstrb2.mst", "mstrgl.mst", "mstrsp.mst", "mstrcr.mst" })
                {
                    Assert.True(File.Exists(Path.Combine(data, file)), file);
                }
                Assert.Empty(Directory.GetFiles(mst1));
                // Pitching grows from yesterday's three rows to six with today's three. Every
                // other kind holds only what the card brought.
                Assert.Equal(6, main.dataPitching.dt.Rows.Count);
                Assert.Equal(6, Ui.Find<DataGridView>(main, "dataGridViewRecord").RowCount);
                Assert.Equal(1, main.dataBatting.dt.Rows.Count);
                Assert.Equal(3, main.dataGolf.dt.Rows.Count);
                Assert.Equal(2, main.dataSprint.dt.Rows.Count);
                Assert.Equal(1, main.dataCar.dt.Rows.Count);
            });
        }

        [Fact]
        public void ImportRefusesTheDataFolderAnEmptyFolderAndAFullDay()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                Samples.WriteAll(data);
                DataPitching full = new DataPitching();
                // Today's pitching rows are stored with 99 as the third argument. The test depends
                // on this so that a further import on the same day is refused, as the card case
                // expects.
                full.dt.Merge(full.FileToTable(Path.Combine(data, "mst1b101.m1d"), DateTime.Today, 99));
                full.Write(data);
                string card = Ui.TempDir();
                Samples.WriteAll(card);
                Settle(data, 0);
                Settings.Default.DataReadSrcDel = true;
                FormMain main = Ui.StartMain();

                // The three folders are refused in turn: the data folder itself, a new empty
                // folder, and the card whose rows would go into the full day. Each refusal shows
                // exactly one message.
                foreach (string folder in new[] { data, Ui.TempDir(), card })
                {
                    using (Dialogs d = new Dialogs { Folder = folder, Act = Execute })
                    {
                        main.MainMenuStrip.Items[0].PerformClick();
                        Assert.Single(d.Messages);
                        Assert.Equal(folder == data ? "データ保存フォルダを読込むことはできません。"
                                   : folder == card ? "DateNoが制限まで達したため、読込み中断しました。"
                                   : "データがありません。", d.Messages[0]);
                    }
                }
                // The refused card keeps its source file even though deletion is on, and the
                // pitching table keeps its three rows.
                Assert.True(File.Exists(Path.Combine(card, "mst1b101.m1d")));
                Assert.Equal(3, main.dataPitching.dt.Rows.Count);
            });
        }

        [Fact]
        public void AnImportThatCannotReadOrSaveTheDataKeepsTheDataFilesAndTheSources()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                string card = Ui.TempDir();
                Samples.WriteAll(card);
                WriteData(new DataPitching(), "mst1b101.m1d", data, DateTime.Today.AddDays(-1));
                // Pitching and car files both exist beforehand, so the import has a backup to make
                // for each of them.
                WriteData(new DataCar(), "mst1cr.m1d", data, DateTime.Today.AddDays(-1));
                string pitching = Path.Combine(data, "mstrb1.mst");
                string before = File.ReadAllText(pitching);
                Settle(data, 0);
                Settings.Default.DataReadSrcDel = true;
                FormMain main = Ui.StartMain();

                // Each call imports the same card and returns its first message. The three cases
                // below reuse it after changing the data folder.
                Func<string> import = () =>
                {
                    using (Dialogs d = new Dialogs { Folder = card, Act = Execute })
                    {
                        main.MainMenuStrip.Items[0].PerformClick();
                        return d.Messages[0];
                    }
                };
                string source = Path.Combine(card, "mst1b101.m1d");

                // The car backup fails: its old backup is a folder holding a folder of the data
                // file's name, so the data file can be neither moved nor copied there.
                Directory.CreateDirectory(Path.Combine(data, "mstrcr.bak", "mstrcr.mst"));
                // After the failure the pitching data file is unchanged, character for character,
                // and the card's source file is still there.
                Assert.Equal("読込み失敗しました。", import());
                Assert.Equal(before, File.ReadAllText(pitching));
                Assert.True(File.Exists(source));

                // The batting file cannot be written: a folder has its name.
                Directory.Delete(Path.Combine(data, "mstrcr.bak"), true);
                // The car backup folder was removed first, so this time the batting write is the
                // only step that fails.
                Directory.CreateDirectory(Path.Combine(data, "mstrb2.mst"));
                Assert.Equal("読込み失敗しました。", import());
                Assert.True(File.Exists(source));

                // The pitching file does not load whole, so nothing is written back.
                File.AppendAllText(pitching, "\"1,2\r\n");
                // The appended line starts a quoted field that never closes. The file is kept as
                // it now stands so the test can check it is left alone.
                string spoilt = File.ReadAllText(pitching);
                Assert.Equal("読込み失敗しました。", import());
                // A load that fails does not rewrite the spoilt file.
                Assert.Equal(spoilt, File.ReadAllText(pitching));
                Assert.True(File.Exists(source));
            });
        }

        [Fact]
        public void RecordsShowTheLastWeekThenTheChosenPeriod()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                DateTime today = DateTime.Today;
                // Three days of the three-row sample are written: ten days ago, two days ago and
                // today.
                WriteData(new DataPitching(), "mst1b101.m1d", data, today.AddDays(-10), today.AddDays(-2), today);
                Settle(data, 0);
                FormMain main = Ui.StartMain();

                DataGridView grid = Ui.Find<DataGridView>(main, "dataGridViewRecord");
                // At start the period begins seven days back, which leaves out the file from ten
                // days ago. Two files of three rows give 6 rows.
                Assert.Equal(today.AddDays(-7), Ui.Find<DateTimePicker>(main, "dateTimePickerStart").Value.Date);
                Assert.Equal(6, grid.RowCount);
                // Sn numbers the shown rows from 1 in order. The first row's 初速 and 速度差 come from
                // the sample.
                Assert.Equal(1, grid.Rows[0].Cells["Sn"].Value);
                Assert.Equal(140.5f, grid.Rows[0].Cells["初速"].Value);
                Assert.Equal(12.5f, grid.Rows[0].Cells["速度差"].Value);

                // Moving the start back ten days takes in the third file. That gives 9 rows, with
                // the last one numbered 9.
                Ui.Find<DateTimePicker>(main, "dateTimePickerStart").Value = today.AddDays(-10);
                Assert.Equal(9, grid.RowCount);
                Assert.Equal(9, grid.Rows[8].Cells["Sn"].Value);
            });
        }

        [Fact]
        public void DailyFiguresLeaveZerosOutAndGolfGoesByClub()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                DateTime today = DateTime.Today;
                // Pitching is written on two days, which gives two daily rows. Golf is written
                // only for today.
                WriteData(new DataPitching(), "mst1b101.m1d", data, today.AddDays(-1), today);
                WriteData(new DataGolf(), "mst1gl01.m1d", data, today);
                Settle(data, 0);
                FormMain main = Ui.StartMain();

                DataGridView daily = Ui.Find<DataGridView>(main, "dataGridViewDaily");
                Assert.Equal(2, daily.RowCount);
                Assert.Equal(today, daily.Rows[1].Cells["Date"].Value);
                // Today's row sums up today's three pitches of the sample. 初速 has a maximum of
                // 140.5, a minimum of 130 and an average of 135.25.
                Assert.Equal(3, daily.Rows[1].Cells["Count"].Value);
                Assert.Equal(140.5f, daily.Rows[1].Cells["初速max"].Value);
                Assert.Equal(135.25f, daily.Rows[1].Cells["初速ave"].Value);
                Assert.Equal(130f, daily.Rows[1].Cells["初速min"].Value);
                // A set XAxis1 shows that the daily plot was drawn.
                Assert.NotNull(Ui.Find<NPlot.Windows.PlotSurface2D>(main, "plotSurfaceDaily").XAxis1);

                // Category 2 is golf. Golf item 2 switches the daily view to 14 rows by club,
                // starting with W1.
                Ui.Find<ComboBox>(main, "comboBoxCategory").SelectedIndex = 2;
                Ui.Find<ComboBox>(main, "comboBoxGolfItem").SelectedIndex = 2;
                Assert.Equal(14, daily.RowCount);
                Assert.Equal("W1", daily.Rows[0].Cells["クラブ"].Value);
                Assert.Equal(230f, daily.Rows[0].Cells["最大"].Value);
                Assert.Equal(220f, daily.Rows[0].Cells["最小"].Value);
                Assert.Equal(225f, daily.Rows[0].Cells["平均"].Value);
                Assert.Equal(150f, daily.Rows[7].Cells["平均"].Value);
                // The rows stay in the list even where a figure is 0, as row 1's average shows.
                Assert.Equal(0f, daily.Rows[1].Cells["平均"].Value);
            });
        }

        [Fact]
        public void RecordsFollowTheCategoryToAListWithMoreColumns()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                foreach (DataMst kind in new DataMst[] { new DataPitching(), new DataBatting(), new DataGolf(), new DataSprint(), new DataCar() })
                {
                    // Each kind's file name comes from its MST1_FILENAME pattern, with ?? replaced
                    // by 01.
                    WriteData(kind, kind.MST1_FILENAME.Replace("??", "01"), data, DateTime.Today);
                }
                Settle(data, 0);
                FormMain main = Ui.StartMain();

                ComboBox category = Ui.Find<ComboBox>(main, "comboBoxCategory");
                DataGridView grid = Ui.Find<DataGridView>(main, "dataGridViewRecord");
                // Index 4 is the car list, with one record. Index 3 is the sprint list, with two
                // records and extra columns such as 最高速度 and 維持距離.
                category.SelectedIndex = 4;
                Assert.Equal(1, grid.RowCount);
                category.SelectedIndex = 3;
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(30f, grid.Rows[0].Cells["最高速度"].Value);
                Assert.NotNull(grid.Rows[0].Cells["維持距離"].Value);
            });
        }

        [Fact]
        public void SpeedCurveFollowsTheSelectedRecordByTimeOrDistance()
        {
            Ui.Run(() =>
            {
                string data = Ui.TempDir();
                WriteData(new DataSprint(), "mst1sp.m1d", data, DateTime.Today);
                WriteData(new DataCar(), "mst1cr.m1d", data, DateTime.Today);
                // Starting on category 3 makes the curve list show the sprint runs first.
                Settle(data, 3);
                FormMain main = Ui.StartMain();

                DataGridView list = Ui.Find<DataGridView>(main, "dataGridViewCurve");
                NPlot.Windows.PlotSurface2D plot = Ui.Find<NPlot.Windows.PlotSurface2D>(main, "plotSurfaceCurve");
                // In time mode the third column is 到達時間. Selecting the second run gives the plot
                // an X range up to 4 and a Y range up to 30.
                Assert.Equal("到達時間", list.Columns[2].Name);
                list.CurrentCell = list.Rows[1].Cells[0];
                Assert.Equal(4.0, plot.XAxis1.WorldMax, 3);
                Assert.Equal(30.0, plot.YAxis1.WorldMax, 3);

                // Switching the axis to distance renames the column to 到達距離. The X range then ends
                // at element 40 of GetDList(1, 40).
                Ui.Find<ComboBox>(main, "comboBoxSprintAxis").SelectedIndex = 1;
                Assert.Equal("到達距離", list.Columns[2].Name);
                list.CurrentCell = list.Rows[1].Cells[0];
                float[] d = main.dataSprint.GetDList(1, 40);
                Assert.Equal(d[40], plot.XAxis1.WorldMax, 3);

                // After switching to the car category (index 4) and selecting its only record, the
                // plot spans 5 by 60.
                Ui.Find<ComboBox>(main, "comboBoxCategory").SelectedIndex = 4;
                list.CurrentCell = list.Rows[0].Cells[0];
                Assert.Equal(5.0, plot.XAxis1.WorldMax, 3);
                Assert.Equal(60.0, plot.YAxis1.WorldMax, 3);
            });
        }
    }
}
