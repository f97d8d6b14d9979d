// Stands in for the measuring device (a handheld unit on a USB virtual serial port, not present here).
// It listens on a free loopback TCP port, publishes that port (see ../Ports/DevicePorts.cs) under the
// device name the program looks for, read from the built program, and answers the frame protocol of
// src/Mst.cs in the layouts Mst's makeMsg* methods write and its anl* methods read.
// Measurements come only from Feed (one line each; Program feeds it standard input):
//   b1 V0 V1 D T | b2 V0 VB V1 T | golf HEAD BALL DIST MEET CLUB | sprt V1 V2 ... | car T V1 V2 ...
// with "-" for an invalid value. A line switches the device to its mode, becomes the current result
// (count + 1) and joins that mode's history.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Mode = MstRecord.Mst.MeasCtrl.MeasMode;

namespace MstRecord.Stubs
{
    public class Device
    {
        const byte STX = 0x02;
        const byte ETX = 0x03;
        const byte RD = 0x20;
        const byte WR = 0x21;
        const byte INI = 0x22;
        const byte CTL = 0x23;
        const byte VER = 0x40;
        const byte MODE = 0x41;
        const byte MEAS = 0x42;
        const byte STAT = 0x43;
        const byte LCL = 0x45;
        const byte RES = 0x46;
        const byte NHIS = 0x47;
        const byte HIST = 0x48;
        const byte INIH = 0x49;
        const byte SET = 0x4A;
        const byte NOC = 0x4B;
        const int MAX_PLEN = 1024 - 7;

        // error codes, sent in two bytes after CMD1 | 0x80
        const int ErrUnknownCommand = 1;
        const int ErrBcc = 2;
        const int ErrParameter = 3;

        /// <summary>Golf history goes out in four blocks of this many 8-byte records.</summary>
        static readonly int[] GolfBlockSize = { 126, 125, 125, 124 };

        readonly object gate = new object();
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        Mode mode = Mode.none;
        bool measuring;
        byte signalFilter;
        bool remote;
        int count;
        byte[] settings = FactorySettings();
        bool resultValid;
        Mode resultMode;
        int resultNum;
        byte[] result = new byte[0];
        readonly Dictionary<Mode, List<byte[]>> histories = new Dictionary<Mode, List<byte[]>>
        {
            { Mode.b1, new List<byte[]>() },
            { Mode.b2, new List<byte[]>() },
            { Mode.golf, new List<byte[]>() },
            { Mode.sprt, new List<byte[]>() },
            { Mode.car, new List<byte[]>() },
        };

        public int TcpPort { get; private set; }

        public string PortName
        {
            get { return DevicePorts.PortName(TcpPort); }
        }

        /// <summary>The name the program looks for among the serial ports (Mst.DEVICE_NAME).</summary>
        public static string DeviceName
        {
            get
            {
                return (string)typeof(Mst).GetField("DEVICE_NAME", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            }
        }

        /// <summary>Listens on a free loopback port and publishes it; returns once published.</summary>
        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            var accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
            DevicePorts.Publish(TcpPort, DeviceName);
        }

        public void Stop()
        {
            DevicePorts.Unpublish(TcpPort);
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                {
                    c.Close();
                }
                clients.Clear();
            }
        }

