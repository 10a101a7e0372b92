namespace EVMEVO.View
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblMenu = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.lnkLogin = new System.Windows.Forms.LinkLabel();
            this.lnkReg = new System.Windows.Forms.LinkLabel();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.picAvantar = new System.Windows.Forms.PictureBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserMenu = new System.Windows.Forms.Label();
            this.btnLogout = new EVMEVO.UsrCtrl.FlatButton();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.btnHome = new EVMEVO.UsrCtrl.FlatButton();
            this.btnPapers = new EVMEVO.UsrCtrl.FlatButton();
            this.btnExam = new EVMEVO.UsrCtrl.FlatButton();
            this.btnChoises = new EVMEVO.UsrCtrl.FlatButton();
            this.btnFaultPapers = new EVMEVO.UsrCtrl.FlatButton();
            this.btnFiles = new EVMEVO.UsrCtrl.FlatButton();
            this.btnAbout = new EVMEVO.UsrCtrl.FlatButton();
            this.btnWebsite = new EVMEVO.UsrCtrl.FlatButton();
            this.lnkTmall = new System.Windows.Forms.LinkLabel();
            this.pnlHome = new System.Windows.Forms.Panel();
            this.picAvantar2 = new System.Windows.Forms.PictureBox();
            this.lblUsername2 = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.dgvPapers = new System.Windows.Forms.DataGridView();
            this.dgvFaultPapers = new System.Windows.Forms.DataGridView();
            this.pnlUserCenter = new System.Windows.Forms.Panel();
            this.picChart = new EVMEVO.UsrCtrl.RosePie();
            this.cbChartStyle = new System.Windows.Forms.CheckBox();
            this.btnClearStatistics = new EVMEVO.UsrCtrl.FlatButton();
            this.scrollLabel1 = new EVMEVO.UsrCtrl.ScrollLabel();
            this.mnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReback = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUserChangeName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserChangeAvantar = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // pnlTitle：标题栏
            //
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.pnlTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCaption, this.pnlLogin, this.pnlUser, this.lblMenu, this.lblMin, this.lblClose });
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Height = 60;
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F);
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(16, 18);
            this.lblCaption.Text = Global.Subject.Name;
            this.lblMenu.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F);
            this.lblMenu.ForeColor = System.Drawing.Color.White;
            this.lblMenu.Location = new System.Drawing.Point(880, 14);
            this.lblMenu.Size = new System.Drawing.Size(32, 32);
            this.lblMenu.Text = "≡";
            this.lblMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseClick);
            this.lblMin.Font = this.lblMenu.Font;
            this.lblMin.ForeColor = System.Drawing.Color.White;
            this.lblMin.Location = new System.Drawing.Point(916, 14);
            this.lblMin.Size = new System.Drawing.Size(32, 32);
            this.lblMin.Text = "—";
            this.lblMin.Click += new System.EventHandler(this.lblMin_Click);
            this.lblClose.Font = this.lblMenu.Font;
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(952, 14);
            this.lblClose.Size = new System.Drawing.Size(32, 32);
            this.lblClose.Text = "×";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            //
            // pnlLogin：未登录时的登录、注册
            //
            this.pnlLogin.Controls.AddRange(new System.Windows.Forms.Control[] { this.lnkLogin, this.lnkReg });
            this.pnlLogin.Location = new System.Drawing.Point(700, 14);
            this.pnlLogin.Size = new System.Drawing.Size(170, 32);
            this.lnkLogin.LinkColor = System.Drawing.Color.White;
            this.lnkLogin.Location = new System.Drawing.Point(10, 8);
            this.lnkLogin.Size = new System.Drawing.Size(60, 20);
            this.lnkLogin.Text = "登录";
            this.lnkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLogin_LinkClicked);
            this.lnkReg.LinkColor = System.Drawing.Color.White;
            this.lnkReg.Location = new System.Drawing.Point(90, 8);
            this.lnkReg.Size = new System.Drawing.Size(60, 20);
            this.lnkReg.Text = "注册";
            this.lnkReg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReg_LinkClicked);
            //
            // pnlUser：登录后的头像、用户名、用户菜单、退出
            //
            this.pnlUser.Controls.AddRange(new System.Windows.Forms.Control[] { this.picAvantar, this.lblUserName, this.lblUserMenu, this.btnLogout });
            this.pnlUser.Location = new System.Drawing.Point(600, 8);
            this.pnlUser.Size = new System.Drawing.Size(270, 44);
            this.pnlUser.Visible = false;
            this.picAvantar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAvantar.Location = new System.Drawing.Point(0, 2);
            this.picAvantar.Size = new System.Drawing.Size(40, 40);
            this.picAvantar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAvantar.BackColor = System.Drawing.Color.White;
            this.picAvantar.Click += new System.EventHandler(this.picAvantar_Click);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(46, 14);
            this.lblUserName.Size = new System.Drawing.Size(110, 20);
            this.lblUserMenu.ForeColor = System.Drawing.Color.White;
            this.lblUserMenu.Location = new System.Drawing.Point(156, 14);
            this.lblUserMenu.Size = new System.Drawing.Size(24, 20);
            this.lblUserMenu.Text = "▼";
            this.lblUserMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblUserMenu_MouseClick);
            this.btnLogout.Location = new System.Drawing.Point(190, 8);
            this.btnLogout.Size = new System.Drawing.Size(70, 28);
            this.btnLogout.Text = "退出";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            //
            // pnlNav：导航按钮
            //
            this.pnlNav.BackColor = System.Drawing.Color.FromArgb(240, 244, 245);
            this.pnlNav.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnHome, this.btnPapers, this.btnExam, this.btnChoises, this.btnFaultPapers, this.btnFiles, this.btnAbout, this.btnWebsite, this.lnkTmall });
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNav.Width = 160;
            this.btnHome.Text = "首页";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            this.btnPapers.Text = "真题";
            this.btnPapers.Click += new System.EventHandler(this.btnPapers_Click);
            this.btnExam.Text = "模拟考试";
            this.btnExam.Click += new System.EventHandler(this.btnExam_Click);
            this.btnChoises.Text = "选择题";
            this.btnChoises.Click += new System.EventHandler(this.btnChoises_Click);
            this.btnFaultPapers.Text = "错题";
            this.btnFaultPapers.Click += new System.EventHandler(this.btnFaultPapers_Click);
            this.btnFiles.Text = "文件";
            this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
            this.btnAbout.Text = "关于";
            this.btnWebsite.Text = "网站";
            this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
            int nTop = 20;
            foreach (System.Windows.Forms.Button btn in new System.Windows.Forms.Button[] { this.btnHome, this.btnPapers, this.btnExam, this.btnChoises, this.btnFaultPapers, this.btnFiles, this.btnAbout, this.btnWebsite })
            {
                btn.Location = new System.Drawing.Point(20, nTop);
                btn.Size = new System.Drawing.Size(120, 36);
                nTop += 46;
            }
            this.lnkTmall.Location = new System.Drawing.Point(20, nTop + 10);
            this.lnkTmall.Size = new System.Drawing.Size(120, 20);
            this.lnkTmall.Text = "天猫店铺";
            this.lnkTmall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTmall_LinkClicked);
            //
            // pnlHome：首页
            //
            this.pnlHome.Controls.AddRange(new System.Windows.Forms.Control[] { this.picAvantar2, this.lblUsername2, this.lblWelcome });
            this.pnlHome.Location = new System.Drawing.Point(180, 80);
            this.pnlHome.Size = new System.Drawing.Size(800, 470);
            this.picAvantar2.Location = new System.Drawing.Point(20, 20);
            this.picAvantar2.Size = new System.Drawing.Size(80, 80);
            this.picAvantar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblUsername2.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.lblUsername2.Location = new System.Drawing.Point(120, 30);
            this.lblUsername2.Size = new System.Drawing.Size(300, 24);
            this.lblWelcome.Font = this.lblUsername2.Font;
            this.lblWelcome.Location = new System.Drawing.Point(120, 64);
            this.lblWelcome.Size = new System.Drawing.Size(600, 24);
            this.lblWelcome.Text = "欢迎使用" + Global.Subject.Name;
            //
            // dgvPapers：真题列表（编号、名称、价格、进度、成绩、打开）
            //
            this.dgvPapers.AllowUserToAddRows = false;
            this.dgvPapers.AllowUserToDeleteRows = false;
            this.dgvPapers.ReadOnly = true;
            this.dgvPapers.RowHeadersVisible = false;
            this.dgvPapers.BackgroundColor = System.Drawing.Color.White;
            this.dgvPapers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPapers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "编号" },
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "名称" },
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "价格" },
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "进度" },
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "成绩" },
                new System.Windows.Forms.DataGridViewImageColumn { HeaderText = "打开" } });
            this.dgvPapers.Location = this.pnlHome.Location;
            this.dgvPapers.Size = this.pnlHome.Size;
            this.dgvPapers.Visible = false;
            this.dgvPapers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPapers_CellContentClick);
            this.dgvPapers.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPapers_CellMouseMove);
            this.dgvPapers.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvPapers_Paint);
            //
            // dgvFaultPapers：错题试卷（编号、名称、两项信息、重做、删除）
            //
            this.dgvFaultPapers.AllowUserToAddRows = false;
            this.dgvFaultPapers.AllowUserToDeleteRows = false;
            this.dgvFaultPapers.ReadOnly = true;
            this.dgvFaultPapers.RowHeadersVisible = false;
            this.dgvFaultPapers.BackgroundColor = System.Drawing.Color.White;
            this.dgvFaultPapers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFaultPapers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "编号" },
                new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "名称" },
                new System.Windows.Forms.DataGridViewTextBoxColumn(),
                new System.Windows.Forms.DataGridViewTextBoxColumn(),
                new System.Windows.Forms.DataGridViewImageColumn { HeaderText = "重做" },
                new System.Windows.Forms.DataGridViewImageColumn { HeaderText = "删除" } });
            this.dgvFaultPapers.Location = this.pnlHome.Location;
            this.dgvFaultPapers.Size = this.pnlHome.Size;
            this.dgvFaultPapers.Visible = false;
            this.dgvFaultPapers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFaultPapers_CellDoubleClick);
            this.dgvFaultPapers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFaultPapers_CellContentClick);
            this.dgvFaultPapers.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFaultPapers_CellMouseMove);
            this.dgvFaultPapers.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvPapers_Paint);
            //
            // pnlUserCenter：用户中心（考点图、图形切换、清空统计）
            //
            this.pnlUserCenter.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.pnlUserCenter.Controls.AddRange(new System.Windows.Forms.Control[] { this.picChart, this.cbChartStyle, this.btnClearStatistics });
            this.pnlUserCenter.Location = this.pnlHome.Location;
            this.pnlUserCenter.Size = this.pnlHome.Size;
            this.pnlUserCenter.Visible = false;
            this.picChart.Location = new System.Drawing.Point(20, 20);
            this.picChart.Size = new System.Drawing.Size(600, 430);
            this.cbChartStyle.Checked = true;
            this.cbChartStyle.ForeColor = System.Drawing.Color.White;
            this.cbChartStyle.Location = new System.Drawing.Point(640, 30);
            this.cbChartStyle.Size = new System.Drawing.Size(140, 24);
            this.cbChartStyle.Text = "玫瑰图";
            this.cbChartStyle.CheckedChanged += new System.EventHandler(this.cbChartStyle_CheckedChanged);
            this.cbChartStyle.MouseHover += new System.EventHandler(this.cbChartStyle_MouseHover);
            this.cbChartStyle.MouseLeave += new System.EventHandler(this.cbChartStyle_MouseLeave);
            this.btnClearStatistics.Location = new System.Drawing.Point(640, 70);
            this.btnClearStatistics.Size = new System.Drawing.Size(120, 32);
            this.btnClearStatistics.Text = "清空";
            this.btnClearStatistics.Click += new System.EventHandler(this.btnClearStatistics_Click);
            //
            // scrollLabel1：警告滚动提示
            //
            this.scrollLabel1.Location = new System.Drawing.Point(180, 560);
            this.scrollLabel1.Size = new System.Drawing.Size(800, 24);
            this.scrollLabel1.Visible = false;
            //
            // mnuMain、mnuUser：主菜单和用户菜单
            //
            this.mnuSetting.Text = "设置";
            this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
            this.mnuReback.Text = "反馈";
            this.mnuReback.Click += new System.EventHandler(this.mnuReback_Click);
            this.mnuAbout.Text = "关于";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSetting, this.mnuReback, this.mnuAbout });
            this.mnuUserChangeName.Text = "修改昵称";
            this.mnuUserChangeName.Click += new System.EventHandler(this.mnuUserChangeName_Click);
            this.mnuUserChangeAvantar.Text = "修改头像";
            this.mnuUserChangeAvantar.Click += new System.EventHandler(this.mnuUserChangeAvantar_Click);
            this.mnuUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuUserChangeName, this.mnuUserChangeAvantar });
            //
            // timer1：检查警告规则
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // frmMain
            //
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pnlHome, this.dgvPapers, this.dgvFaultPapers, this.pnlUserCenter, this.scrollLabel1, this.pnlNav, this.pnlTitle });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Global.Subject.Name;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Panel pnlLogin;
        private System.Windows.Forms.LinkLabel lnkLogin;
        private System.Windows.Forms.LinkLabel lnkReg;
        private System.Windows.Forms.Panel pnlUser;
        private System.Windows.Forms.PictureBox picAvantar;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserMenu;
        private EVMEVO.UsrCtrl.FlatButton btnLogout;
        private System.Windows.Forms.Panel pnlNav;
        private EVMEVO.UsrCtrl.FlatButton btnHome;
        private EVMEVO.UsrCtrl.FlatButton btnPapers;
        private EVMEVO.UsrCtrl.FlatButton btnExam;
        private EVMEVO.UsrCtrl.FlatButton btnChoises;
        private EVMEVO.UsrCtrl.FlatButton btnFaultPapers;
        private EVMEVO.UsrCtrl.FlatButton btnFiles;
        private EVMEVO.UsrCtrl.FlatButton btnAbout;
        private EVMEVO.UsrCtrl.FlatButton btnWebsite;
        private System.Windows.Forms.LinkLabel lnkTmall;
        private System.Windows.Forms.Panel pnlHome;
        private System.Windows.Forms.PictureBox picAvantar2;
        private System.Windows.Forms.Label lblUsername2;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.DataGridView dgvPapers;
        private System.Windows.Forms.DataGridView dgvFaultPapers;
        private System.Windows.Forms.Panel pnlUserCenter;
        private EVMEVO.UsrCtrl.RosePie picChart;
        private System.Windows.Forms.CheckBox cbChartStyle;
        private EVMEVO.UsrCtrl.FlatButton btnClearStatistics;
        private EVMEVO.UsrCtrl.ScrollLabel scrollLabel1;
        private System.Windows.Forms.ContextMenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuReback;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ContextMenuStrip mnuUser;
        private System.Windows.Forms.ToolStripMenuItem mnuUserChangeName;
        private System.Windows.Forms.ToolStripMenuItem mnuUserChangeAvantar;
        private System.Windows.Forms.Timer timer1;
    }
}
