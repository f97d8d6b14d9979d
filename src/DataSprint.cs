/*
 * Parses sprint measurement files into DataTable rows, each holding a fixed block of
 * DATA_RECORD_MAX speed samples, and derives a distance series and five indicators from each
 * block. FileToTable builds a fresh table from one file, while FillTable recomputes the derived
 * columns of the inherited dt in place; both compute the indicators through CalcSprintIndicators,
 * which leaves them at zero unless keepCond is non-zero. The indicators come from a peak search
 * (getMaxPt), a drop search after the peak (getDwnPt) and a capped running distance (makeDstList).
 * The constructor copies this type's constants into the inherited settings before building the
 * table schema. GetTList, GetDList and GetVList return chart series that start with an extra zero
 * point.
 */
using System;
using System.IO;
using System.Data;


namespace MstRecord
{
    public class DataSprint : DataMst
    {
        const string DATA_FILENAME_ = "mstrsp.mst";
        const string MST1_FILENAME_ = "mst1sp.m1d";
        const string DATA_HEADER_ = "M1SP10";
        /// <summary>
        /// Every block has exactly this many value lines in the file and this many entries in 速度列,
        /// whatever its declared count.
        /// </summary>
        const int DATA_RECORD_MAX_ = 400;
        /// <summary>
        /// GetTList steps by this value, while CalcSprintIndicators divides sample indexes by 10
        /// directly.
        /// </summary>
        const float DATA_TIME_TICK_ = 0.1f;

        /// <summary>
        /// getDwnPt adds this to the peak speed when looking for the drop. While it is 0,
        /// CalcSprintIndicators leaves all five indicators at zero. FillTable reads it, so calling
        /// FillTable after changing it refreshes the indicator columns.
        /// </summary>
        public float keepCond = 0;

        /// <summary>
        /// The constructor copies these entries into the inherited mrdHeader list.
        /// </summary>
        string[] mrdHeader_ = { "データ数", "速度列" };

        /// <summary>
        /// データテーブルのヘッダ（表示用）
        /// </summary>
        public String[][] chartHeader = {
					    new string[]{ "Sn", "最高速度", "到達時間", "維持時間", "到達距離", "維持距離", "DateId"},
					    new string[]{ "連　番", "最高速度", "到達時間", "維持時間", "到達距離", "維持距離", "       日 付  [No.]       "}
            			};
        /// <summary>
        /// Format strings by position, aligned with chartHeader's columns.
        /// </summary>
        public String[] chartFormat = { "", "0.00", "0.0", "0.0", "0", "0", "", "" };

        /// <summary>
        /// Index 0 pairs 到達時間 and 維持時間, and index 1 pairs 到達距離 and 維持距離. Each has key names in row
        /// 0 and captions in row 1.
        /// </summary>
        public String[][][] chartHeader1 = {
                                            new string[][]{new string[]{ "Sn", "最高速度", "到達時間", "維持時間", "DateId"},
                                        				   new string[]{ "連　番", "最高速度", "到達時間", "維持時間", "日付 No."}},
                                            new string[][]{new string[]{ "Sn", "最高速度", "到達距離", "維持距離", "DateId"},
                                        				   new string[]{ "連　番", "最高速度", "到達距離", "維持距離", "日付 No."}}
                                            };
        /// <summary>
        /// Matched to chartHeader1 by index: one-decimal formats for the 時間 columns and integer
        /// formats for the 距離 columns.
        /// </summary>
        public String[][] chartFormat1 = {
                                        new string[]{ "", "0.00", "0.0", "0.0", "", "" },
                                        new string[]{ "", "0.00", "0", "0", "", "" }
                                        };

