/*
 * Runs Mst's serial commands against a Device found in a per-test folder named by
 * MSTRECORD_DEVICE_PORTS. WithConsole starts the device, shows the shared Mst on the UI thread,
 * opens its port and runs the body there. Each Cmd_ method is expected to return true on a good
 * reply, return false on an error reply or a timeout, and fill fields such as ver, status,
 * measResult, hist and setting. Subclasses of Device override Send to spoil or split outgoing
 * frames. Fields turns every public setting field into text, so two whole settings can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using MstRecord.Stubs;
using Xunit;
using Mode = MstRecord.Mst.MeasCtrl.MeasMode;

namespace MstRecord.Tests
{
    /// <summary>
    /// The device console: Mst's own commands against the device stand-in, and the rules they rest on.
    /// </summary>
    public class MstTests
    {
        /// <summary>
        /// Starts the device stand-in, published in a folder of this test's own, opens the console on it
        /// as its version button does, and runs body on the UI thread (the commands wait in
        /// Application.DoEvents, which runs the console's timers); then closes the console (GoLocal) and
        /// stops the device.
        /// </summary>
        static void WithConsole(Device device, Action<Mst> body)
        {
            // A GUID in the folder name keeps each run's device apart from any other run.
            string folder = Path.Combine(Path.GetTempPath(), "mst-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MSTRECORD_DEVICE_PORTS", folder);
            device.Start();
            try
            {
                Ui.Run(() =>
                {
                    Mst mst = Mst.GetInstance;
                    try
                    {
                        mst.Show();
                        // The port must open before any command is sent. If it fails, the test
                        // stops before body runs.
                        Assert.True(mst.OpenSerialPort());
                        body(mst);
                    }
                    finally
                    {
                        // Close sits in finally, so the console is closed even when an assert in
                        // body fails.
                        mst.Close();
                    }
                });
            }
            finally
            {
                device.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ConsoleCommandsRunAgainstTheDevice()
        {
            var device = new Device();
            WithConsole(device, mst =>
            {
                Assert.True(mst.Cmd_GetVer());
                Assert.StartsWith("stand-in", mst.ver.type);

                // Commands take their inputs from measCtrl. SetMode sends measMode and CtrlMeas
                // sends start, and the replies update status.
                mst.measCtrl.measMode = Mode.golf;
                Assert.True(mst.Cmd_SetMode());
                Assert.Equal(Mode.golf, mst.status.measMode);
                mst.measCtrl.start = true;
                Assert.True(mst.Cmd_CtrlMeas());
                Assert.True(mst.Cmd_GetStatus());
                Assert.True(mst.status.measuring && mst.status.isRemote);
                mst.measCtrl.start = false;
                Assert.True(mst.Cmd_CtrlMeas());
                Assert.False(mst.status.measuring);

                // a result of each mode
                device.Feed("b1 120 110 - 3");
                // GetResult also sets status.measMode to the mode of the result, b1 here.
                Assert.True(mst.Cmd_GetResult());
                Mst.ResultPitching p = mst.measResult.resPitching;
                Assert.Equal(Mode.b1, mst.status.measMode);
                // The '-' field gives d 0 with its flag vd false, while v0 and v1 are valid.
                Assert.Equal("120 110 0 3 True True False", string.Join(" ", p.v0, p.v1, p.d, p.t, p.vv0, p.vv1, p.vd));
                device.Feed("b2 100 80 150 4");
                Assert.True(mst.Cmd_GetResult());
                Mst.ResultBatting b = mst.measResult.resBatting;
                Assert.Equal("100 80 150 4 True", string.Join(" ", b.v0, b.vb, b.v1, b.t, b.vv1));
                device.Feed("sprt 1 2.5 5.25");
                Assert.True(mst.Cmd_GetResult());
                // The three sprint values fill v[0] to v[2], so vNum is 3 and v[1] is 2.5.
                Assert.Equal("3 2.5 5.25", string.Join(" ", mst.measResult.resSprint.vNum, mst.measResult.resSprint.v[1], mst.measResult.resSprint.v[2]));
                device.Feed("car 12 30 45");
                Assert.True(mst.Cmd_GetResult());
                // For a car result the first value is t (12). The rest fill v, so 30 and 45 give
                // vNum 2 and v[1] 45.
                Assert.Equal("2 45 12", string.Join(" ", mst.measResult.resCar.vNum, mst.measResult.resCar.v[1], mst.measResult.resCar.t));
                device.Feed("golf 45.2 60.1 230 1.35 7I");
                Assert.True(mst.Cmd_GetResult());
                Mst.ResultGolf g = mst.measResult.resGolf;
                Assert.Equal(Mode.golf, mst.status.measMode);
                // Club 7I prints as _7I. The floats are printed with the invariant culture, so the
                // check does not depend on the machine's culture.
                Assert.Equal("45.2 60.1 230 1.35 _7I", string.Join(" ", g.headspeed.ToString(CultureInfo.InvariantCulture),
                    g.ballspeed.ToString(CultureInfo.InvariantCulture), g.distance, g.meet.ToString(CultureInfo.InvariantCulture), g.club));
                Assert.True(mst.Cmd_GetStatus());
                // The five results fed above give a measCount of 5.
                Assert.Equal(5, mst.status.measCount);

                // histories: golf over all four blocks (record i has distance i, after the one above)
                for (int i = 1; i < 400; i++)
                {
                    // These 399 golf records follow the 7I record, for 400 in all, with record i
                    // carrying distance i.
                    device.Feed("golf 40 50 " + i + " 1 1W");
                }
                Assert.True(mst.Cmd_GetHistNum());
                Assert.Equal("1 1 400", string.Join(" ", mst.hist.nhisPitching, mst.hist.nhisBatting, mst.hist.nhisGolf));
                mst.measCtrl.measMode = Mode.b1;
                mst.measCtrl.histBlock = 0;
                Assert.True(mst.Cmd_GetHist());
                Assert.Equal(110, mst.hist.resPitching[0].v1);
                mst.measCtrl.measMode = Mode.golf;
                // The golf history is read block by block into hist.resGolf, one block per
                // Cmd_GetHist call.
                for (int block = 0; block < 4; block++)
                {
                    mst.measCtrl.histBlock = block;
                    Assert.True(mst.Cmd_GetHist());
                }
                Assert.Equal(400, mst.hist.nhisGolf);
                Assert.Equal(45.2f, mst.hist.resGolf[0].headspeed);
                for (int i = 1; i < 400; i++)
                {
                    Assert.Equal(i, mst.hist.resGolf[i].distance);
                }
                // block 3 came after the longer block 2 reply; the slot past the last record is empty
                Mst.ResultGolf past = mst.hist.resGolf[400];
                // The slot at index 400 must be all zeros.
                Assert.Equal("0 0 0 0", string.Join(" ", past.headspeed, past.ballspeed, past.distance, past.meet));

                // the clears
                Assert.True(mst.Cmd_NoCount());
                Assert.True(mst.Cmd_GetStatus());
                Assert.Equal(0, mst.status.measCount);
                mst.measCtrl.measMode = Mode.b1;
                Assert.True(mst.Cmd_ClearHist());
                Assert.True(mst.Cmd_GetHistNum());
                Assert.Equal("0 1 400", string.Join(" ", mst.hist.nhisPitching, mst.hist.nhisBatting, mst.hist.nhisGolf));
                Assert.True(mst.Cmd_ClearAllHist());
                Assert.True(mst.Cmd_GetHistNum());
                Assert.Equal("0 0 0", string.Join(" ", mst.hist.nhisPitching, mst.hist.nhisBatting, mst.hist.nhisGolf));
                Assert.True(mst.Cmd_GoLocal());
            });
        }

        [Fact]
        public void AnErrorReplyEndsTheWaitWithFalse()
        {
            WithConsole(new Device(), mst =>
            {
                mst.measCtrl.measMode = Mode.rsv0; // a mode the device refuses
                Stopwatch sw = Stopwatch.StartNew();
                // The error reply makes SetMode return false in under a second, well before any
                // timeout. The next command then succeeds.
                Assert.False(mst.Cmd_SetMode());
                Assert.True(sw.ElapsedMilliseconds < 1000, sw.ElapsedMilliseconds + " ms");
                Assert.True(mst.Cmd_GetVer());
            });
        }

        [Fact]
        public void ACommandStartedDuringAnotherOnesWaitTakesTheLine()
        {
            WithConsole(new Device(), mst =>
            {
                // A click while GetVer waits for its reply starts GetStatus.
                bool? status = null;
                // A Windows Forms timer fires from the message loop that GetVer pumps while it
                // waits, so GetStatus starts in the middle of GetVer's wait.
                System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 1 };
                click.Tick += (s, e) => { click.Stop(); status = mst.Cmd_GetStatus(); };
                click.Start();
                // The sleep makes the 1 ms timer due by the time GetVer starts pumping.
                Thread.Sleep(50);
                Stopwatch sw = Stopwatch.StartNew();
                // GetVer loses the line and returns false within 2 s, while the nested GetStatus
                // succeeds. A later GetVer works again.
                Assert.False(mst.Cmd_GetVer());
                Assert.True(sw.ElapsedMilliseconds < 2000, sw.ElapsedMilliseconds + " ms");
                Assert.True(status);
                Assert.True(mst.Cmd_GetVer());
            });
        }

        class SpoilingDevice : Device
        {
            public bool spoil;

            protected override void Send(Stream stream, byte[] frame)
            {
                if (spoil)
                {
                    // XOR with 0x55 changes the last byte of the frame, the BCC named by the test,
                    // so the frame's check no longer matches.
                    frame[frame.Length - 1] ^= 0x55;
                }
                base.Send(stream, frame);
            }
        }

        [Fact]
        public void AFrameWithABadBccIsDroppedAndTheCommandTimesOut()
        {
            var device = new SpoilingDevice { spoil = true };
            WithConsole(device, mst =>
            {
                Stopwatch sw = Stopwatch.StartNew();
                Assert.False(mst.Cmd_GetVer());
                // No good reply arrives, so GetVer returns only after its timeout of at least
                // about 2900 ms, with ver.type left empty.
                Assert.True(sw.ElapsedMilliseconds >= 2900, sw.ElapsedMilliseconds + " ms");
                Assert.Equal("", mst.ver.type);
                device.spoil = false;
                Assert.True(mst.Cmd_GetVer());
            });
        }

        class SplittingDevice : Device
        {
            protected override void Send(Stream stream, byte[] frame)
            {
                // The frame is written 7 bytes at a time with 30 ms pauses, so the reader receives
                // each frame over several reads.
                for (int i = 0; i < frame.Length; i += 7)
                {
                    stream.Write(frame, i, Math.Min(7, frame.Length - i));
                    Thread.Sleep(30);
                }
            }
        }

        [Fact]
        public void AFrameSplitOverSeveralReadsIsStillParsed()
        {
            var device = new SplittingDevice();
            WithConsole(device, mst =>
            {
                Assert.True(mst.Cmd_GetVer());
                Assert.StartsWith("stand-in", mst.ver.type);
                device.Feed("b1 99 - 40 2");
                Assert.True(mst.Cmd_GetResult());
                Assert.Equal(99, mst.measResult.resPitching.v0);
                Assert.Equal(40, mst.measResult.resPitching.d);
            });
        }

        [Fact]
        public void EverySettingSurvivesTheRoundTripAndInitialisingGivesTheDefaults()
        {
            WithConsole(new Device(), mst =>
            {
                Mst.Setting s = mst.setting;
                s.sysAutoPowOff = 45; s.sysBlinkTime = 7; s.sysLcdContrast = 9;
                s.pittingMeasRpeat = false; s.pittingMinSpeed = 55; s.pittingTheata = 12;
                s.battingMeasRpeat = false; s.battingMinSpeed = 66; s.battingTheata = 13;
                s.spritMeasRepeat = false; s.spritDispType = 0; s.spritGraphHType = 0; s.spritSdAuto = false;
                // Every field, including each coefficient and each refSd field, is set to
                // something other than its default.
                s.spritGraphHWidthDist = 3; s.spritGraphHWidthTime = 2; s.spritGraphVWidth = 3; s.spritDist = 5; s.spritMaxSpeedCnd = 7;
                s.golfClub = 11; s.golfUnit = 1; s.golfDispType = 5; s.golfNice = 1.25f;
                for (int i = 0; i < s.golfClubCoef.Length; i++)
                {
                    s.golfClubCoef[i] = 50 + i * 7;
                }
                s.golfClubUser1 = 3; s.golfClubUser2 = 4; s.golfClubUser3 = 5;
                s.carGraphVWidth = 3; s.carSdAuto = false; s.carTheata = 14;
                s.refSd.spritDispType = 0; s.refSd.spritGraphHType = 0; s.refSd.spritGraphVWidth = 3;
                s.refSd.spritGraphHWidthDist = 2; s.refSd.spritGraphHWidthTime = 3; s.refSd.spritMaxSpeedCnd = 5; s.refSd.carGraphVWidth = 2;

                Dictionary<string, string> defaults = Fields(new Mst.Setting(), "");
                Dictionary<string, string> sent = Fields(s, "");
                foreach (string name in defaults.Keys)
                {
                    // A field left at its default could not show whether the round trip carried
                    // it, so every field must differ.
                    Assert.True(defaults[name] != sent[name], name + " is left at its default");
                }
                Assert.True(mst.Cmd_SaveSetting2());
                // The local setting goes back to defaults before the load, so the values compared
                // afterwards can only have come from the device.
                mst.setting = new Mst.Setting();
                Assert.True(mst.Cmd_LoadSetting2());
                Assert.Equal(sent, Fields(mst.setting, ""));
                // ClearAllSetting is expected to leave mst.setting holding the defaults.
                Assert.True(mst.Cmd_ClearAllSetting());
                Assert.Equal(defaults, Fields(mst.setting, ""));
            });
        }

        /// <summary>Every public field of a setting (refSd's fields by name), as text.</summary>
        static Dictionary<string, string> Fields(object o, string prefix)
        {
            var fields = new Dictionary<string, string>();
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(o);
                // A nested RefSd is flattened under its field name as refSd.name.
                if (v is Mst.Setting.RefSd)
                {
                    foreach (KeyValuePair<string, string> kv in Fields(v, f.Name + "."))
                    {
                        fields.Add(kv.Key, kv.Value);
                    }
                }
                else
                {
                    // Int arrays are joined with commas, and every other value is converted with
                    // the invariant culture, so equal settings give equal text.
                    fields.Add(prefix + f.Name, v is int[] ? string.Join(",", (int[])v) : Convert.ToString(v, CultureInfo.InvariantCulture));
                }
            }
            return fields;
        }
    }
}
