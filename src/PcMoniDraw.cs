/*
 * Draws number and icon bitmaps from resources onto a Graphics surface, and configures NPlot speed
 * graphs. Each digit method fetches one glyph bitmap at a time through a size-based lookup, draws
 * it at a fixed or advancing position, and disposes it before fetching the next. DrawNum splits an
 * integer with implied decimals into integer and fraction digits through pow and makeStr; it
 * blanks leading zeros, or shows hyphens when draw is false. The PlotGraph overloads clear and
 * restyle a PlotSurface2D and add one or two series through PlotUtil. They take each axis maximum
 * from the given limit, or keep the current maximum raised to at least 10.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using NPlot;
using NPlot.Windows;

namespace MstRecord
{
    /// <summary>
    /// Holds no state: every method draws straight onto the Graphics or plot surface passed in.
    /// </summary>
    class PcMoniDraw
    {
        /// <summary>
        /// データ番号の表示
        /// </summary>
        /// <param name="g"></param>
        public void DrawDataNum(Graphics g, int n)
        {
            // The label image is always drawn at (14, 10). For non-negative n, the three lowest
            // digits follow right to left from x = 108 in steps of 20, so 7 shows as 007 and 1234
            // as 234. Negative n draws only the label.
            Bitmap img_no = Properties.Resources.char_white_No;
            int x = 14;
            int y = 10;
            g.DrawImage(img_no, x, y);
            if (n >= 0)
            {
                x = 108;
                for (int i = 0; i < 3; i++)
                {
                    // The previous image is disposed before it is replaced, and the last one is
                    // disposed after the loop.
                    img_no.Dispose();
                    img_no = getCharWhite(n % 10);
                    g.DrawImage(img_no, x, y);
                    n /= 10;
                    x -= 20;
                }
            }
            img_no.Dispose();
        }

        /// <summary>
        /// 数字を桁数指定で描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="val"></param>
        /// <param name="k0"></param>
        /// <param name="k1"></param>
        /// <param name="size"></param>
        /// <param name="draw"></param>
        public void DrawNum(Graphics g, int val, int k0, int k1, CharSize size, Boolean draw, int x, int y)
        {
            // Draws at unit scale.
            DrawNum(g, val, k0, k1, size, draw, x, y, 1.0f);
        }

        /// <summary>
        /// 数字を桁数指定で描画（拡大表示対応）
        /// </summary>
        /// <param name="g"></param>
        /// <param name="val"></param>
        /// <param name="k0"></param>
        /// <param name="k1"></param>
        /// <param name="size"></param>
        /// <param name="draw"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="scale">拡大率（1.0で最小表示）</param>
        public void DrawNum(Graphics g, int val, int k0, int k1, CharSize size, Boolean draw, int x, int y, float scale)
        {
            Bitmap img_num;
            int i;
            int pn = 10;

            // Gives img_num a value so the Dispose at the end compiles even when k0 and k1 are
            // both zero and no image is fetched. Each fetch disposes the image before it.
            img_num = Properties.Resources.char_large_0;

            // max is 10^(k0 + k1), so a value that needs more digits is clamped. With k0 = 2 and
            // k1 = 1, 1234 becomes 999 and shows as 99.9.
            int max = pow(pn, k0 + k1);
            if (val >= max)
                val = max - 1;

            int hp, hh;
            getPitchHeight(size, out hp, out hh);
            // Only the pitch, which advances x, is scaled here. Each glyph's drawn size is scaled
            // from its own bitmap width and height.
            hp = (int)(hp * scale);
            hh = (int)(hh * scale);

            int[] str0 = new int[k0];
            // The integer part is val / 10^k1, with leading zeros blanked by makeStr. A slot equal
            // to pn (10) is not drawn but still advances x, so the remaining digits keep their
            // fixed positions.
            makeStr(val / pow(pn, k1), ref str0, k0, true, draw);
            for (i = 0; i < k0; i++)
            {
                if (str0[i] != pn)
                {
                    img_num.Dispose();
                    img_num = getCharBmp(size, str0[i]);
                    g.DrawImage(
                        img_num,
                        (float)x,
                        (float)y,
                        img_num.Width * scale,
                        img_num.Height * scale);
                }
                x += hp;
            }

            if (k1 > 0)
            {
                img_num.Dispose();
                img_num = getCharBmp(size, (int)CharNum.kDot); // 小数点
                g.DrawImage(
                        img_num,
                        (float)x,
                        (float)y,
                        img_num.Width * scale,
                        img_num.Height * scale);
                // The decimal point advances only half a pitch before the fraction digits.
                x += hp / 2;

                int[] str1 = new int[k1];
                // The fraction keeps its leading zeros because zero is false. val 905 with k0 = 1
                // and k1 = 2 shows as 9.05.
                makeStr((val % pow(pn, k1)), ref str1, k1, false, draw);
                for (i = 0; i < k1; i++)
                {
                    img_num.Dispose();
                    img_num = getCharBmp(size, str1[i]);
                    g.DrawImage(
                        img_num,
                        (float)x,
                        (float)y,
                        img_num.Width * scale,
                        img_num.Height * scale);
                    x += hp;
                }
            }
            img_num.Dispose();
        }

        /// <summary>
        /// クラブ名の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="club"></param>
        public void DrawGolfClub(Graphics g, Mst.Setting.golfClubName club)
        {
            // The club image is drawn at (150, 10) at its own size. Club values not listed in
            // getGolfClub fall back to the _1W image.
            Bitmap img_club = getGolfClub(club);

            int x = 150;
            int y = 10;
            g.DrawImage(img_club, x, y, img_club.Width, img_club.Height);
            img_club.Dispose();
        }

        /// <summary>
        /// 星マークの表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="draw"></param>
        public void DrawNiceShot(Graphics g, Boolean draw)
        {
            // The mask image is used when draw is false, so an image is drawn at (620, 0) in both
            // cases.
            Bitmap img_star = draw ? Properties.Resources.nice_shot : Properties.Resources.mask;
            int x = 620;
            int y = 0;
            g.DrawImage(img_star, x, y);
            img_star.Dispose();
        }

        /// <summary>
        /// 計測用マークの表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="on"></param>
        public void DrawMeas(Graphics g, Boolean on)
        {
            // Nothing is drawn when on is false. Otherwise the image goes at (42, 12).
            if (!on) return;

            Bitmap img_meas = on ? Properties.Resources.meas_on : Properties.Resources.meas_off;
            int x = 42;
            int y = 12;
            g.DrawImage(img_meas, x, y);
            img_meas.Dispose();
        }

        /// <summary>
        /// 速度グラフの描画
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="v"></param>
        /// <param name="t"></param>
        /// <param name="ena_v1"></param>
        /// <param name="v1"></param>
        /// <param name="t1"></param>
        public void PlotGraph(
            PlotSurface2D pl,
            float[] v, float[] t, Boolean ena_v1, float[] v1, float[] t1,
            float maxSpdTime, float maxSpdDist,
            float maxSpdHoldTime, float maxSpdHoldDist,
            Boolean graphXTime,
            double graphXs, double graphXm, double graphYKmh
            )
        {
            // データクリア
            pl.Clear();

            // 基本設定
            pl.Title = "";  // visible=trueで文字列未指定だと許容サイズ格納時に落ちることがある
            pl.BackColor = Color.Transparent;
            pl.PlotBackColor = Color.WhiteSmoke;
            pl.ShowCoordinates = false;
            pl.DateTimeToolTip = false;
            pl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            // グリッド
            Grid grd = new Grid();
            // Coarse grid lines on both axes are drawn with a light gray pen one unit wide.
            grd.VerticalGridType = Grid.GridType.Coarse;
            grd.HorizontalGridType = Grid.GridType.Coarse;
            grd.MajorGridPen = new Pen(Color.LightGray, 1);
            pl.Add(grd, -1);

            // プロット
            PlotUtil pu = new PlotUtil();
            // The comparison series v1 over t1 is added in red before the blue main series. ena_v1
            // alone decides whether it appears.
            if (ena_v1)
            {
                pu.PointLineAreaPlot(pl, v1, t1, Color.Red);
            }
            pu.PointLineAreaPlot(pl, v, t, Color.Blue);

            // Tick labels use a size-12 font and axis labels a size-11 font.
            Font f11 = new Font("Arial", 11);
            Font f12 = new Font("Arial", 12);

            // X軸
            pl.XAxis1.Label = graphXTime ? "[s]" : "[m]";
            pl.XAxis1.LabelFont = f11;
            pl.XAxis1.TickTextFont = f12;
            pl.XAxis1.WorldMin = 0;
            // graphXTime chooses between graphXs for a time axis and graphXm for a distance axis.
            // A limit of 0 keeps the axis's current WorldMax, raised to at least 10, and any
            // non-zero limit replaces it.
            pl.XAxis1.WorldMax = graphXTime ?
                (graphXs == 0 ? Math.Max(10, pl.XAxis1.WorldMax) : graphXs) :
                (graphXm == 0 ? Math.Max(10, pl.XAxis1.WorldMax) : graphXm);
            pl.XAxis1.LocalCheck = Axis.LocalCheckMode.GlobalPlusLocal;

            // Y軸
            pl.YAxis1.Label = "[km/h]";
            pl.YAxis1.LabelFont = f11;
            pl.YAxis1.TickTextFont = f12;
            pl.YAxis1.WorldMin = 0;
            // The same rule applies to speed: 0 keeps the current maximum with a floor of 10, and
            // otherwise graphYKmh is used as given.
            pl.YAxis1.WorldMax = graphYKmh == 0 ? Math.Max(10, pl.YAxis1.WorldMax) : graphYKmh;
            pl.YAxis1.LocalCheck = Axis.LocalCheckMode.GlobalPlusLocal;

            // Refresh redraws with the new axis settings before the surface is made visible.
            pl.Refresh();

            pl.Visible = true;
        }

        /// <summary>
        /// 速度グラフの描画（簡易版）
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="v"></param>
        /// <param name="t"></param>
        /// <param name="graphXTime"></param>
        /// <param name="graphXs"></param>
        /// <param name="graphXm"></param>
        /// <param name="graphYKmh"></param>
        public void PlotGraph(
            PlotSurface2D pl,
            float[] v, float[] t,
            Boolean graphXTime, double graphXs, double graphXm, double graphYKmh
            )
        {
            // データクリア
            pl.Clear();

            // 基本設定
            pl.Title = "";  // visible=trueで文字列未指定だと許容サイズ格納時に落ちることがある
            pl.BackColor = Color.Transparent;
            pl.PlotBackColor = Color.WhiteSmoke;
            pl.ShowCoordinates = false;
            pl.DateTimeToolTip = false;
            pl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            // グリッド
            Grid grd = new Grid();
            grd.VerticalGridType = Grid.GridType.Coarse;
            grd.HorizontalGridType = Grid.GridType.Coarse;
            grd.MajorGridPen = new Pen(Color.LightGray, 1);
            pl.Add(grd, -1);

            // プロット
            PlotUtil pu = new PlotUtil();
            // Same styling as the full overload, with a single blue series and no comparison.
            pu.PointLineAreaPlot(pl, v, t, Color.Blue);

            Font f11 = new Font("Arial", 11);
            Font f12 = new Font("Arial", 12);

            // X軸
            pl.XAxis1.Label = graphXTime ? "[s]" : "[m]";
            pl.XAxis1.LabelFont = f11;
            pl.XAxis1.TickTextFont = f12;
            pl.XAxis1.WorldMin = 0;
            // This differs from the full overload only on the distance axis, where a non-zero
            // graphXm is widened by 5, so 50 gives 55.
            pl.XAxis1.WorldMax = graphXTime ?
                (graphXs == 0 ? Math.Max(10, pl.XAxis1.WorldMax) : graphXs) :
                (graphXm == 0 ? Math.Max(10, pl.XAxis1.WorldMax) : graphXm +5);
            pl.XAxis1.LocalCheck = Axis.LocalCheckMode.GlobalPlusLocal;

            // Y軸
            pl.YAxis1.Label = "[km/h]";
            pl.YAxis1.LabelFont = f11;
            pl.YAxis1.TickTextFont = f12;
            pl.YAxis1.WorldMin = 0;
            pl.YAxis1.WorldMax = graphYKmh == 0 ? Math.Max(10, pl.YAxis1.WorldMax) : graphYKmh;
            pl.YAxis1.LocalCheck = Axis.LocalCheckMode.GlobalPlusLocal;

            pl.Refresh();

            pl.Visible = true;
        }

        /// <summary>
        /// 整数のべき乗の計算
        /// </summary>
        /// <param name="val"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        int pow(int val, int n)
        {
            // The power is built by repeated multiplication: n 0 returns 1, and val 10 with n 3
            // gives 1000. A negative n returns val, because the loop does not run. With val 10, an
            // n above 9 goes beyond the int range.
            int ret, i;
            if (n == 0) return 1;

            ret = val;
            for (i = 0; i < n - 1; i++)
                ret *= val;

            return ret;
        }

        /// <summary>
        /// 整数を指定桁数の配列に格納
        /// </summary>
        /// <param name="v">整数</param>
        /// <param name="d">配列</param>
        /// <param name="n">桁数</param>
        /// <param name="zero">先行0を除外するならtrue</param>
        /// <param name="draw">差し替えないならtrue</param>
        /// <returns>除外個数</returns>
        int makeStr(int v, ref int[] d, int n, Boolean zero, Boolean draw)
        {
            int i;
            int zeroCount = 0;

            // The digits are filled most significant first, so higher digits beyond n are dropped.
            // v 42 with n 4 gives 0, 0, 4, 2. With zero true that becomes space, space, 4, 2, and
            // the method returns 2.
            if (draw)
            {
                for (i = n; i > 0; i--)
                {
                    d[i - 1] = v % 10;
                    v /= 10;
                }

                if (zero)
                {
                    // The last slot is never blanked, so a value of 0 still shows one 0 digit.
                    for (i = 0; i < n - 1; i++)
                    {
                        if (d[i] != 0) break;
                        d[i] = (int)CharNum.kSpace;
                        zeroCount++;
                    }
                }
            }
            else
            {
                // When draw is false every slot becomes kHif and 0 is returned, whatever v is.
                for (i = n; i > 0; i--)
                {
                    d[i - 1] = (int)CharNum.kHif; // ハイフン
                }
            }

            return zeroCount;
        }

        /// <summary>
        /// 文字のピッチと高さをサイズから算出
        /// </summary>
        /// <param name="size"></param>
        /// <param name="x"></param>
        /// <param name="h"></param>
        void getPitchHeight(CharSize size, out int x, out int h)
        {
            // Sizes not listed fall back to the small pitch and height, the same default
            // getCharBmp uses, so the glyphs and their spacing stay matched.
            switch (size)
            {
                case CharSize.large:
                    {
                        x = 68; h = 75;
                    }
                    break;
                case CharSize.mid:
                    {
                        x = 32; h = 35;
                    }
                    break;
                case CharSize.small:
                default :
                    {
                        x = 16; h = 18;
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// 白数字の画像
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        Bitmap getCharWhite(int n)
        {
            // Any value outside 1 to 9, including 0 and negatives, returns the 0 glyph.
            switch (n)
            {
                case 1: return Properties.Resources.char_white_1;
                case 2: return Properties.Resources.char_white_2;
                case 3: return Properties.Resources.char_white_3;
                case 4: return Properties.Resources.char_white_4;
                case 5: return Properties.Resources.char_white_5;
                case 6: return Properties.Resources.char_white_6;
                case 7: return Properties.Resources.char_white_7;
                case 8: return Properties.Resources.char_white_8;
                case 9: return Properties.Resources.char_white_9;
            }
            return Properties.Resources.char_white_0;
        }

        /// <summary>
        /// クラブ名の画像
        /// </summary>
        /// <param name="club"></param>
        /// <returns></returns>
        Bitmap getGolfClub(Mst.Setting.golfClubName club)
        {
            // Any club value not listed returns the _1W image.
            switch (club)
            {
                case Mst.Setting.golfClubName._1W: return Properties.Resources._1W;
                case Mst.Setting.golfClubName._3W: return Properties.Resources._3W;
                case Mst.Setting.golfClubName._5W: return Properties.Resources._5W;
                case Mst.Setting.golfClubName._3I: return Properties.Resources._3I;
                case Mst.Setting.golfClubName._4I: return Properties.Resources._4I;
                case Mst.Setting.golfClubName._5I: return Properties.Resources._5I;
                case Mst.Setting.golfClubName._6I: return Properties.Resources._6I;
                case Mst.Setting.golfClubName._7I: return Properties.Resources._7I;
                case Mst.Setting.golfClubName._8I: return Properties.Resources._8I;
                case Mst.Setting.golfClubName._9I: return Properties.Resources._9I;
                case Mst.Setting.golfClubName._W: return Properties.Resources.W;
                case Mst.Setting.golfClubName._User1: return Properties.Resources.U1;
                case Mst.Setting.golfClubName._User2: return Properties.Resources.U2;
                case Mst.Setting.golfClubName._User3: return Properties.Resources.U3;
            }
            return Properties.Resources._1W;
        }

        /// <summary>
        /// Selects the glyph set by size and defaults to small, like getPitchHeight.
        /// </summary>
        Bitmap getCharBmp(CharSize size, int n)
        {
            switch (size)
            {
                case CharSize.large:
                    return getCharLarge(n);

                case CharSize.mid:
                    return getCharMid(n);

                case CharSize.small:
                default:
                    return getCharSmall(n);
            }
        }

        Bitmap getCharLarge(int n)
        {
            // Besides 1 to 9, CharNum.kDot and CharNum.kHif map to their own glyphs. Any other
            // code returns the 0 glyph.
            switch (n)
            {
                case 1: return Properties.Resources.char_large_1;
                case 2: return Properties.Resources.char_large_2;
                case 3: return Properties.Resources.char_large_3;
                case 4: return Properties.Resources.char_large_4;
                case 5: return Properties.Resources.char_large_5;
                case 6: return Properties.Resources.char_large_6;
                case 7: return Properties.Resources.char_large_7;
                case 8: return Properties.Resources.char_large_8;
                case 9: return Properties.Resources.char_large_9;
                case (int)CharNum.kDot: return Properties.Resources.char_large_dot;
                case (int)CharNum.kHif: return Properties.Resources.char_large_hif;
            }
            return Properties.Resources.char_large_0;
        }

        Bitmap getCharMid(int n)
        {
            // Same mapping as getCharLarge, using the mid glyph set.
            switch (n)
            {
                case 1: return Properties.Resources.char_mid_1;
                case 2: return Properties.Resources.char_mid_2;
                case 3: return Properties.Resources.char_mid_3;
                case 4: return Properties.Resources.char_mid_4;
                case 5: return Properties.Resources.char_mid_5;
                case 6: return Properties.Resources.char_mid_6;
                case 7: return Properties.Resources.char_mid_7;
                case 8: return Properties.Resources.char_mid_8;
                case 9: return Properties.Resources.char_mid_9;
                case (int)CharNum.kDot: return Properties.Resources.char_mid_dot;
                case (int)CharNum.kHif: return Properties.Resources.char_mid_hif;
            }
            return Properties.Resources.char_mid_0;
        }

        Bitmap getCharSmall(int n)
        {
            // Same mapping as getCharLarge, using the small glyph set.
            switch (n)
            {
                case 1: return Properties.Resources.char_small_1;
                case 2: return Properties.Resources.char_small_2;
                case 3: return Properties.Resources.char_small_3;
                case 4: return Properties.Resources.char_small_4;
                case 5: return Properties.Resources.char_small_5;
                case 6: return Properties.Resources.char_small_6;
                case 7: return Properties.Resources.char_small_7;
                case 8: return Properties.Resources.char_small_8;
                case 9: return Properties.Resources.char_small_9;
                case (int)CharNum.kDot: return Properties.Resources.char_small_dot;
                case (int)CharNum.kHif: return Properties.Resources.char_small_hif;
            }
            return Properties.Resources.char_small_0;
        }
    }
}