        /// <summary>
        /// Row 0 holds the column keys and row 1 the captions, and chartFormatD formats the same
        /// three positions.
        /// </summary>
        public String[][] chartHeaderD = {
					    new string[]{ "Date", "Count", "最高速度max"},
					    new string[]{ "日付", "カウント", "最高速度\nMax"}
            			};
        public String[] chartFormatD = { "", "0", "0.00" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSprint()
        {
            // FileToTable and the Get*List methods read DATA_HEADER, DATA_RECORD_MAX and
            // DATA_TIME_TICK through these inherited settings.
            DATA_FILENAME = DATA_FILENAME_;
            MST1_FILENAME = MST1_FILENAME_;
            DATA_HEADER = DATA_HEADER_;
            DATA_RECORD_MAX = DATA_RECORD_MAX_;
            DATA_TIME_TICK = DATA_TIME_TICK_;

            foreach (string s in mrdHeader_)
                mrdHeader.Add(s);

            InitDataTable(ref dt);
        }

        /// <summary>
        /// テーブルを初期化
        /// </summary>
        public override void InitDataTable(ref DataTable dt)
        {
            // FileToTable also writes File, LineNum, DateId, Date, DateNo, FileNo and No, so those
            // columns must exist after this call.
            base.InitDataTable(ref dt);

            dt.TableName = "Sprint";

            // FileToTable, FillTable and the Get*List methods use these names as keys, so any
            // rename must change them together.
            dt.Columns.Add("データ数", System.Type.GetType("System.Int32"));
            dt.Columns.Add("速度列", System.Type.GetType("System.Single[]"));
            dt.Columns.Add("距離列", System.Type.GetType("System.Single[]"));

            dt.Columns.Add("最高速度", System.Type.GetType("System.Single"));
            dt.Columns.Add("到達時間", System.Type.GetType("System.Single"));
            dt.Columns.Add("到達距離", System.Type.GetType("System.Single"));
            dt.Columns.Add("維持時間", System.Type.GetType("System.Single"));
            dt.Columns.Add("維持距離", System.Type.GetType("System.Single"));
        }

        /// <summary>
        /// ファイルを解析し、テーブルに登録する
        /// </summary>
        public override DataTable FileToTable(string filename, DateTime date, int dateNo)
        {
            int fileNo;
            DataUtil du;

            DataTable dtMrd = new DataTable();
            // Each call builds its own table with the same schema, so parsing never touches the
            // inherited dt.
            InitDataTable(ref dtMrd);

            string line;
            StreamReader reader = new StreamReader(filename, System.Text.Encoding.Default);
            try
            {
                du = new DataUtil();
                fileNo = du.GetFileNameToFileNo(filename);

                // head turns true once, at the first line equal to DATA_HEADER, and every line
                // before it is ignored. A later copy of that line is read as a count line, where
                // the integer parse fails and ends the read.
                Boolean head = false;
                // idx 0 means the next line is a block's count line. Values 1 to DATA_RECORD_MAX
                // mark value lines, stored at v[idx - 1].
                int idx = 0;
                int count = 0;
                int lineNum = 0;
                int no = 0;
                int num = 0;
                // The same buffer is reused for every block, which is why each row stores a clone.
                float[] v = new float[DATA_RECORD_MAX];
                while ((line = reader.ReadLine()) != null)
                {
                    count++;

                    if (!head && line == DATA_HEADER)
                    {
                        head = true;
                        idx = 0;
                        continue;
                    }
                    if (!head) continue;

                    if (idx == 0)
                    {
                        string[] strs = line.Split(',');
                        if (strs.Length < 0)
                            continue;

                        // A non-integer count ends the whole read. A count above the maximum is
                        // clamped, so 500 becomes 400.
                        if (!int.TryParse(strs[0], out num))
                            break;
                        if (num > DATA_RECORD_MAX)
                            num = DATA_RECORD_MAX;

                        // count is the 1-based line number with the header line included, so
                        // LineNum points at the block's count line.
                        lineNum = count;
                    }
                    else
                    {
                        if (idx > DATA_RECORD_MAX) break;

                        // A value that fails to parse ends the read, and the partly filled block
                        // is dropped because no row is added for it.
                        if (!float.TryParse(line, out v[idx - 1]))
                            break;
                    }

                    idx++;

                    // データブロックを最大数分読み込んだら登録する
                    if (idx > DATA_RECORD_MAX)
                    {
                        idx = 0;
                        // Blocks are numbered from 1 within each file.
                        no++;

                        // データの終わりは0にする
                        for (int z = num; z < DATA_RECORD_MAX; z++)
                            v[z] = 0;

                        DataRow dr = dtMrd.NewRow();

                        dr["File"] = filename;
                        dr["LineNum"] = lineNum;
                        dr["DateId"] = du.MakeDateId(date, dateNo, fileNo, no);

                        dr["Date"] = date;
                        dr["DateNo"] = dateNo;
                        dr["FileNo"] = fileNo;
                        dr["No"] = no;

                        dr["データ数"] = num;
                        dr["速度列"] = v.Clone(); // 最終参照値の配列をそのまま参照すると、次の登録時に更新されてしまう
                        dr["距離列"] = CalcDList(DATA_TIME_TICK, v);

                        float sMax, st0, sd0, st1, sd1;
                        CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, DATA_TIME_TICK, v, num);

                        dr["最高速度"] = sMax;
                        dr["到達時間"] = st0;
                        dr["到達距離"] = sd0;
                        dr["維持時間"] = st1;
                        dr["維持距離"] = sd1;

                        dtMrd.Rows.Add(dr);
                    }
                }
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
            return dtMrd;
        }

        /// <summary>
        /// テーブルに演算など補完する
        /// </summary>
        public override void FillTable()
        {
            // Only Date, DateNo, FileNo, No, データ数 and 速度列 are read. DateId, 距離列 and the five
            // indicators are overwritten, so the read columns must be non-null in every row or the
            // casts throw.
            foreach (DataRow r in dt.Rows)
            {
                DateTime date = (DateTime)r["Date"];
                int dateNo = (int)r["DateNo"];
                int fileNo = (int)r["FileNo"];
                int no = (int)r["No"];
                int num = (int)r["データ数"];
                float[] v = (float[])r["速度列"];

                DataUtil du = new DataUtil();
                r["DateId"] = du.MakeDateId(date, dateNo, fileNo, no);

                r["距離列"] = CalcDList(DATA_TIME_TICK, v);

                float sMax, st0, sd0, st1, sd1;
                CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, DATA_TIME_TICK, v, num);

                r["最高速度"] = sMax;
                r["到達時間"] = st0;
                r["到達距離"] = sd0;
                r["維持時間"] = st1;
                r["維持距離"] = sd1;
            }
        }

