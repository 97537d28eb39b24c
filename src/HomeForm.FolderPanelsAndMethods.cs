/*
 * Handlers and helpers of the main form that put a folder's files under backup and monitoring,
 * change where backups live, stop monitoring a folder and restore the newest backups. Saving a
 * folder hashes each checked file, stores a monitored-file row, copies the file into the backup
 * folder as an .ofmbk file and records a backup row. Recall reverses this: it unpacks a gzip
 * backup to copy it out, then packs it again. All handlers share the _bkupPath and _workDir
 * fields, the table adapters, and logit, which writes each event or error to the log table. Row
 * IDs are random numbers, redrawn until no existing row holds them.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using MetroFramework.Forms;
using Win = Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Management;
using System.Threading;
using MetroFramework;
using System.Windows.Forms.VisualStyles;
using MetroFramework.Components;
using Microsoft.VisualBasic.FileIO;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Collections.Generic;



namespace OFMapp
{
    public partial class HomeForm : MetroForm
    {
        #region Buttons & Misc Controls
        
        /// <summary>
        /// Runs when the user saves the folder panel. Optional folder-monitor rows are written
        /// first, then each checked file is backed up in turn. A failure on one file is added to
        /// addfailedFiles and the loop moves on, so one unreadable file doesn't stop the rest.
        /// </summary>
        private void foldMonSaveButton_Click(object sender, EventArgs e)
        {
            string fileCRC = string.Empty;
            string fileName = string.Empty;
            int fileId = 0;
            string baseName = string.Empty;
            int bkupID = 0;
            string addfailedFiles = string.Empty;
            // Snapshot of the backup folder path. Backup file names are joined onto it by plain
            // concatenation, so the path is expected to end with a separator.
            string bkupPath = _bkupPath;
            int foldID = 0;
            string filePath=string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            // Turned off below for large batches, so the log doesn't get one row per file.
            bool logEachFile = true;
            // With nothing checked the handler does nothing more; the whole save, including the
            // final reset of the panel, lives in the else branch.
            if (foldmonListBox.CheckedItems.Count == 0)
            {
            }
            else
            {
                //check if all files in list are checked - if monitor files is also checked
                if (foldMonCheckBox.Checked)
                {
                    // Watching for new files requires every listed file to be monitored already,
                    // so any unchecked item stops the save before anything is written.
                    if (foldmonListBox.Items.Count != foldmonListBox.CheckedItems.Count)
                    {
                        MetroMessageBox.Show(this, "In order to monitor new files and deletions, all files must be monitored", "Oops File Manager", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    
                }
                //recursive warning
                if (foldMonCheckBox.Checked == true && foldMonRecCheckBox.Checked == true)
                {
                    string res1 = MetroMessageBox.Show(this, "This will monitor many files and many subfolders at once." + Environment.NewLine + "This may slow down the Oops New File Monitor. Are you sure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning).ToString();
                    // The Yes/No result is compared as the text of its enum name; any answer other
                    // than No carries on.
                    if (res1 == "No") { return; }
                }
                //insert tblFolderMonitor - If User Requests monitoring of new files added to the folder
                if (foldMonCheckBox.Checked == true && foldMonRecCheckBox.Checked == true)
                {
                    // The recursive case writes one row for the chosen folder and one more for
                    // each subfolder, each with its own fresh ID from getNextFolderID.
                    try
                    {
                        foldID = getNextFolderID();
                        filePath = foldMontextBox.Text;
                        tblFolderMonitorTableAdapter.Insert(foldID, filePath);
                        logit(bkupID, fileId, string.Empty, "monitoring new files in folder (recursive!)", string.Empty, filePath);
                        // Every subfolder, at any depth, gets its own folder monitor row. As when
                        // the files were listed, only the direct ones when deeper levels can't be read.
                        string[] subDirs;
                        // AllDirectories throws as soon as one nested folder can't be read; the
                        // fallback then lists only the direct subfolders.
                        try { subDirs = System.IO.Directory.GetDirectories(filePath, "*", System.IO.SearchOption.AllDirectories); }
                        catch (UnauthorizedAccessException) { subDirs = System.IO.Directory.GetDirectories(filePath); }
                        foreach (string dir in subDirs)
                        {
                            foldID = getNextFolderID();
                            tblFolderMonitorTableAdapter.Insert(foldID, dir);
                            logit(bkupID, fileId, string.Empty, "monitoring new files in folder (recursive!)", string.Empty, dir);
                        }


                    }
                    catch (Exception ex)
                    {
                        // Any failure in this block, including one partway through the subfolder
                        // rows, abandons the save before any file is backed up; folder rows
                        // already inserted stay in the table.
                        logit(0, 0, ex.Message, string.Empty, string.Empty, "enable monitor new files in folder - tblFolderMonitorTableAdapter.Insert()");
                        MetroMessageBox.Show(this, "One or more serious errors occured. Could not monitor this folder!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                else if (foldMonCheckBox.Checked == true)
                {
                    try
                    {
                        // Non-recursive case: a single folder row for the path in the text box.
                        foldID = getNextFolderID();
                        filePath = foldMontextBox.Text;
                        tblFolderMonitorTableAdapter.Insert(foldID, filePath);
                        logit(bkupID, fileId, string.Empty, "monitoring new files in folder", string.Empty, filePath);
                    }
                    catch (Exception ex)
                    {
                        logit(0, 0, ex.Message, string.Empty, string.Empty, "enable monitor new files in folder - tblFolderMonitorTableAdapter.Insert()");
                        MetroMessageBox.Show(this, "One or more serious errors occured. Could not monitor this folder!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                //insert tblMonitoredFiles and tblFileBakcup
                //notification stuff
                int counter = 0;
                // Example: with 101 checked files the per-file 'new folder file monitored' entry
                // is skipped, while with 100 it is still written. Errors are logged either way.
                if(foldmonListBox.CheckedItems.Count > 100)logEachFile = false;

                try
                {
                    // Each checked item is a full file path. The steps run in a fixed order: hash,
                    // monitored-file row, copy into the backup folder, backup row. The backup ID
                    // is drawn only after the monitored-file row exists, and the backup row is
                    // written only after the copy succeeds, so each backup row points at a copied
                    // file.
                    foreach (string item in foldmonListBox.CheckedItems)
                    {

                        counter++;
                       
                        FileInfo fi = new FileInfo(item);
                        fileName = fi.Name;
                        //notification stuff
                        Cursor.Current = Cursors.WaitCursor;
                        
                        // The balloon counts from 1, e.g. 'Backing up file 3 of 12'.
                        oFmNotifyIcon.ShowBalloonTip(2000, "Backing up file " + counter + " of " + foldmonListBox.CheckedItems.Count, fileName, ToolTipIcon.Info); 
                            //proceed
                            try
                            {
                                using (MD5 md5 = MD5.Create())
                                {
                                    using (FileStream stream = File.OpenRead(item))
                                    {
                                        // MD5 of the file contents as lowercase hex, without the
                                        // dashes BitConverter puts between bytes: 32 characters in
                                        // all. For example, bytes shown as 'A1-0F' become 'a10f'.
                                        fileCRC = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logit(0, 0, ex.Message, string.Empty, string.Empty, "add folder - either File.OpenRead() or MD5.Create()");
                                addfailedFiles = addfailedFiles + fileName + Environment.NewLine;
                                continue;
                            }
                            //Setup Vars for tblFileBackup
                            _fileCRC = fileCRC;
                            // The hash and last write time are kept in form fields and read back
                            // by the tblFileBackup insert further down.
                            _fileLastModDT = fi.LastWriteTime;
                            
                            // Name minus extension: 'report.docx' has length 11 and its extension
                            // '.docx' has length 5, which leaves 'report'. A file with no
                            // extension keeps its full name.
                            baseName = fi.Name.Substring(0, (fi.Name.Length - fi.Extension.Length));
                            // Drawn just before its own insert, so the next file's call already
                            // sees this ID in the table and won't reuse it.
                            fileId = getNextFileID();
                            try
                            {
                                tblMonitoredFilesTableAdapter.Insert(fileId, fileName, item, baseName);
                            }
                            catch (Exception ex)
                            {
                                logit(0, fileId, ex.Message, string.Empty, string.Empty, "insert on tblMonitoredFiles");
                                addfailedFiles = addfailedFiles + fileName + Environment.NewLine;
                                continue;
                            }
                            bkupID = getNextBkupID(fileId);
                            // The backup file is named after the two IDs; for example, file 4821
                            // with backup 99017 becomes '4821_99017.ofmbk'.
                            string bkupnameSetup= fileId + "_" + bkupID + ".ofmbk";
                            try
                            {
                                // File.Copy without overwrite throws if that name already exists
                                // in the backup folder; the catch then marks the file as failed.
                                File.Copy(item, bkupPath + bkupnameSetup);
                            }
                            catch (Exception ex)
                            {
                                logit(0, 0, ex.Message, string.Empty, string.Empty, "add folder - File.Copy");
                                addfailedFiles = addfailedFiles + fileName + Environment.NewLine;
                                continue;
                            }
                            //also set up variables for tblFileBackup Insert - backup   baseName = backup without any name changes!! and bkupfile name - the actual created backup file name in dbase
                            try
                            {
                                // The current working directory is stored with each backup row;
                                // propSaveAllButton_Click rewrites it for all rows when the backup
                                // folder moves.
                                tblFileBackupTableAdapter.Insert(fileId, bkupID, bkupnameSetup, _fileCRC, _fileLastModDT, _workDir);
                            }
                            catch (Exception ex)
                            {
                                logit(bkupID, fileId, ex.Message, string.Empty, string.Empty, "insert on tblFileBackup");
                                addfailedFiles = addfailedFiles + fileName + Environment.NewLine;
                                continue;
                            }
                            if (logEachFile)
                            {
                                logit(bkupID, fileId, string.Empty, "new folder file monitored", string.Empty, item);
                            }
                            oFmNotifyIcon.ShowBalloonTip(2000, "Backing up file " + counter + " of " + foldmonListBox.CheckedItems.Count, fileName + " ...done.", ToolTipIcon.Info);
                    }
                            }
                catch (Exception ex)
                            {
                                // After this catch, the remaining files are not processed, and
                                // no success is reported.
                                logit(0,0, ex.Message, string.Empty, string.Empty, "trying to add foleder");
                                MetroMessageBox.Show(this, "One or more serious errors occured. Could not monitor this folder!" + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }


                // The failed files are listed first, but the success message below still follows,
                // and the panel is reset in both cases.
                if (addfailedFiles.Length > 0)
                {
                    MetroMessageBox.Show(this, "These files had errors while processing:" + Environment.NewLine + addfailedFiles + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                MetroMessageBox.Show(this, "Save Successful.", "Oops! File Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);

                foldMontextBox.Text = "";
                foldmonListBox.Items.Clear();
                foldMonCheckBox.Checked = false;
                foldMonRecCheckBox.Checked = false;
                //test for scheduler
                TaskService ts = new TaskService();
                string res = string.Empty;
                try
                {
                    // This only tests whether the per-user task exists, named 'OFMtask' plus the
                    // Windows user name; the task and its last run time are not used further. Any
                    // exception from the lookup is taken to mean there is no task, and the user is
                    // offered the scheduled-task screen.
                    Task t = ts.GetTask("OFMtask" + Environment.UserName);
                    DateTime lastrun = new DateTime();
                    lastrun = ts.FindTask("OFMtask" + Environment.UserName, true).LastRunTime;
                }
                catch
                {
                    res = MetroMessageBox.Show(this, "No schedualed taks to monitor file." + Environment.NewLine + "Would you like to set a new schedualed task?", "Oops! File Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                    // Any answer other than No opens that screen through menuMasterControl.
                    if (res != "No") { menuMasterControl(_gotoSchTask, e); }
                }
                // The catch doesn't return, so the task service is released on both paths.
                ts.Dispose();
            
            Cursor.Current = Cursors.Default;
            foldMonListboxlabel.Text = "Files found: (only checked items will be monitored)";
            }
            
        }

        /// <summary>
        /// Saves the preference panel. It writes three settings by their control key, then, if the
        /// directory text differs, moves the backup folder and updates everything that points at
        /// it. Each part reports its own error, and the final success message and return home come
        /// in any case.
        /// </summary>
        private void propSaveAllButton_Click(object sender, EventArgs e)
        {
            string defDir = string.Empty;
            string workDir = string.Empty;
            string bkupLife = string.Empty;
            string bkupSizeLimit = string.Empty;
            string logLimit = string.Empty;
            string bkupDir = _bkupDir;
            //get updated values
            defDir = propDefDirTextBox.Text.Trim();
            // _workDir keeps a trailing backslash, which the comparison below allows for.
            workDir = _workDir;
            bkupLife = propKeepBkupTimeComboBox.SelectedItem.ToString();
            bkupSizeLimit = propBkupSizeWarn.Value.ToString();
            logLimit = propKeepLogTime.Value.ToString();

            //update settings
            try
            {
                // Each row is addressed by its own key, so a failure partway through leaves the
                // earlier settings saved.
                tblAppSettingsTableAdapter.UpdateQueryByControl(bkupLife, "bkupLife");
                tblAppSettingsTableAdapter.UpdateQueryByControl(bkupSizeLimit, "bkupSizeLimit");
                tblAppSettingsTableAdapter.UpdateQueryByControl(logLimit, "logLimit");
            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, string.Empty, string.Empty, "update settings failed");
                MetroMessageBox.Show(this, "Could not save minor preferences" + Environment.NewLine + "Check log for more details.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            //move backup directory
            if ((((defDir + "\\") != workDir)) && ((!string.IsNullOrEmpty(defDir))))
            {
                // Example: with _workDir D:\Old\ and the box showing D:\Old, adding the backslash
                // makes the two equal and nothing moves; an empty box is skipped too. Otherwise
                // the folder is moved first, and the database and fields change only once the move
                // has gone through.
                try
                {
                    // Moves the whole backup subfolder tree, e.g. from D:\Old\ plus bkupDir to
                    // E:\New\ plus bkupDir.
                    FileSystem.MoveDirectory(workDir + bkupDir, defDir + "\\" + bkupDir);
                    tblFileBackupTableAdapter.UpdateWorkingDirAll(defDir);
                    tblAppSettingsTableAdapter.UpdateQueryByControl(defDir, "bkupDirectory");
                    logit(0, 0, string.Empty, "backup directory changed",string.Empty , defDir);
                    // Both fields are set last so that later backups and recalls use the new
                    // place; _workDir gets its trailing backslash back.
                    _workDir = defDir + "\\";
                    _bkupPath = _workDir + bkupDir;
                }
                catch (Exception ex)
                {
                    logit(0, 0, ex.Message, string.Empty, string.Empty, "move backup dir or tblFileBackupTableAdapter.UpdateWorkingDirAll() failed");
                    MetroMessageBox.Show(this, "Could not move backup directory" + Environment.NewLine + "Check log for more details.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                
            }
            else
            {
                //dir unchanged skip
            }
            // Shown whether or not the steps above reported an error.
            MetroMessageBox.Show(this, "Your preferences are saved.", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            menuMasterControl(_gotohome, e);
        }

        /// <summary>
        /// Lets the user pick a new backup folder. It only fills propDefDirTextBox; nothing is
        /// moved until propSaveAllButton_Click runs.
        /// </summary>
        private void propDefDirBrowseButton_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            string res1 = MetroMessageBox.Show(this, "Are you sure you wish to change the backup directory?", "Oops! File Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Warning).ToString();
            if (res1 == "No") { return; }
            try
            {
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.Description = "Select A Folder To Become The Backup Directory";
                fd.ShowNewFolderButton = true;
                // The dialog result isn't checked. Whatever SelectedPath holds afterwards goes
                // into the box and is checked by canCopy, which empties the box when it returns
                // false.
                fd.ShowDialog();
                filePath = fd.SelectedPath;
                propDefDirTextBox.Text = filePath;
                if (!canCopy(filePath)) { propDefDirTextBox.Text = string.Empty; return; }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog or from canCopy's drive and file checks end up here
                // and are logged.
                logit(0, 0, ex.Message, string.Empty, string.Empty, "trying to select a foleder");
                MetroMessageBox.Show(this, "Could not set folder." + Environment.NewLine + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Removes a folder's new-file monitoring row. With disableAndDeleteCheckBox checked, it
        /// also removes every monitored file under that folder, along with its backup files and
        /// rows. Without the checkbox, the files' monitoring and backups stay as they are.
        /// </summary>
        private void disableFoldbutton_Click(object sender, EventArgs e)
        {
            string res1 = string.Empty;
            if (disableAndDeleteCheckBox.Checked == true)
            {
                res1 = MetroMessageBox.Show(this, "This will remove the selected folder from monitoring new files and delete ALL related backups.", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).ToString();
            }
            else
            { res1 = MetroMessageBox.Show(this, "This will remove the selected folder from monitoring new files.", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).ToString(); }
            if (res1 == "Cancel") { return; }
            int id = 0;
            //delete correct tblMonitored if requested & all backups
            try
            {
                // The combo box's SelectedValue is the folder row ID and its Text is the folder
                // path; both come from the current selection.
                id = Convert.ToInt32(disableFoldComboBox.SelectedValue);
                string folPath = disableFoldComboBox.Text;
                if (disableAndDeleteCheckBox.Checked == true)
                {
                    // The separator and trailing % make this a prefix match on the folder, so files
                    // in its subfolders are included too, and those of a sibling folder whose name
                    // starts the same are not.
                    foreach (DataRow dr in tblMonitoredFilesTableAdapter.GetDataByFilePath(Path.Combine(folPath, "%")).Rows)
                    {
                        //delete backups
                        foreach (DataRow bdr in tblFileBackupTableAdapter.GetDataByFileID(Convert.ToInt32(dr["FileID"].ToString())).Rows)
                        {
                            //delete backup file, then delete backup
                            string fileName = bdr["BkupName"].ToString();
                            // Backup files that are already gone are skipped, and a failed delete
                            // is only logged, so the rows below are removed either way.
                            if (File.Exists(_bkupPath + fileName))
                            {
                                try { File.Delete(_bkupPath + fileName); }
                                catch (Exception ex)
                                {
                                    logit(0, 0, ex.Message, string.Empty, fileName, "disable folder and delete files");
                                }
                            }
                        }
                       // For each file, the backup rows go before the monitored-file row; the
                       // folder row goes last, after all files.
                       tblFileBackupTableAdapter.DeleteQuerybyFileID(Convert.ToInt32(dr["FileID"].ToString()));
                        //delete meta
                        tblMonitoredFilesTableAdapter.Delete(Convert.ToInt32(dr["FileID"].ToString()));
                    }
                }
                // Any database error above jumps to the catch and skips this line and the refresh;
                // files and rows already removed stay removed.
                tblFolderMonitorTableAdapter.DeleteQueryByFolderID(id);
                logit(0, 0, string.Empty, "folder new file monitoring disabled", string.Empty, id.ToString());
            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, string.Empty, string.Empty, "failed to disable new file monitoring - tblFolderMonitorTableAdapter.DeleteQueryByFolderID()");
                MetroMessageBox.Show(this, "Could not disable monitoring for this folder." + Environment.NewLine + "Check log for more details.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Reloads the form's folder-monitor table after a successful removal.
            tblFolderMonitorTableAdapter.Fill(ofMdbDataSet_homeForm.tblFolderMonitor);
        }

        /// <summary>
        /// For every monitored file under the selected folder path, puts a copy of its newest
        /// backup where the file lived. The original file is left alone; the copy gets a new name
        /// stamped with the recall time. The timestamp is taken once before the loop, so all files
        /// of one recall share it.
        /// </summary>
        private void recallFolderButton_Click(object sender, EventArgs e)
        {
            string res1 = MetroMessageBox.Show(this, "This will recall the newest backup of every monitored file in the selected folder.", "Oops! File Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).ToString();
            if (res1 == "Cancel") { return; }
            string failedFiles = string.Empty;
            int recalled = 0;
            DateTime now = DateTime.Now;
            foreach (DataRow dr in tblMonitoredFilesTableAdapter.GetDataByFilePath(Path.Combine(recallFolderComboBox.Text, "%")).Rows)
            {
                int fileID = Convert.ToInt32(dr["FileID"].ToString());
                // Reset for each file, so the log and the finally block only see this file's
                // values.
                int bkupID = 0;
                string bkupName = string.Empty;
                bool gzip = false;
                try
                {
                    // Backups come ordered by the file's modified date, so the last one is the newest.
                    OFMdbDataSet.tblFileBackupDataTable bdt = tblFileBackupTableAdapter.GetDataByFileID(fileID);
                    // Files without any backup are skipped silently and count neither as recalled
                    // nor as failed.
                    if (bdt.Count == 0) { continue; }
                    DataRow newest = bdt.Rows[bdt.Count - 1];
                    bkupID = Convert.ToInt32(newest["BackupID"].ToString());
                    bkupName = newest["BkupName"].ToString();
                    // A gzip backup is unpacked in place first. decompressFile deletes the .gz, so
                    // bkupName switches to the unpacked name, e.g. '4821_99017.ofmbk.gz' becomes
                    // '4821_99017.ofmbk'.
                    if (decompressFile(new FileInfo(_bkupPath + bkupName))) { gzip = true; bkupName = bkupName.Replace(".gz", ""); }
                    string orgFilePath = dr["FilePath"].ToString();
                    string orgFileName = dr["FileName"].ToString();
                    string orgBaseName = dr["BaseName"].ToString();
                    // Directory part of the stored path: 'C:\Docs\report.docx' minus 'report.docx'
                    // leaves 'C:\Docs\', trailing separator included. CreateDirectory recreates it
                    // if it was removed and does nothing if it exists.
                    string orgDir = orgFilePath.Substring(0, orgFilePath.Length - orgFileName.Length);
                    Directory.CreateDirectory(orgDir);
                    // The target name is the base name, then the recall stamp, then the original
                    // extension, taken as whatever follows the base name. In the stamp, month, day
                    // and year run together unpadded, then hour and minute unpadded, then seconds
                    // padded to two digits, so 7 becomes '07'. Copy doesn't overwrite, so an
                    // existing file of that name makes this file fail.
                    File.Copy(_bkupPath + bkupName, orgDir + orgBaseName + " (Recalled_on_" + now.Month + now.Day + now.Year + "_" + now.Hour + now.Minute + "_" + now.Second.ToString("00") + ")" + orgFileName.Substring(orgBaseName.Length));
                    logit(bkupID, fileID, string.Empty, "recall successfull", string.Empty, string.Empty);
                    recalled++;
                }
                catch (Exception ex)
                {
                    logit(bkupID, fileID, ex.Message, string.Empty, string.Empty, "recall a folder");
                    failedFiles = failedFiles + dr["FileName"].ToString() + Environment.NewLine;
                }
                finally
                {
                    // Runs after success or failure: a backup unpacked above is gzipped again,
                    // returning it to compressed form. It is skipped when decompression itself
                    // failed, since gzip is still false then.
                    if (gzip && File.Exists(_bkupPath + bkupName)) { compressFile(new FileInfo(_bkupPath + bkupName)); }
                }
            }
            if (failedFiles.Length > 0)
            {
                MetroMessageBox.Show(this, "These files could not be recalled:" + Environment.NewLine + failedFiles + "Check log for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Counts only successful copies, e.g. 1234 is shown with group separators as '1,234'
            // under an English culture. Shown even when the error list above appeared.
            MetroMessageBox.Show(this, recalled.ToString("N0") + " file(s) recalled.", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes one log row with a fresh random ID and the current time; an empty error is stored
        /// as 'none'. Callers fill the last text parameters freely, often passing a path or a place
        /// name as errorlocation. Database failures are rethrown wrapped, so a logit call inside a
        /// caller's catch block escapes that caller.
        /// </summary>
        private void logit(int backupID, int fileID, string error, string note, string code, string errorlocation)
        {
            if (error == "")
            {
                error = "none";
            }
            try
            {
                //added fileID to log - OF v 1.1.3
                tblLogTableAdapter.Insert(getNextLogID(), DateTime.Now, backupID, fileID, error, note, code, errorlocation);
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot communicate with DB", ex);
            }
        }
        /// <summary>
        /// Opens Windows Explorer on the file's folder with the file selected; the quotes keep
        /// paths with spaces together. A failure to start it is only logged.
        /// </summary>
        private void openDirectory(string filePath)
        {
            try
            {
                string argument = "/select, \"" + filePath + "\"";
                Process.Start("explorer.exe", argument);
            }
            catch (Exception ex)
            {
                 logit(0,0, ex.Message,string.Empty, string.Empty, "trying to open a folder");
            }
        }
        /// <summary>
        /// Draws random IDs from 0 to 999998 until one is missing from tblMonitoredFiles. The seed
        /// is the low 16 bits of the clock ticks, so there are only 65536 seeds; for example, ticks
        /// ending in hex 12345 give seed 0x2345, which is 9029. Two calls within the same tick
        /// replay the same sequence, which the table check covers once the first ID has been
        /// inserted.
        /// </summary>
        private int getNextFileID()
        {
            int nextFileId = 0;
            Random rnd = new Random(((int)(DateTime.Now.Ticks) & 0xFFFF));
            do
            {
                nextFileId = rnd.Next(999999);

            } while (tblMonitoredFilesTableAdapter.GetDataByFileID(nextFileId).Count != 0);
            return nextFileId;
        }
        /// <summary>
        /// Same scheme as getNextFileID, but uniqueness is checked against the backup IDs of all of
        /// tblFileBackup, not just this file's rows.
        /// </summary>
        private int getNextBkupID(int fileId)
        {
            int nextBkupID = 0;
            Random rnd = new Random(((int)(DateTime.Now.Ticks) & 0xFFFF));
            do
            {
                nextBkupID = rnd.Next(999999);
            } while (tblFileBackupTableAdapter.GetDataByBackupID(nextBkupID).Count != 0);
            return nextBkupID;
        }
        /// <summary>
        /// Same scheme, checked against tblLog; logit calls it for every log row.
        /// </summary>
        private int getNextLogID()
        {
            int nextID = 0;
            Random rnd = new Random(((int)(DateTime.Now.Ticks) & 0xFFFF));
            do
            {
                nextID = rnd.Next(999999);
            } while (tblLogTableAdapter.GetDataByLogId(nextID).Count != 0);
            return nextID;
        }
        /// <summary>
        /// Same scheme against tblFolderMonitor. In the recursive save, each subfolder's ID is
        /// drawn after the previous folder row was inserted, so the check sees it.
        /// </summary>
        private int getNextFolderID()
        {
            int nextFolderId = 0;
            Random rnd = new Random(((int)(DateTime.Now.Ticks) & 0xFFFF));
            do
            {
                nextFolderId = rnd.Next(999999);
            } while (tblFolderMonitorTableAdapter.GetDataByFolderId(nextFolderId).Count != 0);
            return nextFolderId;
        }
        /// <summary>
        /// Returns false, after telling the user why, when a path may not be stored; which checks
        /// run depends on appVersion, and any other value allows everything. The first two
        /// characters test for a UNC path, and the first three give the drive root for DriveInfo,
        /// e.g. 'D:\Work\a.txt' gives 'D:\'.
        /// </summary>
        private bool canCopy(string fileOrDirPath)
        {
            //returns true if can store file/dir and false if not
            bool res = true;

            switch (appVersion)
            {

                case "fe":
                    {
                        //network & file size

                        if (fileOrDirPath.Substring(0, 2) == "\\\\")
                        {
                            MetroMessageBox.Show(this, "Network paths are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                            res = false;
                            return res;
                        }

                        DriveInfo di = new DriveInfo(fileOrDirPath.Substring(0, 3));
                        if (di.DriveType == DriveType.Network)
                        {
                            MetroMessageBox.Show(this, "Network paths are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                            res = false;
                            return res;
                        }
                        //file size limit

                        FileInfo fi = new FileInfo(fileOrDirPath);
                        // The size check reads the file's length. The message uses integer
                        // division by 1,000,000, so a limit of 25,000,000 shows 25 and a limit of
                        // 1,500,000 shows 1.
                        if (fi.Length > _backupFileSizeLimit)
                        {
                            int actualLim = _backupFileSizeLimit / 1000000;
                            MetroMessageBox.Show(this, "File Sizes over " + actualLim + " MB are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                            res = false;
                            return res;
                        }

                        //# of monitored items

                        _allMonitoredFilesCount = tblMonitoredFilesTableAdapter.GetData().Count;

                        // Counts every monitored-file row and refreshes _allMonitoredFilesCount as
                        // a side effect. Reaching the limit refuses: with a limit of 50, 50
                        // existing rows block another.
                        if (_allMonitoredFilesCount >= _backupFileLimit)
                        {
                            MetroMessageBox.Show(this, "Having more than " + _backupFileLimit + " files monitored is not allowed for this version of Oops! File Manager"  + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                            res = false;
                            return res;
                        }
                        break;
                    }


                // Same outcomes as the branch above, written as an if/else: a UNC path goes
                // straight to the else and is refused.
                case "se":
                    {
                        //network

                        if (fileOrDirPath.Substring(0, 2) != "\\\\")
                        {
                            DriveInfo di = new DriveInfo(fileOrDirPath.Substring(0, 3));
                            if (di.DriveType == DriveType.Network)
                            {
                                MetroMessageBox.Show(this, "Network paths are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                                res = false;
                                return res;
                            }

                            //file size limit

                            FileInfo fi = new FileInfo(fileOrDirPath);
                            if (fi.Length > _backupFileSizeLimit)
                            {
                                int actualLim = _backupFileSizeLimit / 1000000;
                                MetroMessageBox.Show(this, "File Sizes over " + actualLim + " MB are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                                res = false;
                                return res;
                            }

                            //# of monitored items

                            _allMonitoredFilesCount = tblMonitoredFilesTableAdapter.GetData().Count;

                            if (_allMonitoredFilesCount >= _backupFileLimit)
                            {
                                MetroMessageBox.Show(this, "Having more than " + _backupFileLimit + " files monitored is not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                                res = false;
                                return res;
                            }
                        
                        }
                        else
                        {
                            MetroMessageBox.Show(this, "Network paths are not allowed for this version of Oops! File Manager" + Environment.NewLine + fileOrDirPath, "Cannot Store File", MessageBoxButtons.OK);
                            res = false;
                            return res;
                        }

                        
                        break;
                    }
                // Any other appVersion value lets every path through.
                default:
                    break;

            }
            return res;
        }

        /// <summary>
        /// Gzips a file into a sibling with '.gz' appended and deletes the original only when that
        /// worked. Hidden files and files already ending in .gz are left as they are. Errors are
        /// logged, not rethrown, so a caller can't tell whether compression happened.
        /// </summary>
        private void compressFile(FileInfo fileToCompress)
        {
            try
            {
                bool compressed = false;
                using (FileStream originalFileStream = fileToCompress.OpenRead())
                {
                    if(((File.GetAttributes(fileToCompress.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden) & (fileToCompress.Extension != ".gz"))
                    {
                        using (FileStream compressedFileStream = File.Create(fileToCompress.FullName + ".gz"))
                        {
                            using (GZipStream compressionStream = new GZipStream(compressedFileStream,
                               CompressionMode.Compress))
                            {
                                originalFileStream.CopyTo(compressionStream);
                                logit(0, 0, string.Empty, "file compressed", string.Empty, fileToCompress.Name);
                            }
                        }
                        compressed = true;
                    }
                }
                // The delete waits until both using blocks have closed their streams, since the
                // original is open for reading inside them.
                if (compressed)
                {
                    fileToCompress.Delete();
                }
            }
            catch (Exception ex)
            {
                logit(0, 0, ex.Message, "compression failed", string.Empty, fileToCompress.Name);
            }
        }
        /// <summary>
        /// Unpacks a '.gz' file (any letter case) to the same path without the extension,
        /// overwriting any file there, then deletes the .gz and returns true. Any other extension
        /// is left untouched and returns false. Failures are logged and rethrown as a new exception
        /// with the same message and the original's inner exception, which recallFolderButton_Click
        /// counts as a failed file.
        /// </summary>
        private bool decompressFile(FileInfo fileToDecompress)
        {
            bool res = false;
            try
            {
                if(fileToDecompress.Extension.ToLower() == ".gz")
                {
                using(FileStream fs = fileToDecompress.OpenRead()){
                    string compressedPath = fileToDecompress.FullName;
                    // Example: 'D:\bk\12_34.ofmbk.gz' becomes 'D:\bk\12_34.ofmbk'.
                    string currentFileName = compressedPath.Remove(compressedPath.Length - fileToDecompress.Extension.Length);
                    using (FileStream fsd = File.Create(currentFileName))
                    {
                        using (GZipStream zipfs = new GZipStream(fs, CompressionMode.Decompress))
                        {
                            zipfs.CopyTo(fsd);                           
                        }
                    }   
                }
                    // Deleted only after the using blocks have closed both streams.
                    fileToDecompress.Delete();
                    res = true;
                }
            }
            catch(Exception ex)
            {
                logit(0, 0, ex.Message, "decompression failed", string.Empty, fileToDecompress.Name);
                throw new Exception(ex.Message, ex.InnerException);
            }
            return res;
        }







        #endregion

    }
}
