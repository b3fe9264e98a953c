/*
 * The main window owns the one TCP connection to the server and swaps a single root panel in and
 * out. On Load it connects using host and port from the [server] section of config.ini. A
 * background thread then reads one JSON object per line and posts each to the UI thread. There
 * JsonLoad handles sign-in and Type 3 itself and forwards everything else to the root panel.
 * Dialogs send requests through SendJSON and read the user's id and flags through the getters.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CadresControlSystem
{
    /// <summary>
    /// Главное окно: держит соединение с сервером и одну корневую панель
    /// </summary>
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private IniFile Config;
        private TcpClient Client;
        private StreamWriter Writer;
        private Thread ReaderThread;
        private Control RootControl;

        /// <summary>
        /// Session state, changed in this class only by JsonLoad and ShowGuestFrame. It stays at 0
        /// with every flag false until a successful sign-in or a guest start.
        /// </summary>
        private int UserID = 0;
        private bool bIsAdmin = false;
        private bool bIsModer = false;
        public bool bIsGuest = false;

        public MainForm()
        {
            InitializeComponent();
            Config = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"));
            SetRootControl(new frame_Authorization());
        }

        public IniFile GetConfig()
        {
            return Config;
        }

        public Control GetRootControl()
        {
            return RootControl;
        }

        public bool IsAdmin()
        {
            return bIsAdmin;
        }

        public bool IsModer()
        {
            return bIsModer;
        }

        public int GetUserID()
        {
            return UserID;
        }

        /// <summary>
        /// Главная панель гостя, без авторизации
        /// </summary>
        public void ShowGuestFrame()
        {
            UserID = 0;
            bIsAdmin = false;
            bIsModer = false;
            bIsGuest = true;
            SetRootControl(new frame_globalpanel());
        }

        /// <summary>
        /// The previous root panel is disposed, so it must not be used after a swap. The window
        /// takes the new panel's size and is centered before the panel is docked to fill it.
        /// AcceptButton is set only while a frame_Authorization is shown.
        /// </summary>
        private void SetRootControl(Control _control)
        {
            if (RootControl != null)
            {
                Controls.Remove(RootControl);
                RootControl.Dispose();
            }
            RootControl = _control;
            ClientSize = _control.Size;
            CenterToScreen();
            _control.Dock = DockStyle.Fill;
            Controls.Add(_control);
            AcceptButton = (_control is frame_Authorization) ? ((frame_Authorization)_control).button_Authorization : null;
        }

        /// <summary>
        /// Отправить сообщение серверу одной строкой JSON
        /// </summary>
        public void SendJSON(dynamic JSON)
        {
            // The cast needs a JObject. Formatting.None keeps the message on one line because
            // messages are separated by newlines, the way ReadServer reads them. AutoFlush on
            // Writer sends each line at once.
            JObject message = JSON;
            Writer.WriteLine(message.ToString(Formatting.None));
        }

        private void Connect()
        {
            string host = Config.GetPrivateString("server", "host");
            string port = Config.GetPrivateString("server", "port");
            try
            {
                // An empty or non-numeric port makes int.Parse throw, which lands in the same
                // catch as a refused connection.
                Client = new TcpClient(host, int.Parse(port));
                Writer = new StreamWriter(Client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                ReaderThread = new Thread(ReadServer) { IsBackground = true };
                ReaderThread.Start(new StreamReader(Client.GetStream(), new UTF8Encoding(false)));
            }
            catch (Exception)
            {
                MessageBox.Show("Сервер " + host + ":" + port + " не отвечает.", "Ошибка подключения", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close is queued rather than called inside the Load handler. Because this is the
                // window passed to Application.Run, closing it ends the program.
                BeginInvoke(new Action(Close));
            }
        }

        private void ReadServer(object _reader)
        {
            StreamReader reader = (StreamReader)_reader;
            try
            {
                string line;
                // This loop runs on the background thread and posts each parsed object with
                // BeginInvoke, so JsonLoad runs on the UI thread in arrival order. A malformed
                // line, a closed socket or a post after the window is gone throws, and the catch
                // ends the thread silently.
                while ((line = reader.ReadLine()) != null)
                {
                    JObject JSON = JObject.Parse(line);
                    BeginInvoke(new Action<JObject>(JsonLoad), JSON);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ответы авторизации и выхода обрабатываются здесь, остальные передаются корневой панели
        /// </summary>
        private void JsonLoad(JObject JSON)
        {
            // "Result" is read with bool.Parse on its text, so a JSON true, whose text is "True",
            // is accepted.
            switch ((int)JSON["Type"])
            {
                case (int)EQueriesType.Authorization:
                    if (bool.Parse(JSON["Result"].ToString()))
                    {
                        UserID = (int)JSON["UserID"];
                        bIsAdmin = bool.Parse(JSON["IsAdmin"].ToString());
                        bIsModer = bool.Parse(JSON["IsModer"].ToString());
                        bIsGuest = false;
                        SetRootControl(new frame_globalpanel());
                    }
                    else
                    {
                        MessageBox.Show(JSON["Message"].ToString(), "Авторизация", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // Resets the session to signed-out and goes back to the authorization panel.
                case 3:
                    UserID = 0;
                    bIsAdmin = false;
                    bIsModer = false;
                    bIsGuest = false;
                    Text = "Авторизация";
                    SetRootControl(new frame_Authorization());
                    break;
                default:
                    // Messages are dropped whenever the root panel is not a MasterControl.
                    if (RootControl is MasterControl)
                        ((MasterControl)RootControl).JsonLoad(JSON);
                    break;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Connect();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Client stays null if connecting failed. Closing it also breaks the pending read in
            // ReadServer.
            if (Client != null)
                Client.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 190);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Авторизация";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
