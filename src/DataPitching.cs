/*
 * Loads comma-separated pitching records into DataTables and computes derived columns. The
 * constructor passes the file names and the four value headers to the DataMst base, then builds
 * the schema on the shared table dt. FileToTable parses one file into a new table with the same
 * schema, keeping a value only when its flag is 1. FillTable rebuilds DateId and 速度差 on rows
 * already in dt.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MstRecord {
    /// <summary>
    ///     投球速度差データ
    /// </summary>
    public class DataPitching : DataMst {
        private const string DATA_FILENAME_ = "mstrb1.mst";
        private const string MST1_FILENAME_ = @"mst1b1??.m1d";

        /// <summary>
        /// Same order as the first four comma fields that FileToTable parses.
        /// </summary>
        private string[] mrdHeader_ = { "初速", "終速", "区間", "補正角" };

        public DataPitching() {
            DATA_FILENAME = DATA_FILENAME_;
            MST1_FILENAME = MST1_FILENAME_;

            foreach (string str in mrdHeader_) mrdHeader.Add(str);

            InitDataTable(ref dt);
        }

        public override void InitDataTable(ref DataTable dt) {
            base.InitDataTable(ref dt);

            dt.TableName = "Pitching";

            dt.Columns.Add("初速", typeof(float));
            dt.Columns.Add("終速", typeof(float));
            dt.Columns.Add("区間", typeof(float));
            dt.Columns.Add("補正角", typeof(float));

            // The raw flags are kept, so a measured 0 can be told apart from a value zeroed
            // because its flag was not 1.
            dt.Columns.Add("初速有効", typeof(int));
            dt.Columns.Add("終速有効", typeof(int));
            dt.Columns.Add("区間有効", typeof(int));

            // Derived, not read from the file; FileToTable fills it and FillTable recomputes it.
            dt.Columns.Add("速度差", typeof(float));
        }

        /// <summary>
        /// The first row holds column keys and the second their captions, so both rows must keep
        /// the same length and order.
        /// </summary>
        public string[][] chartHeader = new[] {
                new[] {
                      "Sn"
                    , "初速"
                    , "終速"
                    , "区間"
                    , "速度差"
                    , "補正角"
                    , "DateId"
                }
                , new[] {
                      "連　番"
                    , "初　速"
                    , "終　速"
                    , "区　間"
                    , "速度差"
                    , "補正角"
                    , "       日 付  [No.]       "
                }
        };

        public string[] chartFormat = new[] { "", "", "", "", "", "", "", "" };

        public string[][] chartHeaderD = new[] {
                new[] {
                      "Date"
                    , "Count"
                    , "初速max"
                    , "初速ave"
                    , "初速min"
                }
                , new[] {
                      "日付"
                    , "カウント"
                    , "初速 Max"
                    , "初速 Ave"
                    , "初速 Min"
                }
        };
        /// <summary>
        /// Each entry formats the chartHeaderD column at the same index. "0" shows a number with no
        /// decimals, and the empty entry leaves Date unformatted.
        /// </summary>
        public string[] chartFormatD = new[] { "", "0", "0", "0", "0" };

        public override DataTable FileToTable(string filename, DateTime date, int dateNo) {
            DataTable ldt = new DataTable();
            InitDataTable(ref ldt);

            string str;
            using (System.IO.StreamReader reader = new System.IO.StreamReader(
                filename, System.Text.Encoding.Default)) {
                DataUtil dataUtil = new DataUtil();
                int fileNo = dataUtil.GetFileNameToFileNo(filename);

                int lineNum = 0;
                int n = 0;
                // A rejected line still advances lineNum, so LineNum is the physical line while No
                // counts only accepted rows. For example, a header line then two valid lines give
                // LineNum 2 and 3 with No 1 and 2.
                while ((str = reader.ReadLine()) != null) {
                    lineNum++;

                    float f投初速, f終初速, f区間距離, f補正角;
                    int i投, i終, i区;

                    string[] strA = str.Split(',');
                    // Needs at least seven fields: four floats, then three int flags. Extra fields
                    // are ignored, and any parse failure drops the whole line. Parsing uses the
                    // current culture.
                    if (strA.Length >= 7
                        && float.TryParse(strA[0], out f投初速)
                        && float.TryParse(strA[1], out f終初速)
                        && float.TryParse(strA[2], out f区間距離)
                        && float.TryParse(strA[3], out f補正角)
                        && int.TryParse(strA[4], out i投)
                        && int.TryParse(strA[5], out i終)
                        && int.TryParse(strA[6], out i区)
                        ) {
                        n++;

                        DataRow row = ldt.NewRow();
                        row["File"] = filename;
                        row["LineNum"] = lineNum;
                        row["DateId"] = dataUtil.MakeDateId(date, dateNo, fileNo, n);
                        row["Date"] = date;
                        row["DateNo"] = dateNo;
                        row["FileNo"] = fileNo;
                        row["No"] = n;
                        // A value is kept only when its flag is exactly 1. For example, 140.5 with
                        // flag 0 is stored as 0.
                        row["初速"] = (i投 == 1 ? f投初速 : 0);
                        row["終速"] = (i終 == 1 ? f終初速 : 0);
                        row["区間"] = (i区 == 1 ? f区間距離 : 0);
                        row["補正角"] = f補正角;
                        row["初速有効"] = i投;
                        row["終速有効"] = i終;
                        row["区間有効"] = i区;
                        // 140.5 and 132.0, both flagged 1, give 8.5; otherwise the result is 0.
                        row["速度差"] = (i投 == 1 && i終 == 1 ? f投初速 - f終初速 : 0);

                        ldt.Rows.Add(row);
                    }
                }
            }

            return ldt;
        }


        /// <summary>
        /// The casts below throw on DBNull, so every row in dt must already have Date, DateNo,
        /// FileNo, No and the speed columns filled.
        /// </summary>
        public override void FillTable() {
            foreach (DataRow row in dt.Rows) {
                DateTime date = (DateTime)row["Date"];
                int dateNo = (int)row["DateNo"];
                int fileNo = (int)row["FileNo"];
                int n = (int)row["No"];
                float 投速 = (float)row["初速"];
                float 終速 = (float)row["終速"];
                float 区間 = (float)row["区間"];

                DataUtil dataUtil = new DataUtil();

                row["DateId"] = dataUtil.MakeDateId(date, dateNo, fileNo, n);
                // The data file keeps no flags, but 初速 and 終速 hold 0 wherever their flag was
                // not 1, so a 0 in either gives 0 as FileToTable's rule does.
                row["速度差"] = (投速 != 0 && 終速 != 0 ? 投速 - 終速 : 0);
            }
        }
    }
}
