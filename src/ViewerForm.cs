/*
 * Builds a Windows Forms window that lists video files from a chosen folder, lets the user check
 * rows, look up titles and export them. Scan Files fills the list view with one row per matching
 * file: full path, a title-cased phrase taken from the file name, the extension, and an empty cell
 * for the looked-up title. Scan IMDB copies each checked row's index and phrase into scanitems and
 * hands them to a BackgroundWorker. The worker's progress reports write each found title into the
 * fourth column on the UI thread. Checked rows can then have that title copied into the phrase, be
 * copied to the clipboard as tab-separated text, or be written to an XML payload file. The
 * subdirectory choice is kept in the current user's registry between runs, and a folder or file
 * path on the command line seeds the folder box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace fileScanToPayload
{
    public class ViewerForm : System.Windows.Forms.Form
    {
        // instance variables
        public Dictionary<int, string> scanitems = new Dictionary<int,string>();
        /// <summary>
        /// Title of the row last looked up. It is written on the worker thread, so the UI uses the
        /// copy sent with each progress report rather than reading this field.
        /// </summary>
        public string currentScanValue = "";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader phrase;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ImageList imageListFileIcons;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtbxFolderToScan;
        private System.Windows.Forms.ColumnHeader extension;
        private System.Windows.Forms.Button btnScanFolder;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.ListView lstvwMyFileList;
        private System.Windows.Forms.CheckBox chkBxIncludeSubdir;
        private System.Windows.Forms.ColumnHeader imdb;
        private System.Windows.Forms.TextBox txtSearchExtensions;
        private System.Windows.Forms.Button btnScanImdb;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.Button btnImdbToPhrase;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnCopySelected;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chkSubset;
        /// <summary>
        /// Keyed by series name, so each name can be stored only once.
        /// </summary>
        private System.Collections.Hashtable hashSeriesInfo = new System.Collections.Hashtable();
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// ListView index of the row last looked up, set together with currentScanValue.
        /// </summary>
        public int currentScanItem;
        private System.Windows.Forms.Button btnCancelScan;
        
        public ViewerForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void populateFilenames(string WhatFolder)
        {
            // The list is emptied before the folder path is used, so if an invalid path throws
            // below, the list stays empty.
            lstvwMyFileList.Items.Clear();

            //  Sets the Titlecase Format
            System.Globalization.CultureInfo cultInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.TextInfo textInfo = cultInfo.TextInfo;

            DirectoryInfo Dir1 = new DirectoryInfo(WhatFolder);

            // Commas become regex alternation, so "mkv,avi" gives the group (mkv|avi). The text
            // goes in unescaped, so regex characters typed there keep their regex meaning. An
            // empty box gives an empty group, which matches every file.
            string searchExtensions = this.txtSearchExtensions.Text.Replace(',', '|');
            string searchPattern = "^(?<Movie>.*)(" + searchExtensions + ")$";

            Regex re = new Regex(searchPattern, RegexOptions.IgnoreCase);

            SearchOption mySearchOption = System.IO.SearchOption.TopDirectoryOnly; // searches just the top directory

            if (this.chkBxIncludeSubdir.Checked)
            {
                mySearchOption = System.IO.SearchOption.AllDirectories;
            }

            // *.* lists every file. The extension filter is applied by the regex below, not by
            // GetFiles.
            foreach (FileInfo FInfo in Dir1.GetFiles("*.*", mySearchOption))
            {
                // Dots become spaces before matching, so "my.movie.2010.mkv" becomes "my movie
                // 2010 mkv". The greedy Movie group then captures "my movie 2010 " with its
                // trailing space, and title-casing gives "My Movie 2010 ". The extension is
                // matched only as the ending letters, with no dot required.
                string myFileName = FInfo.Name.Replace('.', ' ');
                Match match = re.Match(myFileName);

                if (match.Success)
                {
                    string story = match.Groups["Movie"].Value;                    

                    //  make pretty
                    story = textInfo.ToTitleCase(story);                   

                    // Cell order is fixed and read by index elsewhere: 0 is the full path, 1 the
                    // phrase, 2 the extension with its dot, and 3 the looked-up title. The empty
                    // fourth cell makes SubItems[3] exist for the progress handler and for
                    // copyImdbToPhrase.
                    ListViewItem item1 = lstvwMyFileList.Items.Add(FInfo.FullName);
                    item1.SubItems.Add(story);
                    item1.SubItems.Add(FInfo.Extension);
                    item1.SubItems.Add("");
                }
            }
        }

 
        private void readseriesinfo(string myShow)
        {
            // gets the infomation needed to use the global unique series id #

            XmlTextReader reader = new XmlTextReader("http://www.thetvdb.com/api/GetSeries.php?seriesname=" + myShow);
            reader.WhitespaceHandling = WhitespaceHandling.Significant;
            reader.XmlResolver = null;

            try
            {
                // currNode holds the name of the last element opened, so each text node is
                // credited to that element. A match stores the seriesid seen most recently, which
                // relies on seriesid coming before SeriesName in the reply.
                string currNode = "";
                string seriesid = "";
                string seriesname = "";
                bool searchDone = false;

                while (reader.Read() & !searchDone)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            currNode = reader.Name;
                            break;

                        case XmlNodeType.Text:
                            if (currNode == "seriesid")
                            {
                                seriesid = reader.Value;
                            }

                            if (currNode == "SeriesName")
                            {
                                seriesname = reader.Value;

                                // Only an exact, case-sensitive name match ends the search and is
                                // stored.
                                if (seriesname == myShow)
                                {

                                    searchDone = true;
                                    hashSeriesInfo.Add(seriesname, seriesid);
                                }
                            }

                            break;
                    }

                }

            }

            catch (XmlException xmlEx)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + xmlEx.Message);
            }
        }

        // methods
        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Opens the dialog at whatever path is typed. On Cancel, the box keeps its text.
            folderBrowserDialog1.SelectedPath = this.txtbxFolderToScan.Text;

            if (this.folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtbxFolderToScan.Text = this.folderBrowserDialog1.SelectedPath;

            }
        }

        private void btnScanFolder_Click(object sender, EventArgs e)
        {
            // A running lookup holds row indexes, so the list is not rebuilt under it.
            if (backgroundWorker1.IsBusy)
            {
                return;
            }

            // Exceptions from the scan are caught below, so the cursor reset after the catch is
            // still reached.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                populateFilenames(this.txtbxFolderToScan.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("error scanning folder:\r\n" + ex.Message);
            }

            this.Cursor = Cursors.Default;

        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                item.Checked = true;
            }

        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                item.Checked = false;
            }
            
        }

        private void renameSelectedFiles()
        {
            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                if (item.Checked == true)
                {
                    string file1 = (item.SubItems[2].Text + "\\" + item.SubItems[0].Text);
                    string file2 = (item.SubItems[2].Text + "\\" + item.SubItems[1].Text);
                    System.IO.File.Move(file2, file1);
                }

            }
        }

        /// <summary>
        /// Runs on the worker thread and must not touch controls. Each result is set in
        /// currentScanItem and currentScanValue, and ReportProgress carries it to the UI thread
        /// as its user state. scanitems keys are ListView indexes, so Scan Files does nothing
        /// while this runs.
        /// </summary>
        private void lookupSelectedMovies()
        {
            foreach (KeyValuePair< int, string> imdbitem in scanitems)
            {
                try
                {
                    // checking for cancellation here
                    // note: doWork is executing on secondary thread, so UI-related stuff needs to be invoked
                    if (backgroundWorker1.CancellationPending == true)
                    {
                        // Returning here skips the final report of 100, so the Cancel button's
                        // click handler is what hides it. A lookup that began before the click
                        // still finishes and reports its row.
                        return;
                    }

                    // A lookup that throws lands in the empty catch. That row's title cell stays
                    // as it was, and the loop moves on to the next item.
                    IMDb im = new IMDb(imdbitem.Value, false);
                    currentScanItem = imdbitem.Key;
                    currentScanValue = im.Title;
                    // Any value other than 100 means "one row finished". The row's index and
                    // title travel with the report, since the next item overwrites the fields.
                    backgroundWorker1.ReportProgress(10, new KeyValuePair<int, string>(currentScanItem, currentScanValue));
                }
                catch { } // ignore? that's okay

            }

            // Signals the end of a full run. ProgressChanged hides the Cancel button on 100, and
            // this report carries no user state.
            backgroundWorker1.ReportProgress(100);

        }

        /// <summary>
        /// Overwrites the phrase of each checked row with its looked-up title, so a checked row
        /// that was never looked up gets an empty phrase. Refresh repaints after each row.
        /// </summary>
        private void copyImdbToPhrase()
        {

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                 if (item.Checked == true)
                {
                    item.SubItems[1].Text = item.SubItems[3].Text;
                    this.Refresh();
                }
            }

        }

        private void copyPhraseToClipboard()
        {
            System.Text.StringBuilder stb = new System.Text.StringBuilder();

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                if (item.Checked == true)
                {
                    // Each line is the phrase, a tab, then the full path, ending with
                    // Environment.NewLine.
                    stb.AppendLine(item.SubItems[1].Text + "\t" + item.SubItems[0].Text);
                }
            }

            // Clipboard.SetText throws on an empty string, so nothing is copied when no row is checked.
            if (stb.Length > 0)
            {
                System.Windows.Forms.Clipboard.SetText(stb.ToString());
            }

        }

        /// <summary>
        /// Writes each checked row as a payload element under one PayloadsRoot. A row with phrase
        /// "My Movie" and path "C:\v\a.mkv" becomes a payload holding value "C:\v\a.mkv" and phrase
        /// "My Movie". A subsetmatching element with "true" is added when boolSubset is set. The
        /// file is created or overwritten when the writer is built, and errors from that reach the
        /// caller.
        /// </summary>
        public void savePayloadXml(string filenameToSave, bool boolSubset)
        {            

            bool warning = false;

            // UTF8Encoding built with no arguments writes no byte order mark, while
            // WriteStartDocument still declares utf-8 in the XML declaration.
            System.Xml.XmlTextWriter myXmlTextWriter = new System.Xml.XmlTextWriter(filenameToSave, new System.Text.UTF8Encoding());
            myXmlTextWriter.Formatting = System.Xml.Formatting.Indented;
            myXmlTextWriter.Indentation = 4;
            //  Write the Xml declaration. The XmlTextWriter does not do this automatically.        
            myXmlTextWriter.WriteStartDocument();

            // write stuff
            myXmlTextWriter.WriteComment("A VoxCommando Payload file");

            myXmlTextWriter.WriteStartElement("PayloadsRoot");  // PayloadsRoot

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                if (item.Checked == true)
                {
                    string value = "";
                    string phrase = "";

                    try
                    {
                        phrase = item.SubItems[1].Text;
                        value = item.SubItems[0].Text;

                            myXmlTextWriter.WriteStartElement("payload");  // payload

                            myXmlTextWriter.WriteStartElement("value");  // value
                                // WriteString escapes characters such as & and <, so paths and
                                // phrases stay valid XML text.
                                myXmlTextWriter.WriteString(value);
                            myXmlTextWriter.WriteEndElement();  // write end value

                            myXmlTextWriter.WriteStartElement("phrase");  // phrase
                               myXmlTextWriter.WriteString(phrase);
                            myXmlTextWriter.WriteEndElement();  // write end phrase


                            if (boolSubset == true)
                            {
                                myXmlTextWriter.WriteStartElement("subsetmatching");  // SubSetMatching
                                myXmlTextWriter.WriteString("true");
                                myXmlTextWriter.WriteEndElement();  // write end SubSetMatching
                            }

                            myXmlTextWriter.WriteEndElement();  // write end payload
                        
                   }

                    catch
                    {
                    }
                }

               
                }


            if (warning == true)
            {
                MessageBox.Show("warning: one of your fields is blank.");
            }
                // PayloadsRoot must be closed before WriteEndDocument. The file stays open until
                // Close releases it.
                myXmlTextWriter.WriteEndElement();//write end PayloadsRoot
                
                myXmlTextWriter.WriteEndDocument();
                
                // write it to a file
                myXmlTextWriter.Flush();
                myXmlTextWriter.Close();

            
        }

        /// <summary>
        /// Registry.SetValue stores the bool through its string form, "True" or "False", which
        /// ViewerForm_Load reads back with Convert.ToBoolean.
        /// </summary>
        private void ViewerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save the state for user
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\SolteVex\FileRenamer\", "IncludeSubdir", this.chkBxIncludeSubdir.Checked);

        }

        private void lstvwMyFileList_DoubleClick(object sender, EventArgs e)
        {

        }

        private void ViewerForm_Load(object sender, EventArgs e)
        {
            // load the state for user
            bool incSubDir = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\SolteVex\FileRenamer\", "IncludeSubdir", this.chkBxIncludeSubdir.Checked));

            // GetValue returns null when the key was never written, and the supplied default when
            // only the value is missing. Convert.ToBoolean turns null into false, so a first run
            // leaves the box unchecked.
            if (incSubDir == true)
            {
                this.chkBxIncludeSubdir.Checked = true;
            }
            else
            {
                this.chkBxIncludeSubdir.Checked = false;
            }

            // do args to set up folder
            string[] args = Environment.GetCommandLineArgs();

            // Element 0 is the program's own path, which File.Exists accepts, so with no arguments
            // the box shows the program's folder. Each later argument that exists overrides it, so
            // the last existing path wins, and a file path contributes its directory.
            foreach (string item in args)
            {
                if(Directory.Exists(item) == true)
                {
                    this.txtbxFolderToScan.Text = item;
                }
                else if (File.Exists(item) == true)
                {
                    this.txtbxFolderToScan.Text = new FileInfo(item).DirectoryName;

                }
            }
        }

        private void lstvwMyFileList_Click(object sender, EventArgs e)
        {

        }

        private void moveSelectedFilesToTv(object sender, EventArgs e)
        {

     
            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                if (item.Checked == true)
                {
                    string NewFile = "D:\\TV\\" + item.SubItems[0].Text;
                    string NewFile2 = "D:\\TV\\" + item.SubItems[3].Text + "\\" + item.SubItems[0].Text;
                    
                    string contain_File = (item.SubItems[2].Text + "\\" + item.SubItems[1].Text);
                   try
                {
                        System.IO.File.Move(contain_File, NewFile2);
                    }
                catch
                {
                        System.IO.File.Move(contain_File, NewFile);
                    }

                }

            }
        }

        private void btnScanImdb_Click(object sender, EventArgs e)
        {
            // A click while a lookup still runs, cancelled or not, starts nothing.
            if (backgroundWorker1.IsBusy)
            {
                return;
            }

            // Keys are ListView indexes, and values are the phrase text used as the lookup query.
            // With nothing checked, the worker still runs and at once reports 100.
            scanitems.Clear();

            foreach (ListViewItem item in lstvwMyFileList.Items)
            {
                if (item.Checked == true)
                {
                    scanitems.Add(item.Index, item.SubItems[1].Text);
                    
                }
            }

            backgroundWorker1.RunWorkerAsync();

            // ProgressChanged is raised through the UI thread, so even an instant finish cannot
            // hide the Cancel button before this handler has shown it.
            btnCancelScan.Visible = true;
        }

        private void btnImdbToPhrase_Click(object sender, EventArgs e)
        {
            copyImdbToPhrase();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {                        
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    savePayloadXml(saveFileDialog1.FileName, this.chkSubset.Checked);
                    
                    // The chosen file name is shown as confirmation only when savePayloadXml
                    // returns without an exception.
                    MessageBox.Show(saveFileDialog1.FileName);
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show("error saving file:\r\n" + ex.ToString());
                }
            }                      
            
            
        }

        private void btnCopySelected_Click(object sender, EventArgs e)
        {
            copyPhraseToClipboard();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            lookupSelectedMovies();
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // 100 only means the run has finished. Any other value carries a row index and title
            // in its user state to write into column 3.
            if (e.ProgressPercentage == 100)   // this is our finsihed 100% check.  it's not necc if you aren't going to hit 100%
            {
                btnCancelScan.Visible = false;
            }
            else
            {
                // Unboxes the pair sent by lookupSelectedMovies. The key indexes the row, which
                // stays valid because Scan Files does nothing while the worker is busy.
                KeyValuePair<int, string> result = (KeyValuePair<int, string>)e.UserState;
                lstvwMyFileList.Items[result.Key].SubItems[3].Text = result.Value;
            }
        }

        private void btnCancelScan_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. The worker stays busy until its current
            // lookup ends, and both scan buttons do nothing meanwhile.
            backgroundWorker1.CancelAsync();

            btnCancelScan.Visible = false;
            
        }


        /// <summary>
        /// Column order here fixes the SubItems indexes the rest of the form reads. CheckBoxes is
        /// on because every action works on checked rows, and LabelEdit lets the user edit the
        /// first cell, the path saved as value. The worker's progress and cancellation flags must
        /// be on for ReportProgress and CancelAsync, which otherwise throw.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerForm));
            this.lstvwMyFileList = new System.Windows.Forms.ListView();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.phrase = new System.Windows.Forms.ColumnHeader();
            this.extension = new System.Windows.Forms.ColumnHeader();
            this.imdb = new System.Windows.Forms.ColumnHeader();
            this.imageListFileIcons = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtbxFolderToScan = new System.Windows.Forms.TextBox();
            this.btnScanFolder = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.chkBxIncludeSubdir = new System.Windows.Forms.CheckBox();
            this.txtSearchExtensions = new System.Windows.Forms.TextBox();
            this.btnScanImdb = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblExtension = new System.Windows.Forms.Label();
            this.btnImdbToPhrase = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnCopySelected = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.chkSubset = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnCancelScan = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstvwMyFileList
            // 
            this.lstvwMyFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvwMyFileList.CheckBoxes = true;
            this.lstvwMyFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.value,
            this.phrase,
            this.extension,
            this.imdb});
            this.lstvwMyFileList.GridLines = true;
            this.lstvwMyFileList.LabelEdit = true;
            this.lstvwMyFileList.Location = new System.Drawing.Point(14, 62);
            this.lstvwMyFileList.Name = "lstvwMyFileList";
            this.lstvwMyFileList.ShowItemToolTips = true;
            this.lstvwMyFileList.Size = new System.Drawing.Size(698, 173);
            this.lstvwMyFileList.SmallImageList = this.imageListFileIcons;
            this.lstvwMyFileList.TabIndex = 10;
            this.lstvwMyFileList.UseCompatibleStateImageBehavior = false;
            this.lstvwMyFileList.View = System.Windows.Forms.View.Details;
            this.lstvwMyFileList.DoubleClick += new System.EventHandler(this.lstvwMyFileList_DoubleClick);
            this.lstvwMyFileList.Click += new System.EventHandler(this.lstvwMyFileList_Click);
            // 
            // value
            // 
            this.value.Text = "Value (path)";
            this.value.Width = 236;
            // 
            // phrase
            // 
            this.phrase.Text = "Phrase";
            this.phrase.Width = 253;
            // 
            // extension
            // 
            this.extension.Text = "Type";
            this.extension.Width = 58;
            // 
            // imdb
            // 
            this.imdb.Text = "imdb";
            this.imdb.Width = 184;
            // 
            // imageListFileIcons
            // 
            this.imageListFileIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFileIcons.ImageStream")));
            this.imageListFileIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFileIcons.Images.SetKeyName(0, "Video.ico");
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "do it suckah";
            this.folderBrowserDialog1.SelectedPath = "J:\\download";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(385, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 23);
            this.btnBrowse.TabIndex = 17;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(11, 8);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(36, 13);
            this.lblFolder.TabIndex = 12;
            this.lblFolder.Text = "Folder";
            // 
            // txtbxFolderToScan
            // 
            this.txtbxFolderToScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbxFolderToScan.AutoCompleteCustomSource.AddRange(new string[] {
            "e:\\download",
            "f:\\download",
            "j:\\download"});
            this.txtbxFolderToScan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtbxFolderToScan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtbxFolderToScan.Location = new System.Drawing.Point(51, 5);
            this.txtbxFolderToScan.Name = "txtbxFolderToScan";
            this.txtbxFolderToScan.Size = new System.Drawing.Size(329, 20);
            this.txtbxFolderToScan.TabIndex = 18;
            // 
            // btnScanFolder
            // 
            this.btnScanFolder.Location = new System.Drawing.Point(14, 31);
            this.btnScanFolder.Name = "btnScanFolder";
            this.btnScanFolder.Size = new System.Drawing.Size(87, 23);
            this.btnScanFolder.TabIndex = 20;
            this.btnScanFolder.Text = "Scan Files";
            this.btnScanFolder.UseVisualStyleBackColor = true;
            this.btnScanFolder.Click += new System.EventHandler(this.btnScanFolder_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Location = new System.Drawing.Point(12, 241);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(59, 23);
            this.btnSelectAll.TabIndex = 21;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectNone.Location = new System.Drawing.Point(77, 241);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(74, 23);
            this.btnSelectNone.TabIndex = 22;
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // chkBxIncludeSubdir
            // 
            this.chkBxIncludeSubdir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxIncludeSubdir.AutoSize = true;
            this.chkBxIncludeSubdir.Location = new System.Drawing.Point(589, 7);
            this.chkBxIncludeSubdir.Name = "chkBxIncludeSubdir";
            this.chkBxIncludeSubdir.Size = new System.Drawing.Size(93, 17);
            this.chkBxIncludeSubdir.TabIndex = 24;
            this.chkBxIncludeSubdir.Text = "Subdirectories";
            this.chkBxIncludeSubdir.UseVisualStyleBackColor = true;
            // 
            // txtSearchExtensions
            // 
            this.txtSearchExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchExtensions.Location = new System.Drawing.Point(509, 5);
            this.txtSearchExtensions.Name = "txtSearchExtensions";
            this.txtSearchExtensions.Size = new System.Drawing.Size(74, 20);
            this.txtSearchExtensions.TabIndex = 31;
            this.txtSearchExtensions.Text = "mkv,avi";
            this.toolTip1.SetToolTip(this.txtSearchExtensions, "Type of file to scan for separate with comma");
            // 
            // btnScanImdb
            // 
            this.btnScanImdb.Location = new System.Drawing.Point(107, 31);
            this.btnScanImdb.Name = "btnScanImdb";
            this.btnScanImdb.Size = new System.Drawing.Size(80, 23);
            this.btnScanImdb.TabIndex = 32;
            this.btnScanImdb.Text = "Scan IMDB";
            this.btnScanImdb.UseVisualStyleBackColor = true;
            this.btnScanImdb.Click += new System.EventHandler(this.btnScanImdb_Click);
            // 
            // lblExtension
            // 
            this.lblExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(451, 8);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(52, 13);
            this.lblExtension.TabIndex = 33;
            this.lblExtension.Text = "extension";
            // 
            // btnImdbToPhrase
            // 
            this.btnImdbToPhrase.Location = new System.Drawing.Point(193, 31);
            this.btnImdbToPhrase.Name = "btnImdbToPhrase";
            this.btnImdbToPhrase.Size = new System.Drawing.Size(92, 23);
            this.btnImdbToPhrase.TabIndex = 34;
            this.btnImdbToPhrase.Text = "IMDB>>Phrase";
            this.btnImdbToPhrase.UseVisualStyleBackColor = true;
            this.btnImdbToPhrase.Click += new System.EventHandler(this.btnImdbToPhrase_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Location = new System.Drawing.Point(443, 241);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(168, 23);
            this.btnSaveAs.TabIndex = 35;
            this.btnSaveAs.Text = "Save Selected as payloadXML";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnCopySelected
            // 
            this.btnCopySelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopySelected.Location = new System.Drawing.Point(268, 241);
            this.btnCopySelected.Name = "btnCopySelected";
            this.btnCopySelected.Size = new System.Drawing.Size(131, 23);
            this.btnCopySelected.TabIndex = 35;
            this.btnCopySelected.Text = "Copy Selected";
            this.btnCopySelected.UseVisualStyleBackColor = true;
            this.btnCopySelected.Click += new System.EventHandler(this.btnCopySelected_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "Payload XML (*.xml)|*.xml";
            // 
            // chkSubset
            // 
            this.chkSubset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSubset.AutoSize = true;
            this.chkSubset.Location = new System.Drawing.Point(618, 245);
            this.chkSubset.Name = "chkSubset";
            this.chkSubset.Size = new System.Drawing.Size(92, 17);
            this.chkSubset.TabIndex = 36;
            this.chkSubset.Text = "Subset Match";
            this.chkSubset.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // btnCancelScan
            // 
            this.btnCancelScan.Location = new System.Drawing.Point(107, 50);
            this.btnCancelScan.Name = "btnCancelScan";
            this.btnCancelScan.Size = new System.Drawing.Size(80, 23);
            this.btnCancelScan.TabIndex = 37;
            this.btnCancelScan.Text = "Cancel";
            this.btnCancelScan.UseVisualStyleBackColor = true;
            this.btnCancelScan.Visible = false;
            this.btnCancelScan.Click += new System.EventHandler(this.btnCancelScan_Click);
            // 
            // ViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(721, 274);
            this.Controls.Add(this.btnCancelScan);
            this.Controls.Add(this.chkSubset);
            this.Controls.Add(this.btnCopySelected);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnImdbToPhrase);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.btnScanImdb);
            this.Controls.Add(this.txtSearchExtensions);
            this.Controls.Add(this.chkBxIncludeSubdir);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnScanFolder);
            this.Controls.Add(this.txtbxFolderToScan);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lstvwMyFileList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewerForm";
            this.Text = "VoxCommando - Scan files to XML Payload file";
            this.Load += new System.EventHandler(this.ViewerForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewerForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
