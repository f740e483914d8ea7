/*
 * Overlay panel for typing a short comment tied to the current track position and posting it to
 * the service. A click on the send button, or Return while the control has the key event, calls
 * Send. For a logged-in member, Send encrypts and percent-escapes the track title, artist, user
 * id, text and user name, adds the play position, disables the input area and posts on a
 * background thread. The reply is handled back on the UI thread: on success the text goes to
 * Plugin.AddBarrageItem, and in every case the button label is restored and input re-enabled. The
 * close icon only hides the panel.
 */
namespace MellaVia
{
    using DSkin;
    using DSkin.Common;
    using DSkin.DirectUI;
    using DSkin.Forms;
    using LYPlayer;
    using Newtonsoft.Json.Linq;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class InputBox : DuiBaseControl
    {
        private IContainer components = null;
        private DuiIcon duiIcon1;
        private DuiBaseControl duiBaseControl1;
        private DuiTextBox duiTextBox1;
        private DuiButton duiButton1;

        public InputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Receives successful posts; Send dereferences it on the success path, so it must be
        /// assigned before sending (Plugin.Initialize does this).
        /// </summary>
        public Plugin Plugin { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void duiButton1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            this.Send();
        }

        private void duiIcon1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            this.Visible = false;
        }

        private void InitializeComponent()
        {
            this.duiIcon1 = new DuiIcon();
            this.duiBaseControl1 = new DuiBaseControl();
            this.duiTextBox1 = new DuiTextBox();
            this.duiButton1 = new DuiButton();
            this.SuspendLayout();
            this.duiIcon1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.duiIcon1.DesignModeCanResize = false;
            this.duiIcon1.ForeColor = Color.White;
            this.duiIcon1.Icon = FontAwesomeChars.fa_times;
            this.duiIcon1.Location = new Point(468, 6);
            this.duiIcon1.Name = "duiIcon1";
            this.duiIcon1.Size = new Size(23, 23);
            this.duiIcon1.MouseClick += new EventHandler<DuiMouseEventArgs>(this.duiIcon1_MouseClick);
            this.duiBaseControl1.Anchor = AnchorStyles.None;
            this.duiBaseControl1.AutoSize = false;
            this.duiBaseControl1.Borders.AllColor = Color.Gray;
            this.duiBaseControl1.Borders.BottomColor = Color.Gray;
            this.duiBaseControl1.Borders.LeftColor = Color.Gray;
            this.duiBaseControl1.Borders.RightColor = Color.Gray;
            this.duiBaseControl1.Borders.TopColor = Color.Gray;
            this.duiBaseControl1.Controls.Add(this.duiTextBox1);
            this.duiBaseControl1.Controls.Add(this.duiButton1);
            this.duiBaseControl1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.duiBaseControl1.Location = new Point(72, 35);
            this.duiBaseControl1.Name = "duiBaseControl1";
            this.duiBaseControl1.Size = new Size(344, 44);
            this.duiTextBox1.AutoSize = false;
            this.duiTextBox1.BackColor = Color.Transparent;
            this.duiTextBox1.Controls.Add(this.duiTextBox1.InnerScrollBar);
            this.duiTextBox1.Cursor = Cursors.IBeam;
            this.duiTextBox1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.duiTextBox1.ForeColor = Color.White;
            this.duiTextBox1.Location = new Point(13, 7);
            this.duiTextBox1.MaxLength = 50;
            this.duiTextBox1.MouseEventBubble = false;
            this.duiTextBox1.Name = "duiTextBox1";
            this.duiTextBox1.SelectionBackColor = Color.RoyalBlue;
            this.duiTextBox1.Size = new Size(248, 29);
            this.duiTextBox1.TextChanged += new EventHandler(this.duiTextBox1_TextChanged);
            this.duiButton1.AdaptImage = true;
            this.duiButton1.BaseColor = Color.Black;
            this.duiButton1.ButtonStyle = ButtonStyles.OnlyTransparent;
            this.duiButton1.Enabled = false;
            this.duiButton1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.duiButton1.ForeColor = Color.White;
            this.duiButton1.HoverColor = Color.Empty;
            this.duiButton1.Location = new Point(266, 8);
            this.duiButton1.Name = "duiButton1";
            this.duiButton1.PressColor = Color.Empty;
            this.duiButton1.RoundStyle = RoundStyle.None;
            this.duiButton1.Size = new Size(72, 29);
            this.duiButton1.Text = "发送弹幕";
            this.duiButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.duiButton1.MouseClick += new EventHandler<DuiMouseEventArgs>(this.duiButton1_MouseClick);
            this.BackColor = Color.FromArgb(150, 0, 0, 0);
            this.Controls.Add(this.duiIcon1);
            this.Controls.Add(this.duiBaseControl1);
            this.Size = new Size(497, 110);
            this.ResumeLayout();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return sends only when the text is non-empty, the same rule duiTextBox1_TextChanged
            // uses to enable the button.
            if ((e.KeyCode == Keys.Return) && !string.IsNullOrEmpty(this.duiTextBox1.Text))
            {
                this.Send();
            }
        }

