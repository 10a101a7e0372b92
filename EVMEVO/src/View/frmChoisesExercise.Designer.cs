using System.Web;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using Application = System.Windows.Forms.Application;

namespace EVMEVO.View
{
    public partial class frmChoisesExercise : Form
    {
        private void RemoveButton(EVMEVO.UsrCtrl.RoundButtonForExam b)
        {
            splitContainer3.Panel1.Controls.Remove(b);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblMin = new EVMEVO.UsrCtrl.FlatButton();
            this.lblMax = new EVMEVO.UsrCtrl.FlatButton();
            this.lblClose = new EVMEVO.UsrCtrl.FlatButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.wbChoises = new System.Windows.Forms.WebBrowser();
            this.btnPrev = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.btnNext = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.rbIsLike = new System.Windows.Forms.CheckBox();
            this.cbClearFault = new System.Windows.Forms.CheckBox();
            this.cbHideSpeed = new System.Windows.Forms.CheckBox();
            this.btnErrQuestion = new EVMEVO.UsrCtrl.FlatButton();
            this.pnlTimer = new System.Windows.Forms.Panel();
            this.lblTmr = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.SizeableCtrl = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // pnlTitle：标题栏
            //
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.pnlTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCaption, this.lblMin, this.lblMax, this.lblClose });
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Height = 40;
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Size = new System.Drawing.Size(600, 20);
            this.lblMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMin.Location = new System.Drawing.Point(798, 6);
            this.lblMin.Size = new System.Drawing.Size(30, 28);
            this.lblMin.Text = "—";
            this.lblMin.Click += new System.EventHandler(this.lblMin_Click);
            this.lblMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMax.Location = new System.Drawing.Point(830, 6);
            this.lblMax.Size = new System.Drawing.Size(30, 28);
            this.lblMax.Text = "□";
            this.lblMax.Click += new System.EventHandler(this.lblMax_Click);
            this.lblClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblClose.Location = new System.Drawing.Point(862, 6);
            this.lblClose.Size = new System.Drawing.Size(30, 28);
            this.lblClose.Text = "×";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            //
            // splitContainer3：题号按钮（每页50个）和翻页
            //
            this.splitContainer3.Location = new System.Drawing.Point(0, 40);
            this.splitContainer3.Size = new System.Drawing.Size(900, 100);
            this.splitContainer3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainer3.SplitterDistance = 830;
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnPageUp, this.btnPageDown });
            this.btnPageUp.Location = new System.Drawing.Point(4, 16);
            this.btnPageUp.Size = new System.Drawing.Size(30, 60);
            this.btnPageUp.Text = "<";
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            this.btnPageDown.Location = new System.Drawing.Point(796, 16);
            this.btnPageDown.Size = new System.Drawing.Size(30, 60);
            this.btnPageDown.Text = ">";
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            //
            // wbChoises：题目页面
            //
            this.wbChoises.Location = new System.Drawing.Point(0, 140);
            this.wbChoises.Size = new System.Drawing.Size(900, 380);
            this.wbChoises.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wbChoises.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbChoises_DocumentCompleted);
            //
            // 底部：上一题、下一题、已会、清除错题、报错、隐藏速度
            //
            this.btnPrev.Location = new System.Drawing.Point(12, 530);
            this.btnPrev.Size = new System.Drawing.Size(90, 32);
            this.btnPrev.Text = "上一题";
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            this.btnNext.Location = new System.Drawing.Point(112, 530);
            this.btnNext.Size = new System.Drawing.Size(90, 32);
            this.btnNext.Text = "下一题";
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.rbIsLike.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIsLike.Location = new System.Drawing.Point(220, 530);
            this.rbIsLike.Size = new System.Drawing.Size(80, 32);
            this.rbIsLike.Text = "未会";
            this.rbIsLike.CheckedChanged += new System.EventHandler(this.rbIsLike_CheckedChanged);
            this.cbClearFault.Location = new System.Drawing.Point(310, 534);
            this.cbClearFault.Size = new System.Drawing.Size(140, 24);
            this.cbClearFault.Text = "答对后移出错题";
            this.btnErrQuestion.Location = new System.Drawing.Point(460, 530);
            this.btnErrQuestion.Size = new System.Drawing.Size(90, 32);
            this.btnErrQuestion.Text = "报错";
            this.btnErrQuestion.Click += new System.EventHandler(this.btnErrQuestion_Click);
            this.cbHideSpeed.Location = new System.Drawing.Point(560, 534);
            this.cbHideSpeed.Size = new System.Drawing.Size(100, 24);
            this.cbHideSpeed.Text = "隐藏速度";
            this.cbHideSpeed.CheckedChanged += new System.EventHandler(this.cbHideSpeed_CheckedChanged);
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.btnPrev, this.btnNext, this.rbIsLike, this.cbClearFault, this.btnErrQuestion, this.cbHideSpeed })
                c.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            //
            // pnlTimer：用时、进度、对错、正确率、速度
            //
            this.pnlTimer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pnlTimer.Location = new System.Drawing.Point(12, 570);
            this.pnlTimer.Size = new System.Drawing.Size(860, 24);
            int nLeft = 0;
            foreach (System.Windows.Forms.Label lbl in new System.Windows.Forms.Label[] { this.lblTmr, this.lblProgress, this.lblRight, this.lblError, this.lblRatio, this.lblSpeed })
            {
                lbl.Location = new System.Drawing.Point(nLeft, 4);
                lbl.Size = new System.Drawing.Size(130, 20);
                this.pnlTimer.Controls.Add(lbl);
                nLeft += 140;
            }
            this.lblRight.ForeColor = System.Drawing.Color.Green;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            //
            // SizeableCtrl：右下角拖动改变大小
            //
            this.SizeableCtrl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SizeableCtrl.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.SizeableCtrl.Location = new System.Drawing.Point(884, 584);
            this.SizeableCtrl.Size = new System.Drawing.Size(16, 16);
            //
            // timer1：每秒更新用时和速度
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // frmChoisesExercise
            //
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.wbChoises, this.splitContainer3, this.btnPrev, this.btnNext, this.rbIsLike, this.cbClearFault, this.btnErrQuestion, this.cbHideSpeed, this.pnlTimer, this.SizeableCtrl, this.pnlTitle });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmExamChoises_Load);
            this.ResumeLayout(false);
        }
    }
}
