namespace MellaVia
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.DSkinComboBox dSkinComboBox1;
        private DSkin.Controls.DSkinComboBox dSkinComboBox4;
        private DSkin.Controls.DSkinComboBox dSkinComboBox3;
        private DSkin.Controls.DSkinLabel dSkinLabel9;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinGroupBox dSkinGroupBox1;
        private DSkin.Controls.DSkinListBox dSkinListBox1;
        private DSkin.Controls.DSkinButton dSkinButton5;
        private DSkin.Controls.DSkinButton dSkinButton4;
        private DSkin.Controls.DSkinButton dSkinButton3;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dSkinComboBox4 = new DSkin.Controls.DSkinComboBox();
            this.dSkinComboBox3 = new DSkin.Controls.DSkinComboBox();
            this.dSkinComboBox1 = new DSkin.Controls.DSkinComboBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinGroupBox1 = new DSkin.Controls.DSkinGroupBox();
            this.dSkinButton3 = new DSkin.Controls.DSkinButton();
            this.dSkinButton4 = new DSkin.Controls.DSkinButton();
            this.dSkinButton5 = new DSkin.Controls.DSkinButton();
            this.dSkinListBox1 = new DSkin.Controls.DSkinListBox();
            this.dSkinLabel9 = new DSkin.Controls.DSkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox4.InnerListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox3.InnerListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox1.InnerListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinListBox1)).BeginInit();
            this.dSkinGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinComboBox4
            // 
            this.dSkinComboBox4.AdaptImage = true;
            this.dSkinComboBox4.AutoDrawSelecedItem = false;
            this.dSkinComboBox4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinComboBox4.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinComboBox4.ButtonBorderWidth = 1;
            this.dSkinComboBox4.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinComboBox4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinComboBox4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinComboBox4.ForeColor = System.Drawing.Color.White;
            this.dSkinComboBox4.HoverColor = System.Drawing.Color.Empty;
            this.dSkinComboBox4.HoverImage = null;
            this.dSkinComboBox4.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.dSkinComboBox4.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.dSkinComboBox4.InnerListBox.Name = "";
            this.dSkinComboBox4.InnerListBox.ScrollBarWidth = 12;
            this.dSkinComboBox4.InnerListBox.TabIndex = 0;
            this.dSkinComboBox4.InnerListBox.Value = 0D;
            this.dSkinComboBox4.IsPureColor = false;
            this.dSkinComboBox4.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.dSkinComboBox4.Location = new System.Drawing.Point(269, 31);
            this.dSkinComboBox4.Name = "dSkinComboBox4";
            this.dSkinComboBox4.NormalImage = null;
            this.dSkinComboBox4.PaddingLeft = 2;
            this.dSkinComboBox4.PressColor = System.Drawing.Color.Empty;
            this.dSkinComboBox4.PressedImage = null;
            this.dSkinComboBox4.Radius = 0;
            this.dSkinComboBox4.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinComboBox4.SelectedIndex = -1;
            this.dSkinComboBox4.ShowArrow = true;
            this.dSkinComboBox4.ShowButtonBorder = true;
            this.dSkinComboBox4.Size = new System.Drawing.Size(127, 25);
            this.dSkinComboBox4.TabIndex = 12;
            this.dSkinComboBox4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinComboBox4.TextPadding = 3;
            this.dSkinComboBox4.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinComboBox4.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.dSkinComboBox4.ToolStripDropDown.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinComboBox4.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.dSkinComboBox4.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.dSkinComboBox4.ToolStripDropDown.Name = "";
            this.dSkinComboBox4.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.dSkinComboBox4.ToolStripDropDown.Resizable = false;
            this.dSkinComboBox4.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.dSkinComboBox4.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.dSkinComboBox4.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.dSkinComboBox4.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.dSkinComboBox4.SelectedIndexChanged += new System.EventHandler(this.dSkinComboBox4_SelectedIndexChanged);
            // 
            // dSkinComboBox3
            // 
            this.dSkinComboBox3.AdaptImage = true;
            this.dSkinComboBox3.AutoDrawSelecedItem = false;
            this.dSkinComboBox3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinComboBox3.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinComboBox3.ButtonBorderWidth = 1;
            this.dSkinComboBox3.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinComboBox3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinComboBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinComboBox3.ForeColor = System.Drawing.Color.White;
            this.dSkinComboBox3.HoverColor = System.Drawing.Color.Empty;
            this.dSkinComboBox3.HoverImage = null;
            this.dSkinComboBox3.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.dSkinComboBox3.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.dSkinComboBox3.InnerListBox.Name = "";
            this.dSkinComboBox3.InnerListBox.ScrollBarWidth = 12;
            this.dSkinComboBox3.InnerListBox.TabIndex = 0;
            this.dSkinComboBox3.InnerListBox.Value = 0D;
            this.dSkinComboBox3.IsPureColor = false;
            this.dSkinComboBox3.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.dSkinComboBox3.Location = new System.Drawing.Point(56, 31);
            this.dSkinComboBox3.Name = "dSkinComboBox3";
            this.dSkinComboBox3.NormalImage = null;
            this.dSkinComboBox3.PaddingLeft = 2;
            this.dSkinComboBox3.PressColor = System.Drawing.Color.Empty;
            this.dSkinComboBox3.PressedImage = null;
            this.dSkinComboBox3.Radius = 0;
            this.dSkinComboBox3.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinComboBox3.SelectedIndex = -1;
            this.dSkinComboBox3.ShowArrow = true;
            this.dSkinComboBox3.ShowButtonBorder = true;
            this.dSkinComboBox3.Size = new System.Drawing.Size(170, 25);
            this.dSkinComboBox3.TabIndex = 11;
            this.dSkinComboBox3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinComboBox3.TextPadding = 3;
            this.dSkinComboBox3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinComboBox3.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.dSkinComboBox3.ToolStripDropDown.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinComboBox3.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.dSkinComboBox3.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.dSkinComboBox3.ToolStripDropDown.Name = "";
            this.dSkinComboBox3.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.dSkinComboBox3.ToolStripDropDown.Resizable = false;
            this.dSkinComboBox3.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.dSkinComboBox3.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.dSkinComboBox3.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.dSkinComboBox3.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.dSkinComboBox3.SelectedIndexChanged += new System.EventHandler(this.dSkinComboBox3_SelectedIndexChanged);
            // 
            // dSkinComboBox1
            // 
            this.dSkinComboBox1.AdaptImage = true;
            this.dSkinComboBox1.AutoDrawSelecedItem = false;
            this.dSkinComboBox1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinComboBox1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinComboBox1.ButtonBorderWidth = 1;
            this.dSkinComboBox1.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinComboBox1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinComboBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinComboBox1.ForeColor = System.Drawing.Color.White;
            this.dSkinComboBox1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinComboBox1.HoverImage = null;
            this.dSkinComboBox1.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.dSkinComboBox1.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.dSkinComboBox1.InnerListBox.Name = "";
            this.dSkinComboBox1.InnerListBox.ScrollBarWidth = 12;
            this.dSkinComboBox1.InnerListBox.TabIndex = 0;
            this.dSkinComboBox1.InnerListBox.Value = 0D;
            this.dSkinComboBox1.IsPureColor = false;
            this.dSkinComboBox1.ItemHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.dSkinComboBox1.Location = new System.Drawing.Point(425, 31);
            this.dSkinComboBox1.Name = "dSkinComboBox1";
            this.dSkinComboBox1.NormalImage = null;
            this.dSkinComboBox1.PaddingLeft = 2;
            this.dSkinComboBox1.PressColor = System.Drawing.Color.Empty;
            this.dSkinComboBox1.PressedImage = null;
            this.dSkinComboBox1.Radius = 0;
            this.dSkinComboBox1.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinComboBox1.SelectedIndex = -1;
            this.dSkinComboBox1.ShowArrow = true;
            this.dSkinComboBox1.ShowButtonBorder = true;
            this.dSkinComboBox1.Size = new System.Drawing.Size(82, 25);
            this.dSkinComboBox1.TabIndex = 12;
            this.dSkinComboBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSkinComboBox1.TextPadding = 3;
            this.dSkinComboBox1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinComboBox1.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.dSkinComboBox1.ToolStripDropDown.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinComboBox1.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.dSkinComboBox1.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.dSkinComboBox1.ToolStripDropDown.Name = "";
            this.dSkinComboBox1.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.dSkinComboBox1.ToolStripDropDown.Resizable = false;
            this.dSkinComboBox1.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.dSkinComboBox1.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.dSkinComboBox1.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.dSkinComboBox1.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            this.dSkinComboBox1.SelectedIndexChanged += new System.EventHandler(this.dSkinComboBox1_SelectedIndexChanged);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel1.ForeColor = System.Drawing.Color.White;
            this.dSkinLabel1.Location = new System.Drawing.Point(8, 111);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(66, 18);
            this.dSkinLabel1.TabIndex = 10;
            this.dSkinLabel1.Text = "文字颜色：";
            // 
            // dSkinListBox1
            // 
            this.dSkinListBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinListBox1.Location = new System.Drawing.Point(110, 84);
            this.dSkinListBox1.Name = "dSkinListBox1";
            this.dSkinListBox1.ScrollBarWidth = 12;
            this.dSkinListBox1.SelectionMode = DSkin.Controls.SelectionModes.MultiSimple;
            this.dSkinListBox1.Size = new System.Drawing.Size(154, 78);
            this.dSkinListBox1.TabIndex = 13;
            this.dSkinListBox1.Text = "dSkinListBox1";
            this.dSkinListBox1.Value = 0D;
            this.dSkinListBox1.ItemSelectedChanged += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.dSkinListBox1_ItemSelectedChanged);
            // 
            // dSkinButton5
            // 
            this.dSkinButton5.AdaptImage = true;
            this.dSkinButton5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinButton5.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton5.ButtonBorderWidth = 1;
            this.dSkinButton5.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinButton5.ForeColor = System.Drawing.Color.White;
            this.dSkinButton5.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton5.HoverImage = null;
            this.dSkinButton5.IsPureColor = false;
            this.dSkinButton5.Location = new System.Drawing.Point(400, 84);
            this.dSkinButton5.Name = "dSkinButton5";
            this.dSkinButton5.NormalImage = null;
            this.dSkinButton5.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton5.PressedImage = null;
            this.dSkinButton5.Radius = 10;
            this.dSkinButton5.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinButton5.ShowButtonBorder = true;
            this.dSkinButton5.Size = new System.Drawing.Size(83, 27);
            this.dSkinButton5.TabIndex = 14;
            this.dSkinButton5.Text = "删除";
            this.dSkinButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton5.TextPadding = 0;
            this.dSkinButton5.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton5.Click += new System.EventHandler(this.dSkinButton5_Click);
            // 
            // dSkinButton4
            // 
            this.dSkinButton4.AdaptImage = true;
            this.dSkinButton4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinButton4.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton4.ButtonBorderWidth = 1;
            this.dSkinButton4.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinButton4.ForeColor = System.Drawing.Color.White;
            this.dSkinButton4.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton4.HoverImage = null;
            this.dSkinButton4.IsPureColor = false;
            this.dSkinButton4.Location = new System.Drawing.Point(283, 135);
            this.dSkinButton4.Name = "dSkinButton4";
            this.dSkinButton4.NormalImage = null;
            this.dSkinButton4.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton4.PressedImage = null;
            this.dSkinButton4.Radius = 10;
            this.dSkinButton4.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinButton4.ShowButtonBorder = true;
            this.dSkinButton4.Size = new System.Drawing.Size(83, 27);
            this.dSkinButton4.TabIndex = 15;
            this.dSkinButton4.Text = "更改";
            this.dSkinButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton4.TextPadding = 0;
            this.dSkinButton4.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton4.Click += new System.EventHandler(this.dSkinButton4_Click);
            // 
            // dSkinButton3
            // 
            this.dSkinButton3.AdaptImage = true;
            this.dSkinButton3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinButton3.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton3.ButtonBorderWidth = 1;
            this.dSkinButton3.ButtonStyle = DSkin.DirectUI.ButtonStyles.YelloStyleHor;
            this.dSkinButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinButton3.ForeColor = System.Drawing.Color.White;
            this.dSkinButton3.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton3.HoverImage = null;
            this.dSkinButton3.IsPureColor = false;
            this.dSkinButton3.Location = new System.Drawing.Point(283, 84);
            this.dSkinButton3.Name = "dSkinButton3";
            this.dSkinButton3.NormalImage = null;
            this.dSkinButton3.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton3.PressedImage = null;
            this.dSkinButton3.Radius = 10;
            this.dSkinButton3.RoundStyle = DSkin.Common.RoundStyle.None;
            this.dSkinButton3.ShowButtonBorder = true;
            this.dSkinButton3.Size = new System.Drawing.Size(83, 27);
            this.dSkinButton3.TabIndex = 16;
            this.dSkinButton3.Text = "添加";
            this.dSkinButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton3.TextPadding = 0;
            this.dSkinButton3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dSkinButton3.Click += new System.EventHandler(this.dSkinButton3_Click);
            // 
            // dSkinGroupBox1
            // 
            this.dSkinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinGroupBox1.BorderColor = System.Drawing.Color.DarkGray;
            this.dSkinGroupBox1.Controls.Add(this.dSkinButton5);
            this.dSkinGroupBox1.Controls.Add(this.dSkinButton4);
            this.dSkinGroupBox1.Controls.Add(this.dSkinButton3);
            this.dSkinGroupBox1.Controls.Add(this.dSkinListBox1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinComboBox1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinComboBox4);
            this.dSkinGroupBox1.Controls.Add(this.dSkinComboBox3);
            this.dSkinGroupBox1.Controls.Add(this.dSkinLabel1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinLabel9);
            this.dSkinGroupBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinGroupBox1.ForeColor = System.Drawing.Color.White;
            this.dSkinGroupBox1.Location = new System.Drawing.Point(18, 37);
            this.dSkinGroupBox1.Name = "dSkinGroupBox1";
            this.dSkinGroupBox1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinGroupBox1.RightBottom")));
            this.dSkinGroupBox1.Size = new System.Drawing.Size(522, 176);
            this.dSkinGroupBox1.TabIndex = 0;
            this.dSkinGroupBox1.Text = "弹幕设置";
            // 
            // dSkinLabel9
            // 
            this.dSkinLabel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel9.ForeColor = System.Drawing.Color.White;
            this.dSkinLabel9.Location = new System.Drawing.Point(8, 34);
            this.dSkinLabel9.Name = "dSkinLabel9";
            this.dSkinLabel9.Size = new System.Drawing.Size(42, 18);
            this.dSkinLabel9.TabIndex = 10;
            this.dSkinLabel9.Text = "字体：";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BorderColor = System.Drawing.Color.Silver;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(561, 238);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.Controls.Add(this.dSkinGroupBox1);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "弹幕设置";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox4.InnerListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox3.InnerListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinComboBox1.InnerListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinListBox1)).EndInit();
            this.dSkinGroupBox1.ResumeLayout(false);
            this.dSkinGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
