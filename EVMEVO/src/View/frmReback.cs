/*
 * Borderless dialog where the logged-in user writes feedback on a question, posts it to the
 * server, and then sees a short countdown message. When a question GUID is passed in, Load
 * pre-fills the text box with a default note.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public class frmReback : Form
    {
        public string QuestionGUID;

        private IContainer components = null;
        private RadiusGradientButton btnBegin;
        private Label label1;
        private FlatButton lblClose;
        private Button btnBorder;
        private TextBox tbReback;

        public frmReback(string questionGUID = null)
        {
            InitializeComponent();

            this.QuestionGUID = questionGUID;
            // btnBorder fills the client area, so this lets the borderless window be moved by
            // dragging its background.
            DragableControlHelper.MakeDragable(btnBorder, this);
        }

        private void frmReback_Load(object sender, EventArgs e)
        {
            if (this.QuestionGUID == null) return;

            tbReback.Text = "试题缺陷，无法正常作答。";
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            // The typed text is URL-encoded before it is passed to the post call.
            bool IsSucced = ServerHelper.PostReback(Global.LoginUserID, this.QuestionGUID, System.Web.HttpUtility.UrlEncode(tbReback.Text));

            new MsgBox(IsSucced ? @"提交成功，感谢您的反馈，我们会在24小时内处理反馈内容。" : "提交失败，请重试或联系教务人员。", "", MessageBoxButtons.OK, isShowCountDown: true)
                .ShowCountDown(4);

            // OK is returned whether or not the post succeeded; only the message text differs.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnBegin = new RadiusGradientButton();
            this.label1 = new Label();
            this.lblClose = new FlatButton();
            this.btnBorder = new Button();
            this.tbReback = new TextBox();
            this.SuspendLayout();
            // 
            // btnBegin
            // 
            this.btnBegin.BackColor = Color.FromArgb(52, 177, 190);
            this.btnBegin.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBegin.FlatAppearance.MouseDownBackColor = Color.FromArgb(47, 147, 170);
            this.btnBegin.FlatStyle = FlatStyle.Flat;
            this.btnBegin.Font = new Font("", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnBegin.ForeColor = Color.White;
            this.btnBegin.ImageDown = null;
            this.btnBegin.ImageHover = null;
            this.btnBegin.ImageNormal = null;
            this.btnBegin.Location = new Point(98, 213);
            this.btnBegin.MouseoverTextColor = Color.White;
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.NeedBorder = false;
            this.btnBegin.NeedMouseOverInvert = true;
            this.btnBegin.Radius = 10;
            this.btnBegin.Size = new Size(270, 38);
            this.btnBegin.TabIndex = 13;
            this.btnBegin.Text = "";
            this.btnBegin.UseVisualStyleBackColor = false;
            this.btnBegin.Click += new EventHandler(this.btnBegin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(35, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(186, 21);
            this.label1.TabIndex = 15;
            this.label1.Text = "";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.lblClose.DialogResult = DialogResult.Cancel;
            this.lblClose.FlatAppearance.BorderSize = 0;
            this.lblClose.FlatAppearance.MouseOverBackColor = Color.White;
            this.lblClose.FlatStyle = FlatStyle.Flat;
            this.lblClose.Font = new Font("", 16f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblClose.ForeColor = Color.FromArgb(52, 177, 190);
            this.lblClose.ImageDown = null;
            this.lblClose.ImageHover = null;
            this.lblClose.ImageNormal = null;
            this.lblClose.Location = new Point(439, 3);
            this.lblClose.MouseoverTextColor = Color.White;
            this.lblClose.Name = "lblClose";
            this.lblClose.NeedBorder = false;
            this.lblClose.NeedMouseOverInvert = true;
            this.lblClose.Size = new Size(24, 24);
            this.lblClose.TabIndex = 19;
            this.lblClose.Text = "";
            this.lblClose.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnBorder
            // 
            this.btnBorder.Dock = DockStyle.Fill;
            this.btnBorder.FlatAppearance.BorderColor = Color.FromArgb(52, 177, 190);
            this.btnBorder.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnBorder.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnBorder.FlatStyle = FlatStyle.Flat;
            this.btnBorder.Location = new Point(0, 0);
            this.btnBorder.Name = "btnBorder";
            this.btnBorder.Size = new Size(466, 267);
            this.btnBorder.TabIndex = 37;
            this.btnBorder.TabStop = false;
            this.btnBorder.UseVisualStyleBackColor = true;
            // 
            // tbReback
            // 
            this.tbReback.ForeColor = Color.DimGray;
            this.tbReback.Location = new Point(35, 48);
            this.tbReback.Multiline = true;
            this.tbReback.Name = "tbReback";
            this.tbReback.ScrollBars = ScrollBars.Vertical;
            this.tbReback.Size = new Size(396, 146);
            this.tbReback.TabIndex = 38;
            // 
            // frmReback
            // 
            this.AcceptButton = this.btnBegin;
            this.AutoScaleDimensions = new SizeF(10f, 21f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(466, 267);
            this.Controls.Add(this.tbReback);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.btnBorder);
            this.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(5);
            this.Name = "frmReback";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmReback_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
