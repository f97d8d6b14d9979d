/*
 * Shows a fixed, always-on-top progress dialog with no close box. The caller updates it through
 * Set and polls userBreak, which the break button only sets.
 */
using System;
using System.Windows.Forms;

namespace MstRecord
{
    /// <summary>
    /// Modeless progress window for a long run. The caller polls userBreak, which the 中断
    /// button sets.
    /// </summary>
    public class FormProgress : Form
    {
        /// <summary>
        /// Stays true once set, because nothing in this class resets it.
        /// </summary>
        public bool userBreak = false;

        private Label labelText;
        private ProgressBar progressBar1;
        private Button buttonBreak;

        public FormProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelText = new Label();
            this.progressBar1 = new ProgressBar();
            this.buttonBreak = new Button();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 12);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(360, 16);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            // 
            // buttonBreak
            // 
            this.buttonBreak.Location = new System.Drawing.Point(297, 66);
            this.buttonBreak.Name = "buttonBreak";
            this.buttonBreak.Size = new System.Drawing.Size(75, 23);
            this.buttonBreak.Text = "中断";
            this.buttonBreak.Click += new EventHandler(this.buttonBreak_Click);
            // 
            // FormProgress
            // 
            this.ClientSize = new System.Drawing.Size(384, 100);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonBreak);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public void Set(string title, string text, int prog, int max)
        {
            this.Text = title;
            Set(text, prog, max);
        }

        public void Set(string text, int prog, int max)
        {
            labelText.Text = text;
            progressBar1.Maximum = max;
            // Maximum is set first, and prog is clamped to it, so prog 12 with max 10 shows a full
            // bar.
            progressBar1.Value = Math.Min(prog, max);
            // The caller keeps the UI thread busy, so the window is repainted here.
            Refresh();
        }

        private void buttonBreak_Click(object sender, EventArgs e)
        {
            userBreak = true;
        }
    }
}