        /// <summary>Takes one measurement line (formats at the top of this file).</summary>
        public void Feed(string line)
        {
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
            {
                return;
            }
            Mode m;
            byte[] record;
            int vNum = 0;
            switch (w[0])
            {
                case "b1":
                case "b2":
                    Need(w, 5, 5);
                    m = w[0] == "b1" ? Mode.b1 : Mode.b2;
                    // three speeds/distance in whole units, then the time in bits 0-4 and a valid bit each in 5-7
                    record = new byte[] {
                        (byte)Whole(w[1], 255), (byte)Whole(w[2], 255), (byte)Whole(w[3], 255),
                        (byte)(Whole(w[4], 31) | Valid(w[1]) << 5 | Valid(w[2]) << 6 | Valid(w[3]) << 7) };
                    break;
                case "golf":
                    Need(w, 6, 6);
                    m = Mode.golf;
                    record = new byte[8];
                    Word(record, 0, Whole(w[1], 10, 65535));
                    Word(record, 2, Whole(w[2], 10, 65535));
                    Word(record, 4, Whole(w[3], 1, 65535));
                    record[6] = (byte)Whole(w[4], 100, 255);
                    record[7] = (byte)Club(w[5]);
                    break;
                case "sprt":
                    Need(w, 2, 1 + Mst.ResultSprint.V_NUM_MAX);
                    m = Mode.sprt;
                    vNum = w.Length - 1;
                    record = new byte[Mst.ResultSprint.V_NUM_MAX];
                    for (int i = 0; i < vNum; i++)
                    {
                        record[i] = (byte)Whole(w[1 + i], 4, 255); // 0.25 m/s units
                    }
                    break;
                case "car":
                    Need(w, 3, 2 + Mst.ResultCar.V_NUM_MAX);
                    m = Mode.car;
                    vNum = w.Length - 2;
                    record = new byte[Mst.ResultCar.V_NUM_MAX * 2 + 1];
                    for (int i = 0; i < vNum; i++)
                    {
                        Word(record, i * 2, Whole(w[2 + i], 1, 65535));
                    }
                    record[Mst.ResultCar.V_NUM_MAX * 2] = (byte)Whole(w[1], 255);
                    break;
                default:
                    throw new FormatException("unknown kind '" + w[0] + "' (b1, b2, golf, sprt, car)");
            }
            lock (gate)
            {
                List<byte[]> history = histories[m];
                history.Add(record);
                if (history.Count > HistoryMax(m))
                {
                    history.RemoveAt(0);
                }
                mode = m;
                count++;
                resultValid = true;
                resultMode = m;
                result = record;
                resultNum = (m == Mode.sprt || m == Mode.car) ? vNum : history.Count - 1;
            }
        }

