using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ClassTimer
{
    public partial class Updates : Form
    {
        //复制失败的次数
        private int CS = 0;

        public Updates()
        {
            InitializeComponent();
        }

        private void GX_Tick(object sender, EventArgs e)
        {
            // An IOException, such as Timer.exe still in use, is retried on the next 500 ms tick;
            // the 20th shows the error and closes.
            try
            {
                //旧程序退出后，用新程序替换 Timer.exe 并启动
                File.Copy(Application.ExecutablePath, Environment.CurrentDirectory + @"\Timer.exe", true);
                Process.Start(Environment.CurrentDirectory + @"\Timer.exe");
            }
            catch (IOException) when (++CS < 20)
            {
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误！" + ex.ToString());
            }
            GX.Stop();
            Close();
        }
    }
}
