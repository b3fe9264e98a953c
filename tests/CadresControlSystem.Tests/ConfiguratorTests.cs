/*
 * xUnit tests that drive the test configurator through App. ConfiguratorPage seeds two categories
 * and their questions through QuestionBaseTests, then opens the empty configurator grid. NewTest,
 * AddSection, AddCategory and Save build a test in the editor form in that order. One test takes a
 * test through create, reopen, rename and delete. The others check that each validation warning
 * keeps the form open, that the count buttons restart from 1 on an empty field, and that an empty
 * section name is refused. Checks read the grid, the reopened controls, or the JSON that each
 * section returns.
 */
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class ConfiguratorTests
    {
        /// <summary>As the administrator: two categories (3 and 2 questions), then the configurator page.</summary>
        public static DataGridCustom ConfiguratorPage(App app)
        {
            QuestionBaseTests.CreateCategory(app, "Охрана труда");
            QuestionBaseTests.CreateCategory(app, "Пожарная безопасность");
            foreach (string q in new[] { "Первый вопрос", "Второй вопрос", "Третий вопрос" })
                QuestionBaseTests.CreateQuestion(app, "Охрана труда", q, ("Верно", true), ("Неверно", false));
            foreach (string q in new[] { "Где огнетушитель?", "Где выход?" })
                QuestionBaseTests.CreateQuestion(app, "Пожарная безопасность", q, ("Здесь", true), ("Там", false));
            // The rows argument is 0 because the grid starts with no tests.
            return app.Page("Конфигуратор тестов", "dataGrid_tests", 0);
        }

        static ExamConfigCreateOrEdit NewTest(App app, string name)
        {
            app.Click("Создать тест");
            ExamConfigCreateOrEdit form = app.WaitForm<ExamConfigCreateOrEdit>();
            // Index 2 is the entry whose text the edit check later reads back.
            app.Find<ComboBox>("comboBox_ExamResultType").SelectedIndex = 2;
            app.Type("textBox_name", name);
            return form;
        }

        static ExamParagraphObject AddSection(App app, string name)
        {
            app.Tool("toolStripButton_addParagraph");
            app.WaitForm<FormEnterNameString>();
            app.Type("textBox_Text", name);
            // Find searches newest form first, so this is the name dialog's Save button, not the
            // editor's.
            app.Find<Button>("button_Save").PerformClick();
            app.Settle(100);
            // A new section is appended, so the last ExamParagraphObject in panel_Content is the
            // one just added.
            return app.Find<Panel>("panel_Content").Controls.OfType<ExamParagraphObject>().Last();
        }

        /// <summary>Adds a category row to the section: mode 0 is all, 1 is N at random.</summary>
        static ExamCategoryObject AddCategory(App app, ExamParagraphObject section, int category, int mode, string count = null)
        {
            // The true argument makes Find search nested controls as well. Single requires exactly
            // one such button in the section.
            section.Controls.Find("button_AddCategory", true).OfType<Button>().Single().PerformClick();
            ExamCategoryObject row = section.Controls.Find("panel_Categories", true)[0].Controls.OfType<ExamCategoryObject>().Last();
            app.Settle(50);
            // A negative category or mode leaves that combo box untouched, which is how the
            // empty-category check builds a blank row.
            if (category >= 0) ((ComboBox)row.Controls.Find("combobox_Category", true)[0]).SelectedIndex = category;
            if (mode >= 0) ((ComboBox)row.Controls.Find("comboBox_mode", true)[0]).SelectedIndex = mode;
            if (count != null) row.Controls.Find("textBox_QuestionsCount", true)[0].Text = count;
            return row;
        }

        static void Save(App app, DataGridCustom grid, int rows)
        {
            app.Find<Button>("button_Save").PerformClick();
            // After an edit the row count stays the same, so this wait can pass before the grid
            // shows the new values.
            app.Pump(() => grid.dataGrid.Rows.Count == rows);
        }

        [Fact]
        public void CreatedTest_ShowsInGrid_AndReopensFilled_AndEditIsKept_AndDeleteRemovesIt()
        {
            App.Run(app =>
            {
                DataGridCustom grid = ConfiguratorPage(app);
                NewTest(app, "Вводный инструктаж");
                app.Find<CheckBox>("cb_UsedTimer").Checked = true;
                // Only the time part matters here: 0:01:30 is 90 seconds, the value checked after
                // reopening.
                app.Find<DateTimePicker>("dtp_TimeOnQuestion").Value = new System.DateTime(2020, 1, 1, 0, 1, 30);
                ExamParagraphObject first = AddSection(app, "Раздел 1");
                // First category, random mode, 2 questions.
                AddCategory(app, first, 0, 1, "2");
                // Second category, all-questions mode, so no count is typed.
                AddCategory(app, first, 1, 0);
                // The second section asks for 9 random questions from a category that has only 2.
                AddCategory(app, AddSection(app, "Раздел 2"), 1, 1, "9");
                Save(app, grid, 1);
                Assert.Equal(new[] { "Вводный инструктаж" }, App.Column(grid, 1));

                App.Select(grid, 1, "Вводный инструктаж");
                app.Click("Редактировать тест");
                ExamConfigCreateOrEdit form = app.WaitForm<ExamConfigCreateOrEdit>();
                // Gives the form time to fill from the server's replies before its fields are
                // read.
                app.Settle(300);
                Assert.Equal("Вводный инструктаж", app.Find<TextBox>("textBox_name").Text);
                Assert.Equal("Испытательный срок", app.Find<ComboBox>("comboBox_ExamResultType").Text);
                Assert.True(app.Find<CheckBox>("cb_UsedTimer").Checked);
                Assert.Equal(90, (int)app.Find<DateTimePicker>("dtp_TimeOnQuestion").Value.TimeOfDay.TotalSeconds);
                JObject[] sections = app.Find<Panel>("panel_Content").Controls.OfType<ExamParagraphObject>().Select(p => p.GetAsJson()).ToArray();
                Assert.Equal(new[] { "Раздел 1", "Раздел 2" }, sections.Select(s => s["name"].ToString()));
                // a section's categories show top-down in the order they were added
                Control rows = app.Find<Panel>("panel_Content").Controls.OfType<ExamParagraphObject>().First().Controls.Find("panel_Categories", true)[0];
                // Sorting by Top compares the on-screen order with the order in which the rows
                // were added.
                Assert.Equal(new[] { "Охрана труда", "Пожарная безопасность" }, rows.Controls.OfType<ExamCategoryObject>().OrderBy(c => c.Top).Select(c => c.Controls.Find("combobox_Category", true)[0].Text));
                // Expected JSON: the random row keeps its limit of 2, and the all-questions row
                // gets a limit of 2, the size of the second category.
                Assert.Equal("[{\"id\":1,\"isRand\":true,\"limit\":2},{\"id\":2,\"isRand\":false,\"limit\":2}]",
                    new JArray(sections[0]["categories"].Values()).ToString(Newtonsoft.Json.Formatting.None));
                // a random count is bounded by the category's two questions
                Assert.Equal("[{\"id\":2,\"isRand\":true,\"limit\":2}]", new JArray(sections[1]["categories"].Values()).ToString(Newtonsoft.Json.Formatting.None));

                app.Type("textBox_name", "Вводный инструктаж 2");
                Save(app, grid, 1);
                // Save's row-count wait is already met, since there is still one row, so this
                // waits for the new name to appear.
                app.Pump(() => App.Column(grid, 1).SequenceEqual(new[] { "Вводный инструктаж 2" }));

                App.Select(grid, 1, "Вводный инструктаж 2");
                app.Click("Удалить тест");
                app.Pump(() => grid.dataGrid.Rows.Count == 0);
            });
        }

        [Fact]
        public void FormChecks_WarnAndKeepFormOpen()
        {
            App.Run(app =>
            {
                DataGridCustom grid = ConfiguratorPage(app);
                // The name is left empty so the first save hits the required-name warning.
                ExamConfigCreateOrEdit form = NewTest(app, "");
                // Messages pile up across calls, so each check passes as long as the warning is
                // among all the messages recorded so far.
                void Expect(string warning)
                {
                    app.Find<Button>("button_Save").PerformClick();
                    app.Settle(200);
                    Assert.Contains(app.Messages, m => m.Contains(warning));
                    Assert.True(form.Visible);
                }
                Expect("Не заполнено обязательное поле 'Название теста'");
                app.Type("textBox_name", "Тест");
                app.Find<CheckBox>("cb_UsedTimer").Checked = true;
                Expect("Время для теста должо быть больше нуля");
                // Turning the timer off again lets the next save move on to the section checks.
                app.Find<CheckBox>("cb_UsedTimer").Checked = false;
                Expect("Добавьте раздел");
                ExamParagraphObject section = AddSection(app, "Раздел 1");
                Expect("Раздел не может быть пустым");
                AddCategory(app, section, -1, -1);
                Expect("Категория не может быть пустой");
                // None of the refused saves created a test.
                Assert.Equal(0, grid.dataGrid.Rows.Count);

                // an emptied count: minus and plus go on from 1
                ExamCategoryObject row = AddCategory(app, section, 0, 1, "2");
                Control count = row.Controls.Find("textBox_QuestionsCount", true)[0];
                // Both the minus and plus buttons are pressed on an emptied field, and each time
                // the field reads 1.
                count.Text = "";
                ((Button)row.Controls.Find("button_decreasecount", true)[0]).PerformClick();
                Assert.Equal("1", count.Text);
                count.Text = "";
                ((Button)row.Controls.Find("button_addcount", true)[0]).PerformClick();
                Assert.Equal("1", count.Text);
            });
        }

        [Fact]
        public void EmptySectionName_IsRefusedWithWarning()
        {
            App.Run(app =>
            {
                ConfiguratorPage(app);
                NewTest(app, "Тест");
                app.Tool("toolStripButton_addParagraph");
                FormEnterNameString form = app.WaitForm<FormEnterNameString>();
                // Saves with the name field still empty. Find again hits the dialog's Save because
                // the dialog is the newest form.
                app.Find<Button>("button_Save").PerformClick();
                app.Settle(200);
                Assert.Contains(app.Messages, m => m.Contains("Не заполнено обязательное поле"));
                Assert.True(form.Visible);
            });
        }
    }
}
