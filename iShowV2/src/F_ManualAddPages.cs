using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Takes typed addresses, one a line.
    /// </summary>
    public class F_ManualAddPages : hstform
    {
        public string[] strs;
        public TextBox textBox1 = new TextBox();
        private hstbutton button1 = new hstbutton();
        private hstbutton button2 = new hstbutton();

        public F_ManualAddPages()
        {
            Text = "手动输入网址(每行一个)";
            Size = new Size(460, 300);
            textBox1.Multiline = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.SetBounds(12, 38, 436, 200);
            button1.Text = "确定";
            button1.SetBounds(258, 250, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "取消";
            button2.SetBounds(358, 250, 90, 28);
            button2.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { textBox1, button1, button2 });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            foreach (string line in textBox1.Lines)
                if (line.Trim() != "")
                    lines.Add(line.Trim());
            strs = lines.ToArray();
            DialogResult = DialogResult.OK;
        }
    }
}
