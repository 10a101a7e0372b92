/*
 * Builds a small settings dialog in code. Four check boxes start from Settings.Default, and only
 * the OK path copies them back and persists them, so Cancel or Escape leaves every setting as it
 * was.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EVMEVO.View
{
    /// <summary>
    /// 设置：编辑并保存 EVMEVO.Settings
    /// </summary>
    public class frmSetting : Form
    {
        private CheckBox cbReciteMode;
        private CheckBox cbQuestionSeqInOrder;
        private CheckBox cbQuesItemSeqInOrder;
        private CheckBox cbAllowUserStatistics;

        public frmSetting()
        {
            Text = "设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 200);
            // Each box is seeded from the stored value, so reopening the dialog shows what was
            // last saved.
            cbReciteMode = new CheckBox { Text = "背题模式", Checked = Settings.Default.ReciteMode, Location = new Point(20, 16), Width = 260 };
            cbQuestionSeqInOrder = new CheckBox { Text = "题目按顺序", Checked = Settings.Default.QuestionSeqInOrder, Location = new Point(20, 46), Width = 260 };
            cbQuesItemSeqInOrder = new CheckBox { Text = "选项按顺序", Checked = Settings.Default.QuesItemSeqInOrder, Location = new Point(20, 76), Width = 260 };
            cbAllowUserStatistics = new CheckBox { Text = "允许统计学习数据", Checked = Settings.Default.AllowUserStatistics, Location = new Point(20, 106), Width = 260 };
            // A click both runs Save through the handler below and closes the dialog with OK.
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(110, 156) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(200, 156) };
            btnOK.Click += delegate { Save(); };
            Controls.AddRange(new Control[] { cbReciteMode, cbQuestionSeqInOrder, cbQuesItemSeqInOrder, cbAllowUserStatistics, btnOK, btnCancel });
            // Enter clicks OK, so it saves too. Escape clicks Cancel, which has no handler and
            // saves nothing.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void Save()
        {
            Settings.Default.ReciteMode = cbReciteMode.Checked;
            Settings.Default.QuestionSeqInOrder = cbQuestionSeqInOrder.Checked;
            Settings.Default.QuesItemSeqInOrder = cbQuesItemSeqInOrder.Checked;
            Settings.Default.AllowUserStatistics = cbAllowUserStatistics.Checked;
            // Commits the four assignments above to the settings store.
            Settings.Default.Save();
        }
    }
}
