namespace CoolList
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
            DSkin.Controls.DSkinPoint dSkinPoint1 = new DSkin.Controls.DSkinPoint();
            DSkin.Controls.DSkinPoint dSkinPoint2 = new DSkin.Controls.DSkinPoint();
            DSkin.Controls.DSkinPoint dSkinPoint3 = new DSkin.Controls.DSkinPoint();
            DSkin.Controls.BlendColor blendColor1 = new DSkin.Controls.BlendColor();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.添加歌曲ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.播放模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲排序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.时长ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更多音质ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.定位歌曲ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.歌曲搜索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加到ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前景色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.正在播放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除背景图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.频谱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示频谱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.颜色1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.颜色2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.样式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dSkinBaseControl1 = new DSkin.Controls.DSkinBaseControl();
            this.duiGraphics1 = new DSkin.DirectUI.DuiGraphics();
            this.dSkinLinearGradientBrush1 = new DSkin.Controls.DSkinLinearGradientBrush();
            this.duiIcon1 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon2 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon3 = new DSkin.DirectUI.DuiIcon();
            this.duiTrackBar1 = new DSkin.DirectUI.DuiTrackBar();
            this.duiIcon4 = new DSkin.DirectUI.DuiIcon();
            this.dSkinPen1 = new DSkin.Controls.DSkinPen(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dSkinDragBar1 = new DSkin.Controls.DSkinDragBar();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.playList = new DSkin.Controls.DSkinListBox();
            this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
            this.dSkinTextBox1 = new DSkin.Controls.DSkinTextBox();
            this.duiIcon6 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon7 = new DSkin.DirectUI.DuiIcon();
            this.dSkinBaseControl2 = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon5 = new DSkin.DirectUI.DuiIcon();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.dSkinContextMenuStrip2 = new DSkin.Controls.DSkinContextMenuStrip();
            this.arrow = new DSkin.Controls.DSkinBaseControl();
            this.duiIcon8 = new DSkin.DirectUI.DuiIcon();
            this.dSkinContextMenuStrip1.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playList)).BeginInit();
            this.dSkinPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Arrow = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.Back = System.Drawing.Color.FromArgb(43, 43, 43);
            this.dSkinContextMenuStrip1.BackRadius = 4;
            this.dSkinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.dSkinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip1.Fore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinContextMenuStrip1.ItemAnamorphosis = false;
            this.dSkinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.ItemBorderShow = false;
            this.dSkinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(65, 65, 65);
            this.dSkinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.ItemRadius = 4;
            this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加歌曲ToolStripMenuItem,
            this.播放模式ToolStripMenuItem,
            this.删除选中ToolStripMenuItem,
            this.歌曲信息ToolStripMenuItem,
            this.文件位置ToolStripMenuItem,
            this.歌曲排序ToolStripMenuItem,
            this.删除文件ToolStripMenuItem,
            this.更多音质ToolStripMenuItem,
            this.定位歌曲ToolStripMenuItem,
            this.歌曲搜索ToolStripMenuItem,
            this.添加到ToolStripMenuItem,
            this.前景色ToolStripMenuItem,
            this.背景色ToolStripMenuItem,
            this.背景图ToolStripMenuItem,
            this.删除背景图ToolStripMenuItem,
            this.频谱ToolStripMenuItem});
            this.dSkinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(160, 420);
            this.dSkinContextMenuStrip1.SkinAllColor = true;
            this.dSkinContextMenuStrip1.TitleAnamorphosis = false;
            this.dSkinContextMenuStrip1.TitleColor = System.Drawing.Color.Transparent;
            this.dSkinContextMenuStrip1.TitleRadius = 4;
            this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            // 
            // 添加歌曲ToolStripMenuItem
            // 
            this.添加歌曲ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加目录ToolStripMenuItem,
            this.添加文件ToolStripMenuItem});
            this.添加歌曲ToolStripMenuItem.Name = "添加歌曲ToolStripMenuItem";
            this.添加歌曲ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.添加歌曲ToolStripMenuItem.Text = "添加歌曲";
            // 
            // 添加目录ToolStripMenuItem
            // 
            this.添加目录ToolStripMenuItem.Name = "添加目录ToolStripMenuItem";
            this.添加目录ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.添加目录ToolStripMenuItem.Text = "添加目录";
            this.添加目录ToolStripMenuItem.Click += new System.EventHandler(this.添加目录ToolStripMenuItem_Click);
            // 
            // 添加文件ToolStripMenuItem
            // 
            this.添加文件ToolStripMenuItem.Name = "添加文件ToolStripMenuItem";
            this.添加文件ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.添加文件ToolStripMenuItem.Text = "添加文件";
            this.添加文件ToolStripMenuItem.Click += new System.EventHandler(this.添加文件ToolStripMenuItem_Click);
            // 
            // 播放模式ToolStripMenuItem
            // 
            this.播放模式ToolStripMenuItem.Name = "播放模式ToolStripMenuItem";
            this.播放模式ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.播放模式ToolStripMenuItem.Text = "播放模式";
            // 
            // 删除选中ToolStripMenuItem
            // 
            this.删除选中ToolStripMenuItem.Name = "删除选中ToolStripMenuItem";
            this.删除选中ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.删除选中ToolStripMenuItem.Text = "删除选中";
            this.删除选中ToolStripMenuItem.Click += new System.EventHandler(this.删除选中ToolStripMenuItem_Click);
            // 
            // 歌曲信息ToolStripMenuItem
            // 
            this.歌曲信息ToolStripMenuItem.Name = "歌曲信息ToolStripMenuItem";
            this.歌曲信息ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.歌曲信息ToolStripMenuItem.Text = "歌曲信息";
            this.歌曲信息ToolStripMenuItem.Click += new System.EventHandler(this.歌曲信息ToolStripMenuItem_Click);
            // 
            // 文件位置ToolStripMenuItem
            // 
            this.文件位置ToolStripMenuItem.Name = "文件位置ToolStripMenuItem";
            this.文件位置ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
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
            this.歌曲排序ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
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
            this.删除文件ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.删除文件ToolStripMenuItem.Text = "删除文件";
            this.删除文件ToolStripMenuItem.Click += new System.EventHandler(this.删除文件ToolStripMenuItem_Click);
            // 
            // 更多音质ToolStripMenuItem
            // 
            this.更多音质ToolStripMenuItem.Name = "更多音质ToolStripMenuItem";
            this.更多音质ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.更多音质ToolStripMenuItem.Text = "更多音质";
            this.更多音质ToolStripMenuItem.Click += new System.EventHandler(this.更多音质ToolStripMenuItem_Click);
            // 
            // 定位歌曲ToolStripMenuItem
            // 
            this.定位歌曲ToolStripMenuItem.Name = "定位歌曲ToolStripMenuItem";
            this.定位歌曲ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.定位歌曲ToolStripMenuItem.Text = "定位歌曲";
            this.定位歌曲ToolStripMenuItem.Click += new System.EventHandler(this.定位歌曲ToolStripMenuItem_Click);
            // 
            // 歌曲搜索ToolStripMenuItem
            // 
            this.歌曲搜索ToolStripMenuItem.Name = "歌曲搜索ToolStripMenuItem";
            this.歌曲搜索ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.歌曲搜索ToolStripMenuItem.Text = "歌曲搜索";
            this.歌曲搜索ToolStripMenuItem.Click += new System.EventHandler(this.歌曲搜索ToolStripMenuItem_Click);
            // 
            // 添加到ToolStripMenuItem
            // 
            this.添加到ToolStripMenuItem.Name = "添加到ToolStripMenuItem";
            this.添加到ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.添加到ToolStripMenuItem.Text = "添加到";
            this.添加到ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.添加到ToolStripMenuItem_DropDownOpening);
            // 
            // 前景色ToolStripMenuItem
            // 
            this.前景色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.正在播放ToolStripMenuItem,
            this.其他ToolStripMenuItem});
            this.前景色ToolStripMenuItem.Name = "前景色ToolStripMenuItem";
            this.前景色ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.前景色ToolStripMenuItem.Text = "前景色";
            // 
            // 正在播放ToolStripMenuItem
            // 
            this.正在播放ToolStripMenuItem.Name = "正在播放ToolStripMenuItem";
            this.正在播放ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.正在播放ToolStripMenuItem.Text = "正在播放";
            this.正在播放ToolStripMenuItem.Click += new System.EventHandler(this.正在播放ToolStripMenuItem_Click);
            // 
            // 其他ToolStripMenuItem
            // 
            this.其他ToolStripMenuItem.Name = "其他ToolStripMenuItem";
            this.其他ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.其他ToolStripMenuItem.Text = "整体";
            this.其他ToolStripMenuItem.Click += new System.EventHandler(this.其他ToolStripMenuItem_Click);
            // 
            // 背景色ToolStripMenuItem
            // 
            this.背景色ToolStripMenuItem.Name = "背景色ToolStripMenuItem";
            this.背景色ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.背景色ToolStripMenuItem.Text = "背景色";
            this.背景色ToolStripMenuItem.Click += new System.EventHandler(this.背景色ToolStripMenuItem_Click);
            // 
            // 背景图ToolStripMenuItem
            // 
            this.背景图ToolStripMenuItem.Name = "背景图ToolStripMenuItem";
            this.背景图ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.背景图ToolStripMenuItem.Text = "背景图";
            this.背景图ToolStripMenuItem.Click += new System.EventHandler(this.背景图ToolStripMenuItem_Click);
            // 
            // 删除背景图ToolStripMenuItem
            // 
            this.删除背景图ToolStripMenuItem.Name = "删除背景图ToolStripMenuItem";
            this.删除背景图ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.删除背景图ToolStripMenuItem.Text = "删除背景图";
            this.删除背景图ToolStripMenuItem.Click += new System.EventHandler(this.删除背景图ToolStripMenuItem_Click);
            // 
            // 频谱ToolStripMenuItem
            // 
            this.频谱ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示频谱ToolStripMenuItem,
            this.颜色1ToolStripMenuItem,
            this.颜色2ToolStripMenuItem,
            this.样式ToolStripMenuItem});
            this.频谱ToolStripMenuItem.Name = "频谱ToolStripMenuItem";
            this.频谱ToolStripMenuItem.Size = new System.Drawing.Size(159, 26);
            this.频谱ToolStripMenuItem.Text = "频谱";
            // 
            // 显示频谱ToolStripMenuItem
            // 
            this.显示频谱ToolStripMenuItem.Name = "显示频谱ToolStripMenuItem";
            this.显示频谱ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.显示频谱ToolStripMenuItem.Text = "显示频谱";
            this.显示频谱ToolStripMenuItem.Click += new System.EventHandler(this.显示频谱ToolStripMenuItem_Click);
            // 
            // 颜色1ToolStripMenuItem
            // 
            this.颜色1ToolStripMenuItem.Name = "颜色1ToolStripMenuItem";
            this.颜色1ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.颜色1ToolStripMenuItem.Text = "颜色1";
            this.颜色1ToolStripMenuItem.Click += new System.EventHandler(this.颜色1ToolStripMenuItem_Click);
            // 
            // 颜色2ToolStripMenuItem
            // 
            this.颜色2ToolStripMenuItem.Name = "颜色2ToolStripMenuItem";
            this.颜色2ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.颜色2ToolStripMenuItem.Text = "颜色2";
            this.颜色2ToolStripMenuItem.Click += new System.EventHandler(this.颜色2ToolStripMenuItem_Click);
            // 
            // 样式ToolStripMenuItem
            // 
            this.样式ToolStripMenuItem.Name = "样式ToolStripMenuItem";
            this.样式ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.样式ToolStripMenuItem.Text = "样式";
            // 
            // dSkinBaseControl1
            // 
            this.dSkinBaseControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dSkinBaseControl1.DUIControls.Add(this.duiGraphics1);
            this.dSkinBaseControl1.Location = new System.Drawing.Point(4, 154);
            this.dSkinBaseControl1.Name = "dSkinBaseControl1";
            this.dSkinBaseControl1.Size = new System.Drawing.Size(100, 151);
            this.dSkinBaseControl1.TabIndex = 1;
            this.dSkinBaseControl1.Text = "dSkinBaseControl1";
            // 
            // duiGraphics1
            // 
            this.duiGraphics1.AutoSize = false;
            this.duiGraphics1.Brush = this.dSkinLinearGradientBrush1;
            this.duiGraphics1.Controls.Add(this.duiIcon1);
            this.duiGraphics1.Controls.Add(this.duiIcon2);
            this.duiGraphics1.Controls.Add(this.duiIcon3);
            this.duiGraphics1.Controls.Add(this.duiTrackBar1);
            this.duiGraphics1.Controls.Add(this.duiIcon4);
            this.duiGraphics1.DesignModeCanMove = false;
            this.duiGraphics1.DesignModeCanResize = false;
            this.duiGraphics1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duiGraphics1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiGraphics1.GraphicsType = DSkin.DirectUI.GraphicsTypes.FillPolygon;
            this.duiGraphics1.Location = new System.Drawing.Point(0, 0);
            this.duiGraphics1.Name = "duiGraphics1";
            this.duiGraphics1.Pen = this.dSkinPen1;
            dSkinPoint1.X = 0;
            dSkinPoint1.Y = 75;
            dSkinPoint2.X = 100;
            dSkinPoint2.Y = 0;
            dSkinPoint3.X = 100;
            dSkinPoint3.Y = 150;
            this.duiGraphics1.Points.AddRange(new DSkin.Controls.DSkinPoint[] {
            dSkinPoint1,
            dSkinPoint2,
            dSkinPoint3});
            this.duiGraphics1.Size = new System.Drawing.Size(100, 151);
            this.duiGraphics1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.duiGraphics1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiGraphics1_MouseClick);
            this.duiGraphics1.StartPaint += new System.EventHandler(this.duiGraphics1_StartPaint);
            // 
            // dSkinLinearGradientBrush1
            // 
            blendColor1.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            blendColor1.Position = 1F;
            this.dSkinLinearGradientBrush1.Colors.AddRange(new DSkin.Controls.BlendColor[] {
            blendColor1});
            this.dSkinLinearGradientBrush1.GammaCorrection = false;
            this.dSkinLinearGradientBrush1.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            // 
            // duiIcon1
            // 
            this.duiIcon1.AutoSize = false;
            this.duiIcon1.DesignModeCanResize = false;
            this.duiIcon1.EffectColor = System.Drawing.Color.White;
            this.duiIcon1.ForeColor = System.Drawing.Color.White;
            this.duiIcon1.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon1.Icon = DSkin.Common.FontAwesomeChars.fa_step_backward;
            this.duiIcon1.IconSize = 18F;
            this.duiIcon1.Location = new System.Drawing.Point(69, 23);
            this.duiIcon1.Name = "duiIcon1";
            this.duiIcon1.OriginPoint = new System.Drawing.Point(13, 13);
            this.duiIcon1.RotationAngle = 90F;
            this.duiIcon1.Size = new System.Drawing.Size(26, 26);
            this.duiIcon1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiIcon1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.duiIcon1.ToolTip = "上一首";
            this.duiIcon1.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon1_MouseEnter);
            this.duiIcon1.MouseLeave += new System.EventHandler(this.duiIcon1_MouseLeave);
            this.duiIcon1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon1_MouseClick);
            // 
            // duiIcon2
            // 
            this.duiIcon2.AutoSize = false;
            this.duiIcon2.DesignModeCanResize = false;
            this.duiIcon2.EffectColor = System.Drawing.Color.White;
            this.duiIcon2.ForeColor = System.Drawing.Color.White;
            this.duiIcon2.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon2.Icon = DSkin.Common.FontAwesomeChars.fa_step_backward;
            this.duiIcon2.IconSize = 18F;
            this.duiIcon2.Location = new System.Drawing.Point(72, 101);
            this.duiIcon2.Name = "duiIcon2";
            this.duiIcon2.OriginPoint = new System.Drawing.Point(13, 13);
            this.duiIcon2.RotationAngle = -90F;
            this.duiIcon2.Size = new System.Drawing.Size(26, 26);
            this.duiIcon2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiIcon2.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.duiIcon2.ToolTip = "下一首";
            this.duiIcon2.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon1_MouseEnter);
            this.duiIcon2.MouseLeave += new System.EventHandler(this.duiIcon1_MouseLeave);
            this.duiIcon2.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon2_MouseClick);
            // 
            // duiIcon3
            // 
            this.duiIcon3.AutoSize = false;
            this.duiIcon3.DesignModeCanResize = false;
            this.duiIcon3.EffectColor = System.Drawing.Color.White;
            this.duiIcon3.ForeColor = System.Drawing.Color.White;
            this.duiIcon3.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon3.Icon = DSkin.Common.FontAwesomeChars.fa_play;
            this.duiIcon3.IconSize = 18F;
            this.duiIcon3.Location = new System.Drawing.Point(71, 65);
            this.duiIcon3.Name = "duiIcon3";
            this.duiIcon3.OriginPoint = new System.Drawing.Point(13, 13);
            this.duiIcon3.Size = new System.Drawing.Size(26, 26);
            this.duiIcon3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiIcon3.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.duiIcon3.ToolTip = "播放";
            this.duiIcon3.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon1_MouseEnter);
            this.duiIcon3.MouseLeave += new System.EventHandler(this.duiIcon1_MouseLeave);
            this.duiIcon3.MouseUp += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon3_MouseUp);
            // 
            // duiTrackBar1
            // 
            this.duiTrackBar1.AutoSize = false;
            this.duiTrackBar1.DesignModeCanMove = false;
            this.duiTrackBar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiTrackBar1.InnerPadding = 8;
            this.duiTrackBar1.IsEllipsePointButton = true;
            this.duiTrackBar1.Location = new System.Drawing.Point(52, 40);
            this.duiTrackBar1.MainLineBorderColor = System.Drawing.Color.Transparent;
            this.duiTrackBar1.MainLineBorderWidth = 1;
            this.duiTrackBar1.MainLineColorDown = System.Drawing.Color.FromArgb(224, 224, 224);
            this.duiTrackBar1.MainLineColorUp = System.Drawing.Color.White;
            this.duiTrackBar1.MainLineWidth = 5;
            this.duiTrackBar1.Maximum = 100;
            this.duiTrackBar1.Minimum = 0;
            this.duiTrackBar1.Name = "duiTrackBar1";
            this.duiTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.duiTrackBar1.PointButtonBorderColor = System.Drawing.Color.White;
            this.duiTrackBar1.PointButtonBorderWidth = 1;
            this.duiTrackBar1.PointButtonHoverColor = System.Drawing.Color.White;
            this.duiTrackBar1.PointButtonHoverImage = null;
            this.duiTrackBar1.PointButtonNormalColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.duiTrackBar1.PointButtonNormalImage = null;
            this.duiTrackBar1.PointButtonPressColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.duiTrackBar1.PointButtonPressImage = null;
            this.duiTrackBar1.PointButtonSize = new System.Drawing.Size(10, 10);
            this.duiTrackBar1.Size = new System.Drawing.Size(15, 70);
            this.duiTrackBar1.ToolTip = "音量";
            this.duiTrackBar1.Value = 50;
            this.duiTrackBar1.ValueChanged += new System.EventHandler(this.duiTrackBar1_ValueChanged);
            // 
            // duiIcon4
            // 
            this.duiIcon4.AutoSize = false;
            this.duiIcon4.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.duiIcon4.DesignModeCanResize = false;
            this.duiIcon4.ForeColor = System.Drawing.Color.White;
            this.duiIcon4.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon4.Icon = DSkin.Common.FontAwesomeChars.fa_angle_right;
            this.duiIcon4.IconSize = 18F;
            this.duiIcon4.Location = new System.Drawing.Point(17, 63);
            this.duiIcon4.MouseEventBubble = false;
            this.duiIcon4.Name = "duiIcon4";
            this.duiIcon4.OriginPoint = new System.Drawing.Point(13, 13);
            this.duiIcon4.Size = new System.Drawing.Size(26, 26);
            this.duiIcon4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.duiIcon4.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.duiIcon4.ToolTip = "收缩";
            this.duiIcon4.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon4_MouseClick);
            // 
            // dSkinPen1
            // 
            this.dSkinPen1.Color = System.Drawing.Color.Silver;
            this.dSkinPen1.CompoundArray = new float[0];
            this.dSkinPen1.DashPattern = new float[0];
            this.dSkinPen1.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dSkinDragBar1
            // 
            this.dSkinDragBar1.AdaptImage = true;
            this.dSkinDragBar1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinDragBar1.BaseColor = System.Drawing.Color.FromArgb(133, 186, 233);
            this.dSkinDragBar1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinDragBar1.ButtonBorderWidth = 1;
            this.dSkinDragBar1.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.dSkinDragBar1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinDragBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSkinDragBar1.DragBarPosition = DSkin.Controls.DragBarPositions.Left;
            this.dSkinDragBar1.DrawDragBar = true;
            this.dSkinDragBar1.ForeColor = System.Drawing.Color.Transparent;
            this.dSkinDragBar1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinDragBar1.HoverImage = null;
            this.dSkinDragBar1.IsPureColor = false;
            this.dSkinDragBar1.Location = new System.Drawing.Point(104, 0);
            this.dSkinDragBar1.Name = "dSkinDragBar1";
            this.dSkinDragBar1.NormalImage = null;
            this.dSkinDragBar1.PressColor = System.Drawing.Color.Empty;
            this.dSkinDragBar1.PressedImage = null;
            this.dSkinDragBar1.Radius = 10;
            this.dSkinDragBar1.ShowButtonBorder = true;
            this.dSkinDragBar1.Size = new System.Drawing.Size(3, 500);
            this.dSkinDragBar1.TabIndex = 2;
            this.dSkinDragBar1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinDragBar1.TextPadding = 0;
            this.dSkinDragBar1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinPanel1.Controls.Add(this.playList);
            this.dSkinPanel1.Controls.Add(this.dSkinPanel2);
            this.dSkinPanel1.Controls.Add(this.dSkinBaseControl2);
            this.dSkinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinPanel1.Location = new System.Drawing.Point(107, 0);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(193, 500);
            this.dSkinPanel1.TabIndex = 3;
            this.dSkinPanel1.Text = "dSkinPanel1";
            // 
            // playList
            // 
            this.playList.BackColor = System.Drawing.Color.Transparent;
            this.playList.ContextMenuStrip = this.dSkinContextMenuStrip1;
            this.playList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playList.Location = new System.Drawing.Point(0, 66);
            this.playList.Name = "playList";
            this.playList.ScrollBarWidth = 12;
            this.playList.SelectionMode = DSkin.Controls.SelectionModes.MultiSimple;
            this.playList.Size = new System.Drawing.Size(193, 434);
            this.playList.SmoothScroll = true;
            this.playList.TabIndex = 1;
            this.playList.Text = "dSkinListBox1";
            this.playList.Value = 0D;
            this.playList.LayeredPaintEvent += new System.EventHandler<System.Windows.Forms.PaintEventArgs>(this.playList_LayeredPaint);
            this.playList.ItemAdded += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.playList_ItemAdded);
            this.playList.ItemRemoved += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.PlayList_ItemRemoved);
            this.playList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.playList_MouseMove);
            // 
            // dSkinPanel2
            // 
            this.dSkinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel2.Controls.Add(this.dSkinTextBox1);
            this.dSkinPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinPanel2.DUIControls.Add(this.duiIcon6);
            this.dSkinPanel2.DUIControls.Add(this.duiIcon7);
            this.dSkinPanel2.Location = new System.Drawing.Point(0, 35);
            this.dSkinPanel2.Name = "dSkinPanel2";
            this.dSkinPanel2.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel2.RightBottom")));
            this.dSkinPanel2.Size = new System.Drawing.Size(193, 31);
            this.dSkinPanel2.TabIndex = 3;
            this.dSkinPanel2.Text = "dSkinPanel2";
            // 
            // dSkinTextBox1
            // 
            this.dSkinTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinTextBox1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinTextBox1.BitmapCache = false;
            this.dSkinTextBox1.FocusBorderBold = false;
            this.dSkinTextBox1.FocusedBorderColor = System.Drawing.Color.Gainsboro;
            this.dSkinTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinTextBox1.ForeColor = System.Drawing.Color.White;
            this.dSkinTextBox1.HoverBorderColor = System.Drawing.Color.Gainsboro;
            this.dSkinTextBox1.Location = new System.Drawing.Point(29, 3);
            this.dSkinTextBox1.Name = "dSkinTextBox1";
            this.dSkinTextBox1.Size = new System.Drawing.Size(129, 23);
            this.dSkinTextBox1.TabIndex = 0;
            this.dSkinTextBox1.TransparencyKey = System.Drawing.Color.Empty;
            this.dSkinTextBox1.WaterFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinTextBox1.WaterText = "搜索列表歌曲";
            this.dSkinTextBox1.WaterTextOffset = new System.Drawing.Point(2, 3);
            this.dSkinTextBox1.TextChanged += new System.EventHandler(this.dSkinTextBox1_TextChanged);
            this.dSkinTextBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dSkinTextBox1_PreviewKeyDown);
            // 
            // duiIcon6
            // 
            this.duiIcon6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.duiIcon6.DesignModeCanResize = false;
            this.duiIcon6.ForeColor = System.Drawing.Color.White;
            this.duiIcon6.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon6.Icon = DSkin.Common.FontAwesomeChars.fa_search;
            this.duiIcon6.IconSize = 16F;
            this.duiIcon6.Location = new System.Drawing.Point(165, 5);
            this.duiIcon6.Name = "duiIcon6";
            this.duiIcon6.Size = new System.Drawing.Size(21, 19);
            this.duiIcon6.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon6_MouseClick);
            // 
            // duiIcon7
            // 
            this.duiIcon7.DesignModeCanResize = false;
            this.duiIcon7.ForeColor = System.Drawing.Color.White;
            this.duiIcon7.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon7.Icon = DSkin.Common.FontAwesomeChars.fa_laptop;
            this.duiIcon7.IconSize = 16F;
            this.duiIcon7.Location = new System.Drawing.Point(3, 6);
            this.duiIcon7.Name = "duiIcon7";
            this.duiIcon7.Size = new System.Drawing.Size(23, 19);
            this.duiIcon7.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon7_MouseClick);
            // 
            // dSkinBaseControl2
            // 
            this.dSkinBaseControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dSkinBaseControl2.DUIControls.Add(this.duiIcon5);
            this.dSkinBaseControl2.DUIControls.Add(this.duiLabel1);
            this.dSkinBaseControl2.Location = new System.Drawing.Point(0, 0);
            this.dSkinBaseControl2.Name = "dSkinBaseControl2";
            this.dSkinBaseControl2.Size = new System.Drawing.Size(193, 35);
            this.dSkinBaseControl2.TabIndex = 2;
            this.dSkinBaseControl2.Text = "dSkinBaseControl2";
            // 
            // duiIcon5
            // 
            this.duiIcon5.DesignModeCanResize = false;
            this.duiIcon5.ForeColor = System.Drawing.Color.White;
            this.duiIcon5.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon5.Icon = DSkin.Common.FontAwesomeChars.fa_list;
            this.duiIcon5.IconSize = 15F;
            this.duiIcon5.Location = new System.Drawing.Point(7, 11);
            this.duiIcon5.Name = "duiIcon5";
            this.duiIcon5.Size = new System.Drawing.Size(21, 17);
            this.duiIcon5.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon5_MouseClick);
            // 
            // duiLabel1
            // 
            this.duiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.duiLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.duiLabel1.ForeColor = System.Drawing.Color.White;
            this.duiLabel1.Location = new System.Drawing.Point(31, 8);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(147, 20);
            this.duiLabel1.Text = "Dui设计模式";
            // 
            // dSkinContextMenuStrip2
            // 
            this.dSkinContextMenuStrip2.Arrow = System.Drawing.Color.White;
            this.dSkinContextMenuStrip2.Back = System.Drawing.Color.FromArgb(43, 43, 43);
            this.dSkinContextMenuStrip2.BackRadius = 4;
            this.dSkinContextMenuStrip2.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.dSkinContextMenuStrip2.DropDownImageSeparator = System.Drawing.Color.Gray;
            this.dSkinContextMenuStrip2.Fore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip2.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dSkinContextMenuStrip2.ItemAnamorphosis = false;
            this.dSkinContextMenuStrip2.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.ItemBorderShow = false;
            this.dSkinContextMenuStrip2.ItemHover = System.Drawing.Color.FromArgb(65, 65, 65);
            this.dSkinContextMenuStrip2.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.ItemRadius = 4;
            this.dSkinContextMenuStrip2.ItemRadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip2.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.dSkinContextMenuStrip2.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip2.RadiusStyle = DSkin.Common.RoundStyle.None;
            this.dSkinContextMenuStrip2.Size = new System.Drawing.Size(67, 4);
            this.dSkinContextMenuStrip2.SkinAllColor = true;
            this.dSkinContextMenuStrip2.TitleAnamorphosis = false;
            this.dSkinContextMenuStrip2.TitleColor = System.Drawing.Color.Transparent;
            this.dSkinContextMenuStrip2.TitleRadius = 4;
            this.dSkinContextMenuStrip2.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            // 
            // arrow
            // 
            this.arrow.DUIControls.Add(this.duiIcon8);
            this.arrow.Location = new System.Drawing.Point(95, 65);
            this.arrow.Name = "arrow";
            this.arrow.Size = new System.Drawing.Size(22, 33);
            this.arrow.TabIndex = 4;
            this.arrow.Text = "dSkinBaseControl3";
            this.arrow.Visible = false;
            // 
            // duiIcon8
            // 
            this.duiIcon8.DesignModeCanResize = false;
            this.duiIcon8.ForeColor = System.Drawing.Color.Red;
            this.duiIcon8.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon8.Icon = DSkin.Common.FontAwesomeChars.fa_angle_right;
            this.duiIcon8.IconSize = 28F;
            this.duiIcon8.Location = new System.Drawing.Point(-2, 0);
            this.duiIcon8.Name = "duiIcon8";
            this.duiIcon8.Size = new System.Drawing.Size(20, 32);
            this.duiIcon8.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.CanResize = false;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.ClientSize = new System.Drawing.Size(300, 500);
            this.Controls.Add(this.arrow);
            this.Controls.Add(this.dSkinPanel1);
            this.Controls.Add(this.dSkinBaseControl1);
            this.Controls.Add(this.dSkinDragBar1);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(600, 5000);
            this.MinimumSize = new System.Drawing.Size(250, 0);
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(100, -30, -4, -4);
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.dSkinContextMenuStrip1.ResumeLayout(false);
            this.dSkinPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.playList)).EndInit();
            this.dSkinPanel2.ResumeLayout(false);
            this.dSkinPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private DSkin.Controls.DSkinBaseControl dSkinBaseControl1;
        private DSkin.DirectUI.DuiGraphics duiGraphics1;
        private DSkin.Controls.DSkinLinearGradientBrush dSkinLinearGradientBrush1;
        private DSkin.Controls.DSkinPen dSkinPen1;
        private DSkin.DirectUI.DuiIcon duiIcon1;
        private DSkin.DirectUI.DuiIcon duiIcon2;
        private DSkin.DirectUI.DuiIcon duiIcon3;
        private DSkin.DirectUI.DuiTrackBar duiTrackBar1;
        private DSkin.DirectUI.DuiIcon duiIcon4;
        private System.Windows.Forms.Timer timer1;
        private DSkin.Controls.DSkinDragBar dSkinDragBar1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除选中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲排序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 时长ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 定位歌曲ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 歌曲搜索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 背景色ToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem 频谱ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 显示频谱ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 颜色1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 颜色2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 样式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更多音质ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前景色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 正在播放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 背景图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除背景图ToolStripMenuItem;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinListBox playList;
        private DSkin.Controls.DSkinBaseControl dSkinBaseControl2;
        private DSkin.DirectUI.DuiIcon duiIcon5;
        private DSkin.DirectUI.DuiLabel duiLabel1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 添加歌曲ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加目录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 播放模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加到ToolStripMenuItem;
        private DSkin.Controls.DSkinPanel dSkinPanel2;
        private DSkin.Controls.DSkinTextBox dSkinTextBox1;
        private DSkin.DirectUI.DuiIcon duiIcon6;
        private DSkin.DirectUI.DuiIcon duiIcon7;
        private DSkin.Controls.DSkinBaseControl arrow;
        private DSkin.DirectUI.DuiIcon duiIcon8;
    }
}
