namespace MstRecord
{
    partial class DisplayPitchingControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を false に設定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayPitchingControl));
			this.labelB1 = new System.Windows.Forms.Label();
			this.pictureBoxB1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxB1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelB1
			// 
			this.labelB1.AutoSize = true;
			this.labelB1.Location = new System.Drawing.Point(9, 371);
			this.labelB1.Name = "labelB1";
			this.labelB1.Size = new System.Drawing.Size(35, 12);
			this.labelB1.TabIndex = 1;
			this.labelB1.Text = "label1";
			this.labelB1.Visible = false;
			// 
			// pictureBoxB1
			// 
			this.pictureBoxB1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxB1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxB1.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxB1.Name = "pictureBoxB1";
			this.pictureBoxB1.Size = new System.Drawing.Size(788, 383);
			this.pictureBoxB1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxB1.TabIndex = 0;
			this.pictureBoxB1.TabStop = false;
			// 
			// DisplayPitchingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.labelB1);
			this.Controls.Add(this.pictureBoxB1);
			this.DoubleBuffered = true;
			this.Name = "DisplayPitchingControl";
			this.Size = new System.Drawing.Size(788, 383);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxB1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

		private System.Windows.Forms.PictureBox pictureBoxB1;
		private System.Windows.Forms.Label labelB1;
    }
}
