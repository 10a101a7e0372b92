namespace EVMEVO.View
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Windows.Forms;
    using EVMEVO.BaseClass;
    using EVMEVO.UsrCtrl;

    /// <summary>
    /// 主界面
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Opens one modal box per rule whose WarnText equals the scrolling label's text, so duplicate
        /// names give several boxes in turn and no match shows nothing.
        /// </summary>
        private void ShowWarnRule()
        {
            string text = scrollLabel1.CurText;
            using (List<WarnRules>.Enumerator enumerator = lstRules.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    WarnRules current = enumerator.Current;
                    // Exact, case-sensitive comparison; a rule only shows when its WarnText equals the
                    // label text.
                    if (text != current.WarnText)
                    {
                        continue;
                    }
                    // ShowDialog blocks, so each box must close before the next matching rule
                    // appears.
                    new MsgBox(current.SolutionText, current.TitleText, MessageBoxButtons.OK, true).ShowDialog();
                }
            }
        }
    }
}
