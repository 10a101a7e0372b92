/*
 * Shows a path in a borderless, topmost dialog and lets the user open it in Windows Explorer or
 * close the dialog. The constructor builds the controls, keeps the path for the open handler, and
 * makes the coloured title panel drag the whole window. Both the title-bar close button and the
 * bottom close button share one handler.
 */
using System;
using System.Windows.Forms;
namespace EVMEVO.View
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public class frmExamRaw : Form
    {
        private Button btnBorder;
        private Button btnClose;
        private Button btnOpenRaw;
        private IContainer components;
        private Label label1;
        private Label lblCaption;
        private EVMEVO.UsrCtrl.FlatButton lblClose;
        private Label lblText;
        private string m_path;
        private PictureBox pictureBox1;
        private Panel pnlTitle; 

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmExamRaw(string path)
        {
        this.components = null;
        this.InitializeComponent(); 
        this.m_path = path;
        // The form has no system title bar, so without this it could not be moved.
        DragableControlHelper.MakeDragable(this.pnlTitle, this);
        this.lblText.Text = "当前题目的原题是：“" + path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOpenRaw_Click(object sender, EventArgs e)
        {
        // Quoting keeps a path with spaces as one Explorer argument.
        Process.Start("explorer.exe", "\"" + this.m_path + "\"");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblClose_Click(object sender, EventArgs e)
        {
        base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        // Only managed components are released, and only on an explicit Dispose call.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExamRaw));
        this.lblText = new Label();
        this.btnBorder = new Button();
        this.pictureBox1 = new PictureBox();
        this.pnlTitle = new Panel();
        this.lblCaption = new Label();
        this.lblClose = new EVMEVO.UsrCtrl.FlatButton();
        this.label1 = new Label();
        this.btnOpenRaw = new Button();
        this.btnClose = new Button();
        ((ISupportInitialize) this.pictureBox1).BeginInit();
        this.pnlTitle.SuspendLayout();
        base.SuspendLayout();
        this.lblText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lblText.BackColor = Color.Transparent;
        this.lblText.Font = new Font("SimHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.lblText.ForeColor = Color.Black;
        this.lblText.Location = new Point(0x17, 0x2a);
        this.lblText.Name = "lblText";
        this.lblText.Size = new Size(0x163, 0x3a);
        this.lblText.TabIndex = 0x20;
        this.lblText.Text = "路径";
        this.btnBorder.BackColor = SystemColors.Control;
        this.btnBorder.Dock = DockStyle.Fill;
        this.btnBorder.FlatAppearance.BorderColor = Color.FromArgb(0x56, 0x9c, 0xe2);
        this.btnBorder.FlatAppearance.BorderSize = 4;
        this.btnBorder.FlatAppearance.MouseDownBackColor = SystemColors.Control;
        this.btnBorder.FlatAppearance.MouseOverBackColor = SystemColors.Control;
        this.btnBorder.FlatStyle = FlatStyle.Flat;
        this.btnBorder.Location = new Point(0, 0);
        this.btnBorder.Name = "btnBorder";
        this.btnBorder.Size = new Size(0x196, 0xae);
        this.btnBorder.TabIndex = 33;
        this.btnBorder.TabStop = false;
        this.btnBorder.UseVisualStyleBackColor = false;
        this.pictureBox1.Image = Resource1.msginfo;
        this.pictureBox1.Location = new Point(50, 0x65);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(0x18, 0x18);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 0x22;
        this.pictureBox1.TabStop = false;
        this.pnlTitle.BackColor = Color.FromArgb(0x56, 0x9c, 0xe2);
        this.pnlTitle.Controls.Add(this.lblCaption);
        this.pnlTitle.Controls.Add(this.lblClose);
        this.pnlTitle.Dock = DockStyle.Top;
        this.pnlTitle.Location = new Point(0, 0);
        this.pnlTitle.Name = "pnlTitle";
        this.pnlTitle.Size = new Size(0x196, 30);
        this.pnlTitle.TabIndex = 0x23;
        this.lblCaption.AutoSize = true;
        this.lblCaption.Font = new Font("SimHei", 8f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.lblCaption.ForeColor = Color.Black;
        this.lblCaption.Location = new Point(6, 8);
        this.lblCaption.Name = "lblCaption";
        this.lblCaption.Size = new Size(52, 0x10);
        this.lblCaption.TabIndex = 20;
        this.lblCaption.Text = "查看原题";
        this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblClose.BackColor = Color.FromArgb(0xc5, 0x4f, 0x4e);
        this.lblClose.BackgroundImageLayout = ImageLayout.Stretch;
        this.lblClose.FlatAppearance.BorderSize = 0;
        this.lblClose.FlatAppearance.MouseOverBackColor = Color.White;
        this.lblClose.FlatStyle = FlatStyle.Flat;
        this.lblClose.Font = new Font("SimHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.lblClose.ForeColor = Color.White;
        this.lblClose.ImageDown = null;
        this.lblClose.ImageHover = null;
        this.lblClose.ImageNormal = null;
        this.lblClose.Location = new Point(0x15c, 5);
        this.lblClose.MouseoverTextColor = Color.FromArgb(0xc5, 0x4f, 0x4e);
        this.lblClose.Name = "lblClose";
        this.lblClose.NeedBorder = false;
        this.lblClose.NeedMouseOverInvert = true;
        this.lblClose.Size = new Size(0x30, 20);
        this.lblClose.TabIndex = 19;
        this.lblClose.Text = "×";
        this.lblClose.TextAlign = ContentAlignment.TopCenter;
        this.lblClose.UseVisualStyleBackColor = false;
        this.lblClose.Click += new EventHandler(this.lblClose_Click);
        this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.Font = new Font("SimHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.label1.ForeColor = Color.Red;
        this.label1.Location = new Point(80, 0x6b);
        this.label1.Name = "label1";
        this.label1.Size = new Size(0x110, 0x11);
        this.label1.TabIndex = 0x24;
        this.label1.Text = "该层漫游题库比你现在正在打开的题库要新";
        this.btnOpenRaw.BackColor = SystemColors.Control;
        this.btnOpenRaw.FlatAppearance.BorderColor = Color.FromArgb(0x56, 0x9c, 0xe2);
        this.btnOpenRaw.FlatAppearance.CheckedBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnOpenRaw.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnOpenRaw.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnOpenRaw.FlatStyle = FlatStyle.Flat;
        this.btnOpenRaw.Font = new Font("SimHei", 8f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.btnOpenRaw.ForeColor = SystemColors.ControlText;
        this.btnOpenRaw.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnOpenRaw.Location = new Point(0x5f, 130);
        this.btnOpenRaw.Name = "btnOpenRaw";
        this.btnOpenRaw.Size = new Size(0x62, 0x19);
        this.btnOpenRaw.TabIndex = 0x25;
        this.btnOpenRaw.Text = "打开该漫游题库";
        this.btnOpenRaw.UseVisualStyleBackColor = false;
        this.btnOpenRaw.Click += new EventHandler(this.btnOpenRaw_Click);
        this.btnClose.BackColor = SystemColors.Control;
        this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(0x95, 0xa5, 0xa6);
        this.btnClose.FlatAppearance.CheckedBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xfe, 0xff, 0xfe);
        this.btnClose.FlatStyle = FlatStyle.Flat;
        this.btnClose.Font = new Font("SimHei", 8f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        this.btnClose.ForeColor = SystemColors.ControlText;
        this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnClose.Location = new Point(0xc9, 130);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(0x62, 0x19);
        this.btnClose.TabIndex = 0x26;
        this.btnClose.Text = "关闭窗口";
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new EventHandler(this.lblClose_Click);
        base.AutoScaleDimensions = new SizeF(10f, 21f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        base.ClientSize = new Size(0x196, 0xae);
        base.Controls.Add(this.btnClose);
        base.Controls.Add(this.btnOpenRaw);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.pnlTitle);
        base.Controls.Add(this.pictureBox1);
        base.Controls.Add(this.lblText);
        base.Controls.Add(this.btnBorder);
        this.Font = new Font("SimHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
        base.FormBorderStyle = FormBorderStyle.None;
        base.Icon = (Icon) resources.GetObject("$this.Icon");
        base.Margin = new Padding(4, 5, 4, 5);
        base.Name = "frmExamRaw";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "查看原题";
        base.TopMost = true;
        ((ISupportInitialize) this.pictureBox1).EndInit();
        this.pnlTitle.ResumeLayout(false);
        this.pnlTitle.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
        }
    }
}
