using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Asks for the defaults when no default preset was found, and writes Default.xml beside the
    /// program.
    /// </summary>
    public class F_SetDefault : hstform
    {
        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        private hstbutton button1 = new hstbutton();
        private hstbutton button2 = new hstbutton();
        private hstbutton button3 = new hstbutton();

        public F_SetDefault()
        {
            Text = "设置默认选项";
            Size = new Size(420, 220);
            AddRow(this, "存储目录:", textBox1, 40);
            AddRow(this, "命名模板:", textBox2, 75);
            AddRow(this, "线程数上限:", textBox3, 110);
            textBox1.Width = 200;
            textBox2.Text = "<ID>";
            textBox3.Text = "10";
            button3.Text = "浏览";
            button3.SetBounds(320, 40, 70, 24);
            button3.Click += new EventHandler(button3_Click);
            button1.Text = "确定";
            button1.SetBounds(200, 160, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "取消";
            button2.SetBounds(300, 160, 90, 28);
            button2.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { button1, button2, button3 });
        }

        // A label and its box in one row below the title bar.
        public static void AddRow(Form f, string caption, Control box, int y)
        {
            Label l = new Label();
            l.Text = caption;
            l.BackColor = Color.Transparent;
            l.SetBounds(15, y + 3, 95, 20);
            box.SetBounds(110, y, 280, 24);
            f.Controls.Add(l);
            f.Controls.Add(box);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
                textBox1.Text = fd.SelectedPath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int threads;
            if (textBox1.Text.Trim() == "" || !Directory.Exists(textBox1.Text.Trim()))
            {
                MessageBox.Show("请设置正确的存储目录.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!int.TryParse(textBox3.Text, out threads))
            {
                MessageBox.Show("线程数上限的设置中存在非数字字符.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Settings s = new Settings();
            s.TargetPath = textBox1.Text.Trim();
            s.FileNameTemplet = textBox2.Text;
            s.ThreadLimit = threads;
            s.SetTitle = @"Default(默认)";
            s.SaveSettings(Application.StartupPath + @"\Default.xml");
            DialogResult = DialogResult.OK;
        }
    }
}
