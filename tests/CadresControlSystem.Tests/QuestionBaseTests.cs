/*
 * Drives the question base page as the administrator. CreateCategory opens the page on first use
 * and adds a category. CreateQuestion selects a category and saves a question that OpenQuestion
 * has filled in. OpenQuestion returns the form unsaved, so tests can add a source or try invalid
 * input first. The grids are found by name on every call, so each lookup sees the controls shown
 * at that moment.
 */
using CadresControlSystem.MSUtil;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class QuestionBaseTests
    {
        /// <summary>
        /// A null result here is what CreateCategory takes as the page not being open yet.
        /// </summary>
        static DataGridCustom Categories(App app) { return app.Find<DataGridCustom>("dataGrid_QuestionCategoryes"); }
        static DataGridCustom Questions(App app) { return app.Find<DataGridCustom>("dataGrid_QuestionsTable"); }

        /// <summary>Opens "База вопросов" as the administrator and creates the category.</summary>
        internal static void CreateCategory(App app, string name)
        {
            // Only the first call signs in and opens the page; later calls in the same test reuse
            // it.
            if (Categories(app) == null)
            {
                app.SignIn("admin", "admin");
                app.Page("База вопросов", "dataGrid_QuestionCategoryes", 0);
            }
            // The count is taken before the form opens, so the wait can see exactly one new
            // category.
            int before = Categories(app).dataGrid.Rows.Count;
            app.Click("Созадть категорию");
            app.WaitForm<QuestionCategoryCreateOrEdit>();
            app.Type("textBox_Text", name);
            app.Find<Button>("button_Save").PerformClick();
            app.Pump(() => Categories(app).dataGrid.Rows.Count == before + 1);
        }

        /// <summary>Creates a question in the selected category: answers are (text, right).</summary>
        public static QuestionCreateOrEdit OpenQuestion(App app, string text, params (string, bool)[] answers)
        {
            app.Click("Созадть вопрос");
            QuestionCreateOrEdit form = app.WaitForm<QuestionCreateOrEdit>();
            app.Type("textBox_questiontext", text);
            // For each pair, the add button makes one answer control, taken as the panel's last
            // child. The cast throws if that child is not an ExamAnswerObject.
            foreach ((string answer, bool right) in answers)
            {
                app.Tool("toolStripButton_AddAnswer");
                ExamAnswerObject added = (ExamAnswerObject)app.Find<Panel>("panel_ContentAnswers").Controls[app.Find<Panel>("panel_ContentAnswers").Controls.Count - 1];
                // Each answer control holds one TextBox for the text and one CheckBox for whether
                // it is right; Single throws otherwise.
                added.Controls.OfType<TextBox>().Single().Text = answer;
                added.Controls.OfType<CheckBox>().Single().Checked = right;
            }
            // Nothing is saved yet; the caller saves, adds a source or checks a warning.
            return form;
        }

        internal static void CreateQuestion(App app, string category, string text, params (string, bool)[] answers)
        {
            // The category is selected and given 200 to load its questions, so the count taken
            // next belongs to it.
            App.Select(Categories(app), 1, category);
            app.Settle(200);
            int before = Questions(app).dataGrid.Rows.Count;
            OpenQuestion(app, text, answers);
            app.Find<Button>("button_Save").PerformClick();
            // Returns once the question grid has one row more than before the save.
            app.Pump(() => Questions(app).dataGrid.Rows.Count == before + 1);
        }

        [Fact]
        public void Categories_CreateEditDelete_AndPickedCategoryListsItsQuestions()
        {
            App.Run(app =>
            {
                CreateCategory(app, "Охрана труда");
                CreateCategory(app, "Пожарная безопасность");
                CreateQuestion(app, "Охрана труда", "Кто проводит инструктаж?", ("Руководитель", true), ("Любой", false));
                App.Select(Categories(app), 1, "Пожарная безопасность");
                // The question went into Охрана труда, so picking the empty Пожарная безопасность
                // clears the list.
                app.Pump(() => Questions(app).dataGrid.Rows.Count == 0);
                // two picks send two requests: the list still shows each question once
                App.Select(Categories(app), 1, "Охрана труда");
                App.Select(Categories(app), 1, "Охрана труда");
                app.Pump(() => Questions(app).dataGrid.Rows.Count > 0);
                // Settling after the first rows appear lets a later reply to the double pick
                // arrive before the single-row check.
                app.Settle();
                Assert.Equal(new[] { "Кто проводит инструктаж?" }, App.Column(Questions(app), 1));

                app.Click("Редактировать категорию");
                app.WaitForm<QuestionCategoryCreateOrEdit>();
                // The edit form opens filled with the selected category's name.
                Assert.Equal("Охрана труда", app.Find<TextBox>("textBox_Text").Text);
                app.Type("textBox_Text", "Охрана труда и ТБ");
                app.Find<Button>("button_Save").PerformClick();
                app.Pump(() => App.Column(Categories(app), 1).Contains("Охрана труда и ТБ"));

                App.Select(Categories(app), 1, "Пожарная безопасность");
                app.Click("Удалить категорию");
                // Deleting the empty category leaves one row, the renamed one.
                app.Pump(() => Categories(app).dataGrid.Rows.Count == 1);
                Assert.Equal(new[] { "Охрана труда и ТБ" }, App.Column(Categories(app), 1));
            });
        }

        [Fact]
        public void CategoryName_EmptyIsRefused_AndTakenShowsServerMessage()
        {
            App.Run(app =>
            {
                CreateCategory(app, "Охрана труда");
                app.Click("Созадть категорию");
                QuestionCategoryCreateOrEdit form = app.WaitForm<QuestionCategoryCreateOrEdit>();
                // An empty name is refused without closing the form. A taken name is sent and
                // refused with the server's "уже существует", so only one category remains.
                app.Find<Button>("button_Save").PerformClick();
                app.Settle();
                Assert.Contains(app.Messages, m => m.Contains("Не заполнено обязательное поле"));
                Assert.True(form.Visible);

                app.Type("textBox_Text", "Охрана труда");
                app.Find<Button>("button_Save").PerformClick();
                app.Pump(() => app.Messages.Any(m => m.Contains("уже существует")));
                Assert.Single(App.Column(Categories(app), 1));
            });
        }

        [Fact]
        public void Question_WithAnswersAndSource_IsSaved_ReopenedFilled_EditedAndDeleted()
        {
            App.Run(app =>
            {
                CreateCategory(app, "Охрана труда");
                App.Select(Categories(app), 1, "Охрана труда");
                app.Settle(200);
                QuestionCreateOrEdit form = OpenQuestion(app, "Кто проводит инструктаж?", ("Руководитель", true), ("Любой", false));
                app.Tool("toolStripButton_SourceAdd");
                app.WaitForm<Form_CreateOrEditQuestionSource>();
                app.Type("textBox_SourceText", "Приказ 12, п. 3");
                app.Find<Button>("button_Save").PerformClick();
                // Saving the source adds one control to panel_SourceContent. Reopening it shows
                // the same text, and it is closed so the next button_Save press saves the
                // question.
                app.Pump(() => app.Find<Panel>("panel_SourceContent").Controls.Count == 1);
                app.Tool("toolStripButton_SourceOpen");
                app.WaitForm<Form_CreateOrEditQuestionSource>();
                Assert.Equal("Приказ 12, п. 3", app.Find<TextBox>("textBox_SourceText").Text);
                app.Form<Form_CreateOrEditQuestionSource>().Close();
                app.Find<Button>("button_Save").PerformClick();
                app.Pump(() => Questions(app).dataGrid.Rows.Count == 1);

                App.Select(Questions(app), 1, "Кто проводит инструктаж?");
                app.Click("Редактировать вопрос");
                form = app.WaitForm<QuestionCreateOrEdit>();
                app.Settle(200);
                // On reopening, the answers come back in saved order with their right flags, and
                // the source text is read back through GetAsJson.
                ExamAnswerObject[] answers = app.Find<Panel>("panel_ContentAnswers").Controls.OfType<ExamAnswerObject>().ToArray();
                Assert.Equal(new[] { "Руководитель", "Любой" }, answers.Select(a => a.Controls.OfType<TextBox>().Single().Text));
                Assert.Equal(new[] { true, false }, answers.Select(a => a.Controls.OfType<CheckBox>().Single().Checked));
                Assert.Equal("Приказ 12, п. 3", ((Control_SourceQuestion)app.Find<Panel>("panel_SourceContent").Controls[0]).GetAsJson()["Text"].ToString());
                app.Type("textBox_questiontext", "Кто проводит вводный инструктаж?");
                app.Find<Button>("button_Save").PerformClick();
                // Waiting for exactly the new text shows the edit replaced the question instead of
                // adding a second one.
                app.Pump(() => App.Column(Questions(app), 1).SequenceEqual(new[] { "Кто проводит вводный инструктаж?" }));

                App.Select(Questions(app), 1, "Кто проводит вводный инструктаж?");
                app.Click("Удалить вопрос");
                app.Pump(() => Questions(app).dataGrid.Rows.Count == 0);
            });
        }

        [Fact]
        public void QuestionFormChecks_KeepItOpenWithWarning()
        {
            App.Run(app =>
            {
                CreateCategory(app, "Охрана труда");
                App.Select(Categories(app), 1, "Охрана труда");
                // Each case breaks one rule. For example, "Кт" has 2 characters against a minimum
                // of 3, and ("Нет", true) makes every answer right. The form stays open with the
                // warning and is closed before the next case, so no question is saved.
                var cases = new (string text, (string, bool)[] answers, string warning)[]
                {
                    ("Кт", new[] { ("Да", true), ("Нет", false) }, "не должно быть меньше 3х символов"),
                    ("Кто?", new[] { ("Да", true) }, "Вариантов ответа не может быть менее двух"),
                    ("Кто?", new[] { ("Да", true), ("Н", false) }, "не должно быть меньше 2х символов"),
                    ("Кто?", new[] { ("Да", true), ("Нет", true) }, "Хотя бы один из ответов должен быть не правильным"),
                };
                foreach (var c in cases)
                {
                    QuestionCreateOrEdit form = OpenQuestion(app, c.text, c.answers);
                    app.Find<Button>("button_Save").PerformClick();
                    app.Settle(200);
                    Assert.Contains(app.Messages, m => m.Contains(c.warning));
                    Assert.True(form.Visible);
                    form.Close();
                }
                Assert.Equal(0, Questions(app).dataGrid.Rows.Count);
            });
        }

        [Fact]
        public void Search_ListsMatchesFromEveryCategory_AndIsSentAgainAfterDelete()
        {
            App.Run(app =>
            {
                CreateCategory(app, "Охрана труда");
                CreateCategory(app, "Пожарная безопасность");
                CreateQuestion(app, "Охрана труда", "Кто проводит инструктаж?", ("Руководитель", true), ("Любой", false));
                CreateQuestion(app, "Пожарная безопасность", "Когда проводят инструктаж?", ("Ежегодно", true), ("Никогда", false));
                CreateQuestion(app, "Пожарная безопасность", "Где огнетушитель?", ("У входа", true), ("Нигде", false));

                app.Click("Найти вопрос");
                app.WaitForm<Form_SearchQuestion>();
                app.Type("textBox_Text", "инструктаж");
                app.Find<Button>("button_Save").PerformClick();
                // The search finds matches in both categories: the Охрана труда question and the
                // first Пожарная безопасность one, but not "Где огнетушитель?".
                app.Pump(() => App.Column(Questions(app), 1).SequenceEqual(new[] { "Кто проводит инструктаж?", "Когда проводят инструктаж?" }));

                App.Select(Questions(app), 1, "Кто проводит инструктаж?");
                app.Click("Удалить вопрос");
                // One row is left, the match from the other category. Reloading either category
                // would give 0 or 2 rows, so the search itself was sent again.
                app.Pump(() => Questions(app).dataGrid.Rows.Count == 1);
                Assert.Equal(new[] { "Когда проводят инструктаж?" }, App.Column(Questions(app), 1));
            });
        }
    }
}
