using System;
using System.Drawing;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Names a preset before it is saved into the Settings folder.
    /// </summary>
    public class F_SaveSettings : hstform
    {
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        public TextBox textBox4 = new TextBox();
        public TextBox textBox5 = new TextBox();
        private hstbutton button1 = new hstbutton();
        private hstbutton button2 = new hstbutton();

        public F_SaveSettings()
        {
            Text = "存入预置列表";
            Size = new Size(420, 250);
            F_SetDefault.AddRow(this, "预置标题:", textBox2, 40);
            F_SetDefault.AddRow(this, "站点地址:", textBox3, 75);
            F_SetDefault.AddRow(this, "示例页面:", textBox4, 110);
            F_SetDefault.AddRow(this, "文件名:", textBox5, 145);
            button1.Text = "确定";
            button1.SetBounds(200, 190, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "取消";
            button2.SetBounds(300, 190, 90, 28);
            button2.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { button1, button2 });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox5.Text.Trim() == "")
            {
                MessageBox.Show("请输入文件名.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
