/*
 * Imports data files from a folder the user picks into the stored data of five record types. When
 * the form is shown, GetSrcPath asks for the source folder and the form closes itself if no usable
 * folder is found; the Exec button then runs Exec. Exec keeps only files whose names start with a
 * known type prefix, reads each affected type's stored data, reserves a DateNo for the picked day,
 * merges every file, backs up and rewrites the stores, and can delete the sources. GetSrcPath
 * reads dataPath and Exec reads formMain, so both public fields need values before the form is
 * shown. Exec_, GetDstPath and CopyData copy or move the files into a per-date folder under
 * dataPath instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MstRecord
{
    public partial class DataRead : Form
    {
        /// <summary>
        /// Subfolder that GetSrcPath looks for inside the chosen folder; when it exists, it is the
        /// only place searched.
        /// </summary>
        private const String         SD_FOLDER_NAME     = "mst1";
        /// <summary>
        /// Extension without the dot. GetSrcPath and GetSrcFiles build their search pattern from
        /// it, and GetSrcFiles also matches each file's extension against it.
        /// </summary>
        private const String         DATA_EXTENSION_NAME = "m1d";
        /// <summary>
        /// Exec takes the five type objects from here: pitching, batting, golf, sprint and car, in
        /// that index order. A null value makes Exec throw.
        /// </summary>
        public  FormMain             formMain;
        /// <summary>
        /// Folder where the stored data lives. GetSrcPath refuses sources that begin with it, and
        /// GetDstPath builds per-date folders under it. It stays empty unless it is set from
        /// outside.
        /// </summary>
        public  String               dataPath     = "";
        /// <summary>
        /// Source folder chosen in DataRead_Shown. Exec and Exec_ list their files from it, so the
        /// Exec button is enabled only once it is filled.
        /// </summary>
        private String               srcPath      = "";

        public DataRead()
        {
            InitializeComponent();
        }

        #region FormCtrl
        //==================================================================
        //==================================================================
        //  フォーム制御
        //==================================================================
        //==================================================================
        //------------------------------------------------------------------
        //  フォーム　ロード
        //------------------------------------------------------------------
        private void DataRead_Load(object sender, EventArgs e)
        {
        }
        //------------------------------------------------------------------
        //  フォーム　オープン後
        //------------------------------------------------------------------
        private void DataRead_Shown(object sender, EventArgs e)
        {
            // The button stays disabled while the folder dialog runs, so Exec cannot start with an
            // empty srcPath.
            buttonExec.Enabled = false;

            srcPath = GetSrcPath();
            labelSdPath.Text = srcPath;
            // Empty means the dialog was cancelled, no data files were found, or the data folder
            // was chosen. GetSrcPath has already shown a message for the last two cases, so the
            // form just closes.
            if (srcPath == "")
            {
                Close();
            }
            else
            {
                buttonExec.Enabled = true;
                buttonExec.Focus();

                // The picker starts at today; Exec later keeps only its date part.
                dateTimePicker1.Value = DateTime.Now;
            }
        }
        #endregion

        #region Event_Control
        //==================================================================
        //==================================================================
        //  イベント制御
        //==================================================================
        //==================================================================
        //------------------------------------------------------------------
        //  出力ボタンクリック
        //------------------------------------------------------------------
        private void buttonExec_Click(object sender, EventArgs e)
        {
            // Exec calls Application.DoEvents, which could deliver a second click on this button
            // and start a nested import. Disabling the button first stops that.
            buttonExec.Enabled = false;

            Exec();

            // The form closes whatever happened in Exec, including failures and breaks.
            Close();
        }
        #endregion

        #region Method
        //==================================================================
        //==================================================================
        //  メソッド
        //==================================================================
        //==================================================================
        //------------------------------------------------------------------
        //  一時データの処理
        //------------------------------------------------------------------
        private void Exec_()
        {
            // Nothing is copied when GetDstPath finds no free folder name (it returns empty) or
            // the source folder has no data files.
            String dstPath = GetDstPath(dateTimePicker1.Value);
            List<String> srcFiles = GetSrcFiles(srcPath);

            if (dstPath != "" && srcFiles.Count != 0)
            {
                CopyData(dstPath, srcFiles, checkBoxDel.Checked);
            }
        }
        /// <summary>
        /// Runs the import in six progress steps: classify the files, read the stores, reserve
        /// DateNos, merge the files, back up and write, then delete the sources. Between steps
        /// userBreak on the progress form is checked, and every exit closes that form before it
        /// shows one message.
        /// </summary>
        private void Exec()
        {
            int prog = 0;
            // One progress unit per step, so prog reaches 6 when source deletion starts.
            int max = 6;

            FormProgress formProg = new FormProgress();
            formProg.Set("読込み中...", "", prog, max);
            formProg.Show();

            List<String> srcFiles_ = GetSrcFiles(srcPath);

            // 読込むファイルの拡張子を絞る
            // 拡張子ヘッダのwhite listの設定
            int typeCount = 5;
            // Each prefix is the first six characters of one type's MST1_FILENAME. The slot order
            // is the type index used by isMade, dateNo and index below. Substring throws if a name
            // is shorter than six characters.
            String[] lists = new String[typeCount];
            lists[0] = formMain.dataPitching.MST1_FILENAME.Substring(0, 6);
            lists[1] = formMain.dataBatting.MST1_FILENAME.Substring(0, 6);
            lists[2] = formMain.dataGolf.MST1_FILENAME.Substring(0, 6);
            lists[3] = formMain.dataSprint.MST1_FILENAME.Substring(0, 6);
            lists[4] = formMain.dataCar.MST1_FILENAME.Substring(0, 6);
            // 拡張子ヘッダのチェック
            List<String> srcCpy = new List<String>();
            // The list is copied so that it can be cleared and refilled with only the files whose
            // names begin with one of the prefixes.
            foreach (String src in srcFiles_)
            {
                srcCpy.Add(src);
            }
            srcFiles_.Clear();
            foreach (String src in srcCpy)
            {
                String fileName = Path.GetFileName(src);
                for (int i = 0; i < lists.Length; i++)
                {
                    // IndexOf returning 0 means the file name starts with the prefix. The break
                    // makes the first matching prefix win, so each file is counted under at most
                    // one type.
                    if (fileName.IndexOf(lists[i]) == 0)
                    {
                        srcFiles_.Add(src);
                        break;
                    }
                }
            }


            prog = 1;       // データファイルチェック
            formProg.Set("読込み中...", "データファイルチェック", prog, max);

            // isMade[i] tells whether type i has any file. index gets one type number per file in
            // srcFiles_, in the same order, because every file kept above matches a prefix again
            // here.
            bool[] isMade = new bool[typeCount];
            List<int> index = new List<int>();
            for (int i = 0; i < isMade.Length; i++)
            {
                isMade[i] = false;
            }
            foreach (String src in srcFiles_)
            {
                String fileName = Path.GetFileName(src);
                for (int i = 0; i < lists.Length; i++)
                {
                    if (fileName.IndexOf(lists[i]) == 0)
                    {
                        isMade[i] = true;

                        index.Add(i);

                        break;
                    }
                }
            }

            if (!formProg.userBreak)
            {
                prog = 2;       // データ読込み
                formProg.Set("読込み中...", "データファイルチェック", prog, max);

                // Each type that has files reads its stored data from the settings folder, so the
                // merge and the later write start from the stored records.
                String readPath = Properties.Settings.Default.dataPath;
                bool readOk = true;
                if (isMade[0])
                {
                    // &= still runs Read after an earlier failure, so every present type is read,
                    // and readOk ends false if any read failed.
                    readOk &= formMain.dataPitching.Read(readPath);
                }
                if (isMade[1])
                {
                    readOk &= formMain.dataBatting.Read(readPath);
                }
                if (isMade[2])
                {
                    readOk &= formMain.dataGolf.Read(readPath);
                }
                if (isMade[3])
                {
                    readOk &= formMain.dataSprint.Read(readPath);
                }
                if (isMade[4])
                {
                    readOk &= formMain.dataCar.Read(readPath);
                }
                // A data file that did not load whole would be written back without the rows it
                // lost, so nothing is imported.
                if (!readOk)
                {
                    formProg.Close();
                    MessageBox.Show("読込み失敗しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!formProg.userBreak)
                {
                    prog = 3;   // データファイルチェック
                    formProg.Set("読込み中...", "データファイルチェック", prog, max);

                    // 対象日を取得
                    // The time of day is dropped, so every record in this import uses midnight of
                    // the chosen day.
                    DateTime dt = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
                    // m1dファイルの存在チェックと新しいDateNoを取得
                    int[] dateNo = new int[typeCount];
                    // Only types with files ask CheckAddM1D for a DateNo. The entries of absent
                    // types stay at the array default of 0.
                    for (int i = 0; i < isMade.Length; i++)
                    {
                        if (isMade[i])
                        {
                            switch (i)
                            {
                                case 0:
                                    dateNo[0] = formMain.dataPitching.CheckAddM1D(dt);
                                    break;
                                case 1:
                                    dateNo[1] = formMain.dataBatting.CheckAddM1D(dt);
                                    break;
                                case 2:
                                    dateNo[2] = formMain.dataGolf.CheckAddM1D(dt);
                                    break;
                                case 3:
                                    dateNo[3] = formMain.dataSprint.CheckAddM1D(dt);
                                    break;
                                case 4:
                                    dateNo[4] = formMain.dataCar.CheckAddM1D(dt);
                                    break;
                            }
                        }
                    }

                    // DateNoが制限に達した場合は処理を中断する
                    foreach (int lDateNo in dateNo)
                    {
                        // -1 from CheckAddM1D means the DateNo limit is reached. Absent types hold
                        // 0 and never trigger this. Nothing has been merged or written when this
                        // returns.
                        if(lDateNo == -1)
                        {
                            formProg.Close();
                            MessageBox.Show("DateNoが制限まで達したため、読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    if (!formProg.userBreak)
                    {
                        prog = 4;   // データ追加
                        formProg.Set("読込み中...", "データ追加", prog, max);

                        // m1dファイルの処理
                        int fileCount = 0;
                        int indice = 0;
                        foreach (String src in srcFiles_)
                        {
                            // Messages are pumped before the 1st, 101st, 201st ... file (fileCount
                            // 0, 100, 200 before the increment), which keeps the progress form
                            // responsive without pumping for every file. A break is not checked in
                            // this loop; it is seen only after all files are merged.
                            if (fileCount++ % 100 == 0) { Application.DoEvents(); }

                            // index runs in step with srcFiles_, so indice picks the type found
                            // for this same file in the classification pass.
                            int i = index[indice++];

                            switch (i)
                            {
                                case 0:
                                    // FileToTable gets the chosen day and the type's reserved
                                    // DateNo, so every file of one type in this import uses one
                                    // DateNo.
                                    formMain.dataPitching.dt.Merge(formMain.dataPitching.FileToTable(src, dt, dateNo[0]));
                                    break;
                                case 1:
                                    formMain.dataBatting.dt.Merge(formMain.dataBatting.FileToTable(src, dt, dateNo[1]));
                                    break;
                                case 2:
                                    formMain.dataGolf.dt.Merge(formMain.dataGolf.FileToTable(src, dt, dateNo[2]));
                                    break;
                                case 3:
                                    formMain.dataSprint.dt.Merge(formMain.dataSprint.FileToTable(src, dt, dateNo[3]));
                                    break;
                                case 4:
                                    formMain.dataCar.dt.Merge(formMain.dataCar.FileToTable(src, dt, dateNo[4]));
                                    break;
                            }
                        }

                        if (!formProg.userBreak)
                        {
                            prog = 5;   // データ保存
                            formProg.Set("読込み中...", "データ保存", prog, max);

                            //旧ファイルをbakファイルに退避してから書き込みを行う。

                            String path = Properties.Settings.Default.dataPath;
                            bool success = true;
                            for (int i = 0; i < isMade.Length; i++)
                            {
                                // After the first failed backup, no later type is backed up and
                                // nothing is written at all. Backups are copies, so every data
                                // file stays in place.
                                if (!success) break;

                                // file stays empty for a type with no new files. File.Exists
                                // returns false for an empty string, so that type gets no backup.
                                String file = "";
                                switch (i)
                                {
                                    case 0:
                                        if (isMade[0])
                                        {
                                            file = Path.Combine(path, formMain.dataPitching.DATA_FILENAME);
                                        }
                                        break;
                                    case 1:
                                        if (isMade[1])
                                        {
                                            file = Path.Combine(path, formMain.dataBatting.DATA_FILENAME);
                                        }
                                        break;
                                    case 2:
                                        if (isMade[2])
                                        {
                                            file = Path.Combine(path, formMain.dataGolf.DATA_FILENAME);
                                        }
                                        break;
                                    case 3:
                                        if (isMade[3])
                                        {
                                            file = Path.Combine(path, formMain.dataSprint.DATA_FILENAME);
                                        }
                                        break;
                                    case 4:
                                        if (isMade[4])
                                        {
                                            file = Path.Combine(path, formMain.dataCar.DATA_FILENAME);
                                        }
                                        break;
                                }

                                try
                                {
                                    if (File.Exists(file))
                                    {
                                        // There is one backup per data file, in the same folder.
                                        // The older backup is deleted first.
                                        String bak = Path.Combine(path, Path.GetFileNameWithoutExtension(file) + ".bak");
                                        // File.Copy is called without overwrite, so an existing
                                        // backup must be removed first, or the copy throws.
                                        if (File.Exists(bak))
                                        {
                                            File.Delete(bak);
                                        }
                                        File.Copy(file, bak);
                                        // 隠し属性を付与
                                        FileAttributes attributes = File.GetAttributes(bak);
                                        // The Hidden flag is added to the attributes the copy
                                        // already has; they are not replaced.
                                        attributes |= FileAttributes.Hidden;
                                        File.SetAttributes(bak, attributes);
                                    }
                                }
                                catch (Exception)
                                {
                                    // An error from the delete, the copy or either attribute call
                                    // counts as a failed backup.
                                    success = false;
                                }
                            }
                            // Data is written only when every backup step succeeded. A failed
                            // write counts as a failed import, so the sources are kept.
                            if (success)
                            {
                                if (isMade[0])
                                {
                                    // &= keeps calling Write for the remaining types after one
                                    // fails, so some stores may be written even when the import
                                    // reports failure.
                                    success &= formMain.dataPitching.Write(path);
                                }
                                if (isMade[1])
                                {
                                    success &= formMain.dataBatting.Write(path);
                                }
                                if (isMade[2])
                                {
                                    success &= formMain.dataGolf.Write(path);
                                }
                                if (isMade[3])
                                {
                                    success &= formMain.dataSprint.Write(path);
                                }
                                if (isMade[4])
                                {
                                    success &= formMain.dataCar.Write(path);
                                }
                            }

                            // Source files are deleted only after a successful save. Each file
                            // that cannot be deleted is skipped, and the closing message says so.
                            // A break here leaves some sources deleted and others kept, but the
                            // data is already saved.
                            if (success)
                            {
                                prog = 6;   // 元データ削除
                                formProg.Set("読込み中...", "元データ削除", prog, max);

                                // 元データの削除
                                bool delFailed = false;
                                // The checkbox is bound to the DataReadSrcDel setting and writes
                                // its state there whenever it changes.
                                if (checkBoxDel.Checked)
                                {
                                    int delCount = 0;
                                    foreach (String src in srcFiles_)
                                    {
                                        // Messages are pumped every 100 files, as in the merge
                                        // loop, but here a break is checked before each deletion.
                                        if (delCount++ % 100 == 0) {  Application.DoEvents(); }

                                        if (formProg.userBreak)
                                        {
                                            formProg.Close();
                                            MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        try
                                        {
                                            File.Delete(src);
                                        }
                                        catch (Exception)
                                        {
                                            delFailed = true;
                                        }
                                    }
                                }

                                formProg.Close();
                                // Reached only after every write succeeded. The extra line appears
                                // when at least one source could not be deleted.
                                MessageBox.Show(delFailed ? "読込み終了しました。\n削除できない元データがありました。" : "読込み終了しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                formProg.Close();
                                MessageBox.Show("読込み失敗しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            // Break seen after the merge: nothing is backed up or written, but the
                            // merged rows remain in the type objects.
                            formProg.Close();
                            MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                    else
                    {
                        // Break seen after the DateNos were reserved: nothing has been merged or
                        // written.
                        formProg.Close();
                        MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Break seen after the stores were read: no DateNo has been reserved and
                    // nothing has been merged.
                    formProg.Close();
                    MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Break seen right after classification: no store has been read.
                formProg.Close();
                MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //------------------------------------------------------------------
        //  読込み元フォルダの取得
        //------------------------------------------------------------------
        private String GetSrcPath()
        {
            // Stays empty when the dialog is cancelled (no message), when no data files are found,
            // or when the folder begins with dataPath. The last two cases show a message.
            String path = "";

            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.ShowNewFolderButton = false;
                dialog.RootFolder = Environment.SpecialFolder.MyComputer;
                dialog.Description = "microSDカードまたはフォルダを選択してください。";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    String root = dialog.SelectedPath;
                    String sdPath = Path.Combine(dialog.SelectedPath, SD_FOLDER_NAME);
                    // When the chosen folder has an mst1 subfolder, only that subfolder is
                    // searched. If the subfolder holds no data files, the result stays empty even
                    // when the chosen folder itself has some.
                    if (Directory.Exists(sdPath))
                    {
                        String[] tmpFiles = Directory.GetFiles(sdPath, "*." + DATA_EXTENSION_NAME);
                        if (tmpFiles.Length > 0)
                        {
                            path = sdPath;
                        }
                    }
                    else if (Directory.Exists(root))
                    {
                        String[] tmpFiles = Directory.GetFiles(root, "*." + DATA_EXTENSION_NAME);
                        if (tmpFiles.Length > 0)
                        {
                            path = root;
                        }
                    }
                }
                else
                {
                    // Cancel returns at once, so the no-data message below is not shown.
                    return path;
                }
            }

            if (path != "")
            {
                // Only the first dataPath.Length characters are compared, ordinally, so any path
                // that begins with the dataPath text is refused. With an empty dataPath that
                // length is 0, which compares equal, so every folder is refused.
                if (String.CompareOrdinal(dataPath, 0, path, 0, dataPath.Length) == 0)
                {
                    path = "";
                    MessageBox.Show("データ保存フォルダを読込むことはできません。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("データがありません。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return path;
        }
        //------------------------------------------------------------------
        //  保存先フォルダの取得
        //------------------------------------------------------------------
        private String GetDstPath(DateTime date)
        {
            // Stays empty when dataPath is empty or no free folder name is found.
            String folderPath = "";

            if (this.dataPath != "")
            {
                bool ok = false;
                String folderName = date.ToString("yyyyMMdd");
                // Pass 1 tests yyyyMMdd and, if that folder exists, switches to yyyyMMdd_01. Pass
                // 2 tests _01 and moves on to _02, and so on. If _99 exists at pass 100, the loop
                // ends with ok false, so at most 100 names are tried.
                for (int no = 1; no <= 100; no++)
                {
                    if (Directory.Exists(Path.Combine(this.dataPath, folderName)))
                    {
                        folderName = date.ToString("yyyyMMdd_") + no.ToString("00");
                    }
                    else
                    {
                        ok = true;
                        break;
                    }
                }
                if (ok)
                {
                    folderPath = Path.Combine(this.dataPath, folderName);
                }
            }
            return folderPath;
        }
        //------------------------------------------------------------------
        //  m1dファイルの取得
        //------------------------------------------------------------------
        private List<String> GetSrcFiles(String path)
        {
            List<String> files = new List<String>();

            try
            {
                // On Windows, a pattern with a three-letter extension such as *.m1d also matches
                // longer extensions that start with m1d. So each result is checked again for an
                // exact .m1d extension, ignoring case.
                String[] allFiles = Directory.GetFiles(path, "*." + DATA_EXTENSION_NAME);
                for (int i = 0; i < allFiles.Length; i++)
                {
                    if (0 == String.Compare(Path.GetExtension(allFiles[i]), "." + DATA_EXTENSION_NAME, true))
                    {
                        files.Add(allFiles[i]);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any exception, such as a missing folder, leaves the list empty.
            return files;
        }
        //------------------------------------------------------------------
        //  m1dファイルのコピー
        //------------------------------------------------------------------
        private void CopyData(String dstPath, List<String> srcFiles, bool del)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(dstPath);

                int prog = 0;
                // prog rises before each file, so the form shows 1 of N for the first file and N
                // of N for the last.
                int max = srcFiles.Count;
                FormProgress formProg = new FormProgress();
                formProg.Set("読込み中...", "", prog, max);
                foreach (String src in srcFiles)
                {
                    prog++;
                    // A break stops before the next file. Files already moved or copied stay in
                    // dstPath.
                    if (formProg.userBreak)
                    {
                        break;
                    }
                    formProg.Set(Path.GetFileName(src), prog, max);
                    String dst = Path.Combine(dstPath, Path.GetFileName(src));
                    // With del the source is moved, otherwise copied. Both calls throw if dstPath
                    // already has a file of that name, which ends the loop in the catch below.
                    if (del)
                    {
                        File.Move(src, dst);
                    }
                    else
                    {
                        File.Copy(src, dst);
                    }
                }
                if (formProg.userBreak)
                {
                    MessageBox.Show("読込み中断しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("読込み終了しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                formProg.Close();
            }
            catch (Exception)
            {
                // Any exception ends the copy partway: files already handled stay where they are,
                // and the failure message is shown.
                MessageBox.Show("読込み失敗しました。", "MstRecord", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
