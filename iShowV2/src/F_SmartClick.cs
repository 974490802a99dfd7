using System;
using System.Drawing;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Records the clicks for SmartClick and takes its loop count, page wait limit and crop choice.
    /// While recording the window steps aside; each left click elsewhere is recorded, a right click
    /// ends the recording.
    /// </summary>
    public class F_SmartClick : hstform
    {
        public iEvent iETemp = new iEvent();
        public int Amount = 10;//循环次数
        public int WaitMax = 30;//最大等待时间(秒)
        public bool Effe = false;//是否裁切
        public bool TestOK = false;//测试结果
        public ListBox listBox1 = new ListBox();
        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
        public hstcheckbox checkBox1 = new hstcheckbox();
        public Label label1 = new Label();
        private hstbutton button4 = new hstbutton();
        private hstbutton button1 = new hstbutton();
        private hstbutton button2 = new hstbutton();
        private hstbutton button3 = new hstbutton();
        private Timer timer1 = new Timer();
        private bool recording = false;
        private MouseButtons lastButtons = MouseButtons.None;
        private DateTime lastClick;

        public F_SmartClick()
        {
            Text = "SmartClick设置";
            Size = new Size(440, 360);
            listBox1.SetBounds(15, 40, 300, 120);
            button4.Text = "记录点击";
            button4.SetBounds(325, 40, 100, 28);
            button4.Click += new EventHandler(button4_Click);
            F_SetDefault.AddRow(this, "循环次数:", textBox1, 170);
            F_SetDefault.AddRow(this, "最大等待(秒):", textBox2, 205);
            textBox1.Text = Amount.ToString();
            textBox2.Text = WaitMax.ToString();
            checkBox1.Text = "对收获的图片自动裁切";
            checkBox1.SetBounds(15, 240, 300, 20);
            label1.BackColor = Color.Transparent;
            label1.SetBounds(15, 265, 400, 20);
            button1.Text = "启动";
            button1.SetBounds(135, 300, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "测试点击";
            button2.SetBounds(235, 300, 90, 28);
            button2.Click += new EventHandler(button2_Click);
            button3.Text = "取消";
            button3.SetBounds(335, 300, 90, 28);
            button3.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { listBox1, button4, checkBox1, label1, button1, button2, button3 });
            timer1.Interval = 20;
            timer1.Tick += new EventHandler(timer1_Tick);
            VisibleChanged += new EventHandler(F_SmartClick_VisibleChanged);
        }

        private void F_SmartClick_VisibleChanged(object sender, EventArgs e)
        {
            label1.Text = TestOK ? "测试结果: 测试点击已打开网页" : "测试结果: 尚未通过测试";
        }

        // Starts recording: the window steps aside to the corner of the screen.
        private void button4_Click(object sender, EventArgs e)
        {
            iETemp = new iEvent();
            listBox1.Items.Clear();
            recording = true;
            lastButtons = Control.MouseButtons;
            lastClick = DateTime.Now;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Right - Width, screen.Bottom - Height);
            Text = "正在记录: 单击鼠标左键记录, 右键结束";
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            MouseButtons now = Control.MouseButtons;
            bool leftPressed = (now & MouseButtons.Left) != 0 && (lastButtons & MouseButtons.Left) == 0;
            bool rightPressed = (now & MouseButtons.Right) != 0 && (lastButtons & MouseButtons.Right) == 0;
            lastButtons = now;
            if (leftPressed && !Bounds.Contains(Control.MousePosition))
                Record(Control.MousePosition);
            if (rightPressed)
                StopRecording();
        }

        public void Record(Point p)
        {
            iETemp.Add(p, (int)(DateTime.Now - lastClick).TotalMilliseconds);
            lastClick = DateTime.Now;
        }

        // Ends recording: the window comes back and lists the recorded points.
        public void StopRecording()
        {
            recording = false;
            timer1.Enabled = false;
            Text = "SmartClick设置";
            CenterToScreen();
            listBox1.Items.Clear();
            for (int i = 0; i < iETemp.Points.Count; i++)
                listBox1.Items.Add((i + 1) + ": (" + iETemp.Points[i].X + ", " + iETemp.Points[i].Y + ")  等待 " + iETemp.Pauses[i] + " 毫秒");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (ReadChoices())
                DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (ReadChoices())
                DialogResult = DialogResult.No;
        }

        private bool ReadChoices()
        {
            if (recording)
                StopRecording();
            if (iETemp.Points.Count == 0)
            {
                MessageBox.Show("请先记录至少一次点击.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!int.TryParse(textBox1.Text, out Amount) | !int.TryParse(textBox2.Text, out WaitMax))
            {
                MessageBox.Show("循环次数和最大等待时间须为数字.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            Effe = checkBox1.Checked;
            return true;
        }
    }
}
