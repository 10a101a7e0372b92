using System.Windows.Forms;

namespace EVMEVO.UsrCtrl
{
    /// <summary>
    /// 考点标签选择框
    /// </summary>
    public class TagChecker2 : CheckBox
    {
    }

    public partial class RoundButtonForExam
    {
        /// <summary>
        /// 平面、无边框：其余由 OnPaint 绘制
        /// </summary>
        static void ApplyDefaultStyle(Button b)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
        }
    }

    public partial class RoundTip
    {
        /// <summary>
        /// 固定大小：其余由 OnPaint 绘制
        /// </summary>
        static void ApplyTipStyle(Label l)
        {
            l.AutoSize = false;
        }
    }
}
