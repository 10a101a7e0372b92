/*
 * Borderless dialog that lists the current subject's papers from the SQLite Paper table and lets
 * the user pick one or have one chosen at random. Load fills the owner-drawn combo box, and
 * without an unlock it shows the unlock hint and leaves out the paper named "python专用题库". Clicking
 * begin writes the chosen paper key to SelectedValue, and the button's DialogResult.OK closes the
 * dialog so the caller can read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.BaseClass;

namespace EVMEVO.View
{
    /// <summary>
    /// 选择试卷和出题方式窗口
    /// </summary>
    public class frmOption : Form
    {
        /// <summary>
        /// Stays empty until btnBegin_Click runs, so closing with the × button leaves it empty.
        /// </summary>
        public string SelectedValue = "";//选中的paper的key
        public frmOption()
        {
            InitializeComponent();

            // btnBorder fills the client area and is added last, so it sits behind every other
            // control.
            DragableControlHelper.MakeDragable(btnBorder, this);
        }
        private void frmOption_Load(object sender, EventArgs e)
        {
            if (Global.Subject.IsUnlocked)
            {
                lblFreeTips.Hide();
                btnUnlockNow.Hide();
            }
            //添加试卷列表
            List<KeyValue> list = new List<KeyValue>();
            // Ordering by _key keeps the combo box order the same on each load.
            DataTable dtPaper = SQLite.Query("select _key,Name,Count from Paper where Subject=" + (int)Global.Subject.Type + " order by _key;");
            if (!dtPaper.IsNull())
            {
                foreach (DataRow drPaper in dtPaper.Rows)
                {
                    if (Global.Subject.IsUnlocked || drPaper["Name"].ToString() != "python专用题库")
                        list.Add(new KeyValue(drPaper["Name"].ToString(), drPaper["_key"].ToString()));
                }
            }
            // Assigning the data source and SelectedIndex can raise SelectedIndexChanged, which
            // checks rbSomePaper; Load sets rbRandom afterwards to restore random as the default.
            cboPaper.DataSource = list;
            cboPaper.DisplayMember = "Keyx";
            cboPaper.ValueMember = "Valuex";
            // An empty list, e.g. no Paper rows for this subject, leaves nothing selected.
            if (list.Count > 0)
                cboPaper.SelectedIndex = 0;
            //添加出题方式
            rbRandom.Checked = true;
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            if (rbSomePaper.Checked)//指定试卷
            {
                SelectedValue = ((KeyValue)cboPaper.SelectedItem).Valuex;
            }
            else//随机出题
            {
                // Next(n) returns 0 to n-1, e.g. 0, 1 or 2 for three papers.
                KeyValue kv = (KeyValue)cboPaper.Items[new Random().Next(cboPaper.Items.Count)];
                SelectedValue = kv.Valuex;
            }
        }

        private void btnUnlockNow_Click(object sender, EventArgs e)
        {
            // Reloading refills the list, which now includes the python paper, and hides the
            // unlock controls.
            if (Global.ShowUnlockSubject())
                this.frmOption_Load(null, null);
        }

        private void cboPaper_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;


            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;
            var g = e.Graphics;
            SolidBrush sb = new SolidBrush(Color.FromArgb(52, 177, 190));
            // Selected rows get the theme colour with white text; other rows get white with grey
            // text.
            g.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? sb : Brushes.White, e.Bounds);
            g.DrawString(cboPaper.Items[e.Index].ToString(), cboPaper.Font, (e.State & DrawItemState.Selected) == DrawItemState.Selected ? Brushes.White : Brushes.Gray, (RectangleF)e.Bounds, sf);
            // Only the custom brush is disposed; the shared Brushes instances must not be.
            sb.Dispose();
        }

        private void cboPaper_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // With OwnerDrawVariable this height overrides the designer's ItemHeight of 25 for
            // list rows.
            e.ItemHeight = 30;
            e.ItemWidth = this.cboPaper.Width;//设置项的宽度
        }

        private void cboPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of selection switches to the chosen-paper mode.
            this.rbSomePaper.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so it is usually null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rbSomePaper = new System.Windows.Forms.RadioButton();
            this.rbRandom = new System.Windows.Forms.RadioButton();
            this.cboPaper = new System.Windows.Forms.ComboBox();
            this.btnBegin = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFreeTips = new System.Windows.Forms.Label();
            this.lblClose = new EVMEVO.UsrCtrl.FlatButton();
            this.btnBorder = new System.Windows.Forms.Button();
            this.btnUnlockNow = new EVMEVO.UsrCtrl.RadiusButton();
            this.SuspendLayout();
            // 
            // rbSomePaper
            // 
            this.rbSomePaper.AutoSize = true;
            this.rbSomePaper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSomePaper.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSomePaper.ForeColor = System.Drawing.Color.Gray;
            this.rbSomePaper.Location = new System.Drawing.Point(71, 84);
            this.rbSomePaper.Name = "rbSomePaper";
            this.rbSomePaper.Size = new System.Drawing.Size(86, 24);
            this.rbSomePaper.TabIndex = 0;
            this.rbSomePaper.Text = "指定试卷";
            this.rbSomePaper.UseVisualStyleBackColor = true;
            // 
            // rbRandom
            // 
            this.rbRandom.AutoSize = true;
            this.rbRandom.Checked = true;
            this.rbRandom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbRandom.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRandom.ForeColor = System.Drawing.Color.Gray;
            this.rbRandom.Location = new System.Drawing.Point(71, 138);
            this.rbRandom.Name = "rbRandom";
            this.rbRandom.Size = new System.Drawing.Size(86, 24);
            this.rbRandom.TabIndex = 1;
            this.rbRandom.TabStop = true;
            this.rbRandom.Text = "随机出题";
            this.rbRandom.UseVisualStyleBackColor = true;
            // 
            // cboPaper
            // 
            this.cboPaper.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.cboPaper.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboPaper.DropDownHeight = 350;
            this.cboPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaper.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboPaper.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPaper.FormattingEnabled = true;
            this.cboPaper.IntegralHeight = false;
            this.cboPaper.ItemHeight = 25;
            this.cboPaper.Location = new System.Drawing.Point(185, 79);
            this.cboPaper.Name = "cboPaper";
            this.cboPaper.Size = new System.Drawing.Size(205, 31);
            this.cboPaper.TabIndex = 12;
            this.cboPaper.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboPaper_DrawItem);
            this.cboPaper.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cboPaper_MeasureItem);
            this.cboPaper.SelectedIndexChanged += new System.EventHandler(this.cboPaper_SelectedIndexChanged);
            // 
            // btnBegin
            // 
            this.btnBegin.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBegin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBegin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBegin.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBegin.ForeColor = System.Drawing.Color.White;
            this.btnBegin.ImageDown = null;
            this.btnBegin.ImageHover = null;
            this.btnBegin.ImageNormal = null;
            this.btnBegin.Location = new System.Drawing.Point(99, 198);
            this.btnBegin.MouseoverTextColor = System.Drawing.Color.White;
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.NeedBorder = false;
            this.btnBegin.NeedMouseOverInvert = true;
            this.btnBegin.Radius = 10;
            this.btnBegin.Size = new System.Drawing.Size(270, 38);
            this.btnBegin.TabIndex = 13;
            this.btnBegin.Text = "开始练习";
            this.btnBegin.UseVisualStyleBackColor = false;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(32, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 21);
            this.label1.TabIndex = 15;
            this.label1.Text = "选择试卷或出题方式";
            // 
            // lblFreeTips
            // 
            this.lblFreeTips.AutoSize = true;
            this.lblFreeTips.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFreeTips.ForeColor = System.Drawing.Color.Silver;
            this.lblFreeTips.Location = new System.Drawing.Point(225, 114);
            this.lblFreeTips.Name = "lblFreeTips";
            this.lblFreeTips.Size = new System.Drawing.Size(100, 17);
            this.lblFreeTips.TabIndex = 17;
            this.lblFreeTips.Text = "未解锁题库试卷";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lblClose.FlatAppearance.BorderSize = 0;
            this.lblClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.lblClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.lblClose.ImageDown = null;
            this.lblClose.ImageHover = null;
            this.lblClose.ImageNormal = null;
            this.lblClose.Location = new System.Drawing.Point(439, 3);
            this.lblClose.MouseoverTextColor = System.Drawing.Color.White;
            this.lblClose.Name = "lblClose";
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
            this.btnBorder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnBorder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorder.Location = new System.Drawing.Point(0, 0);
            this.btnBorder.Name = "btnBorder";
            this.btnBorder.Size = new System.Drawing.Size(466, 267);
            this.btnBorder.TabIndex = 37;
            this.btnBorder.TabStop = false;
            this.btnBorder.UseVisualStyleBackColor = true;
            // 
            // btnUnlockNow
            // 
            this.btnUnlockNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnlockNow.BackColor = System.Drawing.Color.White;
            this.btnUnlockNow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnlockNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnUnlockNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnlockNow.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnlockNow.ForeColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnUnlockNow.ImageDown = null;
            this.btnUnlockNow.ImageHover = null;
            this.btnUnlockNow.ImageNormal = null;
            this.btnUnlockNow.Location = new System.Drawing.Point(325, 113);
            this.btnUnlockNow.MouseoverTextColor = System.Drawing.Color.White;
            this.btnUnlockNow.Name = "btnUnlockNow";
            this.btnUnlockNow.NeedBorder = true;
            this.btnUnlockNow.NeedMouseOverInvert = true;
            this.btnUnlockNow.Radius = 20;
            this.btnUnlockNow.Size = new System.Drawing.Size(62, 21);
            this.btnUnlockNow.TabIndex = 38;
            this.btnUnlockNow.Text = "立即解锁";
            this.btnUnlockNow.UseVisualStyleBackColor = false;
            this.btnUnlockNow.Click += new System.EventHandler(this.btnUnlockNow_Click);
            // 
            // frmOption
            // 
            this.AcceptButton = this.btnBegin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 267);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.btnUnlockNow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.cboPaper);
            this.Controls.Add(this.rbRandom);
            this.Controls.Add(this.rbSomePaper);
            this.Controls.Add(this.lblFreeTips);
            this.Controls.Add(this.btnBorder);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbSomePaper;
        private System.Windows.Forms.RadioButton rbRandom;
        private System.Windows.Forms.ComboBox cboPaper;
        private EVMEVO.UsrCtrl.RadiusGradientButton btnBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFreeTips;
        private EVMEVO.UsrCtrl.FlatButton lblClose;
        private System.Windows.Forms.Button btnBorder;
        private EVMEVO.UsrCtrl.RadiusButton btnUnlockNow;
    }
}
