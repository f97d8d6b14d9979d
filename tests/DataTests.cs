/*
 * Runs xUnit facts on the record classes. Most facts write the sample device files into a folder
 * from Ui.TempDir with Samples.WriteAll, import one with FileToTable under a chosen day and
 * DateNo, and merge the rows into the object's dt table. The method under test (CheckAddM1D, Write
 * and Read, GetDateRangeWithLimit, CalcSprintIndicators or the DataUtil name helpers) is then
 * called and its result compared with fixed values. Each fact builds its own data objects.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace MstRecord.Tests
{
    /// <summary>
    /// The rules that import and the views rest on: DateNo numbering, the data files' round trip,
    /// the file-name rule, the week limit's edge and the sprint indicators.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void DateNoCountsUpPerDayAndStopsAfter99()
        {
            string src = Ui.TempDir();
            Samples.WriteAll(src);
            string file = Path.Combine(src, "mst1b101.m1d");
            DateTime day = new DateTime(2026, 3, 1);
            DataPitching data = new DataPitching();

            // An empty table gives 0. With DateNo 0 and 5 merged, the next is 6, one past the
            // highest rather than the import count of 2; another day starts again at 0.
            Assert.Equal(0, data.CheckAddM1D(day));
            data.dt.Merge(data.FileToTable(file, day, 0));
            data.dt.Merge(data.FileToTable(file, day, 5));
            Assert.Equal(6, data.CheckAddM1D(day));
            Assert.Equal(0, data.CheckAddM1D(day.AddDays(1)));
            // Once 99 is taken, the day has no number left and -1 is expected.
            data.dt.Merge(data.FileToTable(file, day, 99));
            Assert.Equal(-1, data.CheckAddM1D(day));
        }

        [Fact]
        public void EachKindSurvivesWriteAndRead()
        {
            string src = Ui.TempDir();
            string dir = Ui.TempDir();
            Samples.WriteAll(src);
            DateTime day = new DateTime(2026, 3, 1);
            DataMst[] kinds = { new DataPitching(), new DataBatting(), new DataGolf(), new DataSprint(), new DataCar() };
            DataMst[] read = { new DataPitching(), new DataBatting(), new DataGolf(), new DataSprint(), new DataCar() };
            ((DataSprint)kinds[3]).keepCond = ((DataSprint)read[3]).keepCond = new Mst.Setting().GetSprintMaxSpeedCnd();
            // The arrays are index-aligned: files[i] is imported into kinds[i], and values[i] is a
            // column of that kind to compare.
            string[] files = { "mst1b101.m1d", "mst1b201.m1d", "mst1gl01.m1d", "mst1sp.m1d", "mst1cr.m1d" };
            string[] values = { "初速", "バット", "推定飛距離", "最高速度", "最高速度" };
            for (int i = 0; i < kinds.Length; i++)
            {
                kinds[i].dt.Merge(kinds[i].FileToTable(Path.Combine(src, files[i]), day, 2));
                kinds[i].Write(dir);
            }
            for (int i = 0; i < read.Length; i++)
            {
                Assert.True(read[i].Read(dir));
                Assert.Equal(kinds[i].dt.Rows.Count, read[i].dt.Rows.Count);
                // DateNo must come back as the 2 given to FileToTable, with Date and DateId
                // unchanged.
                int last = read[i].dt.Rows.Count - 1;
                Assert.Equal(day, read[i].dt.Rows[last]["Date"]);
                Assert.Equal(2, read[i].dt.Rows[last]["DateNo"]);
                Assert.Equal(kinds[i].dt.Rows[last]["DateId"], read[i].dt.Rows[last]["DateId"]);
                Assert.Equal(kinds[i].dt.Rows[last][values[i]], read[i].dt.Rows[last][values[i]]);
            }
            // 終速's flag was 0, so 速度差 stays 0 once re-read from the data file.
            Assert.Equal(0f, read[0].dt.Rows[1]["速度差"]);
            // These indices rely on the sample content: the golf sample's third shot is an I7 and
            // the sprint sample's second run has 40 samples.
            Assert.Equal("I7", read[2].dt.Rows[2]["クラブ"]);
            // Arrays compare element by element, so the whole speed series must survive the round
            // trip.
            Assert.Equal((float[])kinds[3].dt.Rows[1]["速度列"], (float[])read[3].dt.Rows[1]["速度列"]);
            Assert.Equal(40, read[3].dt.Rows[1]["データ数"]);
            Assert.Equal((float[])kinds[4].dt.Rows[0]["速度列"], (float[])read[4].dt.Rows[0]["速度列"]);
        }

        [Fact]
        public void ADataFileThatDoesNotLoadOrSaveWholeSaysSo()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, new DataPitching().DATA_FILENAME);
            string header = "Date,DateNo,FileNo,No,初速,終速,区間,補正角\r\n";
            string row = "03/01/2026 00:00:00,0,1,1,140.5,128,18.4,2\r\n";
            System.Text.Encoding sjis = System.Text.Encoding.GetEncoding("Shift_JIS");
            DataPitching data = new DataPitching();

            // An unclosed quote, and a row without its values.
            foreach (string bad in new[] { "\"140.5,128,18.4,2\r\n", "03/01/2026 00:00:00,0,1,2\r\n" })
            {
                // Each bad line follows a good row, yet Read must return false, so one good row is
                // not enough.
                File.WriteAllText(file, header + row + bad, sjis);
                Assert.False(data.Read(dir));
            }
            File.WriteAllText(file, header + row, sjis);
            Assert.True(data.Read(dir));
            // One row after the failed reads shows they left no rows in dt.
            Assert.Equal(1, data.dt.Rows.Count);

            Assert.False(data.Write(Path.Combine(dir, "missing")));
            Assert.True(data.Write(dir));
        }

        [Fact]
        public void ATextCellKeepsItsCommaAndACarBlockWithoutItsAngleIsSkipped()
        {
            string dir = Ui.TempDir();
            Samples.WriteAll(dir);
            DataGolf golf = new DataGolf();
            golf.dt.Merge(golf.FileToTable(Path.Combine(dir, "mst1gl01.m1d"), new DateTime(2026, 3, 1), 0));
            // A bare comma would split the row; all three shots must come back with the value
            // intact.
            golf.dt.Rows[0]["クラブ"] = "W1,2";
            Assert.True(golf.Write(dir));
            Assert.True(golf.Read(dir));
            Assert.Equal(3, golf.dt.Rows.Count);
            Assert.Equal("W1,2", golf.dt.Rows[0]["クラブ"]);

            // The first block's property line has the count alone; the second block is read.
            string car = Path.Combine(dir, "mst1cr.m1d");
            string[] speeds = new string[100];
            // Each block has ten 6s then ninety 0s, so a block that is read tops out at 6.
            for (int i = 0; i < speeds.Length; i++) speeds[i] = i < 10 ? "6" : "0";
            File.WriteAllLines(car, new[] { "M1CR10", "10" }.Concat(speeds).Concat(new[] { "10,0.0" }).Concat(speeds));
            DataTable rows = new DataCar().FileToTable(car, new DateTime(2026, 3, 1), 0);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(6f, rows.Rows[0]["最高速度"]);
        }

        [Fact]
        public void FileNamesGiveFileNumbersAndRecordsTheirDateIds()
        {
            DataUtil util = new DataUtil();
            Assert.Equal(7, util.GetFileNameToFileNo("/sd/mst1/mst1b107.m1d"));
            Assert.Equal(int.MaxValue, util.GetFileNameToFileNo("/sd/mst1/x.m1d"));
            // The date is written as yy/MM/dd, the next two arguments as two digits after
            // underscores, and the last as three digits in brackets: 1, 3 and 7 give _01_03 [007].
            Assert.Equal("26/01/05_01_03 [007]", util.MakeDateId(new DateTime(2026, 1, 5), 1, 3, 7));
        }

        [Fact]
        public void PeriodKeepsASpanUnderAWeekWhole()
        {
            string src = Ui.TempDir();
            Samples.WriteAll(src);
            DateTime end = new DateTime(2026, 3, 21);
            DataPitching data = new DataPitching();
            data.dt.Merge(data.FileToTable(Path.Combine(src, "mst1b101.m1d"), end.AddDays(-3), 0));
            data.dt.Merge(data.FileToTable(Path.Combine(src, "mst1b101.m1d"), end, 0));
            // Three days apart is under a week, so both ends stay: the start is the earlier day
            // and the end the later.
            DataMst.DateRange range = data.GetDateRangeWithLimit();
            Assert.Equal(end.AddDays(-3), range.start);
            Assert.Equal(end, range.end);
        }

        [Fact]
        public void SprintIndicatorsFollowThePeakTheHoldAndThe200mCap()
        {
            DataSprint sprint = new DataSprint();
            sprint.keepCond = new Mst.Setting().GetSprintMaxSpeedCnd();
            Assert.Equal(-2f, sprint.keepCond);

            // Up to 30 km/h at sample 14, held, then under 28 from sample 30.
            float[] v = new float[400];
            for (int i = 0; i < 40; i++) v[i] = i < 30 ? Samples.SprintSpeed(i) : 27f;
            float sMax, st0, sd0, st1, sd1;
            // After the outs come the time per sample (0.1 s), the speeds, and how many of them
            // count (40 of the 400).
            sprint.CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, 0.1f, v, 40);
            Assert.Equal(30f, sMax);
            Assert.Equal(1.5f, st0);
            Assert.Equal(1.6f, st1);

            // 100 km/h for 40 s passes 200 m, where the distance stops.
            for (int i = 0; i < 400; i++) v[i] = 100f;
            sprint.CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, 0.1f, v, 400);
            // 3 and 197 add up to the 200 m cap, though 40 s at 100 km/h would cover about 1111 m.
            Assert.Equal(3f, sd0);
            Assert.Equal(197f, sd1);

            sprint.keepCond = 0;
            sprint.CalcSprintIndicators(out sMax, out st0, out sd0, out st1, out sd1, 0.1f, v, 400);
            // keepCond 0 turns the same speeds into sMax 0, so the result depends on keepCond and
            // not only on the speeds.
            Assert.Equal(0f, sMax);
        }
    }
}
