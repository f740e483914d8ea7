namespace YL
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            DSkin.Forms.SystemButton systemButton1 = new DSkin.Forms.SystemButton();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.dSkinBaseControl2 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon2 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon3 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon4 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon5 = new DSkin.DirectUI.DuiIcon();
            this.duiProgressBar1 = new DSkin.DirectUI.DuiTrackBar();
            this.duiPictureBox1 = new DSkin.DirectUI.DuiPictureBox();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.duiLabel2 = new DSkin.DirectUI.DuiLabel();
            this.duiPictureBox2 = new DSkin.DirectUI.DuiPictureBox();
            this.duiPictureBox3 = new DSkin.DirectUI.DuiPictureBox();
            this.dSkinPanel4 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
            this.dSkinListBox1 = new DSkin.Controls.DSkinListBox();
            this.dSkinBaseControl1 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon1 = new DSkin.DirectUI.DuiIcon();
            this.dSkinPanel5 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.dSkinPictureBox2 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinPanel3 = new DSkin.Controls.DSkinPanel();
            this.dSkinBaseControl5 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon10 = new DSkin.DirectUI.DuiIcon();
            this.arrow = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon9 = new DSkin.DirectUI.DuiIcon();
            this.playList = new DSkin.Controls.DSkinListBox();
            this.dSkinContextMenuStrip2 = new DSkin.Controls.DSkinContextMenuStrip();
            this.删除选中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲排序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.时长ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲定位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更多音质ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加到ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dSkinBaseControl3 = new DSkin.Controls.DSkinBaseControl();
            this.duiLabel3 = new DSkin.DirectUI.DuiLabel();
            this.duiIcon6 = new DSkin.DirectUI.DuiIcon();
            this.dSkinPanel6 = new DSkin.Controls.DSkinPanel();
            this.dSkinBaseControl6 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon11 = new DSkin.DirectUI.DuiIcon();
            this.dSkinTextBox1 = new DSkin.Controls.DSkinTextBox();
            this.dSkinDragBar1 = new DSkin.Controls.DSkinDragBar();
            this.LyricsPanel = new DSkin.Controls.DSkinPanel();
            this.dSkinBaseControl4 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon7 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon8 = new DSkin.DirectUI.DuiIcon();
            this.dSkinPictureBox3 = new DSkin.Controls.DSkinPictureBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.dSkinTrackBar1 = new DSkin.Controls.DSkinTrackBar();
            this.dSkinToolTip1 = new DSkin.Controls.DSkinToolTip(this.components);
            this.dSkinPanel1.SuspendLayout();
            this.dSkinPanel4.SuspendLayout();
            this.dSkinPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSkinListBox1)).BeginInit();
            this.dSkinPanel5.SuspendLayout();
            this.dSkinPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playList)).BeginInit();
            this.dSkinContextMenuStrip2.SuspendLayout();
            this.dSkinPanel6.SuspendLayout();
            this.LyricsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Borders.TopColor = System.Drawing.Color.Silver;
            this.dSkinPanel1.Controls.Add(this.dSkinBaseControl2);
            this.dSkinPanel1.Controls.Add(this.dSkinPanel4);
            this.dSkinPanel1.Controls.Add(this.dSkinPictureBox1);
            this.dSkinPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dSkinPanel1.Location = new System.Drawing.Point(0, 643);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(1282, 60);
            this.dSkinPanel1.TabIndex = 0;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // dSkinBaseControl2
            // 
            this.dSkinBaseControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinBaseControl2.DUIControls.Add(this.duiIcon2);
            this.dSkinBaseControl2.DUIControls.Add(this.duiIcon3);
            this.dSkinBaseControl2.DUIControls.Add(this.duiIcon4);
            this.dSkinBaseControl2.DUIControls.Add(this.duiIcon5);
            this.dSkinBaseControl2.DUIControls.Add(this.duiProgressBar1);
            this.dSkinBaseControl2.DUIControls.Add(this.duiPictureBox1);
            this.dSkinBaseControl2.DUIControls.Add(this.duiLabel1);
            this.dSkinBaseControl2.DUIControls.Add(this.duiLabel2);
            this.dSkinBaseControl2.DUIControls.Add(this.duiPictureBox2);
            this.dSkinBaseControl2.DUIControls.Add(this.duiPictureBox3);
            this.dSkinBaseControl2.Location = new System.Drawing.Point(234, 0);
            this.dSkinBaseControl2.Name = "dSkinBaseControl2";
            this.dSkinBaseControl2.Size = new System.Drawing.Size(1048, 60);
            this.dSkinBaseControl2.TabIndex = 2;
            this.dSkinBaseControl2.Text = "dSkinBaseControl2";
            this.dSkinBaseControl2.SizeChanged += new System.EventHandler(this.dSkinBaseControl2_SizeChanged);
            // 
            // duiIcon2
            // 
            this.duiIcon2.DesignModeCanResize = false;
            this.duiIcon2.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon2.Icon = DSkin.Common.FontAwesomeChars.fa_volume_up;
            this.duiIcon2.IconSize = 30F;
            this.duiIcon2.Location = new System.Drawing.Point(18, 14);
            this.duiIcon2.Name = "duiIcon2";
            this.duiIcon2.Size = new System.Drawing.Size(39, 34);
            this.duiIcon2.ToolTip = "音量";
            this.duiIcon2.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon2_MouseClick);
            // 
            // duiIcon3
            // 
            this.duiIcon3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiIcon3.AutoSize = false;
            this.duiIcon3.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon3.Icon = DSkin.Common.FontAwesomeChars.fa_forward;
            this.duiIcon3.IconSize = 25F;
            this.duiIcon3.Location = new System.Drawing.Point(971, 19);
            this.duiIcon3.Name = "duiIcon3";
            this.duiIcon3.ScaleSize = new System.Drawing.SizeF(1.5F, 1F);
            this.duiIcon3.Size = new System.Drawing.Size(39, 28);
            this.duiIcon3.ToolTip = "下一首";
            this.duiIcon3.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon4_MouseEnter);
            this.duiIcon3.MouseLeave += new System.EventHandler(this.duiIcon4_MouseLeave);
            this.duiIcon3.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon3_MouseClick);
            // 
            // duiIcon4
            // 
            this.duiIcon4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiIcon4.AutoSize = false;
            this.duiIcon4.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon4.Icon = DSkin.Common.FontAwesomeChars.fa_backward;
            this.duiIcon4.IconSize = 25F;
            this.duiIcon4.Location = new System.Drawing.Point(847, 18);
            this.duiIcon4.Name = "duiIcon4";
            this.duiIcon4.ScaleSize = new System.Drawing.SizeF(1.5F, 1F);
            this.duiIcon4.Size = new System.Drawing.Size(44, 30);
            this.duiIcon4.ToolTip = "上一首";
            this.duiIcon4.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon4_MouseEnter);
            this.duiIcon4.MouseLeave += new System.EventHandler(this.duiIcon4_MouseLeave);
            this.duiIcon4.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon4_MouseClick);
            // 
            // duiIcon5
            // 
            this.duiIcon5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiIcon5.DesignModeCanResize = false;
            this.duiIcon5.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon5.Icon = DSkin.Common.FontAwesomeChars.fa_play;
            this.duiIcon5.IconSize = 25F;
            this.duiIcon5.Location = new System.Drawing.Point(922, 18);
            this.duiIcon5.Name = "duiIcon5";
            this.duiIcon5.Size = new System.Drawing.Size(29, 29);
            this.duiIcon5.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon4_MouseEnter);
            this.duiIcon5.MouseLeave += new System.EventHandler(this.duiIcon4_MouseLeave);
            this.duiIcon5.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon5_MouseClick);
            // 
            // duiProgressBar1
            // 
            this.duiProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.duiProgressBar1.AutoSize = false;
            this.duiProgressBar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.duiProgressBar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiProgressBar1.InnerPadding = 8;
            this.duiProgressBar1.IsEllipsePointButton = false;
            this.duiProgressBar1.Location = new System.Drawing.Point(226, 32);
            this.duiProgressBar1.MainLineBorderColor = System.Drawing.Color.Transparent;
            this.duiProgressBar1.MainLineBorderWidth = 1;
            this.duiProgressBar1.MainLineColorDown = System.Drawing.Color.FromArgb(224, 224, 224);
            this.duiProgressBar1.MainLineColorUp = System.Drawing.Color.FromArgb(200, 200, 200);
            this.duiProgressBar1.MainLineWidth = 7;
            this.duiProgressBar1.Maximum = 1000;
            this.duiProgressBar1.Minimum = 0;
            this.duiProgressBar1.Name = "duiProgressBar1";
            this.duiProgressBar1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.duiProgressBar1.PointButtonBorderColor = System.Drawing.Color.Transparent;
            this.duiProgressBar1.PointButtonBorderWidth = 1;
            this.duiProgressBar1.PointButtonHoverColor = System.Drawing.Color.Transparent;
            this.duiProgressBar1.PointButtonHoverImage = null;
            this.duiProgressBar1.PointButtonNormalColor = System.Drawing.Color.Transparent;
            this.duiProgressBar1.PointButtonNormalImage = null;
            this.duiProgressBar1.PointButtonPressColor = System.Drawing.Color.Transparent;
            this.duiProgressBar1.PointButtonPressImage = null;
            this.duiProgressBar1.PointButtonSize = new System.Drawing.Size(9, 9);
            this.duiProgressBar1.Size = new System.Drawing.Size(516, 13);
            this.duiProgressBar1.Text = "0%";
            this.duiProgressBar1.Value = 100;
            this.duiProgressBar1.MouseUp += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiProgressBar1_MouseUp);
            // 
            // duiPictureBox1
            // 
            this.duiPictureBox1.AutoSize = false;
            this.duiPictureBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox1.Image = global::YL.Properties.Resources.icon_71;
            this.duiPictureBox1.Images = new System.Drawing.Image[] {
        global::YL.Properties.Resources.icon_71};
            this.duiPictureBox1.Location = new System.Drawing.Point(93, 17);
            this.duiPictureBox1.Name = "duiPictureBox1";
            this.duiPictureBox1.Size = new System.Drawing.Size(25, 25);
            this.duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.duiPictureBox1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiPictureBox1_MouseClick);
            // 
            // duiLabel1
            // 
            this.duiLabel1.AutoSize = true;
            this.duiLabel1.DesignModeCanResize = false;
            this.duiLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.duiLabel1.Location = new System.Drawing.Point(232, 11);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(42, 21);
            this.duiLabel1.Text = "00:00";
            // 
            // duiLabel2
            // 
            this.duiLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiLabel2.AutoSize = true;
            this.duiLabel2.DesignModeCanResize = false;
            this.duiLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.duiLabel2.Location = new System.Drawing.Point(697, 11);
            this.duiLabel2.Name = "duiLabel2";
            this.duiLabel2.Size = new System.Drawing.Size(42, 21);
            this.duiLabel2.Text = "00:00";
            // 
            // duiPictureBox2
            // 
            this.duiPictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiPictureBox2.AutoSize = false;
            this.duiPictureBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox2.Image = global::YL.Properties.Resources.icon_43;
            this.duiPictureBox2.Images = new System.Drawing.Image[] {
        global::YL.Properties.Resources.icon_43};
            this.duiPictureBox2.Location = new System.Drawing.Point(789, 14);
            this.duiPictureBox2.Name = "duiPictureBox2";
            this.duiPictureBox2.Size = new System.Drawing.Size(30, 30);
            this.duiPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.duiPictureBox2.ToolTip = "桌面歌词";
            this.duiPictureBox2.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiPictureBox2_MouseClick);
            // 
            // duiPictureBox3
            // 
            this.duiPictureBox3.AutoSize = false;
            this.duiPictureBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox3.Image = global::YL.Properties.Resources.喜欢;
            this.duiPictureBox3.Images = new System.Drawing.Image[] {
        global::YL.Properties.Resources.喜欢};
            this.duiPictureBox3.Location = new System.Drawing.Point(161, 18);
            this.duiPictureBox3.Name = "duiPictureBox3";
            this.duiPictureBox3.Size = new System.Drawing.Size(25, 25);
            this.duiPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.duiPictureBox3.ToolTip = "喜欢";
            this.duiPictureBox3.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiPictureBox3_MouseClick);
            // 
            // dSkinPanel4
            // 
            this.dSkinPanel4.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel4.Controls.Add(this.dSkinLabel2);
            this.dSkinPanel4.Controls.Add(this.dSkinLabel1);
            this.dSkinPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSkinPanel4.Location = new System.Drawing.Point(60, 0);
            this.dSkinPanel4.Name = "dSkinPanel4";
            this.dSkinPanel4.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel4.RightBottom")));
            this.dSkinPanel4.Size = new System.Drawing.Size(174, 60);
            this.dSkinPanel4.TabIndex = 3;
            this.dSkinPanel4.Text = "dSkinPanel4";
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.AutoSize = false;
            this.dSkinLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel2.Location = new System.Drawing.Point(5, 33);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(165, 21);
            this.dSkinLabel2.TabIndex = 2;
            this.dSkinLabel2.Text = "dSkinLabel1";
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.AutoSize = false;
            this.dSkinLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel1.Location = new System.Drawing.Point(5, 6);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(165, 24);
            this.dSkinLabel1.TabIndex = 3;
            this.dSkinLabel1.Text = "dSkinLabel1";
            // 
            // dSkinPictureBox1
            // 
            this.dSkinPictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSkinPictureBox1.Image = null;
            this.dSkinPictureBox1.Images = null;
            this.dSkinPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(60, 60);
            this.dSkinPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dSkinPictureBox1.TabIndex = 0;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            // 
            // dSkinPanel2
            // 
            this.dSkinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel2.Controls.Add(this.dSkinListBox1);
            this.dSkinPanel2.Controls.Add(this.dSkinBaseControl1);
            this.dSkinPanel2.Controls.Add(this.dSkinPanel5);
            this.dSkinPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSkinPanel2.Location = new System.Drawing.Point(0, 30);
            this.dSkinPanel2.Name = "dSkinPanel2";
            this.dSkinPanel2.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel2.RightBottom")));
            this.dSkinPanel2.Size = new System.Drawing.Size(200, 613);
            this.dSkinPanel2.TabIndex = 1;
            this.dSkinPanel2.Text = "dSkinPanel2";
            this.dSkinPanel2.LayeredPaintEvent += new System.EventHandler<System.Windows.Forms.PaintEventArgs>(this.dSkinPanel2_LayeredPaintEvent);
            // 
            // dSkinListBox1
            // 
            this.dSkinListBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinListBox1.Location = new System.Drawing.Point(0, 104);
            this.dSkinListBox1.Name = "dSkinListBox1";
            this.dSkinListBox1.ScrollBarWidth = 12;
            this.dSkinListBox1.Size = new System.Drawing.Size(200, 509);
            this.dSkinListBox1.TabIndex = 1;
            this.dSkinListBox1.Text = "dSkinListBox1";
            this.dSkinListBox1.Value = 0D;
            // 
            // dSkinBaseControl1
            // 
            this.dSkinBaseControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinBaseControl1.DUIControls.Add(this.duiIcon1);
            this.dSkinBaseControl1.Location = new System.Drawing.Point(0, 64);
            this.dSkinBaseControl1.Name = "dSkinBaseControl1";
            this.dSkinBaseControl1.Size = new System.Drawing.Size(200, 40);
            this.dSkinBaseControl1.TabIndex = 0;
            this.dSkinBaseControl1.Text = "dSkinBaseControl1";
            // 
            // duiIcon1
            // 
            this.duiIcon1.DesignModeCanResize = false;
            this.duiIcon1.ForeColor = System.Drawing.Color.White;
            this.duiIcon1.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon1.Icon = DSkin.Common.FontAwesomeChars.fa_bars;
            this.duiIcon1.IconSize = 30F;
            this.duiIcon1.Location = new System.Drawing.Point(11, 5);
            this.duiIcon1.Name = "duiIcon1";
            this.duiIcon1.Size = new System.Drawing.Size(37, 34);
            this.duiIcon1.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon1_MouseEnter);
            this.duiIcon1.MouseLeave += new System.EventHandler(this.duiIcon1_MouseLeave);
            this.duiIcon1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon1_MouseClick);
            // 
            // dSkinPanel5
            // 
            this.dSkinPanel5.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel5.Controls.Add(this.dSkinLabel5);
            this.dSkinPanel5.Controls.Add(this.dSkinPictureBox2);
            this.dSkinPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel5.Location = new System.Drawing.Point(0, 0);
            this.dSkinPanel5.Name = "dSkinPanel5";
            this.dSkinPanel5.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel5.RightBottom")));
            this.dSkinPanel5.Size = new System.Drawing.Size(200, 64);
            this.dSkinPanel5.TabIndex = 2;
            this.dSkinPanel5.Text = "dSkinPanel5";
            this.dSkinPanel5.Visible = false;
            // 
            // dSkinLabel5
            // 
            this.dSkinLabel5.AutoEllipsis = true;
            this.dSkinLabel5.AutoSize = false;
            this.dSkinLabel5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel5.ForeColor = System.Drawing.Color.White;
            this.dSkinLabel5.Location = new System.Drawing.Point(60, 33);
            this.dSkinLabel5.Name = "dSkinLabel5";
            this.dSkinLabel5.Size = new System.Drawing.Size(134, 17);
            this.dSkinLabel5.TabIndex = 1;
            this.dSkinLabel5.Text = "dSkinLabel5";
            this.dSkinLabel5.TextEffect = DSkin.DirectUI.TextEffects.Maginfying;
            // 
            // dSkinPictureBox2
            // 
            this.dSkinPictureBox2.DuiBackgroundRender.BorderColor = System.Drawing.Color.White;
            this.dSkinPictureBox2.DuiBackgroundRender.BorderWidth = 3;
            this.dSkinPictureBox2.DuiBackgroundRender.Radius = 38;
            this.dSkinPictureBox2.DuiBackgroundRender.RenderBorders = true;
            this.dSkinPictureBox2.Image = null;
            this.dSkinPictureBox2.Images = null;
            this.dSkinPictureBox2.Location = new System.Drawing.Point(9, 11);
            this.dSkinPictureBox2.Name = "dSkinPictureBox2";
            this.dSkinPictureBox2.Size = new System.Drawing.Size(40, 40);
            this.dSkinPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dSkinPictureBox2.TabIndex = 0;
            this.dSkinPictureBox2.Text = "dSkinPictureBox2";
            // 
            // dSkinPanel3
            // 
            this.dSkinPanel3.BackColor = System.Drawing.Color.White;
            this.dSkinPanel3.Controls.Add(this.dSkinBaseControl5);
            this.dSkinPanel3.Controls.Add(this.arrow);
            this.dSkinPanel3.Controls.Add(this.playList);
            this.dSkinPanel3.Controls.Add(this.dSkinBaseControl3);
            this.dSkinPanel3.Controls.Add(this.dSkinPanel6);
            this.dSkinPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSkinPanel3.Location = new System.Drawing.Point(200, 30);
            this.dSkinPanel3.Name = "dSkinPanel3";
            this.dSkinPanel3.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel3.RightBottom")));
            this.dSkinPanel3.Size = new System.Drawing.Size(317, 613);
            this.dSkinPanel3.TabIndex = 2;
            this.dSkinPanel3.Text = "dSkinPanel3";
            // 
            // dSkinBaseControl5
            // 
            this.dSkinBaseControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinBaseControl5.DUIControls.Add(this.duiIcon10);
            this.dSkinBaseControl5.Location = new System.Drawing.Point(263, 580);
            this.dSkinBaseControl5.Name = "dSkinBaseControl5";
            this.dSkinBaseControl5.Size = new System.Drawing.Size(34, 31);
            this.dSkinBaseControl5.TabIndex = 6;
            this.dSkinBaseControl5.Text = "dSkinBaseControl5";
            // 
            // duiIcon10
            // 
            this.duiIcon10.AutoSize = false;
            this.duiIcon10.BackColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.duiIcon10.BackgroundRender.BorderColor = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            this.duiIcon10.BackgroundRender.Radius = 10;
            this.duiIcon10.BackgroundRender.RenderBorders = true;
            this.duiIcon10.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon10.Icon = DSkin.Common.FontAwesomeChars.fa_search;
            this.duiIcon10.IconSize = 22F;
            this.duiIcon10.Location = new System.Drawing.Point(0, 1);
            this.duiIcon10.Name = "duiIcon10";
            this.duiIcon10.Size = new System.Drawing.Size(32, 28);
            this.duiIcon10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiIcon10.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon10_MouseEnter);
            this.duiIcon10.MouseLeave += new System.EventHandler(this.duiIcon10_MouseLeave);
            this.duiIcon10.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon10_MouseClick);
            // 
            // arrow
            // 
            this.arrow.DUIControls.Add(this.duiIcon9);
            this.arrow.Location = new System.Drawing.Point(-3, 36);
            this.arrow.Name = "arrow";
            this.arrow.Size = new System.Drawing.Size(21, 28);
            this.arrow.TabIndex = 5;
            this.arrow.Text = "dSkinBaseControl5";
            this.arrow.Visible = false;
            // 
            // duiIcon9
            // 
            this.duiIcon9.DesignModeCanResize = false;
            this.duiIcon9.ForeColor = System.Drawing.Color.Red;
            this.duiIcon9.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon9.Icon = DSkin.Common.FontAwesomeChars.fa_angle_right;
            this.duiIcon9.IconSize = 28F;
            this.duiIcon9.Location = new System.Drawing.Point(-1, 0);
            this.duiIcon9.Name = "duiIcon9";
            this.duiIcon9.Size = new System.Drawing.Size(20, 32);
            this.duiIcon9.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // playList
            // 
            this.playList.BackColor = System.Drawing.Color.Transparent;
            this.playList.ContextMenuStrip = this.dSkinContextMenuStrip2;
            this.playList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playList.Location = new System.Drawing.Point(0, 40);
            this.playList.Name = "playList";
            this.playList.ScrollBarWidth = 12;
            this.playList.SelectionMode = DSkin.Controls.SelectionModes.Multiple;
            this.playList.Size = new System.Drawing.Size(317, 531);
            this.playList.SmoothScroll = true;
            this.playList.TabIndex = 1;
            this.playList.Text = "dSkinListBox2";
            this.playList.Value = 0D;
            this.playList.ItemAdded += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.playList_ItemAdded);
            this.playList.ItemRemoved += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.playList_ItemRemoved);
            this.playList.AcceptTask += new System.EventHandler<DSkin.DirectUI.AcceptTaskEventArgs>(this.playList_AcceptTask);
            this.playList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.playList_MouseMove);
            // 
            // dSkinContextMenuStrip2
            // 
            this.dSkinContextMenuStrip2.Arrow = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip2.Back = System.Drawing.Color.White;
            this.dSkinContextMenuStrip2.BackRadius = 4;
            this.dSkinContextMenuStrip2.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.dSkinContextMenuStrip2.DropDownImageSeparator = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip2.Fore = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip2.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinContextMenuStrip2.ItemAnamorphosis = false;
            this.dSkinContextMenuStrip2.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.ItemBorderShow = false;
            this.dSkinContextMenuStrip2.ItemHover = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip2.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.ItemRadius = 4;
            this.dSkinContextMenuStrip2.ItemRadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除选中ToolStripMenuItem,
            this.歌曲信息ToolStripMenuItem,
            this.文件位置ToolStripMenuItem,
            this.歌曲排序ToolStripMenuItem,
            this.删除文件ToolStripMenuItem,
            this.歌曲定位ToolStripMenuItem,
            this.更多音质ToolStripMenuItem,
            this.添加到ToolStripMenuItem});
            this.dSkinContextMenuStrip2.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip2.RadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip2.Size = new System.Drawing.Size(145, 212);
            this.dSkinContextMenuStrip2.SkinAllColor = true;
            this.dSkinContextMenuStrip2.TitleAnamorphosis = false;
            this.dSkinContextMenuStrip2.TitleColor = System.Drawing.Color.Transparent;
            this.dSkinContextMenuStrip2.TitleRadius = 4;
            this.dSkinContextMenuStrip2.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.dSkinContextMenuStrip2_Opening);
            // 
            // 删除选中ToolStripMenuItem
            // 
            this.删除选中ToolStripMenuItem.Name = "删除选中ToolStripMenuItem";
            this.删除选中ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.删除选中ToolStripMenuItem.Text = "删除选中";
            this.删除选中ToolStripMenuItem.Click += new System.EventHandler(this.删除选中ToolStripMenuItem_Click);
            // 
            // 歌曲信息ToolStripMenuItem
            // 
            this.歌曲信息ToolStripMenuItem.Name = "歌曲信息ToolStripMenuItem";
            this.歌曲信息ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.歌曲信息ToolStripMenuItem.Text = "歌曲信息";
            this.歌曲信息ToolStripMenuItem.Click += new System.EventHandler(this.歌曲信息ToolStripMenuItem_Click);
            // 
            // 文件位置ToolStripMenuItem
            // 
            this.文件位置ToolStripMenuItem.Name = "文件位置ToolStripMenuItem";
            this.文件位置ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.文件位置ToolStripMenuItem.Text = "文件位置";
            this.文件位置ToolStripMenuItem.Click += new System.EventHandler(this.文件位置ToolStripMenuItem_Click);
            // 
            // 歌曲排序ToolStripMenuItem
            // 
            this.歌曲排序ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件名ToolStripMenuItem,
            this.标题ToolStripMenuItem,
            this.歌手ToolStripMenuItem,
            this.时长ToolStripMenuItem});
            this.歌曲排序ToolStripMenuItem.Name = "歌曲排序ToolStripMenuItem";
            this.歌曲排序ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.歌曲排序ToolStripMenuItem.Text = "歌曲排序";
            // 
            // 文件名ToolStripMenuItem
            // 
            this.文件名ToolStripMenuItem.Name = "文件名ToolStripMenuItem";
            this.文件名ToolStripMenuItem.Size = new System.Drawing.Size(129, 26);
            this.文件名ToolStripMenuItem.Text = "文件名";
            this.文件名ToolStripMenuItem.Click += new System.EventHandler(this.文件名ToolStripMenuItem_Click);
            // 
            // 标题ToolStripMenuItem
            // 
            this.标题ToolStripMenuItem.Name = "标题ToolStripMenuItem";
            this.标题ToolStripMenuItem.Size = new System.Drawing.Size(129, 26);
            this.标题ToolStripMenuItem.Text = "标题";
            this.标题ToolStripMenuItem.Click += new System.EventHandler(this.标题ToolStripMenuItem_Click);
            // 
            // 歌手ToolStripMenuItem
            // 
            this.歌手ToolStripMenuItem.Name = "歌手ToolStripMenuItem";
            this.歌手ToolStripMenuItem.Size = new System.Drawing.Size(129, 26);
            this.歌手ToolStripMenuItem.Text = "歌手";
            this.歌手ToolStripMenuItem.Click += new System.EventHandler(this.歌手ToolStripMenuItem_Click);
            // 
            // 时长ToolStripMenuItem
            // 
            this.时长ToolStripMenuItem.Name = "时长ToolStripMenuItem";
            this.时长ToolStripMenuItem.Size = new System.Drawing.Size(129, 26);
            this.时长ToolStripMenuItem.Text = "时长";
            this.时长ToolStripMenuItem.Click += new System.EventHandler(this.时长ToolStripMenuItem_Click);
            // 
            // 删除文件ToolStripMenuItem
            // 
            this.删除文件ToolStripMenuItem.Name = "删除文件ToolStripMenuItem";
            this.删除文件ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.删除文件ToolStripMenuItem.Text = "删除文件";
            this.删除文件ToolStripMenuItem.Click += new System.EventHandler(this.删除文件ToolStripMenuItem_Click);
            // 
            // 歌曲定位ToolStripMenuItem
            // 
            this.歌曲定位ToolStripMenuItem.Name = "歌曲定位ToolStripMenuItem";
            this.歌曲定位ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.歌曲定位ToolStripMenuItem.Text = "定位歌曲";
            this.歌曲定位ToolStripMenuItem.Click += new System.EventHandler(this.歌曲定位ToolStripMenuItem_Click);
            // 
            // 更多音质ToolStripMenuItem
            // 
            this.更多音质ToolStripMenuItem.Name = "更多音质ToolStripMenuItem";
            this.更多音质ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.更多音质ToolStripMenuItem.Text = "更多音质";
            this.更多音质ToolStripMenuItem.Click += new System.EventHandler(this.更多音质ToolStripMenuItem_Click);
            // 
            // 添加到ToolStripMenuItem
            // 
            this.添加到ToolStripMenuItem.Name = "添加到ToolStripMenuItem";
            this.添加到ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.添加到ToolStripMenuItem.Text = "添加到";
            this.添加到ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.添加到ToolStripMenuItem_DropDownOpening);
            // 
            // dSkinBaseControl3
            // 
            this.dSkinBaseControl3.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.dSkinBaseControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinBaseControl3.DUIControls.Add(this.duiLabel3);
            this.dSkinBaseControl3.DUIControls.Add(this.duiIcon6);
            this.dSkinBaseControl3.Location = new System.Drawing.Point(0, 0);
            this.dSkinBaseControl3.Name = "dSkinBaseControl3";
            this.dSkinBaseControl3.Size = new System.Drawing.Size(317, 40);
            this.dSkinBaseControl3.TabIndex = 0;
            this.dSkinBaseControl3.Text = "dSkinBaseControl3";
            // 
            // duiLabel3
            // 
            this.duiLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.duiLabel3.Location = new System.Drawing.Point(25, 9);
            this.duiLabel3.Name = "duiLabel3";
            this.duiLabel3.Size = new System.Drawing.Size(243, 25);
            this.duiLabel3.Text = "Dui设计模式";
            // 
            // duiIcon6
            // 
            this.duiIcon6.DesignModeCanResize = false;
            this.duiIcon6.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon6.Icon = DSkin.Common.FontAwesomeChars.fa_caret_down;
            this.duiIcon6.IconSize = 22F;
            this.duiIcon6.Location = new System.Drawing.Point(285, 9);
            this.duiIcon6.Name = "duiIcon6";
            this.duiIcon6.Size = new System.Drawing.Size(21, 25);
            this.duiIcon6.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon6_MouseClick);
            // 
            // dSkinPanel6
            // 
            this.dSkinPanel6.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel6.Borders.TopColor = System.Drawing.Color.Silver;
            this.dSkinPanel6.Controls.Add(this.dSkinBaseControl6);
            this.dSkinPanel6.Controls.Add(this.dSkinTextBox1);
            this.dSkinPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dSkinPanel6.Location = new System.Drawing.Point(0, 571);
            this.dSkinPanel6.Name = "dSkinPanel6";
            this.dSkinPanel6.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel6.RightBottom")));
            this.dSkinPanel6.Size = new System.Drawing.Size(317, 42);
            this.dSkinPanel6.TabIndex = 7;
            this.dSkinPanel6.Text = "dSkinPanel6";
            this.dSkinPanel6.Visible = false;
            // 
            // dSkinBaseControl6
            // 
            this.dSkinBaseControl6.DUIControls.Add(this.duiIcon11);
            this.dSkinBaseControl6.Location = new System.Drawing.Point(279, 9);
            this.dSkinBaseControl6.Name = "dSkinBaseControl6";
            this.dSkinBaseControl6.Size = new System.Drawing.Size(30, 25);
            this.dSkinBaseControl6.TabIndex = 1;
            this.dSkinBaseControl6.Text = "dSkinBaseControl6";
            // 
            // duiIcon11
            // 
            this.duiIcon11.DesignModeCanResize = false;
            this.duiIcon11.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon11.Icon = DSkin.Common.FontAwesomeChars.fa_times;
            this.duiIcon11.IconSize = 22F;
            this.duiIcon11.Location = new System.Drawing.Point(0, 0);
            this.duiIcon11.Name = "duiIcon11";
            this.duiIcon11.Size = new System.Drawing.Size(26, 25);
            this.duiIcon11.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon11_MouseClick);
            // 
            // dSkinTextBox1
            // 
            this.dSkinTextBox1.BitmapCache = false;
            this.dSkinTextBox1.FocusedBorderColor = System.Drawing.Color.DimGray;
            this.dSkinTextBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinTextBox1.HoverBorderColor = System.Drawing.Color.Gray;
            this.dSkinTextBox1.Location = new System.Drawing.Point(13, 8);
            this.dSkinTextBox1.Name = "dSkinTextBox1";
            this.dSkinTextBox1.Size = new System.Drawing.Size(257, 26);
            this.dSkinTextBox1.TabIndex = 0;
            this.dSkinTextBox1.TransparencyKey = System.Drawing.Color.Empty;
            this.dSkinTextBox1.WaterFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinTextBox1.WaterText = "查找列表歌曲";
            this.dSkinTextBox1.WaterTextOffset = new System.Drawing.Point(3, 3);
            this.dSkinTextBox1.TextChanged += new System.EventHandler(this.dSkinTextBox1_TextChanged);
            // 
            // dSkinDragBar1
            // 
            this.dSkinDragBar1.AdaptImage = true;
            this.dSkinDragBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinDragBar1.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.dSkinDragBar1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinDragBar1.ButtonBorderWidth = 1;
            this.dSkinDragBar1.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.dSkinDragBar1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinDragBar1.DragBarPosition = DSkin.Controls.DragBarPositions.BottomRight;
            this.dSkinDragBar1.DrawDragBar = true;
            this.dSkinDragBar1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinDragBar1.HoverImage = null;
            this.dSkinDragBar1.IsPureColor = false;
            this.dSkinDragBar1.Location = new System.Drawing.Point(1272, 693);
            this.dSkinDragBar1.Name = "dSkinDragBar1";
            this.dSkinDragBar1.NormalImage = null;
            this.dSkinDragBar1.PressColor = System.Drawing.Color.Empty;
            this.dSkinDragBar1.PressedImage = null;
            this.dSkinDragBar1.Radius = 10;
            this.dSkinDragBar1.ShowButtonBorder = true;
            this.dSkinDragBar1.Size = new System.Drawing.Size(10, 10);
            this.dSkinDragBar1.TabIndex = 3;
            this.dSkinDragBar1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinDragBar1.TextPadding = 0;
            // 
            // LyricsPanel
            // 
            this.LyricsPanel.BackColor = System.Drawing.Color.Transparent;
            this.LyricsPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LyricsPanel.Controls.Add(this.dSkinBaseControl4);
            this.LyricsPanel.Controls.Add(this.dSkinPictureBox3);
            this.LyricsPanel.Controls.Add(this.dSkinLabel3);
            this.LyricsPanel.Controls.Add(this.dSkinLabel4);
            this.LyricsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LyricsPanel.Location = new System.Drawing.Point(517, 30);
            this.LyricsPanel.Name = "LyricsPanel";
            this.LyricsPanel.RightBottom = ((System.Drawing.Image)(resources.GetObject("LyricsPanel.RightBottom")));
            this.LyricsPanel.Size = new System.Drawing.Size(765, 613);
            this.LyricsPanel.TabIndex = 4;
            this.LyricsPanel.Text = "dSkinPanel5";
            this.LyricsPanel.LayeredPaintEvent += new System.EventHandler<System.Windows.Forms.PaintEventArgs>(this.LyricsPanel_LayeredPaintEvent);
            // 
            // dSkinBaseControl4
            // 
            this.dSkinBaseControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dSkinBaseControl4.DUIControls.Add(this.duiIcon7);
            this.dSkinBaseControl4.DUIControls.Add(this.duiIcon8);
            this.dSkinBaseControl4.Location = new System.Drawing.Point(0, 507);
            this.dSkinBaseControl4.Name = "dSkinBaseControl4";
            this.dSkinBaseControl4.Size = new System.Drawing.Size(765, 106);
            this.dSkinBaseControl4.TabIndex = 9;
            this.dSkinBaseControl4.Text = "dSkinBaseControl4";
            this.dSkinBaseControl4.Visible = false;
            // 
            // duiIcon7
            // 
            this.duiIcon7.DesignModeCanResize = false;
            this.duiIcon7.EffectColor = System.Drawing.Color.White;
            this.duiIcon7.ForeColor = System.Drawing.Color.White;
            this.duiIcon7.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon7.Icon = DSkin.Common.FontAwesomeChars.fa_angle_left;
            this.duiIcon7.IconSize = 52F;
            this.duiIcon7.Location = new System.Drawing.Point(33, 22);
            this.duiIcon7.Name = "duiIcon7";
            this.duiIcon7.Size = new System.Drawing.Size(37, 59);
            this.duiIcon7.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon8_MouseEnter);
            this.duiIcon7.MouseLeave += new System.EventHandler(this.duiIcon8_MouseLeave);
            this.duiIcon7.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon8_MouseClick);
            // 
            // duiIcon8
            // 
            this.duiIcon8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiIcon8.DesignModeCanResize = false;
            this.duiIcon8.EffectColor = System.Drawing.Color.White;
            this.duiIcon8.ForeColor = System.Drawing.Color.White;
            this.duiIcon8.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon8.Icon = DSkin.Common.FontAwesomeChars.fa_angle_right;
            this.duiIcon8.IconSize = 52F;
            this.duiIcon8.Location = new System.Drawing.Point(698, 25);
            this.duiIcon8.Name = "duiIcon8";
            this.duiIcon8.Size = new System.Drawing.Size(37, 59);
            this.duiIcon8.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon8_MouseEnter);
            this.duiIcon8.MouseLeave += new System.EventHandler(this.duiIcon8_MouseLeave);
            this.duiIcon8.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon8_MouseClick);
            // 
            // dSkinPictureBox3
            // 
            this.dSkinPictureBox3.Image = global::YL.Properties.Resources.icon_60;
            this.dSkinPictureBox3.Images = new System.Drawing.Image[] {
        global::YL.Properties.Resources.icon_60};
            this.dSkinPictureBox3.Location = new System.Drawing.Point(20, 76);
            this.dSkinPictureBox3.Name = "dSkinPictureBox3";
            this.dSkinPictureBox3.Size = new System.Drawing.Size(42, 42);
            this.dSkinPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.dSkinPictureBox3.TabIndex = 8;
            this.dSkinPictureBox3.Text = "dSkinPictureBox2";
            this.dSkinToolTip1.SetToolTip(this.dSkinPictureBox3, "歌词写真");
            this.dSkinPictureBox3.Click += new System.EventHandler(this.dSkinPictureBox3_Click);
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.BitmapCache = true;
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel3.ForeColor = System.Drawing.Color.White;
            this.dSkinLabel3.Location = new System.Drawing.Point(18, 46);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(101, 24);
            this.dSkinLabel3.TabIndex = 6;
            this.dSkinLabel3.Text = "dSkinLabel1";
            this.dSkinLabel3.TextEffect = DSkin.DirectUI.TextEffects.Maginfying;
            this.dSkinLabel3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.BitmapCache = true;
            this.dSkinLabel4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinLabel4.ForeColor = System.Drawing.Color.White;
            this.dSkinLabel4.Location = new System.Drawing.Point(18, 16);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(126, 29);
            this.dSkinLabel4.TabIndex = 7;
            this.dSkinLabel4.Text = "dSkinLabel4";
            this.dSkinLabel4.TextEffect = DSkin.DirectUI.TextEffects.Maginfying;
            this.dSkinLabel4.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.BackRadius = 4;
            this.dSkinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.dSkinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.dSkinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinContextMenuStrip1.ItemAnamorphosis = false;
            this.dSkinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.ItemBorderShow = false;
            this.dSkinContextMenuStrip1.ItemHover = System.Drawing.Color.Silver;
            this.dSkinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.ItemRadius = 4;
            this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(67, 4);
            this.dSkinContextMenuStrip1.SkinAllColor = true;
            this.dSkinContextMenuStrip1.TitleAnamorphosis = true;
            this.dSkinContextMenuStrip1.TitleColor = System.Drawing.Color.Transparent;
            this.dSkinContextMenuStrip1.TitleRadius = 4;
            this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            // 
            // dSkinTrackBar1
            // 
            this.dSkinTrackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dSkinTrackBar1.BackColor = System.Drawing.Color.White;
            this.dSkinTrackBar1.Borders.AllColor = System.Drawing.Color.Silver;
            this.dSkinTrackBar1.Borders.BottomColor = System.Drawing.Color.Silver;
            this.dSkinTrackBar1.Borders.LeftColor = System.Drawing.Color.Silver;
            this.dSkinTrackBar1.Borders.RightColor = System.Drawing.Color.Silver;
            this.dSkinTrackBar1.Borders.TopColor = System.Drawing.Color.Silver;
            this.dSkinTrackBar1.InnerPadding = 8;
            this.dSkinTrackBar1.IsEllipsePointButton = true;
            this.dSkinTrackBar1.Location = new System.Drawing.Point(260, 537);
            this.dSkinTrackBar1.MainLineBorderColor = System.Drawing.Color.Black;
            this.dSkinTrackBar1.MainLineBorderWidth = 1;
            this.dSkinTrackBar1.MainLineBrushDown = null;
            this.dSkinTrackBar1.MainLineBrushUp = null;
            this.dSkinTrackBar1.MainLineColorDown = System.Drawing.Color.White;
            this.dSkinTrackBar1.MainLineColorUp = System.Drawing.Color.Gray;
            this.dSkinTrackBar1.MainLineWidth = 5;
            this.dSkinTrackBar1.Maximum = 100;
            this.dSkinTrackBar1.Minimum = 0;
            this.dSkinTrackBar1.Name = "dSkinTrackBar1";
            this.dSkinTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.dSkinTrackBar1.PointButtonBorderColor = System.Drawing.Color.Black;
            this.dSkinTrackBar1.PointButtonBorderWidth = 1;
            this.dSkinTrackBar1.PointButtonHoverColor = System.Drawing.Color.White;
            this.dSkinTrackBar1.PointButtonHoverImage = null;
            this.dSkinTrackBar1.PointButtonNormalColor = System.Drawing.Color.White;
            this.dSkinTrackBar1.PointButtonNormalImage = null;
            this.dSkinTrackBar1.PointButtonPressColor = System.Drawing.Color.White;
            this.dSkinTrackBar1.PointButtonPressImage = null;
            this.dSkinTrackBar1.PointButtonSize = new System.Drawing.Size(9, 9);
            this.dSkinTrackBar1.Size = new System.Drawing.Size(26, 114);
            this.dSkinTrackBar1.TabIndex = 2;
            this.dSkinTrackBar1.Text = "dSkinTrackBar1";
            this.dSkinTrackBar1.Value = 0;
            this.dSkinTrackBar1.Visible = false;
            this.dSkinTrackBar1.ValueChanged += new System.EventHandler(this.dSkinTrackBar1_ValueChanged);
            // 
            // dSkinToolTip1
            // 
            this.dSkinToolTip1.AutoPopDelay = 5000;
            this.dSkinToolTip1.ImageSize = new System.Drawing.Size(20, 20);
            this.dSkinToolTip1.InitialDelay = 500;
            this.dSkinToolTip1.OwnerDraw = true;
            this.dSkinToolTip1.ReshowDelay = 800;
            this.dSkinToolTip1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(87, 103, 112);
            this.BorderColor = System.Drawing.Color.Gray;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(1282, 703);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.Controls.Add(this.dSkinTrackBar1);
            this.Controls.Add(this.LyricsPanel);
            this.Controls.Add(this.dSkinDragBar1);
            this.Controls.Add(this.dSkinPanel3);
            this.Controls.Add(this.dSkinPanel2);
            this.Controls.Add(this.dSkinPanel1);
            this.EnableAnimation = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.IconRectangle = new System.Drawing.Rectangle(5, 7, 16, 16);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "Form1";
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.Padding = new System.Windows.Forms.Padding(-4, 0, -4, -4);
            systemButton1.Image = global::YL.Properties.Resources.hide;
            systemButton1.Name = "Hide";
            systemButton1.ToolTip = "最小化到托盘";
            this.SystemButtons.Add(systemButton1);
            this.Text = "灵音播放器";
            this.SystemButtonMouseClick += new System.EventHandler<DSkin.Forms.SystemButtonMouseClickEventArgs>(this.Form1_SystemButtonMouseClick);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel4.ResumeLayout(false);
            this.dSkinPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSkinListBox1)).EndInit();
            this.dSkinPanel5.ResumeLayout(false);
            this.dSkinPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.playList)).EndInit();
            this.dSkinContextMenuStrip2.ResumeLayout(false);
            this.dSkinPanel6.ResumeLayout(false);
            this.dSkinPanel6.PerformLayout();
            this.LyricsPanel.ResumeLayout(false);
            this.LyricsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinPanel dSkinPanel2;
        private DSkin.Controls.DSkinListBox dSkinListBox1;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl1;
        private DSkin.DirectUI.DuiIcon duiIcon1;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl2;
        private DSkin.DirectUI.DuiIcon duiIcon2;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox1;
        private DSkin.Controls.DSkinPanel dSkinPanel3;
        private DSkin.DirectUI.DuiIcon duiIcon3;
        private DSkin.DirectUI.DuiIcon duiIcon4;
        private DSkin.DirectUI.DuiIcon duiIcon5;
        private DSkin.DirectUI.DuiTrackBar duiProgressBar1;
        private DSkin.Controls.DSkinPanel dSkinPanel4;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinDragBar dSkinDragBar1;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox1;
        private DSkin.DirectUI.DuiLabel duiLabel1;
        private DSkin.DirectUI.DuiLabel duiLabel2;
        private DSkin.Controls.DSkinPanel LyricsPanel;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox2;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl3;
        private DSkin.DirectUI.DuiLabel duiLabel3;
        private DSkin.DirectUI.DuiIcon duiIcon6;
        private DSkin.Controls.DSkinListBox playList;
        private System.Windows.Forms.Timer timer1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private DSkin.Controls.DSkinTrackBar dSkinTrackBar1;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox3;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 删除选中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲排序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 时长ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲定位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更多音质ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加到ToolStripMenuItem;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl4;
        private DSkin.DirectUI.DuiIcon duiIcon7;
        private DSkin.DirectUI.DuiIcon duiIcon8;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox3;
        private DSkin.Controls.DSkinToolTip dSkinToolTip1;
        private DSkin.Controls.DSkinPanel dSkinPanel5;
        private DSkin.Controls.DSkinLabel dSkinLabel5;
        private DSkin.Controls.DSkinPictureBox dSkinPictureBox2;
        private DSkin.Controls.DSkinBaseControl arrow;
        private DSkin.DirectUI.DuiIcon duiIcon9;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl5;
        private DSkin.DirectUI.DuiIcon duiIcon10;
        private DSkin.Controls.DSkinPanel dSkinPanel6;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl6;
        private DSkin.Controls.DSkinTextBox dSkinTextBox1;
        private DSkin.DirectUI.DuiIcon duiIcon11;
    }
}
