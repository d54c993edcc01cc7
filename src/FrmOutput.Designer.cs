namespace MachineMain
{
    partial class FrmOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cboMachine = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpWorkDate = new System.Windows.Forms.DateTimePicker();
            this.cboShift = new System.Windows.Forms.ComboBox();
            this.cboWorker = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtQuireUp = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtQuireDown = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPitch = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtInk = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtLine = new System.Windows.Forms.TextBox();
            this.chkSingle = new System.Windows.Forms.CheckBox();
            this.chkWash = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSAssistantTime = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblKAssistantTime = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblPrintNum = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblLastMainNum = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblSalesID = new System.Windows.Forms.Label();
            this.lblProdName = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvPage = new System.Windows.Forms.DataGridView();
            this.PageNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlanUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinishedNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtAssistantTime = new System.Windows.Forms.TextBox();
            this.clbAssistant = new System.Windows.Forms.CheckedListBox();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPage)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Info;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("隶书", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1002, 40);
            this.label8.TabIndex = 195;
            this.label8.Text = "主机产量录入";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(746, 566);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 24);
            this.btnSave.TabIndex = 320;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(840, 566);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 24);
            this.btnExit.TabIndex = 319;
            this.btnExit.Text = "返回";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cboMachine
            // 
            this.cboMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMachine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMachine.FormattingEnabled = true;
            this.cboMachine.Items.AddRange(new object[] {
            "平装",
            "信封",
            "幅卷"});
            this.cboMachine.Location = new System.Drawing.Point(75, 110);
            this.cboMachine.Name = "cboMachine";
            this.cboMachine.Size = new System.Drawing.Size(115, 22);
            this.cboMachine.TabIndex = 357;
            this.cboMachine.SelectedIndexChanged += new System.EventHandler(this.cboMachine_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(10, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 14);
            this.label10.TabIndex = 351;
            this.label10.Text = "日期：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 352;
            this.label2.Text = "班次：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(10, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 353;
            this.label3.Text = "机台：";
            // 
            // dtpWorkDate
            // 
            this.dtpWorkDate.CustomFormat = "yyyy-MM-dd";
            this.dtpWorkDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpWorkDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWorkDate.Location = new System.Drawing.Point(75, 50);
            this.dtpWorkDate.Name = "dtpWorkDate";
            this.dtpWorkDate.Size = new System.Drawing.Size(115, 23);
            this.dtpWorkDate.TabIndex = 356;
            // 
            // cboShift
            // 
            this.cboShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShift.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboShift.FormattingEnabled = true;
            this.cboShift.Items.AddRange(new object[] {
            "白班",
            "夜班",
            "早班",
            "中班",
            "晚班"});
            this.cboShift.Location = new System.Drawing.Point(75, 80);
            this.cboShift.Name = "cboShift";
            this.cboShift.Size = new System.Drawing.Size(115, 22);
            this.cboShift.TabIndex = 358;
            // 
            // cboWorker
            // 
            this.cboWorker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorker.FormattingEnabled = true;
            this.cboWorker.Location = new System.Drawing.Point(75, 140);
            this.cboWorker.Name = "cboWorker";
            this.cboWorker.Size = new System.Drawing.Size(115, 22);
            this.cboWorker.TabIndex = 402;
            this.cboWorker.SelectedIndexChanged += new System.EventHandler(this.cboWorker_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(10, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 403;
            this.label6.Text = "机长：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(196, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 404;
            this.label1.Text = "助手：";
            // 
            // txtOffset
            // 
            this.txtOffset.Location = new System.Drawing.Point(446, 80);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(48, 23);
            this.txtOffset.TabIndex = 412;
            this.txtOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOffset_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(500, 85);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 14);
            this.label9.TabIndex = 413;
            this.label9.Text = "个";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(367, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 414;
            this.label11.Text = "换胶印头";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(367, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 417;
            this.label12.Text = "换刀模(上)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(500, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 14);
            this.label13.TabIndex = 416;
            this.label13.Text = "个";
            // 
            // txtQuireUp
            // 
            this.txtQuireUp.Location = new System.Drawing.Point(446, 110);
            this.txtQuireUp.Name = "txtQuireUp";
            this.txtQuireUp.Size = new System.Drawing.Size(48, 23);
            this.txtQuireUp.TabIndex = 415;
            this.txtQuireUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuireUp_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(367, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 14);
            this.label14.TabIndex = 420;
            this.label14.Text = "换刀模(下)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(500, 145);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 14);
            this.label15.TabIndex = 419;
            this.label15.Text = "个";
            // 
            // txtQuireDown
            // 
            this.txtQuireDown.Location = new System.Drawing.Point(446, 140);
            this.txtQuireDown.Name = "txtQuireDown";
            this.txtQuireDown.Size = new System.Drawing.Size(48, 23);
            this.txtQuireDown.TabIndex = 418;
            this.txtQuireDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuireDown_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(544, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 14);
            this.label16.TabIndex = 423;
            this.label16.Text = "贴树脂版";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(677, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 14);
            this.label17.TabIndex = 422;
            this.label17.Text = "块";
            // 
            // txtPitch
            // 
            this.txtPitch.Location = new System.Drawing.Point(623, 50);
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Size = new System.Drawing.Size(48, 23);
            this.txtPitch.TabIndex = 421;
            this.txtPitch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPitch_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(544, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 14);
            this.label18.TabIndex = 426;
            this.label18.Text = "调墨";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Location = new System.Drawing.Point(677, 85);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 14);
            this.label19.TabIndex = 425;
            this.label19.Text = "个";
            // 
            // txtInk
            // 
            this.txtInk.Location = new System.Drawing.Point(623, 80);
            this.txtInk.Name = "txtInk";
            this.txtInk.Size = new System.Drawing.Size(48, 23);
            this.txtInk.TabIndex = 424;
            this.txtInk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInk_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(544, 115);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 14);
            this.label20.TabIndex = 429;
            this.label20.Text = "贴线";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(677, 115);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 14);
            this.label21.TabIndex = 428;
            this.label21.Text = "根";
            // 
            // txtLine
            // 
            this.txtLine.Location = new System.Drawing.Point(623, 110);
            this.txtLine.Name = "txtLine";
            this.txtLine.Size = new System.Drawing.Size(48, 23);
            this.txtLine.TabIndex = 427;
            this.txtLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLine_KeyPress);
            // 
            // chkSingle
            // 
            this.chkSingle.AutoSize = true;
            this.chkSingle.Location = new System.Drawing.Point(549, 145);
            this.chkSingle.Name = "chkSingle";
            this.chkSingle.Size = new System.Drawing.Size(68, 18);
            this.chkSingle.TabIndex = 430;
            this.chkSingle.Text = "裁单张";
            this.chkSingle.UseVisualStyleBackColor = true;
            // 
            // chkWash
            // 
            this.chkWash.AutoSize = true;
            this.chkWash.Location = new System.Drawing.Point(624, 145);
            this.chkWash.Name = "chkWash";
            this.chkWash.Size = new System.Drawing.Size(82, 18);
            this.chkWash.TabIndex = 431;
            this.chkWash.Text = "清洗银浆";
            this.chkWash.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblSAssistantTime);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.lblKAssistantTime);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.lblPrintNum);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblLastMainNum);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.lblNum);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.lblSalesID);
            this.groupBox2.Controls.Add(this.lblProdName);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(6, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(988, 152);
            this.groupBox2.TabIndex = 433;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "协议书信息";
            // 
            // lblSAssistantTime
            // 
            this.lblSAssistantTime.AutoSize = true;
            this.lblSAssistantTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSAssistantTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSAssistantTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblSAssistantTime.Location = new System.Drawing.Point(488, 115);
            this.lblSAssistantTime.Name = "lblSAssistantTime";
            this.lblSAssistantTime.Size = new System.Drawing.Size(63, 14);
            this.lblSAssistantTime.TabIndex = 354;
            this.lblSAssistantTime.Text = "辅助时间";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(375, 115);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(119, 14);
            this.label30.TabIndex = 353;
            this.label30.Text = "太阳机辅助时间：";
            // 
            // lblKAssistantTime
            // 
            this.lblKAssistantTime.AutoSize = true;
            this.lblKAssistantTime.BackColor = System.Drawing.Color.Transparent;
            this.lblKAssistantTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKAssistantTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblKAssistantTime.Location = new System.Drawing.Point(123, 115);
            this.lblKAssistantTime.Name = "lblKAssistantTime";
            this.lblKAssistantTime.Size = new System.Drawing.Size(63, 14);
            this.lblKAssistantTime.TabIndex = 352;
            this.lblKAssistantTime.Text = "辅助时间";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(10, 115);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(119, 14);
            this.label28.TabIndex = 351;
            this.label28.Text = "宫腰机辅助时间：";
            // 
            // lblPrintNum
            // 
            this.lblPrintNum.AutoSize = true;
            this.lblPrintNum.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblPrintNum.Location = new System.Drawing.Point(290, 85);
            this.lblPrintNum.Name = "lblPrintNum";
            this.lblPrintNum.Size = new System.Drawing.Size(49, 14);
            this.lblPrintNum.TabIndex = 350;
            this.lblPrintNum.Text = "印刷数";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(207, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 349;
            this.label5.Text = "印刷数目：";
            // 
            // lblLastMainNum
            // 
            this.lblLastMainNum.AutoSize = true;
            this.lblLastMainNum.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMainNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLastMainNum.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblLastMainNum.Location = new System.Drawing.Point(488, 85);
            this.lblLastMainNum.Name = "lblLastMainNum";
            this.lblLastMainNum.Size = new System.Drawing.Size(77, 14);
            this.lblLastMainNum.TabIndex = 340;
            this.lblLastMainNum.Text = "已完成数量";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.Green;
            this.label26.Location = new System.Drawing.Point(375, 85);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(91, 14);
            this.label26.TabIndex = 339;
            this.label26.Text = "已完成数量：";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNum.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNum.Location = new System.Drawing.Point(123, 85);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(49, 14);
            this.lblNum.TabIndex = 338;
            this.lblNum.Text = "订货量";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(10, 85);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 14);
            this.label22.TabIndex = 337;
            this.label22.Text = "订货量：";
            // 
            // lblSalesID
            // 
            this.lblSalesID.AutoSize = true;
            this.lblSalesID.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesID.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblSalesID.Location = new System.Drawing.Point(123, 25);
            this.lblSalesID.Name = "lblSalesID";
            this.lblSalesID.Size = new System.Drawing.Size(63, 14);
            this.lblSalesID.TabIndex = 327;
            this.lblSalesID.Text = "协议书号";
            // 
            // lblProdName
            // 
            this.lblProdName.AutoSize = true;
            this.lblProdName.BackColor = System.Drawing.Color.Transparent;
            this.lblProdName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProdName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblProdName.Location = new System.Drawing.Point(123, 55);
            this.lblProdName.Name = "lblProdName";
            this.lblProdName.Size = new System.Drawing.Size(63, 14);
            this.lblProdName.TabIndex = 315;
            this.lblProdName.Text = "产品名称";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(10, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(105, 14);
            this.label23.TabIndex = 306;
            this.label23.Text = "业务协议书号：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(10, 55);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 14);
            this.label24.TabIndex = 308;
            this.label24.Text = "产品名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvPage);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtAssistantTime);
            this.groupBox1.Controls.Add(this.clbAssistant);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtPitch);
            this.groupBox1.Controls.Add(this.cboShift);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkWash);
            this.groupBox1.Controls.Add(this.cboMachine);
            this.groupBox1.Controls.Add(this.chkSingle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.dtpWorkDate);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtLine);
            this.groupBox1.Controls.Add(this.cboWorker);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtInk);
            this.groupBox1.Controls.Add(this.txtOffset);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtQuireUp);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtQuireDown);
            this.groupBox1.Location = new System.Drawing.Point(6, 205);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(988, 355);
            this.groupBox1.TabIndex = 434;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "主机审核";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // dgvPage
            // 
            this.dgvPage.AllowUserToAddRows = false;
            this.dgvPage.AllowUserToDeleteRows = false;
            this.dgvPage.AllowUserToResizeRows = false;
            this.dgvPage.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PageNum,
            this.Content,
            this.Code,
            this.PaperSpec,
            this.PaperType,
            this.PaperWidth,
            this.PaperWeight,
            this.PlanUse,
            this.PrintNum,
            this.FinishedNum,
            this.Num,
            this.ActUse});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPage.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPage.Location = new System.Drawing.Point(13, 175);
            this.dgvPage.MultiSelect = false;
            this.dgvPage.Name = "dgvPage";
            this.dgvPage.RowHeadersVisible = false;
            this.dgvPage.RowHeadersWidth = 25;
            this.dgvPage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPage.RowTemplate.Height = 23;
            this.dgvPage.Size = new System.Drawing.Size(967, 166);
            this.dgvPage.TabIndex = 441;
            this.dgvPage.Text = "dataGridView1";
            this.dgvPage.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPage_CellValidating);
            // 
            // PageNum
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.PageNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.PageNum.HeaderText = "联次";
            this.PageNum.Name = "PageNum";
            this.PageNum.ReadOnly = true;
            this.PageNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PageNum.Width = 50;
            // 
            // Content
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Content.DefaultCellStyle = dataGridViewCellStyle4;
            this.Content.HeaderText = "内容";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            this.Content.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Content.Width = 120;
            // 
            // Code
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Code.DefaultCellStyle = dataGridViewCellStyle5;
            this.Code.HeaderText = "编码";
            this.Code.Name = "Code";
            // 
            // PaperSpec
            // 
            this.PaperSpec.HeaderText = "规格";
            this.PaperSpec.Name = "PaperSpec";
            this.PaperSpec.ReadOnly = true;
            // 
            // PaperType
            // 
            this.PaperType.HeaderText = "纸类型";
            this.PaperType.Name = "PaperType";
            this.PaperType.ReadOnly = true;
            this.PaperType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PaperType.Width = 80;
            // 
            // PaperWidth
            // 
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.PaperWidth.DefaultCellStyle = dataGridViewCellStyle6;
            this.PaperWidth.HeaderText = "纸宽";
            this.PaperWidth.Name = "PaperWidth";
            this.PaperWidth.ReadOnly = true;
            this.PaperWidth.Width = 70;
            // 
            // PaperWeight
            // 
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.PaperWeight.DefaultCellStyle = dataGridViewCellStyle7;
            this.PaperWeight.HeaderText = "克重";
            this.PaperWeight.Name = "PaperWeight";
            this.PaperWeight.ReadOnly = true;
            this.PaperWeight.Width = 70;
            // 
            // PlanUse
            // 
            this.PlanUse.HeaderText = "计划用纸";
            this.PlanUse.Name = "PlanUse";
            this.PlanUse.Visible = false;
            this.PlanUse.Width = 80;
            // 
            // PrintNum
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.PrintNum.DefaultCellStyle = dataGridViewCellStyle8;
            this.PrintNum.HeaderText = "数量";
            this.PrintNum.Name = "PrintNum";
            this.PrintNum.ReadOnly = true;
            this.PrintNum.Width = 80;
            // 
            // FinishedNum
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = "0";
            this.FinishedNum.DefaultCellStyle = dataGridViewCellStyle9;
            this.FinishedNum.HeaderText = "已完成数量";
            this.FinishedNum.Name = "FinishedNum";
            this.FinishedNum.ReadOnly = true;
            this.FinishedNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FinishedNum.Width = 90;
            // 
            // Num
            // 
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.Num.DefaultCellStyle = dataGridViewCellStyle10;
            this.Num.HeaderText = "本次完成数量";
            this.Num.Name = "Num";
            // 
            // ActUse
            // 
            this.ActUse.HeaderText = "用纸数";
            this.ActUse.Name = "ActUse";
            this.ActUse.Width = 80;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(367, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 439;
            this.label7.Text = "辅助时间";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(500, 55);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 14);
            this.label25.TabIndex = 438;
            this.label25.Text = "分钟";
            // 
            // txtAssistantTime
            // 
            this.txtAssistantTime.Location = new System.Drawing.Point(446, 50);
            this.txtAssistantTime.Name = "txtAssistantTime";
            this.txtAssistantTime.Size = new System.Drawing.Size(48, 23);
            this.txtAssistantTime.TabIndex = 437;
            this.txtAssistantTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAssistantTime_KeyPress);
            // 
            // clbAssistant
            // 
            this.clbAssistant.CheckOnClick = true;
            this.clbAssistant.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clbAssistant.FormattingEnabled = true;
            this.clbAssistant.Location = new System.Drawing.Point(245, 50);
            this.clbAssistant.Name = "clbAssistant";
            this.clbAssistant.Size = new System.Drawing.Size(116, 112);
            this.clbAssistant.TabIndex = 435;
            this.clbAssistant.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbAssistant_ItemCheck);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(75, 22);
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(115, 23);
            this.txtNum.TabIndex = 433;
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(10, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(63, 14);
            this.label27.TabIndex = 434;
            this.label27.Text = "本次产量";
            // 
            // FrmOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 602);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label8);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmOutput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "主机产量录入";
            this.Load += new System.EventHandler(this.FrmPrint_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.ComboBox cboMachine;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpWorkDate;
        public System.Windows.Forms.ComboBox cboShift;
        public System.Windows.Forms.ComboBox cboWorker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtQuireUp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtQuireDown;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPitch;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtInk;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtLine;
        private System.Windows.Forms.CheckBox chkSingle;
        private System.Windows.Forms.CheckBox chkWash;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblSalesID;
        private System.Windows.Forms.Label lblProdName;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLastMainNum;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckedListBox clbAssistant;
        private System.Windows.Forms.Label lblPrintNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtAssistantTime;
        private System.Windows.Forms.Label lblSAssistantTime;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblKAssistantTime;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DataGridView dgvPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperType;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlanUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishedNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActUse;
    }
}
