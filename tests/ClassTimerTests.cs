using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassTimer.Tests
{
    public class ClassTimerTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private field by name; a misspelled name gives a NullReferenceException rather
        /// than a clear failure.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Private).GetValue(o);

        /// <summary>
        /// Calls the protected On* method so handlers run without real mouse input.
        /// </summary>
        static void Raise(Control c, string on, EventArgs e) => typeof(Control).GetMethod(on, Private).Invoke(c, new object[] { e });

        static MouseEventArgs Left(int x = 0, int y = 0) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

        // 运行 action；其间每个打开的模态窗口交给 done，done 为真（或 10 秒后）时关闭它。返回它们的标题
        static List<string> WhileModal(Action action, Func<Form, bool> done = null)
        {
            var seen = new List<string>();
            var clock = Stopwatch.StartNew();
            // A WinForms timer only ticks while the action pumps messages, as ShowDialog and
            // DoEvents do.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray copies first, because closing a form changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    if (done == null || done(f) || clock.Elapsed.TotalSeconds > 10)
                    {
                        // Only closed forms are recorded; a form that done refuses is offered
                        // again every 200 ms until 10 seconds pass.
                        seen.Add(f.Text);
                        f.Close();
                    }
            };
            timer.Start();
            // Disposed even on failure so it cannot fire into later tests.
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }

        static ClassTimer Shown()
        {
            var form = new ClassTimer();
            // Show creates the handle and raises Load, where the window does its startup work.
            form.Show();
            return form;
        }

        [Fact]
        public void StartOpensTheMainWindowAndDeletesALeftOverUpdate()
        {
            string update = Path.Combine(Environment.CurrentDirectory, "Update.exe");
            File.WriteAllText(update, "");
            using (var form = Shown())
            {
                Assert.False(File.Exists(update));
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("0", Get<Button>(form, "NUM").Text);
                Assert.Equal("分钟", Get<Label>(form, "L2").Text);
                Assert.Equal("开始计时", Get<Button>(form, "Start").Text);
                Assert.Equal(0, Get<PictureBox>(form, "pictureBox1").Top);
                // Either width or width minus one passes, allowing one pixel of rounding.
                Assert.InRange(Get<PictureBox>(form, "pictureBox1").Right, form.ClientSize.Width - 1, form.ClientSize.Width);
                Assert.NotNull(Get<NotifyIcon>(form, "RWL").Icon);
            }
        }

        [Fact]
        public void MinuteButtonsAndWheelCountAndNeverGoBelowZero()
        {
            using (var form = Shown())
            {
                var num = Get<Button>(form, "NUM");
                var up = Get<PictureBox>(form, "UPBTN");
                var down = Get<PictureBox>(form, "DOWNBTN");
                Raise(up, "OnMouseDown", Left());
                Raise(up, "OnMouseDown", Left());
                Assert.Equal("2", num.Text);
                // A delta of 120 is one wheel notch and adds one minute.
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal("3", num.Text);
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Raise(down, "OnMouseDown", Left());
                Raise(down, "OnMouseDown", Left());
                Raise(down, "OnMouseDown", Left());
                // From 2, three presses and one notch down would reach -2, but the count stops at
                // 0.
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal("0", num.Text);

                Raise(up, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color("#CFCFCF"), up.BackColor.ToArgb());
                Raise(down, "OnMouseDown", Left());
                Assert.Equal(Color("#B8B8B8"), down.BackColor.ToArgb());
                Raise(down, "OnMouseUp", Left());
                Assert.Equal(Color("#E6E6E6"), down.BackColor.ToArgb());
            }
        }

        static int Color(string html) => System.Drawing.ColorTranslator.FromHtml(html).ToArgb();

        [Fact]
        public void StartRefusesZeroAndOverlongTimesThenCountsDownInDIS()
        {
            using (var form = Shown())
            {
                var num = Get<Button>(form, "NUM");
                var start = Get<Button>(form, "Start");
                // Zero minutes is refused with one box, and 301 with another, leaving the button
                // unchanged.
                Assert.Equal(new[] { "提示" }, WhileModal(start.PerformClick));
                num.Text = "301";
                Assert.Equal(new[] { "防沉迷系统" }, WhileModal(start.PerformClick));
                Assert.Equal("开始计时", start.Text);

                num.Text = "1";
                var shown = new List<string>();
                // One minute starts at 01:00; returning true at 00:58 closes the countdown after
                // about two ticks.
                var seen = WhileModal(start.PerformClick, dis =>
                {
                    shown.Add(Get<Label>(dis, "SJ").Text);
                    return shown.Last() == "00:58";
                });
                Assert.Equal(new[] { "计时器" }, seen);
                Assert.Equal("01:00", shown.First());
                Assert.Contains("00:59", shown);
                Assert.Equal("停止计时", start.Text);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void DISSaysTimeIsUpAtZeroAndClosesOnReset()
        {
            // Both fields are static and read when DIS loads, so they are set before each window.
            // CSAO "1" reaches zero on the first tick.
            ClassTimer.GN = 0;
            ClassTimer.CSAO = "1";
            string last = null;
            WhileModal(() => new DIS().ShowDialog(), dis => (last = Get<Label>(dis, "SJ").Text) == "时间到");
            Assert.Equal("时间到", last);

            ClassTimer.GN = 1;
            ClassTimer.CSAO = "60";
            var clock = Stopwatch.StartNew();
            // done never agrees, so an empty list means DIS closed itself on its first tick, well
            // before the 10-second forced close.
            var seen = WhileModal(() => new DIS().ShowDialog(), dis => false);
            Assert.Empty(seen);
            Assert.True(clock.Elapsed.TotalSeconds < 5);
        }

        [Fact]
        public void StopSetsTheResetFlagAndTheTrayMenuShowsTheWindow()
        {
            using (var form = Shown())
            {
                var start = Get<Button>(form, "Start");
                Get<Button>(form, "NUM").Text = "1";
                // With no done, the countdown closes at once, but the main window stays hidden.
                WhileModal(start.PerformClick);
                Assert.False(form.Visible);

                Get<ToolStripMenuItem>(form, "显示主界面ToolStripMenuItem1").PerformClick();
                Assert.True(form.Visible);
                // Pressing the button while timing stops it with a box and sets GN to 1.
                Assert.Equal(new[] { "提示" }, WhileModal(start.PerformClick));
                Assert.Equal(1, ClassTimer.GN);
                Assert.Equal("开始计时", start.Text);
            }
        }

        [Fact]
        public void ClosingTheMainWindowHidesItToTheTray()
        {
            using (var form = Shown())
            {
                // Close hides to the tray instead of disposing; using still disposes at the end.
                form.Close();
                Assert.False(form.Visible);
                Assert.True(Get<NotifyIcon>(form, "RWL").Visible);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void ClosePictureSwapsItsImageOnHoverAndPress()
        {
            using (var form = Shown())
            {
                var close = Get<PictureBox>(form, "pictureBox1");
                var images = new List<System.Drawing.Image> { close.Image };
                Raise(close, "OnMouseEnter", EventArgs.Empty);
                images.Add(close.Image);
                Raise(close, "OnMouseDown", Left());
                images.Add(close.Image);
                Raise(close, "OnMouseLeave", EventArgs.Empty);
                images.Add(close.Image);
                // Normal, hover, pressed and left states each need their own 25×25 image.
                Assert.Equal(4, images.Distinct().Count());
                Assert.All(images, i => Assert.Equal(new System.Drawing.Size(25, 25), i.Size));
            }
        }

        [Fact]
        public void DraggingWithTheLeftButtonMovesTheWindow()
        {
            using (var form = Shown())
            {
                // A right-button press must not start a drag.
                Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 20, 0));
                Raise(form, "OnMouseMove", Left());
                var before = form.Location;
                Raise(form, "OnMouseDown", Left(10, 20));
                Raise(form, "OnMouseMove", Left());
                // The form keeps the 10,20 grab offset under the cursor.
                Assert.Equal(new System.Drawing.Point(Control.MousePosition.X - 10, Control.MousePosition.Y - 20), form.Location);
                Raise(form, "OnMouseUp", Left());
                // After mouse up, moving the mouse must leave the location alone.
                form.Location = before;
                Raise(form, "OnMouseMove", Left());
                Assert.Equal(before, form.Location);
            }
        }

        [Fact]
        public void WindowFrameAsksForADropShadowWhenThereIsNoComposition()
        {
            using (var form = new ClassTimer())
            {
                var cp = (CreateParams)typeof(Form).GetProperty("CreateParams", Private).GetValue(form);
                // Only this class-style bit is checked, whatever else is set.
                Assert.Equal(0x00020000, cp.ClassStyle & 0x00020000);
            }
        }

        [Fact]
        public void UpdaterPutsItselfInPlaceOfTimerExeAndTheRestartedProgramDeletesIt()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh folder per run keeps leftovers from earlier runs out.
            string dir = Path.Combine(Path.GetTempPath(), "TimerUpdate" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The copied program needs its managed and native libraries and config beside it.
            foreach (string f in Directory.GetFiles(here, "*.dll").Concat(Directory.GetFiles(here, "*.so")).Concat(Directory.GetFiles(here, "*.config")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            File.Copy(Path.Combine(here, "Timer.exe"), Path.Combine(dir, "Update.exe"));
            // Text stands in for the old program so the byte comparison proves it was overwritten.
            File.WriteAllText(Path.Combine(dir, "Timer.exe"), "旧版本");
            try
            {
                // 如 README 的启动命令：程序以 "\" 拼接的路径重启自己，Mono 由此读不出程序目录
                var start = new ProcessStartInfo("mono", "Update.exe UpdateCode") { WorkingDirectory = dir, UseShellExecute = false };
                // Lets mono and the native loader find the copied libraries in the new folder.
                start.EnvironmentVariables["MONO_PATH"] = dir;
                start.EnvironmentVariables["LD_LIBRARY_PATH"] = dir;
                var updater = Process.Start(start);
                Assert.True(updater.WaitForExit(30000));
                Assert.Equal(File.ReadAllBytes(Path.Combine(here, "Timer.exe")), File.ReadAllBytes(Path.Combine(dir, "Timer.exe")));
                var clock = Stopwatch.StartNew();
                // The restarted Timer.exe deletes Update.exe, which may take a moment, so poll for
                // up to 30 seconds.
                while (File.Exists(Path.Combine(dir, "Update.exe")) && clock.Elapsed.TotalSeconds < 30)
                    Thread.Sleep(200);
                Assert.False(File.Exists(Path.Combine(dir, "Update.exe")));
            }
            finally
            {
                // Kills every process whose command line holds the folder, including the restarted
                // program, so the folder can be deleted.
                Process.Start("pkill", "-f " + dir).WaitForExit();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateCheckGetsTheNewVersionAndItsLocationFromTheServer()
        {
            using (var form = new ClassTimer())
            {
                Func<string> ask = () => (string)typeof(ClassTimer).GetMethod("SERMESS", Private).Invoke(form, new object[] { "[CT]BBHCX[ED]" });
                // With nothing listening, the answer is "SS".
                Assert.Equal("SS", ask());

                // 服务器读完请求后重置连接：当作没有服务器
                var listener = new TcpListener(IPAddress.Loopback, 8885);
                listener.Start();
                var reset = new Thread(() =>
                {
                    Socket peer = listener.AcceptSocket();
                    peer.Receive(new byte[1024]);
                    // Zero linger makes Close send a reset instead of a normal shutdown.
                    peer.LingerState = new LingerOption(true, 0);
                    peer.Close();
                });
                reset.Start();
                Assert.Equal("SS", ask());
                reset.Join();
                listener.Stop();

                string served = typeof(ClassTimerTests).Assembly.Location; // 版本 1.0.0.0
                var server = Process.Start(new ProcessStartInfo("mono", "UpdateServer.exe \"" + served + "\"") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false });
                try
                {
                    string answer = ask();
                    // Up to 50 retries of 200 ms give the server about 10 seconds to start.
                    for (int i = 0; answer == "SS" && i < 50; i++)
                    {
                        Thread.Sleep(200);
                        answer = ask();
                    }
                    Assert.Equal("1.0.0.0", answer);
                    // The served version must differ from BBH for an update to be offered.
                    Assert.NotEqual(ClassTimer.BBH, answer);
                    string location = form.GetHtmlFromUrl("http://127.0.0.1/API/GetUpdateLoca/Timer.php");
                    Assert.Equal(File.ReadAllBytes(served), new WebClient().DownloadData(location));

                    // Load 开出的线程答应更新而下载失败：窗口上的字仍在窗口的线程上改
                    string update = Path.Combine(Environment.CurrentDirectory, "Update.exe");
                    var threads = new List<int>();
                    try
                    {
                        using (var shown = new ClassTimer())
                        {
                            var ugt = Get<Label>(shown, "UGT");
                            // Records the thread of every text change on the label.
                            ugt.TextChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                            // 提示框在更新线程上：像用户一样在它自己的线程上作答，且每个只答一次
                            var boxes = new List<Form>();
                            WhileModal(() =>
                            {
                                shown.Show();
                                shown.Hide(); // 藏起窗口：Mono 下两个线程同时作画会在 libgdiplus 里互相等住
                                var clock = Stopwatch.StartNew();
                                // DoEvents lets text changes posted from the update thread run
                                // here.
                                while (ugt.Text != "更新失败" && clock.Elapsed.TotalSeconds < 30)
                                    Application.DoEvents();
                            }, box =>
                            {
                                if (!boxes.Contains(box))
                                {
                                    boxes.Add(box);
                                    if (box.Text == "提示")
                                        Directory.CreateDirectory(update); // 下载不能写到这里
                                    // DialogResult is set on the box's own thread and closes it as
                                    // a Yes.
                                    box.BeginInvoke((MethodInvoker)delegate { box.DialogResult = DialogResult.Yes; });
                                }
                                // Never lets WhileModal close a box itself; each one is answered
                                // above.
                                return false;
                            });
                            // The Yes box comes first, then an untitled error box.
                            Assert.Equal(new[] { "提示", "" }, boxes.Select(f => f.Text));
                            Assert.Equal("更新失败", ugt.Text);
                            // Every change must run on the test thread that owns the window.
                            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads.Distinct());
                        }
                    }
                    finally
                    {
                        // Removes the folder that blocked the download.
                        Directory.Delete(update);
                    }
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }
    }
}
