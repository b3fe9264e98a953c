/*
 * Login panel that takes a user name and password and sends them to the server as a JSON
 * Authorization request through SendJson. The password is sent only as the SHA-1 hex digest of its
 * UTF-8 bytes. The user name is stored in the "login"/"name" config entry and read back into the
 * box by BeginPlay. Cancel closes the parent form, and the guest button, hidden by default, asks
 * the parent form for the guest frame.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CadresControlSystem;
using Newtonsoft.Json.Linq;

namespace CadresControlSystem
{
    public class frame_Authorization : MasterControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox_UserName;
        private TextBox textBox_Password;
        private Button button_EnterAsGuest;
        private CheckBox checkBox_SaveUserName;
        private Label label_UserName;
        private Label label_Password;
        private Panel panel_Top;
        private Panel panel_Bottom;
        private Button button_Abord;
        public Button button_Authorization;

        

        public frame_Authorization()
        {
            InitializeComponent();
        }

        private void button_Login_Click(object sender, EventArgs e)
		{
            // Hashing the UTF-8 bytes of the password with SHA-1 gives 20 bytes.
            var hash = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(this.textBox_Password.Text));
            

            dynamic request = new JObject();
			request.Type = EQueriesType.Authorization;
			request.UserName = this.textBox_UserName.Text;
			// Each byte becomes two lowercase hex digits ("x2"), so byte 0x0A becomes "0a" and the
			// whole string is 40 characters long.
			request.Password = string.Concat(from b in hash select b.ToString("x2"));
			

            SendJson(request);

            // The name is stored right after sending, whatever the state of checkBox_SaveUserName,
            // which is hidden and disabled anyway.
            GetParentForm().GetConfig().WritePrivateString("login", "name", textBox_UserName.Text);


        }
		private void button_Abord_Click(object sender, EventArgs e)
		{
			this.ParentForm.Close();
		}

        private void button_EnterAsGuest_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is shown in a message box with its full text.
                GetParentForm().ShowGuestFrame();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
         }

        protected override void BeginPlay()
        {
            // Fills the box with the name saved by button_Login_Click.
            textBox_UserName.Text = GetParentForm().GetConfig().GetPrivateString("login", "name");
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.button_EnterAsGuest = new System.Windows.Forms.Button();
            this.checkBox_SaveUserName = new System.Windows.Forms.CheckBox();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.button_Authorization = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.button_Abord = new System.Windows.Forms.Button();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(24, 41);
            this.textBox_UserName.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(228, 23);
            this.textBox_UserName.TabIndex = 0;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(24, 91);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(228, 23);
            this.textBox_Password.TabIndex = 1;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // button_EnterAsGuest
            // 
            this.button_EnterAsGuest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_EnterAsGuest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_EnterAsGuest.Location = new System.Drawing.Point(139, 0);
            this.button_EnterAsGuest.Margin = new System.Windows.Forms.Padding(4);
            this.button_EnterAsGuest.Name = "button_EnterAsGuest";
            this.button_EnterAsGuest.Size = new System.Drawing.Size(225, 34);
            this.button_EnterAsGuest.TabIndex = 2;
            this.button_EnterAsGuest.Text = "Войти гостем";
            this.button_EnterAsGuest.UseVisualStyleBackColor = true;
            this.button_EnterAsGuest.Visible = false;
            this.button_EnterAsGuest.Click += new System.EventHandler(this.button_EnterAsGuest_Click);
            // 
            // checkBox_SaveUserName
            // 
            this.checkBox_SaveUserName.AutoSize = true;
            this.checkBox_SaveUserName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_SaveUserName.Enabled = false;
            this.checkBox_SaveUserName.Location = new System.Drawing.Point(28, 121);
            this.checkBox_SaveUserName.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_SaveUserName.Name = "checkBox_SaveUserName";
            this.checkBox_SaveUserName.Size = new System.Drawing.Size(224, 21);
            this.checkBox_SaveUserName.TabIndex = 3;
            this.checkBox_SaveUserName.Text = "Запомнить имя пользователя";
            this.checkBox_SaveUserName.UseVisualStyleBackColor = true;
            this.checkBox_SaveUserName.Visible = false;
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(24, 20);
            this.label_UserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(135, 17);
            this.label_UserName.TabIndex = 4;
            this.label_UserName.Text = "Имя пользователя:";
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(24, 70);
            this.label_Password.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(104, 17);
            this.label_Password.TabIndex = 5;
            this.label_Password.Text = "Ключ доступа:";
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.button_Authorization);
            this.panel_Top.Controls.Add(this.label_UserName);
            this.panel_Top.Controls.Add(this.label_Password);
            this.panel_Top.Controls.Add(this.textBox_UserName);
            this.panel_Top.Controls.Add(this.textBox_Password);
            this.panel_Top.Controls.Add(this.checkBox_SaveUserName);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(364, 156);
            this.panel_Top.TabIndex = 6;
            // 
            // button_Authorization
            // 
            this.button_Authorization.Location = new System.Drawing.Point(269, 41);
            this.button_Authorization.Name = "button_Authorization";
            this.button_Authorization.Size = new System.Drawing.Size(73, 73);
            this.button_Authorization.TabIndex = 6;
            this.button_Authorization.Text = "Войти";
            this.button_Authorization.UseVisualStyleBackColor = true;
            this.button_Authorization.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.button_EnterAsGuest);
            this.panel_Bottom.Controls.Add(this.button_Abord);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 156);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(364, 34);
            this.panel_Bottom.TabIndex = 7;
            // 
            // button_Abord
            // 
            this.button_Abord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Abord.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_Abord.Location = new System.Drawing.Point(0, 0);
            this.button_Abord.Margin = new System.Windows.Forms.Padding(4);
            this.button_Abord.Name = "button_Abord";
            this.button_Abord.Size = new System.Drawing.Size(139, 34);
            this.button_Abord.TabIndex = 3;
            this.button_Abord.Text = "Отмена";
            this.button_Abord.UseVisualStyleBackColor = true;
            this.button_Abord.Click += new System.EventHandler(this.button_Abord_Click);
            // 
            // frame_Authorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.panel_Top);
            this.Controls.Add(this.panel_Bottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "frame_Authorization";
            this.Size = new System.Drawing.Size(364, 190);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
