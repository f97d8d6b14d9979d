using System;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
    /// <summary>
    /// PCモニタ: polls the device for its latest result and shows it in the display control of
    /// its mode (pitching, sprint or car; other modes show none), blinking while it is new.
    /// </summary>
    public class DisplayMain : Form
    {
        public FormMain formMain;

        private DisplayPitchingControl displayPitching;
        private DisplaySprintControl displaySprint;
        private DisplayCarControl displayCar;
        private Timer timerPoll;

        /// <summary>
        /// results[0] is the latest result and results[1] the one before, the sprint ghost.
        /// </summary>
        private Mst.MeasResult[] results = { new Mst.MeasResult(), new Mst.MeasResult() };
        private Mst.MeasCtrl.MeasMode mode = Mst.MeasCtrl.MeasMode.none;
        private int measCount = -1;
        private BlinkResult blinkResult = new BlinkResult();
        /// <summary>
        /// Set while a command waits; the commands run the message loop, so ticks come meanwhile.
        /// </summary>
        private bool polling = false;

        public DisplayMain(FormMain parent)
        {
            formMain = parent;

            displayPitching = new DisplayPitchingControl(this);
            displaySprint = new DisplaySprintControl(this);
            displayCar = new DisplayCarControl(this);
            foreach (Control c in new Control[] { displayPitching, displaySprint, displayCar })
            {
                c.Visible = false;
                c.Location = new Point(0, 0);
                Controls.Add(c);
                AddMenu(c, c);
            }

            timerPoll = new Timer();
            timerPoll.Interval = 200;
            timerPoll.Tick += new EventHandler(timerPoll_Tick);

            // The controls are laid out for 788x383 and scaled with the font, so the window takes
            // their size as they are.
            ClientSize = displaySprint.Size;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Text = "PCモニタ";
            Load += new EventHandler(DisplayMain_Load);
            FormClosing += new FormClosingEventHandler(DisplayMain_FormClosing);
        }

        /// <summary>
        /// A right click anywhere on a display control opens that control's menu.
        /// </summary>
        private void AddMenu(Control display, Control c)
        {
            c.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    ContextMenuStrip menu = (display == displayPitching) ? displayPitching.GetMenu()
                                          : (display == displaySprint) ? displaySprint.GetMenu()
                                          : displayCar.GetMenu();
                    menu.Show(c, e.Location);
                }
            };
            foreach (Control child in c.Controls)
            {
                AddMenu(display, child);
            }
        }

        private void DisplayMain_Load(object sender, EventArgs e)
        {
            timerPoll.Start();
        }

        private void DisplayMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPoll.Stop();

            if (Mst.Instance != null)
            {
                Mst m = formMain.mst;
                if (m.SerialPortIsOpen())
                {
                    // ローカルモードへ遷移
                    m.Cmd_GoLocal();

                    // シリアルポートを閉じる
                    m.CloseSerialPort();
                }
            }
        }

        private void timerPoll_Tick(object sender, EventArgs e)
        {
            if (blinkResult.routine(timerPoll.Interval))
            {
                ReqDisplayUpdate();
            }

            // A poll started while another command waits would make that command give up.
            Mst m = formMain.mst;
            if (polling || m.cmdWaiting)
            {
                return;
            }
            polling = true;

            if (m.OpenSerialPort() && m.Cmd_GetStatus() && m.Cmd_GetResult())
            {
                if (m.measResult.resultValid && m.status.measCount != measCount)
                {
                    measCount = m.status.measCount;
                    results[1] = results[0];
                    results[0] = m.measResult.Copy();
                    mode = m.status.measMode;
                    blinkResult.Set(m.setting.sysBlinkTime * 1000, true);

                    displayPitching.Visible = (mode == Mst.MeasCtrl.MeasMode.b1);
                    displaySprint.Visible = (mode == Mst.MeasCtrl.MeasMode.sprt);
                    displayCar.Visible = (mode == Mst.MeasCtrl.MeasMode.car);
                    ReqDisplayUpdate();
                }
            }
            polling = false;
        }

        /// <summary>
        /// 表示中のコントロールを再描画する
        /// </summary>
        public void ReqDisplayUpdate()
        {
            bool blink = blinkResult.IsOn();
            switch (mode)
            {
                case Mst.MeasCtrl.MeasMode.b1:
                    displayPitching.Draw(results[0].resPitching, blink);
                    break;
                case Mst.MeasCtrl.MeasMode.sprt:
                    displaySprint.Draw(results, blink);
                    break;
                case Mst.MeasCtrl.MeasMode.car:
                    displayCar.Draw(results[0].resCar, blink);
                    break;
            }
        }
    }
}
