/*
 * Gives static access to one shared help window (Elem). Load fills that window's Hashtable from
 * help.dat in the application folder, and a binder limits which types the file may contain.
 * AddEvent makes hovering over a control show its help in the window, and can also attach a
 * balloon tooltip. Help text is keyed by "FormName.ControlName", so Load should run before
 * AddEvent for tooltips to find their entries.
 */
using System;
using System.Windows.Forms;
namespace Detail
{
    /// <summary>
    /// 帮助窗口容器
    /// </summary>
    /// <remarks>禁止直接把Elem集成到项目中,直接使用CSharpHelp进行操作</remarks>
    public class Element
    {
        /// <summary>
        /// Every static method works on this one instance, so all forms share the same help window
        /// and table.
        /// </summary>
        private static Elem elm = new Elem();
        #region 静态方法

        public static void  Load()
        {
            System.IO.FileStream fs = null;
            try
            {
                // If the file is missing, the table keeps its current contents and no error is
                // raised.
                if (System.IO.File.Exists(Application.StartupPath + "\\help.dat"))
                {
                    fs = new System.IO.FileStream(Application.StartupPath + "\\help.dat", System.IO.FileMode.OpenOrCreate);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // If the stream holds any type the binder rejects, Deserialize throws. The
                    // empty catch absorbs it, so the table is left unassigned.
                    bf.Binder = new HelpDataBinder();
                    elm.ht=(System.Collections.Hashtable)bf.Deserialize(fs);
                    fs.Close();
                }
            }
            catch { }
            finally
            {
                // Closes the stream when Deserialize throws before reaching the close inside the
                // try.
                if (fs != null) fs.Close();
            }
        }
        /// <summary>
        /// 开启帮助模式
        /// </summary>
        public static void Open()
        {
            elm.Show();
        }
        /// <summary>
        /// 隐藏帮助模式.
        /// </summary>
        public static void Hide()
        {
            elm.Hide();
        }
        /// <summary>
        /// 关闭帮助模式
        /// </summary>
        public static void Close()
        {
            elm.Close();
        }
        /// <summary>
        /// 显示指定窗口的帮助
        /// </summary>
        /// <param name="_control"></param>
        public static void Display(Control _control)
        {
            // The lookup uses the control's containing form, as the hover handler does.
            elm.showtext(_control.FindForm(), _control);
        }
        /// <summary>
        /// 为指定控件添加帮助事件
        /// </summary>
        /// <param name="_control"></param>
        public static void AddEvent(Control _control)
        {
            _control.MouseHover += new EventHandler(_control_MouseHover);
            if (showToolTip)
            {
                System.Windows.Forms.ToolTip tool = new ToolTip();
                // Delays are in milliseconds: the tooltip appears after a 2 s hover and stays up
                // to 10 minutes.
                tool.AutoPopDelay = 600000;
                tool.InitialDelay = 2000;
                tool.ReshowDelay = 500;
                tool.ShowAlways = false;
                tool.IsBalloon = true;
                tool.UseFading = true;
                tool.UseAnimation = true;
                tool.ToolTipIcon = ToolTipIcon.Info;
                Form f = _control.FindForm();
                tool.ToolTipTitle = f.Text + ">" + _control.Text;
                // For example, form "MainForm" with control "btnOk" gives the key
                // "MainForm.btnOk". A missing key gets fixed text instead.
                if (elm.ht.Contains(f.Name + "." + _control.Name))
                {
                    tool.SetToolTip(_control, elm.ht[f.Name + "." + _control.Name].ToString());
                }
                else
                {
                    tool.SetToolTip(_control, "No introduction");
                }
                
            }
            
            
        }

        #region
        public static void _control_MouseHover(object sender, EventArgs e)
        {
            elm.target = false;
            Control got = (Control)sender;
            Form fm = got.FindForm();
            elm.showtext(fm, got);

        }
        #endregion

        /// <summary>
        /// This is read only inside AddEvent, so changing it does not affect controls already
        /// registered.
        /// </summary>
        public static bool showToolTip = true;

        #endregion

        /// <summary>
        /// 只允许帮助数据所需的类型
        /// </summary>
        private sealed class HelpDataBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unresolved name return null. Null matches none of the
                // allowed types, so it is rejected too.
                Type found = Type.GetType(typeName + ", " + assemblyName, false);
                if (found == typeof(System.Collections.Hashtable)
                    || found == typeof(string)
                    || found == typeof(object[])
                    || found == typeof(string[]))
                {
                    return found;
                }
                throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
