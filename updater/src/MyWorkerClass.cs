/*
 * Two background jobs, each built from its own argument object. One replaces a destination file
 * with a copy of a source file. The other fetches a numbered range of file entries from the game
 * web service and compares each entry's checksum with the hash of the installed file under the
 * game folder. The checksum job stops to ask the user about each missing or mismatched file, can
 * open a download page in the browser, and then moves on to the next entry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using Crc32 = Force.Crc32.Crc32Algorithm;


namespace updater
{
    public class MyWorkerClass
    {
        private BackgroundWorker bgWorker;
 
        public string sourceFile;
        public string destFile;

        public MyWorkerClass(WorkInfo info, BackgroundWorker bw)
        {
            this.sourceFile = info.sourceFile;
            this.destFile = info.destFile;
            bgWorker = bw;
        }
        /// <summary>
        /// Returns true on success; a missing source, a locked or read-only target or a bad path
        /// raises an exception instead of returning false.
        /// </summary>
        public bool FileCopy()
        {
            // An existing destination is deleted first, and the copy may also overwrite, so either
            // step alone would replace it. The source is opened before that, so a missing or locked
            // source throws while the destination is still there.
            File.OpenRead(sourceFile).Dispose();
            if (File.Exists(destFile))
            {File.Delete(destFile);}
            File.Copy(sourceFile, destFile,true);
            
            return true;
        }

    }
    public class WorkInfo
    {
        public string sourceFile;
        public string destFile;

        public WorkInfo(string sourcefile, string destfile)
        {
            this.sourceFile = sourcefile;
            this.destFile = destfile;

        }
    }

    public class MyWorkerClass2
    {
        private BackgroundWorker bgWorker2;
        public int pID;
        public string vID;
        public string gamesPATH;
        public string gamePATH;
        public MyWorkerClass2(WorkInfo2 info, BackgroundWorker bw)
        {
            this.pID = info.pID;
            this.vID = info.vID;
            this.gamesPATH = info.gamesPATH;
            this.gamePATH = info.gamePATH;
            bgWorker2 = bw;
        }
        /// <summary>
        /// Returns false on any exception, such as a service failure, a malformed reply or an
        /// unreadable file, and also when the range is empty; otherwise it returns true only when
        /// every entry in the range matched.
        /// </summary>
        public bool autoUpdateCheck()
        {

            string range;
            int k, j;
            string gameFolder;
            

            try
            {
                Crc32 crc32 = new Crc32();
                String sFileCheckSum = string.Empty;
                bool checkSumOk = false;


                using (gameServiceKeep s = new gameServiceKeep())
                {
                    // The reply is expected to be two comma-separated integers: the first is the
                    // upper bound k and the second the lower bound j.
                    range = s.getchecksumfiles(this.pID.ToString(), this.vID);
                }

                string[] words = range.Split(',');
                k = Convert.ToInt32(words[0]);
                j = Convert.ToInt32(words[1]);
                gameFolder = Path.Combine(this.gamesPATH, this.gamePATH);


                // Both bounds are inclusive: a reply of "12,3" checks entries 3 through 12, which
                // is ten service calls, and if j is greater than k the loop never runs.
                for (int x = j; x <= k; x++)
                {
                    string s, sChk;
                    string m;

                    using (gameServiceKeep gs =  new gameServiceKeep())
                    {
                        m = gs.getchecksumfile(this.pID.ToString(),x.ToString());
                    }
                    // Each entry is expected as "relative path,checksum"; a reply without a comma
                    // throws at words2[1], and the catch then ends the whole check.
                    string[] words2 = m.Split(',');
                    s = words2[0];
                    sChk = words2[1];

                    // Path.Combine drops gameFolder if s is a rooted path.
                    string path = Path.Combine(gameFolder, s);

                    bool fileExists = File.Exists(path);
                    sFileCheckSum = "";

                        if (fileExists)
                        {
                            // The file is opened for reading only, so a read-only file is checked
                            // too; with no sharing, a file held open by another process throws and
                            // the check returns false.
                            using (FileStream fileCheck = File.Open(path, FileMode.Open, FileAccess.Read))
                            {

                                // Each hash byte becomes two lowercase hex digits, so bytes 1A 2B
                                // give "1a2b"; the string comparison with sChk is case-sensitive.
                                foreach (byte b in crc32.ComputeHash(fileCheck))
                                {
                                    sFileCheckSum += b.ToString("x2").ToLower();
                                }

                            }
                            if (sFileCheckSum == sChk)
                            {
                                // A match keeps the result of the entries before it; the first
                                // entry starts it.
                                checkSumOk = x == j || checkSumOk;
                            }
                            else
                            {
                                checkSumOk = false;
                                // Only Yes opens the download page; No and Cancel both go on to
                                // the next entry.
                                System.Windows.Forms.DialogResult result4 = System.Windows.Forms.MessageBox.Show("Checksum failed for: " + path + ". Do you want to proceed with manually downloading a fresh copy of this file?", "Can not proceed with patch", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);

                                if (result4 == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The file name and version are escaped into the query. Only
                                    // the file name is sent, not its subfolder, and a null version
                                    // becomes an empty value.
                                    Process.Start("http://www.gamepatch.example//mw4free/checksums/filedownload.php?file=" + Uri.EscapeDataString(Path.GetFileName(path)) + "&version=" + Uri.EscapeDataString(this.vID ?? ""));
                                }

                                

                            }

                                
                        }
                        else
                        {
                            checkSumOk = false;
                            System.Windows.Forms.DialogResult result5 = System.Windows.Forms.MessageBox.Show("File path does not exist: " + path + ". Do you want to proceed with manually downloading a fresh copy of this file?", "Can not proceed with patch", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);

                            if (result5 == System.Windows.Forms.DialogResult.Yes)
                            {
                                Process.Start("http://www.gamepatch.example//mw4free/checksums/filedownload.php?file=" + Uri.EscapeDataString(Path.GetFileName(path)) + "&version=" + Uri.EscapeDataString(this.vID ?? ""));
                            }


                        }


                        
                }
                return checkSumOk;

            }
            catch
            {
                return false;
            }



        }
    }
    public class WorkInfo2
    {
        public int pID;
        public string vID;
        public string gamesPATH;
        public string gamePATH;
        public WorkInfo2(int pid, string vid, string gamespath, string gamepath)
        {
            this.pID = pid;
            this.vID = vid;
            this.gamesPATH = gamespath;
            this.gamePATH = gamepath;

        }
    }



}
