/*
 * Drives a measuring device over a serial port from a WinForms console. It builds command frames,
 * writes them, parses reply frames byte by byte and decodes their parameters into the public ver,
 * status, measResult, hist and setting objects. Each public Cmd_ method calls
 * TxCmdAndWaitResponse, which waits until sending is free, has makeMsgAndTx frame and write the
 * command, then pumps the message loop until the matching reply flag is set.
 * serialPort_DataReceived assembles a frame and sets rxDone; timerCom_Tick then logs it and hands
 * it to analyzeMsg, which decodes it and sets the flag, while also counting down the send gap and
 * reply timeout that gate the next send. Log text collects in a StringBuilder that timerCmd_Tick
 * moves into the text box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace MstRecord
{
    public partial class Mst : Form
    {
        /**
         * MST通信定数
         * フレーム全体のフォーマットは
         * （フレームフォーマット）
         * STX  CMD1    CMD2      LEN_L LEN_H... PRM1  〜 PRM_n...   ETX    BCC
         * 02h  01-nh   01-nh    00-ffh     00-ffh   00-ffh           03h    00-ffh
         */
        const byte STX = 0x02;
        /// <summary>
        /// ETX closes the parameter area and is followed by the BCC byte, which calcBcc computes
        /// over every byte before it.
        /// </summary>
        const byte ETX = 0x03;
        /// <summary>
        /// CMD1 goes in frame byte 1; analyzeMsg treats a reply whose CMD1 has bit 7 set as an
        /// error reply, and none of these request codes has that bit set.
        /// </summary>
        const byte CMD1_RD = 0x20; // 読み込み
        const byte CMD1_WR = 0x21; // 書き込み
        const byte CMD1_INI = 0x22; // 初期化書き込み
        const byte CMD1_CTL = 0x23; // 制御
        const byte CMD1_FAC = 0x24; // ファクトリコマンド
        const byte CMD1_DEV = 0x25;

        /// <summary>
        /// CMD2 selects both how makeMsgAndTx builds the parameter area and which decoder and reply
        /// flag analyzeMsg uses; one CMD2 can pair with several CMD1 values, for example CMD2_HIST
        /// with CMD1_RD to read history and with CMD1_INI to clear it.
        /// </summary>
        const byte CMD2_VER = 0x40; // バージョン情報取得
        const byte CMD2_MODE = 0x41; // 計測モード設定
        const byte CMD2_MEAS = 0x42; // 計測制御
        const byte CMD2_STAT = 0x43; // 状態取得
        const byte CMD2_IDR = 0x44; // SDカード情報取得
        const byte CMD2_LCL = 0x45; // ローカル
        const byte CMD2_RES = 0x46; // 結果取得
        const byte CMD2_NHIS = 0x47; // 履歴数取得
        const byte CMD2_HIST = 0x48; // 履歴取得
        const byte CMD2_INIH = 0x49; // 履歴初期化
        const byte CMD2_SET = 0x4A; // 本体パラメータ
        const byte CMD2_NOC = 0x4B; // カウント無し設定

        // フレームフォーマット内ビット定義
        const int POS_STX = 0;
        const int POS_CMD1 = 1;
        const int POS_CMD2 = 2;
        /// <summary>
        /// The parameter length is a little-endian 16-bit value in bytes 3 and 4, and parameters
        /// start at byte 5, so a frame with n parameter bytes is n + 7 bytes long: five header
        /// bytes, the parameters, ETX and BCC.
        /// </summary>
        const int POS_PLEN = 3;
        const int POS_PRM = 5;

        /// <summary>
        /// 64 bytes holds the largest frame sent here, the settings frame of 56 parameter bytes
        /// plus 7, which is 63 bytes.
        /// </summary>
        const int TX_BUF_SIZE = 64;
        /// <summary>
        /// Both times are in milliseconds and timerCom_Tick counts them down in steps of
        /// timerCom.Interval; the designer leaves Interval at the Timer default of 100 ms, so the
        /// 80 ms gap clears on the first tick and the 400 ms timeout after four.
        /// </summary>
        const int TX_INTERVAL_TIME = 80;

        /// <summary>
        /// serialPort_DataReceived drops any frame whose header announces more than RX_BUF_SIZE - 7
        /// = 1017 parameter bytes.
        /// </summary>
        const int RX_BUF_SIZE = 1024;
        const int RX_TIMEOUT_TIME = 400;



        /// <summary>
        /// Position in the receive state machine of serialPort_DataReceived: one state per frame
        /// field, with WaitPrm held for every parameter byte.
        /// </summary>
        private enum rxStat_t
        {
            WaitStx = 0,
            WaitC1,
            WaitC2,
            WaitLenL,
            WaitLenH,
            WaitPrm,
            WaitEtx,
            WaitBcc,
        }

        /// <summary>
        /// Holds what the next outgoing command asks for: makeMsgMode sends measMode, makeMsgMeas
        /// packs start, signal and filter into one byte, and makeMsgHist sends measMode and
        /// histBlock; what the device reports back lands in Status instead.
        /// </summary>
        public class MeasCtrl
        {
            /// <summary>
            /// The numeric value is the mode byte on the wire; the mode button steps measMode from
            /// none through car and back, and anlRes reads it from the low four bits of a result
            /// reply.
            /// </summary>
            public enum MeasMode
            {
                none = 0, // 未設定
                b1 = 1, // 球初速１
                b2 = 2, // 球初速２
                sprt = 3, // スプリント
                golf = 4, // ゴルフ距離
                car = 5, // 車
                rsv0 = 6,
                rsv1 = 7,
                MAX = 8
            };
            /// <summary>
            /// makeMsgMeas sends sig1 as bit value 0 and any other value, none included, as 1;
            /// anlMeas maps the bit back to sig1 or sig2.
            /// </summary>
            public enum Signal
            {
                sig1 = 0,
                sig2 = 1,
                none
            };
            /// <summary>
            /// Sent and read as a two-bit field, so none with value 3 round-trips through
            /// makeMsgMeas and anlMeas as none. Field defaults are 0, so a new MeasCtrl requests
            /// sig1 and bw1.
            /// </summary>
            public enum Filter
            {
                bw1 = 0,
                bw2 = 1,
                bw3 = 2,
                none
            };
            public MeasMode measMode;
            public bool start;
            public Signal signal;
            public Filter filter;
            public int histBlock;
        }
        /// <summary>
        /// バージョン情報取得
        /// </summary>
        public class Ver
        {
            /// <summary>
            /// Filled by anlVer from three fixed-width ASCII fields of the version reply; the
            /// strings stay empty until such a reply is decoded.
            /// </summary>
            public string type = "";
            public string date = "";
            public string number = "";

            public override string ToString()
            {
                return type + " " + date + " " + number;
            }

        }

        /// <summary>
        /// 内部状態取得
        /// </summary>
        public class Status : ICloneable
        {
            /// <summary>
            /// -1 marks a value that no status or result reply has filled in yet; anlStat and
            /// anlRes overwrite these fields in place.
            /// </summary>
            public int sysMode  = -1;              // システム状態
            public int testMode = -1;              // テスト画面状態
            public MeasCtrl.MeasMode measMode;                       // 計測モード
            public bool measuring;              // 計測中フラグ
            public int measCount = -1;            // 計測合計回数
            public bool usbPwr;              // USB電源投入フラグ
            public bool msPwr;               // マイク電源投入フラグ
            public bool sdIn;                // SDカード挿入フラグ
            public int battLv;               // 現在電池レベル
            public bool usbOk;               // USB通信コネクタ接続フラグ
            public bool isRemote;            // リモート状態フラグ
            public bool golfMeasuring;       // ゴルフ計測中フラグ
            public bool sprintMeasuring;     // スプリント計測中フラグ
            public MeasCtrl.Signal signal = MeasCtrl.Signal.none;                // サウンド設定
            public MeasCtrl.Filter filter = MeasCtrl.Filter.none;               // 遮断周波数設定
            #region ICloneable メンバー

            /// <summary>
            /// Every field of Status is a value type, so MemberwiseClone yields a copy that later
            /// decoding cannot change.
            /// </summary>
            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion
            public Status Copy()
            {
                return (Status)Clone();
            }

            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(10000);
                buf.Append(" sysMode:" + sysMode.ToString()+Environment.NewLine);
                buf.Append(" testMode:" + testMode.ToString() + Environment.NewLine);
                buf.Append(" measMode:" + measMode.ToString() + Environment.NewLine);
                buf.Append(" measuring:" + measuring.ToString() + Environment.NewLine);
                buf.Append(" measCount:" + measCount.ToString() + Environment.NewLine);
                buf.Append(" usbPwr:" + usbPwr.ToString() + Environment.NewLine);
                buf.Append(" msPwr:" + msPwr.ToString() + Environment.NewLine);
                buf.Append(" sdIn:" + sdIn.ToString() + Environment.NewLine);
                buf.Append(" battLv:" + battLv.ToString() + Environment.NewLine);
                buf.Append(" usbOk:" + usbOk.ToString() + Environment.NewLine);
                buf.Append(" isRemote:" + isRemote.ToString() + Environment.NewLine);
                buf.Append(" golfMeasuring:" + golfMeasuring.ToString() + Environment.NewLine);
                buf.Append(" sprintMeasuring:" + sprintMeasuring.ToString() + Environment.NewLine);
                buf.Append(" signal:" + signal.ToString() + Environment.NewLine);
                buf.Append(" filter:" + filter.ToString() + Environment.NewLine);
                return buf.ToString();
            }

            /// <summary>
            /// Returns true as soon as any of the fifteen fields differs from stat, so a caller can
            /// compare a saved Copy with the live status to detect a change. A null stat throws
            /// NullReferenceException.
            /// </summary>
            public bool IsChanged(Status stat)
            {
                if (sysMode == stat.sysMode &&
                    testMode == stat.testMode &&
                    measMode == stat.measMode &&
                    measuring == stat.measuring &&
                    measCount == stat.measCount &&
                    usbPwr == stat.usbPwr &&
                    msPwr == stat.msPwr &&
                    sdIn == stat.sdIn &&
                    battLv == stat.battLv &&
                    usbOk == stat.usbOk &&
                    isRemote == stat.isRemote &&
                    golfMeasuring == stat.golfMeasuring &&
                    sprintMeasuring == stat.sprintMeasuring &&
                    signal == stat.signal &&
                    filter == stat.filter
                    )
                {
                    return false;
                }
                return true;
            }


        }

        /// <summary>
        /// The decoders overwrite fields of these objects in place on the UI thread whenever a
        /// reply is analyzed; a caller that needs a stable snapshot should take a Copy.
        /// </summary>
        public Ver ver = new Ver();
        public Status status = new Status();
        public MeasCtrl measCtrl = new MeasCtrl();
        public MeasResult measResult = new MeasResult();
        public Hist hist = new Hist();
        public Setting setting = new Setting();


        #region ResultData定義
        /// <summary>
        /// 投球データ
        /// </summary>
        public class ResultPitching : ICloneable
        {
            /// <summary>
            /// Sizes Hist.resPitching; anlHistB1 decodes that many four-byte records from one
            /// history reply.
            /// </summary>
            public const int RESULT_NUM_MAX = 200;
            public float v0;              // ボール初速度[km/h]
            public float v1;              // 直線上の最高速度[km/h]
            public float d;               // 飛距離[m]（打球またはオーバー距離）
            public float t;               // 滞空時間[s]
            public bool vv0;             // 飛翔データ有効
            public bool vv1;             // 減衰データ有効
            public bool vd;              // 飛距離計測正常終了

            #region ICloneable メンバ

            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            /// <summary>
            /// Decodes one four-byte record at offset. Bytes 0 to 2 are taken as whole numbers;
            /// byte 3 carries t in its low five bits and the three valid flags in bits 5 to 7. For
            /// example byte 3 = 0xA7 gives t = 7, vv0 = true, vv1 = false and vd = true.
            /// </summary>
            public void Set(byte[] data, int offset, int no)
            {
                this.no = no;
                v0 = data[offset + 0];
                v1 = data[offset + 1];
                d = data[offset + 2];
                byte t_ = data[offset + 3];
                t = t_ & (0x1f);
                vv0 = ((t_ >> 5) & 1) == 1;
                vv1 = ((t_ >> 6) & 1) == 1;
                vd = ((t_ >> 7) & 1) == 1;
            }

            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(1000);
                buf.Append(" no:" + no.ToString());
                buf.Append(" v0:" + v0.ToString());
                buf.Append(" v1:" + v1.ToString());
                buf.Append(" d:" + d.ToString());
                buf.Append(" t:" + t.ToString());
                buf.Append(" vv0:" + vv0.ToString());
                buf.Append(" vv1:" + vv1.ToString());
                buf.Append(" vd:" + vd.ToString());
                return buf.ToString();
            }
            /// <summary>
            /// Stays -1 until Set stores a record number, which is the reply's number for a current
            /// result and the array index for a history slot.
            /// </summary>
            public int no = -1;
        }
        /// <summary>
        /// 打撃データ
        /// </summary>
        public class ResultBatting : ICloneable
        {
            public const int RESULT_NUM_MAX = 200;
            public float v0;              // ボール初速度[km/h]
            public float vb;              // インパクト直前の最高速度[km/h]
            public float v1;              // 飛球速度[km/h]
            public float t;               // 飛翔時間[s]
            public bool vv0;             // ボール初速度データ有効
            public bool vvb;             // 打撃直前の最高速度データ有効
            public bool vv1;             // 飛球速度／飛翔時間データ有効

            #region ICloneable メンバ

            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            /// <summary>
            /// Same four-byte layout as ResultPitching.Set, with vb and v1 in bytes 1 and 2 and
            /// bits 5 to 7 of byte 3 meaning vv0, vvb and vv1.
            /// </summary>
            public void Set(byte[] data, int offset, int no)
            {
                this.no = no;
                v0 = data[offset + 0];
                vb = data[offset + 1];
                v1 = data[offset + 2];
                byte t_ = data[offset + 3];
                t = t_ & (0x1f);
                vv0 = ((t_ >> 5) & 1) == 1;
                vvb = ((t_ >> 6) & 1) == 1;
                vv1 = ((t_ >> 7) & 1) == 1;

            }

            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(1000);
                buf.Append(" no:" + no.ToString());
                buf.Append(" v0:" + v0.ToString());
                buf.Append(" vb:" + vb.ToString());
                buf.Append(" v1:" + v1.ToString());
                buf.Append(" t:" + t.ToString());
                buf.Append(" vv0:" + vv0.ToString());
                buf.Append(" vvb:" + vvb.ToString());
                buf.Append(" vv1:" + vv1.ToString());
                return buf.ToString();
            }
            public int no = -1;
        }
        /// <summary>
        /// ゴルフ距離
        /// </summary>
        public class ResultGolf : ICloneable
        {
            /// <summary>
            /// anlHistGolf fills these 500 slots in four blocks of 126, 125, 125 and 124 records.
            /// </summary>
            public const int RESULT_NUM_MAX = 500;
            public float headspeed;        // ヘッドスピード[m/s]
            public float ballspeed;        // 初速度換算距離[yard]
            public float distance;         // 飛距離[yard]
            public float meet;             // インパクト係数
            public Setting.golfClubName club;    // 計測結果のクラブ種類

            #region ICloneable メンバ

            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            /// <summary>
            /// Decodes one eight-byte record. Two-byte values are little-endian, so bytes 0x2C,
            /// 0x01 give 300 and headspeed 30.0; distance is not scaled, meet is byte 6 divided by
            /// 100, and club is the low four bits of byte 7 cast to golfClubName.
            /// </summary>
            public void Set(byte[] data, int offset, int no)
            {
                this.no = no;
                headspeed = ((data[offset + 0] + data[offset + 1] * 256) / 10.0f);
                ballspeed = ((data[offset + 2] + data[offset + 3] * 256) / 10.0f);
                distance = (data[offset + 4] + data[offset + 5] * 256);
                meet = (data[offset + 6] / 100.0f);
                club = (Setting.golfClubName)(data[offset + 7] & ((1 << 4) - 1));
            }

            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(1000);
                buf.Append(" no:" + no.ToString());
                buf.Append(" headspeed:" + headspeed.ToString());
                buf.Append(" ballspeed:" + ballspeed.ToString());
                buf.Append(" distance:" + distance.ToString());
                buf.Append(" meet:" + meet.ToString());
                buf.Append(" club:" + club.ToString());
                return buf.ToString();
            }
            public int no = -1;
        }
        /// <summary>
        /// スプリントデータ
        /// </summary>
        public class ResultSprint : ICloneable
        {
            /// <summary>
            /// 400 samples at a DATA_TIME_TICK of 0.1 s span 40 s.
            /// </summary>
            public const int V_NUM_MAX = 400; // スプリントの最大vセット数
            public int vNum;                  // 有効なv_dataの数
            public float DATA_TIME_TICK = 0.1f; // 1sec間のデータ数の逆数
            public float[] v = new float[V_NUM_MAX]; // モードスプリント速度[m/s]

            #region ICloneable メンバ

            /// <summary>
            /// MemberwiseClone leaves the clone sharing the v array with this object; Copy
            /// allocates a new array, which is why MeasResult.Copy uses Copy for this class.
            /// </summary>
            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            public ResultSprint Copy()
            {
                ResultSprint obj;

                obj = new ResultSprint();
                obj.no = no;
                obj.vNum = vNum;
                obj.DATA_TIME_TICK = DATA_TIME_TICK;
                for (int i = 0; i < v.Length; i++)
                {
                    obj.v[i] = v[i];
                }
                return obj;
            }

            /// <summary>
            /// Reads all V_NUM_MAX bytes at offset whatever vNum is, so slots at and beyond vNum
            /// are decoded too and vNum tells how many to use. Each byte is in 0.25 m/s steps: 40
            /// gives 10.0 m/s.
            /// </summary>
            public void Set(byte[] data, int offset, int no, int vNum)
            {
                this.no = no;
                this.vNum = vNum;
                for (int i = 0; i < V_NUM_MAX; i++)
                {
                    v[i] = (data[offset + i] * 0.25f); // 0.25m/s単位 * データ値
                }
            }
            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(10000);
                buf.Append(" no:" + no.ToString());
                buf.Append(" vNum:" + vNum.ToString());
                for (int i = 0; i < V_NUM_MAX; i++)
                {
                    buf.Append(" v" + i.ToString("000") + ":" + v[i].ToString());
                }
                return buf.ToString();
            }
            public int no = -1;
        }
        /// <summary>
        /// 車データ
        /// </summary>
        public class ResultCar : ICloneable
        {
            /// <summary>
            /// 100 samples at a DATA_TIME_TICK of 0.5 s span 50 s.
            /// </summary>
            public const int V_NUM_MAX = 100; // 車の最大vセット数
            public int vNum;                  // 有効なv_dataの数
            public float DATA_TIME_TICK = 0.5f; // 1sec間のデータ数の逆数

            public float[] v = new float[V_NUM_MAX]; // 車用速度[km/h]
            public float t;               // パルス間計測時間[sec]

            #region ICloneable メンバ

            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            /// <summary>
            /// Copies v element by element so the copy and the original never share the array.
            /// </summary>
            public ResultCar Copy()
            {
                ResultCar obj;

                obj = new ResultCar();
                obj.no = no;
                obj.vNum = vNum;
                obj.DATA_TIME_TICK = DATA_TIME_TICK;
                for (int i = 0; i < v.Length; i++)
                {
                    obj.v[i] = v[i];
                }
                obj.t = t;
                return obj;
            }

            /// <summary>
            /// 受信データから車データを設定
            /// </summary>
            /// <param name="data">受信データ</param>
            /// <param name="offset">データ開始位置</param>
            public void Set(byte[] data, int offset, int no, int vNum)
            {
                this.no = no;
                this.vNum = vNum;
                // Reads 100 little-endian 16-bit speeds from the 200 bytes at offset, then t from
                // the single byte right after them at offset + 200; as with sprint, every slot is
                // decoded and vNum says how many count.
                for (int i = 0; i < V_NUM_MAX; i++)
                {
                    v[i] = (data[offset + i * 2] + data[offset + i * 2 + 1] * 256);
                }
                t = data[offset + 200];
            }

            public override string ToString()
            {
                StringBuilder buf = new StringBuilder(10000);
                buf.Append(" no:" + no.ToString());
                buf.Append(" vNum:" + vNum.ToString());
                for (int i = 0; i < V_NUM_MAX; i++)
                {
                    buf.Append(" v" + i.ToString("000") + ":" + v[i].ToString());
                }
                buf.Append(" t:" + t.ToString());
                return buf.ToString();
            }
            public int no = -1;
        }
        /// <summary>
        /// 投球／打撃／ゴルフ／スプリント／車の各測定結果一式
        /// </summary>
        public class MeasResult : ICloneable
        {
            /// <summary>
            /// Taken from bits 4 and 5 of the second parameter byte of a result reply.
            /// </summary>
            public bool resultValid; // 計測結果有効
            public bool nhistValid; // 履歴計測結果有効

            /// <summary>
            /// anlRes fills only the sub-result matching the reported mode, so the others keep
            /// whatever an earlier reply left in them.
            /// </summary>
            public ResultPitching resPitching = new ResultPitching();
            public ResultBatting resBatting = new ResultBatting();
            public ResultGolf resGolf = new ResultGolf(); // ゴルフ距離
            public ResultSprint resSprint = new ResultSprint(); // スプリント
            public ResultCar resCar = new ResultCar(); // 車

            #region ICloneable メンバー

            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion

            /// <summary>
            /// Deep copy: Clone copies the flags and references, then each sub-result is replaced
            /// by its own copy, using Copy for sprint and car so their arrays are not shared.
            /// </summary>
            public MeasResult Copy()
            {
                MeasResult obj;

                obj = (MeasResult)Clone();
                obj.resPitching = (ResultPitching)resPitching.Clone();
                obj.resBatting = (ResultBatting)resBatting.Clone();
                obj.resGolf = (ResultGolf)resGolf.Clone();
                obj.resSprint = resSprint.Copy();
                obj.resCar = resCar.Copy();
                return obj;
            }
        }

        #endregion

        #region History定義
        /// <summary>
        /// Keeps the last history read from the device for each mode; the counts stay -1 until a
        /// count or history reply arrives.
        /// </summary>
        public class Hist
        {
            public int nhisPitching = -1; // 投球履歴計測数
            public int nhisBatting = -1; // 打撃履歴計測数
            public int nhisGolf = -1; // ゴルフ履歴計測数

            //履歴は指定されたモードの履歴分をすべて取得
            public ResultPitching[] resPitching = new ResultPitching[ResultPitching.RESULT_NUM_MAX];
            public ResultBatting[] resBatting = new ResultBatting[ResultBatting.RESULT_NUM_MAX];
            // ゴルフのみ500あります、範囲外は注意してください
            public ResultGolf[] resGolf = new ResultGolf[ResultGolf.RESULT_NUM_MAX];

            /// <summary>
            /// Fills every slot with an empty record so the decoders can call Set on any index
            /// without a null check.
            /// </summary>
            public Hist()
            {
                for (int i = 0; i < resPitching.Length; i++)
                {
                    resPitching[i] = new ResultPitching();
                }
                for (int i = 0; i < resBatting.Length; i++)
                {
                    resBatting[i] = new ResultBatting();
                }
                for (int i = 0; i < resGolf.Length; i++)
                {
                    resGolf[i] = new ResultGolf();
                }

            }

            public override string ToString()
            {
                string buf = "";
                buf += " nhisPitching:" + nhisPitching.ToString() + Environment.NewLine;
                buf += " nhisBatting:" + nhisBatting.ToString() + Environment.NewLine;
                buf += " nhisGolf:" + nhisGolf.ToString() + Environment.NewLine;

                return buf;
            }
            public string Pitching_ToString()
            {
                return "";
            }

            public string Batting_ToString()
            {
                return "";
            }

            public string Golf_ToString()
            {
                return "";
            }



        }
        #endregion

        #region Setting定義
        /// <summary>
        /// Mirrors the device settings block: anlSet fills it from a settings reply and makeMsgSet
        /// writes it back in the same byte layout. Most fields are small codes packed into bit
        /// fields rather than physical values.
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// Club codes 0 to 13 as carried in the low four bits of the golf settings byte and of
            /// a golf record; golfClubCoef has one entry per name in this order.
            /// </summary>
            public enum golfClubName
            {
                _1W = 0,
                _3W,
                _5W,
                _3I,
                _4I,
                _5I,
                _6I,
                _7I,
                _8I,
                _9I,
                _W,
                _User1,
                _User2,
                _User3
            }
            /// <summary>
            /// A second set of sprint and car display settings with its own bytes in the settings
            /// block, parameter bytes 53 to 55, separate from the matching fields of Setting.
            /// </summary>
            public class RefSd
            {
                public int spritDispType = 1;
                /// <summary>
                /// 速度分布グラフ：横ピークON
                /// </summary>
                public int spritGraphHType = 1;
                /// <summary>
                /// 速度分布グラフ：縦軸スケール
                /// </summary>
                public int spritGraphVWidth = 2;
                /// <summary>
                /// 速度分布グラフ：横軸表示幅
                /// </summary>
                public int spritGraphHWidthDist = 1;
                /// <summary>
                /// 速度分布グラフ：横軸単位
                /// </summary>
                public int spritGraphHWidthTime = 1;
                /// <summary>
                /// 最大速度低下率
                /// </summary>
                public int spritMaxSpeedCnd = 1;

                /// <summary>
                /// グラフ縦軸単位
                /// </summary>
                public int carGraphVWidth = 1;
            }

            /// <summary>
            /// ピッチング：初速計測繰り返し
            /// </summary>
            public bool pittingMeasRpeat = true;
            /// <summary>
            /// ピッチング：最小投げ速度
            /// </summary>
            public int pittingMinSpeed = 30;
            /// <summary>
            /// ピッチング：深さ角度
            /// </summary>
            public int pittingTheata;
            /// <summary>
            /// バッティング：打撃(初速)計測繰り返し
            /// </summary>
            public bool battingMeasRpeat = true;
            /// <summary>
            /// バッティング：最小打球速度
            /// </summary>
            public int battingMinSpeed = 30;
            /// <summary>
            /// バッティング：深さ角度
            /// </summary>
            public int battingTheata;
            /// <summary>
            /// ゴルフ：ニース値
            /// </summary>
            public float golfNice = 1.4f;
            /// <summary>
            /// ゴルフ：クラブ
            /// </summary>
            public int golfClub;
            /// <summary>
            /// ゴルフ：設定ユーザ１
            /// </summary>
            public int golfClubUser1 = 10;
            /// <summary>
            /// ゴルフ：設定ユーザ２
            /// </summary>
            public int golfClubUser2 = 10;
            /// <summary>
            /// ゴルフ：設定ユーザ３
            /// </summary>
            public int golfClubUser3 = 10;
            /// <summary>
            /// ゴルフ：クラブ係数
            /// </summary>
            public int[] golfClubCoef = { 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100 };
            /// <summary>
            /// ゴルフ：表示タイプ
            /// </summary>
            public int golfDispType;
            /// <summary>
            /// ゴルフ：単位
            /// </summary>
            public int golfUnit;
            /// <summary>
            /// スプリント：スプリント計測繰り返し
            /// </summary>
            public bool spritMeasRepeat = true;
            /// <summary>
            /// スプリント：スプリント距離
            /// </summary>
            public int spritDist = 9;
            /// <summary>
            /// スプリント：画面タイプ
            /// </summary>
            public int spritDispType = 1;
            /// <summary>
            /// 速度分布グラフ：横ピークON
            /// </summary>
            public int spritGraphHType = 1;
            /// <summary>
            /// 速度分布グラフ：横軸表示幅
            /// </summary>
            public int spritGraphHWidthDist = 1;
            /// <summary>
            /// 速度分布グラフ：横軸単位
            /// </summary>
            public int spritGraphHWidthTime = 1;
            /// <summary>
            /// 速度分布グラフ：縦軸スケール
            /// </summary>
            public int spritGraphVWidth = 2;
            /// <summary>
            /// スプリント：スプリント最大速度低下率
            /// </summary>
            public int spritMaxSpeedCnd = 1;
            /// <summary>
            /// スプリント：距離表示単位自動
            /// </summary>
            public bool spritSdAuto = true;
            /// <summary>
            /// 車：グラフ感覚
            /// </summary>
            public int carGraphVWidth = 1;
            /// <summary>
            /// 車：距離表示単位自動
            /// </summary>
            public bool carSdAuto = true;
            /// <summary>
            /// 車：深さ角度
            /// </summary>
            public int carTheata;
            /// <summary>
            /// 本体：自動消灯時間
            /// </summary>
            public int sysAutoPowOff = 20;
            /// <summary>
            /// 本体：LED点滅表示時間
            /// </summary>
            public int sysBlinkTime = 3;
            /// <summary>
            /// 本体：ＬＣＤコントラスト
            /// </summary>
            public int sysLcdContrast = 2;
            public RefSd refSd = new RefSd();
            /// <summary>
            /// Turns the spritDist code into metres: code 0 gives 0, codes 1 to 11 give (code + 1)
            /// × 10, so the default 9 gives 100 m; any other code also gives 0.
            /// </summary>
            public float GetSprintDist()
            {
                float dist = 0.0f;
                switch (spritDist)
                {
                    case 0: dist = 0.0f; break;
                    case 1: dist = 20.0f; break;
                    case 2: dist = 30.0f; break;
                    case 3: dist = 40.0f; break;
                    case 4: dist = 50.0f; break;
                    case 5: dist = 60.0f; break;
                    case 6: dist = 70.0f; break;
                    case 7: dist = 80.0f; break;
                    case 8: dist = 90.0f; break;
                    case 9: dist = 100.0f; break;
                    case 10: dist = 110.0f; break;
                    case 11: dist = 120.0f; break;
                }
                return dist;
            }
            /// <summary>
            /// Turns the spritMaxSpeedCnd code into -(code + 1), so the default 1 gives -2.0; codes
            /// outside 0 to 9 give 0.
            /// </summary>
            public float GetSprintMaxSpeedCnd()
            {
                float val = 0.0f;
                switch (spritMaxSpeedCnd)
                {
                    case 0: val = -1.0f; break;
                    case 1: val = -2.0f; break;
                    case 2: val = -3.0f; break;
                    case 3: val = -4.0f; break;
                    case 4: val = -5.0f; break;
                    case 5: val = -6.0f; break;
                    case 6: val = -7.0f; break;
                    case 7: val = -8.0f; break;
                    case 8: val = -9.0f; break;
                    case 9: val = -10.0f; break;
                }
                return val;
            }
        }
        #endregion

        #region 送受信関連変数
        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Counts the TxCmdAndWaitResponse calls, so that a call can tell that another one started
        /// while it waited.
        /// </summary>
        private int cmdCalls = 0;
        /// <summary>
        /// Set while a command waits, so that a timer can leave the line to it.
        /// </summary>
        public bool cmdWaiting = false;

        /// <summary>
        /// Pending log text: AppendLog, LogTxData and LogRxData add to it, and timerCmd_Tick moves
        /// it into textBoxLog and empties it.
        /// </summary>
        private StringBuilder log = new StringBuilder(10000);
        /// <summary>
        /// padlock guards instance for the two static accessors; Mst_FormClosed resets instance to
        /// null when the form closes.
        /// </summary>
        private static readonly object padlock = new object();
        private static Mst instance = null;

        /// <summary>
        /// analyzeMsg appends ErrCodeMsg[code] to an error report only when the code is below this
        /// array's length.
        /// </summary>
        private string[] ErrCodeMsg = {
            ""
        };
        #endregion

        #region 公開メソッド

        /// <summary>
        /// プロパティ：Mstインスタンス
        /// </summary>
        public static Mst Instance
        {
            // Returns the current form or null, never creating one.
            get
            {
                Mst result;
                lock (padlock)
                {
                    result = instance;
                }
                return result;
            }
        }

        /// <summary>
        /// プロパティ：Mstインスタンス（無ければ生成）
        /// </summary>
        public static Mst GetInstance
        {
            // Creates the form on first use and returns that same form until it closes; after
            // Mst_FormClosed clears instance, the next call creates a new one.
            get
            {
                Mst result;

                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Mst();
                    }
                    result = instance;
                }
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Held by timerCmd_Tick while it moves pending log text into the text box.
        /// </summary>
        private static readonly object logLock = new object();

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Mst()
        {
            InitializeComponent();
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// フォームクロージング処理
        /// 
        /// COMポートをクローズし、お片付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mst_FormClosing(object sender, FormClosingEventArgs e)
        {
            // F_connect is set by any successful write and cleared by a local reply, so the device
            // is told to go local only if this session talked to it. The command has to run before
            // CloseSerialPort because it needs the open port, and it can hold up closing for up to
            // 3000 ms.
            if (F_connect)
            {
                Cmd_GoLocal();
            }
            CloseSerialPort();
        }


        private void Mst_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets GetInstance build a fresh form after this one is gone.
            instance = null;
        }


        /// <summary>
        /// ロード時処理
        /// </summary>
        /// <param name="sender">イベント発行したインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void Mst_Load(object sender, EventArgs e)
        {
            // Replaces the designer's client size once the form has loaded.
            Size = new Size(783, 521);
        }

        #endregion

        /// <summary>
        /// シリアルポートがオープン中かどうかを参照する
        /// </summary>
        /// <returns></returns>
        #region public bool IsBusy()
        public bool IsBusy()
        {
            // Busy here only means the port is open; SerialPortIsOpen returns the same value.
            if (serialPort.IsOpen)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so textBoxLog can be appended to directly;
        /// setting Length to 0 empties the buffer once its text is shown.
        /// </summary>
        private void timerCmd_Tick(object sender, EventArgs e)
        {
            lock(logLock)
            {
                if (log.Length != 0)
                {
                    textBoxLog.AppendText(log.ToString());
                    log.Length = 0;
                }
            }
        }

        #region コマンド
        // データを送って応答を受け取る
        private bool TxCmdAndWaitResponse(byte c1, byte c2, int timeoutTime, ref bool rxFlag)
        {
            // Sends one command and blocks the UI thread until one of four things happens:
            // analyzeMsg sets the flag passed as rxFlag, an error reply sets F_rxErr, timeoutTime
            // ms pass, or another command starts. rxFlag is passed by ref to a field, so the loop
            // sees the change made in analyzeMsg.
            bool ret = false;

            // The waits below run the message loop, so a click can start another command
            // meanwhile. That call restarts the stopwatch, clears the reply flags and takes the
            // line, so this one stops waiting and returns false as soon as it sees the new call.
            int call = ++cmdCalls;
            cmdWaiting = true;

            // The stopwatch starts before the wait for a free line, so timeoutTime covers both
            // waits: a command that waits 1000 ms for the line has 2000 ms of its 3000 left for
            // the reply.
            sw.Reset();
            sw.Start();
            // Clearing every flag before sending keeps a reply flag left from an earlier command
            // from ending this wait at once.
            ClearRxFlag();
            // 送信フリーになるまでとりあえず待つ、timeoutTime以上待っても空かない場合は失敗
            while (!IsTxFree() && sw.ElapsedMilliseconds < timeoutTime && call == cmdCalls)
            {
                // DoEvents lets timerCom_Tick run, which counts down txInterval and rxTimeOut and
                // calls analyzeMsg; without it the line would never become free and no reply flag
                // would be set while this loop holds the UI thread.
                Application.DoEvents();
                System.Threading.Thread.Sleep(40);
            }
            // Time left and no newer call here means IsTxFree has become true.
            if (sw.ElapsedMilliseconds < timeoutTime && call == cmdCalls)
            {
                // 送信フリーになったら
                // データを送って
                ret = makeMsgAndTx(c1, c2);
                // makeMsgAndTx returns false when the port is closed or the write failed, and then
                // no reply is awaited.
                if (ret)
                {
                    // 応答が来るまで待つ
                    while (!F_rxErr && !rxFlag && sw.ElapsedMilliseconds < timeoutTime && call == cmdCalls)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(40);
                    }
                    // 正常に応答がかえってきたときだけtrue（エラー応答・タイムアウト・割込みはfalse）
                    ret = !F_rxErr && rxFlag && call == cmdCalls;
                }
            }
            cmdWaiting = false;
            return ret;
        }

        /// <summary>
        /// MSTバージョン取得
        /// </summary>
        public bool Cmd_GetVer()
        {
            // Each Cmd_ wrapper pairs command bytes with the flag analyzeMsg sets for that CMD2;
            // each waits up to 3000 ms and returns true only on a normal reply.
            return TxCmdAndWaitResponse(CMD1_CTL, CMD2_VER, 3000, ref F_rxVer);
        }
        /// <summary>
        /// MSTモード設定
        /// </summary>
        public bool Cmd_SetMode()
        {
            // Sends measCtrl.measMode; the mode the device answers with lands in status.measMode.
            return TxCmdAndWaitResponse(CMD1_CTL, CMD2_MODE, 3000, ref F_rxMode);
        }
        /// <summary>
        /// MST計測制御
        /// </summary>
        public bool Cmd_CtrlMeas()
        {
            // Sends measCtrl.start, signal and filter packed into one byte by makeMsgMeas; the
            // reply updates status.measuring, signal and filter.
            return TxCmdAndWaitResponse(CMD1_CTL, CMD2_MEAS, 3000, ref F_rxMeas);
        }
        /// <summary>
        /// MST状態取得
        /// </summary>
        public bool Cmd_GetStatus()
        {
            return TxCmdAndWaitResponse(CMD1_CTL, CMD2_STAT, 3000, ref F_rxStat);
        }
        /// <summary>
        /// MSTローカル設定
        /// </summary>
        public bool Cmd_GoLocal()
        {
            // A reply clears F_connect.
            return TxCmdAndWaitResponse(CMD1_CTL, CMD2_LCL, 3000, ref F_rxLcl);
        }
        public bool Cmd_GetResult()
        {
            return TxCmdAndWaitResponse(CMD1_RD, CMD2_RES, 3000, ref F_rxRes);
        }
        public bool Cmd_GetHistNum()
        {
            return TxCmdAndWaitResponse(CMD1_RD, CMD2_NHIS, 3000, ref F_rxNhis);
        }
        public bool Cmd_GetHist()
        {
            // Sends measCtrl.measMode and measCtrl.histBlock, so set both first; a full golf
            // history takes four calls with blocks 0 to 3.
            return TxCmdAndWaitResponse(CMD1_RD, CMD2_HIST, 3000, ref F_rxHist);
        }
        public bool Cmd_ClearHist()
        {
            // Reuses the history command with CMD1_INI, still sending mode and block; anlHist
            // returns without decoding records when the reply's CMD1 is CMD1_INI.
            return TxCmdAndWaitResponse(CMD1_INI, CMD2_HIST, 3000, ref F_rxHist);
        }
        public bool Cmd_ClearAllHist()
        {
            return TxCmdAndWaitResponse(CMD1_INI, CMD2_INIH, 3000, ref F_rxInih);
        }
        public bool Cmd_LoadSetting()
        {
            // makeMsgSet fills the settings only for CMD1_WR, so this read sends the fixed first
            // byte and zeros; the reply is decoded into setting.
            return TxCmdAndWaitResponse(CMD1_RD, CMD2_SET, 3000, ref F_rxSet);
        }
        public bool Cmd_LoadSetting2()
        {
            // Opens the port, reads the version, then reads the settings; each step runs only if
            // the one before succeeded.
            bool ret = false;
            ret = OpenSerialPort();
            if (ret)
            {
                ret = Cmd_GetVer();
            }
            if (ret)
            {
                ret = TxCmdAndWaitResponse(CMD1_RD, CMD2_SET, 3000, ref F_rxSet);
            }
            return ret;
        }
        public bool Cmd_SaveSetting2()
        {
            bool ret = false;
            if (OpenSerialPort())
            {
                // status.measuring is the last value the device reported; when set, measurement is
                // stopped first. That call's result is overwritten by the settings write, so only
                // the write decides the return value.
                if (status.measuring)
                {
                    measCtrl.start = false;
                    ret = TxCmdAndWaitResponse(CMD1_CTL, CMD2_MEAS, 3000, ref F_rxMeas);
                }
                ret = TxCmdAndWaitResponse(CMD1_WR, CMD2_SET, 3000, ref F_rxSet);
            }
            return ret;
        }
        public bool Cmd_ClearAllSetting()
        {
            // Same frame as Cmd_LoadSetting but with CMD1_INI.
            return TxCmdAndWaitResponse(CMD1_INI, CMD2_SET, 3000, ref F_rxSet);
        }
        public bool Cmd_NoCount()
        {
            return TxCmdAndWaitResponse(CMD1_INI, CMD2_NOC, 3000, ref F_rxNoc);
        }
        #endregion

        #region ST動作ログ記録
        /// <summary>
        /// Only adds to the pending buffer; the text reaches the screen on the next timerCmd_Tick.
        /// </summary>
        private void AppendLog(string str)
        {
            log.Append(str);
        }
        #endregion

        #region Tx・Rx データ
        /// <summary>
        /// With enaComData on, logs the whole sent frame as hex, for example tx:02 23 40 00 00 03
        /// 62 for a version request.
        /// </summary>
        private void LogTxData()
        {
            if (enaComData)
            {
                StringBuilder buf = new StringBuilder(10000);
                buf.Append("tx:");
                for (int i = 0; i < txSize; i++)
                {
                    buf.Append(txBuf[i].ToString("X2") + " ");
                }
                log.Append(buf.ToString() + Environment.NewLine);
            }
        }
        /// <summary>
        /// Called from timerCom_Tick after a frame completes; rxCnt still holds that frame's length
        /// including BCC, because the parser resets it only when the next STX arrives.
        /// </summary>
        private void LogRxData()
        {
            if (enaComData)
            {
                StringBuilder buf = new StringBuilder(10000);
                buf.Append("rx:");
                for (int i = 0; i < rxCnt; i++)
                {
                    buf.Append(rxBuf[i].ToString("X2") + " ");
                }
                log.Append(buf.ToString() + Environment.NewLine);
            }
        }

        #endregion

        #region メニュー
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Syncs the check marks with the flags each time the menu opens, since code elsewhere can
        /// change enaComData and enaComReport directly.
        /// </summary>
        private void toolStripMenuItemOption_DropDownOpened(object sender, EventArgs e)
        {
            toolStripMenuItemEnaComData.Checked = enaComData;
            toolStripMenuItemEnaComReport.Checked = enaComReport;
        }

        private void toolStripMenuItemEnaComData_Click(object sender, EventArgs e)
        {
            enaComData = !enaComData;
            toolStripMenuItemEnaComData.Checked = enaComData;
        }

        private void toolStripMenuItemEnaComReport_Click(object sender, EventArgs e)
        {
            enaComReport = !enaComReport;
            toolStripMenuItemEnaComReport.Checked = enaComReport;
        }

        #region テスト用
        /// <summary>
        /// Only this button opens the port; the others assume it is open. Before the first
        /// successful open txEnable is false, so their commands wait out the full 3000 ms and
        /// return false.
        /// </summary>
        private void toolStripButtonGetVer_Click(object sender, EventArgs e)
        {

            // Disabled while the command runs, because the wait loop pumps messages and a second
            // click would start a newer call that ends this one.
            this.toolStripButtonGetVer.Enabled = false;
            if (OpenSerialPort())
            {
                Cmd_GetVer();
            }
            this.toolStripButtonGetVer.Enabled = true;
        }

        private void toolStripButtonGetStatus_Click(object sender, EventArgs e)
        {
            this.toolStripButtonGetStatus.Enabled = false;
            Cmd_GetStatus();
            this.toolStripButtonGetStatus.Enabled = true;
        }

        private void toolStripButtonMode_Click(object sender, EventArgs e)
        {
            this.toolStripButtonModeChange.Enabled = false;
            // Steps through the modes in numeric order and wraps after car: car (5) + 1 = 6 is
            // above car, so the mode goes back to none.
            if (++measCtrl.measMode > MeasCtrl.MeasMode.car)
            {
                measCtrl.measMode = MeasCtrl.MeasMode.none;
            }
            Cmd_SetMode();
            this.toolStripButtonModeChange.Enabled = true;

        }

        private void toolStripButtonStartStopMeas_Click(object sender, EventArgs e)
        {
            this.toolStripButtonStartStopMeas.Enabled = false;

            // Toggles the requested state locally; the device's actual state comes back in
            // status.measuring.
            measCtrl.start = !measCtrl.start;
            Cmd_CtrlMeas();

            this.toolStripButtonStartStopMeas.Enabled = true;
        }

        private void toolStripButtonGetResult_Click(object sender, EventArgs e)
        {
            this.toolStripButtonGetResult.Enabled = false;
            Cmd_GetResult();
            this.toolStripButtonGetResult.Enabled = true;
        }
        private void toolStripButtonGoLocal_Click(object sender, EventArgs e)
        {
            this.toolStripButtonGoLocal.Enabled = false;
            Cmd_GoLocal();
            this.toolStripButtonGoLocal.Enabled = true;
        }

        private void toolStripButtonGetHistNum_Click(object sender, EventArgs e)
        {
            this.toolStripButtonGetHistNum.Enabled = false;
            Cmd_GetHistNum();
            this.toolStripButtonGetHistNum.Enabled = true;
        }

        private void toolStripButtonGetHist_Click(object sender, EventArgs e)
        {
            this.toolStripButtonGetHist.Enabled = false;

            // With no mode chosen yet, the mode the device last reported is used.
            if (measCtrl.measMode == MeasCtrl.MeasMode.none)
            {
                measCtrl.measMode = status.measMode;
            }
            // Pitching and batting need one block; golf takes four requests, blocks 0 to 3, each
            // filling its own slice of hist.resGolf. Car and sprint send nothing, and a failed
            // golf block does not stop the next one.
            switch (measCtrl.measMode)
            {
                case MeasCtrl.MeasMode.b1:  // 投球
                case MeasCtrl.MeasMode.b2:  // 打撃
                {
                    measCtrl.histBlock = 0;
                    Cmd_GetHist();
                }
                break;
                case MeasCtrl.MeasMode.golf:  // ゴルフ
                {
                    measCtrl.histBlock = 0;
                    Cmd_GetHist();
                    measCtrl.histBlock = 1;
                    Cmd_GetHist();
                    measCtrl.histBlock = 2;
                    Cmd_GetHist();
                    measCtrl.histBlock = 3;
                    Cmd_GetHist();
                }
                break;
                case MeasCtrl.MeasMode.car: // 車
                {
                }
                break;
            }
            this.toolStripButtonGetHist.Enabled = true;
        }

        private void toolStripButtonClearHist_Click(object sender, EventArgs e)
        {
            this.toolStripButtonClearHist.Enabled = false;
            Cmd_ClearHist();
            this.toolStripButtonClearHist.Enabled = true;
        }
        private void toolStripButtonClearAllHist_Click(object sender, EventArgs e)
        {
            this.toolStripButtonClearAllHist.Enabled = false;
            Cmd_ClearAllHist();
            this.toolStripButtonClearAllHist.Enabled = true;
        }
        private void toolStripButtonUnlockClear_Click(object sender, EventArgs e)
        {
            // The three device-clearing buttons start disabled in the designer; each click flips
            // all three, so one click unlocks them and the next locks them again.
            this.toolStripButtonNoCount.Enabled = !this.toolStripButtonNoCount.Enabled;
            this.toolStripButtonClearHist.Enabled = !this.toolStripButtonClearHist.Enabled;
            this.toolStripButtonClearAllHist.Enabled = !this.toolStripButtonClearAllHist.Enabled;
        }
        private void toolStripButtonNoCount_Click(object sender, EventArgs e)
        {
            this.toolStripButtonNoCount.Enabled = false;
            Cmd_NoCount();
            this.toolStripButtonNoCount.Enabled = true;
        }
        #endregion

        #endregion


        #region RS232C
        /// <summary>
        /// フレンドリーネームからポート番号を探す
        /// </summary>
        private string GetDevicePortName_ManagementClass(string deviceName)
        {
            // デバイス名から COM ポート名を検索する
            string deviceId = "";
            // Win32_SerialPort からキャプションにデバイス名を含むものを探す
            ManagementClass mc = new ManagementClass("Win32_SerialPort");
            // Asks WMI for every serial port and returns the DeviceID of the first one whose
            // Caption contains deviceName, or an empty string when none matches.
            foreach (ManagementObject mo in mc.GetInstances())
            {
                string caption = (string)mo.GetPropertyValue("Caption");
                string portName = (string)mo.GetPropertyValue("DeviceID");
                if (caption.IndexOf(deviceName) >= 0)
                {
                    deviceId = portName;
                    break;
                }
            }
            return deviceId;
        }
        /// <summary>
        /// Returns the port found by the WMI search, or an empty string when the device is not
        /// present.
        /// </summary>
        private string GetDevicePortName(string deviceName)
        {
            string portName = "";
            // 動的なデバイスなので、前回のポート名を使うと失敗するためここで紐づけポート検索
            // デバイス名から COM ポート名を検索する
            // ComPort名取得

            //見つからなければ再検索
            if (portName == "") portName = GetDevicePortName_ManagementClass(deviceName);
            return portName;

        }

        // 受信・送信用バッファをつくる
        const string DEVICE_NAME = "ATLAS MST-1 Virtual UART";

        /// <summary>
        /// txEnable is false from the moment a frame is written until a reply with a good BCC
        /// arrives or the reply timeout runs out; IsTxFree also needs txInterval to be 0.
        /// </summary>
        private bool txEnable = false;
        private byte[] txBuf;
        /// <summary>
        /// Remaining milliseconds of the gap that must pass after a write before the next one.
        /// </summary>
        private int txInterval;
        private int txSize;
        /// <summary>
        /// Parser state written by serialPort_DataReceived; rxDone hands a finished frame in rxBuf
        /// over to timerCom_Tick.
        /// </summary>
        private rxStat_t rxStat;
        private byte[] rxBuf;
        private int rxCnt;
        /// <summary>
        /// Remaining milliseconds before an unanswered write is given up; every received byte
        /// restarts it.
        /// </summary>
        private int rxTimeOut;
        /// <summary>
        /// rxPlen is the parameter length from the frame header; rxBcc is the running XOR of the
        /// frame's bytes.
        /// </summary>
        private int rxPlen;
        private byte rxBcc;
        private bool rxDone;
        /// <summary>
        /// enaComData logs raw frames as hex; enaComReport logs the decoded meaning of each reply.
        /// </summary>
        public bool enaComData;
        public bool enaComReport;
        /// <summary>
        /// Set on each successful write and cleared when the device answers a local command.
        /// </summary>
        private bool F_connect = false;


        /// <summary>
        /// Set when opening fails with an IOException whose message contains both checked phrases;
        /// nothing shown here clears it.
        /// </summary>
        public bool usbDriverIsDead = false;  // COMポート消失フラグ
        /// <summary>
        /// Reply flags: ClearRxFlag resets all of them before each command, analyzeMsg sets the one
        /// matching the reply's CMD2 or F_rxErr for an error reply, and TxCmdAndWaitResponse polls
        /// them.
        /// </summary>
        private bool F_rxErr;
        private bool F_rxVer;
        private bool F_rxMode;
        private bool F_rxMeas;
        private bool F_rxStat;
        private bool F_rxIdr;
        private bool F_rxLcl;
        private bool F_rxRes;
        private bool F_rxNhis;
        private bool F_rxHist;
        private bool F_rxInih;
        private bool F_rxSet;
        private bool F_rxNoc;

        /// <summary>
        /// Runs before each open, so a newly opened port starts with empty buffers, the parser
        /// waiting for STX and a full send gap that holds the first write until the next timer
        /// tick.
        /// </summary>
        private void InitSerialPort()
        {
            txBuf = new byte[TX_BUF_SIZE];
            txSize = 0;
            txInterval = TX_INTERVAL_TIME;
            txEnable = true;

            rxStat = rxStat_t.WaitStx;
            rxBuf = new byte[RX_BUF_SIZE];
            rxCnt = 0;
            rxTimeOut = 0;
            rxPlen = 0;
            rxBcc = 0;
            rxDone = false;
        }


        /// <summary>
        /// シリアルポートをオープン
        /// </summary>
        /// <returns>成否</returns>
        public bool OpenSerialPort()
        {
            bool ret = false;
            try
            {
                // すでに開いている場合
                if (serialPort.IsOpen)
                {
                    // A port that is already open keeps its buffers and parser state; nothing is
                    // reset.
                    ret = true;
                }
                else
                {

                    //ポート番号取得（存在チェック）
                    string sPortNum = GetDevicePortName(DEVICE_NAME);

                    // ポートがない場合ここが""
                    if (sPortNum != "")
                    {
                        // InitSerialPort runs before Open so the parser and the send gate are
                        // fresh before any byte can arrive.
                        InitSerialPort();
                        serialPort.PortName = sPortNum;
                        // A write that blocks longer than 1000 ms throws, and sendData catches it.
                        serialPort.WriteTimeout = 1000;

                        serialPort.Open();
                        this.AppendLog("OpenCom(" + sPortNum + ")" + Environment.NewLine);

                        ret = true;
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                this.AppendLog("OpenCom:" + e.ToString() + Environment.NewLine);

                // Both phrases must appear in the message for the flag to be set; callers can read
                // usbDriverIsDead afterwards.
                if (e.Message.IndexOf("ポート") != -1 && e.Message.IndexOf("は存在しません") != -1)
                {
                    usbDriverIsDead = true;   // おかしくなったドライバのフラグを公開
                }

            }
            catch (UnauthorizedAccessException e)
            {
                // Open throws this when access to the port is denied, for example when another
                // process already holds it. Exception types not caught here reach the caller.
                this.AppendLog("OpenCom:" + e.ToString() + Environment.NewLine);
            }
            return ret;
        }

        /// <summary>
        /// シリアルポートをクローズ
        /// </summary>
        /// <returns>成否</returns>
        public bool CloseSerialPort()
        {
            bool ret = false;
            // Returns true only when an open port was closed; an exception from Close is swallowed
            // and gives false.
            if (serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                    this.AppendLog("CloseCom" + Environment.NewLine);
                    ret = true;
                }
                catch (Exception)
                { }
            }
            return ret;
        }

        /// <summary>
        /// COMがオープンしてるかな
        /// </summary>
        public bool SerialPortIsOpen()
        {
            return serialPort.IsOpen;
        }




        /// <summary>
        /// ＢＣＣ計算
        /// </summary>
        /// <param name="d"> 計算対象データ </param>
        /// <param name="len"> データ長 </param>
        /// <returns> 算出したＢＣＣ </returns>
        private byte calcBcc(byte[] d, int len)
        {
            // XOR of the first len bytes: for a version request 02 23 40 00 00 03 the result is
            // 0x62. Because the receiver XORs the BCC byte in as well, a correct frame XORs to 0.
            byte bcc = 0;
            for (int i = 0; i < len; i++)
            {
                bcc ^= d[i];
            }
            return bcc;
        }

        private bool sendData()
        {
            bool ret = false;
            // Writes only when the line is free and the port is open; otherwise returns false and
            // TxCmdAndWaitResponse gives up without waiting for a reply.
            if (txEnable && txInterval == 0 && serialPort.IsOpen)
            {
                LogTxData();

                F_connect = true;

                try
                {
                    serialPort.Write(txBuf, 0, txSize);
                    // A successful write starts the send gap and the reply timeout and closes the
                    // line until a reply or the timeout reopens it. A failed write leaves txEnable
                    // set, so the line stays free.
                    txInterval = TX_INTERVAL_TIME;
                    rxTimeOut = RX_TIMEOUT_TIME;
                    txEnable = false;
                    ret = true;
                }
                catch (Exception)
                {
                    // 送信タイムアウトの場合
                    System.Threading.Thread.Sleep(100);
                }
            }
            return ret;
        }
        /// <summary>
        /// The line is free when the previous exchange has finished and the send gap has run out.
        /// </summary>
        private bool IsTxFree()
        {
            if (txEnable && txInterval == 0)
            {
                return true;
            }
            return false;
        }


        private bool makeMsgAndTx(byte c1, byte c2)
        {
            int plen = 0;
            // Builders for commands with parameters write from buf[5] onward and set plen; all
            // other commands send no parameters. The header, ETX and BCC are written afterwards
            // around whatever length the builder chose.
            switch (c2)
            {
                case CMD2_MODE: makeMsgMode(ref txBuf, ref plen, c1, c2); break;
                case CMD2_MEAS: makeMsgMeas(ref txBuf, ref plen, c1, c2); break;
                case CMD2_HIST: makeMsgHist(ref txBuf, ref plen, c1, c2); break;
                case CMD2_SET: makeMsgSet(ref txBuf, ref plen, c1, c2); break;
                // それ以外は本データ部長さ０のコマンドのみ

                case CMD2_VER:
                case CMD2_STAT:         
                case CMD2_LCL:          
                case CMD2_RES:          
                case CMD2_NHIS:         
                case CMD2_INIH:         
                case CMD2_NOC:          

                default:
                    {
                        break;
                    }
            }
            txBuf[0] = STX;
            txBuf[1] = c1;
            txBuf[2] = c2;
            // Length is little-endian: 56 gives 0x38 then 0x00.
            txBuf[3] = (byte)((plen) & 0xff);
            txBuf[4] = (byte)((plen >> 8) & 0xff);
            // ETX and BCC follow the parameters, so with plen 1 they land at indexes 6 and 7 and
            // txSize is 8.
            txBuf[plen + 5] = ETX;
            txBuf[plen + 6] = calcBcc(txBuf, plen + 6);
            txSize = plen + 7;
            return sendData();
        }

        private void makeMsgMode(ref byte[] buf, ref int plen, byte c1, byte c2)
        {
            plen = 1;
            buf[5] = (byte)measCtrl.measMode;
        }
        private void makeMsgMeas(ref byte[] buf, ref int plen, byte c1, byte c2)
        {
            plen = 1;
            byte d = 0;
            // Bit 0 is start, bit 1 signal (0 only for sig1), bits 2 and 3 the filter. For example
            // start with sig2 and bw3 gives 0x01 | 0x02 | 0x08 = 0x0B.
            d |= (byte)(measCtrl.start ? (0x01) : (0x00));
            d |= (byte)((measCtrl.signal == MeasCtrl.Signal.sig1 ? (0x00) : (0x01)) << 1);
            d |= (byte)((((byte)measCtrl.filter) & 0x03) << 2);
            buf[5] = d;
        }
        private void makeMsgHist(ref byte[] buf, ref int plen, byte c1, byte c2)
        {
            // Two parameters: the mode, then the block number.
            plen = 2;
            buf[5] = (byte)measCtrl.measMode;
            buf[6] = (byte)measCtrl.histBlock;
        }
        private void makeMsgSet(ref byte[] buf, ref int plen, byte c1, byte c2)
        {
            // A settings frame always carries 56 parameter bytes, zeroed first; read and clear
            // requests send them zeroed apart from the first byte.
            plen = 56;
            for (int i = 0; i < plen; i++)
                buf[5 + i] = 0;

            byte d = 0;
            // リザーブにもデータ入れとく
            d |= 0x01; // b0 リザーブ
            d |= 0x02; // b1 リザーブ
            d |= 0x04; // b2 リザーブ
            d |= 0x08; // b3 リザーブ
            d |= 0x10; // b4 リザーブ
            d |= 0x20; // b5 リザーブ
            // The first parameter byte is 0x3F in every settings frame; anlSet skips it and starts
            // at parameter byte 1.
            buf[5] = d;
            // Only a write fills in the settings. The layout matches anlSet offset for offset:
            // buf[n] here is parameter byte n - 5 there.
            if (c1 == CMD1_WR)
            {
                buf[6] = (byte)setting.sysAutoPowOff;

                d = 0;
                // Blink time in the low nibble, contrast in the high nibble: 3 and 2 give 0x23.
                d |= (byte)(((byte)setting.sysBlinkTime) & 0x0f);
                d |= (byte)((((byte)setting.sysLcdContrast) & 0x0f) << 4);
                buf[7] = d;

                buf[8] = (byte)(setting.pittingMeasRpeat ? 1 : 0);
                buf[9] = (byte)setting.pittingMinSpeed;
                buf[10] = (byte)setting.pittingTheata;

                buf[11] = (byte)(setting.battingMeasRpeat ? 1 : 0);
                buf[12] = (byte)setting.battingMinSpeed;
                buf[13] = (byte)setting.battingTheata;

                d = 0;
                // Sprint flags byte: bit 0 repeat, bit 1 display type, bit 2 peak, bit 3 auto
                // unit, bits 4-5 and 6-7 the two horizontal-axis codes.
                d |= (byte)(setting.spritMeasRepeat ? 1 : 0);
                d |= (byte)((((byte)setting.spritDispType) & 0x01) << 1);
                d |= (byte)((((byte)setting.spritGraphHType) & 0x01) << 2);
                d |= (byte)((setting.spritSdAuto ? 1 : 0) << 3);
                d |= (byte)((setting.spritGraphHWidthDist & 0x03) << 4);
                d |= (byte)((setting.spritGraphHWidthTime & 0x03) << 6);
                buf[14] = d;


                d = 0;
                d |= (byte)((byte)setting.spritGraphVWidth & 0x03);
                buf[15] = d;
                buf[16] = (byte)setting.spritDist;
                buf[17] = (byte)setting.spritMaxSpeedCnd;

                d = 0;
                d |= (byte)(((byte)setting.golfClub) & 0x0f);
                d |= (byte)((((byte)setting.golfUnit) & 0x01) << 4);
                d |= (byte)((((byte)setting.golfDispType) & 0x07) << 5);
                buf[18] = d;
                // golfNice goes out in hundredths, rounded: 1.4 gives 140, and anlSet divides by
                // 100 to read it back.
                buf[19] = (byte)(Math.Round(setting.golfNice * 100));

                ushort tmp;
                // Each club coefficient goes out ×10 as a little-endian 16-bit value: the default
                // 100 becomes 1000, bytes 0xE8 then 0x03. anlSet divides by 10 with integer
                // division, so whole numbers round-trip.
                tmp = (ushort)(setting.golfClubCoef[0] * 10);
                buf[20] = (byte)(tmp & 0xff);
                buf[21] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[1] * 10);
                buf[22] = (byte)(tmp & 0xff);
                buf[23] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[2] * 10);
                buf[24] = (byte)(tmp & 0xff);
                buf[25] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[3] * 10);
                buf[26] = (byte)(tmp & 0xff);
                buf[27] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[4] * 10);
                buf[28] = (byte)(tmp & 0xff);
                buf[29] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[5] * 10);
                buf[30] = (byte)(tmp & 0xff);
                buf[31] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[6] * 10);
                buf[32] = (byte)(tmp & 0xff);
                buf[33] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[7] * 10);
                buf[34] = (byte)(tmp & 0xff);
                buf[35] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[8] * 10);
                buf[36] = (byte)(tmp & 0xff);
                buf[37] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[9] * 10);
                buf[38] = (byte)(tmp & 0xff);
                buf[39] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[10] * 10);
                buf[40] = (byte)(tmp & 0xff);
                buf[41] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[11] * 10);
                buf[42] = (byte)(tmp & 0xff);
                buf[43] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[12] * 10);
                buf[44] = (byte)(tmp & 0xff);
                buf[45] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(setting.golfClubCoef[13] * 10);
                buf[46] = (byte)(tmp & 0xff);
                buf[47] = (byte)((tmp >> 8) & 0xff);
                // Parameter bytes 43 to 46 are sent as zero; anlSet does not read them.
                tmp = (ushort)(0);
                buf[48] = (byte)(tmp & 0xff);
                buf[49] = (byte)((tmp >> 8) & 0xff);
                tmp = (ushort)(0);
                buf[50] = (byte)(tmp & 0xff);
                buf[51] = (byte)((tmp >> 8) & 0xff);
                buf[52] = (byte)setting.golfClubUser1;
                buf[53] = (byte)setting.golfClubUser2;
                buf[54] = (byte)setting.golfClubUser3;
                buf[55] = 0;

                d = 0;
                // Car byte: bits 0-1 graph scale, bit 2 auto unit.
                d |= (byte)(((byte)setting.carGraphVWidth) & 0x03);
                d |= (byte)(((setting.carSdAuto ? 1 : 0)) << 2);
                buf[56] = d;
                buf[57] = (byte)setting.carTheata;

                d = 0;
                // RefSd byte: bit 0 display type, bit 1 peak, bits 2-3 vertical scale, bits 4-5
                // and 6-7 the two horizontal-axis codes; its max-speed code and car scale follow
                // in the next two bytes.
                d |= (byte)(((byte)setting.refSd.spritDispType) & 0x01);
                d |= (byte)((((byte)setting.refSd.spritGraphHType) & 0x01) << 1);
                d |= (byte)((((byte)setting.refSd.spritGraphVWidth) & 0x03) << 2);
                d |= (byte)((((byte)setting.refSd.spritGraphHWidthDist) & 0x03) << 4);
                d |= (byte)((((byte)setting.refSd.spritGraphHWidthTime) & 0x03) << 6);
                buf[58] = d;
                buf[59] = (byte)setting.refSd.spritMaxSpeedCnd;

                d = 0;
                d |= (byte)((byte)setting.refSd.carGraphVWidth & 0x03);
                buf[60] = d;

            }
        }



        /// <summary>
        /// シリアル受信
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // SerialPort raises this on a worker thread, not the UI thread; it only fills rxBuf
            // and sets rxDone, and decoding waits for timerCom_Tick on the UI thread. Any
            // exception while reading or parsing is swallowed and the rest of that chunk is
            // dropped.
            int num = serialPort.BytesToRead;
            byte[] tmps = new byte[num];
            try
            {
                // 読出し
                serialPort.Read(tmps, 0, num);

                // データ解析
                for (int i = 0; i < num; i++)
                {
                    // 受信タイムアウト更新
                    rxTimeOut = RX_TIMEOUT_TIME;

                    if (rxCnt > RX_BUF_SIZE)
                    {
                        // rxバッファを超えて受信中なら異常なので最初から
                        rxStat = rxStat_t.WaitStx;
                    }


                    byte c = tmps[i];
                    // Every byte is XORed and stored before the state is checked, and the STX
                    // branch then restarts both, so the running XOR covers STX through the BCC
                    // byte itself.
                    rxBcc ^= c;
                    rxBuf[rxCnt++] = c;

                    switch (rxStat)
                    {
                        case rxStat_t.WaitStx:
                            // An STX starts a frame anywhere in the stream: rxBcc restarts from
                            // STX and rxBuf is cleared after index 0, so a shorter frame never
                            // shows bytes left from a longer one. Any other byte before STX is
                            // dropped by rewinding rxCnt.
                            if (c == STX)
                            {
                                rxBcc = c;
                                rxStat = rxStat_t.WaitC1;
                                Array.Clear(rxBuf, 1, 1023);
                                rxCnt = 1;
                                break;
                            }
                            rxCnt = 0;
                            break;
                        case rxStat_t.WaitC1:
                            // The command bytes are not checked here; analyzeMsg reads them from
                            // rxBuf[1] and rxBuf[2].
                            rxStat = rxStat_t.WaitC2;
                            break;
                        case rxStat_t.WaitC2:
                            rxStat = rxStat_t.WaitLenL;
                            break;
                        case rxStat_t.WaitLenL:
                            {
                                rxPlen = c;
                                rxStat = rxStat_t.WaitLenH;
                                break;
                            }
                        case rxStat_t.WaitLenH:
                            {
                                // The high byte completes the little-endian length, so 0x38, 0x00
                                // gives 56; a zero length skips straight to ETX.
                                int tmp = c;
                                tmp = tmp << 8;
                                rxPlen = rxPlen | tmp;

                                if (rxPlen == 0)
                                {
                                    rxStat = rxStat_t.WaitEtx;
                                }
                                else if (rxPlen > RX_BUF_SIZE - 7)
                                {
                                    // データ長さバッファを越えてたらおかしい
                                    rxStat = rxStat_t.WaitStx;
                                }
                                else
                                {
                                    rxStat = rxStat_t.WaitPrm;
                                }
                                break;
                            }
                        case rxStat_t.WaitPrm:
                            {
                                // rxCnt counts bytes stored so far, so the last parameter is in
                                // when it reaches rxPlen + 5: with rxPlen 2 the parameters sit at
                                // indexes 5 and 6 and rxCnt is 7 after the second.
                                if (rxCnt >= rxPlen + 5)
                                { // プレの時は＋５のポインタになっている
                                    rxStat = rxStat_t.WaitEtx;
                                }
                                break;
                            }
                        case rxStat_t.WaitEtx:
                            // Any byte other than ETX where ETX belongs abandons the frame, and
                            // the parser waits for a new STX.
                            if (c == ETX)
                            {
                                rxStat = rxStat_t.WaitBcc;
                            }
                            else
                            {
                                rxStat = rxStat_t.WaitStx;
                            }
                            break;
                        case rxStat_t.WaitBcc:
                            // rxBcc already includes this BCC byte, so it is 0 exactly when the
                            // BCC matches the XOR of the other bytes. A good frame reopens the
                            // line for the next write at once; a bad one is dropped and the line
                            // stays closed until rxTimeOut runs out.
                            if (rxBcc == 0)
                            {
                                rxDone = true;
                                rxStat = rxStat_t.WaitStx;
                                rxTimeOut = 0; //受信終わったらタイムアウトを無しに
                                               // マスタ側送信可
                                txEnable = true;
                            }
                            else
                            {
                                rxStat = rxStat_t.WaitStx;
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets every reply flag, F_rxErr included, before each command.
        /// </summary>
        private void ClearRxFlag()
        {
            F_rxErr = false;
            F_rxVer = false;
            F_rxMode = false;
            F_rxMeas = false;
            F_rxStat = false;
            F_rxIdr = false;
            F_rxLcl = false;
            F_rxRes = false;
            F_rxNhis = false;
            F_rxHist = false;
            F_rxInih = false;
            F_rxSet = false;
            F_rxNoc = false;

        }

        private void analyzeMsg()
        {
            // Decodes the frame in rxBuf and sets the reply flag for its CMD2. It runs from
            // timerCom_Tick, which during a command happens inside the DoEvents loop of
            // TxCmdAndWaitResponse.
            StringBuilder buf = new StringBuilder(1000);
            byte c1 = rxBuf[POS_CMD1];
            byte c2 = rxBuf[POS_CMD2];
            // Bit 7 of CMD1 marks an error reply: its first two parameters are a little-endian
            // error code, no result is decoded, and only F_rxErr is set, which makes the waiting
            // command return false.
            if ((c1 & 0x80) == 0x80)
            {
                F_rxErr = true;
                int errCode = rxBuf[POS_PRM + 0] + rxBuf[POS_PRM + 1] * 256;
                buf.Append("err code:" + errCode.ToString());
                if (errCode < ErrCodeMsg.Length)
                {
                    buf.Append("(" + ErrCodeMsg[errCode] + ")");
                }
            }
            else
            {
                switch (c2)
                {
                    case CMD2_VER:
                        {
                            F_rxVer = true;
                            anlVer();
                            if (enaComReport)
                            {
                                buf.Append("ver:" + ver.ToString());
                            }
                        }
                        break;
                    case CMD2_MODE:
                        {
                            F_rxMode = true;
                            anlMode();
                            if (enaComReport)
                            {
                                buf.Append("mode:" + status.measMode.ToString());
                            }
                        }
                        break;
                    case CMD2_MEAS:
                        {
                            F_rxMeas = true;
                            anlMeas();
                            if (enaComReport)
                            {
                                buf.Append("meas:");
                                buf.Append(" measuring:" + status.measuring.ToString());
                                buf.Append(" signal:" + status.signal.ToString());
                                buf.Append(" filter:" + status.filter.ToString());
                            }
                        }
                        break;
                    case CMD2_STAT:
                        {
                            F_rxStat = true;
                            anlStat();
                            if (enaComReport)
                            {
                                buf.Append("stat:" + Environment.NewLine);
                                buf.Append(status.ToString());
                            }
                        }
                        break;
                    case CMD2_IDR:
                        {
                            F_rxIdr = true;
                            if (enaComReport)
                            {
                                buf.Append("idr:");
                            }
                        }
                        break;
                    case CMD2_LCL:
                        {
                            F_rxLcl = true;
                            if (enaComReport)
                                buf.Append("local");
                            // A local reply ends the session, so closing the form will not send
                            // another local command.
                            F_connect = false;
                        }
                        break;
                    case CMD2_RES:
                        {
                            F_rxRes = true;
                            anlRes();
                            if (enaComReport)
                            {
                                buf.Append("res:" + Environment.NewLine);
                                buf.Append(Res_ToString());
                            }
                        }
                        break;
                    case CMD2_NHIS:
                        {
                            F_rxNhis = true;
                            anlNhis();
                            if (enaComReport)
                            {
                                buf.Append("nhis:");
                                buf.Append(" nhisPitching:" + hist.nhisPitching.ToString());
                                buf.Append(" nhisBatting:" + hist.nhisBatting.ToString());
                                buf.Append(" nhisGolf:" + hist.nhisGolf.ToString());
                            }
                        }
                        break;
                    case CMD2_HIST:
                        {
                            F_rxHist = true;
                            anlHist();
                            if (enaComReport)
                            {
                                buf.Append("hist:" + Environment.NewLine);
                                buf.Append(Hist_ToString());
                            }
                        }
                        break;
                    case CMD2_INIH:
                        {
                            F_rxInih = true;
                            if (enaComReport)
                            {
                                buf.Append("init hist:");
                            }
                        }
                        break;
                    case CMD2_SET:
                        {
                            F_rxSet = true;
                            anlSet();
                            if (enaComReport)
                            {
                                buf.Append("set:");
                            }
                        }
                        break;
                    case CMD2_NOC:
                        {
                            F_rxNoc = true;
                            if (enaComReport)
                            {
                                buf.Append("no count:");
                            }
                        }
                        break;
                    default:
                        {
                            // An unknown CMD2 sets no flag, so a waiting command keeps waiting
                            // until its timeout.
                            if (enaComReport)
                                buf.Append("unknown");
                        }
                        break;
                }
            }
            // Report text goes to the log only when enaComReport is on.
            if (enaComReport)
            {
                AppendLog(buf.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// 最後の計測結果のToString
        /// status.measModeで計測している種類を指定する
        /// </summary>
        private string Res_ToString()
        {
            StringBuilder buf = new StringBuilder(1000);
            // Picks the sub-result by the mode the device last reported; none and the reserved
            // modes give an empty string.
            switch (status.measMode)
            {
                case MeasCtrl.MeasMode.b1:
                    {
                        buf.Append(measResult.resPitching.ToString());
                    }
                    break;
                case MeasCtrl.MeasMode.b2:
                    {
                        buf.Append(measResult.resBatting.ToString());
                    }
                    break;
                case MeasCtrl.MeasMode.golf:
                    {
                        buf.Append(measResult.resGolf.ToString());
                    }
                    break;
                case MeasCtrl.MeasMode.sprt:
                    {
                        buf.Append(measResult.resSprint.ToString());
                    }
                    break;
                case MeasCtrl.MeasMode.car:
                    {
                        buf.Append(measResult.resCar.ToString());
                    }
                    break;
            }
            return buf.ToString();
        }
        /// <summary>
        /// 履歴のToString
        /// status.measModeで計測している種類を指定する
        /// </summary>
        private string Hist_ToString()
        {
            StringBuilder buf = new StringBuilder(1000);
            // Prints every slot, filled or not; sprint, car and other modes give an empty string.
            switch (status.measMode)
            {
                case MeasCtrl.MeasMode.b1:
                    {
                        for (int i = 0; i < hist.resPitching.Length; i++)
                        {
                            buf.Append(hist.resPitching[i].ToString() + Environment.NewLine);
                        }
                    }
                    break;
                case MeasCtrl.MeasMode.b2:
                    {
                        for (int i = 0; i < hist.resBatting.Length; i++)
                        {
                            buf.Append(hist.resBatting[i].ToString() + Environment.NewLine);
                        }
                    }
                    break;
                case MeasCtrl.MeasMode.golf:
                    {
                        for (int i = 0; i < hist.resGolf.Length; i++)
                        {
                            buf.Append(hist.resGolf[i].ToString() + Environment.NewLine);
                        }
                    }
                    break;
            }
            return buf.ToString();

        }
        private void anlVer()
        {
            try
            {
                // Parameter bytes 0-9 are the type, 10-19 the date (from rxBuf[15]) and 20-23 the
                // number (from rxBuf[25]), all ASCII.
                ver.type = Encoding.ASCII.GetString(rxBuf, POS_PRM, 10);
                ver.date = Encoding.ASCII.GetString(rxBuf, 15, 10);
                ver.number = Encoding.ASCII.GetString(rxBuf, 25, 4);
            }
            catch (Exception)
            { }
        }
        private void anlMode()
        {
            byte c = rxBuf[POS_PRM + 0];
            status.measMode = (MeasCtrl.MeasMode)c;
        }
        private void anlMeas()
        {
            byte c = rxBuf[POS_PRM + 0];
            // Same bit layout makeMsgMeas sends: bit 0 measuring, bit 1 signal, bits 2-3 filter.
            status.measuring = ((c & 0x01) == 0x01);
            status.signal = (MeasCtrl.Signal)((c >> 1) & 0x01);
            status.filter = (MeasCtrl.Filter)((c >> 2) & 0x03);

        }
        private void anlStat()
        {
            // Parameter bytes: 0 system mode, 1 measurement mode, 2 test mode, 3 a flag byte, 4
            // the sprint flag in bit 0, 5 the count in its low seven bits.
            byte c = rxBuf[POS_PRM + 0];
            status.sysMode = c;
            c = rxBuf[POS_PRM + 1];
            status.measMode = (MeasCtrl.MeasMode)c;
            c = rxBuf[POS_PRM + 2];
            status.testMode = c;
            // Flag byte: bit 0 USB power, bit 1 measuring, bit 2 microphone power, bit 3 card,
            // bits 4-5 battery level 0 to 3, bit 6 USB link, bit 7 remote. For example 0x93 gives
            // USB power, measuring, battery level 1 and remote.
            c = rxBuf[POS_PRM + 3];
            status.usbPwr = ((c & 0x01) == 0x01);
            status.measuring = (((c >> 1) & 0x01) == 0x01);
            status.msPwr = (((c >> 2) & 0x01) == 0x01);
            status.sdIn = (((c >> 3) & 0x01) == 0x01);
            status.battLv = ((c >> 4) & 0x03);
            status.usbOk = (((c >> 6) & 0x01) == 0x01);
            status.isRemote = (((c >> 7) & 0x01) == 0x01);
            c = rxBuf[POS_PRM + 4];
            status.sprintMeasuring = ((c & 0x01) == 0x01);
            c = rxBuf[POS_PRM + 5];
            status.measCount = c & 0x7f;
        }
        private void anlRes()
        {
            // 計測モードに応じて格納するデータ構成を切り替える
            byte c = rxBuf[POS_PRM + 0];
            // Byte 0 carries the count in bits 0-6 and measuring in bit 7: 0x85 gives count 5
            // while measuring.
            status.measCount = c & 0x7f;
            status.measuring = (((c >> 7) & 0x01) == 0x01);

            c = rxBuf[POS_PRM + 1];
            // Byte 1: the mode in the low nibble, then the two valid flags and the golf flag in
            // bits 4 to 6.
            status.measMode = (MeasCtrl.MeasMode)(c & 0x0f);
            measResult.resultValid = (((c >> 4) & 0x01) == 0x01);
            measResult.nhistValid = (((c >> 5) & 0x01) == 0x01);
            status.golfMeasuring = (((c >> 6) & 0x01) == 0x01);
            // Bytes 2-3 are a little-endian number: the record number for pitching, batting and
            // golf, the sample count for sprint and car. The record itself starts at parameter
            // byte 4.
            int num = rxBuf[POS_PRM + 2] + rxBuf[POS_PRM + 3] * 256;

            // Only the sub-result for the reported mode is overwritten; other modes keep their
            // previous values.
            switch (status.measMode)
            {
                case MeasCtrl.MeasMode.b1:
                    anlResB1(num);
                    break;
                case MeasCtrl.MeasMode.b2:
                    anlResB2(num);
                    break;
                case MeasCtrl.MeasMode.golf:
                    anlResGolf(num);
                    break;
                case MeasCtrl.MeasMode.sprt:
                    anlResSprt(num);
                    break;
                case MeasCtrl.MeasMode.car:
                    anlResCar(num);
                    break;
            }
        }
        private void anlResB1(int no)
        {
            measResult.resPitching.Set(rxBuf, POS_PRM + 4, no);
        }
        private void anlResB2(int no)
        {
            measResult.resBatting.Set(rxBuf, POS_PRM + 4, no);
        }
        private void anlResGolf(int no)
        {
            measResult.resGolf.Set(rxBuf, POS_PRM + 4, no);
        }
        private void anlResSprt(int vNum)
        {
            // Sprint and car records carry no record number, so no stays -1.
            measResult.resSprint.Set(rxBuf, POS_PRM + 4, -1, vNum);
        }
        private void anlResCar(int vNum)
        {
            measResult.resCar.Set(rxBuf, POS_PRM + 4, -1, vNum);
        }
        private void anlNhis()
        {
            // Three little-endian counts in parameter bytes 0 to 5.
            hist.nhisPitching = rxBuf[POS_PRM + 0] + rxBuf[POS_PRM + 1] * 256;
            hist.nhisBatting = rxBuf[POS_PRM + 2] + rxBuf[POS_PRM + 3] * 256;
            hist.nhisGolf = rxBuf[POS_PRM + 4] + rxBuf[POS_PRM + 5] * 256;
        }

        private void anlHist()
        {
            // Parameter bytes: 0 mode, 1 block, 2-3 the history count, records from byte 4.
            // status.measMode is updated from this reply even when it answers a clear.
            status.measMode = (MeasCtrl.MeasMode)rxBuf[POS_PRM + 0];
            int block = rxBuf[POS_PRM + 1];
            int histNum = rxBuf[POS_PRM + 2] + rxBuf[POS_PRM + 3] * 256;
            if (rxBuf[POS_CMD1] == CMD1_INI) // 削除の場合は中身無し
            {
                return;
            }

            switch (status.measMode)
            {
                case MeasCtrl.MeasMode.b1:
                    anlHistB1(histNum);
                    break;
                case MeasCtrl.MeasMode.b2:
                    anlHistB2(histNum);
                    break;
                case MeasCtrl.MeasMode.golf:
                    anlHistGolf(histNum, block);
                    break;
                case MeasCtrl.MeasMode.sprt:
                    anlHistSprt();
                    break;
                case MeasCtrl.MeasMode.car:
                    anlHistCar();
                    break;
            }
        }
        private void anlHistB1(int num)
        {
            hist.nhisPitching = num;
            // Decodes all 200 slots whatever num is, four bytes each, from rxBuf[9] to rxBuf[808];
            // num only sets the stored count.
            for (int i = 0; i < hist.resPitching.Length; i++)
            {
                // num = 0の時は＋５で、１以上は＋９なので、０の時は＋４で
                hist.resPitching[i].Set(rxBuf, POS_PRM + 4 + i * 4, i);
            }
        }
        private void anlHistB2(int num)
        {
            hist.nhisBatting = num;
            for (int i = 0; i < hist.resBatting.Length; i++)
            {
                hist.resBatting[i].Set(rxBuf, POS_PRM + 4 + i * 4, i);
            }
        }
        private void anlHistGolf(int num, int block)
        {
            hist.nhisGolf = num;
            int top;
            int last;
            // Maps a block number to an inclusive slot range: 0 to 0-125, 1 to 126-250, 2 to
            // 251-375, 3 to 376-499, 500 slots in all. Any other block gives an empty range, so
            // nothing is decoded.
            switch (block)
            {
                case 0:
                    top = 0;
                    last = 125;
                    break;
                case 1:
                    top = 126;
                    last = 250;
                    break;
                case 2:
                    top = 251;
                    last = 375;
                    break;
                case 3:
                    top = 376;
                    last = 499;
                    break;
                default:
                    top = 0;
                    last = -1;
                    break;
            }
            int j = 0;
            // j restarts at 0 for each block, so every block's records begin at parameter byte 4,
            // eight bytes apart: block 0 reads 126 records from rxBuf[9] to rxBuf[1016].
            for (int i = top; i <= last; i++)
            {
                if (i >= ResultGolf.RESULT_NUM_MAX)
                {
                    break;
                }
                // num = 0の時は＋５で、１以上は＋９なので、０の時は＋４で
                hist.resGolf[i].Set(rxBuf, POS_PRM + 4 + j * 8, i);
                j++;
            }
        }
        private void anlHistSprt()
        {
        }
        private void anlHistCar()
        {
        }
        private void anlSet()
        {
            // Skips parameter byte 0, the fixed 0x3F byte, and reads the layout makeMsgSet writes:
            // rxBuf[POS_PRM + n] here matches buf[5 + n] there.
            setting.sysAutoPowOff = rxBuf[POS_PRM + 1];
            byte c = rxBuf[POS_PRM + 2];
            setting.sysBlinkTime = c & 0x0f;
            setting.sysLcdContrast = (c >> 4) & 0x0f;
            setting.pittingMeasRpeat = ((rxBuf[POS_PRM + 3] & 0x01) == 0x01);
            setting.pittingMinSpeed = rxBuf[POS_PRM + 4];
            setting.pittingTheata = rxBuf[POS_PRM + 5];
            setting.battingMeasRpeat = ((rxBuf[POS_PRM + 6] & 0x01) == 0x01);
            setting.battingMinSpeed = rxBuf[POS_PRM + 7];
            setting.battingTheata = rxBuf[POS_PRM + 8];
            c = rxBuf[POS_PRM + 9];
            setting.spritMeasRepeat = ((c & 0x01) == 0x01);
            setting.spritDispType = (c >> 1) & 0x01;
            setting.spritGraphHType = (c >> 2) & 0x01;
            setting.spritSdAuto = (((c >> 3) & 0x01) == 0x01);
            setting.spritGraphHWidthDist = (c >> 4) & 0x03;
            setting.spritGraphHWidthTime = (c >> 6) & 0x03;
            c = rxBuf[POS_PRM + 10];
            setting.spritGraphVWidth = c & 0x03;
            setting.spritDist = rxBuf[POS_PRM + 11];
            setting.spritMaxSpeedCnd = rxBuf[POS_PRM + 12];
            c = rxBuf[POS_PRM + 13];
            setting.golfClub = c & 0x0f;
            setting.golfUnit = (c >> 4) & 0x01;
            setting.golfDispType = (c >> 5) & 0x07;
            // Hundredths back to a fraction: 140 gives 1.4.
            setting.golfNice = ((float)rxBuf[POS_PRM + 14] / 100);
            // Little-endian tenths, integer-divided: 1000 gives 100, and so does 1005.
            setting.golfClubCoef[0] = (rxBuf[POS_PRM + 15] + rxBuf[POS_PRM + 16] * 256) / 10;
            setting.golfClubCoef[1] = (rxBuf[POS_PRM + 17] + rxBuf[POS_PRM + 18] * 256) / 10;
            setting.golfClubCoef[2] = (rxBuf[POS_PRM + 19] + rxBuf[POS_PRM + 20] * 256) / 10;
            setting.golfClubCoef[3] = (rxBuf[POS_PRM + 21] + rxBuf[POS_PRM + 22] * 256) / 10;
            setting.golfClubCoef[4] = (rxBuf[POS_PRM + 23] + rxBuf[POS_PRM + 24] * 256) / 10;
            setting.golfClubCoef[5] = (rxBuf[POS_PRM + 25] + rxBuf[POS_PRM + 26] * 256) / 10;
            setting.golfClubCoef[6] = (rxBuf[POS_PRM + 27] + rxBuf[POS_PRM + 28] * 256) / 10;
            setting.golfClubCoef[7] = (rxBuf[POS_PRM + 29] + rxBuf[POS_PRM + 30] * 256) / 10;
            setting.golfClubCoef[8] = (rxBuf[POS_PRM + 31] + rxBuf[POS_PRM + 32] * 256) / 10;
            setting.golfClubCoef[9] = (rxBuf[POS_PRM + 33] + rxBuf[POS_PRM + 34] * 256) / 10;
            setting.golfClubCoef[10] = (rxBuf[POS_PRM + 35] + rxBuf[POS_PRM + 36] * 256) / 10;
            setting.golfClubCoef[11] = (rxBuf[POS_PRM + 37] + rxBuf[POS_PRM + 38] * 256) / 10;
            setting.golfClubCoef[12] = (rxBuf[POS_PRM + 39] + rxBuf[POS_PRM + 40] * 256) / 10;
            setting.golfClubCoef[13] = (rxBuf[POS_PRM + 41] + rxBuf[POS_PRM + 42] * 256) / 10;
            // Parameter bytes 43-46 and 50 are skipped, matching the zeros makeMsgSet sends there.
            setting.golfClubUser1 = rxBuf[POS_PRM + 47];
            setting.golfClubUser2 = rxBuf[POS_PRM + 48];
            setting.golfClubUser3 = rxBuf[POS_PRM + 49];

            c = rxBuf[POS_PRM + 51];
            setting.carGraphVWidth = (c & 0x03);
            setting.carSdAuto = (((c >> 2) & 0x01) == 0x01);
            setting.carTheata = rxBuf[POS_PRM + 52];

            c = rxBuf[POS_PRM + 53];
            setting.refSd.spritDispType = (c & 0x01);
            setting.refSd.spritGraphHType = ((c >> 1) & 0x01);
            setting.refSd.spritGraphVWidth = ((c >> 2) & 0x03);
            setting.refSd.spritGraphHWidthDist = ((c >> 4) & 0x03);
            setting.refSd.spritGraphHWidthTime = ((c >> 6) & 0x03);
            setting.refSd.spritMaxSpeedCnd = rxBuf[POS_PRM + 54];
            c = rxBuf[POS_PRM + 55];
            setting.refSd.carGraphVWidth = (c & 0x03);

        }

        /// <summary>
        /// 送受信データチェックタイマー
        /// </summary>
        private void timerCom_Tick(object sender, EventArgs e)
        {
            // 送信間隔
            if (txInterval > 0)
            {
                // Counts down by the timer interval and stops at 0: with the 100 ms default, 80
                // becomes 0 on the first tick.
                txInterval -= timerCom.Interval;
                if (txInterval < 0)
                {
                    txInterval = 0;
                }
            }

            // 受信タイムアウトを400ms固定
            if (rxTimeOut > 0)
            {
                // A reply that never completes reopens the line after about 400 ms so a later
                // command can be written; the waiting command itself still ends only on its own
                // timeout.
                rxTimeOut -= timerCom.Interval;
                if (rxTimeOut <= 0)
                {
                    rxTimeOut = 0;
                    txEnable = true;
                }
            }

            // データ受信完了処理
            if (rxDone)
            {
                // Decoding runs here on the UI thread rather than in serialPort_DataReceived, so
                // the decoders and reply flags are written on the same thread that polls them.
                rxDone = false;
                LogRxData();
                analyzeMsg();
            }
        }

        #endregion
    }
}
