using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Confirms a download task: its name, the preset it runs with and the two default options.
    /// </summary>
    public class F_VerifySettings : hstform
    {
        public string TaskName_ = "";
        public string Sts = "";//选用的设置文档,""为当前界面设置
        public bool DefaultCommon;
        public bool DefaultWrong;
        public TextBox textBox1 = new TextBox();
        public ListBox listBox1 = new ListBox();
        public hstcheckbox checkBox1 = new hstcheckbox();
        public hstcheckbox checkBox2 = new hstcheckbox();
        private List<string> paths = new List<string>();
        private hstbutton button1 = new hstbutton();
        private hstbutton button2 = new hstbutton();

        public F_VerifySettings(string taskName, int addressCount, bool defaultCommon, string targetFolder, bool blueSkin)
        {
            Text = "确认下载任务";
            Size = new Size(440, 380);
            F_SetDefault.AddRow(this, "任务名称:", textBox1, 40);
            textBox1.Text = taskName;
            Label info = new Label();
            info.Text = "网址盒子共 " + addressCount + " 个网址\r\n存储目录: " + targetFolder;
            info.BackColor = Color.Transparent;
            info.SetBounds(15, 72, 400, 34);
            checkBox1.Text = "常规设置以默认设置为准";
            checkBox1.Checked = defaultCommon;
            checkBox1.SetBounds(15, 110, 300, 20);
            checkBox2.Text = "任务错误时采用程序默认选项";
            checkBox2.SetBounds(15, 134, 300, 20);
            listBox1.SetBounds(15, 160, 410, 140);
            listBox1.Items.Add("当前界面中的设置");
            paths.Add("");
            List<string> files = new List<string>();
            if (File.Exists(Application.StartupPath + @"\Default.xml"))
                files.Add(Application.StartupPath + @"\Default.xml");
            if (Directory.Exists(Application.StartupPath + @"\Settings"))
                files.AddRange(Directory.GetFiles(Application.StartupPath + @"\Settings", "*.xml"));
            foreach (string f in files)
            {
                try
                {
                    listBox1.Items.Add(Form1.GetSettings(f).SetTitle);
                    paths.Add(f);
                }
                catch { }
            }
            listBox1.SelectedIndex = 0;
            button1.Text = "开始下载";
            button1.SetBounds(235, 315, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "取消";
            button2.SetBounds(335, 315, 90, 28);
            button2.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { info, checkBox1, checkBox2, listBox1, button1, button2 });
            BackColor = blueSkin ? Color.FromArgb(185, 209, 234) : Color.FromArgb(204, 232, 180);
            button1.BackColor = button2.BackColor = blueSkin ? Color.DeepSkyBlue : Color.YellowGreen;
            checkBox1.CheckBoxBackColor = checkBox2.CheckBoxBackColor = button1.BackColor;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入任务名称.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            TaskName_ = textBox1.Text.Trim();
            Sts = paths[Math.Max(0, listBox1.SelectedIndex)];
            DefaultCommon = checkBox1.Checked;
            DefaultWrong = checkBox2.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
