/*
 * Drives the exam pages of the running client through its controls, with the data seeded as JSON
 * messages over the client's own connection. Every test here calls Seed first. CreateExam then
 * adds a row to the "Аттестация" grid, and TakeExam answers a selected exam question by question
 * until a new message brings the result. SignInAgain switches user between those steps.
 * ResultTests calls Seed, CreateExam, SignInAgain and TakeExam too, so their waits and return
 * values are shared by both files.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class ExamTests
    {
        /// <summary>
        /// As the administrator, through the client's own connection: user petrov (password
        /// "secret"), a category of three questions (the second with two right answers) and the
        /// test "Экзамен" over it.
        /// </summary>
        internal static void Seed(App app, string timer = "00:00:00", bool random = false, int limit = 3, int docType = 0)
        {
            app.SignIn("admin", "admin");
            // JObject.Parse accepts the unquoted names and single quotes used below, and each
            // parsed object goes to SendJSON on the main form.
            void Send(string json) { app.Main.SendJSON(JObject.Parse(json)); }
            Send("{Type:4,Func:2,UserData:{Login:'petrov',Password:'e53e230f35ee1f058832fec639bce320e95a6ebf',UserFName:'Петр',UserSName:'Петров',UserTName:'Петрович',"
                + "PositionID:1,CityID:1,BranchID:1,CompanyID:1,BindOnPositionDate:'2020-02-01',BeginWorkDate:'2019-05-06',IsAdmin:false,IsModer:false}}");
            Send("{Type:5,Func:2,Name:'Общие'}");
            // All three questions name CatId 1, the same id the test's only category entry uses
            // further down.
            Send("{Type:6,Func:2,Name:'Сколько будет 2+2?',CatId:1,Source:'{}',Answers:{'0':{Text:'Четыре',Value:true},'1':{Text:'Пять',Value:false}}}");
            // This question has two Value:true answers, so it counts as right only when both Белый
            // and Синий are chosen; the Score test picks just Белый and loses it.
            Send("{Type:6,Func:2,Name:'Цвета флага?',CatId:1,Source:'{}',Answers:{'0':{Text:'Белый',Value:true},'1':{Text:'Синий',Value:true},'2':{Text:'Зеленый',Value:false}}}");
            Send("{Type:6,Func:2,Name:'Столица России?',CatId:1,Source:'{}',Answers:{'0':{Text:'Москва',Value:true},'1':{Text:'Казань',Value:false}}}");
            // Timer.Used is the text of the bool timer != "00:00:00", so it is "True" or "False",
            // while isRand is lowercased. For example, the default timer gives
            // Used:'False',Time:'00:00:00', and "00:00:01" gives Used:'True',Time:'00:00:01'.
            // limit goes into the category entry, and RandomLimit sets it to 2 with random true.
            Send("{Type:7,Func:2,Test:{id:0,Name:'Экзамен',DocType:" + docType + ",Timer:{Used:'" + (timer != "00:00:00") + "',Time:'" + timer + "'},"
                + "Paragraphs:{'0':{id:0,name:'Раздел 1',ratebypoints:false,categories:{'0':{id:1,isRand:" + random.ToString().ToLower() + ",limit:" + limit + "}}}}}}");
            app.Settle();
        }

        /// <summary>
        /// rows goes straight to Page; callers pass 0 on a fresh page and 1 after signing in again,
        /// when one row is expected.
        /// </summary>
        static DataGridCustom ExamsPage(App app, int rows = 0)
        {
            return app.Page("Аттестация", "dataGridCustom", rows);
        }

        /// <summary>Creates an exam of "Экзамен" through CreateExamination, for the users named, or for guests.</summary>
        internal static void CreateExam(App app, DataGridCustom grid, int repetitions, params string[] users)
        {
            // The row count is taken before the form opens, so the wait at the end can see that
            // the save added a row.
            int before = grid.dataGrid.Rows.Count;
            app.Click("Создать экзамен");
            app.WaitForm<CreateExamination>();
            // Seed sends a single test, so index 0 is taken to be "Экзамен".
            app.Find<ComboBox>("comboBox_Exams").SelectedIndex = 0;
            // A count of 1 leaves the checkbox as the form sets it; only larger counts tick it and
            // set the number, e.g. 2 in RandomLimit lets the exam be taken twice.
            if (repetitions > 1)
            {
                app.Find<CheckBox>("checkBox_CountRepetitions").Checked = true;
                app.Find<NumericUpDown>("numeric_CountRepetitions").Value = repetitions;
            }
            CheckedListBox list = app.Find<CheckedListBox>("checkedListBox_users");
            // An empty users array picks the guest radio button instead. Names are matched by
            // their display text; a name not in the list gives IndexOf -1, which SetItemChecked
            // rejects with ArgumentOutOfRangeException.
            if (users.Length == 0)
                app.Find<RadioButton>("radioButton_forGuests").Checked = true;
            foreach (string user in users)
                list.SetItemChecked(list.Items.IndexOf(user), true);
            app.Find<Button>("button_Save").PerformClick();
            // Returns once the grid shows one row more than before; callers pass one user or none,
            // so one new row is what they expect.
            app.Pump(() => grid.dataGrid.Rows.Count == before + 1);
        }

        internal static void SignInAgain(App app, string login, string password)
        {
            // Logout must reach the authorization frame before SignIn runs, which is why the wait
            // sits between the two calls.
            app.Click("Выход");
            app.Pump(() => app.Main.GetRootControl() is frame_Authorization);
            app.SignIn(login, password);
        }

        /// <summary>Takes the selected exam: each question is answered with the texts given for it.</summary>
        public static string TakeExam(App app, Dictionary<string, string[]> answers, List<string> shown = null)
        {
            // Precondition: an exam row is already selected on a page that has the "Пройти тест"
            // button.
            app.Click("Пройти тест");
            ExaminationProcess exam = app.WaitForm<ExaminationProcess>();
            // The main window stays hidden while the exam form is open; the final wait checks that
            // it comes back.
            Assert.False(app.Main.Visible);
            Label number = app.Find<Label>("Current_Question_num");
            // The question label is read before the welcome timer is skipped, so the label of the
            // first question counts as a change in the loop.
            string last = number.Text;
            app.Find<Button>("button_skip_timer").PerformClick();
            // This is the baseline: the first message after this point ends the loop and is the
            // one returned.
            int messages = app.Messages.Count;
            while (true)
            {
                // Each pass waits for either a new question number or a new message. A message
                // means the exam has ended, so the loop breaks without answering.
                app.Pump(() => number.Text != last || app.Messages.Count > messages);
                if (app.Messages.Count > messages) break;
                last = number.Text;
                string question = app.Find<RichTextBox>("TextBox_QuestionText").Text;
                // Answers are sorted by Top so they are read top-down. shown gets one line per
                // question, e.g. "Вопрос 1 из 3 Сколько будет 2+2?: Четыре, Пять".
                Control_ExamAnswerContainer[] shownAnswers = app.Find<Panel>("panel_answers").Controls.OfType<Control_ExamAnswerContainer>().OrderBy(a => a.Top).ToArray();
                if (shown != null) shown.Add(last + " " + question + ": " + string.Join(", ", shownAnswers.Select(a => a.Controls.OfType<ButtonBase>().Single(b => b.Visible).Text)));
                foreach (Control_ExamAnswerContainer answer in shownAnswers)
                {
                    // Single needs exactly one visible button per container, a CheckBox or a
                    // RadioButton, and throws otherwise.
                    ButtonBase box = answer.Controls.OfType<ButtonBase>().Single(b => b.Visible);
                    // The question text must be a key in answers, or the indexer throws
                    // KeyNotFoundException. An empty array leaves every answer unchecked.
                    if (answers[question].Contains(box.Text))
                    {
                        if (box is CheckBox) ((CheckBox)box).Checked = true; else ((RadioButton)box).Checked = true;
                    }
                }
                // Next is pressed even when nothing was checked, which is how a question is left
                // unanswered.
                app.Find<Button>("button_Next").PerformClick();
            }
            // The result message comes before the exam form closes and the main window returns, so
            // this waits for both before returning the last message.
            app.Pump(() => app.Main.Visible && !exam.Visible);
            return app.Messages.Last();
        }

        /// <summary>
        /// The right answers to each question Seed sends, including both true answers of the flag
        /// question.
        /// </summary>
        static readonly Dictionary<string, string[]> AllRight = new Dictionary<string, string[]>
        {
            ["Сколько будет 2+2?"] = new[] { "Четыре" },
            ["Цвета флага?"] = new[] { "Белый", "Синий" },
            ["Столица России?"] = new[] { "Москва" },
        };

        [Fact]
        public void AdministratorCreatesExam_ForCheckedUser_AndCancelsIt()
        {
            App.Run(app =>
            {
                Seed(app);
                DataGridCustom grid = ExamsPage(app);
                CreateExam(app, grid, 1, "Петров Петр Петрович");
                // Column 1 holds the test name and column 2 the user's full name.
                Assert.Equal(new[] { "Экзамен" }, App.Column(grid, 1));
                Assert.Equal(new[] { "Петров Петр Петрович" }, App.Column(grid, 2));

                App.Select(grid, 2, "Петров Петр Петрович");
                // Cancelling removes the row, and the confirmation naming the user shows up in
                // Messages.
                app.Click("Отменить экзамен");
                app.Pump(() => grid.dataGrid.Rows.Count == 0);
                Assert.Contains(app.Messages, m => m.Contains("отменить экзамен пользователя 'Петров Петр Петрович'"));
            });
        }

        [Fact]
        public void CreateExamChecks_NoTestOrNoUser_WarnAndSendNothing()
        {
            App.Run(app =>
            {
                Seed(app);
                DataGridCustom grid = ExamsPage(app);
                app.Click("Создать экзамен");
                CreateExamination form = app.WaitForm<CreateExamination>();
                // With nothing chosen, Save warns about the test first; once a test is picked it
                // warns about users. The form stays open and no row is added.
                app.Find<Button>("button_Save").PerformClick();
                app.Settle(200);
                Assert.Contains(app.Messages, m => m.Contains("Выберете тест из списка"));
                app.Find<ComboBox>("comboBox_Exams").SelectedIndex = 0;
                app.Find<Button>("button_Save").PerformClick();
                app.Settle(200);
                Assert.Contains(app.Messages, m => m.Contains("Не выбран ни один пользователь"));
                Assert.True(form.Visible);
                Assert.Equal(0, grid.dataGrid.Rows.Count);
            });
        }

        [Fact]
        public void UserTakesHisExam_QuestionByQuestion_AndItLeavesTheGrid()
        {
            App.Run(app =>
            {
                Seed(app);
                DataGridCustom grid = ExamsPage(app);
                CreateExam(app, grid, 1, "Петров Петр Петрович");
                CreateExam(app, grid, 1, "Иванов Иван Иванович");
                // the administrator sees both, and may start only his own
                App.Select(grid, 2, "Петров Петр Петрович");
                Assert.False(app.Button("Пройти тест").Enabled);
                App.Select(grid, 2, "Иванов Иван Иванович");
                Assert.True(app.Button("Пройти тест").Enabled);

                SignInAgain(app, "petrov", "secret");
                // After signing in as petrov, one row is expected: his own.
                grid = ExamsPage(app, 1);
                Assert.Equal(new[] { "Петров Петр Петрович" }, App.Column(grid, 2));
                App.Select(grid, 2, "Петров Петр Петрович");
                List<string> shown = new List<string>();
                string result = TakeExam(app, AllRight, shown);
                // answers show top-down in the order the server sent them
                Assert.Equal(new[] { "Вопрос 1 из 3 Сколько будет 2+2?: Четыре, Пять", "Вопрос 2 из 3 Цвета флага?: Белый, Синий, Зеленый", "Вопрос 3 из 3 Столица России?: Москва, Казань" }, shown);
                Assert.Contains("Правильных ответов: 3 из 3", result);
                // A finished exam leaves the grid.
                app.Pump(() => grid.dataGrid.Rows.Count == 0);
            });
        }

        [Fact]
        public void Score_CountsQuestionRightOnlyWhenChosenAnswersAreExactlyTheRightOnes()
        {
            App.Run(app =>
            {
                Seed(app);
                DataGridCustom grid = ExamsPage(app);
                CreateExam(app, grid, 1, "Иванов Иван Иванович");
                App.Select(grid, 2, "Иванов Иван Иванович");
                // Only the first question counts as right: the flag answer lacks Синий and the
                // capital question has nothing chosen, so the result reads 1 из 3.
                string result = TakeExam(app, new Dictionary<string, string[]>
                {
                    ["Сколько будет 2+2?"] = new[] { "Четыре" },
                    ["Цвета флага?"] = new[] { "Белый" },
                    ["Столица России?"] = new string[0],
                });
                Assert.Contains("Правильных ответов: 1 из 3", result);
            });
        }

        [Fact]
        public void RandomLimit_AsksThatMany_AndRepetitionsDropByOneARun()
        {
            App.Run(app =>
            {
                Seed(app, random: true, limit: 2);
                DataGridCustom grid = ExamsPage(app);
                CreateExam(app, grid, 2, "Иванов Иван Иванович");
                App.Select(grid, 2, "Иванов Иван Иванович");
                // With random true and limit 2, the exam asks two of the three questions, so the
                // result reads "из 2".
                Assert.Contains("из 2", TakeExam(app, AllRight));
                // With two repetitions, the row stays after the first run and is gone after the
                // second.
                app.Pump(() => grid.dataGrid.Rows.Count == 1);
                App.Select(grid, 2, "Иванов Иван Иванович");
                TakeExam(app, AllRight);
                app.Pump(() => grid.dataGrid.Rows.Count == 0);
            });
        }

        [Fact]
        public void TimedQuestion_IsSentByItselfWhenTimeRunsOut()
        {
            App.Run(app =>
            {
                Seed(app, timer: "00:00:01");
                DataGridCustom grid = ExamsPage(app);
                CreateExam(app, grid, 1, "Иванов Иван Иванович");
                App.Select(grid, 2, "Иванов Иван Иванович");
                app.Click("Пройти тест");
                app.WaitForm<ExaminationProcess>();
                app.Settle(1200); // the welcome countdown has started
                // Nothing is answered. Each question goes on when its one-second timer runs out,
                // so the result is 0 из 3; the wait allows the longer 15000 for that.
                app.Find<Button>("button_skip_timer").PerformClick();
                app.Pump(() => app.Messages.Any(m => m.Contains("Правильных ответов: 0 из 3")), 15000);
                app.Pump(() => app.Main.Visible);
            });
        }

        [Fact]
        public void Guest_SeesGuestExamsByTestName_AndTakesOne()
        {
            App.Run(app =>
            {
                Seed(app);
                DataGridCustom grid = ExamsPage(app);
                // No users are passed, so the exam is created for guests.
                CreateExam(app, grid, 1);
                app.Click("Выход");
                app.Pump(() => app.Main.GetRootControl() is frame_Authorization);
                // The guest frame opens from the authorization screen, with no sign-in.
                app.Main.ShowGuestFrame();
                grid = ExamsPage(app, 1);
                // The guest grid has two columns, so the exam is picked by the test name in column
                // 1.
                Assert.Equal(2, grid.dataGrid.Columns.Count);
                App.Select(grid, 1, "Экзамен");
                Assert.Contains("Правильных ответов: 3 из 3", TakeExam(app, AllRight));
                app.Pump(() => grid.dataGrid.Rows.Count == 0);
            });
        }
    }
}
