/*
 * Finds data files in dated subfolders and reads a date, a date number and a file number from each
 * path, then builds and splits date Id strings of the form yy/MM/dd_nn_nn [mmm]. It also writes a
 * DataTable to a Shift_JIS CSV file and loads such a file back into a DataTable. GetFiles keeps a
 * file only when GetFileNameToDate, GetFileNameToDateNo and GetFileNameToFileNo all succeed. Each
 * of those reports failure with a sentinel value (DateTime.MinValue or Int32.MaxValue) rather than
 * an exception. The CSV methods likewise return false instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace MstRecord
{
    /// <summary>
    /// データの取得、データのファイル保存、csvファイル作成の関数が書かれたクラスです。
    /// </summary>
    public class DataUtil
    {
        /// <summary>
        /// データファイル一覧を、SPデータファイル、CRデータファイルの名前で取得します。
        /// <br>データファイル名は、yyyyMMdd_nn\cr_nn.csvの形式です。</br>
        /// <br>パスの中の構成が、これに合致しない場合は無視して、空のリストを返却します。</br>
        /// </summary>
        /// <param name="path">パス名</param>
        /// <param name="filename">データファイル名</param>
        /// <returns>データファイル名一覧</returns>
        public List<string> GetFiles(string path, string filename)
        {
            // 返却するファイル名一覧
            List<string> files = new List<string>();
            // Only the direct subfolders of path are searched, not path itself or deeper levels,
            // and filename is a search pattern, so wildcards such as *.csv work.
            try
            {
                // パスに存在するパス名を取得
                string[] dirs = Directory.GetDirectories(path);
                foreach (string dir in dirs)
                {
                    // パスに存在するファイル名を取得
                    string[] fs = Directory.GetFiles(dir, filename);
                    for (int i = 0; i < fs.Length; i++)
                    {
                        // ファイル名(フォルダー名)が正しい場合に、返却するファイル名一覧に格納
                        if (GetFileNameToDate(fs[i]) != DateTime.MinValue &&
                            GetFileNameToDateNo(fs[i]) != Int32.MaxValue &&
                            GetFileNameToFileNo(fs[i]) != Int32.MaxValue)
                        {
                            files.Add(fs[i]);
                        }
                     }
                }

            }
            catch (Exception )
            {
                // 異常時は、空のファイル名一覧を返却
                files.Clear();
            }
            // Any exception, such as a missing path, clears the files already collected, so the
            // caller gets an empty list and never a partial one.
            return files;
        }
        /// <summary>
        /// パス名から、数値データのファイル名、タブデータのファイル名を返します。
        /// </summary>
        /// <param name="path">パス名</param>
        /// <returns>ファイル名</returns>
        public string GetFileNameWithoutDataPath(string path)
        {
            // 返却文字列
            string name = "";
            try
            {
                // Only the last folder and the file name are kept, so
                // C:\data\yyyyMMdd_01\cr_02.csv gives yyyyMMdd_01\cr_02.csv.
                string dirname = Path.GetFileName(Path.GetDirectoryName(path));
                string filename = Path.GetFileName(path);
                name = Path.Combine(dirname, filename);
            }
            catch (Exception )
            {
                // 異常時は、さきに指定したname=""を返却
            }
            return name;
        }
        /// <summary>
        /// ファイル名(フォルダー名)から日時を取得します。
        /// <br>ファイル名(フォルダー名)は、yyyyMMdd[_nn]の形式です。</br>
        /// <br>パスの中の構成が、これに合致しない場合は無視して、日時型の最小値を返却します。</br>
        /// </summary>
        /// <param name="path">ファイル名(フォルダー名)</param>
        /// <returns>日時</returns>
        public DateTime GetFileNameToDate(string path)
        {
            // 戻り値初期化
            DateTime ret = new DateTime();
            // GetFiles compares against MinValue to decide that no date was found.
            ret = DateTime.MinValue;
            try
            {

                // The date is read from the parent folder name, not from the file name.
                string dirname = Path.GetFileName(Path.GetDirectoryName(path));
                string[] s = dirname.Split('_');
                // 日時を取得
                if (s[0].Length == 8)
                {
                    Int32 year = Int32.Parse(s[0].Substring(0, 4));
                    Int32 month = Int32.Parse(s[0].Substring(4, 2));
                    Int32 day = Int32.Parse(s[0].Substring(6, 2));
                    // A month or day out of range, or non-digit text, throws here and leaves
                    // MinValue.
                    ret = new DateTime(year, month, day, 0, 0, 0);
                }
            }
            catch (Exception )
            {
                // 異常時は、ret = DateTime.MinValueを返却
            }
            return ret;
        }
        /// <summary>
        /// ファイル名(フォルダー名)から日時Noを取得します。
        /// <br>ファイル名(フォルダー名)は、yyyyMMdd[_nn]の形式です。</br>
        /// <br>パスの中の構成が、これに合致しない場合は無視して、数値型の最大値を返却します。</br>
        /// </summary>
        /// <param name="path">ファイル名(フォルダー名)</param>
        /// <returns>ファイル名(フォルダー名)</returns>
        public int GetFileNameToDateNo(string path)
        {
            // 戻り値初期化
            int ret = Int32.MaxValue;
            try
            {
                string dirname = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(path));
                string[] s = dirname.Split('_');
                //日時Noを取得   
                if (s.Length == 1)
                {
                    // A folder name without an underscore has date number 0.
                    ret = 0;
                }
                else if (s.Length == 2 && s[1].Length == 2)
                {
                    // Exactly one underscore followed by two characters is required, so
                    // yyyyMMdd_07 gives 7; a longer or shorter suffix, or a second underscore,
                    // leaves Int32.MaxValue.
                    ret = Int32.Parse(s[1]);
                    // 設定範囲が、00~99まで
                    if (ret > 99) { ret = Int32.MaxValue; }
                }
            }
            catch (Exception)
            {
                // 異常時は、ret = Int32.MaxValueを返却
            }
            return ret;
        }
        /// <summary>
        /// ファイル名から計測No、またはctrlNoを取得します。
        /// <br/>ファイル名(フォルダー名)は、cr_nn.csv,sp_nn.csv,cr.csv,sp.csvの形式です。
        /// <br/>パスの中の構成が、これに合致しない場合は無視して、数値型の最大値を返却します。
        /// </summary> 
        /// <param name="path">ファイル名</param>
        /// <returns>計測No</returns>
        public int GetFileNameToFileNo(string path)
        {
            // 戻り値初期化
            int ret = Int32.MaxValue;
            try
            {
                // The extension is dropped, so cr_07.csv is examined as cr_07.
                string filename = System.IO.Path.GetFileNameWithoutExtension(path);
                // 末尾２文字を切り出し
                string filenoStr = filename.Substring(filename.Length - 2, 2);
                // Only the last two characters are examined and anything before them is not
                // checked: cr and sp give 0, and cr_07 gives 7. A name shorter than two characters
                // makes Substring throw, which yields Int32.MaxValue.
                switch (filenoStr)
                {
                    // CRファイル、SPファイルの場合の戻り値は、0
                    case "sp":
                    case "cr":
                        ret = 0;
                        break;
                    default:
                        // 01~99の場合の計測Noを戻り値とする
                        ret = Int32.Parse(filenoStr);
                        break;

                }
                // 設定範囲が、00~99まで
                if (ret > 99) { ret = Int32.MaxValue; }
            }
            catch (Exception )
            {
                // 異常時は、ret = Int32.MaxValueを返却
                ret = Int32.MaxValue;
            }

            return ret;
        }
        /// <summary>
        /// 日時、日付No、数値Noから、日時Idを作成します。
        /// </summary>
        /// <param name="date">日時</param>
        /// <param name="dateNo">日付No</param>
        /// <param name="fileNo">ファイルNo</param>
        /// <param name="no">数値No</param>
        /// <returns>日時Id</returns>
        public String MakeDateId(DateTime date, int dateNo, int fileNo, int no)
        {
            // 日時Idのフォーマット
            //　年/月/日_日付No_ファイルNo [数値No]
            return date.ToString("yy/MM/dd") + "_" + dateNo.ToString("00") + "_" + fileNo.ToString("00") + " [" + no.ToString("000") + "]";
        }
        /// <summary>
        /// 日時Idから、日時、日付No、付ファイルNo、番号Noを取得します。
        /// <br></br>
        /// <br>日時Idは、yy/MM/dd_nn_nn [mmm]の形式です。</br>
        /// <br>　日時:yy/MM/dd</br>
        /// <br>　日付Noはnn:00～99</br>
        /// <br>　ファイルNoはnn:00～99  cr.csvは00、sp.csvは00</br>
        /// <br>　番号Noはmmm:000～999</br>
        /// </summary>
        /// <param name="dateId">日時Id</param>
        /// <param name="dateTime">日時</param>
        /// <param name="dateNo">日付No</param>
        /// <param name="no">番号No</param>
        /// <param name="fileNo">ファイルNo</param>
        /// <returns>成功:True</returns>
        public bool SplitDateId(string dateId, out DateTime dateTime, out int dateNo, out int fileNo, out int no)
        {
            // The outputs are set first so that each has a value when parsing fails; a failed
            // TryParse also sets its own output to the default.
            bool ret = false;
            dateTime = new DateTime();
            dateNo = 0;
            fileNo = 0;
            no = 0;

            // 日時Idは、yy/MM/dd_nn_nn [mmm]の形式
            if (DateTime.TryParse(dateId.Substring(0, 8), out dateTime) &&
                Int32.TryParse(dateId.Substring(9, 2), out dateNo) &&
                Int32.TryParse(dateId.Substring(12, 2), out fileNo) &&
                Int32.TryParse(dateId.Substring(16, 3), out no))
            {
                // The fixed offsets match MakeDateId's layout: in yy/MM/dd_03_07 [012], characters
                // 0-7 are the date, 9-10 are 03, 12-13 are 07 and 16-18 are 012. The date is
                // parsed with the current culture's rules. A string shorter than this layout makes
                // Substring throw instead of returning false.
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 日時Idから、日時を取得します。
        /// <br></br>
        /// <br>日時Idは、yy/MM/dd_nn_nn [mmm]の形式です。</br>
        /// <br>　日時:yy/MM/dd</br>
        /// <br>　日付Noはnn:00～99</br>
        /// <br>　ファイルNoはnn:00～99  cr.csvは00、sp.csvは00</br>
        /// <br>　番号Noはmmm:000～999</br>
        /// </summary>
        /// <param name="dataId">日時Id</param>
        /// <returns>日時</returns>
        public DateTime GetDataIdToDate(string dataId)
        {
            DateTime dateTime = new DateTime();
            int dateNo = 0;
             int fileNo =0;
            int no =0;
            // 日時Idから日時を取得
            SplitDateId(dataId, out dateTime, out dateNo, out fileNo, out no);
            // The other parts are discarded, and a failed parse returns DateTime's default value,
            // which equals DateTime.MinValue.
            return dateTime;
        }

        #region csv処理
        /// <summary>
        /// csvファイルの値のチェック
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private string CheckField(string field)
        {
            // A field is quoted when it holds a quote, a comma or a line break, or when it starts
            // or ends with a space or tab. That way CsvToArrayList, which trims blanks around
            // unquoted fields, keeps them.
            if (field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t"))
            {
                if (field.IndexOf('"') > -1)
                {
                    // Quotes are doubled, so a"b is written as "a""b".
                    field = field.Replace("\"", "\"\"");
                }
                field = "\"" + field + "\"";
            }
            return field;
        }
        /// <summary>
        /// DatatableからCSVファイル作成
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dt"></param>
        public bool DatatableToCsv(string filename, DataTable dt)
        {
            // A null header list means that every column is written.
            return this.DatatableToCsv(filename, dt, null);
        }
        /// <summary>
        /// DatatableからCSVファイル作成
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dt"></param>
        /// <returns>false when the file could not be written whole</returns>
        public bool DatatableToCsv(string filename, DataTable dt, List<string> headers)
        {
            StreamWriter sw = null;
            try
            {
                // Any existing file is overwritten.
                sw = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                int columns = dt.Columns.Count;
                List<int> headerIndex = new List<int>();
                if (headers == null)
                {
                    for (int i = 0; i < columns; i++)
                    {
                        headerIndex.Add(i);
                    }
                }
                else
                {
                    string caption;
                    // Columns are written in table order, not in the order of headers. Names in
                    // headers that match no caption are ignored, and a name listed twice adds its
                    // column twice.
                    for (int i = 0; i < columns; i++)
                    {
                        caption = dt.Columns[i].Caption;
                        foreach (string h in headers)
                        {
                            if (h == caption)
                            {
                                headerIndex.Add(i);
                            }
                        }
                    }
                }
                string fs;
                foreach (int i in headerIndex)
                {
                    fs = dt.Columns[i].Caption;
                    fs = CheckField(fs);
                    sw.Write(fs);
                    // No comma is written after the field whose column is the last selected one.
                    if (i != headerIndex[headerIndex.Count - 1])
                    {
                        sw.Write(',');
                    }
                }
                sw.Write("\r\n");
                int rowCount = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    // UI messages are pumped on the first row and on every 500th row after it, so
                    // event handlers can run while the file is still being written.
                    if (rowCount++ % 500 == 0)
                    {
                        Application.DoEvents(); //進行状況を更新
                    }
                    foreach (int i in headerIndex)
                    {
                        string str = "";
                        // A list cell such as float[] {1.5f, 2f, 3f} is joined as 1.5,2,3 and then
                        // quoted by CheckField because it contains commas. An empty list makes
                        // Remove(-1) throw, so the method returns false.
                        if (dr[i] is IList)
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            foreach (var a in (IList)dr[i])
                            {
                                sb.Append(a.ToString() + ',');
                            }
                            int length = sb.ToString().Length;
                            str = sb.ToString().Remove(length - 1);
                        }
                        else
                        {
                            str = dr[i].ToString();
                        }


                        str = CheckField(str);
                        sw.Write(str);
                        if (i != headerIndex[headerIndex.Count - 1])
                        {
                            sw.Write(',');
                        }
                    }
                    sw.Write("\r\n");
                }


                // Close flushes the buffered text; if writing fails, the partly written file is
                // left on disk.
                sw.Close();
            }
            catch (Exception )
            {
                // Releases the file. A flush that fails again leaves nothing more to report.
                try
                {
                    if (sw != null) sw.Close();
                }
                catch (Exception)
                {
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイルからDatatable作成
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filename"></param>
        /// <returns>false when the file could not be loaded whole</returns>
        public bool CsvToDatatable(DataTable dt, string filename)
        {
            try
            {
                // A missing file counts as success and leaves dt unchanged.
                if (!File.Exists(filename))
                {
                    return true;
                }

                ArrayList records = new ArrayList();
                // This thread sleeps in 100 ms steps until the worker ends, so the call returns
                // only after the whole file is parsed. The worker's exception is kept for this
                // thread, so it cannot end the program.
                Exception error = null;
                System.Threading.Thread thread = new System.Threading.Thread(delegate () { try { records = this.CsvToArrayList(filename); } catch (Exception e) { error = e; } });
                thread.Start();
                while (thread.IsAlive)
                {
                    System.Threading.Thread.Sleep(100);
                }
                if (error != null)
                {
                    return false;
                }


                List<int> columnIndex = new List<int>();
                // The first record holds the captions. Each caption maps to the first table column
                // with the same caption, and a caption with no match adds no entry, so field i of
                // every later row goes to columnIndex[i].
                foreach (string col in (ArrayList)records[0])
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (col == dt.Columns[i].Caption)
                        {
                            columnIndex.Add(i);
                            break;
                        }
                    }
                }
                for (int cnt = 1; cnt < records.Count; cnt++)
                {
                    // 表示は、500件ごとに描画
                    if (cnt % 500 == 0)
                    {
                        Application.DoEvents();
                    }
                    ArrayList al = (ArrayList)records[cnt];

                    DataRow row = dt.NewRow();
                    // A row with more fields than matched captions throws and loading stops;
                    // columns that get no field keep the new row's defaults.
                    for (int i = 0; i < al.Count; i++)
                    {
                        int index = columnIndex[i];
                        // All quotes are stripped and a comma in a float[] column marks a list
                        // cell. For example, 1.5,2,3 becomes float[] {1.5f, 2f, 3f}.
                        // Convert.ToSingle uses the current culture.
                        string fs = ((string)al[i]).Replace("\"", "");
                        string[] fss = fs.Split(',');
                        // A float[] cell that holds a single value has no comma, so it falls
                        // through to ChangeType, which cannot produce an array and throws.
                        if (fss.Length > 1 && dt.Columns[index].DataType == typeof(float[]))
                        {

                            float[] f = new float[fss.Length];
                            for (int j = 0; j < fss.Length; j++)
                            {
                                f[j] = System.Convert.ToSingle(fss[j]);
                            }
                            row[index] = f;
                        }
                        else
                        {
                            // Any other cell is converted whole to the column type. An empty cell
                            // in a numeric column throws and stops loading.
                            Type type = dt.Columns[index].DataType;
                            row[index] = System.Convert.ChangeType(fs, type);
                        }
                    }
                    // Rows added before a failure stay in dt even when the method returns false.
                    dt.Rows.Add(row);
                }
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイルからArrayList作成 ,が値区切り文字
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public ArrayList CsvToArrayList(string filename)
        {
            // The whole file is read into one string as Shift_JIS before parsing.
            StreamReader reader = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS"));
            string s = reader.ReadToEnd();
            reader.Close();

            // Line breaks at both ends are removed so that trailing blank lines add no empty
            // record; a blank line inside the text still becomes a record with one empty field.
            s = s.Trim(new char[] { '\r', '\n' });
            ArrayList records = new ArrayList();
            ArrayList fields = new ArrayList(); ;
            int max = s.Length;
            int pos = 0;
            int nextPos = 0;
            string field = "";
            while (true)
            {
                // Leading spaces and tabs are skipped before each field.
                while (pos < max && (s[pos] == ' ' || s[pos] == '\t')) { pos++; }
                if (pos < max && s[pos] == '"')
                { //"で始まる場合
                    nextPos = pos;
                    while (true)
                    {
                        // A doubled quote counts as an escaped quote and the scan goes on, so
                        // "a""b" becomes a"b. Line breaks inside quotes stay part of the field.
                        nextPos = s.IndexOf('"', nextPos + 1);
                        // An unclosed quote throws; CsvToDatatable catches this on its worker
                        // thread and returns false.
                        if (nextPos < 0) { throw new ApplicationException("\"が不正"); }
                        if (nextPos + 1 == max || s[nextPos + 1] != '"')
                        {
                            break;
                        }
                        else { nextPos++; }//""なら"
                    }
                    field = s.Substring(pos, nextPos - pos + 1);
                    field = field.Substring(1, field.Length - 2);
                    field = field.Replace("\"\"", "\"");
                    nextPos++;
                    // Any text after the closing quote, up to the next comma or line break, is
                    // dropped, including the \r of a CRLF line end.
                    while (nextPos < max && s[nextPos] != ',' && s[nextPos] != '\n') { nextPos++; }
                }
                else
                {
                    nextPos = pos;
                    while (nextPos < max && s[nextPos] != ',' && s[nextPos] != '\n') { nextPos++; }
                    field = s.Substring(pos, nextPos - pos);
                    // TrimEnd removes trailing blanks and the \r left before \n in CRLF files.
                    field = field.TrimEnd();
                }
                fields.Add(field);

                // A record ends at \n or at the end of the text; an empty input still yields one
                // record holding one empty field.
                if (nextPos >= max || s[nextPos] == '\n')
                {
                    fields.TrimToSize();
                    records.Add(fields);
                    // The new list starts with the previous record's field count as its capacity.
                    fields = new ArrayList(fields.Count);
                    if (nextPos >= max) { break; }
                }
                // The next field begins just past the comma or line break.
                pos = nextPos + 1;
            }
            records.TrimToSize();
            return records;
        }
        #endregion

    }

}
