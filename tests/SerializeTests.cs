/*
 * Round-trips phrase tables and a thesaurus through their save and load calls and checks the
 * failure results. Saves report "true" or "false" as strings, while loads return null on failure.
 * Tests run one at a time, and the phrase test closes the modal box left by a failed load so that
 * later tests can use forms again.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cmain;
using Welnoren;
using Xunit;

// The parts keep their state in static fields and pump window messages, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SerializeTests
    {
        [Fact]
        public void PhrasesSaveAndLoad()
        {
            PhrasesObject phrases = new PhrasesObject();
            phrases.myDic["en"] = new Dictionary<string, string> { { "open", "Open" }, { "close", "Close" } };
            phrases.myDic["fr"] = new Dictionary<string, string> { { "open", "Ouvrir" } };
            string file = Path.GetTempFileName();

            Assert.Equal("true", OprtLanguage.favSerializer(phrases, file));
            Dictionary<string, Dictionary<string, string>> back = OprtLanguage.favDeserialize(file).myDic;
            // xUnit compares the nested dictionaries by content, so each language and phrase must
            // match.
            Assert.Equal(phrases.myDic, back);
            // A missing file gives null.
            Assert.Null(OprtLanguage.favDeserialize(file + ".missing"));

            // loadThread tells of the failure in a modal message box, which disables the other
            // forms until a user closes it; close it here as the user would.
            Form box = null;
            // Polls every 10 ms until a visible modal form appears; the box runs on another
            // thread, so Close is marshalled to it with Invoke.
            while (box == null)
            {
                Thread.Sleep(10);
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Modal && Application.OpenForms[i].Visible) box = Application.OpenForms[i];
                }
            }
            box.Invoke(new MethodInvoker(box.Close));
        }

        [Fact]
        public void ThesaurusSaveAndLoad()
        {
            WordsObject group = new WordsObject();
            group.wordsGroupID = "1";
            // Non-ASCII words check that Chinese text survives the round trip.
            group.wordsGroupName = "快";
            foreach (string word in new[] { "快", "迅速" })
            {
                WordObject w = new WordObject();
                w.word = word;
                w.partofspeech = "adj";
                group.wordslist[word] = w;
            }
            ContentH ch = new ContentH();
            ch.wordsGroupNameH[group.wordsGroupName] = group.wordsGroupID;
            // Only "迅速" is indexed, yet both words come back through the group's wordslist, so the
            // group is saved with its members.
            ch.conH["迅速"] = new Hashtable { { "adj", group } };
            string file = Path.GetTempFileName();

            Assert.Equal("true", ConvertThesaurus.saveThesaurusLibrary(ch, file));
            ContentH back = ConvertThesaurus.loadThesaurusLibrary(file);
            Assert.Equal("1", back.wordsGroupNameH["快"]);
            WordsObject backGroup = (WordsObject)((Hashtable)back.conH["迅速"])["adj"];
            Assert.Equal("快", ((WordObject)backGroup.wordslist["快"]).word);
            Assert.Equal("迅速", ((WordObject)backGroup.wordslist["迅速"]).word);
        }

        [Fact]
        public void SaveToMissingFolderAndLoadOfOtherFileFail()
        {
            string missing = Path.Combine(Path.GetTempPath(), "no-such-folder", "x.dat");
            // The folder does not exist, so both saves report "false".
            Assert.Equal("false", OprtLanguage.favSerializer(new PhrasesObject(), missing));
            Assert.Equal("false", ConvertThesaurus.saveThesaurusLibrary(new ContentH(), missing));

            string other = Path.GetTempFileName();
            File.WriteAllText(other, "not a thesaurus");
            // A plain text file cannot be read as a thesaurus and gives null.
            Assert.Null(ConvertThesaurus.loadThesaurusLibrary(other));

            ContentH foreign = new ContentH();
            // A StringBuilder in reserveParsList still saves, but loading that file is expected to
            // give null.
            foreign.reserveParsList.Add(new System.Text.StringBuilder("not a thesaurus type"));
            Assert.Equal("true", ConvertThesaurus.saveThesaurusLibrary(foreign, other));
            Assert.Null(ConvertThesaurus.loadThesaurusLibrary(other));
        }
    }
}
