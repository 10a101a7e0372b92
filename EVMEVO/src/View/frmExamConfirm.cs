/*
 * Runs a pre-exam confirmation window as a sequence of panels on one form: the exam-number panel,
 * then the candidate details panel, then the notes panel, where ticking the checkbox enables the
 * start button. The click handlers hide the current panel and show the next one, and Back returns
 * from the details panel to the exam-number panel. Load fills every panel from Global's exam
 * number, candidate name, ID number and subject data, so all panels are ready before any is shown.
 * With bExamEnd set, the form shows the exit panel instead, whose button opens frmAnswers. Each
 * way forward opens the next form, passes m_frmMain to it and then closes this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public class frmExamConfirm : Form
    {
        /// <summary>
        /// The main form, kept so it can be shown again on exit or handed to the exam and answer
        /// forms.
        /// </summary>
        private frmMain m_frmMain;
        private IContainer components;
        private FlatButton btnExitExam;
        private Panel pnlLogin;
        private TextBox txtExamNo;
        private Button btnNext1;
        private Label label2;
        private Panel pnlInfo;
        private Label lblIDNo;
        private Label lblStuName1;
        private Label lblExamNo1;
        private Button btnBack;
        private Button btnNext2;
        private Panel pnlNotes;
        private CheckBox cbAgree;
        private Label lblTime;
        private Button btnBegin;
        private Label lblSubject2;
        private Panel pnlExit;
        private Label lblStuName2;
        private Label lblExamNo2;
        private TextBox textBox2;
        private Button btnViewAnswer;
        private Label label17;
        private Label label18;
        private TextBox lblQuestionType;
        private TextBox lblExamNote;
        private Label lblTime2;
        private Label lblSubject;
        private Label label1;
        
        public frmExamConfirm(frmMain frmMain, bool bExamEnd = false)
        {
            m_frmMain = frmMain;
            InitializeComponent();
            // InitializeComponent leaves only pnlLogin visible, so the end-of-exam path must swap
            // it for pnlExit and hide the exit button.
            if (!bExamEnd) return;
            pnlLogin.Hide();
            pnlExit.Show();
            btnExitExam.Hide();
        }

        private void btnNext1_Click(object sender, EventArgs e)
        {
            pnlLogin.Hide();
            pnlInfo.Show();
        }

        private void btnNext2_Click(object sender, EventArgs e)
        {
            pnlInfo.Hide();
            pnlNotes.Show();
        }

        private void cbAgree_CheckedChanged(object sender, EventArgs e)
        {
            // btnBegin starts disabled, so it stays off until the box is ticked and turns off
            // again if the box is cleared.
            btnBegin.Enabled = cbAgree.Checked;
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            // The message box is only a notice: after it closes, the exam form opens anyway.
            if (Global.Find360Processes())
            {
                new MsgBox("本地计算机存在360浏览器的进程存在！", "NCRE提示", MessageBoxButtons.OK, true).ShowDialog();
            }
            new frmExamMain(m_frmMain, ExamMode.Exam).Show();
            Close();
        }

        private void btnExitExam_Click(object sender, EventArgs e)
        {
            m_frmMain.Show();
            Close();
        }

        private void frmExamConfirm_Load(object sender, EventArgs e)
        {
            Global.CenterToParent(this, pnlLogin, true);
            lblExamNo1.Text = Global.ExamNumber;
            lblSubject.Text = Global.Subject.Name;
            lblQuestionType.Text = "";
            List<QuestionType2Score> questionType = Global.Exam.Paper.GetQuestionType();
            int index = 0;
            while (index < questionType.Count)
            {
                // The four labels cover question types at positions 0 to 3.
                string[] strArray = new string[4]
                {
                    "一",
                    "二",
                    "三",
                    "四"
                };
                lblQuestionType.Text = lblQuestionType.Text + strArray[index] +
                                       Utility.Format(questionType[index].TypeName.ToString(), 20) +
                                       questionType[index].Score + "；";
                // The separators place two types per line: after index 0, four spaces; after index
                // 1, a line break; after index 2, four spaces; after index 3, nothing.
                if (index == 1)
                    lblQuestionType.Text = lblQuestionType.Text + "\r\n";
                else if (index == 0 || index == 2)
                    lblQuestionType.Text = lblQuestionType.Text + "    ";
                ++index;
            }
            // Divides Duration by 60. For example, a Duration of 7200 is shown as 120 followed by
            // the minutes suffix.
            lblTime2.Text = (Global.Subject.Duration / 60) + "分钟";
            // The notes text marks line breaks with <br>, and the multiline TextBox needs \r\n to
            // show them.
            lblExamNote.Text = Global.Subject.ExamNotes.Replace("<br>", "\r\n");
            Global.CenterToParent(this, pnlInfo, true);
            lblStuName1.Text = Global.StuName;
            lblTime.Text = (Global.Subject.Duration / 60) + "分钟，";
            lblIDNo.Text = Global.IDNumber;
            Global.CenterToParent(this, pnlNotes, true);
            Global.CenterToParent(this, pnlExit, true);
            txtExamNo.Text = Global.ExamNumber;
            lblSubject2.Text = Global.Subject.Name;
            lblStuName2.Text = Global.StuName;
            lblExamNo2.Text = Global.ExamNumber;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            pnlLogin.Show();
            pnlInfo.Hide();
        }

        private void btnViewAnswer_Click(object sender, EventArgs e)
        {
            new frmAnswers(m_frmMain).Show();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlLogin = new Panel();
            txtExamNo = new TextBox();
            btnNext1 = new Button();
            label2 = new Label();
            pnlInfo = new Panel();
            lblIDNo = new Label();
            lblStuName1 = new Label();
            lblExamNo1 = new Label();
            btnBack = new Button();
            btnNext2 = new Button();
            pnlNotes = new Panel();
            label1 = new Label();
            lblTime2 = new Label();
            lblExamNote = new TextBox();
            lblQuestionType = new TextBox();
            cbAgree = new CheckBox();
            lblTime = new Label();
            btnBegin = new Button();
            lblSubject2 = new Label();
            pnlExit = new Panel();
            lblStuName2 = new Label();
            lblExamNo2 = new Label();
            textBox2 = new TextBox();
            btnViewAnswer = new Button();
            label17 = new Label();
            label18 = new Label();
            btnExitExam = new FlatButton();
            lblSubject = new Label();
            pnlLogin.SuspendLayout();
            pnlInfo.SuspendLayout();
            pnlNotes.SuspendLayout();
            pnlExit.SuspendLayout();
            SuspendLayout();
            pnlLogin.AutoSize = true;
            pnlLogin.BackgroundImage = Resource1.Logins;
            pnlLogin.BackgroundImageLayout = ImageLayout.Center;
            pnlLogin.Controls.Add(txtExamNo);
            pnlLogin.Controls.Add(btnNext1);
            pnlLogin.Controls.Add(label2);
            pnlLogin.Location = new Point(65, -184);
            pnlLogin.Name = "pnlLogin";
            pnlLogin.Size = new Size(735, 539);
            pnlLogin.TabIndex = 6;
            txtExamNo.BackColor = Color.White;
            txtExamNo.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtExamNo.Location = new Point(363, 241);
            txtExamNo.Name = "txtExamNo";
            txtExamNo.ReadOnly = true;
            txtExamNo.Size = new Size(238, 36);
            txtExamNo.TabIndex = 8;
            txtExamNo.Text = "000000";
            btnNext1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnNext1.BackColor = Color.FromArgb(1, 175, 242);
            btnNext1.FlatAppearance.BorderSize = 0;
            btnNext1.FlatAppearance.MouseDownBackColor = Color.FromArgb(1, 138, 186);
            btnNext1.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 193, 244);
            btnNext1.FlatStyle = FlatStyle.Flat;
            btnNext1.Font = new Font("微软雅黑", 11f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnNext1.ForeColor = Color.White;
            btnNext1.Location = new Point(363, 285);
            btnNext1.Name = "btnNext1";
            btnNext1.Size = new Size(122, 38);
            btnNext1.TabIndex = 7;
            btnNext1.Text = "下一步";
            btnNext1.UseVisualStyleBackColor = false;
            btnNext1.Click += btnNext1_Click;
            label2.AutoSize = true;
            label2.BackColor = SystemColors.ButtonHighlight;
            label2.Font = new Font("微软雅黑", 14f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label2.Location = new Point(360, 211);
            label2.Name = "label2";
            label2.Size = new Size(107, 26);
            label2.TabIndex = 6;
            label2.Text = "准考证号：";
            pnlInfo.AutoSize = true;
            pnlInfo.BackgroundImage = Resource1.confirm;
            pnlInfo.BackgroundImageLayout = ImageLayout.Center;
            pnlInfo.Controls.Add(lblIDNo);
            pnlInfo.Controls.Add(lblStuName1);
            pnlInfo.Controls.Add(lblExamNo1);
            pnlInfo.Controls.Add(btnBack);
            pnlInfo.Controls.Add(btnNext2);
            pnlInfo.Location = new Point(12, 302);
            pnlInfo.Name = "pnlInfo";
            pnlInfo.Size = new Size(735, 505);
            pnlInfo.TabIndex = 7;
            pnlInfo.Visible = false;
            lblIDNo.AutoSize = true;
            lblIDNo.BackColor = Color.FromArgb(235, 236, 240);
            lblIDNo.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblIDNo.Location = new Point(398, 280);
            lblIDNo.Name = "lblIDNo";
            lblIDNo.Size = new Size(189, 20);
            lblIDNo.TabIndex = 12;
            lblIDNo.Text = "证件号：";
            lblStuName1.AutoSize = true;
            lblStuName1.BackColor = Color.FromArgb(235, 236, 240);
            lblStuName1.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStuName1.Location = new Point(398, 232);
            lblStuName1.Name = "lblStuName1";
            lblStuName1.Size = new Size(159, 20);
            lblStuName1.TabIndex = 11;
            lblStuName1.Text = "先生/女生";
            lblExamNo1.AutoSize = true;
            lblExamNo1.BackColor = Color.FromArgb(235, 236, 240);
            lblExamNo1.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblExamNo1.Location = new Point(398, 181);
            lblExamNo1.Name = "lblExamNo1";
            lblExamNo1.Size = new Size(159, 20);
            lblExamNo1.TabIndex = 10;
            lblExamNo1.Text = "000000";
            btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBack.BackColor = Color.FromArgb(1, 175, 242);
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.FlatAppearance.MouseDownBackColor = Color.FromArgb(1, 138, 186);
            btnBack.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 193, 244);
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.Font = new Font("微软雅黑", 11f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnBack.ForeColor = Color.White;
            btnBack.Location = new Point(235, 423);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(140, 41);
            btnBack.TabIndex = 9;
            btnBack.Text = "上一步";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += btnBack_Click;
            btnNext2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnNext2.BackColor = Color.FromArgb(1, 175, 242);
            btnNext2.FlatAppearance.BorderSize = 0;
            btnNext2.FlatAppearance.MouseDownBackColor = Color.FromArgb(1, 138, 186);
            btnNext2.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 193, 244);
            btnNext2.FlatStyle = FlatStyle.Flat;
            btnNext2.Font = new Font("微软雅黑", 11f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnNext2.ForeColor = Color.White;
            btnNext2.Location = new Point(380, 423);
            btnNext2.Name = "btnNext2";
            btnNext2.Size = new Size(140, 41);
            btnNext2.TabIndex = 8;
            btnNext2.Text = "下一步";
            btnNext2.UseVisualStyleBackColor = false;
            btnNext2.Click += btnNext2_Click;
            pnlNotes.AutoSize = true;
            pnlNotes.BackgroundImage = Resource1.tips;
            pnlNotes.BackgroundImageLayout = ImageLayout.Center;
            pnlNotes.Controls.Add(label1);
            pnlNotes.Controls.Add(lblTime2);
            pnlNotes.Controls.Add(lblExamNote);
            pnlNotes.Controls.Add(lblQuestionType);
            pnlNotes.Controls.Add(cbAgree);
            pnlNotes.Controls.Add(lblTime);
            pnlNotes.Controls.Add(btnBegin);
            pnlNotes.Controls.Add(lblSubject2);
            pnlNotes.Location = new Point(454, 51);
            pnlNotes.Name = "pnlNotes";
            pnlNotes.Size = new Size(735, 536);
            pnlNotes.TabIndex = 8;
            pnlNotes.Visible = false;
            label1.AutoSize = true;
            label1.BackColor = Color.FromArgb(235, 236, 240);
            label1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(434, 495);
            label1.Name = "label1";
            label1.Size = new Size(245, 12);
            label1.TabIndex = 22;
            label1.Text = "点击进入考试按钮，即开始考试";
            lblTime2.AutoSize = true;
            lblTime2.BackColor = Color.FromArgb(235, 236, 240);
            lblTime2.Font = new Font("微软雅黑", 21f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTime2.ForeColor = Color.FromArgb(111, 67, 30);
            lblTime2.Location = new Point(486, 362);
            lblTime2.Name = "lblTime2";
            lblTime2.Size = new Size(169, 37);
            lblTime2.TabIndex = 21;
            lblTime2.Text = "考试时长";
            lblTime2.TextAlign = ContentAlignment.MiddleLeft;
            lblExamNote.BackColor = Color.FromArgb(255, 249, 215);
            lblExamNote.BorderStyle = BorderStyle.None;
            lblExamNote.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblExamNote.Location = new Point(36, 231);
            lblExamNote.Multiline = true;
            lblExamNote.Name = "lblExamNote";
            lblExamNote.ReadOnly = true;
            lblExamNote.Size = new Size(656, 106);
            lblExamNote.TabIndex = 20;
            lblExamNote.Text = "考试须知";
            lblQuestionType.BackColor = Color.FromArgb(248, 246, 247);
            lblQuestionType.BorderStyle = BorderStyle.None;
            lblQuestionType.Font = new Font("微软雅黑", 14f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblQuestionType.Location = new Point(31, 120);
            lblQuestionType.Multiline = true;
            lblQuestionType.Name = "lblQuestionType";
            lblQuestionType.ReadOnly = true;
            lblQuestionType.Size = new Size(669, 59);
            lblQuestionType.TabIndex = 19;
            cbAgree.AutoSize = true;
            cbAgree.BackColor = Color.Transparent;
            cbAgree.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            cbAgree.Location = new Point(330, 438);
            cbAgree.Name = "cbAgree";
            cbAgree.Size = new Size(77, 26);
            cbAgree.TabIndex = 13;
            cbAgree.Text = "已阅读";
            cbAgree.UseVisualStyleBackColor = false;
            cbAgree.CheckedChanged += cbAgree_CheckedChanged;
            lblTime.AutoSize = true;
            lblTime.BackColor = Color.FromArgb(235, 236, 240);
            lblTime.Font = new Font("微软雅黑", 21f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTime.ForeColor = Color.FromArgb(111, 67, 30);
            lblTime.Location = new Point(162, 362);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(124, 37);
            lblTime.TabIndex = 12;
            lblTime.Text = "考试时长";
            lblTime.TextAlign = ContentAlignment.MiddleLeft;
            btnBegin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBegin.BackColor = Color.FromArgb(1, 175, 242);
            btnBegin.Enabled = false;
            btnBegin.FlatAppearance.BorderSize = 0;
            btnBegin.FlatAppearance.MouseDownBackColor = Color.FromArgb(1, 138, 186);
            btnBegin.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 193, 244);
            btnBegin.FlatStyle = FlatStyle.Flat;
            btnBegin.Font = new Font("微软雅黑", 11f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnBegin.ForeColor = Color.White;
            btnBegin.Location = new Point(305, 471);
            btnBegin.Name = "btnBegin";
            btnBegin.Size = new Size(126, 39);
            btnBegin.TabIndex = 8;
            btnBegin.Text = "开始考试";
            btnBegin.UseVisualStyleBackColor = false;
            btnBegin.Click += btnBegin_Click;
            lblSubject2.BackColor = Color.FromArgb(52, 153, 235);
            lblSubject2.Font = new Font("微软雅黑", 22f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblSubject2.ForeColor = Color.White;
            lblSubject2.Location = new Point(142, 23);
            lblSubject2.Name = "lblSubject2";
            lblSubject2.Size = new Size(455, 44);
            lblSubject2.TabIndex = 6;
            lblSubject2.Text = "考试科目确认";
            lblSubject2.TextAlign = ContentAlignment.MiddleCenter;
            pnlExit.BackColor = Color.FromArgb(42, 69, 99);
            pnlExit.Controls.Add(lblStuName2);
            pnlExit.Controls.Add(lblExamNo2);
            pnlExit.Controls.Add(textBox2);
            pnlExit.Controls.Add(btnViewAnswer);
            pnlExit.Controls.Add(label17);
            pnlExit.Controls.Add(label18);
            pnlExit.Location = new Point(21, 72);
            pnlExit.Name = "pnlExit";
            pnlExit.Size = new Size(396, 208);
            pnlExit.TabIndex = 9;
            pnlExit.Visible = false;
            lblStuName2.AutoSize = true;
            lblStuName2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblStuName2.ForeColor = Color.White;
            lblStuName2.Location = new Point(119, 135);
            lblStuName2.Name = "lblStuName2";
            lblStuName2.Size = new Size(155, 12);
            lblStuName2.TabIndex = 13;
            lblStuName2.Text = "先生";
            lblExamNo2.AutoSize = true;
            lblExamNo2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblExamNo2.ForeColor = Color.White;
            lblExamNo2.Location = new Point(119, 108);
            lblExamNo2.Name = "lblExamNo2";
            lblExamNo2.Size = new Size(155, 12);
            lblExamNo2.TabIndex = 12;
            lblExamNo2.Text = "123456";
            textBox2.Enabled = false;
            textBox2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox2.Location = new Point(66, 73);
            textBox2.Name = "textBox2";
            textBox2.PasswordChar = '*';
            textBox2.Size = new Size(261, 26);
            textBox2.TabIndex = 8;
            btnViewAnswer.BackColor = Color.FromArgb(1, 175, 242);
            btnViewAnswer.FlatAppearance.BorderSize = 0;
            btnViewAnswer.FlatAppearance.MouseDownBackColor = Color.FromArgb(1, 138, 186);
            btnViewAnswer.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 193, 244);
            btnViewAnswer.FlatStyle = FlatStyle.Flat;
            btnViewAnswer.Font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnViewAnswer.ForeColor = Color.White;
            btnViewAnswer.Location = new Point(126, 164);
            btnViewAnswer.Name = "btnViewAnswer";
            btnViewAnswer.Size = new Size(141, 31);
            btnViewAnswer.TabIndex = 7;
            btnViewAnswer.Text = "查看答题说明";
            btnViewAnswer.UseVisualStyleBackColor = false;
            btnViewAnswer.Click += btnViewAnswer_Click;
            label17.AutoSize = true;
            label17.Font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label17.ForeColor = Color.White;
            label17.Location = new Point(110, 51);
            label17.Name = "label17";
            label17.Size = new Size(172, 14);
            label17.TabIndex = 6;
            label17.Text = "提交考试，正在退出考试";
            label18.AutoSize = true;
            label18.Font = new Font("微软雅黑", 30f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label18.ForeColor = Color.White;
            label18.Location = new Point(3, 3);
            label18.Name = "label18";
            label18.Size = new Size(386, 40);
            label18.TabIndex = 5;
            label18.Text = "确认考试结束";
            btnExitExam.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExitExam.BackColor = Color.FromArgb(42, 69, 99);
            btnExitExam.BackgroundImage = Resource1.btnExit1;
            btnExitExam.BackgroundImageLayout = ImageLayout.Center;
            btnExitExam.FlatAppearance.BorderSize = 0;
            btnExitExam.FlatStyle = FlatStyle.Flat;
            btnExitExam.Image = Resource1.btnExit1;
            btnExitExam.ImageAlign = ContentAlignment.TopLeft;
            btnExitExam.ImageDown = null;
            btnExitExam.ImageHover = Resource1.exitsystem_hover;
            btnExitExam.ImageNormal = Resource1.btnExit1;
            btnExitExam.Location = new Point(1054, 13);
            btnExitExam.MouseoverTextColor = Color.FromArgb(42, 69, 99);
            btnExitExam.Name = "btnExitExam";
            btnExitExam.NeedBorder = false;
            btnExitExam.NeedMouseOverInvert = true;
            btnExitExam.Size = new Size(119, 35);
            btnExitExam.TabIndex = 5;
            btnExitExam.UseVisualStyleBackColor = false;
            btnExitExam.Click += btnExitExam_Click;
            lblSubject.AutoSize = true;
            lblSubject.BackColor = Color.Transparent;
            lblSubject.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSubject.ForeColor = Color.White;
            lblSubject.Location = new Point(57, 36);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(114, 17);
            lblSubject.TabIndex = 4;
            lblSubject.Text = "科目名称";
            lblSubject.Visible = false;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(42, 69, 99);
            BackgroundImage = Resource1.exambg;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(1198, 760);
            Controls.Add(pnlNotes);
            Controls.Add(pnlExit);
            Controls.Add(btnExitExam);
            Controls.Add(lblSubject);
            Controls.Add(pnlInfo);
            Controls.Add(pnlLogin);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmExamConfirm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmConfirm";
            WindowState = FormWindowState.Maximized;
            Load += frmExamConfirm_Load;
            pnlLogin.ResumeLayout(false);
            pnlLogin.PerformLayout();
            pnlInfo.ResumeLayout(false);
            pnlInfo.PerformLayout();
            pnlNotes.ResumeLayout(false);
            pnlNotes.PerformLayout();
            pnlExit.ResumeLayout(false);
            pnlExit.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
