/*
 * Runs a timed test in a Windows Forms window that talks to its parent MainForm through JSON
 * messages of Type 14. A one-second timer first counts down a 30-second welcome screen. It then
 * asks for a question, either when the countdown ends or when the start button is pressed.
 * JsonLoad receives each question, fills the text and answer controls, and rearms the per-question
 * countdown. The Next button, or an expired countdown when timing is on, sends the checked answer
 * IDs back. SecondsOnTimer, bIsWelcome and Welcome.Visible together decide what each tick does.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CadresControlSystem
{
    public class ExaminationProcess : BaseForm
    {
        /// <summary>
        /// True only until the first tick, which uses it to arm the 30-second welcome countdown.
        /// </summary>
        private bool bIsWelcome = true;
        // признак необходимости использования времени на вопрос
        private bool bUseTimeOnQuestion = true;
        // время в секундах на вопрос
        private int TimeOnQuestion = 120;
        /// <summary>
        /// Seconds left in the current phase; the tick handler, JsonLoad and UpdateTimer all read
        /// or change it.
        /// </summary>
        private int SecondsOnTimer = 0;
        private int AmountQuestions = 0;

        private IContainer components = null;
        private Panel Root;
        private Panel Welcome;
        private Label label_WelcomeText;
        private Label label_timer;
        private Button button_skip_timer;
        private Timer timer1;
        private Panel Top_Title;
        private Label Current_Question_num;
        private Label label_Question_Timer;
        private RichTextBox TextBox_QuestionText;
        private Panel panel3;
        private Panel panel_answers;
        private Button button_Next;

        public ExaminationProcess()
        {
            InitializeComponent();
        }

        private void ExaminationProcess_Load(object sender, EventArgs e)
        {
            // The form returned by ParentForm stays hidden while the test runs and is shown again
            // in FormClosing.
            this.ParentForm.Visible = false;
            UpdateTimer(SecondsOnTimer);
        }

        private void ExaminationProcess_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ParentForm.Visible = true;
        }


        /// <summary>
        /// Выводит количество вопросов.
        /// </summary>
        /// <param name="_amount"></param>
        public void PrintAmountQuestions(int _amount)
        {
            AmountQuestions = _amount;
            label_WelcomeText.Text = "Тест скоро начнется. Количество вопросов в тесте: ";
            label_WelcomeText.Text += AmountQuestions;
            label_WelcomeText.Text += ".";
        }

        /// <summary>
        /// Устанавливает признак необходимости использования времени на вопрос
        /// а так же время в секундах на вопрос если оно нужно
        /// </summary>
        /// <param name="_bUsed">bool</param>
        /// <param name="_seconds">secoond to ans</param>
        public void SetTimeOnQuestion(bool _bUsed, int _seconds)
        {
            bUseTimeOnQuestion  = _bUsed;
            TimeOnQuestion = _seconds;
        }

        /// <summary>
        /// Formats seconds as zero-padded mm:ss and copies the result to both the welcome label and
        /// the question label; for example, 125 becomes 2 minutes and 5 seconds, shown as "02:05".
        /// </summary>
        private void UpdateTimer(int _time)
        {
            int min = _time / 60;
            int sec = _time % 60;
            label_timer.Text = (min < 10) ? "0" + min : min.ToString();
            label_timer.Text += ":";
            label_timer.Text += (sec < 10) ? "0" + sec : sec.ToString();
            label_Question_Timer.Text = label_timer.Text;
        }

        public void JsonLoad(JObject JSON)
        {
            // Only Type 14 messages are handled, and any other type is ignored. The question id is
            // kept in panel_answers.Tag so button_Next_Click can send it back with the answers.
            switch ((int)JSON["Type"]) //если сообщение имеет тип выполнения теста (Check = 14)
            {
                case 14:
                    {
                        //передаем данные в контроллы
                        panel_answers.Tag = JSON["Quest"]["id"].ToString(); // uid вопроса в таге ответов
                        TextBox_QuestionText.Text = JSON["Quest"]["text"].ToString(); // печатаем текст главного вопроса
                        // The answers token is turned into a string and parsed again as an object,
                        // and multiselect is read through its string form.
                        ShowAnswers(JObject.Parse(JSON["Quest"]["answers"].ToString()), bool.Parse(JSON["Quest"]["multiselect"].ToString())); // Строит кнопки с ответами

                        // обновится по новой при смене вопроса
                        Current_Question_num.Text = JSON["Message"].ToString();

                        // если опрос бесконечный, то скрываем таймер на вопрос
                        if (!bUseTimeOnQuestion)
                        {
                            label_Question_Timer.Visible = false;
                        }

                        // Each new question restarts the countdown at TimeOnQuestion, even when
                        // its label is hidden.
                        SecondsOnTimer = TimeOnQuestion;
                        UpdateTimer(SecondsOnTimer);
                        break;
                    }
            }
        }

        /// <summary>
        /// Скрывает приветствие и запрашивает первый вопрос
        /// </summary>
        private void button_skip_timer_Click(object sender, EventArgs e)
        {
            Welcome.Visible = false;
            NextQuestion();
        }

        private void NextQuestion()
        {
            //подготавливаем к отправке запрос checkTest (Check = 14)
            JObject _j = new JObject();
            _j["Type"] = 14;
            MainForm _p = (MainForm)ParentForm;
            _p.SendJSON(_j);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            
            // On the first tick the 30-second welcome is armed. When it expires while the welcome
            // is still shown, the first question is requested. Otherwise the question time is up:
            // answers are auto-submitted only when timing is on, and the countdown restarts.
            if (SecondsOnTimer == 0)
            {
                if (bIsWelcome)
                {
                    bIsWelcome = false;
                    SecondsOnTimer = 30;
                }
                else if (Welcome.Visible)
                {
                    NextQuestion();
                    Welcome.Visible = false;
                }
                else
                {
                    if (bUseTimeOnQuestion)
                    {
                        button_Next_Click(sender, e);
                    }
                    SecondsOnTimer = TimeOnQuestion;
                    UpdateTimer(SecondsOnTimer);
                    return;
                }
            }
            // The welcome branches fall through to here, so the first tick displays 29 seconds
            // rather than 30.
            SecondsOnTimer--;
            UpdateTimer(SecondsOnTimer);
        }

        private void ExaminationProcess_SizeChanged(object sender, EventArgs e)
        {
            // Integer division gives a quarter of the height in steps of 100 pixels; for example,
            // a height of 436 gives 4 * 25 = 100.
            TextBox_QuestionText.Height = (this.Height / 100) * 25;
        }

        private void ShowAnswers(JObject _answers, bool _multiselected = false)//Показываем выбранные ответы
        {
            panel_answers.Controls.Clear();//чистим контролы ответов
            // Answers are expected under the keys "0" to Count-1, each with text and id fields;
            // earlier answer controls are cleared first.
            for (int i = 0; i < _answers.Count; i++)
            {
                Control_ExamAnswerContainer _answ = new Control_ExamAnswerContainer();// заполняем ответами
                _answ.SetAnswerText(_answers[i.ToString()]["text"].ToString());
                _answ.AnswerID = int.Parse(_answers[i.ToString()]["id"].ToString());
                _answ.SetMultiSelect(_multiselected);
                panel_answers.Controls.Add(_answ);
            }
        }

        private void button_Next_Click(object sender, EventArgs e) // нажимаем / принять ответы
        {
            try
            {
                JObject _j = new JObject();
                _j["Type"] = 14;

                // собираем ответы в массив
                List<int> _answersIDLisys = new List<int>();
                // Only checked containers add their AnswerID, so an empty list is sent when
                // nothing is selected.
                for (int i = 0; i < panel_answers.Controls.Count; i++)
                {
                    Control_ExamAnswerContainer _temp = panel_answers.Controls.OfType<Control_ExamAnswerContainer>().ElementAt(i);
                    if(!(_temp is null))
                    {
                        if (_temp.IsChecked() == true)
                        {
                            _answersIDLisys.Add(_temp.AnswerID);
                        }

                    }
                }
                // Tag is set by JsonLoad; if no question has arrived yet, this throws and the
                // catch below logs the error.
                _j["QuestionID"] = int.Parse(panel_answers.Tag.ToString()) ; // uid вопроса
                _j["AnswersID"] = JToken.Parse(JsonConvert.SerializeObject(_answersIDLisys)) ; // ответы

                //подготавливаем к отправке запрос checkTest (Check = 14)
                MainForm _p = (MainForm)ParentForm;
                _p.SendJSON(_j);
            }
            catch (Exception ex)
            {
                // A failure is only logged, and nothing is sent for that click.
                TraceErrLog(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Welcome is added before Root, so it sits on top of Root until it is hidden. The timer is
        /// enabled here, so ticking starts as soon as the form is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.Welcome = new Panel();
            this.button_skip_timer = new Button();
            this.label_WelcomeText = new Label();
            this.label_timer = new Label();
            this.Root = new Panel();
            this.panel_answers = new Panel();
            this.button_Next = new Button();
            this.panel3 = new Panel();
            this.TextBox_QuestionText = new RichTextBox();
            this.Top_Title = new Panel();
            this.Current_Question_num = new Label();
            this.label_Question_Timer = new Label();
            this.Welcome.SuspendLayout();
            this.Root.SuspendLayout();
            this.Top_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Welcome
            // 
            this.Welcome.BackColor = Color.PaleGreen;
            this.Welcome.Controls.Add(this.button_skip_timer);
            this.Welcome.Controls.Add(this.label_WelcomeText);
            this.Welcome.Controls.Add(this.label_timer);
            this.Welcome.Dock = DockStyle.Fill;
            this.Welcome.Location = new Point(0, 0);
            this.Welcome.Name = "Welcome";
            this.Welcome.Padding = new Padding(10);
            this.Welcome.Size = new Size(796, 436);
            this.Welcome.TabIndex = 1;
            // 
            // button_skip_timer
            // 
            this.button_skip_timer.Cursor = Cursors.Hand;
            this.button_skip_timer.Dock = DockStyle.Bottom;
            this.button_skip_timer.FlatAppearance.BorderSize = 0;
            this.button_skip_timer.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.button_skip_timer.Location = new Point(10, 368);
            this.button_skip_timer.Name = "button_skip_timer";
            this.button_skip_timer.Size = new Size(776, 58);
            this.button_skip_timer.TabIndex = 2;
            this.button_skip_timer.Text = "Приступить к тесту";
            this.button_skip_timer.UseVisualStyleBackColor = true;
            this.button_skip_timer.Click += new EventHandler(this.button_skip_timer_Click);
            // 
            // label_WelcomeText
            // 
            this.label_WelcomeText.Dock = DockStyle.Top;
            this.label_WelcomeText.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label_WelcomeText.Location = new Point(10, 104);
            this.label_WelcomeText.Name = "label_WelcomeText";
            this.label_WelcomeText.Size = new Size(776, 75);
            this.label_WelcomeText.TabIndex = 1;
            this.label_WelcomeText.Text = "Тест скоро начнется, вам предстоит ответить на # вопросов. На каждый вопрос отведено не более 2х минут.";
            this.label_WelcomeText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_timer
            // 
            this.label_timer.Dock = DockStyle.Top;
            this.label_timer.Font = new Font("Microsoft Sans Serif", 40F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label_timer.Location = new Point(10, 10);
            this.label_timer.Name = "label_timer";
            this.label_timer.Size = new Size(776, 94);
            this.label_timer.TabIndex = 0;
            this.label_timer.Text = "--:--";
            this.label_timer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Root
            // 
            this.Root.AutoScroll = true;
            this.Root.Controls.Add(this.panel_answers);
            this.Root.Controls.Add(this.button_Next);
            this.Root.Controls.Add(this.panel3);
            this.Root.Controls.Add(this.TextBox_QuestionText);
            this.Root.Controls.Add(this.Top_Title);
            this.Root.Dock = DockStyle.Fill;
            this.Root.Location = new Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new Padding(5);
            this.Root.Size = new Size(796, 436);
            this.Root.TabIndex = 0;
            // 
            // panel_answers
            // 
            this.panel_answers.AutoSize = true;
            this.panel_answers.Dock = DockStyle.Top;
            this.panel_answers.Location = new Point(5, 127);
            this.panel_answers.Name = "panel_answers";
            this.panel_answers.Padding = new Padding(15);
            this.panel_answers.Size = new Size(786, 30);
            this.panel_answers.TabIndex = 5;
            // 
            // button_Next
            // 
            this.button_Next.Cursor = Cursors.Hand;
            this.button_Next.Dock = DockStyle.Bottom;
            this.button_Next.Location = new Point(5, 391);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new Size(786, 40);
            this.button_Next.TabIndex = 6;
            this.button_Next.Text = "Продолжить";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new EventHandler(this.button_Next_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.RoyalBlue;
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(5, 125);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(786, 2);
            this.panel3.TabIndex = 4;
            // 
            // TextBox_QuestionText
            // 
            this.TextBox_QuestionText.Dock = DockStyle.Top;
            this.TextBox_QuestionText.Location = new Point(5, 50);
            this.TextBox_QuestionText.Name = "TextBox_QuestionText";
            this.TextBox_QuestionText.ReadOnly = true;
            this.TextBox_QuestionText.Size = new Size(786, 75);
            this.TextBox_QuestionText.TabIndex = 3;
            this.TextBox_QuestionText.Text = "Question text...";
            // 
            // Top_Title
            // 
            this.Top_Title.Controls.Add(this.Current_Question_num);
            this.Top_Title.Controls.Add(this.label_Question_Timer);
            this.Top_Title.Dock = DockStyle.Top;
            this.Top_Title.Location = new Point(5, 5);
            this.Top_Title.Name = "Top_Title";
            this.Top_Title.Padding = new Padding(4);
            this.Top_Title.Size = new Size(786, 45);
            this.Top_Title.TabIndex = 2;
            // 
            // Current_Question_num
            // 
            this.Current_Question_num.Dock = DockStyle.Fill;
            this.Current_Question_num.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Current_Question_num.Location = new Point(4, 4);
            this.Current_Question_num.Name = "Current_Question_num";
            this.Current_Question_num.Size = new Size(696, 37);
            this.Current_Question_num.TabIndex = 3;
            this.Current_Question_num.Text = "...";
            // 
            // label_Question_Timer
            // 
            this.label_Question_Timer.Dock = DockStyle.Right;
            this.label_Question_Timer.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label_Question_Timer.Location = new Point(700, 4);
            this.label_Question_Timer.Name = "label_Question_Timer";
            this.label_Question_Timer.Size = new Size(82, 37);
            this.label_Question_Timer.TabIndex = 2;
            this.label_Question_Timer.Text = "--:--";
            this.label_Question_Timer.TextAlign = ContentAlignment.TopCenter;
            // 
            // ExaminationProcess
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoSize = true;
            this.ClientSize = new Size(796, 436);
            this.Controls.Add(this.Welcome);
            this.Controls.Add(this.Root);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.MinimizeBox = false;
            this.Name = "ExaminationProcess";
            this.Text = "Тест";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.ExaminationProcess_FormClosing);
            this.Load += new EventHandler(this.ExaminationProcess_Load);
            this.SizeChanged += new EventHandler(this.ExaminationProcess_SizeChanged);
            this.Welcome.ResumeLayout(false);
            this.Root.ResumeLayout(false);
            this.Root.PerformLayout();
            this.Top_Title.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
