/*
 * Edits the settings of an MST-1 unit and a few application preferences in one tabbed dialog. At
 * load the OK button is disabled, every combo box is filled from the string arrays below, and the
 * application values are read. If mstSetting is set, its values are copied into the controls; if
 * it is null, the dialog closes at once. Each device-setting field is a combo index, a bool shown
 * as index 0 or 1, or a NumericUpDown value. SettingToForm_* copies a Mst.Setting into the
 * controls and FormToSetting_* copies the controls back. Read fetches the device settings into
 * formMain.mst.setting and enables OK, OK writes them back, and closing returns the device to
 * local mode and closes the serial port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
    /// <summary>
    /// One instance edits the values of formMain.mst.setting. Because each combo's SelectedIndex is
    /// stored as the setting value, the order of the string arrays fixes the meaning of every
    /// stored integer.
    /// </summary>
    public class SettingDialog : Form
    {
        /// <summary>
        /// These are inclusive bounds for every golf distance coefficient cell, checked in
        /// dataGridViewGolf_CellValidating: 50 and 150 are accepted, while 49 and 151 are rejected.
        /// </summary>
        private const int golfClubCoefMax = 150;        // 飛距離係数の上限
        private const int golfClubCoefMin = 50;         // 飛距離係数の下限

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tabControlMst;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// The range is 0–10 seconds. The Value setter throws if a setting outside Minimum..Maximum
        /// is loaded into it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSysBrink;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The range is 0–60 minutes with a designer default of 20. The label says 0 turns auto
        /// power-off off.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSysAutoOff;
        private System.Windows.Forms.TabPage tabPage103;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// This grid has one row and one text column per entry of golfClub_s. SetGolfDataGridView
        /// rebuilds it, and FormToSetting_Golf reads it back by column index.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewGolf;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonLoadDef;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button buttonApliDef;
        private System.Windows.Forms.TextBox textBoxApliFolderName;
        private System.Windows.Forms.Button buttonApliGetFolder;
        private System.Windows.Forms.TabPage tabPage101;
        private System.Windows.Forms.TabPage tabPage102;
        private System.Windows.Forms.TabPage tabPage104;
        private System.Windows.Forms.TabPage tabPage105;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxPitchingMinSpeed;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The range is 30–80 km/h. A stored value outside it makes SettingToForm_Pitching throw
        /// when it assigns Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownPitchingMinSpeed;
        private System.Windows.Forms.GroupBox groupBoxPitchingTheta;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownPitchingTheta;
        private System.Windows.Forms.GroupBox groupBoxGolfUnit;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// This combo and the other two User combos are refilled from golfClubUser, so their index
        /// runs 0–10 and never points at a User slot.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxGolfClubUser1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox16;
        /// <summary>
        /// The designer items of this and every other combo are cleared and replaced by
        /// FormMst_Init when the dialog loads.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSpritGraphVWidth;
        private System.Windows.Forms.ComboBox comboBoxSpritGraphHWidthTime;
        private System.Windows.Forms.ComboBox comboBoxSpritGraphHWidthDist;
        private System.Windows.Forms.ComboBox comboBoxSpritGraphHType;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.ComboBox comboBoxSprintSdAuto;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.ComboBox comboBoxSpritDispType;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.ComboBox comboBoxSpritMeasRepeat;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBoxSprintMaxSpeedCnd;
        private System.Windows.Forms.ComboBox comboBoxSpritDist;
        private System.Windows.Forms.GroupBox groupBoxPitchingMeasRepeat;
        private System.Windows.Forms.ComboBox comboBoxPitchingMeasRepeat;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBoxBattingMeasRepeat;
        private System.Windows.Forms.ComboBox comboBoxBattingMeasRepeat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxBattingTheta;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown numericUpDownBattingTheta;
        private System.Windows.Forms.GroupBox groupBoxBattingMinSpeed;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numericUpDownBattingMinSpeed;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// The designer decimals give a range of 1.2–1.5 in steps of 0.01 with two decimal places,
        /// and a start value of 1.4.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownGolfNice;
        private System.Windows.Forms.ComboBox comboBoxGolfUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxGolfClubUser3;
        private System.Windows.Forms.ComboBox comboBoxGolfClubUser2;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.ComboBox comboBoxCarGraphVWidth;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.ComboBox comboBoxCarSdAuto;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDownCarTheta;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label labelVer;
        private System.Windows.Forms.ComboBox comboBoxSysLcdContrast;
        private System.Windows.Forms.Button buttonApliCancel;
        private System.Windows.Forms.Button buttonApliOk;
        private System.Windows.Forms.GroupBox groupBoxGolfDispType;
        private System.Windows.Forms.ComboBox comboBoxGolfDispType;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// This value is saved to Properties.Settings.Default.splash only by the application OK
        /// button.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSplash;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelApliVer;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBoxGolfClub;
        private System.Windows.Forms.Label label46;

        // フォームのコンストラクタ
        public SettingDialog(FormMain parent)
        {
            // InitializeComponent must run first so that every control field exists before Load
            // uses it.
            this.InitializeComponent();

            // formMain gives access to its mst device object, which the load, read, write and
            // closing handlers use.
            formMain = parent;
        }

        // 使用中のリソースを解放する
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when a managed dispose is in progress.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // フォームのレイアウトを生成する
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog));
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControlMst = new System.Windows.Forms.TabControl();
            this.tabPage101 = new System.Windows.Forms.TabPage();
            this.groupBoxPitchingMeasRepeat = new System.Windows.Forms.GroupBox();
            this.comboBoxPitchingMeasRepeat = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBoxPitchingTheta = new System.Windows.Forms.GroupBox();
            this.numericUpDownPitchingTheta = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBoxPitchingMinSpeed = new System.Windows.Forms.GroupBox();
            this.numericUpDownPitchingMinSpeed = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage102 = new System.Windows.Forms.TabPage();
            this.groupBoxBattingTheta = new System.Windows.Forms.GroupBox();
            this.numericUpDownBattingTheta = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBoxBattingMinSpeed = new System.Windows.Forms.GroupBox();
            this.numericUpDownBattingMinSpeed = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBoxBattingMeasRepeat = new System.Windows.Forms.GroupBox();
            this.comboBoxBattingMeasRepeat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage103 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxGolfClub = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBoxGolfDispType = new System.Windows.Forms.GroupBox();
            this.comboBoxGolfDispType = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.numericUpDownGolfNice = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.comboBoxGolfClubUser3 = new System.Windows.Forms.ComboBox();
            this.comboBoxGolfClubUser2 = new System.Windows.Forms.ComboBox();
            this.comboBoxGolfClubUser1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBoxGolfUnit = new System.Windows.Forms.GroupBox();
            this.comboBoxGolfUnit = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dataGridViewGolf = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage104 = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.comboBoxSprintMaxSpeedCnd = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.comboBoxSpritDist = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.comboBoxSpritDispType = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.comboBoxSpritMeasRepeat = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBoxSpritGraphVWidth = new System.Windows.Forms.ComboBox();
            this.comboBoxSpritGraphHWidthTime = new System.Windows.Forms.ComboBox();
            this.comboBoxSpritGraphHWidthDist = new System.Windows.Forms.ComboBox();
            this.comboBoxSpritGraphHType = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.comboBoxSprintSdAuto = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage105 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownCarTheta = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.comboBoxCarGraphVWidth = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.comboBoxCarSdAuto = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.labelVer = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxSysLcdContrast = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownSysBrink = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownSysAutoOff = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonLoadDef = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonApliDef = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxSplash = new System.Windows.Forms.CheckBox();
            this.buttonApliCancel = new System.Windows.Forms.Button();
            this.buttonApliOk = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxApliFolderName = new System.Windows.Forms.TextBox();
            this.buttonApliGetFolder = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelApliVer = new System.Windows.Forms.Label();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControlMst.SuspendLayout();
            this.tabPage101.SuspendLayout();
            this.groupBoxPitchingMeasRepeat.SuspendLayout();
            this.groupBoxPitchingTheta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPitchingTheta)).BeginInit();
            this.groupBoxPitchingMinSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPitchingMinSpeed)).BeginInit();
            this.tabPage102.SuspendLayout();
            this.groupBoxBattingTheta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBattingTheta)).BeginInit();
            this.groupBoxBattingMinSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBattingMinSpeed)).BeginInit();
            this.groupBoxBattingMeasRepeat.SuspendLayout();
            this.tabPage103.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxGolfDispType.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGolfNice)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.groupBoxGolfUnit.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGolf)).BeginInit();
            this.tabPage104.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage105.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCarTheta)).BeginInit();
            this.groupBox25.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSysBrink)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSysAutoOff)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(12, 12);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(533, 538);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabControlMst);
            this.tabPage3.Controls.Add(this.buttonLoadDef);
            this.tabPage3.Controls.Add(this.buttonCancel);
            this.tabPage3.Controls.Add(this.buttonLoad);
            this.tabPage3.Controls.Add(this.buttonSave);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(525, 513);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "MST-1本体設定";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabControlMst
            // 
            this.tabControlMst.Controls.Add(this.tabPage101);
            this.tabControlMst.Controls.Add(this.tabPage102);
            this.tabControlMst.Controls.Add(this.tabPage103);
            this.tabControlMst.Controls.Add(this.tabPage104);
            this.tabControlMst.Controls.Add(this.tabPage105);
            this.tabControlMst.Controls.Add(this.tabPage1);
            this.tabControlMst.Location = new System.Drawing.Point(0, 0);
            this.tabControlMst.Name = "tabControlMst";
            this.tabControlMst.SelectedIndex = 0;
            this.tabControlMst.Size = new System.Drawing.Size(525, 477);
            this.tabControlMst.TabIndex = 0;
            // 
            // tabPage101
            // 
            this.tabPage101.Controls.Add(this.groupBoxPitchingMeasRepeat);
            this.tabPage101.Controls.Add(this.groupBoxPitchingTheta);
            this.tabPage101.Controls.Add(this.groupBoxPitchingMinSpeed);
            this.tabPage101.Location = new System.Drawing.Point(4, 21);
            this.tabPage101.Name = "tabPage101";
            this.tabPage101.Size = new System.Drawing.Size(517, 452);
            this.tabPage101.TabIndex = 2;
            this.tabPage101.Text = "ピッチング";
            this.tabPage101.UseVisualStyleBackColor = true;
            // 
            // groupBoxPitchingMeasRepeat
            // 
            this.groupBoxPitchingMeasRepeat.Controls.Add(this.comboBoxPitchingMeasRepeat);
            this.groupBoxPitchingMeasRepeat.Controls.Add(this.label35);
            this.groupBoxPitchingMeasRepeat.Location = new System.Drawing.Point(12, 6);
            this.groupBoxPitchingMeasRepeat.Name = "groupBoxPitchingMeasRepeat";
            this.groupBoxPitchingMeasRepeat.Size = new System.Drawing.Size(496, 49);
            this.groupBoxPitchingMeasRepeat.TabIndex = 0;
            this.groupBoxPitchingMeasRepeat.TabStop = false;
            this.groupBoxPitchingMeasRepeat.Text = "１回／連続";
            // 
            // comboBoxPitchingMeasRepeat
            // 
            this.comboBoxPitchingMeasRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPitchingMeasRepeat.FormattingEnabled = true;
            this.comboBoxPitchingMeasRepeat.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxPitchingMeasRepeat.Location = new System.Drawing.Point(326, 19);
            this.comboBoxPitchingMeasRepeat.Name = "comboBoxPitchingMeasRepeat";
            this.comboBoxPitchingMeasRepeat.Size = new System.Drawing.Size(92, 20);
            this.comboBoxPitchingMeasRepeat.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(22, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(124, 12);
            this.label35.TabIndex = 4;
            this.label35.Text = "検出方法を選択できます";
            // 
            // groupBoxPitchingTheta
            // 
            this.groupBoxPitchingTheta.Controls.Add(this.numericUpDownPitchingTheta);
            this.groupBoxPitchingTheta.Controls.Add(this.label9);
            this.groupBoxPitchingTheta.Controls.Add(this.label10);
            this.groupBoxPitchingTheta.Controls.Add(this.label14);
            this.groupBoxPitchingTheta.Location = new System.Drawing.Point(12, 116);
            this.groupBoxPitchingTheta.Name = "groupBoxPitchingTheta";
            this.groupBoxPitchingTheta.Size = new System.Drawing.Size(496, 49);
            this.groupBoxPitchingTheta.TabIndex = 2;
            this.groupBoxPitchingTheta.TabStop = false;
            this.groupBoxPitchingTheta.Text = "斜め方向補正";
            // 
            // numericUpDownPitchingTheta
            // 
            this.numericUpDownPitchingTheta.BackColor = System.Drawing.Color.White;
            this.numericUpDownPitchingTheta.Location = new System.Drawing.Point(326, 17);
            this.numericUpDownPitchingTheta.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownPitchingTheta.Name = "numericUpDownPitchingTheta";
            this.numericUpDownPitchingTheta.ReadOnly = true;
            this.numericUpDownPitchingTheta.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownPitchingTheta.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "本体の角度補正を行うことができます";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(378, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "度";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(416, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "（0～20）";
            // 
            // groupBoxPitchingMinSpeed
            // 
            this.groupBoxPitchingMinSpeed.Controls.Add(this.numericUpDownPitchingMinSpeed);
            this.groupBoxPitchingMinSpeed.Controls.Add(this.label11);
            this.groupBoxPitchingMinSpeed.Controls.Add(this.label12);
            this.groupBoxPitchingMinSpeed.Controls.Add(this.label13);
            this.groupBoxPitchingMinSpeed.Location = new System.Drawing.Point(12, 61);
            this.groupBoxPitchingMinSpeed.Name = "groupBoxPitchingMinSpeed";
            this.groupBoxPitchingMinSpeed.Size = new System.Drawing.Size(496, 49);
            this.groupBoxPitchingMinSpeed.TabIndex = 1;
            this.groupBoxPitchingMinSpeed.TabStop = false;
            this.groupBoxPitchingMinSpeed.Text = "最低球速";
            // 
            // numericUpDownPitchingMinSpeed
            // 
            this.numericUpDownPitchingMinSpeed.BackColor = System.Drawing.Color.White;
            this.numericUpDownPitchingMinSpeed.Location = new System.Drawing.Point(326, 19);
            this.numericUpDownPitchingMinSpeed.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownPitchingMinSpeed.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownPitchingMinSpeed.Name = "numericUpDownPitchingMinSpeed";
            this.numericUpDownPitchingMinSpeed.ReadOnly = true;
            this.numericUpDownPitchingMinSpeed.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownPitchingMinSpeed.TabIndex = 0;
            this.numericUpDownPitchingMinSpeed.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(170, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "速度表示の最低値を設定できます";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(378, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "km/h";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(416, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "（30～80）";
            // 
            // tabPage102
            // 
            this.tabPage102.Controls.Add(this.groupBoxBattingTheta);
            this.tabPage102.Controls.Add(this.groupBoxBattingMinSpeed);
            this.tabPage102.Controls.Add(this.groupBoxBattingMeasRepeat);
            this.tabPage102.Location = new System.Drawing.Point(4, 21);
            this.tabPage102.Name = "tabPage102";
            this.tabPage102.Size = new System.Drawing.Size(517, 452);
            this.tabPage102.TabIndex = 3;
            this.tabPage102.Text = "バッティング";
            this.tabPage102.UseVisualStyleBackColor = true;
            // 
            // groupBoxBattingTheta
            // 
            this.groupBoxBattingTheta.Controls.Add(this.numericUpDownBattingTheta);
            this.groupBoxBattingTheta.Controls.Add(this.label25);
            this.groupBoxBattingTheta.Controls.Add(this.label36);
            this.groupBoxBattingTheta.Controls.Add(this.label38);
            this.groupBoxBattingTheta.Location = new System.Drawing.Point(12, 116);
            this.groupBoxBattingTheta.Name = "groupBoxBattingTheta";
            this.groupBoxBattingTheta.Size = new System.Drawing.Size(496, 49);
            this.groupBoxBattingTheta.TabIndex = 2;
            this.groupBoxBattingTheta.TabStop = false;
            this.groupBoxBattingTheta.Text = "斜め方向補正";
            // 
            // numericUpDownBattingTheta
            // 
            this.numericUpDownBattingTheta.BackColor = System.Drawing.Color.White;
            this.numericUpDownBattingTheta.Location = new System.Drawing.Point(326, 17);
            this.numericUpDownBattingTheta.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownBattingTheta.Name = "numericUpDownBattingTheta";
            this.numericUpDownBattingTheta.ReadOnly = true;
            this.numericUpDownBattingTheta.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownBattingTheta.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(22, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(179, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "本体の角度補正を行うことができます";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(378, 23);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(17, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "度";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(416, 23);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(47, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "（0～20）";
            // 
            // groupBoxBattingMinSpeed
            // 
            this.groupBoxBattingMinSpeed.Controls.Add(this.numericUpDownBattingMinSpeed);
            this.groupBoxBattingMinSpeed.Controls.Add(this.label39);
            this.groupBoxBattingMinSpeed.Controls.Add(this.label43);
            this.groupBoxBattingMinSpeed.Controls.Add(this.label44);
            this.groupBoxBattingMinSpeed.Location = new System.Drawing.Point(12, 61);
            this.groupBoxBattingMinSpeed.Name = "groupBoxBattingMinSpeed";
            this.groupBoxBattingMinSpeed.Size = new System.Drawing.Size(496, 49);
            this.groupBoxBattingMinSpeed.TabIndex = 1;
            this.groupBoxBattingMinSpeed.TabStop = false;
            this.groupBoxBattingMinSpeed.Text = "最低球速";
            // 
            // numericUpDownBattingMinSpeed
            // 
            this.numericUpDownBattingMinSpeed.BackColor = System.Drawing.Color.White;
            this.numericUpDownBattingMinSpeed.Location = new System.Drawing.Point(326, 19);
            this.numericUpDownBattingMinSpeed.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownBattingMinSpeed.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownBattingMinSpeed.Name = "numericUpDownBattingMinSpeed";
            this.numericUpDownBattingMinSpeed.ReadOnly = true;
            this.numericUpDownBattingMinSpeed.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownBattingMinSpeed.TabIndex = 0;
            this.numericUpDownBattingMinSpeed.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(22, 19);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(170, 12);
            this.label39.TabIndex = 3;
            this.label39.Text = "速度表示の最低値を設定できます";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(378, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(32, 12);
            this.label43.TabIndex = 2;
            this.label43.Text = "km/h";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(416, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 1;
            this.label44.Text = "（30～80）";
            // 
            // groupBoxBattingMeasRepeat
            // 
            this.groupBoxBattingMeasRepeat.Controls.Add(this.comboBoxBattingMeasRepeat);
            this.groupBoxBattingMeasRepeat.Controls.Add(this.label1);
            this.groupBoxBattingMeasRepeat.Location = new System.Drawing.Point(12, 6);
            this.groupBoxBattingMeasRepeat.Name = "groupBoxBattingMeasRepeat";
            this.groupBoxBattingMeasRepeat.Size = new System.Drawing.Size(496, 49);
            this.groupBoxBattingMeasRepeat.TabIndex = 0;
            this.groupBoxBattingMeasRepeat.TabStop = false;
            this.groupBoxBattingMeasRepeat.Text = "１回／連続";
            // 
            // comboBoxBattingMeasRepeat
            // 
            this.comboBoxBattingMeasRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBattingMeasRepeat.FormattingEnabled = true;
            this.comboBoxBattingMeasRepeat.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxBattingMeasRepeat.Location = new System.Drawing.Point(326, 19);
            this.comboBoxBattingMeasRepeat.Name = "comboBoxBattingMeasRepeat";
            this.comboBoxBattingMeasRepeat.Size = new System.Drawing.Size(92, 20);
            this.comboBoxBattingMeasRepeat.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "検出方法を選択できます";
            // 
            // tabPage103
            // 
            this.tabPage103.Controls.Add(this.groupBox4);
            this.tabPage103.Controls.Add(this.groupBoxGolfDispType);
            this.tabPage103.Controls.Add(this.groupBox10);
            this.tabPage103.Controls.Add(this.groupBox14);
            this.tabPage103.Controls.Add(this.groupBoxGolfUnit);
            this.tabPage103.Controls.Add(this.groupBox6);
            this.tabPage103.Location = new System.Drawing.Point(4, 21);
            this.tabPage103.Name = "tabPage103";
            this.tabPage103.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage103.Size = new System.Drawing.Size(517, 452);
            this.tabPage103.TabIndex = 1;
            this.tabPage103.Text = "ゴルフ";
            this.tabPage103.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxGolfClub);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Location = new System.Drawing.Point(12, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(496, 49);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "クラブ種";
            // 
            // comboBoxGolfClub
            // 
            this.comboBoxGolfClub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfClub.FormattingEnabled = true;
            this.comboBoxGolfClub.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfClub.Location = new System.Drawing.Point(326, 19);
            this.comboBoxGolfClub.Name = "comboBoxGolfClub";
            this.comboBoxGolfClub.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfClub.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(22, 19);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(101, 12);
            this.label46.TabIndex = 4;
            this.label46.Text = "クラブを選択できます";
            // 
            // groupBoxGolfDispType
            // 
            this.groupBoxGolfDispType.Controls.Add(this.comboBoxGolfDispType);
            this.groupBoxGolfDispType.Controls.Add(this.label23);
            this.groupBoxGolfDispType.Location = new System.Drawing.Point(12, 61);
            this.groupBoxGolfDispType.Name = "groupBoxGolfDispType";
            this.groupBoxGolfDispType.Size = new System.Drawing.Size(496, 49);
            this.groupBoxGolfDispType.TabIndex = 1;
            this.groupBoxGolfDispType.TabStop = false;
            this.groupBoxGolfDispType.Text = "画面セレクト";
            // 
            // comboBoxGolfDispType
            // 
            this.comboBoxGolfDispType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfDispType.FormattingEnabled = true;
            this.comboBoxGolfDispType.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfDispType.Location = new System.Drawing.Point(326, 19);
            this.comboBoxGolfDispType.Name = "comboBoxGolfDispType";
            this.comboBoxGolfDispType.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfDispType.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(22, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(182, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "検出結果の画面表示を選択できます";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.numericUpDownGolfNice);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Location = new System.Drawing.Point(12, 171);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(496, 49);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "ナイスショット基準値";
            // 
            // numericUpDownGolfNice
            // 
            this.numericUpDownGolfNice.BackColor = System.Drawing.Color.White;
            this.numericUpDownGolfNice.DecimalPlaces = 2;
            this.numericUpDownGolfNice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownGolfNice.Location = new System.Drawing.Point(326, 19);
            this.numericUpDownGolfNice.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numericUpDownGolfNice.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            65536});
            this.numericUpDownGolfNice.Name = "numericUpDownGolfNice";
            this.numericUpDownGolfNice.ReadOnly = true;
            this.numericUpDownGolfNice.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownGolfNice.TabIndex = 0;
            this.numericUpDownGolfNice.Value = new decimal(new int[] {
            14,
            0,
            0,
            65536});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(22, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(206, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "ナイスショット判定のミート率を設定できます";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(392, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "（1.20～1.50）";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.comboBoxGolfClubUser3);
            this.groupBox14.Controls.Add(this.comboBoxGolfClubUser2);
            this.groupBox14.Controls.Add(this.comboBoxGolfClubUser1);
            this.groupBox14.Controls.Add(this.label5);
            this.groupBox14.Controls.Add(this.label29);
            this.groupBox14.Controls.Add(this.label28);
            this.groupBox14.Controls.Add(this.label27);
            this.groupBox14.Location = new System.Drawing.Point(12, 226);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(496, 101);
            this.groupBox14.TabIndex = 4;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "基準クラブ";
            // 
            // comboBoxGolfClubUser3
            // 
            this.comboBoxGolfClubUser3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfClubUser3.FormattingEnabled = true;
            this.comboBoxGolfClubUser3.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfClubUser3.Location = new System.Drawing.Point(326, 71);
            this.comboBoxGolfClubUser3.Name = "comboBoxGolfClubUser3";
            this.comboBoxGolfClubUser3.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfClubUser3.TabIndex = 2;
            // 
            // comboBoxGolfClubUser2
            // 
            this.comboBoxGolfClubUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfClubUser2.FormattingEnabled = true;
            this.comboBoxGolfClubUser2.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfClubUser2.Location = new System.Drawing.Point(326, 45);
            this.comboBoxGolfClubUser2.Name = "comboBoxGolfClubUser2";
            this.comboBoxGolfClubUser2.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfClubUser2.TabIndex = 1;
            // 
            // comboBoxGolfClubUser1
            // 
            this.comboBoxGolfClubUser1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfClubUser1.FormattingEnabled = true;
            this.comboBoxGolfClubUser1.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfClubUser1.Location = new System.Drawing.Point(326, 19);
            this.comboBoxGolfClubUser1.Name = "comboBoxGolfClubUser1";
            this.comboBoxGolfClubUser1.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfClubUser1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(191, 24);
            this.label5.TabIndex = 3;
            this.label5.Text = "クラブ種選択のＵｓｅｒ１～３に割り当てる\r\nクラブを選択できます";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(279, 71);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 8;
            this.label29.Text = "Ｕｓｅｒ３";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(279, 45);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 6;
            this.label28.Text = "Ｕｓｅｒ２";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(279, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 4;
            this.label27.Text = "Ｕｓｅｒ１";
            // 
            // groupBoxGolfUnit
            // 
            this.groupBoxGolfUnit.Controls.Add(this.comboBoxGolfUnit);
            this.groupBoxGolfUnit.Controls.Add(this.label26);
            this.groupBoxGolfUnit.Location = new System.Drawing.Point(12, 116);
            this.groupBoxGolfUnit.Name = "groupBoxGolfUnit";
            this.groupBoxGolfUnit.Size = new System.Drawing.Size(496, 49);
            this.groupBoxGolfUnit.TabIndex = 2;
            this.groupBoxGolfUnit.TabStop = false;
            this.groupBoxGolfUnit.Text = "速度単位";
            // 
            // comboBoxGolfUnit
            // 
            this.comboBoxGolfUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfUnit.FormattingEnabled = true;
            this.comboBoxGolfUnit.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxGolfUnit.Location = new System.Drawing.Point(326, 19);
            this.comboBoxGolfUnit.Name = "comboBoxGolfUnit";
            this.comboBoxGolfUnit.Size = new System.Drawing.Size(92, 20);
            this.comboBoxGolfUnit.TabIndex = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(22, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(216, 12);
            this.label26.TabIndex = 4;
            this.label26.Text = "速度表示単位をm/sとmphから選択できます";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dataGridViewGolf);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Location = new System.Drawing.Point(12, 333);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(496, 104);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "クラブ係数";
            // 
            // dataGridViewGolf
            // 
            this.dataGridViewGolf.AllowUserToAddRows = false;
            this.dataGridViewGolf.AllowUserToDeleteRows = false;
            this.dataGridViewGolf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGolf.Location = new System.Drawing.Point(24, 34);
            this.dataGridViewGolf.Name = "dataGridViewGolf";
            this.dataGridViewGolf.RowHeadersWidth = 60;
            dataGridViewCellStyle1.Format = "F0";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewGolf.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewGolf.RowTemplate.Height = 21;
            this.dataGridViewGolf.Size = new System.Drawing.Size(447, 59);
            this.dataGridViewGolf.StandardTab = true;
            this.dataGridViewGolf.TabIndex = 0;
            this.dataGridViewGolf.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewGolf_CellValidating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(210, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "飛距離の係数を変更できます （50～150%）";
            // 
            // tabPage104
            // 
            this.tabPage104.Controls.Add(this.groupBox20);
            this.tabPage104.Controls.Add(this.groupBox19);
            this.tabPage104.Controls.Add(this.groupBox18);
            this.tabPage104.Controls.Add(this.groupBox17);
            this.tabPage104.Controls.Add(this.groupBox16);
            this.tabPage104.Controls.Add(this.groupBox15);
            this.tabPage104.Location = new System.Drawing.Point(4, 21);
            this.tabPage104.Name = "tabPage104";
            this.tabPage104.Size = new System.Drawing.Size(517, 452);
            this.tabPage104.TabIndex = 4;
            this.tabPage104.Text = "短距離走";
            this.tabPage104.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.comboBoxSprintMaxSpeedCnd);
            this.groupBox20.Controls.Add(this.label37);
            this.groupBox20.Location = new System.Drawing.Point(12, 285);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(496, 55);
            this.groupBox20.TabIndex = 4;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "最高速度保持条件";
            // 
            // comboBoxSprintMaxSpeedCnd
            // 
            this.comboBoxSprintMaxSpeedCnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSprintMaxSpeedCnd.FormattingEnabled = true;
            this.comboBoxSprintMaxSpeedCnd.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSprintMaxSpeedCnd.Location = new System.Drawing.Point(326, 16);
            this.comboBoxSprintMaxSpeedCnd.Name = "comboBoxSprintMaxSpeedCnd";
            this.comboBoxSprintMaxSpeedCnd.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSprintMaxSpeedCnd.TabIndex = 0;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(22, 19);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(200, 24);
            this.label37.TabIndex = 3;
            this.label37.Text = "最高速度から何km/h減速までを\r\n最高速度保持条件とするか設定できます";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.comboBoxSpritDist);
            this.groupBox19.Controls.Add(this.label34);
            this.groupBox19.Location = new System.Drawing.Point(12, 61);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(496, 57);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "競技距離";
            // 
            // comboBoxSpritDist
            // 
            this.comboBoxSpritDist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritDist.FormattingEnabled = true;
            this.comboBoxSpritDist.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritDist.Location = new System.Drawing.Point(326, 19);
            this.comboBoxSpritDist.Name = "comboBoxSpritDist";
            this.comboBoxSpritDist.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritDist.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(22, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(200, 24);
            this.label34.TabIndex = 3;
            this.label34.Text = "走る距離（検出範囲）を設定できます\r\n「なし」の場合最大２００ｍまで検出します";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.comboBoxSpritDispType);
            this.groupBox18.Controls.Add(this.label33);
            this.groupBox18.Location = new System.Drawing.Point(12, 124);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(496, 49);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "表示形式";
            // 
            // comboBoxSpritDispType
            // 
            this.comboBoxSpritDispType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritDispType.FormattingEnabled = true;
            this.comboBoxSpritDispType.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritDispType.Location = new System.Drawing.Point(326, 19);
            this.comboBoxSpritDispType.Name = "comboBoxSpritDispType";
            this.comboBoxSpritDispType.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritDispType.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(22, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(227, 12);
            this.label33.TabIndex = 4;
            this.label33.Text = "検出結果の画面表示を選択することができます";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.comboBoxSpritMeasRepeat);
            this.groupBox17.Controls.Add(this.label32);
            this.groupBox17.Location = new System.Drawing.Point(12, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(496, 49);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "１回／連続";
            // 
            // comboBoxSpritMeasRepeat
            // 
            this.comboBoxSpritMeasRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritMeasRepeat.FormattingEnabled = true;
            this.comboBoxSpritMeasRepeat.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritMeasRepeat.Location = new System.Drawing.Point(326, 19);
            this.comboBoxSpritMeasRepeat.Name = "comboBoxSpritMeasRepeat";
            this.comboBoxSpritMeasRepeat.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritMeasRepeat.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(22, 19);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(124, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "検出方法を選択できます";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label42);
            this.groupBox16.Controls.Add(this.label41);
            this.groupBox16.Controls.Add(this.label40);
            this.groupBox16.Controls.Add(this.comboBoxSpritGraphVWidth);
            this.groupBox16.Controls.Add(this.comboBoxSpritGraphHWidthTime);
            this.groupBox16.Controls.Add(this.comboBoxSpritGraphHWidthDist);
            this.groupBox16.Controls.Add(this.comboBoxSpritGraphHType);
            this.groupBox16.Controls.Add(this.label31);
            this.groupBox16.Location = new System.Drawing.Point(12, 179);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(496, 100);
            this.groupBox16.TabIndex = 3;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "グラフ";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(22, 19);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(78, 12);
            this.label42.TabIndex = 12;
            this.label42.Text = "グラフ横軸項目";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(226, 71);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 11;
            this.label41.Text = "縦軸表示幅";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(226, 45);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 12);
            this.label40.TabIndex = 9;
            this.label40.Text = "横軸幅（時間）";
            // 
            // comboBoxSpritGraphVWidth
            // 
            this.comboBoxSpritGraphVWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritGraphVWidth.FormattingEnabled = true;
            this.comboBoxSpritGraphVWidth.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritGraphVWidth.Location = new System.Drawing.Point(326, 68);
            this.comboBoxSpritGraphVWidth.Name = "comboBoxSpritGraphVWidth";
            this.comboBoxSpritGraphVWidth.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritGraphVWidth.TabIndex = 3;
            // 
            // comboBoxSpritGraphHWidthTime
            // 
            this.comboBoxSpritGraphHWidthTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritGraphHWidthTime.FormattingEnabled = true;
            this.comboBoxSpritGraphHWidthTime.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritGraphHWidthTime.Location = new System.Drawing.Point(326, 42);
            this.comboBoxSpritGraphHWidthTime.Name = "comboBoxSpritGraphHWidthTime";
            this.comboBoxSpritGraphHWidthTime.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritGraphHWidthTime.TabIndex = 2;
            // 
            // comboBoxSpritGraphHWidthDist
            // 
            this.comboBoxSpritGraphHWidthDist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritGraphHWidthDist.FormattingEnabled = true;
            this.comboBoxSpritGraphHWidthDist.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritGraphHWidthDist.Location = new System.Drawing.Point(326, 16);
            this.comboBoxSpritGraphHWidthDist.Name = "comboBoxSpritGraphHWidthDist";
            this.comboBoxSpritGraphHWidthDist.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritGraphHWidthDist.TabIndex = 1;
            // 
            // comboBoxSpritGraphHType
            // 
            this.comboBoxSpritGraphHType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpritGraphHType.FormattingEnabled = true;
            this.comboBoxSpritGraphHType.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSpritGraphHType.Location = new System.Drawing.Point(107, 19);
            this.comboBoxSpritGraphHType.Name = "comboBoxSpritGraphHType";
            this.comboBoxSpritGraphHType.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSpritGraphHType.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(226, 19);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 12);
            this.label31.TabIndex = 4;
            this.label31.Text = "横軸幅（距離）";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.comboBoxSprintSdAuto);
            this.groupBox15.Controls.Add(this.label30);
            this.groupBox15.Location = new System.Drawing.Point(12, 346);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(496, 49);
            this.groupBox15.TabIndex = 5;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "自動SDカード保存";
            // 
            // comboBoxSprintSdAuto
            // 
            this.comboBoxSprintSdAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSprintSdAuto.FormattingEnabled = true;
            this.comboBoxSprintSdAuto.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSprintSdAuto.Location = new System.Drawing.Point(326, 19);
            this.comboBoxSprintSdAuto.Name = "comboBoxSprintSdAuto";
            this.comboBoxSprintSdAuto.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSprintSdAuto.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(22, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(229, 12);
            this.label30.TabIndex = 4;
            this.label30.Text = "検出結果を自動でmicroSDカードへ保存します";
            // 
            // tabPage105
            // 
            this.tabPage105.Controls.Add(this.groupBox5);
            this.tabPage105.Controls.Add(this.groupBox25);
            this.tabPage105.Controls.Add(this.groupBox26);
            this.tabPage105.Location = new System.Drawing.Point(4, 21);
            this.tabPage105.Name = "tabPage105";
            this.tabPage105.Size = new System.Drawing.Size(517, 452);
            this.tabPage105.TabIndex = 5;
            this.tabPage105.Text = "汎用";
            this.tabPage105.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDownCarTheta);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Location = new System.Drawing.Point(12, 116);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(496, 49);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "斜め方向補正";
            // 
            // numericUpDownCarTheta
            // 
            this.numericUpDownCarTheta.BackColor = System.Drawing.Color.White;
            this.numericUpDownCarTheta.Location = new System.Drawing.Point(326, 17);
            this.numericUpDownCarTheta.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownCarTheta.Name = "numericUpDownCarTheta";
            this.numericUpDownCarTheta.ReadOnly = true;
            this.numericUpDownCarTheta.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownCarTheta.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(179, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "本体の角度補正を行うことができます";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(378, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "度";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(416, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 1;
            this.label22.Text = "（0～20）";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.comboBoxCarGraphVWidth);
            this.groupBox25.Controls.Add(this.label47);
            this.groupBox25.Location = new System.Drawing.Point(12, 6);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(496, 49);
            this.groupBox25.TabIndex = 0;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "グラフ";
            // 
            // comboBoxCarGraphVWidth
            // 
            this.comboBoxCarGraphVWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarGraphVWidth.FormattingEnabled = true;
            this.comboBoxCarGraphVWidth.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxCarGraphVWidth.Location = new System.Drawing.Point(326, 16);
            this.comboBoxCarGraphVWidth.Name = "comboBoxCarGraphVWidth";
            this.comboBoxCarGraphVWidth.Size = new System.Drawing.Size(92, 20);
            this.comboBoxCarGraphVWidth.TabIndex = 0;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(226, 19);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 12);
            this.label47.TabIndex = 4;
            this.label47.Text = "縦軸表示幅";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.comboBoxCarSdAuto);
            this.groupBox26.Controls.Add(this.label48);
            this.groupBox26.Location = new System.Drawing.Point(12, 61);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(496, 49);
            this.groupBox26.TabIndex = 1;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "自動SDカード保存";
            // 
            // comboBoxCarSdAuto
            // 
            this.comboBoxCarSdAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarSdAuto.FormattingEnabled = true;
            this.comboBoxCarSdAuto.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxCarSdAuto.Location = new System.Drawing.Point(326, 19);
            this.comboBoxCarSdAuto.Name = "comboBoxCarSdAuto";
            this.comboBoxCarSdAuto.Size = new System.Drawing.Size(92, 20);
            this.comboBoxCarSdAuto.TabIndex = 0;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(22, 19);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(229, 12);
            this.label48.TabIndex = 4;
            this.label48.Text = "検出結果を自動でmicroSDカードへ保存します";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox11);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(517, 452);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "システム設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.labelVer);
            this.groupBox11.Location = new System.Drawing.Point(12, 189);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(496, 87);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "ファームウエアバージョン";
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Location = new System.Drawing.Point(22, 19);
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size(45, 12);
            this.labelVer.TabIndex = 1;
            this.labelVer.Text = "Ver.0.00";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxSysLcdContrast);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(12, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(496, 55);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LCDコントラスト";
            // 
            // comboBoxSysLcdContrast
            // 
            this.comboBoxSysLcdContrast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSysLcdContrast.FormattingEnabled = true;
            this.comboBoxSysLcdContrast.Items.AddRange(new object[] {
            "１回",
            "連続"});
            this.comboBoxSysLcdContrast.Location = new System.Drawing.Point(326, 19);
            this.comboBoxSysLcdContrast.Name = "comboBoxSysLcdContrast";
            this.comboBoxSysLcdContrast.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSysLcdContrast.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "LCDのコントラストを変更できます";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownSysBrink);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Location = new System.Drawing.Point(12, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 55);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "測定後点滅時間";
            // 
            // numericUpDownSysBrink
            // 
            this.numericUpDownSysBrink.BackColor = System.Drawing.Color.White;
            this.numericUpDownSysBrink.Location = new System.Drawing.Point(326, 17);
            this.numericUpDownSysBrink.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSysBrink.Name = "numericUpDownSysBrink";
            this.numericUpDownSysBrink.ReadOnly = true;
            this.numericUpDownSysBrink.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownSysBrink.TabIndex = 0;
            this.numericUpDownSysBrink.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(378, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "秒";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "測定後の点滅表示時間を変更できます\r\n「０」の場合点滅は無効になります";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(416, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 1;
            this.label19.Text = "（0～10）";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownSysAutoOff);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "オートパワーオフ";
            // 
            // numericUpDownSysAutoOff
            // 
            this.numericUpDownSysAutoOff.BackColor = System.Drawing.Color.White;
            this.numericUpDownSysAutoOff.Location = new System.Drawing.Point(326, 17);
            this.numericUpDownSysAutoOff.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownSysAutoOff.Name = "numericUpDownSysAutoOff";
            this.numericUpDownSysAutoOff.ReadOnly = true;
            this.numericUpDownSysAutoOff.Size = new System.Drawing.Size(46, 19);
            this.numericUpDownSysAutoOff.TabIndex = 0;
            this.numericUpDownSysAutoOff.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "オートパワーオフするまでの時間を変更できます\r\n「０」の場合オートパワーオフは無効になります";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(378, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "分";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(416, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "（0～60）";
            // 
            // buttonLoadDef
            // 
            this.buttonLoadDef.Location = new System.Drawing.Point(23, 483);
            this.buttonLoadDef.Name = "buttonLoadDef";
            this.buttonLoadDef.Size = new System.Drawing.Size(82, 23);
            this.buttonLoadDef.TabIndex = 1;
            this.buttonLoadDef.Text = "初期値";
            this.buttonLoadDef.UseVisualStyleBackColor = true;
            this.buttonLoadDef.Click += new System.EventHandler(this.buttonLoadDef_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(430, 483);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(254, 483);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(82, 23);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "読込";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(342, 483);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(82, 23);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "OK";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.buttonApliDef);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Controls.Add(this.buttonApliCancel);
            this.tabPage4.Controls.Add(this.buttonApliOk);
            this.tabPage4.Controls.Add(this.groupBox8);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(525, 513);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "アプリケーション設定";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // buttonApliDef
            // 
            this.buttonApliDef.Location = new System.Drawing.Point(16, 203);
            this.buttonApliDef.Name = "buttonApliDef";
            this.buttonApliDef.Size = new System.Drawing.Size(82, 23);
            this.buttonApliDef.TabIndex = 0;
            this.buttonApliDef.Text = "初期値";
            this.buttonApliDef.UseVisualStyleBackColor = true;
            this.buttonApliDef.Click += new System.EventHandler(this.buttonApliDef_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxSplash);
            this.groupBox7.Location = new System.Drawing.Point(12, 67);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(496, 130);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "その他";
            // 
            // checkBoxSplash
            // 
            this.checkBoxSplash.AutoSize = true;
            this.checkBoxSplash.Checked = true;
            this.checkBoxSplash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSplash.Location = new System.Drawing.Point(18, 18);
            this.checkBoxSplash.Name = "checkBoxSplash";
            this.checkBoxSplash.Size = new System.Drawing.Size(172, 16);
            this.checkBoxSplash.TabIndex = 0;
            this.checkBoxSplash.Text = "起動時にスプラッシュを表示する";
            this.checkBoxSplash.UseVisualStyleBackColor = true;
            // 
            // buttonApliCancel
            // 
            this.buttonApliCancel.Location = new System.Drawing.Point(423, 203);
            this.buttonApliCancel.Name = "buttonApliCancel";
            this.buttonApliCancel.Size = new System.Drawing.Size(82, 23);
            this.buttonApliCancel.TabIndex = 2;
            this.buttonApliCancel.Text = "キャンセル";
            this.buttonApliCancel.UseVisualStyleBackColor = true;
            this.buttonApliCancel.Click += new System.EventHandler(this.buttonApriCancel_Click);
            // 
            // buttonApliOk
            // 
            this.buttonApliOk.Location = new System.Drawing.Point(335, 203);
            this.buttonApliOk.Name = "buttonApliOk";
            this.buttonApliOk.Size = new System.Drawing.Size(82, 23);
            this.buttonApliOk.TabIndex = 1;
            this.buttonApliOk.Text = "OK";
            this.buttonApliOk.UseVisualStyleBackColor = true;
            this.buttonApliOk.Click += new System.EventHandler(this.buttonApliOk_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxApliFolderName);
            this.groupBox8.Controls.Add(this.buttonApliGetFolder);
            this.groupBox8.Location = new System.Drawing.Point(12, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(496, 55);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "データ保存フォルダ";
            // 
            // textBoxApliFolderName
            // 
            this.textBoxApliFolderName.Location = new System.Drawing.Point(18, 18);
            this.textBoxApliFolderName.Name = "textBoxApliFolderName";
            this.textBoxApliFolderName.Size = new System.Drawing.Size(387, 19);
            this.textBoxApliFolderName.TabIndex = 1;
            // 
            // buttonApliGetFolder
            // 
            this.buttonApliGetFolder.Location = new System.Drawing.Point(411, 18);
            this.buttonApliGetFolder.Name = "buttonApliGetFolder";
            this.buttonApliGetFolder.Size = new System.Drawing.Size(62, 19);
            this.buttonApliGetFolder.TabIndex = 2;
            this.buttonApliGetFolder.Text = "参照";
            this.buttonApliGetFolder.UseVisualStyleBackColor = true;
            this.buttonApliGetFolder.Click += new System.EventHandler(this.buttonApliGetFolder_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(525, 513);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "バージョン情報";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.pictureBox1);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.label24);
            this.groupBox9.Controls.Add(this.labelApliVer);
            this.groupBox9.Location = new System.Drawing.Point(12, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(496, 476);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(167, 118);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(234, 36);
            this.label20.TabIndex = 7;
            this.label20.Text = "This product includes software developed as\r\npart of the NPlot library project available\r\nhttp://www.nplot.com/";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MstRecord.Properties.Resources.splash;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(17, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(110, 146);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(167, 83);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(157, 12);
            this.label45.TabIndex = 3;
            this.label45.Text = "Copyright ©  2010 MILETO";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(167, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(190, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "MULTI SPORTS TRAINER RECORD";
            // 
            // labelApliVer
            // 
            this.labelApliVer.AutoSize = true;
            this.labelApliVer.Location = new System.Drawing.Point(167, 62);
            this.labelApliVer.Name = "labelApliVer";
            this.labelApliVer.Size = new System.Drawing.Size(47, 12);
            this.labelApliVer.TabIndex = 1;
            this.labelApliVer.Text = "Ver.0.0.0";
            // 
            // SettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 562);
            this.Controls.Add(this.tabControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.SettingDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingDialog_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingDialog_FormClosing);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControlMst.ResumeLayout(false);
            this.tabPage101.ResumeLayout(false);
            this.groupBoxPitchingMeasRepeat.ResumeLayout(false);
            this.groupBoxPitchingMeasRepeat.PerformLayout();
            this.groupBoxPitchingTheta.ResumeLayout(false);
            this.groupBoxPitchingTheta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPitchingTheta)).EndInit();
            this.groupBoxPitchingMinSpeed.ResumeLayout(false);
            this.groupBoxPitchingMinSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPitchingMinSpeed)).EndInit();
            this.tabPage102.ResumeLayout(false);
            this.groupBoxBattingTheta.ResumeLayout(false);
            this.groupBoxBattingTheta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBattingTheta)).EndInit();
            this.groupBoxBattingMinSpeed.ResumeLayout(false);
            this.groupBoxBattingMinSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBattingMinSpeed)).EndInit();
            this.groupBoxBattingMeasRepeat.ResumeLayout(false);
            this.groupBoxBattingMeasRepeat.PerformLayout();
            this.tabPage103.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxGolfDispType.ResumeLayout(false);
            this.groupBoxGolfDispType.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGolfNice)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBoxGolfUnit.ResumeLayout(false);
            this.groupBoxGolfUnit.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGolf)).EndInit();
            this.tabPage104.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage105.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCarTheta)).EndInit();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSysBrink)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSysAutoOff)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        // コンボボックスの文字列リストの定義
        private string[] pittingMeasRepeat = new string[] { "１回", "連続" };
        private string[] battingMeasRepeat = new string[] { "１回", "連続" };
        /// <summary>
        /// In each array, position equals the stored setting value. For example, index 4, "すべて", is
        /// stored as golfDispType 4.
        /// </summary>
        private string[] golfDispType = new string[] { "ヘッドスピード", "ボールスピード", "ミート率", "推定飛距離", "すべて" };
        private string[] golfUnit = new string[] { "ｍ／ｓ", "ｍｐｈ" };
        /// <summary>
        /// This array has 14 entries: 11 clubs followed by three User slots at indices 11–13.
        /// </summary>
        private string[] golfClub = new string[] { "１Ｗ", "３Ｗ", "５Ｗ", "３Ｉ", "４Ｉ", "５Ｉ", "６Ｉ", "７Ｉ", "８Ｉ", "９Ｉ", "Ｗ", "Ｕｓｅｒ１", "Ｕｓｅｒ２", "Ｕｓｅｒ３" };
        /// <summary>
        /// This array holds the same 11 clubs without the User slots, so a User combo can only pick
        /// a real club.
        /// </summary>
        private string[] golfClubUser = new string[] { "１Ｗ", "３Ｗ", "５Ｗ", "３Ｉ", "４Ｉ", "５Ｉ", "６Ｉ", "７Ｉ", "８Ｉ", "９Ｉ", "Ｗ" };
        /// <summary>
        /// These are the same 14 clubs in ASCII, used as the grid column names. The grid therefore
        /// has 14 columns, and golfClubCoef needs at least 14 elements both when it is loaded and
        /// when it is saved.
        /// </summary>
        private string[] golfClub_s = new string[] { "1W", "3W", "5W", "3I", "4I", "5I", "6I", "7I", "8I", "9I", "W", "User1", "User2", "User3" };
        private string[] spritMeasRepeat = new string[] { "１回", "連続" };
        /// <summary>
        /// Index 0 means no distance limit, and indices 1–11 run from 20 m to 120 m in steps of 10
        /// m. For example, index 3 is stored for 40 m.
        /// </summary>
        private string[] spritDist = new string[] { "なし", "２０ｍ", "３０ｍ", "４０ｍ", "５０ｍ", "６０ｍ", "７０ｍ", "８０ｍ", "９０ｍ", "１００ｍ", "１１０ｍ", "１２０ｍ" };
        private string[] spritDispType = new string[] { "数値表示", "グラフ表示" };
        private string[] spritGraphHType = new string[] { "時間", "距離" };
        private string[] spritGraphHWidthDist = new string[] { "０～５０ｍ", "０～１００ｍ", "０～２００ｍ" };
        private string[] spritGraphHWidthTime = new string[] { "０～１０秒", "０～２０秒", "０～４０秒" };
        private string[] spritGraphVWidth = new string[] { "１０ｋｍ／ｈ", "２０ｋｍ／ｈ", "４０ｋｍ／ｈ" };
        /// <summary>
        /// Index n stands for a drop of n+1 km/h. For example, stored value 4 is shown as −5 km/h.
        /// </summary>
        private string[] spritMaxSpeedCnd = new string[] { "－１ｋｍ／ｈ", "－２ｋｍ／ｈ", "－３ｋｍ／ｈ", "－４ｋｍ／ｈ", "－５ｋｍ／ｈ", "－６ｋｍ／ｈ", "－７ｋｍ／ｈ", "－８ｋｍ／ｈ", "－９ｋｍ／ｈ", "－１０ｋｍ／ｈ" };
        /// <summary>
        /// The bool spritSdAuto is shown as index 1 when true and index 0 when false; carSdAuto
        /// does the same below.
        /// </summary>
        private string[] spritSdAuto = new string[] { "無効", "有効" };
        private string[] carGraphVWidth = new string[] { "１００ｋｍ／ｈ", "２００ｋｍ／ｈ", "４００ｋｍ／ｈ" };
        private string[] carSdAuto = new string[] { "無効", "有効" };
        /// <summary>
        /// There are five contrast levels stored as 0–4, with index 2 as the middle setting.
        /// </summary>
        private string[] sysLcdContrast = new string[] { "うすい", "ややうすい", "ふつう", "やや濃い", "濃い" };

        // フォームの初期化
        private void SettingDialog_Load(object sender, EventArgs e)
        {
            // OK stays disabled until a Read succeeds, so values that did not come from the device
            // cannot be written by accident.
            this.Form_Disena();
            // The combos must be filled before SettingToForm assigns SelectedIndex, because an
            // index beyond an empty item list throws.
            this.FormMst_Init();
            this.FormApri_Set();

            // mstSetting must be set by the caller before the dialog is shown. If it is null, the
            // dialog closes during Load.
            if (this.mstSetting != null)
            {
                // The device's version number is passed on and shown in the firmware version
                // label.
                Mst m = formMain.mst;
                this.SettingToForm(mstSetting, m.ver.number);
            }
            else
            {
                // Closing from here still raises FormClosing, so the serial-port cleanup runs even
                // in this case.
                Close();
            }
        }

        // フォームを閉じる直前
        private void SettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The wait cursor stays on while the device is sent back to local mode; FormClosed
            // resets it.
            Cursor.Current = Cursors.WaitCursor;

            // The cleanup is skipped entirely when Mst.Instance is null.
            if (Mst.Instance != null)
            {
                Mst m = formMain.mst;

                // The go-local command needs the port to still be open, so it is sent before
                // CloseSerialPort, and only while the port is open.
                if (m.SerialPortIsOpen())
                {
                    // ローカルモードへ遷移
                    m.Cmd_GoLocal();

                    // シリアルポートを閉じる
                    m.CloseSerialPort();
                }

            }
        }

        // フォームを閉じた後
        private void SettingDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This restores the cursor that SettingDialog_FormClosing set to the wait cursor.
            Cursor.Current = Cursors.Default;
        }

        // フォームの表示系を初期化する
        private void Form_Disena()
        {
            // buttonLoad_Click re-enables this button after Cmd_LoadSetting2 returns true.
            this.buttonSave.Enabled = false;
        }

        // MSTタブのコンボボックスの中を初期化する
        private void FormMst_Init()
        {
            // Each call clears the combo, adds the list in order and selects index 0. The
            // SettingToForm methods then overwrite that selection.
            ComboBoxSetItem(comboBoxPitchingMeasRepeat, pittingMeasRepeat);
            ComboBoxSetItem(comboBoxBattingMeasRepeat, battingMeasRepeat);
            ComboBoxSetItem(comboBoxGolfClub, golfClub);
            ComboBoxSetItem(comboBoxGolfDispType, golfDispType);
            ComboBoxSetItem(comboBoxGolfUnit, golfUnit);
            ComboBoxSetItem(comboBoxGolfClubUser1, golfClubUser);
            ComboBoxSetItem(comboBoxGolfClubUser2, golfClubUser);
            ComboBoxSetItem(comboBoxGolfClubUser3, golfClubUser);
            ComboBoxSetItem(comboBoxSpritMeasRepeat, spritMeasRepeat);
            ComboBoxSetItem(comboBoxSpritDist, spritDist);
            ComboBoxSetItem(comboBoxSpritDispType, spritDispType);
            ComboBoxSetItem(comboBoxSpritGraphHType, spritGraphHType);
            ComboBoxSetItem(comboBoxSpritGraphHWidthDist, spritGraphHWidthDist);
            ComboBoxSetItem(comboBoxSpritGraphHWidthTime, spritGraphHWidthTime);
            ComboBoxSetItem(comboBoxSpritGraphVWidth, spritGraphVWidth);
            ComboBoxSetItem(comboBoxSprintMaxSpeedCnd, spritMaxSpeedCnd);
            ComboBoxSetItem(comboBoxSprintSdAuto, spritSdAuto);
            ComboBoxSetItem(comboBoxCarGraphVWidth, carGraphVWidth);
            ComboBoxSetItem(comboBoxCarSdAuto, carSdAuto);
            ComboBoxSetItem(comboBoxSysLcdContrast, sysLcdContrast);
        }

        /// <summary>
        /// The per-sport copies touch separate controls, so their order does not matter. ver is
        /// used only by the system tab.
        /// </summary>
        private void SettingToForm(Mst.Setting setting, String ver)
        {
            this.SettingToForm_Pitching(setting);
            this.SettingToForm_Batting(setting);
            this.SettingToForm_Golf(setting);
            this.SettingToForm_Sprint(setting);
            this.SettingToForm_Car(setting);
            this.SettingToForm_Sys(setting, ver);
        }

        /// <summary>
        /// This writes the control values into the given object in place and returns nothing.
        /// </summary>
        private void FormToSetting(Mst.Setting setting)
        {
            this.FormToSetting_Pitching(setting);
            this.FormToSetting_Batting(setting);
            this.FormToSetting_Golf(setting);
            this.FormToSetting_Sprint(setting);
            this.FormToSetting_Car(setting);
            this.FormToSetting_Sys(setting);
        }

        private void SettingToForm_Pitching(Mst.Setting setting)
        {
            // A true pittingMeasRpeat selects index 1, "連続"; false selects index 0, "１回".
            comboBoxPitchingMeasRepeat.SelectedIndex = setting.pittingMeasRpeat ? 1 : 0;
            // The Value setter throws ArgumentOutOfRangeException for a value outside 30–80. For
            // example, a stored 25 would abort loading the form.
            numericUpDownPitchingMinSpeed.Value = setting.pittingMinSpeed;
            numericUpDownPitchingTheta.Value = setting.pittingTheata;
        }

        private void FormToSetting_Pitching(Mst.Setting setting)
        {
            // Any index other than 1 is stored as false, including −1 for no selection.
            setting.pittingMeasRpeat = comboBoxPitchingMeasRepeat.SelectedIndex == 1;
            // The cast is exact because the control has no decimal places.
            setting.pittingMinSpeed = (int)numericUpDownPitchingMinSpeed.Value;
            setting.pittingTheata = (int)numericUpDownPitchingTheta.Value;
        }

        private void SettingToForm_Batting(Mst.Setting setting)
        {
            comboBoxBattingMeasRepeat.SelectedIndex = setting.battingMeasRpeat ? 1 : 0;
            numericUpDownBattingMinSpeed.Value = setting.battingMinSpeed;
            numericUpDownBattingTheta.Value = setting.battingTheata;
        }

        private void FormToSetting_Batting(Mst.Setting setting)
        {
            setting.battingMeasRpeat = comboBoxBattingMeasRepeat.SelectedIndex == 1;
            setting.battingMinSpeed = (int)numericUpDownBattingMinSpeed.Value;
            setting.battingTheata = (int)numericUpDownBattingTheta.Value;
        }

        private void SettingToForm_Golf(Mst.Setting setting)
        {
            // The index must lie within 0–13 for golfClub and 0–4 for golfDispType; otherwise the
            // SelectedIndex setter throws.
            comboBoxGolfClub.SelectedIndex = setting.golfClub;
            comboBoxGolfDispType.SelectedIndex = setting.golfDispType;
            comboBoxGolfUnit.SelectedIndex = setting.golfUnit;
            // The float is converted to decimal. A stored value such as 1.1 is outside 1.2–1.5 and
            // throws.
            numericUpDownGolfNice.Value = (decimal)setting.golfNice;
            comboBoxGolfClubUser1.SelectedIndex = setting.golfClubUser1;
            comboBoxGolfClubUser2.SelectedIndex = setting.golfClubUser2;
            comboBoxGolfClubUser3.SelectedIndex = setting.golfClubUser3;

            // The coefficient grid is rebuilt from scratch each time, so a default load or a
            // device read discards any edits typed into it.
            SetGolfDataGridView(this.dataGridViewGolf, this.golfClub_s, setting.golfClubCoef);
        }

        private void FormToSetting_Golf(Mst.Setting setting)
        {
            setting.golfClub = comboBoxGolfClub.SelectedIndex;
            setting.golfDispType = comboBoxGolfDispType.SelectedIndex;
            setting.golfUnit = comboBoxGolfUnit.SelectedIndex;
            // The decimal becomes a float. For example, 1.40 becomes 1.4f, which may not be exact
            // in binary.
            setting.golfNice = (float)numericUpDownGolfNice.Value;
            setting.golfClubUser1 = comboBoxGolfClubUser1.SelectedIndex;
            setting.golfClubUser2 = comboBoxGolfClubUser2.SelectedIndex;
            setting.golfClubUser3 = comboBoxGolfClubUser3.SelectedIndex;
            // The loop runs over the 14 columns of the single row. Cells hold either the ints set
            // by SetGolfDataGridView or the validated text typed by the user, and Convert.ToInt32
            // accepts both.
            for (int i = 0; i < this.dataGridViewGolf.Columns.Count; i++)
            {
                setting.golfClubCoef[i] = Convert.ToInt32(this.dataGridViewGolf.Rows[0].Cells[i].Value);
            }
        }

        private void SettingToForm_Sprint(Mst.Setting setting)
        {
            // The combo index is used directly as each integer field. For example, spritDist 3
            // selects "４０ｍ".
            comboBoxSpritMeasRepeat.SelectedIndex = setting.spritMeasRepeat ? 1 : 0;
            comboBoxSpritDist.SelectedIndex = setting.spritDist;
            comboBoxSpritDispType.SelectedIndex = setting.spritDispType;
            comboBoxSpritGraphHType.SelectedIndex = setting.spritGraphHType;
            comboBoxSpritGraphHWidthDist.SelectedIndex = setting.spritGraphHWidthDist;
            comboBoxSpritGraphHWidthTime.SelectedIndex = setting.spritGraphHWidthTime;
            comboBoxSpritGraphVWidth.SelectedIndex = setting.spritGraphVWidth;
            comboBoxSprintMaxSpeedCnd.SelectedIndex = setting.spritMaxSpeedCnd;
            comboBoxSprintSdAuto.SelectedIndex = setting.spritSdAuto ? 1 : 0;
        }

        private void FormToSetting_Sprint(Mst.Setting setting)
        {
            setting.spritMeasRepeat = comboBoxSpritMeasRepeat.SelectedIndex == 1;
            setting.spritDist = comboBoxSpritDist.SelectedIndex;
            setting.spritDispType = comboBoxSpritDispType.SelectedIndex;
            setting.spritGraphHType = comboBoxSpritGraphHType.SelectedIndex;
            setting.spritGraphHWidthDist = comboBoxSpritGraphHWidthDist.SelectedIndex;
            setting.spritGraphHWidthTime = comboBoxSpritGraphHWidthTime.SelectedIndex;
            setting.spritGraphVWidth = comboBoxSpritGraphVWidth.SelectedIndex;
            setting.spritMaxSpeedCnd = comboBoxSprintMaxSpeedCnd.SelectedIndex;
            setting.spritSdAuto = comboBoxSprintSdAuto.SelectedIndex == 1;
        }

        /// <summary>
        /// The car tab has only three values: graph height index, automatic SD saving as index 0 or
        /// 1, and an angle from 0 to 20.
        /// </summary>
        private void SettingToForm_Car(Mst.Setting setting)
        {
            comboBoxCarGraphVWidth.SelectedIndex = setting.carGraphVWidth;
            comboBoxCarSdAuto.SelectedIndex = setting.carSdAuto ? 1 : 0;
            // A stored angle outside 0–20 makes the Value setter throw.
            numericUpDownCarTheta.Value = setting.carTheata;
        }

        private void FormToSetting_Car(Mst.Setting setting)
        {
            setting.carGraphVWidth = comboBoxCarGraphVWidth.SelectedIndex;
            setting.carSdAuto = comboBoxCarSdAuto.SelectedIndex == 1;
            setting.carTheata = (int)numericUpDownCarTheta.Value;
        }

        private void SettingToForm_Sys(Mst.Setting setting, string ver)
        {
            numericUpDownSysAutoOff.Value = setting.sysAutoPowOff;
            numericUpDownSysBrink.Value = setting.sysBlinkTime;
            comboBoxSysLcdContrast.SelectedIndex = setting.sysLcdContrast;

            // The label shows the version string with a "Ver." prefix; for example, "1.02" becomes
            // "Ver.1.02".
            this.labelVer.Text = "Ver." + ver;
        }

        private void FormToSetting_Sys(Mst.Setting setting)
        {
            setting.sysAutoPowOff = (int)numericUpDownSysAutoOff.Value;
            setting.sysBlinkTime = (int)numericUpDownSysBrink.Value;
            // The contrast is stored as the combo index, 0–4.
            setting.sysLcdContrast = comboBoxSysLcdContrast.SelectedIndex;
        }

        // アプリケーションタブのコンボボックスの中を初期化する
        private void FormApri_Set()
        {
            FormMain f = FormMain.GetInstance;

            // The application tab starts from the saved user settings, not from the current
            // FormMain state.
            this.textBoxApliFolderName.Text = Properties.Settings.Default.dataPath;
            this.checkBoxSplash.Checked = Properties.Settings.Default.splash;
            // The application version comes from the assembly's product version.
            this.labelApliVer.Text = "Ver." + Application.ProductVersion;
        }

        // ゴルフの飛距離係数のデータグリッドビューを生成する
        private void SetGolfDataGridView(DataGridView dgv, string[] titile, int[] val)
        {
            // Clearing DataSource keeps the grid unbound, so its rows and columns can be cleared
            // and added by hand.
            dgv.DataSource = null;

            dgv.Rows.Clear();
            dgv.Columns.Clear();

            dgv.AutoGenerateColumns = false;
            dgv.ColumnHeadersVisible = true;   // 上タイトル有効
            dgv.RowHeadersVisible = false;     // 左大枠
            dgv.AutoSize = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ShowRowErrors = false;
            dgv.ShowCellErrors = false;

            // Each title becomes a fixed-width column of 40 pixels that cannot be sorted, and the
            // title is used as both its Name and DataPropertyName.
            DataGridViewTextBoxColumn[] c = new DataGridViewTextBoxColumn[titile.Length];


            for (int i = 0; i < titile.Length; i++)
            {
                c[i] = new DataGridViewTextBoxColumn();
                c[i].DataPropertyName = titile[i];
                c[i].Name = titile[i];
                c[i].Width = 40;
                c[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.Columns.AddRange(c);

            // The grid has exactly one data row, because adding rows is turned off.
            dgv.Rows.Add();

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // val must have at least as many elements as there are titles; column i gets
                // val[i].
                dgv.Rows[0].Cells[i].Value = val[i];
            }
        }

        // ゴルフの飛距離係数のデータグリッドビューの値が変わる場合
        private void dataGridViewGolf_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation also fires when focus leaves a cell without an edit. The value checked
            // then is the current one, which is already in range.
            DataGridView dgv = (DataGridView)sender;

            int value;

            // The checks short-circuit in order: empty, then not an integer, then below 50, then
            // above 150. For example, "abc" fails the parse, "151" fails the maximum, and "150" is
            // accepted.
            if (e.FormattedValue.ToString() == "" ||
                !int.TryParse(e.FormattedValue.ToString(), out value) ||
                value < SettingDialog.golfClubCoefMin ||
                value > SettingDialog.golfClubCoefMax)
            {
                // The typed value is dropped and the cell shows its previous value; e.Cancel keeps
                // focus on the cell, since under Mono CancelEdit alone still commits the typed value.
                dgv.CancelEdit();   // 変更を適用せず編集モードを終了する。
                // While e.Cancel is true, focus cannot leave the cell until a valid value is
                // entered or the old one is restored.
                e.Cancel = true;
            }
        }

        // コンボボックスに文字列リストを設定し先頭を選択する
        private void ComboBoxSetItem(ComboBox cb, string[] list)
        {
            // The list must not be empty, because selecting index 0 in an empty combo throws.
            cb.Items.Clear();

            for (int i = 0; i < list.Length; i++)
            {
                cb.Items.Add(list[i]);
            }

            cb.SelectedIndex = 0;
        }

        // アプリケーション：初期化ボタンが押された
        private void buttonApliDef_Click(object sender, EventArgs e)
        {
            // This restores only the controls. Nothing is saved until the application OK button is
            // pressed.
            FormMain f = FormMain.GetInstance;

            // The default folder comes from dataMstRecord.GetDataPathDef.
            this.textBoxApliFolderName.Text = f.dataMstRecord.GetDataPathDef();
            this.checkBoxSplash.Checked = true;
        }

        // アプリケーション：OKボタンが押された
        private void buttonApliOk_Click(object sender, EventArgs e)
        {

            // The splash choice is saved before the folder is checked, so it persists even when
            // SetDataPath2 fails and the dialog stays open.
            Properties.Settings.Default.splash = this.checkBoxSplash.Checked;
            Properties.Settings.Default.Save();

            FormMain f = FormMain.GetInstance;

            // The dialog closes only if SetDataPath2 returns true. Otherwise it stays open with
            // the typed path still shown.
            if (f.dataMstRecord.SetDataPath2(this.textBoxApliFolderName.Text))
            {
                Close();
            }
        }

        // アプリケーション：キャンセルボタンが押された
        private void buttonApriCancel_Click(object sender, EventArgs e)
        {
            // Closing here does not undo a folder already passed to SetDataPath2 by the browse
            // button.
            Close();
        }

        // アプリケーション：参照ボタンが押された
        private void buttonApliGetFolder_Click(object sender, EventArgs e)
        {
            FormMain f = FormMain.GetInstance;

            FolderBrowserDialog d = new FolderBrowserDialog();
            d.Description = "データを保存するフォルダを指定してください。";

            // A cancelled dialog or an empty selection leaves both the path and the text box
            // unchanged.
            if (d.ShowDialog() == DialogResult.OK)
            {
                if (d.SelectedPath != "")
                {
                    // MstRecordフォルダではなく保存するフォルダを指定されます
                    String path = d.SelectedPath;

                    // The chosen folder is applied immediately, not when OK is pressed.
                    f.dataMstRecord.SetDataPath2(path); //直接、アプリ稼働時の動的変数に代入させます

                    // The text box is updated whatever SetDataPath2 returns.
                    this.textBoxApliFolderName.Text = path;     // 画面反映
                }
            }
        }

        // MST本体設定の初期値に戻すボタンが押された
        private void buttonLoadDef_Click(object sender, EventArgs e)
        {
            // m is used only for the firmware version on the system tab.
            Mst m = formMain.mst;
            // A newly constructed Mst.Setting supplies the default values. Only the tab being
            // viewed is reset, and nothing is sent to the device.
            Mst.Setting def = new Mst.Setting();

            // The cases follow the page order of tabControlMst: pitching, batting, golf, sprint,
            // general, then system. Any other index does nothing.
            switch (tabControlMst.SelectedIndex)
            {
                case 0: // ピッチング
                    SettingToForm_Pitching(def);
                    break;

                case 1: // バッティング
                    SettingToForm_Batting(def);
                    break;

                case 2: // ゴルフ
                    SettingToForm_Golf(def);
                    break;

                case 3: // 短距離走
                    SettingToForm_Sprint(def);
                    break;

                case 4: // 汎用
                    SettingToForm_Car(def);
                    break;

                case 5: // システム
                    SettingToForm_Sys(def, m.ver.number);
                    break;
            }
        }

        // MST本体設定が読み込みボタンが押された
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null; // コントロールのフォーカスを外し画面上のデータを更新する
            // The button is disabled while the read runs and re-enabled after either outcome.
            this.buttonLoad.Enabled = false;
            Mst m = formMain.mst;

            // When this returns true, m.setting holds the device values and is shown in every tab.
            if (m.Cmd_LoadSetting2())
            {
                this.SettingToForm(m.setting, m.ver.number);

                // Only a successful read allows writing, as Form_Disena set up at load.
                this.buttonSave.Enabled = true;
            }
            else
            {
                MessageBox.Show("MST-1に接続できません。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.buttonLoad.Enabled = true;
        }

        // MST本体設定が書込みボタンが押された
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null; // コントロールのフォーカスを外し画面上のデータを更新する
            // The button is disabled during the write and re-enabled afterwards, including after a
            // failed write.
            this.buttonSave.Enabled = false;
            Mst m = formMain.mst;

            // The control values are copied into m.setting before sending, so after a failed write
            // m.setting already holds the edited values.
            this.FormToSetting(m.setting);

            if (m.Cmd_SaveSetting2())
            {
                // A successful write closes the dialog, and FormClosing then returns the device to
                // local mode.
                Close();
            }
            else
            {
                MessageBox.Show("MST-1に接続できません。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.buttonSave.Enabled = true;
        }

        // MST本体設定のキャンセルボタンが押された
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancelling writes nothing to the device, but closing still runs the go-local and
            // port-close steps in SettingDialog_FormClosing.
            Close();
        }

        // 大元のフォームを記憶するMSTのインスタンス
        public FormMain formMain = null;
        /// <summary>
        /// This is read only in SettingDialog_Load: null closes the dialog, and otherwise its
        /// values fill the controls.
        /// </summary>
        public Mst.Setting mstSetting = null;
    }
}
