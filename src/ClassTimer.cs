using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using System.Threading;

namespace ClassTimer
{

    public partial class ClassTimer : Form
    {
        private string IPDres = System.Configuration.ConfigurationManager.AppSettings["IPDres"];
        private int DKDres = 8885;
        private static byte[] result = new byte[1024];
        private Point mousepoint;

        //鼠标按下判断标志
        private bool leftflag;

        public static int GN = 0;

        private int TIME;
        private int JSTIME;
        private double TIMEBFB;
        private string TSD;
        private int PDF = 0;

        public static string CSGO;
        public static string CSAO;
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect, int nTopRect, int nRightRect, int nBottomRect,
            int nWidthEllipse, int nHeightEllipse
        );
        public static string BBH = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public ClassTimer()
        {
            this.InitializeComponent();
            m_aeroEnabled = false;
            FormBorderStyle = FormBorderStyle.None;
        }
        [DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        public static extern Int32 DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern Int32 DwmSetWindowAttribute(IntPtr hwnd, Int32 attr, ref Int32 attrValue, Int32 attrSize);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        public static extern Int32 DwmIsCompositionEnabled(ref Int32 pfEnabled);

        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public Int32 leftWidth;
            public Int32 rightWidth;
            public Int32 topHeight;
            public Int32 bottomHeight;
        }

        private bool m_aeroEnabled;                     // variables for box shadow

        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_NCPAINT = 0x0085;
        private const int WM_ACTIVATEAPP = 0x001C;

        private const int WM_NCHITTEST = 0x0084;
        private const int HTCLIENT = 0x0001;
        private const int HTCAPTION = 0x0002;


