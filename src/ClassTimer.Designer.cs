namespace ClassTimer
{
    partial class ClassTimer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassTimer));
            this.Start = new System.Windows.Forms.Button();
            this.L2 = new System.Windows.Forms.Label();
            this.RWL = new System.Windows.Forms.NotifyIcon(this.components);
            this.Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主界面ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.BFB = new System.Windows.Forms.Timer(this.components);
            this.UGT = new System.Windows.Forms.Label();
            this.UPBTN = new System.Windows.Forms.PictureBox();
            this.UGP = new System.Windows.Forms.PictureBox();
            this.DOWNBTN = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.NUM = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UPBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DOWNBTN)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Start
            // 
            this.Start.BackColor = System.Drawing.Color.LightGray;
            this.Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Start.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.Start.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Start.Location = new System.Drawing.Point(150, 195);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(106, 32);
            this.Start.TabIndex = 3;
            this.Start.Text = "开始计时";
            this.Start.UseVisualStyleBackColor = false;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // L2
            // 
            this.L2.AutoSize = true;
            this.L2.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.L2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.L2.Location = new System.Drawing.Point(179, 162);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(44, 23);
            this.L2.TabIndex = 4;
            this.L2.Text = "分钟";
            // 
            // RWL
            // 
            this.RWL.ContextMenuStrip = this.Menu;
            this.RWL.Icon = ((System.Drawing.Icon)(resources.GetObject("RWL.Icon")));
            this.RWL.Text = "计时器";
            this.RWL.Visible = true;
            this.RWL.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RWL_MouseDoubleClick);
            // 
            // Menu
            // 
            this.Menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主界面ToolStripMenuItem1,
            this.退出ToolStripMenuItem3});
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(154, 52);
            this.Menu.Text = "计时器";
            // 
            // 显示主界面ToolStripMenuItem1
            // 
            this.显示主界面ToolStripMenuItem1.Name = "显示主界面ToolStripMenuItem1";
            this.显示主界面ToolStripMenuItem1.Size = new System.Drawing.Size(153, 24);
            this.显示主界面ToolStripMenuItem1.Text = "显示主界面";
            this.显示主界面ToolStripMenuItem1.Click += new System.EventHandler(this.显示主界面ToolStripMenuItem1_Click);
            // 
            // 退出ToolStripMenuItem3
            // 
            this.退出ToolStripMenuItem3.Name = "退出ToolStripMenuItem3";
            this.退出ToolStripMenuItem3.Size = new System.Drawing.Size(153, 24);
            this.退出ToolStripMenuItem3.Text = "退出";
            this.退出ToolStripMenuItem3.Click += new System.EventHandler(this.退出ToolStripMenuItem3_Click);
            // 
            // BFB
            // 
            this.BFB.Interval = 1000;
            this.BFB.Tick += new System.EventHandler(this.BFB_Tick);
            // 
            // UGT
            // 
            this.UGT.AutoSize = true;
            this.UGT.BackColor = System.Drawing.Color.White;
            this.UGT.Font = new System.Drawing.Font("Microsoft YaHei UI", 8F);
            this.UGT.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.UGT.Location = new System.Drawing.Point(2, 3);
            this.UGT.Name = "UGT";
            this.UGT.Size = new System.Drawing.Size(130, 20);
            this.UGT.TabIndex = 10;
            this.UGT.Text = "正在更新，请稍后...";
            // 
            // UPBTN
            // 
            this.UPBTN.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.UPBTN.Image = Timer.ResourceBox.UP;
            this.UPBTN.Location = new System.Drawing.Point(3, 3);
            this.UPBTN.Name = "UPBTN";
            this.UPBTN.Size = new System.Drawing.Size(149, 22);
            this.UPBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.UPBTN.TabIndex = 11;
            this.UPBTN.TabStop = false;
            this.UPBTN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UPBTN_MouseDown);
            this.UPBTN.MouseEnter += new System.EventHandler(this.UPBTN_MouseEnter);
            this.UPBTN.MouseLeave += new System.EventHandler(this.UPBTN_MouseLeave);
            this.UPBTN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UPBTN_MouseUp);
            // 
            // UGP
            // 
            this.UGP.Image = Timer.Properties.Resources._01173c5aa8f030a80120be1463297d;
            this.UGP.Location = new System.Drawing.Point(0, 0);
            this.UGP.Name = "UGP";
            this.UGP.Size = new System.Drawing.Size(400, 248);
            this.UGP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UGP.TabIndex = 9;
            this.UGP.TabStop = false;
            // 
            // DOWNBTN
            // 
            this.DOWNBTN.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DOWNBTN.Image = Timer.ResourceBox.DOWN;
            this.DOWNBTN.Location = new System.Drawing.Point(3, 77);
            this.DOWNBTN.Name = "DOWNBTN";
            this.DOWNBTN.Size = new System.Drawing.Size(149, 22);
            this.DOWNBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DOWNBTN.TabIndex = 12;
            this.DOWNBTN.TabStop = false;
            this.DOWNBTN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DOWNBTN_MouseDown);
            this.DOWNBTN.MouseEnter += new System.EventHandler(this.DOWNBTN_MouseEnter);
            this.DOWNBTN.MouseLeave += new System.EventHandler(this.DOWNBTN_MouseLeave);
            this.DOWNBTN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DOWNBTN_MouseUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.UPBTN);
            this.flowLayoutPanel1.Controls.Add(this.NUM);
            this.flowLayoutPanel1.Controls.Add(this.DOWNBTN);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(122, 57);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(156, 102);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // NUM
            // 
            this.NUM.Enabled = false;
            this.NUM.Location = new System.Drawing.Point(3, 31);
            this.NUM.Name = "NUM";
            this.NUM.Size = new System.Drawing.Size(149, 40);
            this.NUM.TabIndex = 14;
            this.NUM.Text = "0";
            this.NUM.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = Timer.ResourceBox.CL11;
            this.pictureBox1.Location = new System.Drawing.Point(375, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // ClassTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(400, 249);
            this.Controls.Add(this.UGT);
            this.Controls.Add(this.UGP);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.L2);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "ClassTimer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计时器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClassTimer_FormClosing);
            this.Load += new System.EventHandler(this.公开课计时器_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.公开课计时器_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassTimer_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassTimer_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassTimer_MouseUp);
            this.Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UPBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DOWNBTN)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.Label L2;
        private System.Windows.Forms.NotifyIcon RWL;
        private System.Windows.Forms.ContextMenuStrip Menu;
        private System.Windows.Forms.ToolStripMenuItem 显示主界面ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem3;
        private System.Windows.Forms.Timer BFB;
        private System.Windows.Forms.PictureBox UGP;
        private System.Windows.Forms.Label UGT;
        private System.Windows.Forms.PictureBox UPBTN;
        private System.Windows.Forms.PictureBox DOWNBTN;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button NUM;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
