/*
 * Checks Element, which keeps its help window in a private static field. Helpers reach that window
 * and its text box through reflection, and LoadHelp writes a one-entry help.dat for Load to read.
 * The tests check that loading a table replaces the help texts while another root type leaves them
 * unchanged, that Open, Hide and Close drive the window, and that Display and a hover show a
 * control's help or the fallback text.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Detail;
using Xunit;

namespace Tests
{
    // Element keeps one help window in a static field, so all of its tests stay in this class.
    public class ElementTests
    {
        private static Elem Window()
        {
            // Reads Element's private static field "elm", the help window the tests inspect.
            return (Elem)typeof(Element).GetField("elm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static string HelpText()
        {
            // The help text sits in Elem's private TextBox, so it is read through reflection.
            return ((TextBox)typeof(Elem).GetField("text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window())).Text;
        }

        private static void LoadHelp(object text)
        {
            using (FileStream fs = File.Create(Application.StartupPath + "\\help.dat"))
            {
                // "Main.ok" matches the form named "Main" and button "ok" that OnForm builds.
                new BinaryFormatter().Serialize(fs, new Hashtable { { "Main.ok", text } });
            }
            Element.Load();
        }

        private static Button OnForm(string name)
        {
            // The button is added to a form so that the window title can be built from the form's
            // text.
            Form form = new Form();
            form.Name = "Main";
            form.Text = "Main window";
            Button button = new Button();
            button.Name = name;
            button.Text = "OK";
            form.Controls.Add(button);
            return button;
        }

        [Fact]
        public void LoadReadsHelpAndRefusesOtherTypes()
        {
            LoadHelp("Saves the form.");
            Hashtable loaded = Window().ht;
            Assert.Equal("Saves the form.", loaded["Main.ok"]);

            // A file whose root object is an ArrayList must leave the table loaded before in
            // place, so the same instance is expected.
            LoadHelp(new ArrayList());
            Assert.Same(loaded, Window().ht);
        }

        [Fact]
        public void OpenHideClose()
        {
            Element.Open();
            Assert.True(Window().Visible);
            Element.Hide();
            Assert.False(Window().Visible);
            Element.Close();
            Assert.True(Window().IsDisposed);
        }

        [Fact]
        public void DisplayAndHoverShowHelp()
        {
            LoadHelp("Saves the form.");
            Button ok = OnForm("ok");
            Element.Display(ok);
            // Title is the form's text, ">" and the control's text.
            Assert.Equal("Main window>OK", Window().Text);
            Assert.Equal("Saves the form.", HelpText());

            Button other = OnForm("other");
            Element.AddEvent(other);
            // OnMouseHover is protected, so it is invoked through reflection to raise MouseHover
            // as a real hover would; "Main.other" has no entry.
            typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(other, new object[] { EventArgs.Empty });
            Assert.Equal("No introduction", HelpText());
        }
    }
}
