using System.Drawing;
using System.Windows.Forms;

namespace Login_HWID
{
    public class Main : Form
    {
        public Label label7;
        public Label label14;
        public Label label11;
        public Label label12;
        public Label label24;
        public Main()
        {
            InitializeComponent();
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            label7 = new Label();
            label14 = new Label();
            label11 = new Label();
            label12 = new Label();
            label24 = new Label();
            SuspendLayout();
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(24, 24);
            label7.Name = "label7";
            label7.TabIndex = 0;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(24, 54);
            label14.Name = "label14";
            label14.TabIndex = 1;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(24, 84);
            label11.Name = "label11";
            label11.TabIndex = 2;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(24, 114);
            label12.Name = "label12";
            label12.TabIndex = 3;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(24, 144);
            label24.Name = "label24";
            label24.TabIndex = 4;
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(405, 190);
            Controls.Add(label24);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(label14);
            Controls.Add(label7);
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Main";
            FormClosed += Main_FormClosed;
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
