/*
 * Reads comma-separated batting records into a DataTable holding pitch, bat and ball speeds, a
 * correction angle and a derived hit distance. The constructor sets the inherited DATA_FILENAME
 * and MST1_FILENAME, copies the record headers into mrdHeader and builds the shared table dt.
 * FileToTable builds a separate table with the same schema for one file. FillTable recomputes
 * DateId and distance on rows already in dt. Both paths use CalcHitDist, so the distance always
 * follows the same formula.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace MstRecord
{
    public class DataBatting : DataMst
    {
        private const string DATA_FILENAME_ = "mstrb2.mst";
        private const string MST1_FILENAME_ = "mst1b2??.m1d";
        private string[] mrdHeader_ = new string[]{
            "投球",
            "バット",
            "打球",
            "飛距離",
            "補正角"
        };

        /// <summary>
        /// The two inner arrays line up by index: the first row holds keys and the second holds
        /// display captions.
        /// </summary>
        public string[][] chartHeader = new string[][]{
            new string[] { "Sn", "バット", "打球", "飛距離", "補正角", "DateId"},
            new string[] { "連　番", "バット", "打球", "飛距離", "補正角", "       日 付  [No.]       " },
        };
        public string[] chartFormat = new string[] { "", "", "", "", "", "", "" };
        public string[][] chartHeaderD = new string[][]{
            new string[]{"Date", "Count", "バットmax", "バットave", "バットmin"},
            new string[] { "日付", "カウント", "バット Max", "バット Ave", "バット Min" },
        };
        public string[] chartFormatD = new string[] { "", "0", "0", "0", "0" };

        public DataBatting()
        {
            DATA_FILENAME = DATA_FILENAME_;
            MST1_FILENAME = MST1_FILENAME_;
            foreach (string str in mrdHeader_) mrdHeader.Add(str);
            // The override calls base.InitDataTable first, which is where the File, LineNum,
            // DateId, Date, DateNo, FileNo and No columns written in FileToTable come from.
            InitDataTable(ref dt);
        }

        public override void InitDataTable(ref DataTable dt)
        {
            base.InitDataTable(ref dt);
            dt.TableName = "Batting";
            dt.Columns.Add("投球", typeof(float));
            dt.Columns.Add("バット", typeof(float));
            dt.Columns.Add("打球", typeof(float));
            dt.Columns.Add("飛距離", typeof(float));
            dt.Columns.Add("補正角", typeof(float));
            dt.Columns.Add("投球有効", typeof(string));
            dt.Columns.Add("バット有効", typeof(string));
            dt.Columns.Add("打球有効", typeof(string));
        }

        /// <summary>
        /// Reads with the system default encoding and silently skips any line that does not parse.
        /// ln counts every line and sn counts only accepted lines, so if a file starts with a
        /// header, its first data row gets LineNum 2 and No 1.
        /// </summary>
        public override DataTable FileToTable(string filename, DateTime date, int dateNo)
        {
            DataTable ldt = new DataTable();
            InitDataTable(ref ldt);

            string line = "";
            using (var sr = new StreamReader(filename, Encoding.Default))
            {
                DataUtil dataUtil = new DataUtil();
                int fileNo = dataUtil.GetFileNameToFileNo(filename);
                int ln = 0;
                int sn = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    ln++;
                    float pitchSpeed, batSpeed, ballSpeed, 補正角;
                    int pitchState, batState, ballState;
                    string[] tokens = line.Split(',');
                    // Needs at least seven fields: four floats, then three integers. Any extra
                    // fields are ignored, and a failed parse drops the whole line.
                    if (tokens.Length >= 7 &&
                        float.TryParse(tokens[0], out pitchSpeed) &&
                        float.TryParse(tokens[1], out batSpeed) &&
                        float.TryParse(tokens[2], out ballSpeed) &&
                        float.TryParse(tokens[3], out 補正角) &&
                        int.TryParse(tokens[4], out pitchState) &&
                        int.TryParse(tokens[5], out batState) &&
                        int.TryParse(tokens[6], out ballState))
                    {
                        sn++;
                        {
                            DataRow dr = ldt.NewRow();
                            dr["File"] = filename;
                            dr["LineNum"] = ln;
                            dr["DateId"] = dataUtil.MakeDateId(date, dateNo, fileNo, sn);
                            dr["Date"] = date;
                            dr["DateNo"] = dateNo;
                            dr["FileNo"] = fileNo;
                            dr["No"] = sn;
                            // A speed is kept only when its state is exactly 1; otherwise 0 is
                            // stored. For example, batState 0 stores 0 even if batSpeed is 120.5.
                            dr["投球"] = pitchState == 1 ? pitchSpeed : 0;
                            dr["バット"] = batState == 1 ? batSpeed : 0;
                            dr["打球"] = ballState == 1 ? ballSpeed : 0;
                            // Distance is computed from the raw ball speed, not from the gated
                            // value written to 打球 above.
                            dr["飛距離"] = CalcHitDist(ballSpeed);
                            dr["補正角"] = 補正角;
                            dr["投球有効"] = pitchState;
                            dr["バット有効"] = batState;
                            dr["打球有効"] = ballState;
                            ldt.Rows.Add(dr);
                        }
                    }
                }
            }
            return ldt;
        }

        /// <summary>
        /// Recomputes DateId and distance for every row of dt from its stored columns. Because 打球
        /// holds the gated speed, a row whose ball state was not 1 gets CalcHitDist(0), which is 0.
        /// </summary>
        public override void FillTable()
        {
            foreach (DataRow row in dt.Rows)
            {
                DateTime date = (DateTime)row["Date"];
                int dateno = (int)row["DateNo"];
                int fileno = (int)row["FileNo"];
                int sn = (int)row["No"];
                float pitchSpeed = (float)row["投球"];
                float batSpeed = (float)row["バット"];
                float ballSpeed = (float)row["打球"];
                DataUtil dataUtil = new DataUtil();
                row["DateId"] = dataUtil.MakeDateId(date, dateno, fileno, sn);
                row["飛距離"] = CalcHitDist(ballSpeed);
            }
        }

        /// <summary>
        /// Evaluates a cubic in v, clamps negative results to 0, scales by 0.7, then divides by
        /// 100000, rounding half up by adding 50000 before Floor. For v=100 the cubic gives
        /// 7,227,000, which scales to 5,058,900 and then to floor(51.089) = 51. For v=10 the cubic
        /// is -18000, so the result is 0.
        /// </summary>
        public float CalcHitDist(float v)
        {
            float ba = 0.7f;
            float cub, squ;
            squ = v * v;
            cub = squ * v;
            float rdis = ((-1.0f * cub) + (655.0f * squ) + (19550.0f * v) - 278000.0f);
            if (rdis < 0.0f) rdis = 0.0f;
            rdis = rdis * ba;
            return (float)Math.Floor((rdis + 50000) / 100000);
        }
    }
}