        private void 公开课计时器_Load(object sender, EventArgs e)
        {
            this.MouseWheel += new MouseEventHandler(this.Con_MouseWheel);
            RWL.Visible = false;

            // The update check runs on a worker thread so the network wait does not block the
            // form; it must use Invoke for any control access.
            System.Threading.Thread GT = new Thread(new ThreadStart(GXs));
            GT.Start();

            // Update.exe is the file the update routine downloads and launches; File.Delete does
            // not throw when the file is absent.
            File.Delete(System.Environment.CurrentDirectory + @"\Update.exe");

            UGT.Visible = false;
            UGP.Visible = false;

        }
        private void 公开课计时器_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// PDF is the run state: 0 means idle and the button starts a countdown, 1 means running
        /// and the button stops it.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            if (PDF == 0)
            {
                GN = 0;
                // NUM.Text only changes through the up and down buttons and the wheel, which
                // always write a non-negative integer, so the parse succeeds.
                int l = int.Parse(NUM.Text);

                if (NUM.Text == "0")
                {
                    MessageBox.Show("时间为零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The accepted range is 1 to 300 minutes; the up button and the wheel have no
                // upper bound, so this check is the only cap.
                if (l > 300)
                {
                    MessageBox.Show("老师，上课时间有点长了吧~", "防沉迷系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Start.Text = "停止计时";
                RWL.Visible = true;

                PDF = 1;
                // The form hides while the countdown runs; the tray icon is made visible first so
                // the user can still reach it.
                this.Visible = false;


                // Minutes to seconds, then hundredths less one step: 5 minutes gives TIME 300 and
                // JSTIME 29900.
                TIME = int.Parse(NUM.Text) * 60;
                JSTIME = TIME * 100;
                JSTIME = JSTIME - 100;

                // Integer division happens before the double conversion: 29900 / 300 stores 99,
                // not 99.67.
                TIMEBFB = JSTIME / TIME;

                TSD = Convert.ToString(TIMEBFB);

                BFB.Start();

                // Static so code outside this form can read the values; they must be set before
                // the dialog is created.
                CSGO = JSTIME.ToString();
                CSAO = TIME.ToString();
                DIS DIS = new DIS();
                // ShowDialog blocks here until that window closes, so the lines after it run only
                // then.
                DIS.ShowDialog();

                if (JSTIME == 0)
                {
                    BFB.Stop();
                    JSTIME = 0;
                }
            }
            else if (PDF == 1)
            {
                BFB.Stop();
                Start.Text = "开始计时";

                PDF = 0;
                // GN is reset to 0 when a countdown starts and set to 1 here; being public static,
                // any reader sees the latest value.
                GN = 1;
                MessageBox.Show("已归零~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// Closing is cancelled and the form only hides to the tray; the exit paths end the process
        /// with Kill, which does not pass through this handler.
        /// </summary>
        private void ClassTimer_FormClosing(object sender, FormClosingEventArgs e)
        {
            RWL.Visible = true;
            Visible = false;
            e.Cancel = true;
        }

        private void 退出ToolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void RWL_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Visible = true;
        }

        private void 显示主界面ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Visible = true;
        }

        private void 退出ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            RWL.Visible = false;
            Process thisProc = Process.GetCurrentProcess();
            thisProc.Kill();
        }

        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("课堂计时器1.1.0" + "\n示例工作室-Samplesoft©版权所有" + "\n\n\n特别鸣谢：开发者张三" + "\n          示例中学" + "\n          中三三班全体成员"+ "\n\n\n官网：www.samplesoft.example", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void 显示主界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("计时器1.1.0" + "\nCopright Sample Studio © 2022 版权所有" + "\n\n\n官网：http://203.0.113.10", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BFB_Tick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sends one ASCII message to the configured server on port 8885 and returns one reply, or
        /// "SS" on any connect, send or receive failure.
        /// </summary>
        private string SERMESS(String smesss)
        {
            IPAddress ip = IPAddress.Parse(IPDres);
            Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                clientSocket.Connect(new IPEndPoint(ip, DKDres)); //配置服务器IP与端口
            }
            catch
            {
                clientSocket.Close();
                return ("SS");
            }
            int receiveLength;
            try
            {
                // 要发送给服务器的信息
                clientSocket.Send(Encoding.ASCII.GetBytes(smesss));
                // A single Receive of at most 1024 bytes into a static buffer shared by all calls;
                // a longer reply is cut at that size.
                receiveLength = clientSocket.Receive(result);
            }
            catch
            {
                if (clientSocket.Connected)
                    clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
                return ("SS");
            }
            clientSocket.Close();
            return (Encoding.ASCII.GetString(result, 0, receiveLength));
        }
        /// <summary>
        /// The first query only tests that the server answers; the second reply is compared to BBH.
        /// </summary>
        private void GXs()
        {
            string SER = SERMESS("[CT]BBHCX[ED]");

            if (SER != "SS")
            {
                string SER2 = SERMESS("[CT]BBHCX[ED]");
                // Any exact string difference from the assembly version, older or newer, counts as
                // an update.
                if (SER2 != BBH && SER2 != "SS")
                {
                    if (MessageBox.Show("检查到更新:" + SER2 + "\n是否更新？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            UGP.Visible = true;
                            UGT.Visible = true;
                        });
                        System.Threading.Thread.Sleep(100);
                        try
                        {
                            Invoke((MethodInvoker)delegate { UGT.Text = "正在获取更新文件..."; });
                            String GUFIURL = GetHtmlFromUrl("http://" + IPDres + "/API/GetUpdateLoca/Timer.php");
                            Invoke((MethodInvoker)delegate { UGT.Text = "正在下载更新文件..."; });
                            string pachExePath = System.Environment.CurrentDirectory + @"\Update.exe";
                            WebClient webClient = new WebClient();
                            // GetHtmlFromUrl returns null on failure, and DownloadFile then
                            // throws, so that case also lands in the catch below.
                            webClient.DownloadFile(GUFIURL, pachExePath);
                            Invoke((MethodInvoker)delegate { UGT.Text = "正在等待安装更新..."; });
                            System.Threading.Thread.Sleep(100);
                            // The "UpdateCode" argument makes Main start the Updates form in the
                            // launched copy instead of the timer.
                            System.Diagnostics.Process.Start(System.Environment.CurrentDirectory + @"\Update.exe", @"UpdateCode");
                            Process thisProc = Process.GetCurrentProcess();
                            thisProc.Kill();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("错误！" + ex.ToString());
                            Invoke((MethodInvoker)delegate
                            {
                                UGP.Visible = false;
                                UGT.Text = "更新失败";
                            });
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

            }

        }

        /// <summary>
        /// Returns true when the text contains any character outside '0' to '9', so true means not
        /// numeric; an empty string returns false. Convert.ToByte throws for characters above code
        /// 255.
        /// </summary>
        public static bool BolNum(string temp)
        {
            for (int i = 0; i < temp.Length; i++)
            {
                byte asciicode = Convert.ToByte(temp[i]);
                if ((asciicode < 48) || (asciicode > 57))
                {
                    return true;
                }
            }
            return false;
        }

        private void UPBTN_MouseEnter(object sender, EventArgs e)
        {
            string colorName = "#CFCFCF";
            ColorConverter colorConverter = new ColorConverter();
            // Hover colour; #E6E6E6 is the resting colour, matching the designer's 230,230,230.
            UPBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }

        private void UPBTN_MouseLeave(object sender, EventArgs e)
        {
            string colorName = "#E6E6E6";
            ColorConverter colorConverter = new ColorConverter();
            UPBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }

        private void UPBTN_MouseDown(object sender, MouseEventArgs e)
        {
            string colorName = "#B8B8B8";
            ColorConverter colorConverter = new ColorConverter();
            UPBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
            // The value changes on MouseDown, so each press adds exactly one regardless of release
            // position.
            int i = int.Parse(NUM.Text);
            i++;
            NUM.Text = i.ToString();
        }

        private void UPBTN_MouseUp(object sender, MouseEventArgs e)
        {
            string colorName = "#CFCFCF";
            ColorConverter colorConverter = new ColorConverter();
            UPBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }

        private void DOWNBTN_MouseEnter(object sender, EventArgs e)
        {
            string colorName = "#CFCFCF";
            ColorConverter colorConverter = new ColorConverter();
            DOWNBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }

        private void DOWNBTN_MouseLeave(object sender, EventArgs e)
        {
            string colorName = "#E6E6E6";
            ColorConverter colorConverter = new ColorConverter();
            DOWNBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }

        private void DOWNBTN_MouseDown(object sender, MouseEventArgs e)
        {
            string colorName = "#B8B8B8";
            ColorConverter colorConverter = new ColorConverter();
            DOWNBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
            int i = int.Parse(NUM.Text);

            // Decrementing stops at 0; zero is then rejected by Start_Click.
            if ( i <= 0)
            {
                return;
            }
            else
            {
                i--;
                NUM.Text = i.ToString();
            }

        }

        private void DOWNBTN_MouseUp(object sender, MouseEventArgs e)
        {
            string colorName = "#E6E6E6";
            ColorConverter colorConverter = new ColorConverter();
            DOWNBTN.BackColor = (Color)colorConverter.ConvertFromString(colorName);
        }
        #region 控件左键移动
        private void menuStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.leftflag = true;                  //鼠标左键按下
                mousepoint.X = e.X;                    //设置当前鼠标到窗体顶部坐标
                mousepoint.Y = e.Y;                    //设置当前鼠标到窗体左部坐标
            }
        }

        private void menuStrip1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftflag)
            {
                leftflag = false;                      //设置标志状态为左键没有按下
            }
        }

        private void menuStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftflag)
            {
                Left = MousePosition.X - mousepoint.X;  //根据鼠标左键按下的时间计算目前窗体距离屏幕左侧坐标
                Top = MousePosition.Y - mousepoint.Y;   //根据鼠标左键按下的时间计算目前窗体距离屏幕顶部坐标
            }
        }
        #endregion
        #region 窗体左键移动
        /// <summary>
        /// mousepoint stores the cursor offset inside the form at the press; subtracting it from
        /// the screen position keeps that point under the cursor. Pressing at (40,10) and moving to
        /// screen (540,310) puts the form at (500,300).
        /// </summary>
        private void ClassTimer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.leftflag = true;                  //鼠标左键按下
                mousepoint.X = e.X;                    //设置当前鼠标到窗体顶部坐标
                mousepoint.Y = e.Y;                    //设置当前鼠标到窗体左部坐标
            }
        }

        private void ClassTimer_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftflag)
            {
                leftflag = false;                      //设置标志状态为左键没有按下
            }
        }

        private void ClassTimer_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftflag)
            {
                Left = MousePosition.X - mousepoint.X;  //根据鼠标左键按下的时间计算目前窗体距离屏幕左侧坐标
                Top = MousePosition.Y - mousepoint.Y;   //根据鼠标左键按下的时间计算目前窗体距离屏幕顶部坐标         
            }
        }
        #endregion

        private void Con_MouseWheel(object sender, MouseEventArgs e)
        {

            // Any delta that is not positive decrements, with the same floor of 0 as the down
            // button.
            if (e.Delta > 0)
            {
                
                int i = int.Parse(NUM.Text);
                i++;
                NUM.Text = i.ToString();
            }
            else
            {
                int i = int.Parse(NUM.Text);
                if (i <= 0)
                {
                    return;
                }
                else
                {
                    i--;
                    NUM.Text = i.ToString();
                }

            }

        }
        public string GetHtmlFromUrl(string url)
        {

            //检查URL是否为空

            if (url == null || url.Trim() == "")
            {

                // 为空则返回空

                return null;

            }

            string srcString;

            //创建httpWebRequest对象

            try
            {

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Trim());

                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";  //定义请求代理

                request.Method = "GET";  //定义请求方法

                // 30000 * 60 = 1,800,000 ms, which is 30 minutes.
                request.Timeout = (30000 * 60);//定义请求超时时间，为30分钟

                //获取httpWebResponse

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //获取httpWebResponse的响应流

                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                srcString = reader.ReadToEnd();
                reader.Close();

            }
            catch (Exception)
            {
                srcString = null;

            }

            return srcString;//返回网址页面的源代码
        }
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = Timer.ResourceBox.CL1;

        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = Timer.ResourceBox.CL11;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = Timer.ResourceBox.CL3;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            RWL.Visible = false;
            Process thisProc = Process.GetCurrentProcess();
            thisProc.Kill();

        }
        protected override CreateParams CreateParams //Box shadow
        {
            get
            {
                // CreateParams is read when the handle is created, which refreshes m_aeroEnabled
                // before any WM_NCPAINT arrives.
                m_aeroEnabled = CheckAeroEnabled();

                CreateParams cp = base.CreateParams;
                if (!m_aeroEnabled)
                    cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        private bool CheckAeroEnabled()
        {
            // dwmapi.dll exists only from Windows version 6 on; calling it earlier would fail to
            // load the library.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                // The returned HRESULT is ignored; on failure enabled stays 0 and composition
                // counts as off.
                DwmIsCompositionEnabled(ref enabled);
                return enabled == 1;
            }
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCPAINT:                        // box shadow
                    if (m_aeroEnabled)
                    {
                        var v = 2;
                        DwmSetWindowAttribute(this.Handle, 2, ref v, 4);
                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1
                        };
                        // Extending the frame 1 pixel on each side into the client area lets DWM
                        // draw a shadow around the borderless form.
                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);

            // Reporting client-area hits as caption hits lets Windows drag the borderless form
            // from any empty spot.
            if (m.Msg == WM_NCHITTEST && (int)m.Result == HTCLIENT) //Drag Form
                m.Result = (IntPtr)HTCAPTION;
        }
    }
}
