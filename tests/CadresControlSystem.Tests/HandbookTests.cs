/*
 * Tests the handbook page as the administrator. Cities opens "Справочники", picks "Города" and
 * waits for the content grid to show its one row. Each test then adds a row, refuses an empty one,
 * deletes one or leaves the page.
 */
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class HandbookTests
    {
        static DataGridCustom Cities(App app)
        {
            app.SignIn("admin", "admin");
            // Page gets 4 here. Picking "Города" fills dataGridCustom_Content later, hence the
            // wait for its row.
            DataGridCustom categories = app.Page("Справочники", "dataGridCustom_Categories", 4);
            App.Select(categories, 1, "Города");
            DataGridCustom content = app.Find<DataGridCustom>("dataGridCustom_Content");
            app.Pump(() => content.dataGrid.Rows.Count == 1);
            return content;
        }

        [Fact]
        public void PickedHandbook_ListsItsRows_AndAddedNameAppears()
        {
            App.Run(app =>
            {
                DataGridCustom content = Cities(app);
                Assert.Equal(new[] { "Москва" }, App.Column(content, 1));

                app.Click("Добавить");
                app.WaitForm<CreateOrEditHandbookRow>();
                app.Type("textBox_Text", "Казань");
                app.Find<Button>("button_Save").PerformClick();
                app.Pump(() => content.dataGrid.Rows.Count == 2);
                // The new name comes after the existing row, in that order.
                Assert.Equal(new[] { "Москва", "Казань" }, App.Column(content, 1));
            });
        }

        [Fact]
        public void NextPage_AfterPickingHandbook_OpensWithoutError_AndOldPageIsDisposed()
        {
            App.Run(app =>
            {
                Cities(app);
                frame_handbook page = app.Find<frame_handbook>("frame_handbook");
                Button add = app.Button("Добавить");
                app.Page("База вопросов", "dataGrid_QuestionCategoryes", 0);
                app.Settle();
                // An empty Messages list means no message was shown while the page switched.
                Assert.Empty(app.Messages);
                // the page and its buttons are released, not just taken off the panel
                Assert.True(page.IsDisposed);
                Assert.True(add.IsDisposed);
            });
        }

        [Fact]
        public void EmptyName_IsRefusedWithWarning()
        {
            App.Run(app =>
            {
                DataGridCustom content = Cities(app);
                app.Click("Добавить");
                CreateOrEditHandbookRow form = app.WaitForm<CreateOrEditHandbookRow>();
                // With textBox_Text empty, Save warns, keeps the form open and leaves the list
                // unchanged.
                app.Find<Button>("button_Save").PerformClick();
                app.Settle();
                Assert.Contains(app.Messages, m => m.Contains("Не заполнено обязательное поле"));
                Assert.True(form.Visible);
                Assert.Single(App.Column(content, 1));
            });
        }

        [Fact]
        public void DeletedRow_LeavesList()
        {
            App.Run(app =>
            {
                DataGridCustom content = Cities(app);
                App.Select(content, 1, "Москва");
                // Deleting asks for confirmation; the question is recorded in Messages and the row
                // leaves.
                app.Click("Удалить");
                app.Pump(() => content.dataGrid.Rows.Count == 0);
                Assert.Contains(app.Messages, m => m.Contains("Подтвердить удаление?"));
            });
        }
    }
}
