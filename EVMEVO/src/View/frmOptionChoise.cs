/*
 * Shows a borderless dialog where the user picks a question set (all, fault, like or chosen tags),
 * a batch size and recite mode. The caller reads the public fields after the dialog closes with
 * DialogResult.OK. On load it queries SQLite for per-set counts, shown in RoundTip badges, and
 * disables the fault and like options when their count is zero. It also rebuilds the tag checkers
 * inside pnlTags. Confirming tags fills SelectedTags, and btnBegin_Click requires that string to
 * be non-empty before it closes in tags mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public class frmOptionChoise : Form
    {
        /// <summary>
        /// Set by btnBegin_Click from whichever of the four radio buttons in groupBox1 is checked.
        /// </summary>
        public ChoiseMode SelectedMode;
        /// <summary>
        /// 25, 50 or 100 from the matching radio button, or -1 when the remaining option is
        /// checked; stays 0 until Begin succeeds.
        /// </summary>
        public int SelectedCount = 0;
        /// <summary>
        /// Rebuilt from the checked tags' Id values on every tag confirmation, and reset to empty
        /// when none are checked.
        /// </summary>
        public string SelectedTags = "";    //当SelectedMode为标签模式时，可选
        public bool ReciteMode = false;     //背诵模式

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbFault;
        private System.Windows.Forms.RadioButton rbLike;
        private EVMEVO.UsrCtrl.RadiusGradientButton btnBegin;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbTags;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.RadioButton rbNum100;
        private System.Windows.Forms.RadioButton rbNumInf;
        private System.Windows.Forms.RadioButton rbNum50;
        private System.Windows.Forms.RadioButton rbNum25;
        private System.Windows.Forms.CheckBox cbRecite;
        private System.Windows.Forms.Label lblFreeTips;
        private EVMEVO.UsrCtrl.FlatButton lblClose;
        private System.Windows.Forms.Button btnBorder;
        private System.Windows.Forms.Panel pnlTags;
        private System.Windows.Forms.Panel groupBox3;
        private EVMEVO.UsrCtrl.RadiusButton btnTagsOK;
        private EVMEVO.UsrCtrl.Line line1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private EVMEVO.UsrCtrl.Line line2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private EVMEVO.UsrCtrl.Line line3;
        private EVMEVO.UsrCtrl.RoundTip lblFaultCount;
        private EVMEVO.UsrCtrl.RoundTip lblAllCount;
        private EVMEVO.UsrCtrl.RoundTip lblLikeCount;
        private EVMEVO.UsrCtrl.RoundTip lblTagsCount;
        private EVMEVO.UsrCtrl.RadiusButton btnUnlockNow;

        public frmOptionChoise()
        {
            InitializeComponent();
            // btnBorder is docked to fill the whole borderless form, so it is the surface handed
            // to the drag helper.
            DragableControlHelper.MakeDragable(btnBorder, this);
        }

        /// <summary>
        /// Also called again by btnUnlockNow_Click after an unlock succeeds, so the badges and tag
        /// list are reloaded with the unlocked filter.
        /// </summary>
        private void frmOptionChoise_Load(object sender, EventArgs e)
        {
            if (Global.Subject.IsUnlocked)
            {
                this.lblFreeTips.Hide();
                this.btnUnlockNow.Hide();
            }
            GetTags();
            this.lblFaultCount.TipCount = GetFaultCount();

            // Disabling an option with a zero count keeps the user from starting on an empty set;
            // the all and tags options are never disabled here.
            if (this.lblFaultCount.TipCount == 0)
            {
                this.rbFault.Enabled = false;
            }
            this.lblLikeCount.TipCount = GetLikeCount();
            if (this.lblLikeCount.TipCount == 0)
            {
                this.rbLike.Enabled = false;
            }
            this.lblAllCount.TipCount = GetAllChoiseCount();
            // The designer's placeholder value is replaced; the real tag count appears only after
            // btnTagsOK_Click.
            this.lblTagsCount.TipCount = 0;
        }

        /// <summary>
        /// Runs a tag query built from string pieces and the subject type, with an extra piece
        /// appended while the subject is locked. Each row needs Tag, Id and Count columns.
        /// </summary>
        void GetTags()
        {
            #region 获取标签

            DataTable dt;
            dt = SQLite.Query(GetString(31134) + (int)Global.Subject.Type + (Global.Subject.IsUnlocked ? "" : GetString(2112)) + GetString(31574));
            // On a null result this returns before the removal step, so any earlier tag controls
            // stay in place.
            if (dt.IsNull())
            {
                return;
            }

            int tags = 0;
            List<Control> list = new List<Control>();
            // Only generated controls are removed, so line2 and btnTagsOK survive a reload. They
            // are collected first because removing them inside the foreach would change the
            // collection being enumerated.
            foreach (Control ctl in pnlTags.Controls)
            {
                if (ctl is TagChecker2 || ctl is RoundTip)
                {
                    list.Add(ctl);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                this.pnlTags.Controls.Remove(list[i]);
            }

            foreach (DataRow dr in dt.Rows)
            {
                TagChecker2 tc = new TagChecker2();

                tc.Text = dr["Tag"].ToString();
                // Tags fill columns of six. For example, tags = 7 gives column 7/6 = 1 (Left
                // 39+179 = 218) and row 7%6 = 1 (Top 19+40 = 59).
                tc.Left = 39 + tags / 6 * 179;
                tc.Top = 19 + (tags % 6) * 40;
                tc.Width = 135;
                tc.Visible = true;
                // The row Id stored here is what btnTagsOK_Click reads back into SelectedTags.
                tc.Tag = dr["Id"].ToString();
                // The tag with this marker text is shown but cannot be checked.
                if (dr["Tag"].ToString() == "[易错题]")
                {
                    tc.Enabled = false;
                }

                this.pnlTags.Controls.Add(tc);
                // Each badge sits 3 px right of its checker and 5 px lower, showing the row's
                // Count.
                RoundTip lblCount = new RoundTip();
                lblCount.TipCount = Utility.ToInt(dr["Count"].ToString());
                lblCount.Height = 16;
                lblCount.Top = tc.Top + 5;
                lblCount.Left = tc.Right + 3;

                this.pnlTags.Controls.Add(lblCount);
                tags++;
            }
            #endregion
        }

        /// <summary>
        /// The count is the number of rows returned, or 0 when the query yields null; the fault,
        /// like and tags counts use QueryJoinUser instead.
        /// </summary>
        int GetAllChoiseCount()
        {
            int count = 0;
            DataTable dt;

            dt = SQLite.Query(Global.AllChoiseSQL());
            if (!dt.IsNull())
            {
                count = dt.Rows.Count;
            }
            return count;
        }
        int GetFaultCount()
        {
            int count = 0;
            DataTable dt;
            dt = SQLite.QueryJoinUser(Global.FaultChoiseSQL());
            if (!dt.IsNull())
            {
                count = dt.Rows.Count;
            }
            return count;
        }
        int GetLikeCount()
        {
            int count = 0;
            DataTable dt;
            dt = SQLite.QueryJoinUser(Global.LikeChoiseSQL());
            if (!dt.IsNull())
            {
                count = dt.Rows.Count;
            }

            return count;
        }
        int GetTagsCount(string tags)
        {
            int count = 0;

            DataTable dt;
            dt = SQLite.QueryJoinUser(Global.TagsChoiseSQL(tags));

            if (!dt.IsNull())
            {
                count = dt.Rows.Count;
            }

            return count;
        }

        /// <summary>
        /// The four radio buttons share one container, so at most one of these branches sets
        /// SelectedMode.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            if (rbNum25.Checked) this.SelectedCount = 25;
            else if (rbNum50.Checked) this.SelectedCount = 50;
            else if (rbNum100.Checked) this.SelectedCount = 100;
            else this.SelectedCount = -1;

            if (rbAll.Checked)
            {
                SelectedMode = ChoiseMode.All;
            }
            if (rbFault.Checked)
            {
                SelectedMode = ChoiseMode.Fault;
            }
            if (rbLike.Checked)
            {
                SelectedMode = ChoiseMode.Like;
            }
            if (rbTags.Checked)
            {
                SelectedMode = ChoiseMode.Tags;
                // In tags mode with no confirmed tags, a message counts down 4 seconds and the
                // dialog stays open. SelectedMode has already been set to Tags at this point.
                if (SelectedTags.Length == 0)
                {
                    new MsgBox("随机出题正在开发中", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                    return;
                }
            }

            // These fields are written only when every check has passed, so a cancelled or refused
            // Begin leaves ReciteMode unchanged.
            this.ReciteMode = this.cbRecite.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This handler is wired to rbTags.Click. pnlTags was added last to the form's Controls,
        /// which puts it at the back, so BringToFront is needed to draw it over the group boxes.
        /// </summary>
        void rbTags_CheckedChanged(object sender, EventArgs e)
        {

            this.pnlTags.BringToFront();
            this.pnlTags.Visible = this.rbTags.Checked;
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, and each case hides the tag panel.
        /// </summary>
        private void rbFault_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlTags.Hide();
        }

        private void rbLike_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlTags.Hide();
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlTags.Hide();
        }

        /// <summary>
        /// Gathers the Id of every checked TagChecker2 and wraps each Id between two string pieces.
        /// TrimEnd then removes trailing commas left after the last Id, and the result is counted
        /// with GetTagsCount.
        /// </summary>
        private void btnTagsOK_Click(object sender, EventArgs e)
        {
            this.pnlTags.Hide();
            List<string> tags = new List<string>();
            foreach (Control ctl in this.pnlTags.Controls)
            {
                if (ctl is TagChecker2 && ((TagChecker2)ctl).Checked)
                {
                    tags.Add(ctl.Tag.ToString());
                }
            }
            this.SelectedTags = "";
            if (tags.Count == 0)
            {
                // With nothing checked, SelectedTags stays empty, so a later Begin in tags mode is
                // refused.
                this.lblTagsCount.TipCount = 0; return;
            }
            foreach (string s in tags)
            {
                this.SelectedTags += GetString(778) + s + GetString(31706);
            }
            this.SelectedTags = SelectedTags.TrimEnd(new char[] { ',' });
            this.lblTagsCount.TipCount = GetTagsCount(SelectedTags);
        }

        private void btnUnlockNow_Click(object sender, EventArgs e)
        {
            // The form reloads only when ShowUnlockSubject returns true; the Load handler ignores
            // its null arguments.
            if (Global.ShowUnlockSubject())
            {
                frmOptionChoise_Load(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the string for a numeric id. These strings supply SQL fragments, control names,
        /// fonts and texts throughout the form.
        /// </summary>
        private static string GetString(int id)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        #region Designer

        /// <summary>
        /// rbAll and rbNum50 start checked, so an untouched Begin gives the all set with 50
        /// questions. AcceptButton maps Enter to Begin, and lblClose's DialogResult closes the form
        /// with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbFault = new System.Windows.Forms.RadioButton();
            this.rbLike = new System.Windows.Forms.RadioButton();
            this.btnBegin = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbTags = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.btnUnlockNow = new EVMEVO.UsrCtrl.RadiusButton();
            this.lblTagsCount = new EVMEVO.UsrCtrl.RoundTip();
            this.lblAllCount = new EVMEVO.UsrCtrl.RoundTip();
            this.lblLikeCount = new EVMEVO.UsrCtrl.RoundTip();
            this.lblFaultCount = new EVMEVO.UsrCtrl.RoundTip();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFreeTips = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbNum100 = new System.Windows.Forms.RadioButton();
            this.rbNumInf = new System.Windows.Forms.RadioButton();
            this.rbNum50 = new System.Windows.Forms.RadioButton();
            this.rbNum25 = new System.Windows.Forms.RadioButton();
            this.cbRecite = new System.Windows.Forms.CheckBox();
            this.lblClose = new EVMEVO.UsrCtrl.FlatButton();
            this.btnBorder = new System.Windows.Forms.Button();
            this.pnlTags = new System.Windows.Forms.Panel();
            this.line2 = new EVMEVO.UsrCtrl.Line();
            this.btnTagsOK = new EVMEVO.UsrCtrl.RadiusButton();
            this.groupBox3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.line1 = new EVMEVO.UsrCtrl.Line();
            this.line3 = new EVMEVO.UsrCtrl.Line();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlTags.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbFault
            // 
            this.rbFault.AutoSize = true;
            this.rbFault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFault.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbFault.ForeColor = System.Drawing.Color.Gray;
            this.rbFault.Location = new System.Drawing.Point(43, 72);
            this.rbFault.Name = GetString(31714);
            this.rbFault.Size = new System.Drawing.Size(56, 24);
            this.rbFault.TabIndex = 0;
            this.rbFault.Text = GetString(31732);
            this.rbFault.UseVisualStyleBackColor = true;
            this.rbFault.CheckedChanged += new System.EventHandler(rbFault_CheckedChanged);
            // 
            // rbLike
            // 
            this.rbLike.AutoSize = true;
            this.rbLike.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLike.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLike.ForeColor = System.Drawing.Color.Gray;
            this.rbLike.Location = new System.Drawing.Point(43, 103);
            this.rbLike.Name = GetString(31740);
            this.rbLike.Size = new System.Drawing.Size(56, 24);
            this.rbLike.TabIndex = 1;
            this.rbLike.Text = GetString(8390);
            this.rbLike.UseVisualStyleBackColor = true;
            this.rbLike.CheckedChanged += new System.EventHandler(rbLike_CheckedChanged);
            // 
            // btnBegin
            // 
            this.btnBegin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.btnBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBegin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(147)))), ((int)(((byte)(170)))));
            this.btnBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBegin.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBegin.ForeColor = System.Drawing.Color.White;
            this.btnBegin.ImageDown = null;
            this.btnBegin.ImageHover = null;
            this.btnBegin.ImageNormal = null;
            this.btnBegin.Location = new System.Drawing.Point(173, 296);
            this.btnBegin.MouseoverTextColor = System.Drawing.Color.White;
            this.btnBegin.Name = GetString(13358);
            this.btnBegin.NeedBorder = false;
            this.btnBegin.NeedMouseOverInvert = true;
            this.btnBegin.Radius = 10;
            this.btnBegin.Size = new System.Drawing.Size(270, 38);
            this.btnBegin.TabIndex = 13;
            this.btnBegin.Text = "开始高效背题目";
            this.btnBegin.UseVisualStyleBackColor = false;
            this.btnBegin.Click += new System.EventHandler(btnBegin_Click);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAll.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbAll.ForeColor = System.Drawing.Color.Gray;
            this.rbAll.Location = new System.Drawing.Point(43, 162);
            this.rbAll.Name = GetString(31756);
            this.rbAll.Size = new System.Drawing.Size(56, 24);
            this.rbAll.TabIndex = 17;
            this.rbAll.TabStop = true;
            this.rbAll.Text = GetString(31770);
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(rbAll_CheckedChanged);
            // 
            // rbTags
            // 
            this.rbTags.AutoSize = true;
            this.rbTags.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbTags.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbTags.ForeColor = System.Drawing.Color.Gray;
            this.rbTags.Location = new System.Drawing.Point(43, 133);
            this.rbTags.Name = GetString(31778);
            this.rbTags.Size = new System.Drawing.Size(56, 24);
            this.rbTags.TabIndex = 18;
            this.rbTags.Text = GetString(31794);
            this.rbTags.UseVisualStyleBackColor = true;
            this.rbTags.Click += new System.EventHandler(rbTags_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnUnlockNow);
            this.groupBox1.Controls.Add(this.lblTagsCount);
            this.groupBox1.Controls.Add(this.lblAllCount);
            this.groupBox1.Controls.Add(this.lblLikeCount);
            this.groupBox1.Controls.Add(this.lblFaultCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblFreeTips);
            this.groupBox1.Controls.Add(this.rbTags);
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Controls.Add(this.rbLike);
            this.groupBox1.Controls.Add(this.rbFault);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.groupBox1.Location = new System.Drawing.Point(21, 41);
            this.groupBox1.Name = GetString(31802);
            this.groupBox1.Size = new System.Drawing.Size(172, 221);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.Text = GetString(31824);
            // 
            // btnUnlockNow
            // 
            this.btnUnlockNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnlockNow.BackColor = System.Drawing.Color.White;
            this.btnUnlockNow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnlockNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(147)))), ((int)(((byte)(170)))));
            this.btnUnlockNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnlockNow.Font = new System.Drawing.Font(GetString(8070), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnlockNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.btnUnlockNow.ImageDown = null;
            this.btnUnlockNow.ImageHover = null;
            this.btnUnlockNow.ImageNormal = null;
            this.btnUnlockNow.Location = new System.Drawing.Point(105, 38);
            this.btnUnlockNow.MouseoverTextColor = System.Drawing.Color.White;
            this.btnUnlockNow.Name = GetString(13154);
            this.btnUnlockNow.NeedBorder = true;
            this.btnUnlockNow.NeedMouseOverInvert = true;
            this.btnUnlockNow.Radius = 20;
            this.btnUnlockNow.Size = new System.Drawing.Size(62, 21);
            this.btnUnlockNow.TabIndex = 39;
            this.btnUnlockNow.Text = "立即解锁";
            this.btnUnlockNow.UseVisualStyleBackColor = false;
            this.btnUnlockNow.Click += new System.EventHandler(btnUnlockNow_Click);
            // 
            // lblTagsCount
            // 
            this.lblTagsCount.Location = new System.Drawing.Point(99, 138);
            this.lblTagsCount.Name = GetString(31836);
            this.lblTagsCount.Size = new System.Drawing.Size(37, 13);
            this.lblTagsCount.TabIndex = 30;
            this.lblTagsCount.Text = "0";
            this.lblTagsCount.TipCount = 4000;
            // 
            // lblAllCount
            // 
            this.lblAllCount.Location = new System.Drawing.Point(99, 167);
            this.lblAllCount.Name = GetString(31886);
            this.lblAllCount.Size = new System.Drawing.Size(29, 13);
            this.lblAllCount.TabIndex = 29;
            this.lblAllCount.Text = "111";
            this.lblAllCount.TipCount = 111;
            // 
            // lblLikeCount
            // 
            this.lblLikeCount.Location = new System.Drawing.Point(99, 108);
            this.lblLikeCount.Name = GetString(31934);
            this.lblLikeCount.Size = new System.Drawing.Size(13, 13);
            this.lblLikeCount.TabIndex = 28;
            this.lblLikeCount.Text = "5";
            this.lblLikeCount.TipCount = 5;
            // 
            // lblFaultCount
            // 
            this.lblFaultCount.Location = new System.Drawing.Point(99, 76);
            this.lblFaultCount.Name = GetString(31984);
            this.lblFaultCount.Size = new System.Drawing.Size(23, 13);
            this.lblFaultCount.TabIndex = 27;
            this.lblFaultCount.Text = "0";
            this.lblFaultCount.TipCount = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(GetString(8070), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(18, 16);
            this.label3.Name = GetString(8508);
            this.label3.Size = new System.Drawing.Size(74, 22);
            this.label3.TabIndex = 26;
            this.label3.Text = "高频查看";
            // 
            // lblFreeTips
            // 
            this.lblFreeTips.AutoSize = true;
            this.lblFreeTips.Font = new System.Drawing.Font(GetString(8070), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFreeTips.ForeColor = System.Drawing.Color.Silver;
            this.lblFreeTips.Location = new System.Drawing.Point(19, 39);
            this.lblFreeTips.Name = GetString(32026);
            this.lblFreeTips.Size = new System.Drawing.Size(88, 17);
            this.lblFreeTips.TabIndex = 23;
            this.lblFreeTips.Text = "正在加载...";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rbNum100);
            this.groupBox2.Controls.Add(this.rbNumInf);
            this.groupBox2.Controls.Add(this.rbNum50);
            this.groupBox2.Controls.Add(this.rbNum25);
            this.groupBox2.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.ForeColor = System.Drawing.Color.Gray;
            this.groupBox2.Location = new System.Drawing.Point(221, 41);
            this.groupBox2.Name = GetString(32072);
            this.groupBox2.Size = new System.Drawing.Size(172, 221);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.Text = GetString(32094);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(GetString(8070), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(18, 16);
            this.label4.Name = GetString(8186);
            this.label4.Size = new System.Drawing.Size(74, 22);
            this.label4.TabIndex = 27;
            this.label4.Text = "还不会";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(GetString(8070), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(58, 185);
            this.label2.Name = GetString(8210);
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 25;
            this.label2.Text = "整套题目重新排序背诵";
            // 
            // rbNum100
            // 
            this.rbNum100.AutoSize = true;
            this.rbNum100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNum100.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNum100.ForeColor = System.Drawing.Color.Gray;
            this.rbNum100.Location = new System.Drawing.Point(41, 134);
            this.rbNum100.Name = GetString(32140);
            this.rbNum100.Size = new System.Drawing.Size(53, 24);
            this.rbNum100.TabIndex = 18;
            this.rbNum100.Text = GetString(32160);
            this.rbNum100.UseVisualStyleBackColor = true;
            // 
            // rbNumInf
            // 
            this.rbNumInf.AutoSize = true;
            this.rbNumInf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNumInf.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNumInf.ForeColor = System.Drawing.Color.Gray;
            this.rbNumInf.Location = new System.Drawing.Point(41, 163);
            this.rbNumInf.Name = GetString(32170);
            this.rbNumInf.Size = new System.Drawing.Size(86, 24);
            this.rbNumInf.TabIndex = 17;
            this.rbNumInf.Text = GetString(32190);
            this.rbNumInf.UseVisualStyleBackColor = true;
            // 
            // rbNum50
            // 
            this.rbNum50.AutoSize = true;
            this.rbNum50.Checked = true;
            this.rbNum50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNum50.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNum50.ForeColor = System.Drawing.Color.Gray;
            this.rbNum50.Location = new System.Drawing.Point(41, 103);
            this.rbNum50.Name = GetString(32202);
            this.rbNum50.Size = new System.Drawing.Size(44, 24);
            this.rbNum50.TabIndex = 1;
            this.rbNum50.TabStop = true;
            this.rbNum50.Text = GetString(32220);
            this.rbNum50.UseVisualStyleBackColor = true;
            // 
            // rbNum25
            // 
            this.rbNum25.AutoSize = true;
            this.rbNum25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNum25.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNum25.ForeColor = System.Drawing.Color.Gray;
            this.rbNum25.Location = new System.Drawing.Point(41, 72);
            this.rbNum25.Name = GetString(32228);
            this.rbNum25.Size = new System.Drawing.Size(44, 24);
            this.rbNum25.TabIndex = 0;
            this.rbNum25.Text = GetString(32246);
            this.rbNum25.UseVisualStyleBackColor = true;
            // 
            // cbRecite
            // 
            this.cbRecite.AutoSize = true;
            this.cbRecite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRecite.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbRecite.ForeColor = System.Drawing.Color.Gray;
            this.cbRecite.Location = new System.Drawing.Point(41, 72);
            this.cbRecite.Name = GetString(32254);
            this.cbRecite.Size = new System.Drawing.Size(85, 24);
            this.cbRecite.TabIndex = 22;
            this.cbRecite.Text = "背诵模式";
            this.cbRecite.UseVisualStyleBackColor = true;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lblClose.FlatAppearance.BorderSize = 0;
            this.lblClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.lblClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblClose.Font = new System.Drawing.Font(GetString(8070), 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.lblClose.ImageDown = null;
            this.lblClose.ImageHover = null;
            this.lblClose.ImageNormal = null;
            this.lblClose.Location = new System.Drawing.Point(588, 3);
            this.lblClose.MouseoverTextColor = System.Drawing.Color.White;
            this.lblClose.Name = GetString(9100);
            this.lblClose.NeedBorder = false;
            this.lblClose.NeedMouseOverInvert = true;
            this.lblClose.Size = new System.Drawing.Size(24, 24);
            this.lblClose.TabIndex = 19;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnBorder
            // 
            this.btnBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBorder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.btnBorder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorder.Location = new System.Drawing.Point(0, 0);
            this.btnBorder.Name = GetString(12682);
            this.btnBorder.Size = new System.Drawing.Size(615, 364);
            this.btnBorder.TabIndex = 37;
            this.btnBorder.TabStop = false;
            this.btnBorder.UseVisualStyleBackColor = true;
            // 
            // pnlTags
            // 
            this.pnlTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTags.Controls.Add(this.line2);
            this.pnlTags.Controls.Add(this.btnTagsOK);
            this.pnlTags.Location = new System.Drawing.Point(106, 22);
            this.pnlTags.Name = GetString(32274);
            this.pnlTags.Size = new System.Drawing.Size(404, 321);
            this.pnlTags.TabIndex = 39;
            this.pnlTags.Visible = false;
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.line2.ForeColor = System.Drawing.Color.Silver;
            this.line2.Location = new System.Drawing.Point(72, 259);
            this.line2.Name = GetString(11160);
            this.line2.Size = new System.Drawing.Size(261, 8);
            this.line2.TabIndex = 50;
            this.line2.Text = GetString(11160);
            // 
            // btnTagsOK
            // 
            this.btnTagsOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTagsOK.BackColor = System.Drawing.Color.White;
            this.btnTagsOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTagsOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(147)))), ((int)(((byte)(170)))));
            this.btnTagsOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTagsOK.Font = new System.Drawing.Font(GetString(8070), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTagsOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.btnTagsOK.ImageDown = null;
            this.btnTagsOK.ImageHover = null;
            this.btnTagsOK.ImageNormal = null;
            this.btnTagsOK.Location = new System.Drawing.Point(157, 274);
            this.btnTagsOK.MouseoverTextColor = System.Drawing.Color.White;
            this.btnTagsOK.Name = GetString(32292);
            this.btnTagsOK.NeedBorder = true;
            this.btnTagsOK.NeedMouseOverInvert = true;
            this.btnTagsOK.Radius = 10;
            this.btnTagsOK.Size = new System.Drawing.Size(89, 31);
            this.btnTagsOK.TabIndex = 49;
            this.btnTagsOK.Text = "确认";
            this.btnTagsOK.UseVisualStyleBackColor = false;
            this.btnTagsOK.Click += new System.EventHandler(btnTagsOK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbRecite);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.groupBox3.Location = new System.Drawing.Point(423, 41);
            this.groupBox3.Name = GetString(32322);
            this.groupBox3.Size = new System.Drawing.Size(172, 221);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.Text = GetString(32094);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(GetString(8070), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(18, 16);
            this.label5.Name = GetString(11174);
            this.label5.Size = new System.Drawing.Size(74, 22);
            this.label5.TabIndex = 27;
            this.label5.Text = "记错了";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(GetString(8070), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(57, 93);
            this.label1.Name = GetString(8932);
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "挑选错题进行背题";
            // 
            // line1
            // 
            this.line1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.line1.Location = new System.Drawing.Point(407, 40);
            this.line1.Name = GetString(11254);
            this.line1.Size = new System.Drawing.Size(10, 215);
            this.line1.TabIndex = 41;
            this.line1.Text = GetString(11254);
            // 
            // line3
            // 
            this.line3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(177)))), ((int)(((byte)(190)))));
            this.line3.Location = new System.Drawing.Point(208, 40);
            this.line3.Name = GetString(11202);
            this.line3.Size = new System.Drawing.Size(10, 215);
            this.line3.TabIndex = 42;
            this.line3.Text = GetString(11202);
            // 
            // frmOptionChoise
            // 
            this.AcceptButton = this.btnBegin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(615, 364);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.btnBorder);
            this.Controls.Add(this.pnlTags);
            this.Font = new System.Drawing.Font(GetString(8070), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = GetString(32356);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GetString(13462);
            this.Load += new System.EventHandler(frmOptionChoise_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlTags.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
