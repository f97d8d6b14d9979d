/*
 * Keeps one set of records in a DataTable (dt), fills it from a CSV file and writes it back sorted
 * by Date, DateNo, FileNo and No. Read loads the CSV, then on a worker thread runs the FillTable
 * hook, derives the shared dateRange from the rows and rebuilds dt from the rows in that range
 * with Sn renumbered. Other methods filter dt by a DateRange, find the next free DateNo for a day,
 * keep running totals of a value list, and build a per-day max/average/min table into dtDate. Both
 * dt and dateRange are shared state, and each method reads whatever the last call left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;

namespace MstRecord
{
    public class DataMst
    {
        /// <summary>
        /// Inclusive day bounds used in the Date filters below; Clone is a memberwise copy, and
        /// since DateTime is a value type the copy's fields are independent of the source's.
        /// </summary>
        public class DateRange : ICloneable
        {
            public DateTime start = new DateTime();
            public DateTime end = new DateTime();

            /// <summary>
            /// Both bounds start at midnight of the current day, which is what dateRange holds
            /// until CalcDateRange finds rows.
            /// </summary>
            public DateRange()
            {
                DateTime today = DateTime.Today;
                start = today;
                end = today;
            }

            /// <summary>
            /// Copies the two bounds of another range; a null argument throws
            /// NullReferenceException.
            /// </summary>
            public DateRange(DateRange dateRange)
            {
                start = dateRange.start;
                end = dateRange.end;
            }

            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        const int DATA_COUNT_ALM = 10000;
        public string DATA_FILENAME = "";
        public DataTable dt;
        public string MST1_FILENAME = "";
        public int DATA_RECORD_MAX;
        public string DATA_HEADER = "";

        /// <summary>
        /// Per-day summary table, null until SetDateDataTable first runs.
        /// </summary>
        public DataTable dtDate;

        /// <summary>
        /// Written by CalcDateRange and read by CalcRowCount, so every CalcRowCount uses the range
        /// from the last CalcDateRange.
        /// </summary>
        public DateRange dateRange = new DateRange();
        public float DATA_TIME_TICK;

        /// <summary>
        /// Passed to DataUtil.DatatableToCsv in Write; these are the same four columns Write sorts
        /// by.
        /// </summary>
        public List<string> mrdHeader = new List<string> {
            "Date", "DateNo", "FileNo", "No"
        };

        /// <summary>
        /// InitDataTable is virtual, so an override runs before the derived constructor body and
        /// can rely only on field initializers.
        /// </summary>
        public DataMst()
        {
            InitDataTable(ref dt);
        }

        /// <summary>
        /// Takes the table by ref so an override can build a different table; the filters and sorts
        /// below need Date, DateNo, FileNo, No and Sn to exist.
        /// </summary>
        public virtual void InitDataTable(ref DataTable dt)
        {
            dt = new DataTable();
            dt.TableName = "DataMst";
            dt.Columns.Add("File", typeof(string));
            dt.Columns.Add("DateId", typeof(string));
            dt.Columns.Add("LineNum", typeof(Int32));
            dt.Columns.Add("Sn", typeof(Int32));
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("DateNo", typeof(Int32));
            dt.Columns.Add("FileNo", typeof(Int32));
            dt.Columns.Add("No", typeof(Int32));
        }

        /// <returns>false when the data file could not be loaded whole</returns>
        public bool Read(string path)
        {
            // Captured by the worker lambda, which can only set it to false.
            bool ok = true;
            try
            {
                // The table is cleared first, so a missing file leaves it empty and a failed load
                // leaves it empty or partly loaded; the failure is returned as false.
                dt.Clear();
                string fn = Path.Combine(path, DATA_FILENAME);
                if (File.Exists(fn))
                {
                    DataUtil du = new DataUtil();
                    // A false result from the CSV load stays false, because the worker never sets
                    // ok back to true, but the worker still runs after such a failure.
                    ok = du.CsvToDatatable(dt, fn);
                    // Runs FillTable, then CalcDateRange, then CalcRowCount. The range is taken
                    // from the filled rows and the row count filters by that range, so the order
                    // matters. Read does not return until the thread ends, polling every 100 ms.
                    // An exception on the thread is caught there, so it cannot end the program.
                    ThreadStart ts = new ThreadStart(() =>
                    {
                        try
                        {
                            FillTable();
                            CalcDateRange();
                            CalcRowCount();
                        }
                        catch (Exception)
                        {
                            ok = false;
                        }
                    });
                    Thread thread = new Thread(ts);
                    thread.Start();
                    while (thread.IsAlive)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            return ok;
        }

        /// <returns>false when the data file could not be written whole</returns>
        public bool Write(string path)
        {
            try
            {
                string fn = Path.Combine(path, DATA_FILENAME);
                DataUtil du = new DataUtil();
                // ToTable gives a sorted copy, so the row order of dt itself is left as it was.
                DataView dv = new DataView(dt);
                dv.Sort = "Date ASC, DateNo ASC, FileNo ASC, No ASC";
                return du.DatatableToCsv(fn, dv.ToTable(),mrdHeader);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The base version ignores its arguments and returns a table with no columns.
        /// </summary>
        public virtual DataTable FileToTable(string filename, DateTime date, int dateNo)
        {
            return new DataTable();
        }

        /// <summary>
        /// The base version does nothing, so in this class Read leaves dt holding only the CSV
        /// rows, filtered and renumbered.
        /// </summary>
        public virtual void FillTable()
        {
        }

        /// <summary>
        /// Returns the next free DateNo for a day: 0 when the day has no rows, else the highest
        /// DateNo plus one, and -1 once the highest is 99. Example: DateNo 0 and 3 on that day
        /// gives 4.
        /// </summary>
        public int CheckAddM1D(DateTime date)
        {
            int rv = -1;
            // Sorting DateNo descending puts the largest number at index 0, so only that row is
            // read.
            DataRow[] dr = dt.Select("Date = #" + date.ToString("yyyy/MM/dd") + "#", "DateNo DESC");
            if (dr.Length == 0)
            {
                rv = 0;
            }
            else
            {
                int maxNo = (int)dr[0]["DateNo"];
                if (maxNo < 99)
                {
                    rv = maxNo + 1;
                }
            }
            return rv;
        }

        /// <summary>
        /// Keeps the given table by reference, not a copy, and recomputes dateRange from it; Sn is
        /// not renumbered here.
        /// </summary>
        public void SetDataTable(DataTable dt)
        {
            this.dt = dt;
            CalcDateRange();
        }

        /// <summary>
        /// DataTableを日付でソートして、最初と最後の日付を抜き出す。
        /// </summary>
        private void CalcDateRange()
        {
            // A null or empty table leaves dateRange as it was, and any exception is swallowed the
            // same way.
            if (null == dt)
            {
                return;
            }

            try
            {
                DataView dv = new DataView(dt);
                dv.Sort = "Date";

                if (dv.Count != 0)
                {
                    dateRange.start = (DateTime)dv[0]["Date"];
                    dateRange.end = (DateTime)dv[dv.Count - 1]["Date"];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 指定されたデータ範囲の最終日から1週間の期間を返す。
        /// </summary>
        /// <returns>指定された期間の開始日と終了日のDateRange</returns>
        public DateRange GetDateRangeWithLimit()
        {
            DateRange rangeWithLimit = new DateRange();
            // Both bounds are the current time when no table exists.
            rangeWithLimit.start = rangeWithLimit.end = DateTime.Now;

            if (null == dt)
            {
                return rangeWithLimit;
            }

            // Also updates the shared dateRange, not only the returned copy.
            CalcDateRange();

            rangeWithLimit.start = dateRange.start;
            rangeWithLimit.end = dateRange.end;

            //1週間以上期間が空いていたら、終了日の1週間前の日付とする。
            if (rangeWithLimit.start.AddDays(7) < rangeWithLimit.end)
            {
                rangeWithLimit.start = rangeWithLimit.end.AddDays(-7);
            }

            return rangeWithLimit;
        }

        /// <summary>
        /// Rebuilds dt as a new table holding only the rows whose Date lies within dateRange,
        /// sorted by the four key columns, with Sn set to 1, 2, 3 and so on.
        /// </summary>
        public void CalcRowCount()
        {
            if (null == this.dt)
            {
                return;
            }

            try
            {
                DataView dv = new DataView(this.dt);
                dv.RowFilter = "Date >= #" + dateRange.start.ToString("yyyy/MM/dd") + "#" +
                               " AND Date <= #" + dateRange.end.ToString("yyyy/MM/dd") + "#";
                dv.Sort = "Date, DateNo, FileNo, No";

                // This local dt hides the field; the field is replaced only at the final Copy, so
                // an exception before then leaves the field untouched.
                DataTable dt = dv.ToTable();

                //SQLで生成される無番のデータを通番で更新する。
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["Sn"] = i + 1;
                }

                this.dt = dt.Copy();
            }
            catch (Exception)
            {
            }
        }

        private int GetDateRangeCount(DateRange dateRange)
        {
            // Returns the number of rows in the range, or 0 if the filter throws.
            int count = 0;
            try
            {
                DataView dv = new DataView(dt);
                dv.RowFilter = "Date >= #" + dateRange.start.ToString("yyyy/MM/dd") + "#" +
                               " AND Date <= #" + dateRange.end.ToString("yyyy/MM/dd") + "#";
                dv.Sort = "Date, DateNo, FileNo, No";
                count = dv.Count;
            }
            catch (Exception)
            {
                count = 0;
            }
            return count;
        }

        /// <summary>
        /// DataTableの指定した日付の期間のデータを返す。
        /// </summary>
        /// <param name="dateRange">期間を指定するDateRange</param>
        /// <returns>指定した期間のデータのDataTable</returns>
        public DataTable DateRangeCopy(DateRange dateRange)
        {
            // Returns a new table and leaves this.dt and its Sn values unchanged; the result is
            // null if filtering fails.
            DataTable dt = null;
            try
            {
                DataView dv = new DataView(this.dt);
                dv.RowFilter = "Date >= #" + dateRange.start.ToString("yyyy/MM/dd") + "#" +
                               " AND Date <= #" + dateRange.end.ToString("yyyy/MM/dd") + "#";
                dv.Sort = "Date, DateNo, FileNo, No";
                dt = dv.ToTable();

                //SQLで生成される無番のデータを通番で更新する。
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["Sn"] = i + 1;
                }
            }
            catch (Exception)
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// Returns running totals of vList, each value scaled by tick*1000/3600 before adding.
        /// Example: tick 1 and values 36, 36 give 10, 20. An empty list gives an empty array.
        /// </summary>
        public float[] CalcDList(float tick, float[] vList)
        {
            float[] dList = new float[vList.Length];
            float d = 0;
            for (int i = 0; i < vList.Length; i++)
            {
                d += vList[i] * tick * 1000 / 3600;
                dList[i] = d;
            }
            return dList;
        }

        public bool CheckDataRangeCount(DataMst.DateRange dateRange)
        {
            GetDateRangeCount(dateRange);
            return true;
        }
        
        public void SetDateDataTable(string[] headers)
        {
            // An empty RowFilter lets every row of dt through.
            SetDateDataTable(headers, "");
        }

        /// <summary>
        /// Groups the rows by calendar day in Date order, and for each header column writes one row
        /// with the day's row count and the max, average and min of that day's nonzero values.
        /// </summary>
        public void SetDateDataTable(string[] headers, string filter)
        {
            int numCol = headers.Length;
            DataView dv = new DataView(dt);
            dv.RowFilter = filter;
            dv.Sort = "Date";
            DataTable dtSort = dv.ToTable();

            DataTable dtDate = new DataTable();

            dtDate.TableName = "dateMaxAveMin";
            dtDate.Columns.Add("Date", typeof(DateTime));
            dtDate.Columns.Add("Count", typeof(int));
            foreach (string str in headers)
            {
                dtDate.Columns.Add(str + "max", typeof(float));
                dtDate.Columns.Add(str + "ave", typeof(float));
                dtDate.Columns.Add(str + "min", typeof(float));
            }

            DateTime nextDate = new DateTime(2000, 1, 1);

            DateTime endTime = new DateTime(2000, 1, 1);

            int dtCnt = 0;
            // Counts the nonzero values per column; it is the divisor for the average, so zeros do
            // not lower it.
            int[] exceptCnt = new int[numCol];
            float[] max = new float[numCol];
            float[] min = new float[numCol];
            float[] sum = new float[numCol];
            float[] tag = new float[numCol];

            bool first = true;
            bool dayEnded = false;

            // The first row of a group resets the accumulators, each row adds its nonzero values,
            // and the group is written out when the next row falls on another day or the last row
            // is reached.
            for (int i = 0; i < dtSort.Rows.Count; i++)
            {
                if (first)
                {
                    first = false;
                    if (i == 0)
                    {
                        // The first row sets the day of the first group. Later groups take
                        // nextDate, which already holds the next row's date.
                        endTime = nextDate = (DateTime)dtSort.Rows[i]["Date"];
                    }
                    else
                    {
                        endTime = nextDate;
                    }

                    dtCnt = 0;
                    for (int j = 0; j < numCol; j++)
                    {
                        exceptCnt[j] = 0;
                        max[j] = float.MinValue;
                        min[j] = float.MaxValue;
                        sum[j] = 0;
                    }
                }

                for (int j = 0; j < numCol; j++)
                {
                    // Unboxing needs each header column to hold float values; another type or
                    // DBNull throws, and nothing here catches it.
                    tag[j] = (float)dtSort.Rows[i][headers[j]];
                    if (0 != tag[j])
                    {
                        exceptCnt[j]++;
                        sum[j] += tag[j];
                        if (tag[j] < min[j]) min[j] = tag[j];
                        if (tag[j] > max[j]) max[j] = tag[j];
                    }
                }
                dtCnt++;

                if (i == dtSort.Rows.Count - 1)
                {
                    dayEnded = true;
                    first = true;
                }
                else
                {
                    nextDate = (DateTime)dtSort.Rows[i + 1]["Date"];
                    // Only year, month and day are compared, so rows at 10:00 and 23:00 on the
                    // same day fall in one group.
                    if ((nextDate.Year != endTime.Year) ||
                        (nextDate.Month != endTime.Month) ||
                        (nextDate.Day != endTime.Day))
                    {
                        dayEnded = true;
                        first = true;
                    }
                }

                if (dayEnded)
                {
                    dayEnded = false;
                    DataRow dr = dtDate.NewRow();
                    // Stores the full DateTime of the group's first row, time of day included.
                    dr["Date"] = endTime;
                    dr["Count"] = dtCnt;
                    for (int j = 0; j < numCol; j++)
                    {
                        // A column that was zero on every row of the day keeps its initial
                        // extremes and is written as 0. Example: values 0, 4, 6 give max 6, ave 5,
                        // min 4.
                        dr[headers[j] + "max"] = (max[j] == float.MinValue) ? 0 : max[j];
                        dr[headers[j] + "ave"] = (exceptCnt[j] == 0) ? 0 : sum[j] / exceptCnt[j];
                        dr[headers[j] + "min"] = (min[j] == float.MaxValue) ? 0 : min[j];
                        if (dtCnt < exceptCnt[j]) dtCnt = exceptCnt[j];
                    }
                    dtDate.Rows.Add(dr);
                }
            }

            // Clearing the old table empties it for any caller still holding a reference to it,
            // before the new table replaces it.
            if (this.dtDate == null)
            {
                this.dtDate = new DataTable();
            }
            else
            {
                this.dtDate.Clear();
            }
            this.dtDate = dtDate;
        }
    }
}
