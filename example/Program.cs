/*
 * Runs the library parts end to end as a desktop program would. It saves an English and French
 * phrase table with favSerializer and prints it back from favDeserialize. It builds a one-group
 * thesaurus, saves it with saveThesaurusLibrary, reloads it and prints the group's words. Last, it
 * builds a form of three named controls, registers each with Element, opens the help window and
 * runs the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Cmain;
using Detail;
using Welnoren;

namespace Example
{
    /// <summary>
    /// Calls the three parts as a program does: saves and reads back phrases and a thesaurus,
    /// then opens a form in help mode.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The trailing backslash lets file names be appended directly, e.g. dir +
            // "phrases.dat".
            string dir = Application.StartupPath + "\\";

            PhrasesObject phrases = new PhrasesObject();
            // The outer key is a language code and the inner table maps a phrase key to its text
            // in that language.
            phrases.myDic["en"] = new Dictionary<string, string> { { "hello", "Hello" }, { "bye", "Goodbye" } };
            phrases.myDic["fr"] = new Dictionary<string, string> { { "hello", "Bonjour" }, { "bye", "Au revoir" } };
            Console.WriteLine("favSerializer: " + OprtLanguage.favSerializer(phrases, dir + "phrases.dat"));
            foreach (KeyValuePair<string, Dictionary<string, string>> language in OprtLanguage.favDeserialize(dir + "phrases.dat").myDic)
            {
                foreach (KeyValuePair<string, string> phrase in language.Value)
                {
                    Console.WriteLine("favDeserialize: " + language.Key + " " + phrase.Key + " = " + phrase.Value);
                }
            }

            WordsObject group = new WordsObject();
            group.wordsGroupID = "1";
            group.wordsGroupName = "fast";
            ContentH thesaurus = new ContentH();
            // wordsGroupNameH maps a group's name to its ID; the print loop below reads the ID
            // back through it.
            thesaurus.wordsGroupNameH[group.wordsGroupName] = group.wordsGroupID;
            foreach (string word in new string[] { "fast", "quick" })
            {
                WordObject w = new WordObject();
                w.word = word;
                w.partofspeech = "adj";
                group.wordslist[word] = w;
                // conH maps each word to a table from part of speech to the group holding that
                // word, so "quick" under "adj" leads to the group "fast".
                thesaurus.conH[word] = new Hashtable { { w.partofspeech, group } };
            }
            Console.WriteLine("saveThesaurusLibrary: " + ConvertThesaurus.saveThesaurusLibrary(thesaurus, dir + "thesaurus.dat"));
            ContentH back = ConvertThesaurus.loadThesaurusLibrary(dir + "thesaurus.dat");
            // Follows the reloaded index from a word to its group: conH["quick"]["adj"].
            WordsObject backGroup = (WordsObject)((Hashtable)back.conH["quick"])["adj"];
            foreach (WordObject w in backGroup.wordslist.Values)
            {
                Console.WriteLine("loadThesaurusLibrary: group " + back.wordsGroupNameH[backGroup.wordsGroupName] + " " + backGroup.wordsGroupName + ": " + w.word);
            }

            Form form = new Form();
            // Elem builds help keys as form name, dot, control name, so these names yield keys
            // such as "MainForm.save"; a control with no entry shows "No introduction".
            form.Name = "MainForm";
            form.Text = "Example";
            Button save = new Button();
            save.Name = "save";
            save.Text = "Save";
            TextBox title = new TextBox();
            title.Name = "title";
            title.Text = "Title";
            title.Top = 30;
            Label status = new Label();
            status.Name = "status";
            status.Text = "Ready";
            status.Top = 60;
            form.Controls.AddRange(new Control[] { save, title, status });

            // Load fills the help table before any control can ask for its text.
            Element.Load();
            foreach (Control control in form.Controls)
            {
                Element.AddEvent(control);
            }
            Element.Open();
            // Blocks until the main form closes.
            Application.Run(form);
        }
    }
}
