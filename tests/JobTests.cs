/*
 * Drives each job of the file manager end to end through the HomeForm handlers and checks what
 * lands on screen, in the database tables and in the working folder. Each test opens a form
 * through the HomeFormTest helpers, calls private handlers by name together with the dialog
 * results that job will be answered with, and then reads the table adapters, the ofmFbkup backup
 * folder under Work and the list of shown messages. Open() with no edition gives the edition whose
 * tag is "fe". Jobs that reach outside the program are pointed at local programs: a shell script
 * named explorer.exe placed first on PATH, and a Python aiosmtpd server whose printed mail is read
 * back.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using OFMapp.OFMdbDataSetTableAdapters;
using Xunit;

namespace OFMapp.Tests
{
    /// <summary>
    /// One test for each job of the program, through its own handlers.
    /// </summary>
    public class JobTests : HomeFormTest
    {
        [Fact]
        public void Start_SeedsTheSettingsOnAFirstRunAndReadsThemOnTheNext()
        {
            string title = null;
            // The first run goes through the program's own start-up on a database with no settings
            // yet; the callback only records the title and closes the form.
            this.RunMain(home =>
            {
                title = home.Text;
                home.Close();
                return true;
            });

            Assert.Equal("Oops! File Manager *FREE EDITION*", title);
            // Four settings rows after the first run show that start-up seeded them; logLimit is
            // then changed straight in the table, so the next form must read the stored value back
            // instead of seeding again.
            Assert.Equal(4, new tblAppSettingsTableAdapter().GetData().Count);
            new tblAppSettingsTableAdapter().UpdateQueryByControl("3", "logLimit");
            HomeForm again = this.Open();
            Assert.Equal(3, Get<NumericUpDown>(again, "propKeepLogTime").Value);
            // The default directory is expected to be the work folder without its trailing slash,
            // and the monitor-a-file panel is the one shown at start.
            Assert.Equal(this.Work.TrimEnd('/'), Get<TextBox>(again, "propDefDirTextBox").Text);
            Assert.True(Get<Panel>(again, "monFilepanel").Visible);
        }

        [Fact]
        public void MonitorAFile_StoresTheFileAndACopyAndOffersTheSchedule()
        {
            HomeForm home = this.Open();
            string file = NewFile(this.Work + "docs/report.txt", 1500);
            Pick(home, file);
            // The expected checksum is the file's MD5 as lowercase hex without dashes, the form
            // that both the label and the backup row are compared against.
            string md5 = BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(file))).Replace("-", string.Empty).ToLower();
            Assert.Equal(md5, Get<Label>(home, "monFileCRClabel").Text);
            // A 1500-byte file is expected to read as a whole 1 KB.
            Assert.Equal("1 KB", Get<Label>(home, "monFileSizelabel").Text);

            // The save is answered Yes and then OK twice; it must store the file row, one backup
            // row and its copy, log the event and then show the schedule panel.
            this.Click(home, "monFileSavebutton_Click", DialogResult.Yes, DialogResult.OK, DialogResult.OK);

            DataRow monitored = new tblMonitoredFilesTableAdapter().GetData().Rows.Cast<DataRow>().Single();
            DataRow backup = new tblFileBackupTableAdapter().GetData().Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { file, "report.txt", "report" }, new[] { monitored["FilePath"], monitored["FileName"], monitored["BaseName"] });
            // Backup files are named from the two keys as FileID_BackupID.ofmbk, so file 1 with
            // backup 1 is stored as 1_1.ofmbk.
            Assert.Equal(monitored["FileID"] + "_" + backup["BackupID"] + ".ofmbk", backup["BkupName"]);
            Assert.Equal(md5, backup["FileCRC"]);
            // The copy lives under the working folder's ofmFbkup and must match the original byte
            // for byte.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(this.Work + "ofmFbkup/" + backup["BkupName"]));
            Assert.Contains(new tblLogTableAdapter().GetData().Rows.Cast<DataRow>(), r => (string)r["Note"] == "new file monitored");
            Assert.True(Get<Panel>(home, "schedualpanel").Visible);
            Assert.Contains("Oops! File Monitor: Save Successful.", this.Shown);
        }

        [Fact]
        public void ViewMonitoredFiles_ListsSearchesAndClears()
        {
            // Two files in different folders give two rows; the search for "rep" must narrow the
            // grid to report.txt, and clearing must bring both rows back.
            HomeForm home = this.Open("pe");
            this.Monitor(home, NewFile(this.Work + "a/report.txt", 10));
            this.Monitor(home, NewFile(this.Work + "b/notes.txt", 10));
            this.Menu(home, "View Monitored Files");
            DataGridView grid = Get<DataGridView>(home, "viewdataGridView");
            // The grid binds exactly these three columns in this order, which is why the file name
            // is read from cell 1 below.
            Assert.Equal(new[] { "FileID", "FileName", "FilePath" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
            Assert.Equal(2, grid.RowCount);

            Call(home, "fileSearchLaunchbutton_Click", home, EventArgs.Empty);
            Get<TextBox>(home, "fileSearchtextBox").Text = "rep";
            Call(home, "fileSearchbutton_Click", home, EventArgs.Empty);
            Assert.Equal("report.txt", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            Call(home, "viewFilesClearbutton_Click", home, EventArgs.Empty);
            Assert.Equal(2, grid.RowCount);
        }

        [Fact]
        public void MonitoredFilesGrid_ViewsBackupsShowsTheFolderAndStopsMonitoring()
        {
            // A shell script named explorer.exe writes its arguments to explorer.log; once made
            // executable and put first on PATH, it receives whatever the view-in-folder handler
            // starts under that name.
            string explorerLog = this.Work + "explorer.log";
            File.WriteAllText(this.Work + "explorer.exe", "#!/bin/sh\necho \"$@\" > " + explorerLog + "\n");
            Process.Start("chmod", "+x " + this.Work + "explorer.exe").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", this.Work + ":" + Environment.GetEnvironmentVariable("PATH"));
            HomeForm home = this.Open();
            string file = NewFile(this.Work + "docs/report.txt", 10);
            this.Monitor(home, file);
            this.Menu(home, "View Monitored Files");
            DataGridView grid = Get<DataGridView>(home, "viewdataGridView");
            grid.Rows[0].Selected = true;

            Call(home, "viewInFolderToolStripMenuItem_Click", home, EventArgs.Empty);
            // The script runs as its own process, so the test waits before reading what it wrote.
            Thread.Sleep(500);
            Assert.Equal("/select, " + file, File.ReadAllText(explorerLog).Trim());

            // Viewing the backups of the selected row switches to the recall panel, with a button
            // back and the file's single backup listed.
            Call(home, "monFilesViewBkupToolStripMenuItem_Click", home, EventArgs.Empty);
            Assert.True(Get<Panel>(home, "recallpanel").Visible);
            Assert.True(Get<Button>(home, "backToMonFilesbutton").Visible);
            Assert.Equal(1, Get<ListBox>(home, "recalllistBox").Items.Count);

            Call(home, "backToMonFilesbutton_Click", home, EventArgs.Empty);
            grid.Rows[0].Selected = true;
            this.Click(home, "monFileDeleteFileToolStripMenuItem_Click", DialogResult.OK);
            // Stop monitoring must remove the file's row, its backup rows and the backup files,
            // while the monitored file itself stays on disk.
            Assert.Equal(0, new tblMonitoredFilesTableAdapter().GetData().Count);
            Assert.Equal(0, new tblFileBackupTableAdapter().GetData().Count);
            Assert.Empty(Directory.GetFiles(this.Work + "ofmFbkup"));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void RecallAFile_PutsTheCopyBesideTheOriginal()
        {
            HomeForm home = this.Open();
            string file = NewFile(this.Work + "docs/report.txt", 100);
            byte[] saved = File.ReadAllBytes(file);
            this.Monitor(home, file);
            // The original is overwritten, so bytes that match the saved ones can only have come
            // from the backup.
            File.WriteAllText(file, "changed");

            this.PickBackup(home, 0);
            // With no backup selected, the recall must refuse with an error instead of copying
            // anything.
            Get<ListBox>(home, "recalllistBox").SelectedIndex = -1;
            this.Click(home, "recallbutton_Click", DialogResult.OK);
            Assert.Contains("Error: Please select a file and a backup to recall.", this.Shown);
            Get<ListBox>(home, "recalllistBox").SelectedIndex = 0;
            this.Click(home, "recallbutton_Click", DialogResult.OK);

            // The recalled copy is written beside the original as "report (Recalled_on_*).txt",
            // leaving the changed original untouched.
            string recalled = Directory.GetFiles(this.Work + "docs", "report (Recalled_on_*).txt").Single();
            Assert.Equal(saved, File.ReadAllBytes(recalled));

            // Deleting the selected backup's row straight in the table makes the next recall fail
            // on its database lookup, which must show the database error.
            new tblFileBackupTableAdapter().DeleteQuerybyBakupID(Convert.ToInt32(Get<ListBox>(home, "recalllistBox").SelectedValue));
            this.Click(home, "recallbutton_Click", DialogResult.OK);
            Assert.Contains("Error: Could not retrive info from database!" + Environment.NewLine + "Check log for more information.", this.Shown);
        }

        [Fact]
        public void DeleteABackup_RemovesItsRowAndFile()
        {
            HomeForm home = this.Open();
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 100));
            this.PickBackup(home, 0);

            // Answering Yes confirms the delete, which must clear the row, the file in ofmFbkup
            // and the list entry.
            this.Click(home, "recallDeleteToolStripMenuItem_Click", DialogResult.Yes);

            Assert.Equal(0, new tblFileBackupTableAdapter().GetData().Count);
            Assert.Empty(Directory.GetFiles(this.Work + "ofmFbkup"));
            Assert.Equal(0, Get<ListBox>(home, "recalllistBox").Items.Count);
        }

        [Fact]
        public void Logs_ShowRefreshAndClear()
        {
            HomeForm home = this.Open();
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 10));
            this.Menu(home, "View Logs");
            DataGridView grid = Get<DataGridView>(home, "logdataGridView");
            // Monitoring one file writes one log entry; the second entry shows only after the
            // refresh handler reloads the grid.
            Assert.Equal(1, grid.RowCount);
            this.Monitor(home, NewFile(this.Work + "docs/notes.txt", 10));
            Call(home, "refLogsbutton_Click", home, EventArgs.Empty);
            Assert.Equal(2, grid.RowCount);

            // The clear is confirmed with OK and must empty both the grid and the log table.
            this.Click(home, "clearLogbutton_Click", DialogResult.OK);

            Assert.Equal(0, grid.RowCount);
            Assert.Equal(0, new tblLogTableAdapter().GetData().Count);
        }

        [Fact]
        public void Properties_SaveAllStoresTheSettingsAndMovesTheBackupFolder()
        {
            HomeForm home = this.Open("pe");
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 10));
            // The target is compared without a trailing slash, the form in which the text box and
            // the stored settings are expected to hold it.
            string target = Directory.CreateDirectory(this.Work + "elsewhere").FullName.TrimEnd('/');
            this.Menu(home, "Properties");
            // The browse is answered Yes and then with the target path, which must land in the
            // directory text box.
            this.Click(home, "propDefDirBrowseButton_Click", DialogResult.Yes, target);
            Assert.Equal(target, Get<TextBox>(home, "propDefDirTextBox").Text);
            Get<NumericUpDown>(home, "propKeepLogTime").Value = 9;

            // Save All must store logLimit 9 and the new backup directory, rewrite WorkingDir on
            // existing backup rows, move ofmFbkup with its file to the target and return to the
            // monitor-a-file panel.
            this.Click(home, "propSaveAllButton_Click");

            tblAppSettingsTableAdapter settings = new tblAppSettingsTableAdapter();
            Assert.Equal("9", settings.GetDataByControl("logLimit").Rows[0]["Setting"]);
            Assert.Equal(target, settings.GetDataByControl("bkupDirectory").Rows[0]["Setting"]);
            Assert.Equal(target, new tblFileBackupTableAdapter().GetData().Rows[0]["WorkingDir"]);
            Assert.Single(Directory.GetFiles(target + "/ofmFbkup"));
            Assert.False(Directory.Exists(this.Work + "ofmFbkup"));
            Assert.True(Get<Panel>(home, "monFilepanel").Visible);
        }

        [Fact]
        public void Schedule_RegistersRunsAndRemovesTheTask()
        {
            HomeForm home = this.Open("pe");
            this.Menu(home, "Schedual Oops! File Manager", DialogResult.OK);
            Assert.True(Get<Panel>(home, "schedualpanel").Visible);
            // The interval of 30 is read below as minutes.
            Get<NumericUpDown>(home, "schNumericUpDown").Value = 30;

            DateTime saved = DateTime.Now;
            this.Click(home, "schSaveButton_Click");

            Task task = new TaskService().GetTask("OFMtask" + Environment.UserName);
            // The next run must fall about 30 minutes after the save: with the task registered at
            // t and read one second later, whole intervals elapsed are 1 s / 30 min = 0, so the
            // next run is t + 30 min.
            Assert.InRange(task.NextRunTime, saved.AddMinutes(29), saved.AddMinutes(31));
            this.Menu(home, "Run File Check Now");
            // Run File Check Now must run the task, so that its last run time falls between the
            // save and now, and then switch to the log panel.
            Assert.InRange(new TaskService().GetTask("OFMtask" + Environment.UserName).LastRunTime, saved, DateTime.Now);
            Assert.True(Get<Panel>(home, "logPanel").Visible);

            // Removing the schedule must delete the task, so looking it up afterwards gives null.
            this.Click(home, "removeSchedualToolStripMenuItem_Click", DialogResult.OK);
            Assert.Null(new TaskService().GetTask("OFMtask" + Environment.UserName));
            Assert.Contains("Success!: Scheduled task removed", this.Shown);
        }

        [Fact]
        public void MonitorAFolder_BacksUpEveryCheckedFileAndStoresTheFolders()
        {
            string folder = this.Work + "project";
            NewFile(folder + "/a.txt", 10);
            // Three files sit on three folder levels; with foldMonRecCheckBox checked, all three
            // must be listed and checked.
            NewFile(folder + "/sub/b.txt", 20);
            NewFile(folder + "/sub/deep/c.txt", 30);
            HomeForm home = this.Open("pe");
            this.Menu(home, "Monitor A Folder");
            Get<CheckBox>(home, "foldMonRecCheckBox").Checked = true;
            this.Click(home, "foldMonbutton_Click", folder);
            Assert.Equal(3, Get<CheckedListBox>(home, "foldmonListBox").CheckedItems.Count);
            Get<CheckBox>(home, "foldMonCheckBox").Checked = true;

            // With foldMonCheckBox checked, the save, answered Yes, OK and No, stores every folder
            // walked, each file row and one backup per file.
            this.Click(home, "foldMonSaveButton_Click", DialogResult.Yes, DialogResult.OK, DialogResult.No);

            // Folder paths are sorted before comparing, since the order of the table is not part
            // of the check.
            Assert.Equal(new[] { folder, folder + "/sub", folder + "/sub/deep" }, new tblFolderMonitorTableAdapter().GetData().Rows.Cast<DataRow>().Select(r => r["FolderPath"]).OrderBy(p => p));
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, new tblMonitoredFilesTableAdapter().GetData().Rows.Cast<DataRow>().Select(r => r["FileName"]).OrderBy(p => p));
            Assert.Equal(3, new tblFileBackupTableAdapter().GetData().Count);
            Assert.Equal(3, Directory.GetFiles(this.Work + "ofmFbkup").Length);
        }

        [Fact]
        public void DisableFolderMonitoring_WithDeleteRemovesTheFolderItsFilesAndBackups()
        {
            // MonitorFolder stores project with a.txt and b.txt; the file monitored next lives in
            // project2, whose path starts with the folder's path, so only a bare string prefix
            // would count it as part of the folder.
            string folder = this.MonitorFolder();
            HomeForm home = this.Open("pe");
            this.Monitor(home, NewFile(folder + "2/c.txt", 30));
            this.Menu(home, "Disable Folder Monitoring");
            // The combo box is expected to come up on the only monitored folder.
            Assert.Equal(folder, Get<ComboBox>(home, "disableFoldComboBox").Text);
            Get<CheckBox>(home, "disableAndDeleteCheckBox").Checked = true;

            this.Click(home, "disableFoldbutton_Click", DialogResult.OK);

            // With the delete box checked, the folder row, its two files and their backups must
            // go, while project2/c.txt and its backup stay.
            Assert.Equal(0, new tblFolderMonitorTableAdapter().GetData().Count);
            Assert.Equal("c.txt", new tblMonitoredFilesTableAdapter().GetData().Rows.Cast<DataRow>().Single()["FileName"]);
            Assert.Equal(1, new tblFileBackupTableAdapter().GetData().Count);
            Assert.Single(Directory.GetFiles(this.Work + "ofmFbkup"));
        }

        [Fact]
        public void RecallAFolder_RecallsTheNewestBackupOfEachFile()
        {
            string folder = this.MonitorFolder();
            byte[] saved = File.ReadAllBytes(folder + "/a.txt");
            // The folder is deleted entirely, so recalling it must rebuild it.
            Directory.Delete(folder, true);
            HomeForm home = this.Open("pe");
            // As in the disable test, project2/c.txt must not be taken as part of the folder, so
            // exactly two files are recalled.
            this.Monitor(home, NewFile(folder + "2/c.txt", 30));
            this.Menu(home, "Recall A Folder");
            Assert.Equal(folder, Get<ComboBox>(home, "recallFolderComboBox").Text);

            this.Click(home, "recallFolderButton_Click", DialogResult.OK);

            // Each file comes back from its newest backup, renamed "name (Recalled_on_*).ext"
            // inside the rebuilt folder.
            Assert.Equal(saved, File.ReadAllBytes(Directory.GetFiles(folder, "a (Recalled_on_*).txt").Single()));
            Assert.Single(Directory.GetFiles(folder, "b (Recalled_on_*).txt"));
            Assert.Contains("Success!: 2 file(s) recalled.", this.Shown);
        }

        [Fact]
        public void StatsAndInfo_CountsWhatIsStored()
        {
            HomeForm home = this.Open();
            // A 3000-byte file backed up once is expected to show as 3 KB of backup folder.
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 3000));
            this.Menu(home, "Stats and Info");

            Assert.Equal("1", Get<Label>(home, "numFilesMonLabel").Text);
            Assert.Equal("0", Get<Label>(home, "numMonFoldsLabel").Text);
            Assert.Equal("1", Get<Label>(home, "numBkupsLabel").Text);
            Assert.Equal("1", Get<Label>(home, "bkupFileCntLabel").Text);
            Assert.Equal("3 KB", Get<Label>(home, "backupDirSizeLabel").Text);
            // The database size is its length divided by 1000 with integer division, so a
            // 1,234,567-byte file reads "1234 KB".
            Assert.Equal(new FileInfo(this.Work + "OFMdb.sdf").Length / 1000 + " KB", Get<Label>(home, "dbSizeLabel").Text);
            Assert.Equal("1", Get<Label>(home, "numLogEntrieslabel").Text);
        }

        [Fact]
        public void ReportAnError_RefusesAnEmptyTextAndMailsTheReport()
        {
            using (Process smtp = StartSmtpServer())
            {
                HomeForm home = this.Open();
                this.Menu(home, "Report An Error");
                // The report form is found by name in Application.OpenForms once it appears, and
                // every read or click on it goes through Invoke, so it runs on the thread that
                // owns the form.
                ReportErrorForm report = WaitFor(() => Application.OpenForms["ReportErrorForm"] as ReportErrorForm);
                string details = (string)report.Invoke(new Func<string>(() => Get<TextBox>(report, "otherInfoTextBox").Text));
                // The details box is filled in already, starting with the product name and the
                // "fe" edition tag.
                Assert.StartsWith("Oops! File Manager fe", details);

                // The first send has an empty error text, so it must refuse and leave the form
                // open; the second fills the text in and sends.
                report.Invoke(new Action(() => this.Click(report, "sendErrorInfobutton_Click", DialogResult.OK)));
                Assert.True((bool)report.Invoke(new Func<bool>(() => report.Visible)));
                report.Invoke(new Action(() =>
                {
                    Get<TextBox>(report, "errorMsgTextBox").Text = "The grid is empty";
                    Get<TextBox>(report, "emailFromTextBox").Text = "user@example.org";
                    this.Click(report, "sendErrorInfobutton_Click", DialogResult.OK);
                }));

                Assert.Contains("Report Error: Nothing To Send. Please fill out an event or error that took place.", this.Shown);
                Assert.Contains("Report Error: Email Sent.", this.Shown);
                // aiosmtpd prints each received message to standard output and ends it with this
                // marker line.
                string mail = ReadUntil(smtp, "------------ END MESSAGE ------------");
                Assert.Contains("user@example.org", mail);
                Assert.Contains("The grid is empty", mail);
                // The second line of the details must reach the mail along with the sender and the
                // error text.
                Assert.Contains(details.Split('\n')[1].Trim(), mail);
            }
        }

        [Fact]
        public void UnhandledError_AnsweredYesOpensTheReportHoldingIt()
        {
            // ShownError is cleared because the callback below polls it to learn that the error
            // prompt has run.
            Program.ShownError = null;
            bool thrown = false;
            string text = null;
            // The first call arms a Paint handler that throws and returns false; later calls
            // return false until Program.ShownError is set, then read the report that the Yes
            // answer opened, close it and the home form, and return true.
            this.RunMain(home =>
            {
                if (!thrown)
                {
                    thrown = true;
                    // Yes is queued before the throw, so the error prompt is answered by opening
                    // the report.
                    this.Answer(DialogResult.Yes);
                    home.Paint += delegate
                    {
                        // Tag marks that the throw has happened, so later repaints go through and
                        // only one error is raised.
                        if (home.Tag == null)
                        {
                            home.Tag = "thrown";
                            throw new InvalidOperationException("grid broke");
                        }
                    };
                    // Invalidate forces the repaint that fires the throwing handler.
                    home.Invalidate();
                    return false;
                }

                if (Program.ShownError == null)
                {
                    return false;
                }

                ReportErrorForm report = WaitFor(() => Application.OpenForms["ReportErrorForm"] as ReportErrorForm);
                text = (string)report.Invoke(new Func<string>(() => Get<TextBox>(report, "errorMsgTextBox").Text));
                report.Invoke(new Action(report.Close));
                // The home form is closed only after the report form has left OpenForms.
                WaitFor(() => Application.OpenForms["ReportErrorForm"] == null ? text : null);
                home.Close();
                return true;
            });

            // The report's error text is the exception as text, type name first.
            Assert.StartsWith("System.InvalidOperationException: grid broke", text);
            Assert.Contains(this.Shown, m => m.StartsWith("Fatail Error Occurred: An application level error occurred."));
        }

        [Fact]
        public void Help_ShowsTheLicenceAndVersionAndQuitCloses()
        {
            HomeForm home = this.Open();
            this.Menu(home, "Licence");
            this.Menu(home, "Version Information");
            // The licence and version messages are the first two shown; the version carries the
            // "fe" edition tag right after the product version.
            Assert.StartsWith("Oops! File Manager: This application is DRM-Free.", this.Shown[0]);
            Assert.Contains("Version: " + home.ProductVersion + "fe", this.Shown[1]);

            this.Menu(home, "Quit");
            // Quit must close and dispose the home form.
            Assert.True(home.IsDisposed);
        }

        /// <summary>Monitors a folder of two files (one in a subfolder) for new files, in "pe".</summary>
        private string MonitorFolder()
        {
            string folder = this.Work + "project";
            NewFile(folder + "/a.txt", 10);
            NewFile(folder + "/b.txt", 20);
            HomeForm home = this.Open("pe");
            this.Click(home, "foldMonbutton_Click", folder);
            Get<CheckBox>(home, "foldMonCheckBox").Checked = true;
            // The save is answered OK and then No; the form is disposed afterwards, so the calling
            // test starts from the stored rows and backups alone.
            this.Click(home, "foldMonSaveButton_Click", DialogResult.OK, DialogResult.No);
            home.Dispose();
            return folder;
        }

        private static Process StartSmtpServer()
        {
            // Binding port 0 on loopback lets the system pick a free port, which is read and then
            // released for the server to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // -u keeps Python's output unbuffered so ReadUntil sees each line as it is printed,
            // and -n keeps aiosmtpd from switching user.
            Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // The application-scoped SmtpPort, 25 by default, is overridden in memory so the
            // report mail reaches this server.
            Properties.Settings.Default["SmtpPort"] = port;
            // WaitFor gets null while connections are refused and an empty string once one
            // succeeds, so it returns only after the server listens.
            WaitFor(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return string.Empty;
                }
                catch (SocketException)
                {
                    return null;
                }
            });
            return smtp;
        }

        private static string ReadUntil(Process process, string last)
        {
            string text = string.Empty;
            // Lines are gathered, each ended with "\n", until the marker or the end of output; the
            // marker itself is left out.
            for (string line = process.StandardOutput.ReadLine(); line != null && line != last; line = process.StandardOutput.ReadLine())
            {
                text += line + "\n";
            }

            // The server never exits on its own, so it is killed once the message has been read.
            process.Kill();
            return text;
        }
    }
}
