using System.IO;
using System.Linq;

namespace MstRecord.Tests
{
    /// <summary>
    /// .m1d files of the five kinds as the device writes them to its SD card.
    /// </summary>
    public static class Samples
    {
        /// <summary>
        /// Sprint speeds: up by 2 km/h a tick to 30 at 1.5 s, then held.
        /// </summary>
        public static float SprintSpeed(int i)
        {
            return i < 15 ? 2f * (i + 1) : 30f;
        }

        public static void WriteAll(string dir)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "mst1b101.m1d"), new[] {
                "140.5,128.0,18.4,2.0,1,1,1",
                "130.0,120.0,18.4,1.0,1,0,1",
                "0,0,0,0,0,0,0" });
            File.WriteAllLines(Path.Combine(dir, "mst1b201.m1d"), new[] {
                "100.0,120.0,140.0,0,1,1,1" });
            File.WriteAllLines(Path.Combine(dir, "mst1gl01.m1d"), new[] {
                "42.0,60.0,230,1.43,W1",
                "40.0,58.0,220,1.45,1W",
                "35.0,50.0,150,1.43,I7" });
            // Two sprint blocks of 400 value lines after the header, 20 and 40 samples each.
            File.WriteAllLines(Path.Combine(dir, "mst1sp.m1d"), new[] { "M1SP10" }
                .Concat(new[] { "20," }).Concat(Enumerable.Range(0, 400).Select(i => (i < 20 ? SprintSpeed(i) : 0).ToString()))
                .Concat(new[] { "40," }).Concat(Enumerable.Range(0, 400).Select(i => (i < 40 ? SprintSpeed(i) : 0).ToString())));
            // One car block: 10 speeds at 0.5 s, peaking at 60 km/h.
            File.WriteAllLines(Path.Combine(dir, "mst1cr.m1d"), new[] { "M1CR10", "10,0.0" }
                .Concat(Enumerable.Range(0, 100).Select(i => (i < 10 ? 6 * (i + 1) : 0).ToString())));
        }
    }
}
