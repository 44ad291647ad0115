namespace VELRORA
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerBring = new System.Windows.Forms.Timer(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labelHeader = new System.Windows.Forms.Label();
            this.axVLCPlugin21 = new AxAXVLC.AxVLCPlugin2();
            this.labelProfileName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnCh04 = new System.Windows.Forms.Button();
            this.btnCh02 = new System.Windows.Forms.Button();
            this.btnCh03 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnQ_NCh01 = new System.Windows.Forms.Button();
            this.btnQ_NCh04 = new System.Windows.Forms.Button();
            this.btnQ_NCh02 = new System.Windows.Forms.Button();
            this.btnCh01 = new System.Windows.Forms.Button();
            this.btnQ_NCh03 = new System.Windows.Forms.Button();
            this.timerSound = new System.Windows.Forms.Timer(this.components);
            this.timerAdjustSound = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axVLCPlugin21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(636, 739);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(63, 17);
            this.listBox1.TabIndex = 42;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(940, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 44);
            this.label1.TabIndex = 45;
            this.label1.Text = "ช่อง";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1056, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(284, 45);
            this.label2.TabIndex = 46;
            this.label2.Text = "หมายเลข";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(1329, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 39);
            this.btnClose.TabIndex = 28;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.tm_Tick);
            // 
            // timerBring
            // 
            this.timerBring.Interval = 1000;
            this.timerBring.Tick += new System.EventHandler(this.tmBring_Tick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(1315, 734);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(50, 32);
            this.dataGridView1.TabIndex = 47;
            // 
            // labelHeader
            // 
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(67, 58);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(845, 45);
            this.labelHeader.TabIndex = 51;
            this.labelHeader.Text = "จันทร์-อาทิตย์";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // axVLCPlugin21
            // 
            this.axVLCPlugin21.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.axVLCPlugin21.Enabled = true;
            this.axVLCPlugin21.Location = new System.Drawing.Point(35, 105);
            this.axVLCPlugin21.Name = "axVLCPlugin21";
            this.axVLCPlugin21.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVLCPlugin21.OcxState")));
            this.axVLCPlugin21.Size = new System.Drawing.Size(879, 499);
            this.axVLCPlugin21.TabIndex = 43;
            this.axVLCPlugin21.MediaPlayerEndReached += new System.EventHandler(this.axVLCPlugin21_MediaPlayerEndReached);
            // 
            // labelProfileName
            // 
            this.labelProfileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelProfileName.ForeColor = System.Drawing.Color.White;
            this.labelProfileName.Location = new System.Drawing.Point(5, 3);
            this.labelProfileName.Name = "labelProfileName";
            this.labelProfileName.Size = new System.Drawing.Size(1281, 44);
            this.labelProfileName.TabIndex = 53;
            this.labelProfileName.Text = "Jalratro Express (ตัดรอบ 15:00น.)";
            this.labelProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.Color.Gray;
            this.labelVersion.Location = new System.Drawing.Point(1263, 3);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(35, 13);
            this.labelVersion.TabIndex = 56;
            this.labelVersion.Text = "label3";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::VELRORA.Properties.Resources.calendar;
            this.pictureBox2.Location = new System.Drawing.Point(35, 65);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 57;
            this.pictureBox2.TabStop = false;
            // 
            // btnCh04
            // 
            this.btnCh04.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCh04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh04.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.btnCh04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCh04.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh04.FlatAppearance.BorderSize = 0;
            this.btnCh04.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCh04.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCh04.ForeColor = System.Drawing.Color.Gray;
            this.btnCh04.Location = new System.Drawing.Point(940, 494);
            this.btnCh04.Name = "btnCh04";
            this.btnCh04.Size = new System.Drawing.Size(81, 110);
            this.btnCh04.TabIndex = 40;
            this.btnCh04.Text = "-";
            this.btnCh04.UseVisualStyleBackColor = false;
            // 
            // btnCh02
            // 
            this.btnCh02.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCh02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh02.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.btnCh02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCh02.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh02.FlatAppearance.BorderSize = 0;
            this.btnCh02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCh02.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCh02.ForeColor = System.Drawing.Color.Gray;
            this.btnCh02.Location = new System.Drawing.Point(940, 234);
            this.btnCh02.Name = "btnCh02";
            this.btnCh02.Size = new System.Drawing.Size(81, 110);
            this.btnCh02.TabIndex = 38;
            this.btnCh02.Text = "-";
            this.btnCh02.UseVisualStyleBackColor = false;
            // 
            // btnCh03
            // 
            this.btnCh03.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCh03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh03.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.btnCh03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCh03.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh03.FlatAppearance.BorderSize = 0;
            this.btnCh03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCh03.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCh03.ForeColor = System.Drawing.Color.Gray;
            this.btnCh03.Location = new System.Drawing.Point(940, 364);
            this.btnCh03.Name = "btnCh03";
            this.btnCh03.Size = new System.Drawing.Size(81, 110);
            this.btnCh03.TabIndex = 39;
            this.btnCh03.Text = "-";
            this.btnCh03.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = global::VELRORA.Properties.Resources._4_01;
            this.pictureBox1.Location = new System.Drawing.Point(0, 658);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1366, 110);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // btnQ_NCh01
            // 
            this.btnQ_NCh01.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQ_NCh01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh01.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.btnQ_NCh01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQ_NCh01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh01.FlatAppearance.BorderSize = 0;
            this.btnQ_NCh01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ_NCh01.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQ_NCh01.ForeColor = System.Drawing.Color.Gray;
            this.btnQ_NCh01.Location = new System.Drawing.Point(1057, 105);
            this.btnQ_NCh01.Name = "btnQ_NCh01";
            this.btnQ_NCh01.Size = new System.Drawing.Size(286, 110);
            this.btnQ_NCh01.TabIndex = 34;
            this.btnQ_NCh01.Text = "-";
            this.btnQ_NCh01.UseVisualStyleBackColor = false;
            // 
            // btnQ_NCh04
            // 
            this.btnQ_NCh04.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQ_NCh04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh04.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.btnQ_NCh04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQ_NCh04.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh04.FlatAppearance.BorderSize = 0;
            this.btnQ_NCh04.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ_NCh04.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQ_NCh04.ForeColor = System.Drawing.Color.Gray;
            this.btnQ_NCh04.Location = new System.Drawing.Point(1055, 494);
            this.btnQ_NCh04.Name = "btnQ_NCh04";
            this.btnQ_NCh04.Size = new System.Drawing.Size(286, 110);
            this.btnQ_NCh04.TabIndex = 37;
            this.btnQ_NCh04.Text = "-";
            this.btnQ_NCh04.UseVisualStyleBackColor = false;
            // 
            // btnQ_NCh02
            // 
            this.btnQ_NCh02.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQ_NCh02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh02.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.btnQ_NCh02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQ_NCh02.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh02.FlatAppearance.BorderSize = 0;
            this.btnQ_NCh02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ_NCh02.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQ_NCh02.ForeColor = System.Drawing.Color.Gray;
            this.btnQ_NCh02.Location = new System.Drawing.Point(1055, 234);
            this.btnQ_NCh02.Name = "btnQ_NCh02";
            this.btnQ_NCh02.Size = new System.Drawing.Size(286, 110);
            this.btnQ_NCh02.TabIndex = 35;
            this.btnQ_NCh02.Text = "-";
            this.btnQ_NCh02.UseVisualStyleBackColor = false;
            // 
            // btnCh01
            // 
            this.btnCh01.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCh01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh01.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.btnCh01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCh01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCh01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh01.FlatAppearance.BorderSize = 0;
            this.btnCh01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCh01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCh01.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCh01.ForeColor = System.Drawing.Color.Gray;
            this.btnCh01.Location = new System.Drawing.Point(940, 105);
            this.btnCh01.Name = "btnCh01";
            this.btnCh01.Size = new System.Drawing.Size(81, 110);
            this.btnCh01.TabIndex = 33;
            this.btnCh01.Text = "-";
            this.btnCh01.UseVisualStyleBackColor = false;
            // 
            // btnQ_NCh03
            // 
            this.btnQ_NCh03.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQ_NCh03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh03.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.btnQ_NCh03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQ_NCh03.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh03.FlatAppearance.BorderSize = 0;
            this.btnQ_NCh03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQ_NCh03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ_NCh03.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQ_NCh03.ForeColor = System.Drawing.Color.Gray;
            this.btnQ_NCh03.Location = new System.Drawing.Point(1055, 364);
            this.btnQ_NCh03.Name = "btnQ_NCh03";
            this.btnQ_NCh03.Size = new System.Drawing.Size(286, 110);
            this.btnQ_NCh03.TabIndex = 36;
            this.btnQ_NCh03.Text = "-";
            this.btnQ_NCh03.UseVisualStyleBackColor = false;
            // 
            // timerSound
            // 
            this.timerSound.Interval = 1000;
            this.timerSound.Tick += new System.EventHandler(this.timerSound_Tick);
            // 
            // timerAdjustSound
            // 
            this.timerAdjustSound.Interval = 1000;
            this.timerAdjustSound.Tick += new System.EventHandler(this.timerAdjustSound_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProfileName);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.axVLCPlugin21);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnCh04);
            this.Controls.Add(this.btnCh02);
            this.Controls.Add(this.btnCh03);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnQ_NCh01);
            this.Controls.Add(this.btnQ_NCh04);
            this.Controls.Add(this.btnQ_NCh02);
            this.Controls.Add(this.btnCh01);
            this.Controls.Add(this.btnQ_NCh03);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axVLCPlugin21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCh04;
        private System.Windows.Forms.Button btnCh02;
        private System.Windows.Forms.Button btnCh03;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnQ_NCh01;
        private System.Windows.Forms.Button btnQ_NCh04;
        private System.Windows.Forms.Button btnQ_NCh02;
        private System.Windows.Forms.Button btnCh01;
        private System.Windows.Forms.Button btnQ_NCh03;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerBring;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labelHeader;
        private AxAXVLC.AxVLCPlugin2 axVLCPlugin21;
        private System.Windows.Forms.Label labelProfileName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer timerSound;
        private System.Windows.Forms.Timer timerAdjustSound;
    }
}
