/*
 * A SplitContainer with double buffering turned on to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace MstRecord
{
    public class UserControlSplitContainer : SplitContainer
    {
        public UserControlSplitContainer()
        {
            this.DoubleBuffered = true;
        }
    }
}
