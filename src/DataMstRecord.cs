/*
 * Manages the data folder path kept in the application setting dataPath, asking the user through
 * message boxes and a folder dialog when that path is unset or missing. SetDataPath fills an empty
 * setting interactively, SetDataPath2 applies a given path and reports success, and DataDirCheck
 * tests the saved path. BlinkResult is separate: a countdown that toggles an on/off flag each
 * cycle and settles on a chosen final state when it runs out.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MstRecord
{
    public class DataMstRecord
    {
        public DataMstRecord()
        {
        }

        /// <summary>
        /// データ保存フォルダのデフォルトパスを取得
        /// </summary>
        /// <returns></returns>
        public string GetDataPathDef()
        {
            // Joins the user's Documents folder with a fixed subpath, giving for example
            // Documents\MstRecord\data.
            string dataDir = Environment.GetFolderPath( Environment.SpecialFolder.Personal) + @"\MstRecord\data";
            return dataDir;
        }
        
        /// <summary>
        /// データ保存フォルダのパスを設定する
        /// （初期化用で設定する場合にはSetDataPath2を使用する）
        /// </summary>
        public void SetDataPath()
        {
            string dataDir = MstRecord.Properties.Settings.Default.dataPath;
            //"" -> 未設定
            if (dataDir == "")
            {
                dataDir = GetDataPathDef();
                if (MessageBox.Show(dataDir + "\n" + "標準のフォルダで設定しますか？", "初期設定", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    // The setting is still empty here, so DataDirCheck returns false and
                    // CreateDirectory is called, which leaves an existing folder alone.
                    if( !DataDirCheck() )
                    {
                        Directory.CreateDirectory( dataDir );
                    }
                    MstRecord.Properties.Settings.Default.dataPath = dataDir;
                    MstRecord.Properties.Settings.Default.Save();
                }
                else
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        fbd.Description = "データを保存するフォルダを指定してください。";

                        // Cancelling the dialog leaves the setting empty, so the prompts appear
                        // again on the next call.
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            dataDir = fbd.SelectedPath;
                            MstRecord.Properties.Settings.Default.dataPath = dataDir;
                            MstRecord.Properties.Settings.Default.Save();
                            MessageBox.Show(dataDir + "\n" + "にデータ保存フォルダを設定しました。変更は設定でできます。", "MstRecord",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// データ保存フォルダのパスを設定する
        /// SetDataPathの初期化用で、パスを返す
        /// </summary>
        public bool SetDataPath2(string path)
        {
            bool ret = false;
            bool cancel = false;
            try
            {
                // An empty path skips every branch, so ret and cancel both stay false and the
                // failure message is shown.
                if (path != "")
                {
                    DirectoryInfo di = new DirectoryInfo(path);
                    if (di.Exists)
                    {
                        MstRecord.Properties.Settings.Default.dataPath = path;
                        MstRecord.Properties.Settings.Default.Save();
                        ret = true;
                    }
                    else if (MessageBox.Show(path + "\n" + "フォルダがありません作成しますか？", "設定", MessageBoxButtons.OKCancel)
                    == DialogResult.OK)
                    {
                        Directory.CreateDirectory(path);
                        MstRecord.Properties.Settings.Default.dataPath = path;
                        MstRecord.Properties.Settings.Default.Save();
                        ret = true;
                    }
                    else
                    {
                        // Cancel because data path is not defined
                        cancel = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // The failure message appears for an empty path or any exception, such as an invalid
            // path or a failed CreateDirectory, but not when the user declined to create the
            // folder.
            if (!ret && !cancel)
            {
                MessageBox.Show("データ保存フォルダを設定できませんでした。", "MstRecord",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return ret;
        }

        /// <summary>
        /// データパスが存在するかを存在チェックを行う
        /// </summary>
        /// <returns>存在:true 存在しない:false</returns>
        public bool DataDirCheck()
        {
            bool ret = false;
            // Returns true only when the saved path is not empty and names an existing directory.
            if (MstRecord.Properties.Settings.Default.dataPath != "")
            {
                DirectoryInfo di = new DirectoryInfo(MstRecord.Properties.Settings.Default.dataPath);
                if (di.Exists)
                {
                    ret = true;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Counts down a time budget in steps the caller supplies and exposes a blinking flag: Set
    /// starts the countdown, routine advances it, and IsOn reads the flag.
    /// </summary>
    public class BlinkResult
    {
	    /// <summary>
	    /// Length of one on/off cycle, in the same unit as total and intvl.
	    /// </summary>
	    private const int cycleTime = 1000;
        private bool onEnd;
        private bool on;
        /// <summary>
        /// Above 0 while blinking, 0 while the final state is still due, and -1 once it has been
        /// applied. It starts at 0, so the first routine call applies onEnd.
        /// </summary>
        private int counter;

        public bool routine(int intvl)
        {
            if (counter > 0)
            {
                counter -= intvl;
                if (counter < 0)
                {
                    counter = 0;
                }

                // The flag is on for the upper half of each cycle of remaining time. Example: a
                // counter of 1700 leaves 700, which is over 500, so on; 1300 leaves 300, so off.
                // Reaching exactly 0 gives off for that call.
                int timeMs = counter % cycleTime;
                on = timeMs > (cycleTime / 2);

                return true;
            }
            else if (counter == 0)
            {
                // Moving the counter to -1 lets this branch run only once; later calls return
                // false and leave the flag unchanged until Set or ClearCounter.
                counter = -1;

                if (onEnd)
                {
                    on = true;
                }
                else
                {
                    on = false;
                }

                return true;
            }
            return false;
        }

        public void Set(int total, bool onEnd)
        {
            this.counter = total;
            this.onEnd = onEnd;
        }

        public void ClearCounter(bool onEnd)
        {
            // Sets the flag at once, yet the next routine call still takes the counter-0 branch
            // and returns true one more time.
            this.counter = 0;
            this.onEnd = onEnd;
            this.on = onEnd;
        }

        public bool IsOn()
        {
            return on;
        }
    }
}
