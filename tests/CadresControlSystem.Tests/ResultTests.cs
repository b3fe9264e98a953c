/*
 * Tests the results page. TwoResults makes two finished exams: after Seed, one exam row each for
 * petrov and the administrator, the administrator's run, then petrov's after signing in again.
 * ViewSheet opens the selected result, waits for the PDF the client writes under temp/, and
 * returns its text from pdftotext. The tests check which rows each user sees, what the sheet
 * holds, and search and delete.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class ResultTests
    {
        /// <summary>
        /// Only the flag question is wrong: it picks Белый and the wrong Зеленый and lacks Синий,
        /// so each run scores 2 of 3.
        /// </summary>
        static readonly Dictionary<string, string[]> OneWrong = new Dictionary<string, string[]>
        {
            ["Сколько будет 2+2?"] = new[] { "Четыре" },
            ["Цвета флага?"] = new[] { "Белый", "Зеленый" },
            ["Столица России?"] = new[] { "Москва" },
        };

        /// <summary>Petrov and then the administrator each take "Экзамен" once, with one wrong answer.</summary>
        static void TwoResults(App app, int docType = 0)
        {
            // docType goes to the test's DocType in Seed; the attestation-sheet test passes 2.
            ExamTests.Seed(app, docType: docType);
            DataGridCustom grid = app.Page("Аттестация", "dataGridCustom", 0);
            ExamTests.CreateExam(app, grid, 1, "Петров Петр Петрович");
            ExamTests.CreateExam(app, grid, 1, "Иванов Иван Иванович");
            App.Select(grid, 2, "Иванов Иван Иванович");
            ExamTests.TakeExam(app, OneWrong);
            // The administrator's exam is taken first, so petrov's result is the newer one.
            ExamTests.SignInAgain(app, "petrov", "secret");
            grid = app.Page("Аттестация", "dataGridCustom", 1);
            App.Select(grid, 2, "Петров Петр Петрович");
            ExamTests.TakeExam(app, OneWrong);
        }

        /// <summary>Views the selected result and returns the text of the PDF sheet written to temp/.</summary>
        static string ViewSheet(App app)
        {
            // Each call gets a new directory named by a Guid, with a temp subfolder. The current
            // directory points there while the sheet is made and is restored in finally.
            string dir = Path.Combine(Path.GetTempPath(), "ccs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                app.Click("Просмотреть");
                PrintExamResult form = app.WaitForm<PrintExamResult>();
                app.Pump(() => !app.Find<Panel>("panel_loader").Visible);
                // The directory starts empty, so Single expects the one PDF this view wrote.
                string pdf = Directory.GetFiles(Path.Combine(dir, "temp"), "*.pdf").Single();
                form.Close();
                // pdftotext must be on the path. "-" sends the text to standard output, which is
                // read to the end before WaitForExit.
                Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                string result = text.StandardOutput.ReadToEnd();
                text.WaitForExit();
                return result;
            }
            finally
            {
                Environment.CurrentDirectory = old;
                // The recursive delete removes the PDF and the directory even when a wait or
                // Single above threw.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void User_SeesOnlyHisResults_AndHisSheetBreaksDownWrongAnswers()
        {
            App.Run(app =>
            {
                TwoResults(app);
                DataGridCustom grid = app.Page("Результаты");
                // petrov sees only his own row and gets no "Найти" button.
                Assert.Equal(new[] { "Петров Петр Петрович" }, App.Column(grid, 2));
                Assert.Equal("Экзамен", grid.dataGrid.Rows[0].Cells[1].Value);
                Assert.Null(app.Button("Найти"));

                App.Select(grid, 2, "Петров Петр Петрович");
                string sheet = ViewSheet(app);
                Assert.Contains("Раздел 1", sheet);
                Assert.Contains("Количество правильных ответов 2", sheet);
                Assert.Contains("Цвета флага?", sheet);
                Assert.Contains("Синий", sheet);
                Assert.Contains("Зеленый", sheet);
                // The sheet covers the wrong flag question with its answers, and leaves out the
                // ones answered right, such as "Столица России?".
                Assert.DoesNotContain("Столица России?", sheet);
                Assert.Contains("Документ #", sheet);
            });
        }

        [Fact]
        public void Administrator_SeesAllNewestFirst_AndGetsAttestationSheetOfTestType()
        {
            App.Run(app =>
            {
                TwoResults(app, docType: 2);
                ExamTests.SignInAgain(app, "admin", "admin");
                DataGridCustom grid = app.Page("Результаты", rows: 2);
                // Newest first: petrov took his exam last, so his row leads.
                Assert.Equal(new[] { "Петров Петр Петрович", "Иванов Иван Иванович" }, App.Column(grid, 2));

                App.Select(grid, 2, "Петров Петр Петрович");
                string sheet = ViewSheet(app);
                Assert.Contains("АТТЕСТАЦИОННЫЙ ЛИСТ", sheet);
                Assert.Contains("(прохождение испытательного срока)", sheet);
                Assert.Contains("Петров Петр Петрович", sheet);
                Assert.Contains("Москва", sheet);
            });
        }

        [Fact]
        public void Search_KeepsMatchingResults_AndEmptyTextWarns()
        {
            App.Run(app =>
            {
                TwoResults(app);
                ExamTests.SignInAgain(app, "admin", "admin");
                DataGridCustom grid = app.Page("Результаты", rows: 2);
                app.Click("Найти");
                SearchExamResult form = app.WaitForm<SearchExamResult>();
                app.Find<Button>("button_Save").PerformClick();
                app.Settle(200);
                // Empty text is refused and the search form stays open.
                Assert.Contains(app.Messages, m => m.Contains("Не заполнено обязательное поле"));
                Assert.True(form.Visible);
                // Lowercase "петров" still matches "Петров Петр Петрович".
                app.Type("textBox_Text", "петров");
                app.Find<Button>("button_Save").PerformClick();
                app.Pump(() => grid.dataGrid.Rows.Count == 1);
                Assert.Equal(new[] { "Петров Петр Петрович" }, App.Column(grid, 2));
            });
        }

        [Fact]
        public void DeletedResult_LeavesGrid()
        {
            App.Run(app =>
            {
                TwoResults(app);
                ExamTests.SignInAgain(app, "admin", "admin");
                DataGridCustom grid = app.Page("Результаты", rows: 2);
                App.Select(grid, 2, "Иванов Иван Иванович");
                app.Click("Удалить");
                app.Pump(() => grid.dataGrid.Rows.Count == 1);
                Assert.Equal(new[] { "Петров Петр Петрович" }, App.Column(grid, 2));
                // The confirmation names the test of the deleted result.
                Assert.Contains(app.Messages, m => m.Contains("удалить результаты теста 'Экзамен'"));
            });
        }
    }
}
