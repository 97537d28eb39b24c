/*
 * Acts as the main window of a file-backup monitor. It picks an edition from a short version code,
 * loads its settings from a local SQL Server Compact database, and switches between feature panels
 * from one menu dispatcher. HomeForm_Load must run before the other handlers, because it sets the
 * backup paths and edition limits they read. menuMasterControl takes a menu item as sender and
 * dispatches on its text: it shows one panel, hides the rest and resizes the form, and the resize
 * cascades through the SizeChanged handlers to lay out that panel's contents. Monitored files,
 * their count and the logs are read through table adapters once and cached in fields, while
 * choosing a file computes its MD5 hash and size for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Net.Mail;
using MetroFramework.Forms;
using MetroFramework;
using Microsoft.Win32.TaskScheduler;
using System.Data.SqlServerCe;
using Microsoft.SqlServer.Server;
using System.Management;



namespace OFMapp
{
    public partial class HomeForm : MetroForm
    {

        //***** Class Level Vars *****\\
        public string OFMversion
        {
            // Exposes the edition code that HomeForm_Load switches on; it only takes effect when
            // set before the form loads, as the one-argument constructor does.
            get { return appVersion; }
            set { appVersion = value; }
        }
        /// <summary>
        /// Designer container for components such as the notify icon and table adapters; it stays
        /// null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Edition code, defaulting to the free edition, so a form built with the parameterless
        /// constructor starts restricted.
        /// </summary>
        private string appVersion = "fe";
        private string _buildDate = "12/16/2015";
        /// <summary>
        /// Edition limits, set only by the "se" and "fe" branches of HomeForm_Load; every other
        /// code leaves both at zero.
        /// </summary>
        private int _backupFileLimit = 0;
        private int _backupFileSizeLimit = 0;
        private bool _isAllFilesLoaded = false; //Load all files once
        private bool _isAllFilesCountLoaded = false; //Load all files row count once
        private bool _isAllLogsLoaded = false; //Load all logs once
        private object _gotohome = "Monitor A File";
        private object _gotoRestoreFile = "Recall A File / View Backups";
        private object _gotoLogs = "View Logs";
        private object _gotoSchTask = "Schedual Oops! File Manager";
        private object _gotoViewMonFiles = "View Monitored Files";
        /// <summary>
        /// _workDir ends in a backslash, and _bkupPath is it plus _bkupDir, so with a working
        /// directory of C:\Data the backup path becomes C:\Data\ofmFbkup\.
        /// </summary>
        private string _workDir = string.Empty;
        private string _bkupDir = string.Empty;
        private string _bkupPath = string.Empty;
        /// <summary>
        /// File chosen in the open dialog, with its name, lowercase MD5 hex and last write time,
        /// held in fields for the form's other handlers.
        /// </summary>
        private string _filePath = string.Empty;
        private string _fileName = string.Empty;
        private string _fileCRC = string.Empty;
        private DateTime _fileLastModDT;
        /// <summary>
        /// Cached row count of the monitored-files table, valid only while _isAllFilesCountLoaded
        /// is true; the View Monitored Files and Stats cases share it.
        /// </summary>
        private int _allMonitoredFilesCount = 0;
        /// <summary>
        /// References to the dataset's own DataTables, not copies, so any later Fill into those
        /// tables also shows through these cached references.
        /// </summary>
        private OFMdbDataSet.tblMonitoredFilesDataTable _allMonitoredFiles = null;
        private OFMdbDataSet.tblLogDataTable _allLogs = null;
        private int _recallFileID = 0;
        /// <summary>
        /// One-shot flag read by the Recall case, which shows the back button and clears the flag
        /// in the same visit.
        /// </summary>
        private bool _fromViewFilesPannel = false;
        //***** Class Level Vars *****\\

        public HomeForm()
        {
            // Builds the form with the default free-edition code.
            InitializeComponent();
        }
        public HomeForm(string SetVersion)
        {
            // The code is stored before InitializeComponent and only read in HomeForm_Load, so the
            // order against the designer call does not matter here.
            this.OFMversion = SetVersion;
            InitializeComponent();
        }

        /// <summary>
        /// Keeps each resizable panel 50 px narrower than the form and 110 or 150 px shorter; each
        /// panel's own SizeChanged handler then resizes its contents, so one form resize cascades
        /// down two levels.
        /// </summary>
        private void HomeForm_SizeChanged(object sender, EventArgs e)
        {
            // For example, at the 850 x 450 size used by View Monitored Files, viewpanel becomes
            // 800 x 340 and its grid 770 x 270.
            foldMonPanel.Width = this.Width - 50;
            foldMonPanel.Height = this.Height - 110;
            viewpanel.Width = this.Width - 50;
            viewpanel.Height = this.Height - 110;
            logPanel.Width = this.Width - 50;
            logPanel.Height = this.Height - 110;
            disableFoldpanel.Width = this.Width - 50;
            disableFoldpanel.Height = this.Height - 150;
            ofmStatusPanel.Width = this.Width - 50;
            ofmStatusPanel.Height = this.Height - 150;
        }

        /// <summary>
        /// Applies the edition, fixes the starting size, then reads or seeds the settings rows; the
        /// backup path fields are set on every path through the settings code, so later handlers
        /// can rely on them.
        /// </summary>
        private void HomeForm_Load(object sender, EventArgs e)
        {

            //If the passed version string is 'SE' run as Std Ed, else run as free edition
            switch (appVersion)
            {
                // Matching is case-sensitive, so only these lowercase codes select an edition; any
                // other string keeps all controls enabled and both limits at zero.
                case "se":
                    this.Text = this.Text + " Standard";
                    propBkupSizeWarn.Maximum = 5;
                    recallAFolderToolStripMenuItem.Enabled = false;
                    showUpdatedFilesOnlybutton.Enabled = false;
                    showErrorsOnlybutton.Enabled = false;
                    _backupFileLimit = 250;
                    _backupFileSizeLimit = 100000000;
                    break;
                // The free edition disables folder features and the default-directory setting,
                // limits the schedule interval to 60 to 240, and pins the size warning to exactly
                // 1.
                case "fe":
                    this.Text = this.Text + " *FREE EDITION*";
                    monitorAFolderToolStripMenuItem.Enabled = false;
                    recallAFolderToolStripMenuItem.Enabled = false;
                    disableFolderMonitoringToolStripMenuItem.Enabled = false;
                    runFileCheckNowToolStripMenuItem.Enabled = false;
                    propDefDirTextBox.Enabled = false;
                    propDefDirBrowseButton.Enabled = false;
                    fileSearchLaunchbutton.Enabled = false;
                    schNumericUpDown.Minimum = 60;
                    schNumericUpDown.Maximum = 240;
                    propBkupSizeWarn.Maximum = 1;
                    propBkupSizeWarn.Minimum = 1;
                    propBkupSizeWarn.Value = 1;
                    showUpdatedFilesOnlybutton.Enabled = false;
                    showErrorsOnlybutton.Enabled = false;
                    _backupFileLimit = 25;
                    _backupFileSizeLimit = 5000000;
                    break;
                // Professional and Enterprise only widen the size-warning range; they leave the
                // file limits at zero and the log filter buttons enabled.
                case "pe":
                    this.Text = this.Text + " Professional";
                    propBkupSizeWarn.Maximum = 1000;
                    break;
                case "ee":
                    this.Text = this.Text + " Enterprise Edition";
                    propBkupSizeWarn.Maximum = 100000;
                    break;
                default:
                    break;
            }

            //####################
            //#### APPLY SIZES ###
            this.Width = 520;
            // Every edition starts at the same size as the Monitor A File panel, centred on
            // screen.
            this.Height = 340;
            this.CenterToScreen();

            //####################
            //#### APPLY SETTINGS ###
            int _count = 0;
            // An empty settings table means a first run, and a read failure closes the form before
            // any setting is written.
            try
            {
                // If this read throws, the form closes and no settings are applied or written.
                _count = this.tblAppSettingsTableAdapter.GetData().Rows.Count;
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, "Could not connect to the Database." + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                logit(0, 0, ex.Message, "", "", "app load - tblAppSettingsTableAdapter.GetData().Rows.Count");
                this.Close();
                return;
            }

            try
            {
                // First run: four rows are inserted with string values, and the controls and paths
                // are filled with the same defaults so the form matches what was stored.
                if (_count == 0)
                {
                    // The backup directory defaults to the process's current directory at first
                    // launch, so it depends on where the program was started from.
                    this.tblAppSettingsTableAdapter.Insert("bkupDirectory", Environment.CurrentDirectory);
                    this.tblAppSettingsTableAdapter.Insert("logLimit", "5");
                    this.tblAppSettingsTableAdapter.Insert("bkupSizeLimit", "1");
                    this.tblAppSettingsTableAdapter.Insert("bkupLife", "0");
                    propDefDirTextBox.Text = Environment.CurrentDirectory;
                    propKeepBkupTimeComboBox.SelectedItem = "0";
                    propBkupSizeWarn.Value = 1;
                    propKeepLogTime.Value = 5;
                    _bkupDir = "ofmFbkup\\";
                    _workDir = Environment.CurrentDirectory + "\\";
                    _bkupPath = _workDir + _bkupDir;
                }
                else
                {
                    // Each setting is looked up by name and read from row 0, so a missing name
                    // throws and drops into the catch below.
                    propDefDirTextBox.Text = this.tblAppSettingsTableAdapter.GetDataByControl("bkupDirectory").Rows[0]["Setting"].ToString();
                    propKeepBkupTimeComboBox.SelectedItem = this.tblAppSettingsTableAdapter.GetDataByControl("bkupLife").Rows[0]["Setting"].ToString();
                    // A size warning stored by a larger edition is held to this edition's maximum.
                    propBkupSizeWarn.Value = Math.Min(propBkupSizeWarn.Maximum, Convert.ToInt32(this.tblAppSettingsTableAdapter.GetDataByControl("bkupSizeLimit").Rows[0]["Setting"].ToString()));
                    // A stored log limit outside propKeepLogTime's range makes the NumericUpDown
                    // throw, which also lands in the catch.
                    propKeepLogTime.Value = Convert.ToInt32(this.tblAppSettingsTableAdapter.GetDataByControl("logLimit").Rows[0]["Setting"].ToString());
                    _bkupDir = "ofmFbkup\\";
                    // The stored backup directory is saved without a trailing separator, so one is
                    // added here before the backup folder name is appended.
                    _workDir = this.tblAppSettingsTableAdapter.GetDataByControl("bkupDirectory").Rows[0]["Setting"].ToString() + "\\";
                    _bkupPath = _workDir + _bkupDir;
                }

            }
            catch (Exception ex)
            {
                // On any failure the paths fall back to the current directory, while controls
                // already assigned before the exception keep their values.
                MetroMessageBox.Show(this, "Could apply settings from database!" + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                logit(0, 0, ex.Message, "", "", "app load - could not apply or retrive settings");
                _bkupDir = "ofmFbkup\\";
                _workDir = Environment.CurrentDirectory + "\\";
                _bkupPath = _workDir + _bkupDir;
            }

        }

        private void licenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MetroMessageBox.Show(this, "This application is DRM-Free." + Environment.NewLine + "See EULA.txt for more information", "Oops! File Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void versionInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string _appName = "Oops! File Manager" + Environment.NewLine;
            string _appVer = "Version: " + this.ProductVersion + appVersion + Environment.NewLine;
            string _appBld = "Build: " + _buildDate + Environment.NewLine;
            string _appCp = "Copyright © Jordan Sample " + DateTime.Now.Year.ToString() + Environment.NewLine;
            _appCp = _appCp + "Copyright © Sample Studio " + DateTime.Now.Year.ToString() + Environment.NewLine;
            string _appInfo = _appName + _appVer + _appBld + _appCp;
            MetroMessageBox.Show(this, _appInfo, "About", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sizes the folder list to the panel and pins the save button 50 px above the panel's
        /// bottom edge, keeping its X position.
        /// </summary>
        private void foldMonPanel_SizeChanged(object sender, EventArgs e)
        {
            // Location returns a copy of the Point struct, so a new point is built and assigned
            // back; changing Location.Y directly would not move the button.
            Point p = new Point();
            foldmonListBox.Width = foldMonPanel.Width - 25;
            foldmonListBox.Height = foldMonPanel.Height - 180;
            p.X = this.foldMonSaveButton.Location.X;
            p.Y = foldMonPanel.Height - 50;
            this.foldMonSaveButton.Location = p;
        }

        private void viewpanel_SizeChanged(object sender, EventArgs e)
        {
            // The grid keeps 30 px of margin in width and 70 px in height inside the view panel.
            viewdataGridView.Width = viewpanel.Width - 30;
            viewdataGridView.Height = viewpanel.Height - 70;
        }

        private void logPanel_SizeChanged(object sender, EventArgs e)
        {
            logdataGridView.Width = logPanel.Width - 25;
            logdataGridView.Height = logPanel.Height - 60;
        }

        private void disableFoldpanel_SizeChanged(object sender, EventArgs e)
        {
            disableFoldComboBox.Width = disableFoldpanel.Width - 50;
        }

        private void ofmStatusPanel_SizeChanged(object sender, EventArgs e)
        {
            // Two nested resizes: the group box follows the panel, and the table layout follows
            // the group box, each with its own margins.
            ofmStatsGroupBox.Width = ofmStatusPanel.Width - 25;
            ofmStatsGroupBox.Height = ofmStatusPanel.Height - 30;
            ofmStatsTableLayoutPanel.Width = ofmStatsGroupBox.Width - 15;
            ofmStatsTableLayoutPanel.Height = ofmStatsGroupBox.Height - 25;
        }


        /// <summary>
        /// Single dispatcher for the menu: the sender's ToString, which for a ToolStripMenuItem is
        /// its Text, is looked up in a fixed map, and an unknown text does nothing.
        /// </summary>
        private void menuMasterControl(object sender, EventArgs e)
        {
            //###########################
            //#### Menu control ###
            string targetString = sender.ToString();

            if (targetString != null)
            {
                //The Dictionary will speed up the time it takes to locate the desired member - Dictionary<TKey, TValue>
                Dictionary<string, int> menuIndexByText = new Dictionary<string, int>(12) {
                                                                            {"Quit",0}
                                                                           ,{"Monitor A File",1}
                                                                           ,{"View Monitored Files",2}
                                                                           ,{"Recall A File / View Backups",3}
                                                                           ,{"View Logs",4}
                                                                           ,{"Properties",5}
                                                                           ,{"Schedual Oops! File Manager",6}
                                                                           ,{"Monitor A Folder",7}
                                                                           ,{"Disable Folder Monitoring",8}
                                                                           ,{"Stats and Info",9}
                                                                           ,{"Recall A Folder",10}
                                                                           ,{"Report An Error",11}
                };

                int menuIndex;
                bool found = menuIndexByText.TryGetValue(targetString, out menuIndex);
                if (found)
                {
                    switch (menuIndex)
                    {
                        //Quit
                        case 0:
                            this.Close();
                            break;
                        //Monitor A File
                        case 1:
                            // Clears any previously chosen file so a new visit starts with no
                            // selection.
                            monFilePathtextBox.Text = string.Empty;
                            _filePath = string.Empty;
                            monFilepanel.Visible = true;
                            viewpanel.Visible = false;
                            recallpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            propertiesPanel.Visible = false;
                            foldMonPanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            this.Width = 520;
                            this.Height = 340;
                            break;
                        //View Mon Files
                        case 2:
                            viewpanel.Visible = true;
                            monFilepanel.Visible = false;
                            recallpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            propertiesPanel.Visible = false;
                            foldMonPanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            this.Width = 850;
                            this.Height = 450;
                            
                            // The count is fetched once through GetData and then reused from the
                            // cache, even after files are added or removed.
                            int _countViewPanel = 0;

                            if (_isAllFilesCountLoaded)
                            {
                                _countViewPanel = _allMonitoredFilesCount;
                            }
                            else
                            {
                                _countViewPanel = this.tblMonitoredFilesTableAdapter.GetData().Count;
                                _allMonitoredFilesCount = _countViewPanel;
                                _isAllFilesCountLoaded = true; 
                            }

                            // Above 5,000 monitored files a balloon tip and wait cursor warn that
                            // binding may be slow.
                            if(_countViewPanel > 5000)
                            {
                                oFmNotifyIcon.ShowBalloonTip(5000, "Loading...", "Wait time my be extended if many backups exist.", ToolTipIcon.Info);
                                Cursor.Current = Cursors.WaitCursor;
                            }

                            // On the first visit the binding source is pointed at the dataset
                            // table and filled; later visits bind straight to the cached table and
                            // skip the database.
                            if (_isAllFilesLoaded)
                            {
                                this.tblMonitoredFilesBindingSource.DataSource = _allMonitoredFiles;
                            }
                            else
                            {
                                this.tblMonitoredFilesBindingSource.DataSource = this.ofMdbDataSet_homeForm;
                                this.tblMonitoredFilesBindingSource.DataMember = "tblMonitoredFiles";
                                this.tblMonitoredFilesTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblMonitoredFiles);
                                _allMonitoredFiles = this.ofMdbDataSet_homeForm.tblMonitoredFiles;
                                _isAllFilesLoaded = true;
                            }
                            Cursor.Current = Cursors.Default;
                            break;
                        //Recall File / View Backups
                        case 3:
                            recallpanel.Visible = true;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            propertiesPanel.Visible = false;
                            foldMonPanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            this.Width = 550;
                            this.Height = 370;
                            recallpanel.Width = this.Width - 50;

                            // Coming from the view panel keeps the current binding, so the row
                            // chosen there stays selected; otherwise the monitored-files table is
                            // bound, filled only on its first load.
                            if (_fromViewFilesPannel)
                            {
                                backToMonFilesbutton.Visible = true;
                                _fromViewFilesPannel = false;
                            }
                            else
                            {
                                backToMonFilesbutton.Visible = false;
                                if (_isAllFilesLoaded)
                                {
                                    this.tblMonitoredFilesBindingSource.DataSource = _allMonitoredFiles;
                                }
                                else
                                {
                                    this.tblMonitoredFilesBindingSource.DataSource = this.ofMdbDataSet_homeForm;
                                    this.tblMonitoredFilesBindingSource.DataMember = "tblMonitoredFiles";
                                    this.tblMonitoredFilesTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblMonitoredFiles);
                                    // The placeholder text is set only on the first fill, so later
                                    // visits keep whatever the label last showed.
                                    recallFileLabel.Text = "Please Select";
                                    _allMonitoredFiles = this.ofMdbDataSet_homeForm.tblMonitoredFiles;
                                    _isAllFilesLoaded = true;
                                }
                            }
                            break;
                        //View Logs
                        case 4:
                            logPanel.Visible = true;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            recallpanel.Visible = false;
                            schedualpanel.Visible = false;
                            propertiesPanel.Visible = false;
                            foldMonPanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            this.Width = 1070;
                            this.Height = 600;

                            // Logs load once; the refresh, clear and filter buttons refill the
                            // same DataTable that _allLogs references, so returning here shows the
                            // table as the last fill left it, filtered or not.
                            if (_isAllLogsLoaded)
                            {
                                this.tblLogbindingSource.DataSource = _allLogs;
                            }
                            else
                            {
                                this.tblLogbindingSource.DataSource = this.ofMdbDataSet_homeForm;
                                this.tblLogbindingSource.DataMember = "tblLog";
                                this.tblLogTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblLog);
                                _allLogs = this.ofMdbDataSet_homeForm.tblLog;
                                _isAllLogsLoaded = true;                                       
                            }
                            break;
                        //Properties
                        case 5:
                            propertiesPanel.Visible = true;
                            logPanel.Visible = false;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            recallpanel.Visible = false;
                            schedualpanel.Visible = false;
                            foldMonPanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            this.Width = 710;
                            this.Height = 360;
                            break;
                        //Schedual Oops! File Manager
                        case 6:

                            // The task name is per user, "OFMtask" plus the Windows user name, so
                            // each account has its own schedule.
                            MetroMessageBox.Show(this, "You must have permissions to add a scheduled task for this to work", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            try
                            {
                                TaskService ts = new TaskService();
                                // Reading the existing task's run times throws when no such task
                                // can be read; the catch then treats it as absent and opens the
                                // schedule panel to create one.
                                Task taskQuery = ts.GetTask("OFMtask" + Environment.UserName);
                                DateTime _lstRun = ts.FindTask("OFMtask" + Environment.UserName, true).LastRunTime;
                                DateTime _nextRun = ts.FindTask("OFMtask" + Environment.UserName, true).NextRunTime;

                                // The dialog result is compared as text: "Yes" deletes the old
                                // task and opens the schedule panel, while "No" and "Cancel" leave
                                // the current panel showing.
                                switch (MetroMessageBox.Show(this, "A scheduled task exist!" + Environment.NewLine + "Last ran: " + _lstRun.ToString() + Environment.NewLine + "Next run time: " + _nextRun.ToString() + Environment.NewLine + "Would you like to replace it?", "Warning!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation).ToString())
                                {
                                    case "Yes":
                                        // If the delete throws, control jumps to the catch below,
                                        // which opens the schedule panel all the same.
                                        ts.RootFolder.DeleteTask("OFMtask" + Environment.UserName, true);
                                        schedualpanel.Visible = true;
                                        recallpanel.Visible = false;
                                        monFilepanel.Visible = false;
                                        viewpanel.Visible = false;
                                        logPanel.Visible = false;
                                        propertiesPanel.Visible = false;
                                        foldMonPanel.Visible = false;
                                        disableFoldpanel.Visible = false;
                                        ofmStatusPanel.Visible = false;
                                        this.Width = 560;
                                        this.Height = 340;
                                        break;
                                    case "No":
                                        break;
                                }

                            }
                            catch (Exception)
                            {
                                //create one
                                schedualpanel.Visible = true;
                                recallpanel.Visible = false;
                                monFilepanel.Visible = false;
                                viewpanel.Visible = false;
                                logPanel.Visible = false;
                                foldMonPanel.Visible = false;
                                disableFoldpanel.Visible = false;
                                ofmStatusPanel.Visible = false;
                                propertiesPanel.Visible = false;
                                this.Width = 560;
                                this.Height = 340;                        
                            }

                            break;
                        //Monitor A Folder
                        case 7:
                            // The folder panel keeps its list and save button sized through
                            // foldMonPanel_SizeChanged when the form changes to 710 x 460.
                            foldMonPanel.Visible = true;
                            recallpanel.Visible = false;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            disableFoldpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            propertiesPanel.Visible = false;
                            this.Width = 710;
                            this.Height = 460;
                            break;
                        //Disable Folder Monitoring
                        case 8:
                            // Disable and Recall A Folder share one panel and the freshly filled
                            // folder table; each case shows its own group box, hides the other and
                            // brings it to the front.
                            disableFoldpanel.Visible = true;
                            foldMonPanel.Visible = false;
                            recallpanel.Visible = false;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            propertiesPanel.Visible = false;
                            this.Width = 710;
                            this.Height = 340;
                            tblFolderMonitorTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblFolderMonitor);
                            recallFolderGroupBox.Visible = false;
                            disableFolderGroupBox.Visible = true;
                            disableFolderGroupBox.BringToFront();
                            break;
                        //Stats and Info
                        case 9:
                            ofmStatusPanel.Visible = true;
                            disableFoldpanel.Visible = false;
                            foldMonPanel.Visible = false;
                            recallpanel.Visible = false;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            propertiesPanel.Visible = false;
                            this.Width = 520;
                            this.Height = 350;

                            // All statistics share one try block, so the first failure, such as a
                            // missing backup folder, stops every label after it from updating; it
                            // is logged and shown.
                            try
                            {
                                // The file count reuses the same cache as View Monitored Files, so
                                // both panels show the same number until the cache is reset.
                                if (_isAllFilesCountLoaded)
                                {
                                    numFilesMonLabel.Text = _allMonitoredFilesCount.ToString("N0");
                                }
                                else
                                {
                                    _allMonitoredFilesCount = tblMonitoredFilesTableAdapter.GetData().Count;
                                    numFilesMonLabel.Text = _allMonitoredFilesCount.ToString("N0");
                                    _isAllFilesCountLoaded = true;
                                }

                                numMonFoldsLabel.Text = tblFolderMonitorTableAdapter.GetData().Count.ToString("N0");
                                numBkupsLabel.Text = tblFileBackupTableAdapter.GetData().Count.ToString("N0");
                                // Directory.GetFiles does not recurse, so only files directly
                                // inside the backup folder are counted and summed.
                                bkupFileCntLabel.Text = Directory.GetFiles(_workDir + @"ofmFbkup").Length.ToString("N0");

                                long _backupDirLen = 0;

                                foreach (string file in Directory.GetFiles(_workDir + @"ofmFbkup"))
                                {
                                    if (file != null)
                                    {
                                        FileInfo ofmFileInfo = new FileInfo(file);
                                        _backupDirLen = _backupDirLen + ofmFileInfo.Length;
                                    }
                                }

                                //Do some conversions
                                long _ofmBkupDirSize = _backupDirLen / 1000;
                                long _ofmBkupDirSizeMB = _backupDirLen / 1000000;
                                long _ofmBkupDirSizeGB = _backupDirLen / 1000000000;

                                backupDirSizeLabel.Text = _ofmBkupDirSize.ToString("N0") + " KB";

                                if (_ofmBkupDirSize > 1000)
                                {
                                    backupDirSizeLabel.Text = _ofmBkupDirSizeMB.ToString("N0") + " MB";
                                }

                                if (_ofmBkupDirSizeMB > 1000)
                                {
                                    backupDirSizeLabel.Text = _ofmBkupDirSizeGB.ToString("N0") + " GB";
                                }

                                TaskService ts = new TaskService();

                                //Last Run
                                try
                                {
                                    DateTime _lstRun = ts.FindTask("OFMtask" + Environment.UserName, true).LastRunTime;
                                    lastTaskRunLabel.Text = _lstRun.ToString();
                                }
                                catch
                                {
                                }
                                // The TaskService is disposed here, after its only use, and before
                                // the database size is read.
                                ts.Dispose();
                                    //Get filesize of database
                                    FileInfo dbFileInfo = new FileInfo(Path.Combine((AppDomain.CurrentDomain.GetData("DataDirectory") as string) ?? AppDomain.CurrentDomain.BaseDirectory, "OFMdb.sdf"));
                                    // The database file is read where the connection string's
                                    // |DataDirectory| opens it, not in _workDir, which Properties
                                    // can move. It is shown in MB when above 1,000 KB, so
                                    // 2,400,000 bytes shows as "2 MB".
                                    long _dbFileSize = dbFileInfo.Length / 1000;
                                    if (_dbFileSize > 1000)
                                    {
                                        long _dbFileSizeMb = dbFileInfo.Length / 1000000;
                                        dbSizeLabel.Text = _dbFileSizeMb.ToString("N0") + " MB";
                                    }
                                    else
                                    {
                                        dbSizeLabel.Text = _dbFileSize.ToString("N0") + " KB";
                                    }                                

                                // The log count is read last, so any earlier failure leaves this
                                // label unchanged.
                                numLogEntrieslabel.Text = tblLogTableAdapter.GetData().Count.ToString("N0");

                            }
                            catch (Exception ex)
                            {
                                logit(0, 0, ex.Message, "", "", "stats and info");
                                MetroMessageBox.Show(this, "Could not read all stats." + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;
                        //Recall A Folder
                        case 10:
                            disableFoldpanel.Visible = true;
                            foldMonPanel.Visible = false;
                            recallpanel.Visible = false;
                            monFilepanel.Visible = false;
                            viewpanel.Visible = false;
                            logPanel.Visible = false;
                            schedualpanel.Visible = false;
                            ofmStatusPanel.Visible = false;
                            propertiesPanel.Visible = false;
                            this.Width = 610;
                            this.Height = 340;
                            tblFolderMonitorTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblFolderMonitor);
                            disableFolderGroupBox.Visible = false;
                            recallFolderGroupBox.Visible = true;
                            recallFolderGroupBox.BringToFront();
                            break;
                        //Report An Error
                        case 11:

                            // Clears the shared error text before a new report form starts, so
                            // that form does not show an older error.
                            Program.ShownError = ""; //just to be sure
                            // Windows Forms needs a single-threaded apartment, so the report form
                            // gets its own STA thread; a new Thread is a foreground thread by
                            // default and keeps the process alive while the report form is open.
                            Thread reportThread = new Thread(Program.RepErrorFormStart);
                            reportThread.SetApartmentState(ApartmentState.STA);
                            reportThread.Start();
                            break;

                        default:
                            break;
                    }

                }
            }

        }

        private void refLogsbutton_Click(object sender, EventArgs e)
        {
            // Refills the same DataTable that is bound and cached, so the grid and _allLogs both
            // show the fresh rows, unfiltered.
            tblLogTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblLog);
        }

        private void clearLogbutton_Click(object sender, EventArgs e)
        {
            // The MetroMessageBox result is compared by its name, so only an explicit Cancel stops
            // the delete.
            string clearLogConfirm = MetroMessageBox.Show(this, "This will remove all Log entries.", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation).ToString();
            if (clearLogConfirm == "Cancel") { return; }

            try
            {
                // Every log row is deleted in the database first, then the table is refilled so
                // the grid shows it empty.
                tblLogTableAdapter.DeleteQueryALL();
                tblLogTableAdapter.Fill(this.ofMdbDataSet_homeForm.tblLog);

            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, "", "", "attempt to remove monitored file failed - monFileDeleteFileToolStripMenuItem_Click");
                MetroMessageBox.Show(this, "Log could not be cleared!" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void showUpdatedFilesOnlybutton_Click(object sender, EventArgs e)
        {
            // These filters are only usable in editions other than "se" and "fe", since
            // HomeForm_Load disables both buttons there.
            tblLogTableAdapter.FillByUpdatedFilesOnly(this.ofMdbDataSet_homeForm.tblLog);
        }

        private void showErrorsOnlybutton_Click(object sender, EventArgs e)
        {
            tblLogTableAdapter.FillByErrorsOnly(this.ofMdbDataSet_homeForm.tblLog);
        }


        //########################
        //### Monitored Files  ###



        private void monFileOpenbutton_Click(object sender, EventArgs e)
        {

            //Sets the default directory to My Documents
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //Change the title
            openFileDialog1.Title = "Select A File To Monitor";
            //No multiselect to avoid the shell prob
            openFileDialog1.Multiselect = false;
            //This shows the dialog
            openFileDialog1.ShowDialog();
        } //END monFileOpenbutton_Click

        /// <summary>
        /// Runs only when the user confirms a file, before the dialog closes; it validates the
        /// path, hashes the file and fills the labels and fields that describe it.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

            /*
             * This is the execution code that occurrs when the open file dialog is closed
             * 
             */

            Cursor.Current = Cursors.WaitCursor;
            // The balloon tip is shown before hashing, because the MD5 pass reads the whole file
            // and can be slow.
            oFmNotifyIcon.ShowBalloonTip(500, "Calculating MD5", "Wait time my be extended if file size is large.", ToolTipIcon.Info);

            string filepath = string.Empty;
            string filename = string.Empty;
            string cmd5 = string.Empty;


            //Get the file from OpenFile Dialog, and do some minor error checking and filtering
            filepath = openFileDialog1.FileName;
            filename = openFileDialog1.SafeFileName;

            // When canCopy returns false, the path box and _filePath are cleared so no stale
            // selection is left behind.
            if (canCopy(filepath) == false)
            {
                monFilePathtextBox.Text = string.Empty;
                _filePath = string.Empty;
                //*With bad input from user, just exits the sub routine
                return;
            }

            if (string.IsNullOrEmpty(filepath) == false)
            {
                monFilePathtextBox.Text = filepath;
            }

            // _filePath is set before hashing because the hash reads from this field rather than
            // the local variable.
            _filePath = filepath;
            _fileName = filename;

            //***CALCULATE CHECKSUM BEGIN***\\
            try
                {
                    // The hash bytes become hex pairs joined by dashes, such as "AB-CD-EF", and
                    // the dashes are stripped and the result lowercased to "abcdef", giving 32
                    // characters for MD5.
                    using (var md5 = MD5.Create())
                    {
                        using (var stream = File.OpenRead(_filePath))
                        {
                            cmd5 = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                        }
                    }
                }
                catch (Exception ex)
                {
                    
                    // If the file cannot be opened or hashed, the error is logged and the handler
                    // returns before any size or date label is updated.
                    logit(0, 0, ex.Message, "", "", "either File.OpenRead() or MD5.Create()");

                    MetroMessageBox.Show(this, "Could not compute the hash!" + Environment.NewLine + "The file might be used by another program." + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;

                }
            //***CALCULATE CHECKSUM END***\\
            //>>>>>>>>>>>>>>>>>>>>>
                        
            monFileCRClabel.Text = cmd5;
            FileInfo ofmFileInfo = new FileInfo(filepath);
            // Size uses decimal units with truncation: 1,500,000 bytes gives 1,500 KB, which
            // passes 1,000 and is shown as "1 MB".
            long _fileSize = ofmFileInfo.Length / 1000;
            long _fileSizeMb = ofmFileInfo.Length / 1000000;
            monFileSizelabel.Text = _fileSize.ToString("N0") + " KB";

            if (_fileSize > 1000)
            {
                monFileSizelabel.Text = _fileSizeMb.ToString("N0") + " MB";
            }

            monFileNamelabel.Text = filename;
            monFileLastModlabel.Text = ofmFileInfo.LastWriteTime.ToString();
            _fileCRC = cmd5;
            // The last write time is stored as the local-time value from FileInfo, matching what
            // the label shows.
            _fileLastModDT = ofmFileInfo.LastWriteTime;


            //Restores mouse control to user
            Cursor.Current = Cursors.Default;

        } //END openFileDialog1_FileOk

        
    }
}
