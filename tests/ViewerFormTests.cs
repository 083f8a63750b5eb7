/*
 * Gives each test its own temporary folder of empty files and a freshly shown ViewerForm, then
 * drives the form by clicking its named buttons and reads the results back from the list view, the
 * clipboard, text boxes or a saved XML file. A click that opens a modal dialog does not return
 * until the dialog closes, so AnswerDialogs must be called before such a click to close the dialog
 * from a timer. The IMDb tests write a title catalogue into the folder, name it through
 * IMDB_TITLES, and pump messages until the Cancel button hides. Dispose closes the form and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace fileScanToPayload.Tests
{
    // Drives the real form through its controls, as a user's clicks do.
    public class ViewerFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps each test's files apart, since xUnit builds a
        /// new instance, and so a new folder, for every test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly ViewerForm form;

        public ViewerFormTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // Three videos and a text file sit at the top level, and one video sits in "sub", so a
            // scan without subfolders lists 3 rows and a scan with them lists 4.
            foreach (string name in new[] { "the.matrix.1999.720p.mkv", "Alien.1979.avi", "heat.1995.mkv", "notes.txt", "sub/aliens.1986.avi" })
            {
                // The files are empty because only their names and extensions matter to a scan.
                File.WriteAllText(Path.Combine(folder, name), "");
            }

            // With a WinForms synchronization context, work posted to this thread runs whenever it
            // pumps messages, as DoEvents and modal dialog loops do.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new ViewerForm();
            // PerformClick does nothing on a button that cannot be selected, and a button cannot
            // be selected until the form is visible.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes "sub", a saved payload and a catalogue written by
            // ScanImdb.
            Directory.Delete(folder, true);
        }

        private T Get<T>(string name) where T : Control
        {
            // The indexer searches only the form's direct children by Name and returns null when
            // there is no match.
            return (T)form.Controls[name];
        }

        private ListView List
        {
            get { return Get<ListView>("lstvwMyFileList"); }
        }

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        private void Scan(bool includeSubdir)
        {
            Get<TextBox>("txtbxFolderToScan").Text = folder;
            Get<CheckBox>("chkBxIncludeSubdir").Checked = includeSubdir;
            Click("btnScanFolder");
        }

        private ListViewItem Row(string fileName)
        {
            // Each row's text is the file's full path, and Single throws unless exactly one row
            // matches it.
            return List.Items.Cast<ListViewItem>().Single(item => item.Text == Path.Combine(folder, fileName));
        }

        private static Control Find(Control parent, Func<Control, bool> match)
        {
            // Searches depth first in child order, returning either the child itself or a match
            // found inside it. Select is lazy, so the search stops at the first hit, and it yields
            // null when nothing matches.
            return parent.Controls.Cast<Control>().Select(child => match(child) ? child : Find(child, match)).FirstOrDefault(found => found != null);
        }

        private static void ClickInDialog(Form dialog, string button)
        {
            ((Button)Find(dialog, control => control is Button && control.Text == button)).PerformClick();
        }

        // Answers, in turn, each dialog that the next click opens.
        private void AnswerDialogs(params Action<Form>[] answers)
        {
            // Each answer is used once, for dialogs in the order they appear, for example a save
            // dialog and then the message box that follows it.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // A dialog stays in Application.OpenForms while it closes, so this list keeps it from
            // receiving the next answer.
            List<Form> answered = new List<Form>();
            // A Windows Forms timer ticks through the message loop, which keeps running inside a
            // modal dialog's own loop, so the handler runs while the click that opened the dialog
            // is still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form && open.Visible && !answered.Contains(open));
                if (dialog != null)
                {
                    answered.Add(dialog);
                    queue.Dequeue()(dialog);
                    // The timer stops once the last answer has been used, so with two answers it
                    // runs until the second dialog is handled.
                    timer.Enabled = queue.Count > 0;
                }
            };
            // The timer starts before the click because the click blocks until its dialog closes.
            timer.Start();
        }

        private void ScanImdb(params string[] titles)
        {
            // Writing the catalogue inside the temp folder lets Dispose delete it.
            string catalogue = Path.Combine(folder, "title.basics.tsv");
            // Writes a header row and then one row per title, with the title in the third column,
            // where the lookup reads primaryTitle.
            File.WriteAllLines(catalogue, new[] { "tconst\ttitleType\tprimaryTitle\toriginalTitle" }
                .Concat(titles.Select((title, index) => "tt" + index + "\tmovie\t" + title + "\t" + title)));
            // The variable applies to the whole process and is read when the lookup runs.
            Environment.SetEnvironmentVariable("IMDB_TITLES", catalogue);
            Click("btnScanImdb");
        }

        private void WaitWhileCancelShows()
        {
            // The 30-second limit turns a hung lookup into failing assertions instead of a hung
            // test run.
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            while (Get<Button>("btnCancelScan").Visible && DateTime.Now < giveUp)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void StartFillsFolderWithTheFolderOfAFileOnTheCommandLine()
        {
            // The test command names this test assembly, a file, by its full path.
            Assert.Equal(Path.GetDirectoryName(typeof(ViewerFormTests).Assembly.Location), Get<TextBox>("txtbxFolderToScan").Text);
            // The list has four columns: path, phrase, extension and IMDb title.
            Assert.Equal(new[] { "Value (path)", "Phrase", "Type", "imdb" }, List.Columns.Cast<ColumnHeader>().Select(column => column.Text));
        }

        [Fact]
        public void BrowsePutsTheChosenFolderIntoFolder()
        {
            AnswerDialogs(dialog =>
            {
                TreeView tree = (TreeView)Find(dialog, control => control is TreeView);
                // The node labelled "Personal" under the first root stands for the user's
                // documents folder, which is the path the assertion expects.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == "Personal");
                ClickInDialog(dialog, "OK");
            });
            Click("btnBrowse");
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Get<TextBox>("txtbxFolderToScan").Text);
        }

        [Fact]
        public void ScanFilesListsMatchingFilesAndSubfoldersOnlyWhenAsked()
        {
            Scan(false);
            Assert.Equal(3, List.Items.Count);
            ListViewItem row = Row("the.matrix.1999.720p.mkv");
            // The phrase is taken from the name without its extension, with the dots turned into
            // spaces, each word capitalised and a trailing space: "the.matrix.1999.720p" becomes
            // "The Matrix 1999 720P ".
            Assert.Equal(new[] { Path.Combine(folder, "the.matrix.1999.720p.mkv"), "The Matrix 1999 720P ", ".mkv", "" },
                row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text));

            Scan(true);
            // A rescan replaces the rows, so the count is 4 and not 7.
            Assert.Equal(4, List.Items.Count);
            Assert.Equal("Aliens 1986 ", Row("sub/aliens.1986.avi").SubItems[1].Text);

            Get<TextBox>("txtbxFolderToScan").Text = Path.Combine(folder, "missing");
            bool errorShown = false;
            AnswerDialogs(messageBox =>
            {
                errorShown = true;
                ClickInDialog(messageBox, "OK");
            });
            Click("btnScanFolder");
            Assert.True(errorShown);
            // After a missing folder, the form must show an error box and put the cursor back to
            // the default.
            Assert.Equal(Cursors.Default, form.Cursor);
        }

        [Fact]
        public void SelectAllAndSelectNoneCheckEveryRow()
        {
            Scan(false);
            Click("btnSelectAll");
            Assert.All(List.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
            Click("btnSelectNone");
            Assert.All(List.Items.Cast<ListViewItem>(), item => Assert.False(item.Checked));
        }

        [Fact]
        public void CopySelectedPutsPhraseTabPathOfCheckedRowsOnTheClipboard()
        {
            Scan(false);
            Clipboard.SetText("before");
            Click("btnCopySelected");
            // When no row is checked, copying leaves the clipboard as it was.
            Assert.Equal("before", Clipboard.GetText());

            Row("Alien.1979.avi").Checked = true;
            Click("btnCopySelected");
            // Each checked row is copied as its phrase, a tab, its path and a newline.
            Assert.Equal("Alien 1979 \t" + Path.Combine(folder, "Alien.1979.avi") + Environment.NewLine, Clipboard.GetText());
        }

        [Fact]
        public void SaveSelectedWritesAPayloadPerCheckedRowAndShowsTheFileName()
        {
            string saved = Path.Combine(folder, "payload.xml");
            Scan(false);
            Click("btnSelectAll");
            Row("heat.1995.mkv").Checked = false;
            Get<CheckBox>("chkSubset").Checked = true;
            AnswerDialogs(
                dialog =>
                {
                    ((ComboBox)Find(dialog, control => control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)).Text = saved;
                    ClickInDialog(dialog, "Save");
                },
                messageBox => ClickInDialog(messageBox, "OK"));
            Click("btnSaveAs");

            XElement[] payloads = XDocument.Load(saved).Root.Elements("payload").ToArray();
            // Heat is unchecked, so only two payloads are written. The phrases are sorted because
            // the order of rows in the file is not asserted.
            Assert.Equal(new[] { "Alien 1979 ", "The Matrix 1999 720P " }, payloads.Select(payload => (string)payload.Element("phrase")).OrderBy(phrase => phrase));
            Assert.Equal(Path.Combine(folder, "Alien.1979.avi"), payloads.Single(payload => (string)payload.Element("phrase") == "Alien 1979 ").Element("value").Value);
            Assert.All(payloads, payload => Assert.Equal("true", (string)payload.Element("subsetmatching")));
        }

        [Fact]
        public void SaveWithoutSubsetMatchWritesNoSubsetmatching()
        {
            string saved = Path.Combine(folder, "payload.xml");
            Scan(false);
            Click("btnSelectAll");
            // Calls the save method directly with the check box's current state, with no dialogs
            // involved.
            form.savePayloadXml(saved, Get<CheckBox>("chkSubset").Checked);
            XDocument payloadFile = XDocument.Load(saved);
            Assert.Equal(3, payloadFile.Root.Elements("payload").Count());
            Assert.Empty(payloadFile.Descendants("subsetmatching"));
        }

        [Fact]
        public void ClosingRemembersSubdirectoriesForTheNextStart()
        {
            ViewerForm closing = form;
            // Trying both values means that a fixed default cannot pass: each close must store the
            // box's state, and the next form must restore it.
            foreach (bool includeSubdir in new[] { true, false })
            {
                ((CheckBox)closing.Controls["chkBxIncludeSubdir"]).Checked = includeSubdir;
                closing.Close();
                closing = new ViewerForm();
                closing.Show();
                Assert.Equal(includeSubdir, ((CheckBox)closing.Controls["chkBxIncludeSubdir"]).Checked);
            }
            // The fixture's form was closed in the loop, and the last new form is disposed here.
            closing.Dispose();
        }

        [Fact]
        public void ScanImdbGivesEachCheckedRowTheTitleForItsOwnPhrase()
        {
            Scan(true);
            Click("btnSelectAll");
            Row("sub/aliens.1986.avi").Checked = false;
            // The lookup keeps the longest title whose words begin the phrase's words. "The
            // Matrix" beats "The", and "The Matrix Reloaded" fails at "reloaded". "Alien" begins
            // "alien 1979", but "Aliens" does not. Heat matches nothing. The unchecked aliens row
            // stays empty even though "Aliens" would match it.
            ScanImdb("The", "The Matrix Reloaded", "The Matrix", "Aliens", "Alien");
            // The Cancel button shows as soon as the click returns, before the lookup ends.
            Assert.True(Get<Button>("btnCancelScan").Visible);
            WaitWhileCancelShows();

            Assert.Equal("The Matrix", Row("the.matrix.1999.720p.mkv").SubItems[3].Text);
            Assert.Equal("Alien", Row("Alien.1979.avi").SubItems[3].Text);
            Assert.Equal("", Row("heat.1995.mkv").SubItems[3].Text);
            Assert.Equal("", Row("sub/aliens.1986.avi").SubItems[3].Text);
        }

        [Fact]
        public void CancelStopsTheLookupBeforeItsNextRowAndHidesItself()
        {
            // Twenty extra rows, each looked up against a catalogue of 5001 rows with "Alien"
            // last, make the lookup slow enough to cancel part way through.
            for (int copy = 0; copy < 20; copy++)
            {
                File.WriteAllText(Path.Combine(folder, "alien." + copy + ".avi"), "");
            }
            Scan(false);
            Click("btnSelectAll");
            ScanImdb(Enumerable.Range(0, 5000).Select(index => "Filler " + index).Concat(new[] { "Alien" }).ToArray());
            // Scan IMDB and Scan Files start nothing while the lookup runs.
            Click("btnScanImdb");
            Scan(true);
            // The second scan was ignored: 3 videos plus 20 copies make 23 rows, with no row from
            // "sub".
            Assert.Equal(23, List.Items.Count);
            Click("btnCancelScan");
            Assert.False(Get<Button>("btnCancelScan").Visible);

            // Pumping messages for three seconds lets any row still in progress finish before the
            // check.
            DateTime until = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
            }
            // At least one alien row kept an empty title, so rows after the cancel were not looked
            // up.
            Assert.Contains(List.Items.Cast<ListViewItem>(), item => item.Text.Contains("alien.") && item.SubItems[3].Text == "");
        }

        [Fact]
        public void ImdbToPhraseCopiesTheTitleIntoThePhraseOfCheckedRows()
        {
            Scan(false);
            Row("Alien.1979.avi").Checked = true;
            ScanImdb("Alien");
            WaitWhileCancelShows();
            Click("btnImdbToPhrase");
            Assert.Equal("Alien", Row("Alien.1979.avi").SubItems[1].Text);
            // Only checked rows take their title as the phrase, so Heat keeps its own phrase.
            Assert.Equal("Heat 1995 ", Row("heat.1995.mkv").SubItems[1].Text);

            Click("btnCopySelected");
            // The copy uses the new phrase.
            Assert.Equal("Alien\t" + Path.Combine(folder, "Alien.1979.avi") + Environment.NewLine, Clipboard.GetText());
        }
    }
}
