using System;
using System.Windows.Forms;

namespace ClassTimer
{
    public partial class DIS : Form
    {
        //剩余秒数
        private int SYTIME;

        public DIS()
        {
            InitializeComponent();
        }

        private void DIS_Load(object sender, EventArgs e)
        {
            SYTIME = int.Parse(ClassTimer.CSAO);
            XS();
            DJS.Start();
        }

        private void DJS_Tick(object sender, EventArgs e)
        {
            // Runs before counting, so GN 1 closes the window without showing another second.
            if (ClassTimer.GN == 1)
            {
                DJS.Stop();
                Close();
                return;
            }

            SYTIME--;
            XS();

            if (SYTIME <= 0)
            {
                DJS.Stop();
                SJ.Text = "时间到";
            }
        }

        //显示剩余时间 mm:ss
        private void XS()
        {
            // 125 seconds shows as 02:05; minutes are not wrapped at 60, so 6000 shows as 100:00.
            SJ.Text = (SYTIME / 60).ToString("00") + ":" + (SYTIME % 60).ToString("00");
        }
    }
}
