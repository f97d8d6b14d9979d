/*
 * Reads car speed records from text files into DataTable rows and derives per-record statistics
 * and axis arrays from them. FileToTable scans a file for the header line, then takes each record
 * as one "count,angle" property line followed by a fixed number of speed lines, and stores the
 * speeds, distances, maximum and average in a new table. FillTable recomputes the derived columns
 * of the instance table from columns already stored there. GetTList, GetVList and GetDList return
 * arrays sized to a requested length, capped at the record size, for the time axis and for one
 * row's speeds or distances.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace MstRecord
{
    public class DataCar : DataMst
    {
        private const string DATA_FILENAME_ = "mstrcr.mst";
        private const string MST1_FILENAME_ = "mst1cr.m1d";
        private const string DATA_HEADER_ = "M1CR10";
        /// <summary>
        /// Each record holds exactly this many value lines after its property line, and the count
        /// read from a file is clamped to it.
        /// </summary>
        private const int DATA_RECORD_MAX_ = 100;
        /// <summary>
        /// Time step between successive speed samples, from which GetTList builds its time axis.
        /// </summary>
        private const float DATA_TIME_TICK_ = 0.5f;

        /// <summary>
        /// Labels the constructor appends to the base mrdHeader list; they match three of the
        /// column names added in InitDataTable.
        /// </summary>
        private string[] mrdHeader_ = { "データ数", "補正角", "速度列" };

        /// <summary>
        /// Two parallel rows: the first holds keys that match table column names such as DateId,
        /// 最高速度 and 補正角, and the second holds the display text for the same positions.
        /// </summary>
        public string[][] chartHeader = {
            new string[] { "Sn", "最高速度", "補正角", "DateId" },
            new string[] { "連　番", "最高速度", "補正角", "       日 付  [No.]       " }
        };
        public string[] chartFormat = { "", "0", "", "", "" };

        /// <summary>
        /// Same two-row layout for the per-date summary: keys first, display text second.
        /// </summary>
        public string[][] chartHeaderD = {
            new string[] { "Date", "Count", "最高速度max" },
            new string[] { "日付", "カウント", "最高速度\nMax" }
        };
        public string[] chartFormatD = { "", "0", "0" };

        public DataCar()
        {
            // Copies this class's constants into the base fields that FileToTable, the getters and
            // the header check read.
            DATA_FILENAME = DATA_FILENAME_;
            MST1_FILENAME = MST1_FILENAME_;
            DATA_HEADER = DATA_HEADER_;
            DATA_RECORD_MAX = DATA_RECORD_MAX_;
            DATA_TIME_TICK = DATA_TIME_TICK_;

            foreach (var str in mrdHeader_)
            {
                mrdHeader.Add(str);
            }

            //データテーブル初期化
            InitDataTable(ref this.dt);
        }

        /// <summary>
        /// Adds the car-specific columns on top of the base columns; the array columns get type
        /// float[] through the type name System.Single[].
        /// </summary>
        public override void InitDataTable(ref System.Data.DataTable dt)
        {
            base.InitDataTable(ref dt);
            dt.TableName = "Car";
            dt.Columns.Add("データ数", System.Type.GetType("System.Int32"));
            dt.Columns.Add("補正角", System.Type.GetType("System.Single"));
            dt.Columns.Add("速度列", System.Type.GetType("System.Single[]"));
            dt.Columns.Add("距離列", System.Type.GetType("System.Single[]"));
            dt.Columns.Add("最高速度", System.Type.GetType("System.Single"));
            dt.Columns.Add("平均速度", System.Type.GetType("System.Single"));
        }

        /// <summary>
        /// 日付データをデータテーブルに読み込む
        /// </summary>
        /// <param name="filename">ファイル</param>
        /// <param name="date">日付</param>
        /// <param name="dateNo">日付番号</param>
        public override System.Data.DataTable FileToTable(string filename, DateTime date, int dateNo)
        {
            // Builds a fresh table rather than filling this.dt, so the caller decides where the
            // rows go.
            DataTable dt = new DataTable();
            InitDataTable(ref dt);
            string strBuff;
            using (var sr = new StreamReader(filename, System.Text.Encoding.Default))
            {
                DataUtil dUtil = new DataUtil();
                int fileNum = dUtil.GetFileNameToFileNo(filename);
                bool isRecord = false;
                int cnt = 0;
                int lineCnt = 0;
                int LineNum = 0;
                int record = 0;
                int recordMax = 0;
                float[] vList = new float[DATA_RECORD_MAX];
                float correctAngle = 0;
                while ((strBuff = sr.ReadLine()) != null)
                {
                    lineCnt++;
                    //Recordがあるか確認
                    if (!isRecord && strBuff == DATA_HEADER)
                    {
                        isRecord = true;
                        cnt = 0;
                    }
                    else if (isRecord)
                    {
                        // cnt 0 marks the property line. Lines with fewer than two comma fields
                        // are skipped without advancing, and an unparsable count or angle ends the
                        // read of the whole file.
                        if (cnt == 0)
                        {
                            string[] strDatas = strBuff.Split(',');
                            if (strDatas.Length < 2) continue;
                            //プロパティ読み込み
                            if(!int.TryParse(strDatas[0], out recordMax)) break;
                            if(!float.TryParse(strDatas[1], out correctAngle)) break;
                            if (recordMax > DATA_RECORD_MAX)
                            {
                                recordMax = DATA_RECORD_MAX;
                            }
                            // Stores the number of the property line, not of the header line.
                            LineNum = lineCnt;
                        }
                        else
                        {
                            if (cnt > DATA_RECORD_MAX) break;  //読込終了
                            if (!float.TryParse(strBuff, out vList[cnt - 1])) break;
                        }
                        cnt++;
                        //Record読み込み終了かどうか確認
                        if (cnt > DATA_RECORD_MAX)
                        {
                            cnt = 0;        //次のRecordのため初期化
                            // Record numbers start at 1 within each file and feed the DateId.
                            record++;       //Recordのカウント
                            //残りは初期値０で
                            for (int i = recordMax; i < DATA_RECORD_MAX; i++)
                            {
                                vList[i] = 0;
                            }
                            //データの取得
                            DataRow dataRow = dt.NewRow();
                            dataRow["File"] = filename;
                            dataRow["LineNum"] = LineNum;
                            dataRow["DateId"] = dUtil.MakeDateId(date, dateNo, fileNum, record);
                            dataRow["Date"] = date;
                            dataRow["DateNo"] = dateNo;
                            dataRow["FileNo"] = fileNum;
                            dataRow["No"] = record;
                            dataRow["データ数"] = recordMax;
                            dataRow["補正角"] = correctAngle;
                            // vList is reused for every record, so the row gets a copy; without
                            // Clone all rows would share one array and show the last record's
                            // speeds.
                            dataRow["速度列"] = vList.Clone();
                            dataRow["距離列"] = CalcDList(DATA_TIME_TICK, vList);
                            float max = 0, ave = 0;
                            CalcCarIndicators(out max, out ave, vList, recordMax);
                            dataRow["最高速度"] = max;
                            dataRow["平均速度"] = ave;

                            dt.Rows.Add(dataRow);
                        }
                    }
                }
            }//using

            return (dt);
        }

        /// <summary>
        /// その他のフィールドも取得し、属性データを書き込む
        /// ファイル読み込みで必要な属性を取得後に一回だけ呼び出す
        /// </summary>
        public override void FillTable()
        {
            // Overwrites DateId, the distance list, the maximum and the average for each row of
            // this.dt, working from its stored date, numbering, count and speed columns.
            foreach (DataRow dr in dt.Rows)
            {
                DateTime date = (DateTime)dr["Date"];
                int dateNo = (int)dr["DateNo"];
                int fileNum = (int)dr["FileNo"];
                int record = (int)dr["No"];
                int recordMax = (int)dr["データ数"];
                float[] vList = (float[])dr["速度列"];
                DataUtil dUtil = new DataUtil();
                dr["DateId"] = dUtil.MakeDateId(date, dateNo, fileNum, record);
                dr["距離列"] = CalcDList(DATA_TIME_TICK, vList);
                float max = 0, ave = 0;
                CalcCarIndicators(out max, out ave, vList, recordMax);
                dr["最高速度"] = max;
                dr["平均速度"] = ave;
            }
        }

        /// <summary>
        /// Ｍ１体感指標
        /// </summary>
        private void CalcCarIndicators(out float max, out float ave, float[] vList, int vNum)
        {
            // Outputs are zeroed first so they stay 0 if the loop throws, for example when vNum
            // exceeds the array length.
            max = 0;
            ave = 0;
            try
            {
                int num = vNum;
                float maxV = 0;     //最大速度
                float totalV = 0;   //合計速度

                // Only the first vNum speeds count. Example: speeds 2, 4, 6 with vNum 3 give max 6
                // and ave 4. Because max starts at 0, speeds that are all negative still give 0.
                for (int i = 0; i < num; i++)
                {
                    if (vList[i] > maxV) maxV = vList[i];
                    totalV += vList[i];
                }
                max = maxV;
                // With vNum 0 this divides 0 by 0 in float arithmetic, which yields NaN rather
                // than an exception.
                ave = totalV / num;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 時間を秒に変換
        /// 配列数は、動的変更を可能にするためにvNumで制御する
        /// </summary>
        /// <param name="vNum">配列数</param>
        /// <returns></returns>
        public float[] GetTList(int vNum)
        {
            int num = ( vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX);
            float[] tList = new float[num];
            try
            {
                // Times start at one tick, not zero, and grow by repeated addition: vNum 4 gives
                // 0.5, 1.0, 1.5, 2.0. With length 0 the first assignment throws, the catch absorbs
                // it and an empty array is returned.
                float time = DATA_TIME_TICK;
                tList[0] = time;
                for (int i = 1; i < tList.Length; i++)
                {
                    time += DATA_TIME_TICK;
                    tList[i] = time;
                }
            }
            catch
            {
                ;
            }
            return tList;
        }

        /// <summary>
        /// 速度配列を格納
        /// 配列数は、動的変更を可能にするためにvNumで制御する
        /// </summary>
        /// <param name="vNum">配列数</param>
        /// <returns></returns>
        public float[] GetVList(int dataNo, int vNum)
        {
            int num = ( vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX);
            float[] vList = new float[num];
            try
            {
                // Copies the first num speeds of row dataNo. If the row index is out of range or
                // the cell holds no float array, the catch leaves the remaining entries at 0 and
                // the array is still returned.
                float[] v = (float[])dt.Rows[dataNo]["速度列"];
                for (int i = 0; i < vList.Length; i++)
                {
                    vList[i] = v[i];
                }
            }
            catch
            {
                ;
            }
            return vList;
        }

        /// <summary>
        /// 距離配列を格納
        /// 配列数は、動的変更を可能にするためにvNumで制御する
        /// </summary>
        /// <param name="vNum">配列数</param>
        /// <returns></returns>
        public float[] GetDList(int dataNo, int vNum)
        {
            int num = (vNum < DATA_RECORD_MAX ? vNum : DATA_RECORD_MAX);
            float[] dList = new float[num];
            try
            {
                // Same copy as GetVList, but from the distance column stored by FileToTable or
                // FillTable.
                float[] v = (float[])dt.Rows[dataNo]["距離列"];
                for (int i = 0; i < dList.Length; i++)
                {
                    dList[i] = v[i];
                }
            }
            catch
            {
                ;
            }
            return dList;
        }
    }
}
