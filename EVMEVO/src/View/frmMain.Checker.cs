/*
 * Switches the main form between an answer-checking layout and a statistics layout, and runs the
 * shared manager's checks for all users, for a chosen user or for the warned users. Each check
 * path follows the same order: a check call, then CaculateStatistics, then the Get* figures copied
 * into the summary labels, then ResetData followed by Check or HandCheck. The statistics layout
 * reruns CheckAll. It fills dgvShow with one row per question from GetWrongSort, marking wrong
 * options red, and fills dgvLogs from LogsOri[1]. The current mode is carried by control state:
 * pnLogs visibility, btnAnalysis text and pictureBox1's image.
 */
using EVMEVO.Subject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public partial class frmMain : Form
    {
        private IContainer components;

        private SplitContainer splitContainer1;

        private Panel pnSubjectSetInfo;

        private FlatButton btnOpenOldUsr;

        private Label lbUWrong;

        private Label lbWarn;

        private Label lbUSum;

        private Label lbAvg;

        private Label lbNothink;

        private Label lbComplete;

        private FlatButton btnAnalysis;

        private PictureBox pictureBox2;

        private RadiusButton btnMoreInfo;

        private Label lbPercent;

        private Label label5;

        private Label label2;

        private Label label1;

        private PictureBox pictureBox1;

        /// <summary>
        /// Holds comma-separated entries of the form name(...). The warning handlers read up to the
        /// first six entries and cut each one at its first '('.
        /// </summary>
        public ScrollLabel lblWarnAll;

        private FlatButton btnStatisticsAnalysis;

        private SplitContainer splitContainer2;

        /// <summary>
        /// Its Panel1.Tag is kept equal to Panel1MinSize: 48 in the statistics layout and 52 in the
        /// checking layout.
        /// </summary>
        private SplitContainer splitContainer3;

        private FlatButton btnSelectTask;

        private FlatButton btnSelectAllTask;

        private FlatButton btnStatistics;

        private TextBox tbFilepath;

        private FlatButton btnOpenNewFile;

        private FlatButton btnOpenOldFile;

        private Label lbNowUsr;

        private LinkLabel lbOtherUsr;

        private FlatButton btnCaculate;

        private OpenFileDialog dlgGetFile;

        /// <summary>
        /// Its visibility is the marker btnStatisticsAnalysis_Click uses to tell whether the
        /// statistics layout is already shown.
        /// </summary>
        private Panel pnLogs;

        private Label lbLogs;

        /// <summary>
        /// In the statistics layout, column 0 holds the question number and columns 1 to 4 hold the
        /// texts of options A to D. Its height moves by 15 between layouts and is set absolutely by
        /// frmMain_Resize.
        /// </summary>
        private DataGridView dgvShow;

        private FlatButton btnSetDownDate;

        private FlatButton btnNowSort;

        private FlatButton btnNowSave;

        private FlatButton btnSort;

        private FlatButton btnReset;

        /// <summary>
        /// Only column 0 is filled, with one row per entry of manager.LogsOri[1].
        /// </summary>
        private DataGridView dgvLogs;
        /// <summary>
        /// 发生异常时写入异常记录
        /// </summary>
        /// <param name="ex"></param>
        private void WtiteErrorLog(Exception ex)
        {
            // A null exception writes nothing and leaves any existing log.txt as it is.
            if (ex == null)
            {
                return;
            }
            DateTime now = DateTime.Now;
            // Timestamp parts are concatenated as plain numbers with no padding or separators, so
            // the prefix has no fixed width.
            string text = string.Concat(new object[]
            {
                now.Year,
                now.Month,
                now.Day,
                now.Hour,
                now.Minute,
                now.Second
            });
            // FileMode.Create creates or truncates log.txt in the working directory, so only the
            // most recent exception is kept.
            FileStream fileStream = new FileStream("log.txt", FileMode.Create);
            // Two spaces separate the timestamp from the exception's ToString text, and the whole
            // string is encoded with Encoding.Default.
            byte[] bytes = Encoding.Default.GetBytes(text + "  " + ex.ToString());
            fileStream.Write(bytes, 0, bytes.Length);
            fileStream.Close();
        }
        /// <summary>
        /// 按下统计按钮，切换到统计界面
        /// </summary>
        private void btnStatisticsAnalysis_Click()
        {
            // Already in the statistics layout when its log panel shows.
            bool bInStatistics = pnLogs.Visible;
            // Enters the statistics layout: shows the left panel and moves the three remaining
            // buttons to the top rows.
            splitContainer2.Panel1.Show();
            btnStatisticsAnalysis.Dock = DockStyle.Bottom;
            btnCaculate.Location = new Point(35, 12);
            btnAnalysis.Location = new Point(35, 110);
            btnStatistics.Location = new Point(35, 211);
            // btnAnalysis takes btnCaculate's current caption, and btnAnalysis_Click later picks
            // its branch by comparing that caption.
            btnAnalysis.Text = btnCaculate.Text;
            btnCaculate.Hide();
            btnNowSave.Hide();
            btnNowSort.Hide();
            btnOpenNewFile.Hide();
            btnOpenOldFile.Hide();
            btnSetDownDate.Hide();
            btnReset.Hide();
            btnSort.Hide();
            // The splitter stays movable, and the minimum size, Tag and distance all use 48 in
            // this layout.
            splitContainer3.IsSplitterFixed = false;
            splitContainer3.Panel1MinSize = 48;
            splitContainer3.Panel1.Tag = 48;
            splitContainer3.SplitterDistance = 48;
            pnLogs.Show();
            lbLogs.Show();
            pnLogs.BringToFront();
            lbLogs.BringToFront();
            dgvShow.Location = new Point(0, 8);
            dgvShow.Width = 982;
            // The height change is relative, so the grid only keeps its size if each shrink by 15
            // here is matched by the grow of 15 when switching back; a click while already in the
            // statistics layout does not shrink it again.
            if (!bInStatistics)
                dgvShow.Height -= 15;
            pnSubjectSetInfo.Hide();
            btnOpenOldUsr.Hide();
            btnSelectAllTask.Hide();
            btnSelectTask.Hide();
            lblWarnAll.Hide();
            pictureBox1.Hide();
            // GetWrongSort is read only after ResetData and CheckAll, the same order
            // btnAnalysis_Click uses.
            manager.ResetData();
            manager.CheckAll();
            // The result is used as a map from question number to a dictionary whose keys are the
            // option letters marked wrong.
            Hashtable wrongs = manager.GetWrongSort();
            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(wrongs.Keys);
            // Sorting orders the rows by question, so int keys 12, 3, 7 come out as rows 3, 7, 12.
            // The keys must be comparable with one another or Sort throws.
            arrayList.Sort();
            // Both grids are emptied first, so rows can be indexed from zero.
            dgvShow.Rows.Clear();
            dgvLogs.Rows.Clear();
            int i = 0;
            while (i < arrayList.Count)
            {
                // wrongs[num] looks up a boxed int, so it finds entries only when the keys
                // themselves are ints. A missing entry makes the IDictionary cast null, and
                // Contains then throws.
                int num = int.Parse(arrayList[i].ToString());
                // Rows are indexed by i, which assumes dgvShow starts empty.
                dgvShow.Rows.Add();
                dgvShow.Rows[i].Height = 50;
                dgvShow.Rows[i].Cells[0].Value = num;
                dgvShow.Rows[i].Cells[1].Value = Questions.GetQuestion("A", num);
                dgvShow.Rows[i].Cells[2].Value = Questions.GetQuestion("B", num);
                dgvShow.Rows[i].Cells[3].Value = Questions.GetQuestion("C", num);
                dgvShow.Rows[i].Cells[4].Value = Questions.GetQuestion("D", num);
                // Each option cell turns red when its letter is a key in that question's
                // dictionary; the other cells keep the default colour.
                if (((IDictionary) wrongs[num]).Contains("A"))
                {
                    dgvShow.Rows[i].Cells[1].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("B"))
                {
                    dgvShow.Rows[i].Cells[2].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("C"))
                {
                    dgvShow.Rows[i].Cells[3].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("D"))
                {
                    dgvShow.Rows[i].Cells[4].Style.BackColor = Color.Red;
                }
                i++;
            }
            // LogsOri[1] must hold an ArrayList of Hashtables; if the cast gives null, list.Count
            // throws.
            ArrayList list = manager.LogsOri[1] as ArrayList;
            int j = 0;
            while (j < list.Count)
            {
                dgvLogs.Rows.Add();
                dgvLogs.Rows[j].Height = 20;
                // Shows only the first value in Hashtable enumeration order, which is not
                // insertion order; for a single-entry table it is that entry's value.
                dgvLogs.Rows[j].Cells[0].Value = ((Hashtable) list[j]).Values.Cast<object>().ElementAt(0);
                j++;
            }
        }
        /// <summary>
        /// 按下统计界面 答案核对 按钮，切换到核对界面
        /// </summary>
        private void btnAnalysis_Click()
        {
            // The caption is the mode switch. '答案核对' means the statistics layout is showing and
            // this click returns to checking; any other caption enters statistics.
            if (btnAnalysis.Text == "答案核对")
            {
                pnSubjectSetInfo.Show();
                pictureBox1.Show();
                lblWarnAll.Show();
                lblWarnAll.BringToFront();
                btnOpenOldUsr.Show();
                dgvShow.Width = 734;
                // Adding 15 undoes the 15 taken off when the statistics layout was entered, so
                // repeated toggling keeps the grid height stable.
                dgvShow.Height += 15;
                dgvShow.Location = new Point(0, 145);
                splitContainer2.Panel1.Hide();
                btnStatisticsAnalysis.Dock = DockStyle.Top;
                btnCaculate.Location = new Point(35, 211);
                btnNowSave.Location = new Point(35, 110);
                btnNowSort.Location = new Point(35, 166);
                btnOpenNewFile.Location = new Point(35, 222);
                btnOpenOldFile.Location = new Point(35, 278);
                btnSetDownDate.Location = new Point(35, 334);
                btnReset.Location = new Point(35, 390);
                btnSort.Location = new Point(35, 446);
                btnStatistics.Location = new Point(35, 502);
                btnAnalysis.Text = "一般统计";
                btnCaculate.Show();
                btnNowSave.Show();
                btnNowSort.Show();
                btnOpenNewFile.Show();
                btnOpenOldFile.Show();
                btnSetDownDate.Show();
                btnReset.Show();
                btnSort.Show();
                splitContainer3.IsSplitterFixed = false;
                splitContainer3.Panel1MinSize = 52;
                splitContainer3.Panel1.Tag = 52;
                // The checking layout uses a minimum of 52 but opens the splitter at 110.
                splitContainer3.SplitterDistance = 110;
                // Both grids are emptied because question and log rows belong only to the
                // statistics layout.
                dgvShow.Rows.Clear();
                dgvLogs.Rows.Clear();
                pnLogs.Hide();
                lbLogs.Hide();
                btnSelectAllTask.Show();
                btnSelectTask.Show();
                return;
            }
            // Entering statistics repeats btnStatisticsAnalysis_Click's steps, except that the
            // caption is set to '答案核对' so the next click takes the first branch.
            splitContainer2.Panel1.Show();
            btnStatisticsAnalysis.Dock = DockStyle.Bottom;
            btnCaculate.Location = new Point(35, 12);
            btnAnalysis.Location = new Point(35, 110);
            btnStatistics.Location = new Point(35, 211);
            btnAnalysis.Text = "答案核对";
            btnCaculate.Hide();
            btnNowSave.Hide();
            btnNowSort.Hide();
            btnOpenNewFile.Hide();
            btnOpenOldFile.Hide();
            btnSetDownDate.Hide();
            btnReset.Hide();
            btnSort.Hide();
            splitContainer3.IsSplitterFixed = false;
            splitContainer3.Panel1MinSize = 48;
            splitContainer3.Panel1.Tag = 48;
            splitContainer3.SplitterDistance = 48;
            pnLogs.Show();
            lbLogs.Show();
            pnLogs.BringToFront();
            lbLogs.BringToFront();
            dgvShow.Location = new Point(0, 8);
            dgvShow.Width = 982;
            // Unlike btnStatisticsAnalysis_Click, this branch always subtracts 15, and the first
            // branch adds it back on the next click.
            dgvShow.Height -= 15;
            pnSubjectSetInfo.Hide();
            btnOpenOldUsr.Hide();
            btnSelectAllTask.Hide();
            btnSelectTask.Hide();
            lblWarnAll.Hide();
            pictureBox1.Hide();
            manager.ResetData();
            manager.CheckAll();
            Hashtable wrongs = manager.GetWrongSort();
            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(wrongs.Keys);
            arrayList.Sort();
            dgvShow.Rows.Clear();
            dgvLogs.Rows.Clear();
            int i = 0;
            while (i < arrayList.Count)
            {
                int num = int.Parse(arrayList[i].ToString());
                dgvShow.Rows.Add();
                dgvShow.Rows[i].Height = 50;
                dgvShow.Rows[i].Cells[0].Value = num;
                dgvShow.Rows[i].Cells[1].Value = Questions.GetQuestion("A", num);
                dgvShow.Rows[i].Cells[2].Value = Questions.GetQuestion("B", num);
                dgvShow.Rows[i].Cells[3].Value = Questions.GetQuestion("C", num);
                dgvShow.Rows[i].Cells[4].Value = Questions.GetQuestion("D", num);
                if (((IDictionary) wrongs[num]).Contains("A"))
                {
                    dgvShow.Rows[i].Cells[1].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("B"))
                {
                    dgvShow.Rows[i].Cells[2].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("C"))
                {
                    dgvShow.Rows[i].Cells[3].Style.BackColor = Color.Red;
                }
                if (((IDictionary) wrongs[num]).Contains("D"))
                {
                    dgvShow.Rows[i].Cells[4].Style.BackColor = Color.Red;
                }
                i++;
            }
            // Has the same requirements as in btnStatisticsAnalysis_Click: an ArrayList of
            // Hashtables, with each row showing a table's first enumerated value.
            ArrayList list = manager.LogsOri[1] as ArrayList;
            for (int j = 0; j < list.Count; j++)
            {
                dgvLogs.Rows.Add();
                dgvLogs.Rows[j].Height = 20;
                dgvLogs.Rows[j].Cells[0].Value = ((Hashtable) list[j]).Values.Cast<object>().ElementAt(0);
            }
        }

        /// <summary>
        /// 选择少量用户核对
        /// </summary>
        private void btnSelectTask_Click()
        {
            frmSelectPerson frmSelectPerson = new frmSelectPerson();
            // ShowDialog blocks until the selection form closes, and the choice is read with
            // SelectOne before Dispose.
            frmSelectPerson.ShowDialog();
            string[] array = frmSelectPerson.SelectOne();
            frmSelectPerson.Dispose();
            // A null result leaves the labels, the button caption and the manager untouched.
            if (array != null)
            {
                // The first selected name replaces the button caption.
                btnOpenNewFile.Text = array[0];
                manager.CheckSingle(array);
                manager.CaculateStatistics();
                // The summary labels copy the figures from CaculateStatistics before ResetData
                // runs, so they are taken from this selection's check.
                lbAvg.Text = manager.GetAvg();
                lbPercent.Text = manager.GetPercent();
                lbComplete.Text = manager.GetComplete();
                lbUSum.Text = manager.GetSum();
                lbWarn.Text = manager.GetWarn();
                lbUWrong.Text = manager.GetUnknow();
                lbNothink.Text = manager.GetUnknowHasAnswer();
                // Every check path ends with ResetData and then Check; the right-click handlers
                // call HandCheck at this point instead.
                manager.ResetData();
                manager.Check();
            }
        }

        /// <summary>
        /// 单独选择警告用户
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public void linkLabel1_LinkClicked(object o, LinkLabelLinkClickedEventArgs e)
        {
            int num = 0;
            string[] array = lblWarnAll.Text.Split(new char[]
            {
                ','
            });
            // At most the first six entries are taken, and any further warnings are ignored.
            if (array.Length > 6)
            {
                num = 6;
            }
            else
            {
                num = array.Length;
            }
            string[] array2 = new string[num];
            for (int i = 0; i < num; i++)
            {
                // Each entry is cut before its first '(', so 'u01(3)' becomes 'u01'. An entry
                // without '(' gives IndexOf -1 and Substring throws; empty label text also throws,
                // because it splits into one empty entry.
                array2[i] = array[i].Substring(0, array[i].IndexOf('('));
            }
            frmSelectPerson frmSelectPerson = new frmSelectPerson();
            frmSelectPerson.ShowDialog();
            string[] array3 = frmSelectPerson.SelectOne();
            frmSelectPerson.Dispose();
            if (array3 != null)
            {
                btnOpenNewFile.Text = array3[0];
                // Follows the same sequence as btnSelectTask_Click: CheckSingle, statistics,
                // labels, then ResetData and Check.
                manager.CheckSingle(array3);
                manager.CaculateStatistics();
                lbAvg.Text = manager.GetAvg();
                lbPercent.Text = manager.GetPercent();
                lbComplete.Text = manager.GetComplete();
                lbUSum.Text = manager.GetSum();
                lbWarn.Text = manager.GetWarn();
                lbUWrong.Text = manager.GetUnknow();
                lbNothink.Text = manager.GetUnknowHasAnswer();
                manager.ResetData();
                manager.Check();
            }
        }

        /// <summary>
        /// 选择全部用户核对
        /// </summary>
        private void btnSelectAllTask_Click()
        {
            // CheckAll takes the place of the single-user check; the rest keeps the statistics,
            // labels, ResetData, Check order.
            manager.CheckAll();
            manager.CaculateStatistics();
            lbAvg.Text = manager.GetAvg();
            lbPercent.Text = manager.GetPercent();
            lbComplete.Text = manager.GetComplete();
            lbUSum.Text = manager.GetSum();
            lbWarn.Text = manager.GetWarn();
            lbUWrong.Text = manager.GetUnknow();
            lbNothink.Text = manager.GetUnknowHasAnswer();
            manager.ResetData();
            manager.Check();
            // The button caption shows the loaded file path instead of a user name.
            btnOpenNewFile.Text = tbFilepath.Text;
        }

        /// <summary>
        /// 保存为xml文件
        /// </summary>
        private void SaveXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDocument.AppendChild(newChild);
            XmlElement xmlElement = xmlDocument.CreateElement("document");
            // Creates one task element per entry in manager.Users, with a name attribute from the
            // dictionary key and a sum child holding SubmitCount.
            foreach (KeyValuePair<string, UserInformation> keyValuePair in manager.Users)
            {
                XmlElement xmlElement2 = xmlDocument.CreateElement("task");
                xmlElement2.SetAttribute("name", keyValuePair.Key);
                XmlElement xmlElement3 = xmlDocument.CreateElement("sum");
                xmlElement3.InnerText = keyValuePair.Value.SubmitCount.ToString();
                xmlElement2.AppendChild(xmlElement3);
                // For a SubmitCount below 3, a tooFew element is appended to the root just before
                // that user's task element, as a sibling and not a child. A count of 2 gives
                // tooFew followed by a task whose sum is 2.
                if (keyValuePair.Value.SubmitCount < 3)
                {
                    XmlElement xmlElement4 = xmlDocument.CreateElement("tooFew");
                    xmlElement4.InnerText = "提交时间小于3秒";
                    xmlElement.AppendChild(xmlElement4);
                }
                xmlElement.AppendChild(xmlElement2);
            }
            // The root is attached only after all its children are built, and it is the document's
            // single root element.
            xmlDocument.AppendChild(xmlElement);
            // Save writes to the path held in manager.Task and overwrites any existing file.
            xmlDocument.Save(manager.Task);
        }
        /// <summary>
        /// 窗体大小发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            // The grid height is recalculated only when the form is maximized,
            // btnStatisticsAnalysis shows '答案核对' and pictureBox1 has no image; both right-click
            // reset handlers clear that image.
            if (base.WindowState == FormWindowState.Maximized && btnStatisticsAnalysis.Text == "答案核对" &&
                !(pictureBox1.Image != null))
            {
                // The height is tied to the form, so a 1000-pixel form gives a 702-pixel grid.
                dgvShow.Height = base.Height - 298;
            }
        }
        #region 主界面右键选项
        /// <summary>
        /// 点击右键菜单的“以单独用户重置”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 以单独用户重置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelectPerson frmSelectPerson = new frmSelectPerson();
            // A modal selection is read before Dispose, and a null result means no reset happens.
            frmSelectPerson.ShowDialog();
            string[] array = frmSelectPerson.SelectOne();
            frmSelectPerson.Dispose();
            if (array != null)
            {
                btnOpenNewFile.Text = array[0];
                manager.CheckSingle(array);
                manager.CaculateStatistics();
                lbAvg.Text = manager.GetAvg();
                lbPercent.Text = manager.GetPercent();
                lbComplete.Text = manager.GetComplete();
                lbUSum.Text = manager.GetSum();
                lbWarn.Text = manager.GetWarn();
                lbUWrong.Text = manager.GetUnknow();
                lbNothink.Text = manager.GetUnknowHasAnswer();
                manager.ResetData();
                // Only the first selected user is passed to HandCheck, even when several were
                // chosen.
                manager.HandCheck(new string[]
                {
                    array[0]
                });
                // Clearing the image lets frmMain_Resize size the grid again, and the warning
                // label is hidden.
                pictureBox1.Image = null;
                lblWarnAll.Hide();
            }
        }
        /// <summary>
        /// 点击右键菜单的“警告重置”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 警告重置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int num = 0;
            string[] array = lblWarnAll.Text.Split(new char[]
            {
                ','
            });
            // Up to six warned names are parsed from lblWarnAll exactly as in
            // linkLabel1_LinkClicked, with the same requirement that each entry contains '('.
            if (array.Length > 6)
            {
                num = 6;
            }
            else
            {
                num = array.Length;
            }
            string[] array2 = new string[num];
            for (int i = 0; i < num; i++)
            {
                array2[i] = array[i].Substring(0, array[i].IndexOf('('));
            }
            frmSelectPerson frmSelectPerson = new frmSelectPerson();
            frmSelectPerson.ShowDialog();
            string[] array3 = frmSelectPerson.SelectOne();
            frmSelectPerson.Dispose();
            if (array3 != null)
            {
                btnOpenNewFile.Text = array3[0];
                // The dialog selection feeds CheckSingle and the labels, while HandCheck below
                // receives the parsed warned names.
                manager.CheckSingle(array3);
                manager.CaculateStatistics();
                lbAvg.Text = manager.GetAvg();
                lbPercent.Text = manager.GetPercent();
                lbComplete.Text = manager.GetComplete();
                lbUSum.Text = manager.GetSum();
                lbWarn.Text = manager.GetWarn();
                lbUWrong.Text = manager.GetUnknow();
                lbNothink.Text = manager.GetUnknowHasAnswer();
                manager.ResetData();
                manager.HandCheck(array2);
                // As in the single-user reset, clearing the image re-enables grid resizing on
                // maximize, and the warning label is hidden.
                pictureBox1.Image = null;
                lblWarnAll.Hide();
            }
        }
        #endregion

    }
}
