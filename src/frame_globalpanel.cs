/*
 * Main window panel: a top bar of page buttons plus a log-out button, a title strip for
 * page-supplied sub-buttons, and a content container that holds one page at a time. BeginPlay
 * clears the form caption, shows four of the page buttons only when the parent form reports
 * IsAdmin or IsModer, and fills the version label from the running assembly. Each page button
 * disposes the current page and docks a new one into the container. JsonLoad forwards incoming
 * JSON to whatever page is current. Pages can fill the title strip through
 * AddButtonToSubButtonPanel and empty it with ClearSubButtonPanel.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{   
    /// <summary>
    /// Класс главной панели
    /// </summary>
    public class frame_globalpanel : MasterControl
    {
        private IContainer components;
        private Panel panel_TopContainer;
        private Button button_LogOut;
        private Panel panel_RootContentBrowser;
        /// <summary>
        /// Strip for sub-buttons that pages add; the designer starts it hidden, so it appears only
        /// once a button has been added.
        /// </summary>
        private Panel panel_TitleContentBrowser;
        private Panel panel3;
        private Panel panel_SpecButtonPanel;
        private Button button_Worker;
        private Button button_Exams;
        private Button button_Results;
        private Button button_QuestionsBase;
        /// <summary>
        /// Holds the current page as its first child; JsonLoad and every page button rely on index
        /// 0 being that page.
        /// </summary>
        public Panel panel_ContainerContentBrowser;
        private Button button_TestsConfigurator;
        private Button button_handbook;
        private Label label_version;

        public frame_globalpanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base BeginPlay runs first, before the role checks read the parent form.
        /// </summary>
        protected override void BeginPlay()
        {
            base.BeginPlay();

            GetParentForm().Text = "";

            // Users, question base, tests configurator and handbook need IsAdmin or IsModer;
            // exams, results and log-out keep their designer visibility for every user.
            this.button_QuestionsBase.Visible = this.GetParentForm().IsAdmin() || this.GetParentForm().IsModer();
            this.button_TestsConfigurator.Visible = this.GetParentForm().IsAdmin() || this.GetParentForm().IsModer();
            this.button_Worker.Visible = this.GetParentForm().IsAdmin() || this.GetParentForm().IsModer();
            this.button_handbook.Visible = this.GetParentForm().IsAdmin() || this.GetParentForm().IsModer();

            // Takes FileVersion and LegalCopyright from the file version resource of the executing
            // assembly, so the label follows the build rather than the designer text.
            FileVersionInfo fviMyApp = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            this.label_version.Text = "Version: " + fviMyApp.FileVersion +" | "+ fviMyApp.LegalCopyright;
        }

        /// <summary>
        /// The base class handles the JSON first, then it is passed to the current page; with no
        /// MasterControl in the container the message stops here.
        /// </summary>
        public override void JsonLoad(JObject JSON)
        {
            base.JsonLoad(JSON);

            if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
            {
                ((MasterControl)panel_ContainerContentBrowser.Controls[0]).JsonLoad(JSON);
            }
        }

        /// <summary>
        /// Used for hover feedback on the top bar buttons: white text while hovered, and dark gray
        /// (64, 64, 64) on leave to match the designer ForeColor. The hover background comes from
        /// FlatAppearance.MouseOverBackColor, not from here.
        /// </summary>
        void ButtonMouseEnter(Button _btn, bool _enter)
        {
            if (_enter == true)
            {
                _btn.ForeColor = Color.White;
            }
            else
            {
                _btn.ForeColor = Color.FromArgb(64, 64, 64);
            }
        }

        /// <summary>
        /// Shared by all seven top bar buttons; the cast assumes the sender is a Button.
        /// </summary>
        void button_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Button _btn = (Button)sender;

            ButtonMouseEnter(_btn, true);
        }

        void button_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Button _btn = (Button)sender;

            ButtonMouseEnter(_btn, false);
        }

        /// <summary>
        /// Disposing a child also removes it from Controls, so the loop keeps disposing index 0
        /// until the count reaches zero; a foreach over the collection would be changed while it is
        /// enumerated.
        /// </summary>
        public void ClearSubButtonPanel()
        {
            this.panel_TitleContentBrowser.Visible = false;
            while (this.panel_TitleContentBrowser.Controls.Count > 0)
                this.panel_TitleContentBrowser.Controls[0].Dispose();
        }

        /// <summary>
        /// Builds a flat, bold, white-text sub-button docked left, which overrides the Location set
        /// here. The strip owns the button until ClearSubButtonPanel disposes it. It is returned so
        /// the calling page can attach its own Click handler.
        /// </summary>
        public Button AddButtonToSubButtonPanel(string text)
        {
            Button _btn = new Button();

            _btn.AutoSize = true;
            _btn.BackgroundImageLayout = ImageLayout.None;
            _btn.Cursor = Cursors.Hand;
            _btn.Dock = DockStyle.Left;
            _btn.FlatAppearance.BorderColor = Color.White;
            _btn.FlatAppearance.BorderSize = 0;
            _btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            _btn.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            _btn.FlatStyle = FlatStyle.Flat;
            _btn.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            _btn.ForeColor = Color.White;
            _btn.Location = new Point(220, 5);
            _btn.Size = new Size(80, 34);
            _btn.TabStop = false;
            _btn.Text = text;
            _btn.UseVisualStyleBackColor = true;

            this.panel_TitleContentBrowser.Controls.Add(_btn);

            // The first button added makes the hidden strip visible; later calls find it already
            // shown.
            if (this.panel_TitleContentBrowser.Visible == false)
            {
                this.panel_TitleContentBrowser.Visible = true;
            }

            return _btn;
        }

        /// <summary>
        /// Builds a dynamic JObject whose Type is 3 and sends it through MainForm.SendJSON. The
        /// cast requires that the hosting form is a MainForm.
        /// </summary>
        void button_LogOut_Click(System.Object sender, System.EventArgs e)
        {

            MainForm _parentform = (MainForm)this.ParentForm;

            dynamic _Json = new JObject();
            _Json.Type = 3;

            _parentform.SendJSON(_Json);

        }

        /// <summary>
        /// Every page button follows the same pattern: dispose the current page, which also takes it
        /// off the container, then dock a new page into the container to fill it. The container
        /// holds one page at a time.
        /// </summary>
        void button_Worker_Click(System.Object sender, System.EventArgs e)
        {
            if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
            {
                panel_ContainerContentBrowser.Controls[0].Dispose();
            }

            // The old page is disposed before the new one is built, so if construction throws the
            // container is left empty.
            frame_users _control = new frame_users();
            _control.Dock = DockStyle.Fill;
            panel_ContainerContentBrowser.Controls.Add(_control);
        }

        /// <summary>
        /// Same page switch as the users button, but any exception from disposing or creating the
        /// page is caught and passed to TraceErrLog instead of reaching the caller.
        /// </summary>
        void button_Exams_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
                {
                    panel_ContainerContentBrowser.Controls[0].Dispose();
                }

                frame_Examinations _control = new frame_Examinations();
                _control.Dock = DockStyle.Fill;
                panel_ContainerContentBrowser.Controls.Add(_control);
            }
            catch (Exception EE)
            {
                frame_globalpanel.TraceErrLog(EE);
            }
        }

        /// <summary>
        /// Same guarded switch as the exams button, loading the results page.
        /// </summary>
        void button_Results_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
                {
                    panel_ContainerContentBrowser.Controls[0].Dispose();
                }

                frame_ExamResult _control = new frame_ExamResult();
                _control.Dock = DockStyle.Fill;
                panel_ContainerContentBrowser.Controls.Add(_control);
            }
            catch (Exception EE)
            {
                frame_globalpanel.TraceErrLog(EE);
            }
        }

        void button_TestsConfigurator_Click(System.Object sender, System.EventArgs e)
        {
            if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
            {
                panel_ContainerContentBrowser.Controls[0].Dispose();
            }

            frame_testsconfiguration _control = new frame_testsconfiguration();
            _control.Dock = DockStyle.Fill;
            panel_ContainerContentBrowser.Controls.Add(_control);
        }

        void button_QuestionsBase_Click(System.Object sender, System.EventArgs e)
        {
            if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
            {
                panel_ContainerContentBrowser.Controls[0].Dispose();
            }

            frame_questionsbase _control = new frame_questionsbase();
            _control.Dock = DockStyle.Fill;
            panel_ContainerContentBrowser.Controls.Add(_control);
        }

        void button_Handbook_Click(System.Object sender, System.EventArgs e)
        {
            if (panel_ContainerContentBrowser.Controls.OfType<MasterControl>().Count() > 0)
            {
                panel_ContainerContentBrowser.Controls[0].Dispose();
            }

            frame_handbook _control = new frame_handbook();
            _control.Dock = DockStyle.Fill;
            panel_ContainerContentBrowser.Controls.Add(_control);
        }

        void frame_globalpanel_Resize(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization; base.Dispose then releases the child controls, including the current
            // page.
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
            this.panel_TopContainer = new System.Windows.Forms.Panel();
            this.panel_SpecButtonPanel = new System.Windows.Forms.Panel();
            this.button_handbook = new System.Windows.Forms.Button();
            this.button_Worker = new System.Windows.Forms.Button();
            this.button_QuestionsBase = new System.Windows.Forms.Button();
            this.button_TestsConfigurator = new System.Windows.Forms.Button();
            this.button_Exams = new System.Windows.Forms.Button();
            this.button_Results = new System.Windows.Forms.Button();
            this.button_LogOut = new System.Windows.Forms.Button();
            this.panel_RootContentBrowser = new System.Windows.Forms.Panel();
            this.panel_ContainerContentBrowser = new System.Windows.Forms.Panel();
            this.label_version = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_TitleContentBrowser = new System.Windows.Forms.Panel();
            this.panel_TopContainer.SuspendLayout();
            this.panel_SpecButtonPanel.SuspendLayout();
            this.panel_RootContentBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_TopContainer
            // 
            this.panel_TopContainer.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel_TopContainer.Controls.Add(this.panel_SpecButtonPanel);
            this.panel_TopContainer.Controls.Add(this.button_LogOut);
            this.panel_TopContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_TopContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_TopContainer.Name = "panel_TopContainer";
            this.panel_TopContainer.Padding = new System.Windows.Forms.Padding(2);
            this.panel_TopContainer.Size = new System.Drawing.Size(1046, 43);
            this.panel_TopContainer.TabIndex = 0;
            // 
            // panel_SpecButtonPanel
            // 
            this.panel_SpecButtonPanel.AutoSize = true;
            this.panel_SpecButtonPanel.Controls.Add(this.button_handbook);
            this.panel_SpecButtonPanel.Controls.Add(this.button_Worker);
            this.panel_SpecButtonPanel.Controls.Add(this.button_QuestionsBase);
            this.panel_SpecButtonPanel.Controls.Add(this.button_TestsConfigurator);
            this.panel_SpecButtonPanel.Controls.Add(this.button_Exams);
            this.panel_SpecButtonPanel.Controls.Add(this.button_Results);
            this.panel_SpecButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_SpecButtonPanel.Location = new System.Drawing.Point(2, 2);
            this.panel_SpecButtonPanel.Name = "panel_SpecButtonPanel";
            this.panel_SpecButtonPanel.Size = new System.Drawing.Size(863, 39);
            this.panel_SpecButtonPanel.TabIndex = 1;
            // 
            // button_handbook
            // 
            this.button_handbook.AutoSize = true;
            this.button_handbook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_handbook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_handbook.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_handbook.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_handbook.FlatAppearance.BorderSize = 0;
            this.button_handbook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_handbook.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_handbook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_handbook.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_handbook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_handbook.Location = new System.Drawing.Point(0, 0);
            this.button_handbook.Name = "button_handbook";
            this.button_handbook.Size = new System.Drawing.Size(130, 39);
            this.button_handbook.TabIndex = 12;
            this.button_handbook.TabStop = false;
            this.button_handbook.Text = "Справочники";
            this.button_handbook.UseVisualStyleBackColor = true;
            this.button_handbook.Click += new System.EventHandler(this.button_Handbook_Click);
            this.button_handbook.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_handbook.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_Worker
            // 
            this.button_Worker.AutoSize = true;
            this.button_Worker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_Worker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Worker.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Worker.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Worker.FlatAppearance.BorderSize = 0;
            this.button_Worker.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Worker.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_Worker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Worker.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_Worker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_Worker.Location = new System.Drawing.Point(130, 0);
            this.button_Worker.Name = "button_Worker";
            this.button_Worker.Size = new System.Drawing.Size(143, 39);
            this.button_Worker.TabIndex = 7;
            this.button_Worker.TabStop = false;
            this.button_Worker.Text = "Пользователи";
            this.button_Worker.UseVisualStyleBackColor = true;
            this.button_Worker.Click += new System.EventHandler(this.button_Worker_Click);
            this.button_Worker.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_Worker.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_QuestionsBase
            // 
            this.button_QuestionsBase.AutoSize = true;
            this.button_QuestionsBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_QuestionsBase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_QuestionsBase.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_QuestionsBase.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_QuestionsBase.FlatAppearance.BorderSize = 0;
            this.button_QuestionsBase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_QuestionsBase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_QuestionsBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_QuestionsBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_QuestionsBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_QuestionsBase.Location = new System.Drawing.Point(273, 0);
            this.button_QuestionsBase.Name = "button_QuestionsBase";
            this.button_QuestionsBase.Size = new System.Drawing.Size(144, 39);
            this.button_QuestionsBase.TabIndex = 10;
            this.button_QuestionsBase.TabStop = false;
            this.button_QuestionsBase.Text = "База вопросов";
            this.button_QuestionsBase.UseVisualStyleBackColor = true;
            this.button_QuestionsBase.Click += new System.EventHandler(this.button_QuestionsBase_Click);
            this.button_QuestionsBase.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_QuestionsBase.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_TestsConfigurator
            // 
            this.button_TestsConfigurator.AutoSize = true;
            this.button_TestsConfigurator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_TestsConfigurator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_TestsConfigurator.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_TestsConfigurator.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_TestsConfigurator.FlatAppearance.BorderSize = 0;
            this.button_TestsConfigurator.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_TestsConfigurator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_TestsConfigurator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TestsConfigurator.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_TestsConfigurator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_TestsConfigurator.Location = new System.Drawing.Point(417, 0);
            this.button_TestsConfigurator.Name = "button_TestsConfigurator";
            this.button_TestsConfigurator.Size = new System.Drawing.Size(206, 39);
            this.button_TestsConfigurator.TabIndex = 11;
            this.button_TestsConfigurator.TabStop = false;
            this.button_TestsConfigurator.Text = "Конфигуратор тестов";
            this.button_TestsConfigurator.UseVisualStyleBackColor = true;
            this.button_TestsConfigurator.Click += new System.EventHandler(this.button_TestsConfigurator_Click);
            this.button_TestsConfigurator.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_TestsConfigurator.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_Exams
            // 
            this.button_Exams.AutoSize = true;
            this.button_Exams.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_Exams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Exams.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Exams.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Exams.FlatAppearance.BorderSize = 0;
            this.button_Exams.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Exams.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_Exams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Exams.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_Exams.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_Exams.Location = new System.Drawing.Point(623, 0);
            this.button_Exams.Name = "button_Exams";
            this.button_Exams.Size = new System.Drawing.Size(120, 39);
            this.button_Exams.TabIndex = 8;
            this.button_Exams.TabStop = false;
            this.button_Exams.Text = "Аттестация";
            this.button_Exams.UseVisualStyleBackColor = true;
            this.button_Exams.Click += new System.EventHandler(this.button_Exams_Click);
            this.button_Exams.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_Exams.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_Results
            // 
            this.button_Results.AutoSize = true;
            this.button_Results.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_Results.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Results.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Results.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Results.FlatAppearance.BorderSize = 0;
            this.button_Results.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Results.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_Results.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Results.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_Results.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_Results.Location = new System.Drawing.Point(743, 0);
            this.button_Results.Name = "button_Results";
            this.button_Results.Size = new System.Drawing.Size(120, 39);
            this.button_Results.TabIndex = 9;
            this.button_Results.TabStop = false;
            this.button_Results.Text = "Результаты";
            this.button_Results.UseVisualStyleBackColor = true;
            this.button_Results.Click += new System.EventHandler(this.button_Results_Click);
            this.button_Results.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_Results.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // button_LogOut
            // 
            this.button_LogOut.AutoSize = true;
            this.button_LogOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_LogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_LogOut.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_LogOut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_LogOut.FlatAppearance.BorderSize = 0;
            this.button_LogOut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_LogOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CornflowerBlue;
            this.button_LogOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LogOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_LogOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_LogOut.Location = new System.Drawing.Point(935, 2);
            this.button_LogOut.Name = "button_LogOut";
            this.button_LogOut.Size = new System.Drawing.Size(109, 39);
            this.button_LogOut.TabIndex = 0;
            this.button_LogOut.TabStop = false;
            this.button_LogOut.Text = "Выход";
            this.button_LogOut.UseVisualStyleBackColor = true;
            this.button_LogOut.Click += new System.EventHandler(this.button_LogOut_Click);
            this.button_LogOut.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.button_LogOut.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // panel_RootContentBrowser
            // 
            this.panel_RootContentBrowser.BackColor = System.Drawing.Color.Transparent;
            this.panel_RootContentBrowser.Controls.Add(this.panel_ContainerContentBrowser);
            this.panel_RootContentBrowser.Controls.Add(this.label_version);
            this.panel_RootContentBrowser.Controls.Add(this.panel3);
            this.panel_RootContentBrowser.Controls.Add(this.panel_TitleContentBrowser);
            this.panel_RootContentBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RootContentBrowser.Location = new System.Drawing.Point(0, 43);
            this.panel_RootContentBrowser.Name = "panel_RootContentBrowser";
            this.panel_RootContentBrowser.Size = new System.Drawing.Size(1046, 489);
            this.panel_RootContentBrowser.TabIndex = 2;
            // 
            // panel_ContainerContentBrowser
            // 
            this.panel_ContainerContentBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.panel_ContainerContentBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ContainerContentBrowser.ForeColor = System.Drawing.Color.Black;
            this.panel_ContainerContentBrowser.Location = new System.Drawing.Point(0, 41);
            this.panel_ContainerContentBrowser.Name = "panel_ContainerContentBrowser";
            this.panel_ContainerContentBrowser.Size = new System.Drawing.Size(1046, 427);
            this.panel_ContainerContentBrowser.TabIndex = 1;
            // 
            // label_version
            // 
            this.label_version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label_version.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_version.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_version.ForeColor = System.Drawing.Color.Gray;
            this.label_version.Location = new System.Drawing.Point(0, 468);
            this.label_version.Name = "label_version";
            this.label_version.Padding = new System.Windows.Forms.Padding(3);
            this.label_version.Size = new System.Drawing.Size(1046, 21);
            this.label_version.TabIndex = 0;
            this.label_version.Text = "Version: 1.0.2 | © АО \"MileDex\", 2019 ";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1046, 2);
            this.panel3.TabIndex = 0;
            // 
            // panel_TitleContentBrowser
            // 
            this.panel_TitleContentBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel_TitleContentBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_TitleContentBrowser.Location = new System.Drawing.Point(0, 0);
            this.panel_TitleContentBrowser.Name = "panel_TitleContentBrowser";
            this.panel_TitleContentBrowser.Padding = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.panel_TitleContentBrowser.Size = new System.Drawing.Size(1046, 39);
            this.panel_TitleContentBrowser.TabIndex = 0;
            this.panel_TitleContentBrowser.Visible = false;
            // 
            // frame_globalpanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.panel_RootContentBrowser);
            this.Controls.Add(this.panel_TopContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "frame_globalpanel";
            this.Size = new System.Drawing.Size(1046, 532);
            this.Resize += new System.EventHandler(this.frame_globalpanel_Resize);
            this.panel_TopContainer.ResumeLayout(false);
            this.panel_TopContainer.PerformLayout();
            this.panel_SpecButtonPanel.ResumeLayout(false);
            this.panel_SpecButtonPanel.PerformLayout();
            this.panel_RootContentBrowser.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
