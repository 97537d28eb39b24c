/*
 * Manages the home form's file panels. Saving a file for monitoring records it in
 * tblMonitoredFiles, copies it into _bkupPath (gzipped when large in some editions) and records
 * the copy in tblFileBackup. Other panels recall, delete and list those backups, and create, run
 * or remove a Windows scheduled task that runs the monitor executable. The handlers share form
 * fields: _filePath is set when a file or folder is chosen, _recallFileID is set when a recall
 * file is selected and read by recall and delete, and _bkupPath is the folder all backup names are
 * relative to. Every scheduled-task handler uses the name "OFMtask" plus the current Windows user
 * name. Failures are logged through logit and reported in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using OFMapp.Properties;
using System.Xml.Serialization;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System.Management;
using Microsoft.Win32.TaskScheduler;

namespace OFMapp
{
    public partial class HomeForm : MetroForm
    {
        /// <summary>
        /// Saves the chosen file in three ordered steps: a tblMonitoredFiles row, a copy in
        /// _bkupPath, then a tblFileBackup row pointing at that copy. The file ID is inserted first
        /// because both the backup name and the backup row depend on it. Name, CRC and modification
        /// time come from fields filled when the file was chosen, so they are the values captured
        /// then, not re-read here.
        /// </summary>
        private void monFileSavebutton_Click(object sender, EventArgs e)
        {
            string fileName = _fileName;
            string baseName = string.Empty;
            string filePath = _filePath;
            string crc = _fileCRC;
            DateTime lastMod = _fileLastModDT;
            Cursor.Current = Cursors.WaitCursor;
            bool gzip = false;

            // no file chosen prompt
            if (String.IsNullOrEmpty(filePath))
            { MetroFramework.MetroMessageBox.Show(this, "No File Chosen", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // Orginal full path file info
            System.IO.FileInfo orgFullFileInfo = new System.IO.FileInfo(filePath);
            // Strips only the last extension from the name, e.g. "report.docx" gives "report" and
            // "data.tar.gz" gives "data.tar".
            baseName = orgFullFileInfo.Name.Substring(0, orgFullFileInfo.Name.Length - orgFullFileInfo.Extension.Length);

            // determine if file is over 15MB for gzip compress
            switch (appVersion)
            {
                case "pe":
                case "ee":
                    // Compression applies only in the "pe" and "ee" editions and only above
                    // 15,000,000 bytes: a 20,000,000-byte file is gzipped there, while any other
                    // appVersion keeps a plain copy whatever the size.
                    if (orgFullFileInfo.Length > 15000000L)
                        gzip = true;
                    break;
                default:
                    break;
            }
            // inset into db
            int insertedFileID = getNextFileID();
            try
            { 
                tblMonitoredFilesTableAdapter.Insert(insertedFileID, fileName, filePath, baseName);
            }
            catch (Exception ex)
            {
                logit(0, insertedFileID, ex.Message, "", "", "insert on tblMonitoredFiles");
                MetroFramework.MetroMessageBox.Show(this, "Could not store file info!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // backup file
            int originalBkupID = getNextBkupID(insertedFileID);
            string destFileName = insertedFileID + "_" + originalBkupID + ".ofmbk";
            string workDir = _workDir;
            string bkupPath = _bkupPath;
            try
            {
                // copy file and store file path to database in this bkup
                System.IO.File.Copy(filePath, bkupPath + destFileName);
                if (gzip)
                {
                    FileInfo copedFileForGZip = new FileInfo(bkupPath + destFileName);             
                    compressFile(copedFileForGZip);
                    // The FileInfo keeps the name it had before compression, so the recorded name
                    // becomes e.g. "7_1.ofmbk.gz"; recallbutton_Click strips ".gz" from that name
                    // after unpacking.
                    destFileName = copedFileForGZip.Name+".gz";
                }
                
            }
            catch (Exception ex)
            {
                logit(0, insertedFileID, ex.Message, "", "", "File.Copy");
                // A file with no backup is not left monitored.
                tblMonitoredFilesTableAdapter.DeleteQuery(insertedFileID);
                MetroFramework.MetroMessageBox.Show(this, "Could not store file info!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // insert file into db
            try
            {
                // The row links the copy to the file through insertedFileID and originalBkupID,
                // and stores the CRC and last-modified time captured at selection together with
                // _workDir.
                tblFileBackupTableAdapter.Insert(insertedFileID, originalBkupID, destFileName, crc, lastMod, workDir);
            }
            catch (Exception ex)
            {
                logit(originalBkupID, insertedFileID, ex.Message, "", "", "insert on tblFileBackup");
                MetroFramework.MetroMessageBox.Show(this, "Could not store backup file!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // The wait cursor set at the start is reset here, after all three storage steps have
            // succeeded.
            Cursor.Current = Cursors.Default;
            // check if task has been scheduled
            TaskService ts = new TaskService();
            string res = string.Empty;
            try
            {
                // The user's task is tested by exception: if FindTask returns null because no task
                // matches, reading LastRunTime throws and the catch offers to open the
                // scheduled-task panel. The values read here are not used afterward.
                var task = ts.GetTask("OFMtask" + Environment.UserName);
                DateTime tasklastRun = new DateTime();
                tasklastRun = ts.FindTask("OFMtask" + Environment.UserName, true).LastRunTime;
            }
            catch
            {
                res = MetroFramework.MetroMessageBox.Show(this, "No schedualed taks to monitor file." + Environment.NewLine + "Would you like to set a new schedualed task?", 
                    "Oops! File Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                // res holds the DialogResult text, so "Yes" opens the scheduled task panel.
                if (res != "No")
                {
                    menuMasterControl(_gotoSchTask, e);
                }
            }
            // Runs after either the found or the not-found path, since the catch above takes every
            // exception.
            ts.Dispose();

            logit(originalBkupID, insertedFileID, "", "new file monitored", "", "");
            MetroFramework.MetroMessageBox.Show(this, "Save Successful.", "Oops! File Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // reset pannels
            monFilePathtextBox.Text = string.Empty;
            // Clearing _filePath makes a second click of Save stop at the "No File Chosen" check
            // until a new file is picked.
            _filePath = string.Empty;
            monFileSizelabel.ResetText();
            monFileNamelabel.ResetText();
            monFileCRClabel.ResetText();
            monFileLastModlabel.ResetText();

        }

        #region recall pannel
        /// <summary>
        /// Runs when the recall combo changes and when monFilesViewBkupToolStripMenuItem_Click
        /// calls it directly. It loads the selected file's backups into tblFileBackup and stores
        /// the file in _recallFileID, which recallbutton_Click and
        /// recallDeleteToolStripMenuItem_Click read. Any exception, such as a null SelectedValue
        /// while the combo is binding, is swallowed and leaves _recallFileID unchanged.
        /// </summary>
        private void recallcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int fileID = 0;
            try
            {
                fileID = Convert.ToInt32(recallcomboBox.SelectedValue.ToString());
                tblFileBackupTableAdapter.FillByFileID(ofMdbDataSet_homeForm.tblFileBackup, fileID);
                _recallFileID = fileID;
                recallFileLabel.Text = recallcomboBox.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restores a backup next to the original as a new, timestamped file, never over the
        /// original. The file comes from _recallFileID and the backup from the list box selection;
        /// names and paths come from the two tables. A gzipped backup is unpacked in the backup
        /// folder for the copy and packed again afterward.
        /// </summary>
        private void recallbutton_Click(object sender, EventArgs e)
        {
            int fileID = 0;
            int bkupID = 0;
            string bkupName = string.Empty;
            string fullOrgFilePath = string.Empty;
            string orgDir = string.Empty;
            string orgBaseName = string.Empty;
            string orgExt = string.Empty;
            string orgFileName = string.Empty;
            string recallFilePath = string.Empty;
            string bkupPath = _bkupPath;
            bool gzip = false;

            string yna = MetroFramework.MetroMessageBox.Show(this, "Are you sure you wish to recall this file?", "Oops! File Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).ToString();
            // Only an explicit Cancel stops; the OK/Cancel result is compared as its text.
            if (yna == "Cancel") return;

            fileID = _recallFileID;
            try
            {
                // A null SelectedValue, meaning no backup is selected, throws here and is reported
                // as a missing selection.
                bkupID = Convert.ToInt32(recalllistBox.SelectedValue.ToString());
            }
            catch (Exception)
            {
                MetroFramework.MetroMessageBox.Show(this, "Please select a file and a backup to recall.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // get info to build names and retrive for restore
            // get old bkupName from the tables

            try
            {
                bkupName = tblFileBackupTableAdapter.GetDataByFileIDnBkupID(fileID, bkupID).Rows[0]["BkupName"].ToString();
                // When decompressFile reports true, the copy is read from the name without ".gz"
                // from here on, and the backup is packed again once the copy is made or fails.
                if (decompressFile(new FileInfo(bkupPath + bkupName)))
                {
                    gzip = true;
                    bkupName = bkupName.Replace(".gz", "");
                }
                // The monitored-file row is queried once for each column; Rows[0] throws if fileID
                // has no row, which lands in the catch below.
                fullOrgFilePath = tblMonitoredFilesTableAdapter.GetDataByFileID(fileID).Rows[0]["FilePath"].ToString();
                orgFileName = tblMonitoredFilesTableAdapter.GetDataByFileID(fileID).Rows[0]["FileName"].ToString();
            }
            catch (Exception ex)
            {
                logit(bkupID, fileID, ex.Message, "", "", "trying to get orgFilePath,orgFileName and bkupName");
                // If unpacking succeeded before the failure, the unpacked file is compressed again
                // so the backup folder keeps its stored form.
                if (gzip) { compressFile(new FileInfo(bkupPath + bkupName)); }
                MetroFramework.MetroMessageBox.Show(this, "Could not retrive info from database!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // get old pathname from table
            if (System.IO.File.Exists(fullOrgFilePath))
            {
                // When the original still exists its directory, base name and extension come from
                // FileInfo, e.g. "dir\report.docx" gives "dir\", "report" and ".docx".
                var fi1 = new System.IO.FileInfo(fullOrgFilePath);
                orgBaseName = fi1.Name.Substring(0, fi1.Name.Length - fi1.Extension.Length);
                orgExt = fi1.Extension;
                orgDir = fi1.FullName.Substring(0, fi1.FullName.Length - fi1.Name.Length);

            }
            else
            {
                // When the original is gone the parts are rebuilt from stored columns: the
                // directory is FilePath minus FileName's length, and the extension is FileName
                // after BaseName, so "report.docx" with base "report" gives ".docx". This relies
                // on FilePath ending with FileName and FileName starting with BaseName.
                orgBaseName = tblMonitoredFilesTableAdapter.GetDataByFileID(fileID).Rows[0]["BaseName"].ToString();
                orgDir = fullOrgFilePath.Substring(0, fullOrgFilePath.Length - orgFileName.Length);
                orgExt = orgFileName.Substring(orgBaseName.Length);
            }


            try
            {
                // The name puts "(Recalled_on_...)" between base name and extension. Month, day,
                // year, hour and minute are appended without padding while seconds always take two
                // digits, so the stamp varies in length. File.Copy does not overwrite, so a name
                // matching an existing file fails into the outer catch.
                recallFilePath = orgDir + orgBaseName + " (Recalled_on_" + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Year.ToString() +
                    "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString("00") + ")" + orgExt;

                try
                {
                    System.IO.File.Copy(bkupPath + bkupName, recallFilePath);
                }
                catch (System.IO.DirectoryNotFoundException) // dir no longer exisits?
                {
                    // A missing original directory is created and the copy is tried once more; any
                    // other failure, or a second failure here, goes to the outer catch.
                    System.IO.Directory.CreateDirectory(orgDir);
                    System.IO.File.Copy(bkupPath + bkupName, recallFilePath);
                }
                logit(bkupID, fileID, "", "recall successfull", "", "");
                MetroFramework.MetroMessageBox.Show(this, "File was recalled successfully!", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                openDirectory(recallFilePath);

            }
            catch (Exception ex)
            {
                logit(bkupID, fileID, ex.Message, "", "", "trying to recall from bkup directory");
                MetroFramework.MetroMessageBox.Show(this, "Could not recall the file!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success or failure, and repacks only when this method unpacked the
                // backup and the unpacked file is still present.
                if (gzip && File.Exists(bkupPath + bkupName)) { compressFile(new FileInfo(bkupPath + bkupName)); }
            }

        }

        /// <summary>
        /// Deletes one backup of the current recall file: its tblFileBackup row by backup ID, then
        /// its file in _bkupPath under the stored name, including any ".gz" suffix, then reloads
        /// the list. The row is removed before the file, so if File.Delete throws the row is
        /// already gone when the error is logged.
        /// </summary>
        private void recallDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int bkupID = 0;
            int fileID = _recallFileID;
            string bkupName = string.Empty;
            string bkupPath = _bkupPath;
            string bna = recalllistBox.Text;
            string yna = MetroFramework.MetroMessageBox.Show(this, "Are you sure you wish to delete '" + bna + "'?", "Oops! File Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
            // Only an explicit No stops; the Yes/No result is compared as its text.
            if (yna == "No") return;

            // get selected bkupID
            try
            {
                bkupID = Convert.ToInt32(recalllistBox.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this, "Please select a file and a backup to delete.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // get the bkup name from tblfilebackup and delete the entry
            try
            {
                bkupName = tblFileBackupTableAdapter.GetDataByFileIDnBkupID(fileID, bkupID).Rows[0]["BkupName"].ToString();
                tblFileBackupTableAdapter.DeleteQuerybyBakupID(bkupID);
                // File.Delete does not throw when the file is already absent, so a missing backup
                // file still counts as deleted. Reloading tblFileBackup for the same file then
                // refreshes the list without the removed entry.
                System.IO.File.Delete(bkupPath + bkupName);
                // query the file table to see if the DataView is populated?
                tblFileBackupTableAdapter.FillByFileID(ofMdbDataSet_homeForm.tblFileBackup, fileID);
                MetroFramework.MetroMessageBox.Show(this, "Backup deleted", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                logit(bkupID, fileID, "", "backup deleted", "", bkupName);
            }
            catch (Exception ex)
            {
                logit(bkupID, fileID, ex.Message, "", "", "trying to delete indv backup entry - DeleteQuerybyBakupID or File.Delete");
                MetroFramework.MetroMessageBox.Show(this, "Could not delete the backup!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region View Files Pannel
        /// <summary>
        /// Clears any search and hides the search panel before switching to the monitored-files
        /// view.
        /// </summary>
        private void backToMonFilesbutton_Click(object sender, EventArgs e)
        {
            viewFilesClearbutton_Click(sender, e);
            menuMasterControl(_gotoViewMonFiles, e);
        }

        /// <summary>
        /// Opens the restore panel for the file selected in the grid, whose first cell holds the
        /// file ID and second the file name. tblMonitoredFiles is refilled by that ID, then the
        /// recall handler is called directly to load its backups and set _recallFileID.
        /// _fromViewFilesPannel records where the panel was opened from; on any load error the
        /// panel is not opened.
        /// </summary>
        private void monFilesViewBkupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int fileID = 0;
            try
            {
                fileID = int.Parse(viewdataGridView.SelectedRows[0].Cells[0].Value.ToString());
                tblMonitoredFilesTableAdapter.FillByFileID(ofMdbDataSet_homeForm.tblMonitoredFiles, fileID);
                recallcomboBox_SelectedIndexChanged(this, e); // call at start to refresh the pannel
                recallFileLabel.Text = viewdataGridView.SelectedRows[0].Cells[1].Value.ToString();
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this, "Could not load backup info" + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logit(0, 0, ex.Message, "", "", "view backups for selected file FillbyFileID");
                return;
            }
            _fromViewFilesPannel = true;
            menuMasterControl(_gotoRestoreFile, e);
        }

        /// <summary>
        /// Stops monitoring every selected grid row: for each file ID it deletes the backup files
        /// present in _bkupPath, then all its tblFileBackup rows, then its tblMonitoredFiles row. A
        /// backup file that cannot be deleted is logged and skipped; any other failure abandons
        /// that row with a message and moves on. The success message and the refill of both tables
        /// follow whether or not rows failed.
        /// </summary>
        private void monFileDeleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string bkupPath = _bkupPath;
            string yna = MetroFramework.MetroMessageBox.Show(this, "This will stop the monitoring of the file(s) and delete all backups.", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).ToString();
            if (yna == "Cancel") return;

            int fileID = 0;
            string fileName = string.Empty;
            foreach (DataGridViewRow row in viewdataGridView.SelectedRows)
            {
                fileID = Convert.ToInt32(row.Cells[0].Value);
                fileName = row.Cells[1].Value.ToString();

                // remove any backup files owned by this file.
                try
                {
                    // Backup rows are read before any deletion so each stored BkupName can be
                    // turned into a file path.
                    OFMdbDataSet.tblFileBackupDataTable dt = tblFileBackupTableAdapter.GetDataByFileID(fileID);
                    foreach (DataRow r in dt)
                    {
                        if (System.IO.File.Exists(bkupPath + r["BkupName"].ToString()))
                        {
                            try
                            {
                                System.IO.File.Delete(bkupPath + r["BkupName"].ToString());
                            }
                            catch (Exception ex)
                            {
                                logit(Convert.ToInt32(r["BackupID"].ToString()), fileID, ex.Message, "", "", "could not delete bkup file - monFileDeleteFileToolStripMenuItem_Click");
                            }
                        }
                    }
                    // Rows are removed even when some backup files could not be deleted; those
                    // files stay in the backup folder.
                    tblFileBackupTableAdapter.DeleteQuerybyFileID(fileID);
                    logit(0, fileID, "", "backups successfully removed", "", "");
                    // then remove it from the monitored queue
                    tblMonitoredFilesTableAdapter.DeleteQuery(fileID);
                    logit(0, fileID, "", "monitored file successfully removed", "", "");
                }
                catch (Exception ex)
                {
                    logit(0, 0, ex.Message, "", "", "attempt to remove monitored file failed - monFileDeleteFileToolStripMenuItem_Click");
                    MetroFramework.MetroMessageBox.Show(this, "'" + fileName + "' could not be removed!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK,            MessageBoxIcon.Error);
                }
            }
            MetroFramework.MetroMessageBox.Show(this, "File(s) no longer monitored.", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            tblMonitoredFilesTableAdapter.Fill(ofMdbDataSet_homeForm.tblMonitoredFiles);
            tblFileBackupTableAdapter.Fill(ofMdbDataSet_homeForm.tblFileBackup);

        }

        /// <summary>
        /// Shows the folder of the first selected monitored file. Cell 2 holds the full path and
        /// cell 1 the name; the folder is the path minus the name's length, e.g. "dir\report.docx"
        /// minus "report.docx" gives "dir\". Only the folder's existence is checked, and
        /// openDirectory is given the full file path.
        /// </summary>
        private void viewInFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fullOrgFilePath = string.Empty;
            string fileName = string.Empty;
            string fdir = string.Empty;
            // An empty grid returns quietly; with rows but no selection, SelectedRows[0] throws
            // and is handled below.
            if (viewdataGridView.RowCount == 0 )
            {
                return;
            }
            try
            {
                fullOrgFilePath = viewdataGridView.SelectedRows[0].Cells[2].Value.ToString();
                fileName = viewdataGridView.SelectedRows[0].Cells[1].Value.ToString();
            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, "", "", "could not get values from datatable - viewInFolderToolStripMenuItem_Click");
                MetroFramework.MetroMessageBox.Show(this, "Could not open the folder. An error occurred." + Environment.NewLine + "Check the log for more details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            fdir = fullOrgFilePath.Substring(0, fullOrgFilePath.Length - fileName.Length);
            if (System.IO.Directory.Exists(fdir))
            {
                openDirectory(fullOrgFilePath);
            }
            else
            {
                logit(0, 0, fdir + " does not exist", "", "", "(Directory.Exists(fdir) - viewInFolderToolStripMenuItem_Click");
                MetroFramework.MetroMessageBox.Show(this, "Folder no longer exists!" + Environment.NewLine + "Check the log for more details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Hides the search panel and reloads tblMonitoredFiles with the bare "%" pattern, the same
        /// form fileSearchbutton_Click builds around typed text. Also called by
        /// backToMonFilesbutton_Click.
        /// </summary>
        private void viewFilesClearbutton_Click(object sender, EventArgs e)
        {
            if (fileSearchpanel.Visible) { fileSearchpanel.Hide(); }

            try
            {
                tblMonitoredFilesTableAdapter.FillBySearch(ofMdbDataSet_homeForm.tblMonitoredFiles, "%");
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this, "Search failed." + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logit(0, 0, ex.Message, "", "", "monitored files search");
            }

        }

        /// <summary>
        /// Toggles the search panel; showing it also brings it to the front and clears the previous
        /// search text.
        /// </summary>
        private void fileSearchLaunchbutton_Click(object sender, EventArgs e)
        {
            if (fileSearchpanel.Visible)
            {
                fileSearchpanel.Hide();
            }
            else
            {
                fileSearchpanel.Show();
                fileSearchpanel.BringToFront();
                fileSearchtextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Trims the text and wraps it in "%" on both sides, so "rep" becomes "%rep%". A length of
        /// 2 means the trimmed text was empty: the panel just closes and the current list stays.
        /// Otherwise the panel is hidden after the search whether or not it failed.
        /// </summary>
        private void fileSearchbutton_Click(object sender, EventArgs e)
        {
            string sString = fileSearchtextBox.Text.Trim();
            sString = "%" + sString + "%";
            if (sString.Length == 2) { fileSearchpanel.Hide(); return; }
            try
            {
                tblMonitoredFilesTableAdapter.FillBySearch(ofMdbDataSet_homeForm.tblMonitoredFiles, sString);
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this, "Search failed." + Environment.NewLine + "Check logs for more information.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logit(0, 0, ex.Message, "", "", "monitored files search");
            }
            fileSearchpanel.Hide();
        }
        #endregion

        #region Scheduled Task Pannel
        /// <summary>
        /// Deletes the user's task; DeleteTask's second argument true makes a missing task throw.
        /// The catch tells the cases apart: a task that still exists means deletion failed and is
        /// logged, while no task only shows an informational message. The TaskService is disposed
        /// after either path.
        /// </summary>
        private void removeSchedualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string yna = MetroFramework.MetroMessageBox.Show(this, "This will remove the Scheduled Task.", "Warning...", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).ToString();
            if (yna == "Cancel") return;

            TaskService ts = new TaskService();
            try
            {
                ts.RootFolder.DeleteTask("OFMtask" + Environment.UserName, true);
                MetroFramework.MetroMessageBox.Show(this, "Scheduled task removed", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                try
                {
                    // test if task exists: GetTask gives null when there is none, and a task that
                    // is still there could not be deleted.
                    var task = ts.GetTask("OFMtask" + Environment.UserName);
                    if (task == null) throw new Exception("No task found");
                    logit(0, 0, ex.Message, "", "", "remove schedule failed");
                    MetroFramework.MetroMessageBox.Show(this, "Could not delete the scheduled task!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    MetroFramework.MetroMessageBox.Show(this, "No schedualed task to monitor files.", "No Task Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            ts.Dispose();


        }

        /// <summary>
        /// Registers the user's task with a time trigger repeating every schNumericUpDown minutes,
        /// running OFMmonitor.exe from _workDir with the log path as its argument. IgnoreNew makes
        /// the scheduler skip a start while a previous run is still going. On success it returns to
        /// the home panel; on failure it logs and stays on this panel.
        /// </summary>
        private void schSaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (TaskService ts = new TaskService())
                {
                    // Create a new task definition and assign properties
                    TaskDefinition td = ts.NewTask();
                    td.RegistrationInfo.Description = "This will run the Oops File Manger Checker";
                    // Setting the Multiple Instance Policy
                    td.Settings.MultipleInstances = TaskInstancesPolicy.IgnoreNew;
                    // Add a trigger that will fire every say, how many, minutes
                    TimeTrigger trigger = new TimeTrigger();
                    double mins = Convert.ToDouble(schNumericUpDown.Value);
                    // The numeric value is read as minutes, so a value of 30 sets a 30-minute
                    // repetition interval.
                    trigger.Repetition.Interval = TimeSpan.FromMinutes(mins);
                    td.Triggers.Add(trigger);
                    td.Actions.Add(new ExecAction(_workDir + @"\OFMmonitor.exe", _workDir + @"OFMmonitor_task.log", null));

                    // Register the task in the Task scheduler root folder
                    ts.RootFolder.RegisterTaskDefinition("OFMtask" + Environment.UserName, td);

                }
            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, "", "", "create schedule failed");
                MetroFramework.MetroMessageBox.Show(this, "Could not create the scheduled task.", "Error" + Environment.NewLine + "Check the log for more details", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MetroFramework.MetroMessageBox.Show(this, "Scheduled task created!", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            menuMasterControl(_gotohome, e);
        }

        /// <summary>
        /// Starts the user's task at once through the root folder's task collection; any failure to
        /// find or start it lands in the catch. The UI thread then waits a fixed 8 seconds under a
        /// wait cursor before switching to the logs panel and showing a 5-second balloon tip,
        /// without tracking when the task actually finishes.
        /// </summary>
        private void runFileCheckNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // run the user's scheduled task right away
                using (TaskService ts = new TaskService())
                    ts.RootFolder.Tasks["OFMtask" + Environment.UserName].Run(new string[0]);
                Cursor.Current = Cursors.WaitCursor;
                System.Threading.Thread.Sleep(8000);
                Cursor.Current = Cursors.Default;
                menuMasterControl(_gotoLogs, e);
                oFmNotifyIcon.ShowBalloonTip(5000, "Task Run Complete", "All monitored files have been checked for changes." + Environment.NewLine + "This also includes any monitored folders.", ToolTipIcon.Info);
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this, ex.Message + Environment.NewLine + "A Scheduled Task may have not been created.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick a folder, stores it in _filePath and lists each file canCopy accepts
        /// in foldmonListBox, all checked. A cancelled dialog leaves SelectedPath empty, GetFiles
        /// then throws, and nothing is listed. With the recursive box checked, files in the folder
        /// and its subfolders are listed; otherwise only the folder's own files.
        /// </summary>
        private void foldMonbutton_Click(object sender, EventArgs e)
        {
            string cFolderPath = string.Empty;
            FolderBrowserDialog fdir = new FolderBrowserDialog();
            fdir.Description = "Select A Folder To Monitor: This will monitor all files within the folder";
            fdir.ShowNewFolderButton = false;
            fdir.ShowDialog();
            cFolderPath = fdir.SelectedPath;
            foldMontextBox.Text = cFolderPath;
            _filePath = cFolderPath;
            foldmonListBox.Items.Clear();
            if (foldMonRecCheckBox.Checked)
            {
                // Top-level files come first; an error enumerating the chosen folder returns
                // before the label is updated, while a failure for one file only shows its
                // message.
                try { foreach (string f in Directory.GetFiles(cFolderPath)) { try { if (canCopy(f)) { foldmonListBox.Items.Add(f, true); } } catch (Exception ex) { MetroFramework.MetroMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); } } }
                catch { return; } // no access at all to selected folder?
                DirectoryInfo dInfo = new DirectoryInfo(cFolderPath);
                DirectoryInfo[] subFolders;
                // Asks for every nested folder at once; if that throws, the fallback lists only
                // direct subfolders, whose own files are still read below.
                try { subFolders = dInfo.GetDirectories("*", SearchOption.AllDirectories); }
                catch { MetroFramework.MetroMessageBox.Show(this, "Only the first level of files within sub folders will be captured." + Environment.NewLine + 
                "Consecutive levels will be capture on the next Scheduled Task", "Access Error", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    subFolders = dInfo.GetDirectories(); } // no access to sub folders
                foreach (DirectoryInfo dir in subFolders)
                {
                    // A subfolder that cannot be read shows its error and the loop continues with
                    // the next.
                    try { foreach (string f in Directory.GetFiles(dir.FullName)) { try { if (canCopy(f)) { foldmonListBox.Items.Add(f, true); } } catch (Exception ex) { MetroFramework.MetroMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); } } }
                    catch (Exception ex) { MetroFramework.MetroMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            else // non recursive
            {
                // A canCopy exception here is not caught per file, so it ends the scan with the
                // files added so far and shows the message below.
                try { foreach (string f in Directory.GetFiles(cFolderPath)) { if (canCopy(f)) { foldmonListBox.Items.Add(f, true); } } }
                 catch (ArgumentException) { } // operation no access to folder? 
                catch (Exception ex)
                {
                    MetroFramework.MetroMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // "N0" formats the count with group separators and no decimals, e.g. 1234 shows as
            // "1,234" under an en-US culture.
            foldMonListboxlabel.Text = foldmonListBox.Items.Count.ToString("N0") + " Files found: (only checked items will be monitored)";

        }
        #endregion

    }
}
