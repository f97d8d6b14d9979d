/*
 * Tests the settings dialog, the PC monitor and the blink timing against a Device found through
 * the folder named by MSTRECORD_DEVICE_PORTS. WithMain gives each test fresh data and port
 * folders, starts the main window, and afterwards closes the shared Mst so that the next test
 * opens the port again. OnSettingDialog opens the dialog from the second menu item and runs its
 * body inside the dialog's own message loop, where message boxes are answered OK and their texts
 * collected. Get reads private fields of forms and of the Device by reflection. Values written to
 * the device are checked by reading them back with Cmd_LoadSetting2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MstRecord.Properties;
using MstRecord.Stubs;
using Xunit;

namespace MstRecord.Tests
{
    /// <summary>
    /// Device settings and the PC monitor, opened from the main menu, and the rules they rest on.
    /// </summary>
    public class MonitorSettingTests
    {
        /// <summary>
        /// Publishes the device (null: none) in a folder of this test's own, lets seed write the data
        /// folder, starts the main window and runs body; then ends the Mst, with its port, so that the next test starts afresh.
        /// </summary>
        static void WithMain(Device device, Action<FormMain> body, Action<string> seed = null)
        {
            string folder = Ui.TempDir();
            // The variable is set before the device starts, so both the program and the Device use
            // this test's folder.
            Environment.SetEnvironmentVariable("MSTRECORD_DEVICE_PORTS", folder);
            device?.Start();
            try
            {
                Ui.Run(() =>
                {
                    Settings.Default.dataPath = Ui.TempDir();
                    // seed receives the data folder before the main window starts, so the window
                    // reads the seeded files at start-up.
                    seed?.Invoke(Settings.Default.dataPath);
                    Settings.Default.splash = false;
                    Settings.Default.curCategory = 0;
                    FormMain main = Ui.StartMain();
                    try
                    {
                        body(main);
                    }
                    finally
                    {
                        // Mst.GetInstance is one instance shared by every test. It is closed here,
                        // inside the UI run and before the device stops.
                        Mst m = Mst.GetInstance;
                        m.Show();
                        m.Close();
                    }
                });
            }
            finally
            {
                // The device stops only after the UI run has ended. Its folder is then deleted
                // along with everything in it.
                device?.Stop();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Opens 設定 from the menu and runs body on the dialog from its own message loop, so that the
        /// message boxes body opens get answered. Body must end with the dialog closing: one left open
        /// is closed a second later and fails the test. Returns the message boxes' texts.
        /// </summary>
        static List<string> OnSettingDialog(FormMain main, Action<SettingDialog> body)
        {
            Exception error = null;
            DateTime? done = null;
            bool open = false;
            // Every message box the body opens is answered with OK.
            using (Dialogs d = new Dialogs { Answer = DialogResult.OK })
            {
                d.Act = f =>
                {
                    SettingDialog s = f as SettingDialog;
                    // Act is called again and again for the same forms. Only a visible
                    // SettingDialog is handled, and nothing more happens once the dialog has been
                    // force-closed.
                    if (s == null || !s.Visible || open)
                    {
                        return;
                    }
                    if (s.Tag == null)
                    {
                        // The first call tags the dialog and queues body on its message loop, so
                        // body runs while the dialog is modal. An exception from body closes the
                        // dialog and is kept for the caller.
                        s.Tag = "driven";
                        s.BeginInvoke((Action)(() =>
                        {
                            try { body(s); }
                            catch (Exception e) { error = e; s.Close(); }
                            // done records when body ended, whether or not it threw. The
                            // one-second grace below is timed from this moment.
                            done = DateTime.Now;
                        }));
                    }
                    else if (done != null && DateTime.Now > done.Value.AddSeconds(1))
                    {
                        // A dialog still visible more than a second after body ended is closed
                        // here and flagged, and the assert below then fails.
                        open = true;
                        s.Close();
                    }
                };
                main.MainMenuStrip.Items[1].PerformClick();
                if (error != null)
                {
                    // Rethrowing through ExceptionDispatchInfo keeps the stack trace from inside
                    // body.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
                Assert.False(open, "the dialog stayed open");
                return d.Messages;
            }
        }

        static T Get<T>(object o, string field)
        {
            // Reads a non-public instance field by name. If no field has that name, GetField
            // returns null and the call throws.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Types text into the golf grid's cell col and moves on to the next cell (Esc if the grid keeps
        /// the cell in editing); returns the cell's value then.
        /// </summary>
        static int EditCoef(DataGridView grid, int col, string text)
        {
            // The text is typed into an edit begun on the chosen cell. Moving CurrentCell to the
            // next cell commits it, and CancelEdit ends any edit the grid kept open.
            grid.CurrentCell = grid.Rows[0].Cells[col];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid.Rows[0].Cells[col + 1];
            grid.CancelEdit();
            // The returned value is what the grid accepted. A refused text leaves the old value,
            // 100 in these tests.
            return Convert.ToInt32(grid.Rows[0].Cells[col].Value);
        }

        [Fact]
        public void SettingsAreReadEditedAndWrittenBackToTheDevice()
        {
            WithMain(new Device(), main =>
            {
                Mst mst = main.mst;
                mst.setting.sysBlinkTime = 7;
                Assert.True(mst.Cmd_SaveSetting2());
                // The device is given a blink time of 7 and the local setting goes back to
                // defaults. The dialog therefore opens at the default of 3, and only Load brings
                // 7.
                mst.setting = new Mst.Setting();

                List<string> messages = OnSettingDialog(main, s =>
                {
                    NumericUpDown blink = Ui.Find<NumericUpDown>(s, "numericUpDownSysBrink");
                    Button ok = Ui.Find<Button>(s, "buttonSave");
                    Assert.Equal(3, blink.Value);
                    // Save stays disabled until settings have been loaded from the device.
                    Assert.False(ok.Enabled);
                    Ui.Find<Button>(s, "buttonLoad").PerformClick();
                    Assert.Equal(7, blink.Value);
                    Assert.True(ok.Enabled);

                    blink.Value = 5;
                    // Page 2 of tabControlMst holds the golf coefficient grid.
                    Get<TabControl>(s, "tabControlMst").SelectedIndex = 2;
                    Assert.Equal(120, EditCoef(Ui.Find<DataGridView>(s, "dataGridViewGolf"), 2, "120"));
                    ok.PerformClick();
                });

                // The save shows no message and leaves the port closed. Reading back gives the new
                // blink time and coefficient 2, while coefficient 1 keeps 100.
                Assert.Empty(messages);
                Assert.False(mst.SerialPortIsOpen());
                mst.setting = new Mst.Setting();
                Assert.True(mst.Cmd_LoadSetting2());
                Assert.Equal(5, mst.setting.sysBlinkTime);
                Assert.Equal(120, mst.setting.golfClubCoef[2]);
                Assert.Equal(100, mst.setting.golfClubCoef[1]);
            });
        }

        [Fact]
        public void ANewHoldConditionUpdatesTheSprintListOnOk()
        {
            WithMain(new Device(), main =>
            {
                Ui.Find<ComboBox>(main, "comboBoxCategory").SelectedIndex = 3;
                DataGridView grid = Ui.Find<DataGridView>(main, "dataGridViewRecord");
                // The seeded run shows 0.3 under the condition in force at start. After saving the
                // -5 km/h condition it shows 0.6.
                Assert.Equal(0.3f, grid.Rows[0].Cells["維持時間"].Value);

                OnSettingDialog(main, s =>
                {
                    Ui.Find<Button>(s, "buttonLoad").PerformClick();
                    Ui.Find<ComboBox>(s, "comboBoxSprintMaxSpeedCnd").SelectedIndex = 4; // -5 km/h
                    Ui.Find<Button>(s, "buttonSave").PerformClick();
                });
                Assert.Equal(0.6f, grid.Rows[0].Cells["維持時間"].Value);
            }, data =>
            {
                // One run up to 30 km/h in 3 km/h steps, then down 1 km/h a sample to 20 km/h.
                string m1d = Path.Combine(Ui.TempDir(), "mst1sp.m1d");
                // After the two header lines come 400 samples: 3, 6, up to 30 for the first ten,
                // then 29 down to 20 for the next ten, then zeros.
                File.WriteAllLines(m1d, new[] { "M1SP10", "20," }.Concat(Enumerable.Range(0, 400)
                    .Select(i => (i < 10 ? 3 * (i + 1) : i < 20 ? 39 - i : 0).ToString())));
                DataSprint sprint = new DataSprint();
                sprint.dt.Merge(sprint.FileToTable(m1d, DateTime.Today, 0));
                sprint.Write(data);
            });
        }

        [Fact]
        public void WithoutADeviceReadingSaysItCannotConnect()
        {
            WithMain(null, main =>
            {
                // Without a device, Load brings a single connection message and Save stays
                // disabled.
                List<string> messages = OnSettingDialog(main, s =>
                {
                    Ui.Find<Button>(s, "buttonLoad").PerformClick();
                    Assert.False(Ui.Find<Button>(s, "buttonSave").Enabled);
                    s.Close();
                });
                Assert.Equal(new[] { "MST-1に接続できません。" }, messages);
            });
        }

        [Fact]
        public void TheMonitorShowsTheLatestResultOfItsModeWithTheSprintGhost()
        {
            Device device = new Device();
            WithMain(device, main =>
            {
                // The third menu item opens the monitor as a DisplayMain form.
                main.MainMenuStrip.Items[2].PerformClick();
                DisplayMain monitor = Application.OpenForms.OfType<DisplayMain>().Single();
                Control pitching = Get<Control>(monitor, "displayPitching");
                Control sprint = Get<Control>(monitor, "displaySprint");
                Func<Mst.MeasResult[]> results = () => Get<Mst.MeasResult[]>(monitor, "results");

                device.Feed("b1 140 128 18 0");
                // Each Pump waits, bounded by its first argument, for the monitor to catch up with
                // the fed result before the test asserts.
                Ui.Pump(5000, () => pitching.Visible);
                Assert.True(pitching.Visible);
                Assert.NotNull(Ui.Find<PictureBox>(pitching, "pictureBoxB1").Image);
                Assert.Equal(140, (int)results()[0].resPitching.v0);

                device.Feed("sprt 2 4 6");
                // A three-sample sprint is followed by a five-sample one. The newer run becomes
                // results[0], and the one before it stays in results[1] as the ghost.
                Ui.Pump(5000, () => results()[0].resSprint.vNum == 3);
                device.Feed("sprt 2 4 6 7 8");
                Ui.Pump(5000, () => results()[0].resSprint.vNum == 5);
                Assert.True(sprint.Visible && !pitching.Visible);
                Assert.Equal(5, results()[0].resSprint.vNum);
                Assert.Equal(3, results()[1].resSprint.vNum); // the ghost
                // Each redraw lets go of the bitmap before it.
                PictureBox box = Ui.Find<PictureBox>(sprint, "pictureBoxSprt");
                System.Drawing.Image shown = box.Image;
                // Once the next redraw replaces the image, the old bitmap's Width throws
                // ArgumentException, which is what a disposed System.Drawing image does.
                Ui.Pump(5000, () => box.Image != shown);
                Assert.Throws<ArgumentException>(() => shown.Width);

                // After a batting result the test expects no child control of the monitor to be
                // visible.
                device.Feed("b2 100 80 150 4");
                Ui.Pump(5000, () => !sprint.Visible);
                Assert.DoesNotContain(monitor.Controls.Cast<Control>(), c => c.Visible);

                // The port stays open while the monitor is shown. Closing the monitor closes the
                // port, and the device's remote field reads false.
                Assert.True(main.mst.SerialPortIsOpen());
                monitor.Close();
                Assert.False(main.mst.SerialPortIsOpen());
                Assert.False(Get<bool>(device, "remote"));
            });
        }

        [Fact]
        public void TheAppPageSetsTheDataFolderAndTheMainWindowReadsIt()
        {
            WithMain(null, main =>
            {
                string data = Ui.TempDir();
                DataPitching pitching = new DataPitching();
                // The first folder holds a pitching file of three rows. The second folder does not
                // exist yet.
                Samples.WriteAll(data);
                pitching.dt.Merge(pitching.FileToTable(Path.Combine(data, "mst1b101.m1d"), DateTime.Today, 0));
                pitching.Write(data);
                string created = Path.Combine(data, "new");
                foreach (string folder in new[] { data, created })
                {
                    List<string> messages = OnSettingDialog(main, s =>
                    {
                        // Page 1 of tabControl2 is the app page that holds the folder name and the
                        // splash box.
                        Get<TabControl>(s, "tabControl2").SelectedIndex = 1;
                        Ui.Find<TextBox>(s, "textBoxApliFolderName").Text = folder;
                        Ui.Find<CheckBox>(s, "checkBoxSplash").Checked = false;
                        Ui.Find<Button>(s, "buttonApliOk").PerformClick();
                    });
                    Assert.Equal(folder, Settings.Default.dataPath);
                    Assert.False(Settings.Default.splash);
                    // The existing folder loads three rows without a message. The new folder is
                    // created, loads nothing and brings exactly one message.
                    Assert.Equal(folder == data ? 3 : 0, main.dataPitching.dt.Rows.Count);
                    Assert.Equal(folder == data ? 0 : 1, messages.Count);
                }
                Assert.True(Directory.Exists(created));
            });
        }

        [Fact]
        public void AGolfCoefficientOutside50To150OrNotWholeIsRefused()
        {
            WithMain(null, main =>
            {
                OnSettingDialog(main, s =>
                {
                    Get<TabControl>(s, "tabControlMst").SelectedIndex = 2;
                    DataGridView grid = Ui.Find<DataGridView>(s, "dataGridViewGolf");
                    // 150 and 50 are accepted as the limits. 1.5, 151 and 49 are refused, and
                    // their cells keep 100.
                    Assert.Equal(150, EditCoef(grid, 0, "150"));
                    Assert.Equal(50, EditCoef(grid, 1, "50"));
                    Assert.Equal(100, EditCoef(grid, 2, "1.5"));
                    Assert.Equal(100, EditCoef(grid, 3, "151"));
                    Assert.Equal(100, EditCoef(grid, 4, "49"));
                    s.Close();
                });
            });
        }

        [Fact]
        public void DefaultsResetOnlyTheShownPage()
        {
            WithMain(null, main =>
            {
                OnSettingDialog(main, s =>
                {
                    NumericUpDown pitching = Ui.Find<NumericUpDown>(s, "numericUpDownPitchingMinSpeed");
                    NumericUpDown blink = Ui.Find<NumericUpDown>(s, "numericUpDownSysBrink");
                    Mst.Setting def = new Mst.Setting();
                    pitching.Value = def.pittingMinSpeed + 10;
                    blink.Value = def.sysBlinkTime + 2;
                    // Page 5 of tabControlMst holds the blink control. Loading the defaults there
                    // resets blink but leaves the pitching value on another page.
                    Get<TabControl>(s, "tabControlMst").SelectedIndex = 5;
                    Ui.Find<Button>(s, "buttonLoadDef").PerformClick();
                    Assert.Equal(def.sysBlinkTime, blink.Value);
                    Assert.Equal(def.pittingMinSpeed + 10, pitching.Value);
                    s.Close();
                });
            });
        }

        [Fact]
        public void BlinkIsOnInTheUpperHalfOfEachSecondThenTakesItsEndState()
        {
            BlinkResult blink = new BlinkResult();
            // The timer starts at 1800 ms with an end state of on. Each routine(200) takes 200 ms
            // off, so the loop sees ten true returns: nine while time is left and one in the end
            // state.
            blink.Set(1800, true);
            var seen = new List<string>();
            while (blink.routine(200))
            {
                // The state is on in the upper half of each second: 1600 and 800/600 ms left read
                // on, while 400, 200 and 0 read off.
                seen.Add(blink.IsOn() ? "on" : "off");
            }
            // 1600 1400 1200 1000 800 600 400 200 0 ms left, then the end state
            Assert.Equal("on off off off on on off off off on", string.Join(" ", seen));
            // Once time has run out, routine returns false and IsOn keeps the end state.
            Assert.False(blink.routine(200));
            Assert.True(blink.IsOn());
        }
    }
}
