/*
 * A Panel subclass that only turns on double buffering, so painting is composed off-screen before
 * display, reducing flicker on repaint.
 */
using System.Windows.Forms;
using NPlot;

namespace MstRecord
{
    /// <summary>
    /// ユーザーコントロール(UserControl.cs)は、エクスポート機能のみのため、
    /// 自動再描画が働かない仕様の（親）Panelクラスで波形グラフ等をコントロールしていた。　
    /// 自動再描画可能なPanelのユーザー・コントロールにすると、グラフの描画は最適化されるが、
    /// 再描画中の他の操作（ビューのスライド等）に対してレスポンスが悪くなる現象が発生。
    /// そもそもの描画スピードがNPｌｏｔボトルネックになっている。
    /// </summary>
    public class UserControlPanel : Panel
    {
        public UserControlPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