        /// <summary>Writes one reply frame; tests may override it to cut or spoil frames.</summary>
        protected virtual void Send(Stream stream, byte[] frame)
        {
            stream.Write(frame, 0, frame.Length);
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                lock (clients)
                {
                    clients.Add(client);
                }
                var serve = new Thread(() => Serve(client));
                serve.IsBackground = true;
                serve.Start();
            }
        }

        void Serve(TcpClient client)
        {
            var frame = new List<byte>();
            var buf = new byte[1024];
            try
            {
                NetworkStream stream = client.GetStream();
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        byte c = buf[i];
                        if (frame.Count == 0 && c != STX)
                        {
                            continue;
                        }
                        frame.Add(c);
                        if (frame.Count < 5)
                        {
                            continue;
                        }
                        int plen = frame[3] | frame[4] << 8;
                        if (plen > MAX_PLEN || (frame.Count == plen + 6 && c != ETX))
                        {
                            frame.Clear();
                        }
                        else if (frame.Count == plen + 7)
                        {
                            Send(stream, Answer(frame.ToArray()));
                            frame.Clear();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // the program closed the port, or Stop closed it
            }
            client.Close();
            lock (clients)
            {
                clients.Remove(client);
            }
        }

        /// <summary>The reply to one whole frame (STX to BCC).</summary>
        byte[] Answer(byte[] frame)
        {
            byte c1 = frame[1];
            byte c2 = frame[2];
            byte bcc = 0;
            foreach (byte b in frame)
            {
                bcc ^= b;
            }
            if (bcc != 0)
            {
                return Error(c1, c2, ErrBcc);
            }
            var p = new byte[frame.Length - 7];
            Array.Copy(frame, 5, p, 0, p.Length);
            lock (gate)
            {
                remote = c2 != LCL;
                switch (c1 << 8 | c2)
                {
                    case CTL << 8 | VER: return Frame(c1, c2, Version());
                    case CTL << 8 | MODE: return SetMode(c1, c2, p);
                    case CTL << 8 | MEAS: return Measure(c1, c2, p);
                    case CTL << 8 | STAT: return Frame(c1, c2, Status());
                    case CTL << 8 | LCL: return Frame(c1, c2);
                    case RD << 8 | RES: return Frame(c1, c2, Result());
                    case RD << 8 | NHIS: return Frame(c1, c2, HistoryCounts());
                    case RD << 8 | HIST: return History(c1, c2, p, false);
                    case INI << 8 | HIST: return History(c1, c2, p, true);
                    case INI << 8 | INIH:
                        foreach (List<byte[]> history in histories.Values)
                        {
                            history.Clear();
                        }
                        return Frame(c1, c2);
                    case RD << 8 | SET: return Frame(c1, c2, settings);
                    case WR << 8 | SET:
                        if (p.Length != settings.Length)
                        {
                            return Error(c1, c2, ErrParameter);
                        }
                        settings = p;
                        return Frame(c1, c2, settings);
                    case INI << 8 | SET:
                        settings = FactorySettings();
                        return Frame(c1, c2, settings);
                    case INI << 8 | NOC:
                        count = 0;
                        return Frame(c1, c2);
                }
            }
            return Error(c1, c2, ErrUnknownCommand);
        }

        static byte[] Version()
        {
            // type (10), date (10), number (4), ASCII
            string date = File.GetLastWriteTime(typeof(Device).Assembly.Location).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            return Encoding.ASCII.GetBytes("stand-in".PadRight(10) + date.PadRight(10) + "0001");
        }

        byte[] SetMode(byte c1, byte c2, byte[] p)
        {
            if (p.Length < 1 || p[0] > (byte)Mode.car)
            {
                return Error(c1, c2, ErrParameter);
            }
            if ((Mode)p[0] != mode)
            {
                mode = (Mode)p[0];
                resultValid = false;
            }
            return Frame(c1, c2, (byte)mode);
        }

        byte[] Measure(byte c1, byte c2, byte[] p)
        {
            if (p.Length < 1)
            {
                return Error(c1, c2, ErrParameter);
            }
            // bit 0 start, bit 1 signal, bits 2-3 filter
            measuring = (p[0] & 0x01) != 0;
            signalFilter = (byte)(p[0] & 0x0E);
            return Frame(c1, c2, (byte)((measuring ? 1 : 0) | signalFilter));
        }

        byte[] Status()
        {
            // flags: bit 0 USB power, 1 measuring, 2 mic power, 3 SD card, 4-5 battery, 6 USB link, 7 remote
            int flags = 0x01 | (measuring ? 0x02 | 0x04 : 0) | 3 << 4 | 0x40 | (remote ? 0x80 : 0);
            return new byte[] { 0, (byte)mode, 0, (byte)flags, 0, (byte)(count & 0x7f) };
        }

        byte[] Result()
        {
            // count and measuring, mode with result valid and history valid, number, then the record
            Mode m = resultValid ? resultMode : mode;
            byte[] r = new byte[4 + (resultValid ? result.Length : 0)];
            r[0] = (byte)(count & 0x7f | (measuring ? 0x80 : 0));
            r[1] = (byte)((int)m | (resultValid ? 0x30 : 0));
            if (resultValid)
            {
                Word(r, 2, resultNum);
                Array.Copy(result, 0, r, 4, result.Length);
            }
            return r;
        }

        byte[] HistoryCounts()
        {
            var r = new byte[6];
            Word(r, 0, histories[Mode.b1].Count);
            Word(r, 2, histories[Mode.b2].Count);
            Word(r, 4, histories[Mode.golf].Count);
            return r;
        }

        byte[] History(byte c1, byte c2, byte[] p, bool clear)
        {
            // request: mode, block; reply: mode, block, count, then every slot of the records (none for
            // a clear; none for sprint and car either, as Mst reads no records for them)
            if (p.Length < 2 || !histories.ContainsKey((Mode)p[0]) || ((Mode)p[0] == Mode.golf && p[1] >= GolfBlockSize.Length))
            {
                return Error(c1, c2, ErrParameter);
            }
            List<byte[]> history = histories[(Mode)p[0]];
            if (clear)
            {
                history.Clear();
            }
            int top = 0;
            int num = 0;
            int slots = 0;
            if (!clear && (Mode)p[0] == Mode.golf)
            {
                for (int b = 0; b < p[1]; b++)
                {
                    top += GolfBlockSize[b];
                }
                slots = GolfBlockSize[p[1]];
                num = Math.Max(0, Math.Min(slots, history.Count - top));
            }
            else if (!clear && ((Mode)p[0] == Mode.b1 || (Mode)p[0] == Mode.b2))
            {
                slots = HistoryMax((Mode)p[0]);
                num = history.Count;
            }
            var r = new List<byte> { p[0], p[1], (byte)(history.Count & 0xff), (byte)(history.Count >> 8) };
            for (int i = top; i < top + num; i++)
            {
                r.AddRange(history[i]);
            }
            // Mst decodes every slot of the reply, so the slots past the history are sent as zeros.
            r.AddRange(new byte[(slots - num) * ((Mode)p[0] == Mode.golf ? 8 : 4)]);
            return Frame(c1, c2, r.ToArray());
        }

        static int HistoryMax(Mode m)
        {
            switch (m)
            {
                case Mode.b1: return Mst.ResultPitching.RESULT_NUM_MAX;
                case Mode.b2: return Mst.ResultBatting.RESULT_NUM_MAX;
                case Mode.golf: return Mst.ResultGolf.RESULT_NUM_MAX;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// Mst.Setting's defaults as the program's own makeMsgSet encodes them for a write: the 56
        /// parameter bytes of a settings frame. The Mst form is not constructed, only its encoder run.
        /// </summary>
        static byte[] FactorySettings()
        {
            var mst = (Mst)FormatterServices.GetUninitializedObject(typeof(Mst));
            GC.SuppressFinalize(mst);
            mst.setting = new Mst.Setting();
            var buf = new byte[64];
            object[] args = { buf, 0, WR, SET };
            typeof(Mst).GetMethod("makeMsgSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mst, args);
            var p = new byte[(int)args[1]];
            Array.Copy(buf, 5, p, 0, p.Length);
            return p;
        }

        static byte[] Frame(byte c1, byte c2, params byte[] p)
        {
            var f = new byte[p.Length + 7];
            f[0] = STX;
            f[1] = c1;
            f[2] = c2;
            Word(f, 3, p.Length);
            Array.Copy(p, 0, f, 5, p.Length);
            f[p.Length + 5] = ETX;
            for (int i = 0; i < p.Length + 6; i++)
            {
                f[p.Length + 6] ^= f[i];
            }
            return f;
        }

        static byte[] Error(byte c1, byte c2, int code)
        {
            return Frame((byte)(c1 | 0x80), c2, (byte)(code & 0xff), (byte)(code >> 8));
        }

        static void Word(byte[] buf, int offset, int value)
        {
            buf[offset] = (byte)(value & 0xff);
            buf[offset + 1] = (byte)((value >> 8) & 0xff);
        }

        static void Need(string[] w, int min, int max)
        {
            if (w.Length < min || w.Length > max)
            {
                throw new FormatException(w[0] + ": " + (min - 1) + (max > min ? " to " + (max - 1) : "") + " values expected");
            }
        }

        static int Valid(string word)
        {
            return word == "-" ? 0 : 1;
        }

        static int Whole(string word, int max)
        {
            return Whole(word, 1, max);
        }

        /// <summary>The value times scale, rounded; "-" gives 0.</summary>
        static int Whole(string word, double scale, int max)
        {
            if (word == "-")
            {
                return 0;
            }
            double v = double.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
            int n = (int)Math.Round(v * scale);
            if (n < 0 || n > max)
            {
                throw new FormatException(word + " is out of range (0 to " + max / scale + ")");
            }
            return n;
        }

        /// <summary>A club by number (0-13) or by name as in Mst.Setting.golfClubName without the underscore (7I, User1).</summary>
        static int Club(string word)
        {
            int n;
            if (int.TryParse(word, out n) && Enum.IsDefined(typeof(Mst.Setting.golfClubName), n))
            {
                return n;
            }
            foreach (Mst.Setting.golfClubName c in Enum.GetValues(typeof(Mst.Setting.golfClubName)))
            {
                if (string.Equals(c.ToString(), "_" + word, StringComparison.OrdinalIgnoreCase))
                {
                    return (int)c;
                }
            }
            throw new FormatException("unknown club '" + word + "'");
        }
    }
}
