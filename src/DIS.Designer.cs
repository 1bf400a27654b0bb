namespace ClassTimer
{
    partial class DIS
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
            this.SJ = new System.Windows.Forms.Label();
            this.DJS = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // SJ
            // 
            this.SJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SJ.Font = new System.Drawing.Font("Microsoft YaHei UI", 36F);
            this.SJ.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.SJ.Location = new System.Drawing.Point(0, 0);
            this.SJ.Name = "SJ";
            this.SJ.Size = new System.Drawing.Size(300, 120);
            this.SJ.TabIndex = 0;
            this.SJ.Text = "00:00";
            this.SJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DJS
            // 
            this.DJS.Interval = 1000;
            this.DJS.Tick += new System.EventHandler(this.DJS_Tick);
            // 
            // DIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.SJ);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MaximizeBox = false;
            this.Name = "DIS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计时器";
            this.Load += new System.EventHandler(this.DIS_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label SJ;
        private System.Windows.Forms.Timer DJS;
    }
}
