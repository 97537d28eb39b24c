/*
 * Pins down the rules and failure paths that the jobs rely on: edition limits, compression of
 * large backups, failed copies and recalls, a moved backup folder, recalled file names, log
 * filters and an existing scheduled task. Tests set data straight in the tables or drive handlers
 * through the HomeFormTest helpers, then check rows, files and shown messages. Several cases sit
 * exactly at a limit and one step past it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using OFMapp.OFMdbDataSetTableAdapters;
using Xunit;

namespace OFMapp.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : HomeFormTest
    {
        [Fact]
        public void CanCopy_FreeAndStandardEditionsRefuseNetworkPathsLargeFilesAndFilesPastTheCount()
        {
            HomeForm free = this.Open();
            HomeForm standard = this.Open("se");
            HomeForm professional = this.Open("pe");
            string small = NewFile(this.Work + "small.txt", 10);
            string over = NewFile(this.Work + "over.txt", 5000001);
            this.Answer();

            // A UNC path is refused by the free and standard editions and allowed by the
            // professional one.
            Assert.False((bool)Call(free, "canCopy", @"\\server\share\a.txt"));
            Assert.False((bool)Call(standard, "canCopy", @"\\server\share\a.txt"));
            Assert.True((bool)Call(professional, "canCopy", @"\\server\share\a.txt"));
            // The free limit is 5,000,000 bytes inclusive: a file of exactly that size passes and
            // one byte more is refused, while the standard edition takes the larger file.
            Assert.False((bool)Call(free, "canCopy", over));
            Assert.True((bool)Call(free, "canCopy", NewFile(this.Work + "limit.txt", 5000000)));
            Assert.True((bool)Call(standard, "canCopy", over));

            tblMonitoredFilesTableAdapter files = new tblMonitoredFilesTableAdapter();
            // Rows 1 to 24 make 24 monitored files and the free edition still accepts a new one;
            // the 25th row makes it refuse, so at most 25 files can be monitored there.
            for (int i = 1; i < 25; i++)
            {
                files.Insert(i, "f.txt", this.Work + "f.txt", "f");
            }

            Assert.True((bool)Call(free, "canCopy", small));
            files.Insert(25, "f.txt", this.Work + "f.txt", "f");
            Assert.False((bool)Call(free, "canCopy", small));
            // The refusal message ends with the rejected path on its own line.
            Assert.Contains("Cannot Store File: Having more than 25 files monitored is not allowed for this version of Oops! File Manager" + Environment.NewLine + small, this.Shown);
        }

        [Fact]
        public void Backup_IsGzippedInProfessionalAboveFifteenMillionBytesAndUnpackedForEachRecall()
        {
            HomeForm home = this.Open("pe");
            // In the professional edition the cut is at 15,000,000 bytes: that size is stored
            // plain as .ofmbk, and one byte more is stored as .ofmbk.gz.
            string big = NewFile(this.Work + "docs/big.bin", 15000001);
            byte[] saved = File.ReadAllBytes(big);
            this.Monitor(home, NewFile(this.Work + "docs/limit.bin", 15000000));
            this.Monitor(home, big);

            string[] names = new tblFileBackupTableAdapter().GetData().Rows.Cast<DataRow>().Select(r => (string)r["BkupName"]).ToArray();
            Assert.EndsWith(".ofmbk", names[0]);
            Assert.EndsWith(".ofmbk.gz", names[1]);
            // 1f 8b are the two bytes every gzip stream begins with, and no unpacked copy may be
            // left beside the packed backup.
            Assert.Equal(new byte[] { 0x1f, 0x8b }, File.ReadAllBytes(this.Work + "ofmFbkup/" + names[1]).Take(2));
            Assert.False(File.Exists(this.Work + "ofmFbkup/" + names[1].Replace(".gz", string.Empty)));

            // The big file's backup is picked, and a folder row for docs lets Recall A Folder
            // reach the same backup.
            this.PickBackup(home, 1);
            new tblFolderMonitorTableAdapter().Insert(1, this.Work + "docs");
            this.Menu(home, "Recall A Folder");
            // Each recall handler runs twice; every run must rebuild the original bytes and leave
            // the .gz backup in place, so unpacking for one recall never uses up the backup for
            // the next.
            foreach (string recall in new[] { "recallbutton_Click", "recallbutton_Click", "recallFolderButton_Click", "recallFolderButton_Click" })
            {
                this.Click(home, recall, DialogResult.OK);
                Assert.Equal(saved, File.ReadAllBytes(Directory.GetFiles(this.Work + "docs", "big (Recalled_on_*).bin").Single()));
                Assert.True(File.Exists(this.Work + "ofmFbkup/" + names[1]));
                // docs is deleted after each recall, so the next one writes the only recalled
                // copy.
                Directory.Delete(this.Work + "docs", true);
            }

            // A recall whose copy fails packs the backup again too.
            File.WriteAllText(this.Work + "docs", string.Empty);
            // Both recall handlers are tried while a plain file named docs stands where the folder
            // must be rebuilt.
            foreach (string recall in new[] { "recallbutton_Click", "recallFolderButton_Click" })
            {
                this.Click(home, recall, DialogResult.OK);
                Assert.True(File.Exists(this.Work + "ofmFbkup/" + names[1]));
            }
        }

        [Fact]
        public void MonitorAFile_SaveWithNothingPickedOrAFailedCopyStoresNothing()
        {
            HomeForm home = this.Open();
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 10));

            // With nothing picked, the save shows No File Chosen; removing ofmFbkup then makes the
            // next backup copy fail.
            this.Click(home, "monFileSavebutton_Click");
            Directory.Delete(this.Work + "ofmFbkup", true);
            this.Monitor(home, NewFile(this.Work + "docs/notes.txt", 10));

            Assert.Contains("Error: No File Chosen", this.Shown);
            Assert.Contains("Error: Could not store file info!" + Environment.NewLine + "Check log for more information.", this.Shown);
            // The failed save must leave no row behind, so only the first file is stored.
            Assert.Equal(1, new tblMonitoredFilesTableAdapter().GetData().Count);
        }

        [Fact]
        public void SaveAll_TheMovedBackupFolderServesBackupRecallDeleteAndStats()
        {
            HomeForm home = this.Open("pe");
            string target = Directory.CreateDirectory(this.Work + "elsewhere").FullName.TrimEnd('/');
            this.Menu(home, "Properties");
            // Typing the target straight into the text box, without browsing, is enough for Save
            // All to adopt it.
            Get<TextBox>(home, "propDefDirTextBox").Text = target;
            this.Click(home, "propSaveAllButton_Click");

            string file = NewFile(this.Work + "docs/report.txt", 10);
            this.Monitor(home, file);
            // New backups go to ofmFbkup under the moved folder, and the recall and delete below
            // must find them there.
            string backup = target + "/ofmFbkup/" + new tblFileBackupTableAdapter().GetData().Rows[0]["BkupName"];
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(backup));
            this.PickBackup(home, 0);
            this.Click(home, "recallbutton_Click", DialogResult.OK);
            Assert.Single(Directory.GetFiles(this.Work + "docs", "report (Recalled_on_*).txt"));
            this.Click(home, "recallDeleteToolStripMenuItem_Click", DialogResult.Yes);
            Assert.False(File.Exists(backup));

            // The database stays where it is opened: Stats and Info finds it in this run and after a restart.
            foreach (HomeForm form in new[] { home, this.Open("pe") })
            {
                // Both the running form and a fresh one must size the database at Work/OFMdb.sdf
                // and count the log rows that the table holds.
                this.Menu(form, "Stats and Info");
                Assert.Equal(new FileInfo(this.Work + "OFMdb.sdf").Length / 1000 + " KB", Get<Label>(form, "dbSizeLabel").Text);
                Assert.Equal(new tblLogTableAdapter().GetData().Count.ToString(), Get<Label>(form, "numLogEntrieslabel").Text);
            }
        }

        [Fact]
        public void Recall_RebuildsTheFolderWhenTheOriginalIsGone()
        {
            HomeForm home = this.Open();
            // The name has two dots, so the recalled name must gain its suffix before the last
            // extension only: report.final.txt becomes "report.final (Recalled_on_*).txt".
            string file = NewFile(this.Work + "docs/report.final.txt", 100);
            byte[] saved = File.ReadAllBytes(file);
            this.Monitor(home, file);
            // The whole folder is removed, so the recall must create it again before copying.
            Directory.Delete(this.Work + "docs", true);

            this.PickBackup(home, 0);
            this.Click(home, "recallbutton_Click", DialogResult.OK);

            Assert.Equal(saved, File.ReadAllBytes(Directory.GetFiles(this.Work + "docs", "report.final (Recalled_on_*).txt").Single()));
        }

        [Fact]
        public void LogFilters_ShowErrorsOrUpdatedFilesOnlyAndAreOffInTheFreeEdition()
        {
            tblLogTableAdapter logs = new tblLogTableAdapter();
            // Row 1 carries an error text and a source, row 2 is noted "file updated" and row 3
            // "new file monitored"; the error filter must show only row 1 and the updated filter
            // only row 2.
            logs.Insert(1, DateTime.Now, 0, 0, "disk full", string.Empty, string.Empty, "File.Copy");
            logs.Insert(2, DateTime.Now, 5, 6, "none", "file updated", string.Empty, string.Empty);
            logs.Insert(3, DateTime.Now, 5, 6, "none", "new file monitored", string.Empty, string.Empty);
            HomeForm home = this.Open("pe");
            this.Menu(home, "View Logs");
            DataGridView grid = Get<DataGridView>(home, "logdataGridView");

            Get<Button>(home, "showErrorsOnlybutton").PerformClick();
            Assert.Equal(new object[] { 1 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LogID"].Value));
            Get<Button>(home, "showUpdatedFilesOnlybutton").PerformClick();
            Assert.Equal(new object[] { 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LogID"].Value));

            HomeForm free = this.Open();
            // The free edition opens with both filter buttons disabled.
            Assert.False(Get<Button>(free, "showErrorsOnlybutton").Enabled);
            Assert.False(Get<Button>(free, "showUpdatedFilesOnlybutton").Enabled);
        }

        [Fact]
        public void Schedule_AnExistingTaskIsKeptOnNoReplacedOnYesAndNotOfferedAgain()
        {
            HomeForm home = this.Open("pe");
            this.Menu(home, "Schedual Oops! File Manager", DialogResult.OK);
            // Once a task is saved, monitoring a file must no longer warn that no task is
            // scheduled.
            this.Click(home, "schSaveButton_Click");

            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 10));
            Assert.DoesNotContain(this.Shown, m => m.Contains("No schedualed taks"));

            // Opening the schedule again warns of the existing task; answering No keeps it and
            // leaves the panel hidden, while Yes deletes it and shows the panel for a new one.
            this.Menu(home, "Schedual Oops! File Manager", DialogResult.OK, DialogResult.No);
            Assert.NotNull(new TaskService().GetTask("OFMtask" + Environment.UserName));
            Assert.False(Get<Panel>(home, "schedualpanel").Visible);
            Assert.Contains(this.Shown, m => m.StartsWith("Warning!: A scheduled task exist!"));

            this.Menu(home, "Schedual Oops! File Manager", DialogResult.OK, DialogResult.Yes);
            Assert.Null(new TaskService().GetTask("OFMtask" + Environment.UserName));
            Assert.True(Get<Panel>(home, "schedualpanel").Visible);
        }

        [Fact]
        public void StopMonitoring_DeletesTheBackupsWhenTheWorkingFolderIsNotTheCurrentFolder()
        {
            HomeForm home = this.Open();
            this.Monitor(home, NewFile(this.Work + "docs/report.txt", 10));
            // Moving the current directory away from Work checks that stop monitoring finds the
            // backups through the working folder and not through paths relative to the current
            // directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            this.Menu(home, "View Monitored Files");
            Get<DataGridView>(home, "viewdataGridView").Rows[0].Selected = true;

            this.Click(home, "monFileDeleteFileToolStripMenuItem_Click", DialogResult.OK);

            Assert.Empty(Directory.GetFiles(this.Work + "ofmFbkup"));
        }
    }
}