        private void Send()
        {
            if (MemberManager.Member != null)
            {
                string song = MainPlayer.Instance.MusicCore.TagsInfo.Title;
                string singer = MainPlayer.Instance.MusicCore.TagsInfo.Artist;
                song = Uri.EscapeDataString(DESEncrypt.DesEncrypt(song.Trim()));
                // Artist is encrypted only when non-empty; a null or empty artist goes into the
                // form as an empty singer= value.
                if (!string.IsNullOrEmpty(singer))
                {
                    singer = Uri.EscapeDataString(DESEncrypt.DesEncrypt(singer.Trim()));
                }
                // Position in whole milliseconds, truncated: a CurrentTime of 12.3456 becomes
                // 12345.
                int startTime = (int) (MainPlayer.Instance.MusicCore.CurrentTime * 1000.0);
                string uid = Uri.EscapeDataString(DESEncrypt.DesEncrypt(MemberManager.Member.Uid.ToString()));
                string content = Uri.EscapeDataString(DESEncrypt.DesEncrypt(this.duiTextBox1.Text));
                string userName = Uri.EscapeDataString(DESEncrypt.DesEncrypt(MemberManager.Member.UserName));
                // Disabling the container blocks both the textbox and the button until the reply
                // is handled, so the same text cannot be posted twice meanwhile.
                this.duiBaseControl1.Enabled = false;
                this.duiButton1.Text = "发送中";
                new Thread(delegate () {
                    try
                    {
                        // PostWebRequest catches its own errors and returns an empty string, so a
                        // network failure surfaces here as a JToken.Parse exception, caught below.
                        string strDoc = Plugin.PostWebRequest(MainPlayer.ServiceWeb + "/Barrage/SendBarrages", $"song={song}&singer={singer}&startTime={startTime}&uid={uid}&content={content}&userName={userName}", Encoding.GetEncoding("gb2312"));
                        JToken token = JToken.Parse(strDoc);
                        this.Invoke(new MethodInvoker(delegate {
                            // A reply whose error field is not "0" shows the server message and
                            // leaves the typed text in place.
                            if (token["error"].ToString() != "0")
                            {
                                DSkinMessageBox.Show(token["message"].ToString());
                            }
                            else
                            {
                                // The item is added at the position read now, after the round
                                // trip, rather than at the startTime that was posted.
                                this.Plugin.AddBarrageItem(this.duiTextBox1.Text, (int) (MainPlayer.Instance.MusicCore.CurrentTime * 1000.0));
                            }
                            this.duiButton1.Text = "发送弹幕";
                            this.duiBaseControl1.Enabled = true;
                        }));
                    }
                    catch (Exception)
                    {
                        this.Invoke(new MethodInvoker(delegate {
                            this.duiButton1.Text = "发送弹幕";
                            this.duiBaseControl1.Enabled = true;
                            DSkinMessageBox.Show("发送失败！");
                        }));
                    }
                }) { 
                    // A background thread does not keep the process alive when the application
                    // exits.
                    IsBackground = true,
                    Name = "发送弹幕"
                }.Start();
            }
            else
            {
                // Without a member nothing is sent; the login form is shown instead.
                MainPlayer.Instance.ShowLoginForm();
            }
        }

        private void duiTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.duiButton1.Enabled = !string.IsNullOrEmpty(this.duiTextBox1.Text);
        }
    }
}
