// Stand-in of the host player's API: the signed-in member; sign-in is a plain form that takes a user name.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LYPlayer
{
    public class Member
    {
        internal Member(string userName)
        {
            UserName = userName;
            foreach (char c in userName)
            {
                Uid = (Uid * 31 + c) & 0x7FFFFFF;
            }
            Avatar = new Bitmap(64, 64);
            using (var g = Graphics.FromImage(Avatar))
            using (var font = new Font(FontFamily.GenericSansSerif, 28))
            {
                g.Clear(Color.FromArgb(255, 80 + Uid % 120, 80 + Uid / 7 % 120, 80 + Uid / 49 % 120));
                TextRenderer.DrawText(g, userName.Substring(0, 1).ToUpper(), font, new Rectangle(0, 0, 64, 64), Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        public int Uid { get; private set; }
        public string UserName { get; private set; }
        public Image Avatar { get; private set; }
    }

    public static class MemberManager
    {
        public static Member Member { get; private set; }

        public static event EventHandler Logined;
        public static event EventHandler Logouted;

        internal static void Login(Member member)
        {
            Member = member;
            Logined?.Invoke(null, EventArgs.Empty);
        }

        public static void Logout()
        {
            Member = null;
            Logouted?.Invoke(null, EventArgs.Empty);
        }
    }

    internal class LoginForm : Form
    {
        private readonly TextBox userName = new TextBox { Left = 12, Top = 36, Width = 220 };

        public LoginForm()
        {
            Text = "登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(244, 104);
            var ok = new Button { Text = "登录", Left = 76, Top = 68, Width = 80 };
            var cancel = new Button { Text = "取消", Left = 162, Top = 68, Width = 70, DialogResult = DialogResult.Cancel };
            ok.Click += (a, b) =>
            {
                if (userName.Text.Trim() != "")
                {
                    MemberManager.Login(new Member(userName.Text.Trim()));
                    Close();
                }
            };
            Controls.Add(new Label { Text = "用户名：", Left = 12, Top = 12, AutoSize = true });
            Controls.Add(userName);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
