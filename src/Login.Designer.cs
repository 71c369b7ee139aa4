using Guna.UI2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Login_HWID
{
    public class Login : Form
    {
        public static int x, y;
        public static string ApiUrl = Environment.GetEnvironmentVariable("LICENSING_API") ?? "https://licensing.example/API/execute.php";
        private Guna2Button LoginBTN;
        private Guna2Elipse guna2Elipse1;
        private Guna2TextBox Password;
        private LinkLabel linkLabel1;
        private Guna2Elipse guna2Elipse2;
        public Guna2TextBox Username;
        private Label label1;
        private Label label9;
        private Panel panel1;
        private Label label2;
        private Label label4;
        private Label label3;
        private bool formTasiniyor = false;
        private Point baslangicNoktasi = new Point(0, 0);
        private System.ComponentModel.IContainer components = null;
        public Login()
        {
            InitializeComponent();
        }
        private void LoginBTN_Click(object sender, EventArgs e)
        {

            LoginBTN.Text = "Yükleniyor...";
            try
            {
                if (Execute("accessAccount", "userName=" + Uri.EscapeDataString(Username.Text) + "&password=" + Uri.EscapeDataString(Password.Text) + "&registerKey=YOUR_REGISTER_KEY") == 1)
                {
                    Username.Text = Username.Text;
                    System.Net.WebClient client = new System.Net.WebClient();
                    string premiumdurumu = client.DownloadString(ApiUrl + "?action=isPremium&userName=" + Uri.EscapeDataString(Username.Text));
                    string whitelist = client.DownloadString(ApiUrl + "?action=whitelist&userName=" + Uri.EscapeDataString(Username.Text));

                    if (premiumdurumu == "PREMIUM")
                    {
                        HWIDReset();
                        HWIDAllowed();
                        GETIP();
                    }
                    else if (premiumdurumu == "BANNED")
                    {
                        MessageBox.Show("Banlanmışsınız. Bizimle iletişime geçebilirsiniz!", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LoginBTN.Text = "Login";
                    }
                    else if (premiumdurumu == "FREE")
                    {
                        MessageBox.Show("Kullanım süreniz sona ermiştir. Sürenizi uzatmak için bizimle iletişime geçebilirsiniz.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LoginBTN.Text = "Giriş yap";
                    }
                    else
                    {
                    Application.Exit();
                }
            }
            }
            catch (Exception)
            {
                MessageBox.Show("Çevrimdışı, lütfen bizimle iletişime geçin. ", "SERVER ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoginBTN.Text = "Giriş yap";
            }
        }
        private static string para3()
        {
            string cpuId = "";
            using (ManagementObjectCollection.ManagementObjectEnumerator cpuEnum = new ManagementObjectSearcher("Select * From Win32_processor").Get().GetEnumerator())
            {
                while (cpuEnum.MoveNext())
                {
                    ManagementObject cpu = (ManagementObject)cpuEnum.Current;
                    cpuId = cpu["ProcessorID"].ToString();
                }
            }
            ManagementObject diskDrive = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            diskDrive.Get();
            string drive = diskDrive["VolumeSerialNumber"].ToString();

            string hwid = cpuId + drive;

            return hwid;
        }
        public static string StringToHex(string input)
        {
            var sb = new StringBuilder();

            foreach (char t in input)
            {
                sb.Append(Convert.ToInt32(t).ToString("x")); //simple integer to hex
            }

            return sb.ToString();
        }
       
        private void HWIDReset()
        {
            try
            {
                string g = ApiUrl + "?action=sendhwid&userName=" + Uri.EscapeDataString(Username.Text) + "&registerKey=" + Uri.EscapeDataString(para3());
                System.Net.WebClient client = new System.Net.WebClient();
                string hwid = client.DownloadString(ApiUrl + "?action=hwid&userName=" + Uri.EscapeDataString(Username.Text));

                if (hwid == "RESET")
                {
                    System.Net.WebClient client2 = new System.Net.WebClient();
                    client2.DownloadString(g);
                    MessageBox.Show(Username.Text + " Harika hesabınız onaylandı. Kullanmaya başlayabilirsiniz.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Impossible to get");
                Application.Exit();
            }
        }

        private void HWIDAllowed()
        {
            string a = para3();
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                string hwid = client.DownloadString(ApiUrl + "?action=hwid&userName=" + Uri.EscapeDataString(Username.Text));

                if (hwid == a)
                {
                    AllowAccess();
                }
                else
                {
                    MessageBox.Show("Bu hesap başka bir bilgisayarda kayıtlı!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Çevrimdışı, lütfen bizimle iletişime geçin.", "SERVER ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void GETIP()
        {
            try
            {
                string IP = new WebClient().DownloadString("http://ipinfo.io/ip");
                new WebClient().DownloadString(ApiUrl + "?action=GETIP&userName=" + Uri.EscapeDataString(Username.Text));
                new WebClient().DownloadString(ApiUrl + "?action=IP&userName=" + Uri.EscapeDataString(Username.Text) + "&IP=" + Uri.EscapeDataString(IP));
            }
            catch (Exception)
            {
                MessageBox.Show("Impossible to get / change IP");
                Application.Exit();
            }
        }


        public static int Execute(string action, string args)
        {


            WebClient webClient = new WebClient();
            string webURI = ApiUrl;
            string parameters = "?action=" + action;
            string connectionArgument = "&" + args;
            string query = webURI + parameters + connectionArgument;
            string answer = webClient.DownloadString(query);


            if (answer == null)
            {
                return 0;
            }
            if (!answer.StartsWith("LOGIN_GOOD"))
            {
                CheckError(answer);
                return 0;
            }

            return 1;
        }

        public static void RaiseError(string error)
        {
            MessageBox.Show(error, "Oops..", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static int CheckError(string error)
        {
            Dictionary<string, string> errors_list = new Dictionary<string, string>
            {
                ["MISSING_PARAMETERS"] = "Lütfen Boş Bırakmayın!",
                ["INVALID_KEY"] = "The registration key is not valid",
                ["USERNAME_TOO_SHORT"] = "Your username is too short",
                ["PASSWORD_TOO_SHORT"] = "Your password is too short",
                ["USERNAME_TAKEN"] = "The username you choose is already taken",
                ["PASSWORDS_NOT_MATCH"] = "Passwords do not match",
                ["USER_BANNED"] = "You are banned.",
                ["NO_ACTION"] = "No action",
                ["NOT_ENOUGH_PRIVILEGES"] = "You do not have enough privileges",
                ["INVALID_CREDENTIALS"] = "Kullanıcı Adı Veya Şifre Yanlış"
            };

            // there's an error!
            if (error.StartsWith("FUCK"))
            {
                string error_message = "Undefined error";
                string[] solved_errors = error.Split(':');
                if (solved_errors.Length == 2)
                {
                    if (errors_list.ContainsKey(solved_errors[1]))
                    {
                        error_message = errors_list[solved_errors[1]];
                    }
                }

                RaiseError(error_message);
                return 1;
            }
            else
            {
                RaiseError(error);
                return 0;
            }
        }

        private void textBoxUsername_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                LoginBTN_Click(null, null);
        }

        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                LoginBTN_Click(null, null);
        }

        private void AllowAccess()
        {
            System.Net.WebClient istek = new System.Net.WebClient();
            string wl = istek.DownloadString(ApiUrl + "?action=whitelist&userName=" + Uri.EscapeDataString(Username.Text));
            string bitistarihi = istek.DownloadString(ApiUrl + "?action=bitist&userName=" + Uri.EscapeDataString(Username.Text));
            string IPAdresi = istek.DownloadString(ApiUrl + "?action=GETIP&userName=" + Uri.EscapeDataString(Username.Text));
            string sociallink = istek.DownloadString(ApiUrl + "?action=user&userName=" + Uri.EscapeDataString(Username.Text));
            Main form = new Main();
            form.Show();
            form.label7.Text = wl;
            form.label14.Text = bitistarihi;
            form.label11.Text = IPAdresi;
            form.label12.Text = sociallink;
            form.label24.Text = sociallink;
            this.Hide();
        }

        public static Point newpoint = new Point();
        private void xMouseDown(object sender, MouseEventArgs e)
        {
            x = Control.MousePosition.X - this.Location.X;
            y = Control.MousePosition.Y - this.Location.Y;

        }

        private void xMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                newpoint = Control.MousePosition;
                newpoint.X -= x;
                newpoint.Y -= y;
                this.Location = newpoint;
            }
        }


        private void Login_Load(object sender, EventArgs e)
        {
            Password.PasswordChar = '*';

        }
        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Yönetim ile iletişime geçebilir yeni şifre talebinde bulunabilirsiniz.", "Şifrenizi mi unuttunuz?");
        }

        private void label6_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void label5_Click_1(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void label1_MouseHover(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void Login_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void Login_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void Login_MouseLeave(object sender, EventArgs e)
        {

        }

        private void Login_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void panel1_MouseDown_1(object sender, MouseEventArgs e)
        {
            formTasiniyor = true;
            baslangicNoktasi = new Point(e.X, e.Y);
        }

        private void panel1_MouseMove_1(object sender, MouseEventArgs e)
        {
            if (formTasiniyor)
            {
                // Mouse'un hareket ettiği noktayı hesaplayalım
                Point yeniNokta = this.PointToScreen(e.Location);

                // Yeni noktaya formu taşıyalım
                this.Location = new Point(yeniNokta.X - baslangicNoktasi.X, yeniNokta.Y - baslangicNoktasi.Y);
            }
        }

        private void panel1_MouseUp_1(object sender, MouseEventArgs e)
        {
            formTasiniyor = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            LoginBTN = new Guna2Button();
            guna2Elipse1 = new Guna2Elipse(components);
            Username = new Guna2TextBox();
            Password = new Guna2TextBox();
            linkLabel1 = new LinkLabel();
            guna2Elipse2 = new Guna2Elipse(components);
            label1 = new Label();
            label9 = new Label();
            panel1 = new Panel();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // LoginBTN
            // 
            LoginBTN.BackColor = Color.FromArgb(50, 0, 128);
            LoginBTN.CheckedState.Parent = LoginBTN;
            LoginBTN.CustomImages.Parent = LoginBTN;
            LoginBTN.FillColor = Color.Black;
            LoginBTN.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            LoginBTN.ForeColor = Color.White;
            LoginBTN.HoverState.Parent = LoginBTN;
            LoginBTN.Location = new Point(52, 263);
            LoginBTN.Name = "LoginBTN";
            LoginBTN.ShadowDecoration.Parent = LoginBTN;
            LoginBTN.Size = new Size(294, 34);
            LoginBTN.TabIndex = 0;
            LoginBTN.Text = "Giriş Yap";
            LoginBTN.Click += LoginBTN_Click;
            // 
            // guna2Elipse1
            // 
            guna2Elipse1.TargetControl = this;
            // 
            // Username
            // 
            Username.BackColor = Color.FromArgb(255, 128, 128);
            Username.Cursor = Cursors.IBeam;
            Username.DefaultText = "";
            Username.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            Username.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            Username.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            Username.DisabledState.Parent = Username;
            Username.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            Username.FillColor = Color.FromArgb(238, 238, 238);
            Username.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            Username.FocusedState.Parent = Username;
            Username.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            Username.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            Username.HoverState.Parent = Username;
            Username.Location = new Point(52, 134);
            Username.Margin = new Padding(4, 4, 4, 4);
            Username.Name = "Username";
            Username.PasswordChar = '\0';
            Username.PlaceholderText = "";
            Username.SelectedText = "";
            Username.ShadowDecoration.Parent = Username;
            Username.Size = new Size(294, 37);
            Username.TabIndex = 2;
            Username.TextAlign = HorizontalAlignment.Center;
            Username.KeyDown += textBoxUsername_KeyDown;
            // 
            // Password
            // 
            Password.BackColor = Color.FromArgb(238, 238, 238);
            Password.Cursor = Cursors.IBeam;
            Password.DefaultText = "";
            Password.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            Password.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            Password.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            Password.DisabledState.Parent = Password;
            Password.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            Password.FillColor = Color.FromArgb(238, 238, 238);
            Password.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            Password.FocusedState.Parent = Password;
            Password.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            Password.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            Password.HoverState.Parent = Password;
            Password.Location = new Point(52, 193);
            Password.Margin = new Padding(4, 4, 4, 4);
            Password.Name = "Password";
            Password.PasswordChar = '\0';
            Password.PlaceholderText = "";
            Password.SelectedText = "";
            Password.ShadowDecoration.Parent = Password;
            Password.Size = new Size(294, 37);
            Password.TabIndex = 4;
            Password.TextAlign = HorizontalAlignment.Center;
            Password.KeyDown += textBoxPassword_KeyDown;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.LinkColor = Color.Black;
            linkLabel1.Location = new Point(49, 234);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(112, 13);
            linkLabel1.TabIndex = 8;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Şifrenizi mi unuttunuz?";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // guna2Elipse2
            // 
            guna2Elipse2.BorderRadius = 27;
            guna2Elipse2.TargetControl = LoginBTN;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 162);
            label1.Location = new Point(452, 16);
            label1.Name = "label1";
            label1.Size = new Size(20, 21);
            label1.TabIndex = 9;
            label1.Text = "X";
            label1.Click += label1_Click;
            label1.MouseHover += label1_MouseHover;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("ACETONE", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(45, 65);
            label9.Name = "label9";
            label9.Size = new Size(307, 42);
            label9.TabIndex = 13;
            label9.Text = "PREMIUM HACK LOGIN";
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(239, 239, 239);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(-79, -7);
            panel1.Name = "panel1";
            panel1.Size = new Size(519, 45);
            panel1.TabIndex = 14;
            panel1.MouseDown += panel1_MouseDown_1;
            panel1.MouseMove += panel1_MouseMove_1;
            panel1.MouseUp += panel1_MouseUp_1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label2.Location = new Point(90, 19);
            label2.Name = "label2";
            label2.Size = new Size(132, 16);
            label2.TabIndex = 10;
            label2.Text = "Premium Hack Login";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label3.Location = new Point(49, 117);
            label3.Name = "label3";
            label3.Size = new Size(85, 13);
            label3.TabIndex = 15;
            label3.Text = "Kullanıcı Adınız";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label4.Location = new Point(49, 176);
            label4.Name = "label4";
            label4.Size = new Size(45, 13);
            label4.TabIndex = 16;
            label4.Text = "Şifreniz";
            // 
            // Login
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(405, 340);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(panel1);
            Controls.Add(label9);
            Controls.Add(linkLabel1);
            Controls.Add(Password);
            Controls.Add(Username);
            Controls.Add(LoginBTN);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ExtremeLogin";
            Load += Login_Load;
            MouseDown += Login_MouseDown;
            MouseLeave += Login_MouseLeave;
            MouseMove += Login_MouseMove;
            MouseUp += Login_MouseUp;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
