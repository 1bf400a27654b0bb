namespace ClassTimer
{
    partial class Updates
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
            this.UGT = new System.Windows.Forms.Label();
            this.GX = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // UGT
            // 
            this.UGT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UGT.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.UGT.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.UGT.Location = new System.Drawing.Point(0, 0);
            this.UGT.Name = "UGT";
            this.UGT.Size = new System.Drawing.Size(300, 80);
            this.UGT.TabIndex = 0;
            this.UGT.Text = "正在更新，请稍后...";
            this.UGT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GX
            // 
            this.GX.Enabled = true;
            this.GX.Interval = 500;
            this.GX.Tick += new System.EventHandler(this.GX_Tick);
            // 
            // Updates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.UGT);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Updates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计时器";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label UGT;
        private System.Windows.Forms.Timer GX;
    }
}
