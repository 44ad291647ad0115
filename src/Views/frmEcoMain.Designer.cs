using System.Windows.Forms;
namespace VELRORA.Views
{
    partial class frmEcoMain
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
            this.timerGetQueue = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateQueue = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateDisplay = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbchanel1 = new System.Windows.Forms.Button();
            this.lbchanel2 = new System.Windows.Forms.Button();
            this.lbchanel3 = new System.Windows.Forms.Button();
            this.lbchanel4 = new System.Windows.Forms.Button();
            this.lbQueueChanel1 = new System.Windows.Forms.Button();
            this.lbQueueChanel2 = new System.Windows.Forms.Button();
            this.lbQueueChanel3 = new System.Windows.Forms.Button();
            this.lbQueueChanel4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.timerBring = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerGetQueue
            // 
            this.timerGetQueue.Interval = 1000;
            this.timerGetQueue.Tick += new System.EventHandler(this.timerGetQueue_Tick);
            // 
            // timerUpdateQueue
            // 
            this.timerUpdateQueue.Interval = 500;
            this.timerUpdateQueue.Tick += new System.EventHandler(this.timerUpdateQueue_Tick);
            // 
            // timerUpdateDisplay
            // 
            this.timerUpdateDisplay.Interval = 500;
            this.timerUpdateDisplay.Tick += new System.EventHandler(this.timerUpdateDisplay_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "ช่อง";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(113, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "หมายเลข";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbchanel4);
            this.panel1.Controls.Add(this.lbchanel3);
            this.panel1.Controls.Add(this.lbchanel2);
            this.panel1.Controls.Add(this.lbchanel1);
            this.panel1.Location = new System.Drawing.Point(2, 99);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(86, 177);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbQueueChanel4);
            this.panel2.Controls.Add(this.lbQueueChanel3);
            this.panel2.Controls.Add(this.lbQueueChanel2);
            this.panel2.Controls.Add(this.lbQueueChanel1);
            this.panel2.Location = new System.Drawing.Point(94, 99);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(121, 177);
            this.panel2.TabIndex = 3;
            // 
            // lbchanel1
            // 
            this.lbchanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbchanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel1.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.lbchanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbchanel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbchanel1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel1.FlatAppearance.BorderSize = 0;
            this.lbchanel1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbchanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbchanel1.ForeColor = System.Drawing.Color.Gray;
            this.lbchanel1.Location = new System.Drawing.Point(5, 3);
            this.lbchanel1.Name = "lbchanel1";
            this.lbchanel1.Size = new System.Drawing.Size(74, 38);
            this.lbchanel1.TabIndex = 34;
            this.lbchanel1.Text = "-";
            this.lbchanel1.UseVisualStyleBackColor = false;
            // 
            // lbchanel2
            // 
            this.lbchanel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbchanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel2.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.lbchanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbchanel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbchanel2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel2.FlatAppearance.BorderSize = 0;
            this.lbchanel2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbchanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbchanel2.ForeColor = System.Drawing.Color.Gray;
            this.lbchanel2.Location = new System.Drawing.Point(5, 47);
            this.lbchanel2.Name = "lbchanel2";
            this.lbchanel2.Size = new System.Drawing.Size(74, 38);
            this.lbchanel2.TabIndex = 35;
            this.lbchanel2.Text = "-";
            this.lbchanel2.UseVisualStyleBackColor = false;
            // 
            // lbchanel3
            // 
            this.lbchanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbchanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel3.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.lbchanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbchanel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbchanel3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel3.FlatAppearance.BorderSize = 0;
            this.lbchanel3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbchanel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbchanel3.ForeColor = System.Drawing.Color.Gray;
            this.lbchanel3.Location = new System.Drawing.Point(5, 91);
            this.lbchanel3.Name = "lbchanel3";
            this.lbchanel3.Size = new System.Drawing.Size(74, 38);
            this.lbchanel3.TabIndex = 36;
            this.lbchanel3.Text = "-";
            this.lbchanel3.UseVisualStyleBackColor = false;
            // 
            // lbchanel4
            // 
            this.lbchanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbchanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel4.BackgroundImage = global::VELRORA.Properties.Resources._5_01;
            this.lbchanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbchanel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbchanel4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel4.FlatAppearance.BorderSize = 0;
            this.lbchanel4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbchanel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbchanel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbchanel4.ForeColor = System.Drawing.Color.Gray;
            this.lbchanel4.Location = new System.Drawing.Point(5, 135);
            this.lbchanel4.Name = "lbchanel4";
            this.lbchanel4.Size = new System.Drawing.Size(74, 38);
            this.lbchanel4.TabIndex = 37;
            this.lbchanel4.Text = "-";
            this.lbchanel4.UseVisualStyleBackColor = false;
            // 
            // lbQueueChanel1
            // 
            this.lbQueueChanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQueueChanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel1.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.lbQueueChanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbQueueChanel1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel1.FlatAppearance.BorderSize = 0;
            this.lbQueueChanel1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbQueueChanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQueueChanel1.ForeColor = System.Drawing.Color.Gray;
            this.lbQueueChanel1.Location = new System.Drawing.Point(3, 3);
            this.lbQueueChanel1.Name = "lbQueueChanel1";
            this.lbQueueChanel1.Size = new System.Drawing.Size(115, 38);
            this.lbQueueChanel1.TabIndex = 35;
            this.lbQueueChanel1.Text = "-";
            this.lbQueueChanel1.UseVisualStyleBackColor = false;
            // 
            // lbQueueChanel2
            // 
            this.lbQueueChanel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQueueChanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel2.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.lbQueueChanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbQueueChanel2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel2.FlatAppearance.BorderSize = 0;
            this.lbQueueChanel2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbQueueChanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQueueChanel2.ForeColor = System.Drawing.Color.Gray;
            this.lbQueueChanel2.Location = new System.Drawing.Point(3, 47);
            this.lbQueueChanel2.Name = "lbQueueChanel2";
            this.lbQueueChanel2.Size = new System.Drawing.Size(115, 38);
            this.lbQueueChanel2.TabIndex = 36;
            this.lbQueueChanel2.Text = "-";
            this.lbQueueChanel2.UseVisualStyleBackColor = false;
            // 
            // lbQueueChanel3
            // 
            this.lbQueueChanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQueueChanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel3.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.lbQueueChanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbQueueChanel3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel3.FlatAppearance.BorderSize = 0;
            this.lbQueueChanel3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbQueueChanel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQueueChanel3.ForeColor = System.Drawing.Color.Gray;
            this.lbQueueChanel3.Location = new System.Drawing.Point(3, 91);
            this.lbQueueChanel3.Name = "lbQueueChanel3";
            this.lbQueueChanel3.Size = new System.Drawing.Size(115, 38);
            this.lbQueueChanel3.TabIndex = 37;
            this.lbQueueChanel3.Text = "-";
            this.lbQueueChanel3.UseVisualStyleBackColor = false;
            // 
            // lbQueueChanel4
            // 
            this.lbQueueChanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQueueChanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel4.BackgroundImage = global::VELRORA.Properties.Resources._6_01;
            this.lbQueueChanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbQueueChanel4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel4.FlatAppearance.BorderSize = 0;
            this.lbQueueChanel4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.lbQueueChanel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbQueueChanel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQueueChanel4.ForeColor = System.Drawing.Color.Gray;
            this.lbQueueChanel4.Location = new System.Drawing.Point(3, 135);
            this.lbQueueChanel4.Name = "lbQueueChanel4";
            this.lbQueueChanel4.Size = new System.Drawing.Size(115, 38);
            this.lbQueueChanel4.TabIndex = 38;
            this.lbQueueChanel4.Text = "-";
            this.lbQueueChanel4.UseVisualStyleBackColor = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(2, 62);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(213, 1);
            this.button7.TabIndex = 4;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // timerBring
            // 
            this.timerBring.Interval = 500;
            this.timerBring.Tick += new System.EventHandler(this.timerBring_Tick);
            // 
            // frmEcoMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OrangeRed;
            this.ClientSize = new System.Drawing.Size(219, 282);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEcoMain";
            this.Load += new System.EventHandler(this.frmEcoMain_Load);
            this.Shown += new System.EventHandler(this.frmEcoMain_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timerGetQueue;
        private System.Windows.Forms.Timer timerUpdateQueue;
        private System.Windows.Forms.Timer timerUpdateDisplay;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private Button lbchanel4;
        private Button lbchanel3;
        private Button lbchanel2;
        private Button lbchanel1;
        private Button lbQueueChanel4;
        private Button lbQueueChanel3;
        private Button lbQueueChanel2;
        private Button lbQueueChanel1;
        private Button button7;
        private Timer timerBring;
    }
}