        /// <summary>
        /// 計算（スプリント、距離列は内部で作成）
        /// </summary>
        public void CalcSprintIndicators(out float sMax, out float st0, out float sd0, out float st1, out float sd1, float tick, float[] vList, int vNum)
        {
            // The distance buffer is scratch: it only supplies the two distances read back, and it
            // is dropped afterwards.
            float[] d = new float[vNum];
            CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, d, tick, vList, vNum);
        }

        /// <summary>
        /// 計算（スプリント）
        /// </summary>
        public void CalcSprintIndicators(out float sMax, out float st0, out float sd0, out float st1, out float sd1, float[] dst, float tick, float[] vList, int vNum)
        {
            int maxPt, dwnPt, n;
            float vMax;

            // The outputs are assigned only after every step succeeds, so an exception caught
            // below leaves all five at zero. With vNum 0, for example, makeDstList throws.
            sMax = 0; st0 = 0; sd0 = 0; st1 = 0; sd1 = 0;

            try
            {
                if (keepCond != 0)
                {
                    Mst.ResultSprint rs = new Mst.ResultSprint();
                    rs.v = vList;
                    rs.vNum = vNum;

                    // 最高速　位置を得る
                    maxPt = getMaxPt(rs.v, rs.vNum);
                    vMax = rs.v[maxPt];

                    // 速度低下時
                    dwnPt = getDwnPt(rs.v, rs.vNum, maxPt, keepCond);
                    // n counts samples from the peak through dwnPt inclusive.
                    n = dwnPt - maxPt + 1;

                    // 距離
                    makeDstList(dst, rs.v, rs.vNum); // 距離計算
                    // Distances are truncated to whole units here.
                    int d0 = (int)dst[maxPt];
                    int d1 = (int)dst[dwnPt];

                    sMax = vMax;
                    // Sample indexes become seconds at ten samples per second, so a peak at index
                    // 49 gives st0 = 5.0.
                    st0 = (float)(maxPt +1) / 10;
                    sd0 = (float)d0;
                    st1 = (float)n / 10;
                    // sd1 is the distance covered from the peak to dwnPt.
                    sd1 = (float)(d1 - d0);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 最高速位置を得る
        /// </summary>
        private int getMaxPt(float[] d, int n)
        {
            // The search starts from 0 and uses a strict comparison, so the first of equal maxima
            // wins and a series with no positive value returns index 0.
            float tmp = 0;
            int no = 0;
            for (int i = 0; i < n; i++)
            {
                if (tmp < d[i])
                {
                    tmp = d[i];
                    no = i;
                }
            }
            return no;
        }

        /// <summary>
        /// 速度低下した位置を得る
        /// </summary>
        private int getDwnPt(float[] d, int n, int s, float cnd)
        {
            // The scan starts at the peak s and looks for the first sample below d[s] + cnd, then
            // returns the index before it. If no sample qualifies, it returns n - 1. With cnd = -2
            // and a peak of 30, the first sample under 28 ends the span. A positive cnd already
            // matches at i = s, which gives s - 1.
            int edPt = n-1;
            for (int i = s; i < n; i++)
            {
                if (d[i] < d[s] + cnd)
                {
                    edPt = i-1;
                    break;
                }
            }
            return edPt;
        }

        /// <summary>
        /// 距離リストを作成
        /// </summary>
        public void makeDstList(float[] dst, float[] src, int n)
        {
            float sum = 0;
            // Each sample adds src[i] / 36 (divided by 3.6, then by 10), so a speed of 36 adds
            // 1.0.
            float tmp, coef = (1.0f / 3.6f) * (1.0f / 10);
            float cap = 200;
            int i = 0;
            for (; i < n; i++)
            {
                sum += src[i] * coef;
                // Once the running sum reaches cap, that sample stores exactly cap and the loop
                // stops. Below the cap, 0.5 is added so that a later int cast rounds to the
                // nearest unit.
                if (sum >= cap)
                {
                    dst[i++] = cap;
                    break;
                }
                dst[i] = sum + 0.5f;
            }
            // Every remaining entry repeats the last stored value. With n of 0, reading dst[-1]
            // throws.
            tmp = dst[i-1];
            for (; i < n; i++)
                dst[i] = tmp;
        }

        /// <summary>
        /// 時刻列の作成
        /// </summary>
        public float[] GetTList(int vNum)
        {
            // The length is min(vNum, DATA_RECORD_MAX) + 1 because index 0 holds a leading 0. vNum
            // 3 gives 0, 0.1, 0.2, 0.3, accumulated as float sums.
            int listLength = (vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX) + 1;
            float[] list = new float[listLength];

            try
            {
                float tmp = 0;
                list[0] = tmp;
                for (int i = 1; i < list.Length; i++)
                {
                    tmp += DATA_TIME_TICK; // 10/sec
                    list[i] = tmp;
                }
            }
            catch { }

            return list;
        }

        /// <summary>
        /// 距離列のコピー作成
        /// </summary>
        public float[] GetDList(int dataNo, int vNum)
        {
            int listLength = (vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX) + 1;
            float[] list = new float[listLength];

            try
            {
                // Entry i copies stored distance i - 1. A bad row index, a null cell or a shorter
                // array is swallowed, and the method returns the values filled so far with zeros
                // after them.
                float[] d = (float[])dt.Rows[dataNo]["距離列"];
                list[0] = 0;
                for (int i = 1; i < list.Length; i++)
                    list[i] = d[i - 1];
            }
            catch { }

            return list;
        }

        /// <summary>
        /// 速度列のコピー作成
        /// </summary>
        public float[] GetVList(int dataNo, int vNum)
        {
            int listLength = (vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX) + 1;
            float[] list = new float[listLength];

            try
            {
                // Same layout as GetDList, with the values taken from 速度列.
                float[] d = (float[])dt.Rows[dataNo]["速度列"];
                list[0] = 0;
                for (int i = 1; i < list.Length; i++)
                    list[i] = d[i - 1];
            }
            catch { }

            return list;
        }
    }
}
