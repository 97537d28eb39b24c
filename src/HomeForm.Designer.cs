namespace OFMapp
{
    partial class HomeForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorAFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorAFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recallAFileViewBackupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recallAFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableFolderMonitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMonitoredFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statsAndInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedualOopsFileManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runFileCheckNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSchedualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportAnErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monFilepanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.monFilePathtextBox = new System.Windows.Forms.TextBox();
            this.monFileOpenbutton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.monFileNamelabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.monFileSizelabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.monFileCRClabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.monFileLastModlabel = new System.Windows.Forms.Label();
            this.monFileSavebutton = new System.Windows.Forms.Button();
            this.viewpanel = new System.Windows.Forms.Panel();
            this.fileSearchLaunchbutton = new System.Windows.Forms.Button();
            this.viewFilesClearbutton = new System.Windows.Forms.Button();
            this.fileSearchpanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.fileSearchtextBox = new System.Windows.Forms.TextBox();
            this.fileSearchbutton = new System.Windows.Forms.Button();
            this.viewdataGridView = new System.Windows.Forms.DataGridView();
            this.fileIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewFilesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.monFilesViewBkupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monFileDeleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewInFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recallpanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.recallcomboBox = new System.Windows.Forms.ComboBox();
            this.recallFileLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.recalllistBox = new System.Windows.Forms.ListBox();
            this.recallContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.recallDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recallbutton = new System.Windows.Forms.Button();
            this.backToMonFilesbutton = new System.Windows.Forms.Button();
            this.logPanel = new System.Windows.Forms.Panel();
            this.refLogsbutton = new System.Windows.Forms.Button();
            this.clearLogbutton = new System.Windows.Forms.Button();
            this.showUpdatedFilesOnlybutton = new System.Windows.Forms.Button();
            this.showErrorsOnlybutton = new System.Windows.Forms.Button();
            this.logdataGridView = new System.Windows.Forms.DataGridView();
            this.schedualpanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.schNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.schSaveButton = new System.Windows.Forms.Button();
            this.propertiesPanel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.propDefDirTextBox = new System.Windows.Forms.TextBox();
            this.propDefDirBrowseButton = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.propKeepBkupTimeComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.propBkupSizeWarn = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.propKeepLogTime = new System.Windows.Forms.NumericUpDown();
            this.propSaveAllButton = new System.Windows.Forms.Button();
            this.foldMonPanel = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.foldMontextBox = new System.Windows.Forms.TextBox();
            this.foldMonbutton = new System.Windows.Forms.Button();
            this.foldMonRecCheckBox = new System.Windows.Forms.CheckBox();
            this.foldMonCheckBox = new System.Windows.Forms.CheckBox();
            this.foldMonListboxlabel = new System.Windows.Forms.Label();
            this.foldmonListBox = new System.Windows.Forms.CheckedListBox();
            this.foldMonSaveButton = new System.Windows.Forms.Button();
            this.disableFoldpanel = new System.Windows.Forms.Panel();
            this.disableFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.disableFoldComboBox = new System.Windows.Forms.ComboBox();
            this.disableAndDeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.disableFoldbutton = new System.Windows.Forms.Button();
            this.recallFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.recallFolderComboBox = new System.Windows.Forms.ComboBox();
            this.recallFolderButton = new System.Windows.Forms.Button();
            this.ofmStatusPanel = new System.Windows.Forms.Panel();
            this.ofmStatsGroupBox = new System.Windows.Forms.GroupBox();
            this.ofmStatsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.numFilesMonLabel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numMonFoldsLabel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numBkupsLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.bkupFileCntLabel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.backupDirSizeLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lastTaskRunLabel = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.dbSizeLabel = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.numLogEntrieslabel = new System.Windows.Forms.Label();
            this.ofMdbDataSet_homeForm = new OFMapp.OFMdbDataSet();
            this.tblMonitoredFilesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tblFileBackupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tblLogbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tblFolderMonitorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tblMonitoredFilesTableAdapter = new OFMapp.OFMdbDataSetTableAdapters.tblMonitoredFilesTableAdapter();
            this.tblFileBackupTableAdapter = new OFMapp.OFMdbDataSetTableAdapters.tblFileBackupTableAdapter();
            this.tblLogTableAdapter = new OFMapp.OFMdbDataSetTableAdapters.tblLogTableAdapter();
            this.tblAppSettingsTableAdapter = new OFMapp.OFMdbDataSetTableAdapters.tblAppSettingsTableAdapter();
            this.tblFolderMonitorTableAdapter = new OFMapp.OFMdbDataSetTableAdapters.tblFolderMonitorTableAdapter();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.oFmNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.monFilepanel.SuspendLayout();
            this.viewpanel.SuspendLayout();
            this.fileSearchpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewdataGridView)).BeginInit();
            this.viewFilesContextMenuStrip.SuspendLayout();
            this.recallpanel.SuspendLayout();
            this.recallContextMenuStrip.SuspendLayout();
            this.logPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logdataGridView)).BeginInit();
            this.schedualpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schNumericUpDown)).BeginInit();
            this.propertiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propBkupSizeWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propKeepLogTime)).BeginInit();
            this.foldMonPanel.SuspendLayout();
            this.disableFoldpanel.SuspendLayout();
            this.disableFolderGroupBox.SuspendLayout();
            this.recallFolderGroupBox.SuspendLayout();
            this.ofmStatusPanel.SuspendLayout();
            this.ofmStatsGroupBox.SuspendLayout();
            this.ofmStatsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ofMdbDataSet_homeForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblMonitoredFilesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFileBackupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblLogbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFolderMonitorBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(504, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monitorAFileToolStripMenuItem,
            this.monitorAFolderToolStripMenuItem,
            this.recallAFileViewBackupsToolStripMenuItem,
            this.recallAFolderToolStripMenuItem,
            this.disableFolderMonitoringToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // monitorAFileToolStripMenuItem
            // 
            this.monitorAFileToolStripMenuItem.Name = "monitorAFileToolStripMenuItem";
            this.monitorAFileToolStripMenuItem.Text = "Monitor A File";
            this.monitorAFileToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // monitorAFolderToolStripMenuItem
            // 
            this.monitorAFolderToolStripMenuItem.Name = "monitorAFolderToolStripMenuItem";
            this.monitorAFolderToolStripMenuItem.Text = "Monitor A Folder";
            this.monitorAFolderToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // recallAFileViewBackupsToolStripMenuItem
            // 
            this.recallAFileViewBackupsToolStripMenuItem.Name = "recallAFileViewBackupsToolStripMenuItem";
            this.recallAFileViewBackupsToolStripMenuItem.Text = "Recall A File / View Backups";
            this.recallAFileViewBackupsToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // recallAFolderToolStripMenuItem
            // 
            this.recallAFolderToolStripMenuItem.Name = "recallAFolderToolStripMenuItem";
            this.recallAFolderToolStripMenuItem.Text = "Recall A Folder";
            this.recallAFolderToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // disableFolderMonitoringToolStripMenuItem
            // 
            this.disableFolderMonitoringToolStripMenuItem.Name = "disableFolderMonitoringToolStripMenuItem";
            this.disableFolderMonitoringToolStripMenuItem.Text = "Disable Folder Monitoring";
            this.disableFolderMonitoringToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMonitoredFilesToolStripMenuItem,
            this.viewLogsToolStripMenuItem,
            this.statsAndInfoToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "View";
            // 
            // viewMonitoredFilesToolStripMenuItem
            // 
            this.viewMonitoredFilesToolStripMenuItem.Name = "viewMonitoredFilesToolStripMenuItem";
            this.viewMonitoredFilesToolStripMenuItem.Text = "View Monitored Files";
            this.viewMonitoredFilesToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // viewLogsToolStripMenuItem
            // 
            this.viewLogsToolStripMenuItem.Name = "viewLogsToolStripMenuItem";
            this.viewLogsToolStripMenuItem.Text = "View Logs";
            this.viewLogsToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // statsAndInfoToolStripMenuItem
            // 
            this.statsAndInfoToolStripMenuItem.Name = "statsAndInfoToolStripMenuItem";
            this.statsAndInfoToolStripMenuItem.Text = "Stats and Info";
            this.statsAndInfoToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.schedualOopsFileManagerToolStripMenuItem,
            this.runFileCheckNowToolStripMenuItem,
            this.removeSchedualToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // schedualOopsFileManagerToolStripMenuItem
            // 
            this.schedualOopsFileManagerToolStripMenuItem.Name = "schedualOopsFileManagerToolStripMenuItem";
            this.schedualOopsFileManagerToolStripMenuItem.Text = "Schedual Oops! File Manager";
            this.schedualOopsFileManagerToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // runFileCheckNowToolStripMenuItem
            // 
            this.runFileCheckNowToolStripMenuItem.Name = "runFileCheckNowToolStripMenuItem";
            this.runFileCheckNowToolStripMenuItem.Text = "Run File Check Now";
            this.runFileCheckNowToolStripMenuItem.Click += new System.EventHandler(this.runFileCheckNowToolStripMenuItem_Click);
            // 
            // removeSchedualToolStripMenuItem
            // 
            this.removeSchedualToolStripMenuItem.Name = "removeSchedualToolStripMenuItem";
            this.removeSchedualToolStripMenuItem.Text = "Remove Schedual";
            this.removeSchedualToolStripMenuItem.Click += new System.EventHandler(this.removeSchedualToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportAnErrorToolStripMenuItem,
            this.licenceToolStripMenuItem,
            this.versionInformationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // reportAnErrorToolStripMenuItem
            // 
            this.reportAnErrorToolStripMenuItem.Name = "reportAnErrorToolStripMenuItem";
            this.reportAnErrorToolStripMenuItem.Text = "Report An Error";
            this.reportAnErrorToolStripMenuItem.Click += new System.EventHandler(this.menuMasterControl);
            // 
            // licenceToolStripMenuItem
            // 
            this.licenceToolStripMenuItem.Name = "licenceToolStripMenuItem";
            this.licenceToolStripMenuItem.Text = "Licence";
            this.licenceToolStripMenuItem.Click += new System.EventHandler(this.licenceToolStripMenuItem_Click);
            // 
            // versionInformationToolStripMenuItem
            // 
            this.versionInformationToolStripMenuItem.Name = "versionInformationToolStripMenuItem";
            this.versionInformationToolStripMenuItem.Text = "Version Information";
            this.versionInformationToolStripMenuItem.Click += new System.EventHandler(this.versionInformationToolStripMenuItem_Click);
            // 
            // monFilepanel
            // 
            this.monFilepanel.Controls.Add(this.label1);
            this.monFilepanel.Controls.Add(this.monFilePathtextBox);
            this.monFilepanel.Controls.Add(this.monFileOpenbutton);
            this.monFilepanel.Controls.Add(this.label2);
            this.monFilepanel.Controls.Add(this.monFileNamelabel);
            this.monFilepanel.Controls.Add(this.label3);
            this.monFilepanel.Controls.Add(this.monFileSizelabel);
            this.monFilepanel.Controls.Add(this.label4);
            this.monFilepanel.Controls.Add(this.monFileCRClabel);
            this.monFilepanel.Controls.Add(this.label5);
            this.monFilepanel.Controls.Add(this.monFileLastModlabel);
            this.monFilepanel.Controls.Add(this.monFileSavebutton);
            this.monFilepanel.Location = new System.Drawing.Point(20, 35);
            this.monFilepanel.Name = "monFilepanel";
            this.monFilepanel.Size = new System.Drawing.Size(470, 230);
            this.monFilepanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "File:";
            // 
            // monFilePathtextBox
            // 
            this.monFilePathtextBox.Location = new System.Drawing.Point(100, 12);
            this.monFilePathtextBox.Name = "monFilePathtextBox";
            this.monFilePathtextBox.ReadOnly = true;
            this.monFilePathtextBox.Size = new System.Drawing.Size(270, 20);
            this.monFilePathtextBox.TabIndex = 1;
            // 
            // monFileOpenbutton
            // 
            this.monFileOpenbutton.Location = new System.Drawing.Point(380, 10);
            this.monFileOpenbutton.Name = "monFileOpenbutton";
            this.monFileOpenbutton.Size = new System.Drawing.Size(80, 23);
            this.monFileOpenbutton.TabIndex = 2;
            this.monFileOpenbutton.Text = "Browse...";
            this.monFileOpenbutton.Click += new System.EventHandler(this.monFileOpenbutton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Name:";
            // 
            // monFileNamelabel
            // 
            this.monFileNamelabel.AutoSize = true;
            this.monFileNamelabel.Location = new System.Drawing.Point(100, 50);
            this.monFileNamelabel.Name = "monFileNamelabel";
            this.monFileNamelabel.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Size:";
            // 
            // monFileSizelabel
            // 
            this.monFileSizelabel.AutoSize = true;
            this.monFileSizelabel.Location = new System.Drawing.Point(100, 75);
            this.monFileSizelabel.Name = "monFileSizelabel";
            this.monFileSizelabel.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "MD5:";
            // 
            // monFileCRClabel
            // 
            this.monFileCRClabel.AutoSize = true;
            this.monFileCRClabel.Location = new System.Drawing.Point(100, 100);
            this.monFileCRClabel.Name = "monFileCRClabel";
            this.monFileCRClabel.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "Last Modified:";
            // 
            // monFileLastModlabel
            // 
            this.monFileLastModlabel.AutoSize = true;
            this.monFileLastModlabel.Location = new System.Drawing.Point(100, 125);
            this.monFileLastModlabel.Name = "monFileLastModlabel";
            this.monFileLastModlabel.TabIndex = 10;
            // 
            // monFileSavebutton
            // 
            this.monFileSavebutton.Location = new System.Drawing.Point(380, 190);
            this.monFileSavebutton.Name = "monFileSavebutton";
            this.monFileSavebutton.Size = new System.Drawing.Size(80, 30);
            this.monFileSavebutton.TabIndex = 11;
            this.monFileSavebutton.Text = "Save";
            this.monFileSavebutton.Click += new System.EventHandler(this.monFileSavebutton_Click);
            // 
            // viewpanel
            // 
            this.viewpanel.Controls.Add(this.fileSearchpanel);
            this.viewpanel.Controls.Add(this.viewdataGridView);
            this.viewpanel.Controls.Add(this.viewFilesClearbutton);
            this.viewpanel.Controls.Add(this.fileSearchLaunchbutton);
            this.viewpanel.Location = new System.Drawing.Point(20, 35);
            this.viewpanel.Name = "viewpanel";
            this.viewpanel.Size = new System.Drawing.Size(470, 230);
            this.viewpanel.TabIndex = 2;
            this.viewpanel.Visible = false;
            this.viewpanel.SizeChanged += new System.EventHandler(this.viewpanel_SizeChanged);
            // 
            // fileSearchLaunchbutton
            // 
            this.fileSearchLaunchbutton.Location = new System.Drawing.Point(15, 8);
            this.fileSearchLaunchbutton.Name = "fileSearchLaunchbutton";
            this.fileSearchLaunchbutton.Size = new System.Drawing.Size(75, 23);
            this.fileSearchLaunchbutton.TabIndex = 0;
            this.fileSearchLaunchbutton.Text = "Search";
            this.fileSearchLaunchbutton.Click += new System.EventHandler(this.fileSearchLaunchbutton_Click);
            // 
            // viewFilesClearbutton
            // 
            this.viewFilesClearbutton.Location = new System.Drawing.Point(95, 8);
            this.viewFilesClearbutton.Name = "viewFilesClearbutton";
            this.viewFilesClearbutton.Size = new System.Drawing.Size(75, 23);
            this.viewFilesClearbutton.TabIndex = 1;
            this.viewFilesClearbutton.Text = "Clear";
            this.viewFilesClearbutton.Click += new System.EventHandler(this.viewFilesClearbutton_Click);
            // 
            // fileSearchpanel
            // 
            this.fileSearchpanel.Controls.Add(this.fileSearchbutton);
            this.fileSearchpanel.Controls.Add(this.fileSearchtextBox);
            this.fileSearchpanel.Controls.Add(this.label6);
            this.fileSearchpanel.Location = new System.Drawing.Point(180, 3);
            this.fileSearchpanel.Name = "fileSearchpanel";
            this.fileSearchpanel.Size = new System.Drawing.Size(290, 32);
            this.fileSearchpanel.TabIndex = 2;
            this.fileSearchpanel.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 9);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Find:";
            // 
            // fileSearchtextBox
            // 
            this.fileSearchtextBox.Location = new System.Drawing.Point(40, 6);
            this.fileSearchtextBox.Name = "fileSearchtextBox";
            this.fileSearchtextBox.Size = new System.Drawing.Size(160, 20);
            this.fileSearchtextBox.TabIndex = 1;
            // 
            // fileSearchbutton
            // 
            this.fileSearchbutton.Location = new System.Drawing.Point(208, 4);
            this.fileSearchbutton.Name = "fileSearchbutton";
            this.fileSearchbutton.Size = new System.Drawing.Size(75, 23);
            this.fileSearchbutton.TabIndex = 2;
            this.fileSearchbutton.Text = "Go";
            this.fileSearchbutton.Click += new System.EventHandler(this.fileSearchbutton_Click);
            // 
            // viewdataGridView
            // 
            this.viewdataGridView.AllowUserToAddRows = false;
            this.viewdataGridView.AllowUserToDeleteRows = false;
            this.viewdataGridView.AutoGenerateColumns = false;
            this.viewdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.viewdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileIDDataGridViewTextBoxColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.filePathDataGridViewTextBoxColumn});
            this.viewdataGridView.ContextMenuStrip = this.viewFilesContextMenuStrip;
            this.viewdataGridView.DataSource = this.tblMonitoredFilesBindingSource;
            this.viewdataGridView.Location = new System.Drawing.Point(15, 40);
            this.viewdataGridView.Name = "viewdataGridView";
            this.viewdataGridView.ReadOnly = true;
            this.viewdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.viewdataGridView.Size = new System.Drawing.Size(440, 160);
            this.viewdataGridView.TabIndex = 3;
            // 
            // fileIDDataGridViewTextBoxColumn
            // 
            this.fileIDDataGridViewTextBoxColumn.DataPropertyName = "FileID";
            this.fileIDDataGridViewTextBoxColumn.HeaderText = "FileID";
            this.fileIDDataGridViewTextBoxColumn.Name = "fileIDDataGridViewTextBoxColumn";
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "FileName";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            // 
            // filePathDataGridViewTextBoxColumn
            // 
            this.filePathDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.filePathDataGridViewTextBoxColumn.DataPropertyName = "FilePath";
            this.filePathDataGridViewTextBoxColumn.HeaderText = "FilePath";
            this.filePathDataGridViewTextBoxColumn.Name = "filePathDataGridViewTextBoxColumn";
            // 
            // viewFilesContextMenuStrip
            // 
            this.viewFilesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monFilesViewBkupToolStripMenuItem,
            this.monFileDeleteFileToolStripMenuItem,
            this.viewInFolderToolStripMenuItem});
            this.viewFilesContextMenuStrip.Name = "viewFilesContextMenuStrip";
            // 
            // monFilesViewBkupToolStripMenuItem
            // 
            this.monFilesViewBkupToolStripMenuItem.Name = "monFilesViewBkupToolStripMenuItem";
            this.monFilesViewBkupToolStripMenuItem.Text = "View Backups";
            this.monFilesViewBkupToolStripMenuItem.Click += new System.EventHandler(this.monFilesViewBkupToolStripMenuItem_Click);
            // 
            // monFileDeleteFileToolStripMenuItem
            // 
            this.monFileDeleteFileToolStripMenuItem.Name = "monFileDeleteFileToolStripMenuItem";
            this.monFileDeleteFileToolStripMenuItem.Text = "Stop Monitoring";
            this.monFileDeleteFileToolStripMenuItem.Click += new System.EventHandler(this.monFileDeleteFileToolStripMenuItem_Click);
            // 
            // viewInFolderToolStripMenuItem
            // 
            this.viewInFolderToolStripMenuItem.Name = "viewInFolderToolStripMenuItem";
            this.viewInFolderToolStripMenuItem.Text = "View In Folder";
            this.viewInFolderToolStripMenuItem.Click += new System.EventHandler(this.viewInFolderToolStripMenuItem_Click);
            // 
            // recallpanel
            // 
            this.recallpanel.Controls.Add(this.backToMonFilesbutton);
            this.recallpanel.Controls.Add(this.recallbutton);
            this.recallpanel.Controls.Add(this.recalllistBox);
            this.recallpanel.Controls.Add(this.label8);
            this.recallpanel.Controls.Add(this.recallFileLabel);
            this.recallpanel.Controls.Add(this.recallcomboBox);
            this.recallpanel.Controls.Add(this.label7);
            this.recallpanel.Location = new System.Drawing.Point(20, 35);
            this.recallpanel.Name = "recallpanel";
            this.recallpanel.Size = new System.Drawing.Size(470, 260);
            this.recallpanel.TabIndex = 3;
            this.recallpanel.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 15);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "File:";
            // 
            // recallcomboBox
            // 
            this.recallcomboBox.DataSource = this.tblMonitoredFilesBindingSource;
            this.recallcomboBox.DisplayMember = "FileName";
            this.recallcomboBox.FormattingEnabled = true;
            this.recallcomboBox.Location = new System.Drawing.Point(110, 12);
            this.recallcomboBox.Name = "recallcomboBox";
            this.recallcomboBox.Size = new System.Drawing.Size(300, 21);
            this.recallcomboBox.TabIndex = 1;
            this.recallcomboBox.ValueMember = "FileID";
            this.recallcomboBox.SelectedIndexChanged += new System.EventHandler(this.recallcomboBox_SelectedIndexChanged);
            // 
            // recallFileLabel
            // 
            this.recallFileLabel.AutoSize = true;
            this.recallFileLabel.Location = new System.Drawing.Point(110, 40);
            this.recallFileLabel.Name = "recallFileLabel";
            this.recallFileLabel.TabIndex = 2;
            this.recallFileLabel.Text = "Please Select";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 65);
            this.label8.Name = "label8";
            this.label8.TabIndex = 3;
            this.label8.Text = "Backups:";
            // 
            // recalllistBox
            // 
            this.recalllistBox.ContextMenuStrip = this.recallContextMenuStrip;
            this.recalllistBox.DataSource = this.tblFileBackupBindingSource;
            this.recalllistBox.DisplayMember = "FileLastModDT";
            this.recalllistBox.FormattingEnabled = true;
            this.recalllistBox.Location = new System.Drawing.Point(110, 65);
            this.recalllistBox.Name = "recalllistBox";
            this.recalllistBox.Size = new System.Drawing.Size(300, 121);
            this.recalllistBox.TabIndex = 4;
            this.recalllistBox.ValueMember = "BackupID";
            // 
            // recallContextMenuStrip
            // 
            this.recallContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recallDeleteToolStripMenuItem});
            this.recallContextMenuStrip.Name = "recallContextMenuStrip";
            // 
            // recallDeleteToolStripMenuItem
            // 
            this.recallDeleteToolStripMenuItem.Name = "recallDeleteToolStripMenuItem";
            this.recallDeleteToolStripMenuItem.Text = "Delete Backup";
            this.recallDeleteToolStripMenuItem.Click += new System.EventHandler(this.recallDeleteToolStripMenuItem_Click);
            // 
            // recallbutton
            // 
            this.recallbutton.Location = new System.Drawing.Point(110, 195);
            this.recallbutton.Name = "recallbutton";
            this.recallbutton.Size = new System.Drawing.Size(90, 30);
            this.recallbutton.TabIndex = 5;
            this.recallbutton.Text = "Recall";
            this.recallbutton.Click += new System.EventHandler(this.recallbutton_Click);
            // 
            // backToMonFilesbutton
            // 
            this.backToMonFilesbutton.Location = new System.Drawing.Point(210, 195);
            this.backToMonFilesbutton.Name = "backToMonFilesbutton";
            this.backToMonFilesbutton.Size = new System.Drawing.Size(150, 30);
            this.backToMonFilesbutton.TabIndex = 6;
            this.backToMonFilesbutton.Text = "Back To Monitored Files";
            this.backToMonFilesbutton.Visible = false;
            this.backToMonFilesbutton.Click += new System.EventHandler(this.backToMonFilesbutton_Click);
            // 
            // logPanel
            // 
            this.logPanel.Controls.Add(this.logdataGridView);
            this.logPanel.Controls.Add(this.showErrorsOnlybutton);
            this.logPanel.Controls.Add(this.showUpdatedFilesOnlybutton);
            this.logPanel.Controls.Add(this.clearLogbutton);
            this.logPanel.Controls.Add(this.refLogsbutton);
            this.logPanel.Location = new System.Drawing.Point(20, 35);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(470, 230);
            this.logPanel.TabIndex = 4;
            this.logPanel.Visible = false;
            this.logPanel.SizeChanged += new System.EventHandler(this.logPanel_SizeChanged);
            // 
            // refLogsbutton
            // 
            this.refLogsbutton.Location = new System.Drawing.Point(10, 8);
            this.refLogsbutton.Name = "refLogsbutton";
            this.refLogsbutton.Size = new System.Drawing.Size(75, 23);
            this.refLogsbutton.TabIndex = 0;
            this.refLogsbutton.Text = "Refresh";
            this.refLogsbutton.Click += new System.EventHandler(this.refLogsbutton_Click);
            // 
            // clearLogbutton
            // 
            this.clearLogbutton.Location = new System.Drawing.Point(90, 8);
            this.clearLogbutton.Name = "clearLogbutton";
            this.clearLogbutton.Size = new System.Drawing.Size(75, 23);
            this.clearLogbutton.TabIndex = 1;
            this.clearLogbutton.Text = "Clear All";
            this.clearLogbutton.Click += new System.EventHandler(this.clearLogbutton_Click);
            // 
            // showUpdatedFilesOnlybutton
            // 
            this.showUpdatedFilesOnlybutton.Location = new System.Drawing.Point(170, 8);
            this.showUpdatedFilesOnlybutton.Name = "showUpdatedFilesOnlybutton";
            this.showUpdatedFilesOnlybutton.Size = new System.Drawing.Size(120, 23);
            this.showUpdatedFilesOnlybutton.TabIndex = 2;
            this.showUpdatedFilesOnlybutton.Text = "Updated Files Only";
            this.showUpdatedFilesOnlybutton.Click += new System.EventHandler(this.showUpdatedFilesOnlybutton_Click);
            // 
            // showErrorsOnlybutton
            // 
            this.showErrorsOnlybutton.Location = new System.Drawing.Point(295, 8);
            this.showErrorsOnlybutton.Name = "showErrorsOnlybutton";
            this.showErrorsOnlybutton.Size = new System.Drawing.Size(90, 23);
            this.showErrorsOnlybutton.TabIndex = 3;
            this.showErrorsOnlybutton.Text = "Errors Only";
            this.showErrorsOnlybutton.Click += new System.EventHandler(this.showErrorsOnlybutton_Click);
            // 
            // logdataGridView
            // 
            this.logdataGridView.AllowUserToAddRows = false;
            this.logdataGridView.AllowUserToDeleteRows = false;
            this.logdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logdataGridView.DataSource = this.tblLogbindingSource;
            this.logdataGridView.Location = new System.Drawing.Point(10, 40);
            this.logdataGridView.Name = "logdataGridView";
            this.logdataGridView.ReadOnly = true;
            this.logdataGridView.Size = new System.Drawing.Size(445, 170);
            this.logdataGridView.TabIndex = 4;
            // 
            // schedualpanel
            // 
            this.schedualpanel.Controls.Add(this.schSaveButton);
            this.schedualpanel.Controls.Add(this.schNumericUpDown);
            this.schedualpanel.Controls.Add(this.label9);
            this.schedualpanel.Location = new System.Drawing.Point(20, 35);
            this.schedualpanel.Name = "schedualpanel";
            this.schedualpanel.Size = new System.Drawing.Size(470, 230);
            this.schedualpanel.TabIndex = 5;
            this.schedualpanel.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 20);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "Run the file check every (minutes):";
            // 
            // schNumericUpDown
            // 
            this.schNumericUpDown.Location = new System.Drawing.Point(220, 18);
            this.schNumericUpDown.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.schNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.schNumericUpDown.Name = "schNumericUpDown";
            this.schNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.schNumericUpDown.TabIndex = 1;
            this.schNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // schSaveButton
            // 
            this.schSaveButton.Location = new System.Drawing.Point(380, 190);
            this.schSaveButton.Name = "schSaveButton";
            this.schSaveButton.Size = new System.Drawing.Size(80, 30);
            this.schSaveButton.TabIndex = 2;
            this.schSaveButton.Text = "Save";
            this.schSaveButton.Click += new System.EventHandler(this.schSaveButton_Click);
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.Controls.Add(this.propSaveAllButton);
            this.propertiesPanel.Controls.Add(this.propKeepLogTime);
            this.propertiesPanel.Controls.Add(this.label13);
            this.propertiesPanel.Controls.Add(this.propBkupSizeWarn);
            this.propertiesPanel.Controls.Add(this.label12);
            this.propertiesPanel.Controls.Add(this.propKeepBkupTimeComboBox);
            this.propertiesPanel.Controls.Add(this.label11);
            this.propertiesPanel.Controls.Add(this.propDefDirBrowseButton);
            this.propertiesPanel.Controls.Add(this.propDefDirTextBox);
            this.propertiesPanel.Controls.Add(this.label10);
            this.propertiesPanel.Location = new System.Drawing.Point(20, 35);
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.Size = new System.Drawing.Size(650, 250);
            this.propertiesPanel.TabIndex = 6;
            this.propertiesPanel.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 20);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Backup Folder:";
            // 
            // propDefDirTextBox
            // 
            this.propDefDirTextBox.Location = new System.Drawing.Point(150, 17);
            this.propDefDirTextBox.Name = "propDefDirTextBox";
            this.propDefDirTextBox.Size = new System.Drawing.Size(380, 20);
            this.propDefDirTextBox.TabIndex = 1;
            // 
            // propDefDirBrowseButton
            // 
            this.propDefDirBrowseButton.Location = new System.Drawing.Point(540, 15);
            this.propDefDirBrowseButton.Name = "propDefDirBrowseButton";
            this.propDefDirBrowseButton.Size = new System.Drawing.Size(80, 23);
            this.propDefDirBrowseButton.TabIndex = 2;
            this.propDefDirBrowseButton.Text = "Browse...";
            this.propDefDirBrowseButton.Click += new System.EventHandler(this.propDefDirBrowseButton_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 55);
            this.label11.Name = "label11";
            this.label11.TabIndex = 3;
            this.label11.Text = "Keep Backups (days):";
            // 
            // propKeepBkupTimeComboBox
            // 
            this.propKeepBkupTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propKeepBkupTimeComboBox.FormattingEnabled = true;
            this.propKeepBkupTimeComboBox.Items.AddRange(new object[] {
            "0",
            "7",
            "14",
            "30",
            "60",
            "90",
            "180",
            "365"});
            this.propKeepBkupTimeComboBox.Location = new System.Drawing.Point(150, 52);
            this.propKeepBkupTimeComboBox.Name = "propKeepBkupTimeComboBox";
            this.propKeepBkupTimeComboBox.Size = new System.Drawing.Size(80, 21);
            this.propKeepBkupTimeComboBox.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 90);
            this.label12.Name = "label12";
            this.label12.TabIndex = 5;
            this.label12.Text = "Backup Size Warning:";
            // 
            // propBkupSizeWarn
            // 
            this.propBkupSizeWarn.Location = new System.Drawing.Point(150, 88);
            this.propBkupSizeWarn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.propBkupSizeWarn.Name = "propBkupSizeWarn";
            this.propBkupSizeWarn.Size = new System.Drawing.Size(80, 20);
            this.propBkupSizeWarn.TabIndex = 6;
            this.propBkupSizeWarn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 125);
            this.label13.Name = "label13";
            this.label13.TabIndex = 7;
            this.label13.Text = "Keep Logs (days):";
            // 
            // propKeepLogTime
            // 
            this.propKeepLogTime.Location = new System.Drawing.Point(150, 123);
            this.propKeepLogTime.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.propKeepLogTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.propKeepLogTime.Name = "propKeepLogTime";
            this.propKeepLogTime.Size = new System.Drawing.Size(80, 20);
            this.propKeepLogTime.TabIndex = 8;
            this.propKeepLogTime.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // propSaveAllButton
            // 
            this.propSaveAllButton.Location = new System.Drawing.Point(540, 205);
            this.propSaveAllButton.Name = "propSaveAllButton";
            this.propSaveAllButton.Size = new System.Drawing.Size(80, 30);
            this.propSaveAllButton.TabIndex = 9;
            this.propSaveAllButton.Text = "Save All";
            this.propSaveAllButton.Click += new System.EventHandler(this.propSaveAllButton_Click);
            // 
            // foldMonPanel
            // 
            this.foldMonPanel.Controls.Add(this.foldMonSaveButton);
            this.foldMonPanel.Controls.Add(this.foldmonListBox);
            this.foldMonPanel.Controls.Add(this.foldMonListboxlabel);
            this.foldMonPanel.Controls.Add(this.foldMonCheckBox);
            this.foldMonPanel.Controls.Add(this.foldMonRecCheckBox);
            this.foldMonPanel.Controls.Add(this.foldMonbutton);
            this.foldMonPanel.Controls.Add(this.foldMontextBox);
            this.foldMonPanel.Controls.Add(this.label14);
            this.foldMonPanel.Location = new System.Drawing.Point(20, 35);
            this.foldMonPanel.Name = "foldMonPanel";
            this.foldMonPanel.Size = new System.Drawing.Size(470, 230);
            this.foldMonPanel.TabIndex = 7;
            this.foldMonPanel.Visible = false;
            this.foldMonPanel.SizeChanged += new System.EventHandler(this.foldMonPanel_SizeChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 15);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Folder:";
            // 
            // foldMontextBox
            // 
            this.foldMontextBox.Location = new System.Drawing.Point(70, 12);
            this.foldMontextBox.Name = "foldMontextBox";
            this.foldMontextBox.ReadOnly = true;
            this.foldMontextBox.Size = new System.Drawing.Size(300, 20);
            this.foldMontextBox.TabIndex = 1;
            // 
            // foldMonbutton
            // 
            this.foldMonbutton.Location = new System.Drawing.Point(380, 10);
            this.foldMonbutton.Name = "foldMonbutton";
            this.foldMonbutton.Size = new System.Drawing.Size(80, 23);
            this.foldMonbutton.TabIndex = 2;
            this.foldMonbutton.Text = "Browse...";
            this.foldMonbutton.Click += new System.EventHandler(this.foldMonbutton_Click);
            // 
            // foldMonRecCheckBox
            // 
            this.foldMonRecCheckBox.AutoSize = true;
            this.foldMonRecCheckBox.Location = new System.Drawing.Point(70, 45);
            this.foldMonRecCheckBox.Name = "foldMonRecCheckBox";
            this.foldMonRecCheckBox.TabIndex = 3;
            this.foldMonRecCheckBox.Text = "Include Subfolders";
            // 
            // foldMonCheckBox
            // 
            this.foldMonCheckBox.AutoSize = true;
            this.foldMonCheckBox.Location = new System.Drawing.Point(70, 70);
            this.foldMonCheckBox.Name = "foldMonCheckBox";
            this.foldMonCheckBox.TabIndex = 4;
            this.foldMonCheckBox.Text = "Monitor New Files In This Folder";
            // 
            // foldMonListboxlabel
            // 
            this.foldMonListboxlabel.AutoSize = true;
            this.foldMonListboxlabel.Location = new System.Drawing.Point(10, 97);
            this.foldMonListboxlabel.Name = "foldMonListboxlabel";
            this.foldMonListboxlabel.TabIndex = 5;
            this.foldMonListboxlabel.Text = "Files found: (only checked items will be monitored)";
            // 
            // foldmonListBox
            // 
            this.foldmonListBox.CheckOnClick = true;
            this.foldmonListBox.FormattingEnabled = true;
            this.foldmonListBox.Location = new System.Drawing.Point(10, 120);
            this.foldmonListBox.Name = "foldmonListBox";
            this.foldmonListBox.Size = new System.Drawing.Size(445, 49);
            this.foldmonListBox.TabIndex = 6;
            // 
            // foldMonSaveButton
            // 
            this.foldMonSaveButton.Location = new System.Drawing.Point(380, 180);
            this.foldMonSaveButton.Name = "foldMonSaveButton";
            this.foldMonSaveButton.Size = new System.Drawing.Size(80, 30);
            this.foldMonSaveButton.TabIndex = 7;
            this.foldMonSaveButton.Text = "Save";
            this.foldMonSaveButton.Click += new System.EventHandler(this.foldMonSaveButton_Click);
            // 
            // disableFoldpanel
            // 
            this.disableFoldpanel.Controls.Add(this.recallFolderGroupBox);
            this.disableFoldpanel.Controls.Add(this.disableFolderGroupBox);
            this.disableFoldpanel.Location = new System.Drawing.Point(20, 35);
            this.disableFoldpanel.Name = "disableFoldpanel";
            this.disableFoldpanel.Size = new System.Drawing.Size(470, 190);
            this.disableFoldpanel.TabIndex = 8;
            this.disableFoldpanel.Visible = false;
            this.disableFoldpanel.SizeChanged += new System.EventHandler(this.disableFoldpanel_SizeChanged);
            // 
            // disableFolderGroupBox
            // 
            this.disableFolderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.disableFolderGroupBox.Controls.Add(this.disableFoldbutton);
            this.disableFolderGroupBox.Controls.Add(this.disableAndDeleteCheckBox);
            this.disableFolderGroupBox.Controls.Add(this.disableFoldComboBox);
            this.disableFolderGroupBox.Controls.Add(this.label15);
            this.disableFolderGroupBox.Location = new System.Drawing.Point(10, 10);
            this.disableFolderGroupBox.Name = "disableFolderGroupBox";
            this.disableFolderGroupBox.Size = new System.Drawing.Size(450, 160);
            this.disableFolderGroupBox.TabIndex = 0;
            this.disableFolderGroupBox.TabStop = false;
            this.disableFolderGroupBox.Text = "Disable Folder Monitoring";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 25);
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "Monitored Folder:";
            // 
            // disableFoldComboBox
            // 
            this.disableFoldComboBox.DataSource = this.tblFolderMonitorBindingSource;
            this.disableFoldComboBox.DisplayMember = "FolderPath";
            this.disableFoldComboBox.FormattingEnabled = true;
            this.disableFoldComboBox.Location = new System.Drawing.Point(15, 45);
            this.disableFoldComboBox.Name = "disableFoldComboBox";
            this.disableFoldComboBox.Size = new System.Drawing.Size(420, 21);
            this.disableFoldComboBox.TabIndex = 1;
            this.disableFoldComboBox.ValueMember = "FolderID";
            // 
            // disableAndDeleteCheckBox
            // 
            this.disableAndDeleteCheckBox.AutoSize = true;
            this.disableAndDeleteCheckBox.Location = new System.Drawing.Point(15, 80);
            this.disableAndDeleteCheckBox.Name = "disableAndDeleteCheckBox";
            this.disableAndDeleteCheckBox.TabIndex = 2;
            this.disableAndDeleteCheckBox.Text = "Also delete the folder's monitored files and their backups";
            // 
            // disableFoldbutton
            // 
            this.disableFoldbutton.Location = new System.Drawing.Point(15, 115);
            this.disableFoldbutton.Name = "disableFoldbutton";
            this.disableFoldbutton.Size = new System.Drawing.Size(90, 30);
            this.disableFoldbutton.TabIndex = 3;
            this.disableFoldbutton.Text = "Disable";
            this.disableFoldbutton.Click += new System.EventHandler(this.disableFoldbutton_Click);
            // 
            // recallFolderGroupBox
            // 
            this.recallFolderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recallFolderGroupBox.Controls.Add(this.recallFolderButton);
            this.recallFolderGroupBox.Controls.Add(this.recallFolderComboBox);
            this.recallFolderGroupBox.Controls.Add(this.label16);
            this.recallFolderGroupBox.Location = new System.Drawing.Point(10, 10);
            this.recallFolderGroupBox.Name = "recallFolderGroupBox";
            this.recallFolderGroupBox.Size = new System.Drawing.Size(450, 160);
            this.recallFolderGroupBox.TabIndex = 1;
            this.recallFolderGroupBox.TabStop = false;
            this.recallFolderGroupBox.Text = "Recall A Folder";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 25);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "Monitored Folder:";
            // 
            // recallFolderComboBox
            // 
            this.recallFolderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recallFolderComboBox.DataSource = this.tblFolderMonitorBindingSource;
            this.recallFolderComboBox.DisplayMember = "FolderPath";
            this.recallFolderComboBox.FormattingEnabled = true;
            this.recallFolderComboBox.Location = new System.Drawing.Point(15, 45);
            this.recallFolderComboBox.Name = "recallFolderComboBox";
            this.recallFolderComboBox.Size = new System.Drawing.Size(420, 21);
            this.recallFolderComboBox.TabIndex = 1;
            this.recallFolderComboBox.ValueMember = "FolderID";
            // 
            // recallFolderButton
            // 
            this.recallFolderButton.Location = new System.Drawing.Point(15, 80);
            this.recallFolderButton.Name = "recallFolderButton";
            this.recallFolderButton.Size = new System.Drawing.Size(90, 30);
            this.recallFolderButton.TabIndex = 2;
            this.recallFolderButton.Text = "Recall";
            this.recallFolderButton.Click += new System.EventHandler(this.recallFolderButton_Click);
            // 
            // ofmStatusPanel
            // 
            this.ofmStatusPanel.Controls.Add(this.ofmStatsGroupBox);
            this.ofmStatusPanel.Location = new System.Drawing.Point(20, 35);
            this.ofmStatusPanel.Name = "ofmStatusPanel";
            this.ofmStatusPanel.Size = new System.Drawing.Size(470, 190);
            this.ofmStatusPanel.TabIndex = 9;
            this.ofmStatusPanel.Visible = false;
            this.ofmStatusPanel.SizeChanged += new System.EventHandler(this.ofmStatusPanel_SizeChanged);
            // 
            // ofmStatsGroupBox
            // 
            this.ofmStatsGroupBox.Controls.Add(this.ofmStatsTableLayoutPanel);
            this.ofmStatsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.ofmStatsGroupBox.Name = "ofmStatsGroupBox";
            this.ofmStatsGroupBox.Size = new System.Drawing.Size(445, 160);
            this.ofmStatsGroupBox.TabIndex = 0;
            this.ofmStatsGroupBox.TabStop = false;
            this.ofmStatsGroupBox.Text = "Stats and Info";
            // 
            // ofmStatsTableLayoutPanel
            // 
            this.ofmStatsTableLayoutPanel.ColumnCount = 2;
            this.ofmStatsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ofmStatsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label17, 0, 0);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.numFilesMonLabel, 1, 0);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label18, 0, 1);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.numMonFoldsLabel, 1, 1);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label19, 0, 2);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.numBkupsLabel, 1, 2);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label20, 0, 3);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.bkupFileCntLabel, 1, 3);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label21, 0, 4);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.backupDirSizeLabel, 1, 4);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label22, 0, 5);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.lastTaskRunLabel, 1, 5);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label23, 0, 6);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.dbSizeLabel, 1, 6);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.label24, 0, 7);
            this.ofmStatsTableLayoutPanel.Controls.Add(this.numLogEntrieslabel, 1, 7);
            this.ofmStatsTableLayoutPanel.Location = new System.Drawing.Point(7, 18);
            this.ofmStatsTableLayoutPanel.Name = "ofmStatsTableLayoutPanel";
            this.ofmStatsTableLayoutPanel.RowCount = 8;
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.ofmStatsTableLayoutPanel.Size = new System.Drawing.Size(430, 135);
            this.ofmStatsTableLayoutPanel.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "Monitored Files:";
            // 
            // numFilesMonLabel
            // 
            this.numFilesMonLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numFilesMonLabel.AutoSize = true;
            this.numFilesMonLabel.Name = "numFilesMonLabel";
            this.numFilesMonLabel.TabIndex = 1;
            this.numFilesMonLabel.Text = "-";
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 2;
            this.label18.Text = "Monitored Folders:";
            // 
            // numMonFoldsLabel
            // 
            this.numMonFoldsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numMonFoldsLabel.AutoSize = true;
            this.numMonFoldsLabel.Name = "numMonFoldsLabel";
            this.numMonFoldsLabel.TabIndex = 3;
            this.numMonFoldsLabel.Text = "-";
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 4;
            this.label19.Text = "Backups:";
            // 
            // numBkupsLabel
            // 
            this.numBkupsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numBkupsLabel.AutoSize = true;
            this.numBkupsLabel.Name = "numBkupsLabel";
            this.numBkupsLabel.TabIndex = 5;
            this.numBkupsLabel.Text = "-";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 6;
            this.label20.Text = "Backup Files:";
            // 
            // bkupFileCntLabel
            // 
            this.bkupFileCntLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bkupFileCntLabel.AutoSize = true;
            this.bkupFileCntLabel.Name = "bkupFileCntLabel";
            this.bkupFileCntLabel.TabIndex = 7;
            this.bkupFileCntLabel.Text = "-";
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.TabIndex = 8;
            this.label21.Text = "Backup Folder Size:";
            // 
            // backupDirSizeLabel
            // 
            this.backupDirSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.backupDirSizeLabel.AutoSize = true;
            this.backupDirSizeLabel.Name = "backupDirSizeLabel";
            this.backupDirSizeLabel.TabIndex = 9;
            this.backupDirSizeLabel.Text = "-";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 10;
            this.label22.Text = "Last Task Run:";
            // 
            // lastTaskRunLabel
            // 
            this.lastTaskRunLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lastTaskRunLabel.AutoSize = true;
            this.lastTaskRunLabel.Name = "lastTaskRunLabel";
            this.lastTaskRunLabel.TabIndex = 11;
            this.lastTaskRunLabel.Text = "-";
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 12;
            this.label23.Text = "Database Size:";
            // 
            // dbSizeLabel
            // 
            this.dbSizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dbSizeLabel.AutoSize = true;
            this.dbSizeLabel.Name = "dbSizeLabel";
            this.dbSizeLabel.TabIndex = 13;
            this.dbSizeLabel.Text = "-";
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 14;
            this.label24.Text = "Log Entries:";
            // 
            // numLogEntrieslabel
            // 
            this.numLogEntrieslabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numLogEntrieslabel.AutoSize = true;
            this.numLogEntrieslabel.Name = "numLogEntrieslabel";
            this.numLogEntrieslabel.TabIndex = 15;
            this.numLogEntrieslabel.Text = "-";
            // 
            // ofMdbDataSet_homeForm
            // 
            this.ofMdbDataSet_homeForm.DataSetName = "OFMdbDataSet";
            // 
            // tblMonitoredFilesBindingSource
            // 
            this.tblMonitoredFilesBindingSource.DataMember = "tblMonitoredFiles";
            this.tblMonitoredFilesBindingSource.DataSource = this.ofMdbDataSet_homeForm;
            // 
            // tblFileBackupBindingSource
            // 
            this.tblFileBackupBindingSource.DataMember = "tblFileBackup";
            this.tblFileBackupBindingSource.DataSource = this.ofMdbDataSet_homeForm;
            // 
            // tblLogbindingSource
            // 
            this.tblLogbindingSource.DataMember = "tblLog";
            this.tblLogbindingSource.DataSource = this.ofMdbDataSet_homeForm;
            // 
            // tblFolderMonitorBindingSource
            // 
            this.tblFolderMonitorBindingSource.DataMember = "tblFolderMonitor";
            this.tblFolderMonitorBindingSource.DataSource = this.ofMdbDataSet_homeForm;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // oFmNotifyIcon
            // 
            this.oFmNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("oFmNotifyIcon.Icon")));
            this.oFmNotifyIcon.Text = "Oops! File Manager";
            this.oFmNotifyIcon.Visible = true;
            // 
            // HomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 301);
            this.Controls.Add(this.ofmStatusPanel);
            this.Controls.Add(this.disableFoldpanel);
            this.Controls.Add(this.foldMonPanel);
            this.Controls.Add(this.propertiesPanel);
            this.Controls.Add(this.schedualpanel);
            this.Controls.Add(this.logPanel);
            this.Controls.Add(this.recallpanel);
            this.Controls.Add(this.viewpanel);
            this.Controls.Add(this.monFilepanel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "HomeForm";
            this.Text = "Oops! File Manager";
            this.Load += new System.EventHandler(this.HomeForm_Load);
            this.SizeChanged += new System.EventHandler(this.HomeForm_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.monFilepanel.ResumeLayout(false);
            this.monFilepanel.PerformLayout();
            this.viewpanel.ResumeLayout(false);
            this.viewpanel.PerformLayout();
            this.fileSearchpanel.ResumeLayout(false);
            this.fileSearchpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewdataGridView)).EndInit();
            this.viewFilesContextMenuStrip.ResumeLayout(false);
            this.recallpanel.ResumeLayout(false);
            this.recallpanel.PerformLayout();
            this.recallContextMenuStrip.ResumeLayout(false);
            this.logPanel.ResumeLayout(false);
            this.logPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logdataGridView)).EndInit();
            this.schedualpanel.ResumeLayout(false);
            this.schedualpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schNumericUpDown)).EndInit();
            this.propertiesPanel.ResumeLayout(false);
            this.propertiesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propBkupSizeWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propKeepLogTime)).EndInit();
            this.foldMonPanel.ResumeLayout(false);
            this.foldMonPanel.PerformLayout();
            this.disableFoldpanel.ResumeLayout(false);
            this.disableFoldpanel.PerformLayout();
            this.disableFolderGroupBox.ResumeLayout(false);
            this.disableFolderGroupBox.PerformLayout();
            this.recallFolderGroupBox.ResumeLayout(false);
            this.recallFolderGroupBox.PerformLayout();
            this.ofmStatusPanel.ResumeLayout(false);
            this.ofmStatusPanel.PerformLayout();
            this.ofmStatsGroupBox.ResumeLayout(false);
            this.ofmStatsGroupBox.PerformLayout();
            this.ofmStatsTableLayoutPanel.ResumeLayout(false);
            this.ofmStatsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ofMdbDataSet_homeForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblMonitoredFilesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFileBackupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblLogbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFolderMonitorBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorAFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorAFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recallAFileViewBackupsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recallAFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableFolderMonitoringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMonitoredFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statsAndInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schedualOopsFileManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runFileCheckNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSchedualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportAnErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInformationToolStripMenuItem;
        private System.Windows.Forms.Panel monFilepanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox monFilePathtextBox;
        private System.Windows.Forms.Button monFileOpenbutton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label monFileNamelabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label monFileSizelabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label monFileCRClabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label monFileLastModlabel;
        private System.Windows.Forms.Button monFileSavebutton;
        private System.Windows.Forms.Panel viewpanel;
        private System.Windows.Forms.Button fileSearchLaunchbutton;
        private System.Windows.Forms.Button viewFilesClearbutton;
        private System.Windows.Forms.Panel fileSearchpanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox fileSearchtextBox;
        private System.Windows.Forms.Button fileSearchbutton;
        private System.Windows.Forms.DataGridView viewdataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filePathDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip viewFilesContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem monFilesViewBkupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monFileDeleteFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewInFolderToolStripMenuItem;
        private System.Windows.Forms.Panel recallpanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox recallcomboBox;
        private System.Windows.Forms.Label recallFileLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox recalllistBox;
        private System.Windows.Forms.ContextMenuStrip recallContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem recallDeleteToolStripMenuItem;
        private System.Windows.Forms.Button recallbutton;
        private System.Windows.Forms.Button backToMonFilesbutton;
        private System.Windows.Forms.Panel logPanel;
        private System.Windows.Forms.Button refLogsbutton;
        private System.Windows.Forms.Button clearLogbutton;
        private System.Windows.Forms.Button showUpdatedFilesOnlybutton;
        private System.Windows.Forms.Button showErrorsOnlybutton;
        private System.Windows.Forms.DataGridView logdataGridView;
        private System.Windows.Forms.Panel schedualpanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown schNumericUpDown;
        private System.Windows.Forms.Button schSaveButton;
        private System.Windows.Forms.Panel propertiesPanel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox propDefDirTextBox;
        private System.Windows.Forms.Button propDefDirBrowseButton;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox propKeepBkupTimeComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown propBkupSizeWarn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown propKeepLogTime;
        private System.Windows.Forms.Button propSaveAllButton;
        private System.Windows.Forms.Panel foldMonPanel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox foldMontextBox;
        private System.Windows.Forms.Button foldMonbutton;
        private System.Windows.Forms.CheckBox foldMonRecCheckBox;
        private System.Windows.Forms.CheckBox foldMonCheckBox;
        private System.Windows.Forms.Label foldMonListboxlabel;
        private System.Windows.Forms.CheckedListBox foldmonListBox;
        private System.Windows.Forms.Button foldMonSaveButton;
        private System.Windows.Forms.Panel disableFoldpanel;
        private System.Windows.Forms.GroupBox disableFolderGroupBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox disableFoldComboBox;
        private System.Windows.Forms.CheckBox disableAndDeleteCheckBox;
        private System.Windows.Forms.Button disableFoldbutton;
        private System.Windows.Forms.GroupBox recallFolderGroupBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox recallFolderComboBox;
        private System.Windows.Forms.Button recallFolderButton;
        private System.Windows.Forms.Panel ofmStatusPanel;
        private System.Windows.Forms.GroupBox ofmStatsGroupBox;
        private System.Windows.Forms.TableLayoutPanel ofmStatsTableLayoutPanel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label numFilesMonLabel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label numMonFoldsLabel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label numBkupsLabel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label bkupFileCntLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label backupDirSizeLabel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lastTaskRunLabel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label dbSizeLabel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label numLogEntrieslabel;
        private OFMdbDataSet ofMdbDataSet_homeForm;
        private System.Windows.Forms.BindingSource tblMonitoredFilesBindingSource;
        private System.Windows.Forms.BindingSource tblFileBackupBindingSource;
        private System.Windows.Forms.BindingSource tblLogbindingSource;
        private System.Windows.Forms.BindingSource tblFolderMonitorBindingSource;
        private OFMdbDataSetTableAdapters.tblMonitoredFilesTableAdapter tblMonitoredFilesTableAdapter;
        private OFMdbDataSetTableAdapters.tblFileBackupTableAdapter tblFileBackupTableAdapter;
        private OFMdbDataSetTableAdapters.tblLogTableAdapter tblLogTableAdapter;
        private OFMdbDataSetTableAdapters.tblAppSettingsTableAdapter tblAppSettingsTableAdapter;
        private OFMdbDataSetTableAdapters.tblFolderMonitorTableAdapter tblFolderMonitorTableAdapter;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NotifyIcon oFmNotifyIcon;
    }
}
