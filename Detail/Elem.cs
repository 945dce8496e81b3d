using System;
using System.Windows.Forms;
namespace Detail
{
    /// <summary>
    /// 帮助窗口
    /// </summary>
    /// <remarks>Driven by Element; shows the help text of one control at a time.</remarks>
    public class Elem : Form
    {
        /// <summary>
        /// Help texts: keys take the form "FormName.ControlName", values are the texts.
        /// </summary>
        public System.Collections.Hashtable ht = new System.Collections.Hashtable();
        public bool target;
        private TextBox text = new TextBox();

        public Elem()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        /// <summary>
        /// 显示指定控件的帮助
        /// </summary>
        public void showtext(Form f, Control c)
        {
            Text = f.Text + ">" + c.Text;
            if (ht.Contains(f.Name + "." + c.Name))
            {
                text.Text = ht[f.Name + "." + c.Name].ToString();
            }
            else
            {
                text.Text = "No introduction";
            }
        }
    }
}
