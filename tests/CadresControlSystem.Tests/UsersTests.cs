/*
 * Exercises the users page through the administrator account. UsersPage signs in and returns the
 * page's grid, and CreateUser drives the new-user form through FillUser and a save. The grid's
 * column 1 holds the full name built as surname, name and patronymic, column 2 the position and
 * column 3 the role. The tests expect the grid to start with one user, Иванов Иван Иванович, as
 * administrator. Creating or editing a user does not update the grid at once, so tests Pump until
 * the expected rows appear.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class UsersTests
    {
        /// <summary>Signs in as the administrator and opens "Пользователи".</summary>
        static DataGridCustom UsersPage(App app)
        {
            app.SignIn("admin", "admin");
            return app.Page("Пользователи");
        }

        /// <summary>Creates Петров Петр Петрович (login petrov) through the new-user form.</summary>
        static void CreateUser(App app, DataGridCustom grid, string login = "petrov", string sname = "Петров")
        {
            int before = grid.dataGrid.Rows.Count;
            app.Click("Создать пользователя");
            // The form must be open before its fields can be found and typed into.
            app.WaitForm<UserCreateOrEdit>();
            FillUser(app, login, "secret", sname);
            // Save is clicked and the messages settle, but the grid refresh is not awaited here;
            // callers that need the new row Pump on the row count.
            app.Find<Button>("button_Save").PerformClick();
            app.Settle();
        }

        /// <summary>
        /// Fills login, password and all three name parts, and sets index 0 in each of the four
        /// lists so that none is left empty. A test can then make exactly one field invalid through
        /// its arguments, such as a two-letter surname.
        /// </summary>
        static void FillUser(App app, string login, string password, string sname)
        {
            app.Type("textBox_login", login);
            app.Type("textBox_password", password);
            app.Type("textBox_sname", sname);
            app.Type("textBox_fname", "Петр");
            app.Type("textBox_tname", "Петрович");
            foreach (string combo in new[] { "comboBox_PositionName", "cb_city", "cb_branch", "cb_company" })
                app.Find<ComboBox>(combo).SelectedIndex = 0;
        }

        [Fact]
        public void UsersPage_ListsEveryUser_WithNamePositionAndRole()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                // The full name joins the parts with spaces: surname Иванов, name Иван and
                // patronymic Иванович give "Иванов Иван Иванович".
                Assert.Equal(new[] { "Иванов Иван Иванович" }, App.Column(grid, 1));
                Assert.Equal("Инженер", grid.dataGrid.Rows[0].Cells[2].Value);
                Assert.Equal("Администратор", grid.dataGrid.Rows[0].Cells[3].Value);
            });
        }

        [Fact]
        public void CreatedUser_AppearsInGrid_SignsIn_AndWithoutRoleSeesOnlyExamsAndResults()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                CreateUser(app, grid);
                app.Pump(() => grid.dataGrid.Rows.Count == 2);
                Assert.Contains("Петров Петр Петрович", App.Column(grid, 1));
                // No role is chosen in FillUser, so the new user, in row index 1, gets the default
                // role "Пользователь" in column 3.
                Assert.Equal("Пользователь", grid.dataGrid.Rows[1].Cells[3].Value);

                app.Click("Выход");
                app.Pump(() => app.Main.GetRootControl() is frame_Authorization);
                app.SignIn("petrov", "secret");
                Assert.IsType<frame_globalpanel>(app.Main.GetRootControl());
                // Without a role, the admin pages must be absent (null), while the exam and
                // results pages remain.
                Assert.Null(app.Button("Пользователи"));
                Assert.Null(app.Button("Справочники"));
                Assert.NotNull(app.Button("Аттестация"));
                Assert.NotNull(app.Button("Результаты"));
            });
        }

        [Fact]
        public void ShortField_ShowsWarning_AndTakenLogin_AddsNobody()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                app.Click("Создать пользователя");
                UserCreateOrEdit form = app.WaitForm<UserCreateOrEdit>();
                // The surname "Пе" has 2 characters, below the minimum of 3, so saving shows a
                // warning and the form stays open.
                FillUser(app, "petrov", "secret", "Пе");
                app.Find<Button>("button_Save").PerformClick();
                app.Settle();
                Assert.Contains(app.Messages, m => m.Contains("не должно быть меньше 3х символов"));
                Assert.True(form.Visible);
                // The rejected form is closed by hand before the next create attempt.
                form.Close();

                // The login "admin" is already taken, so this save must add nobody and the grid
                // keeps its single name.
                CreateUser(app, grid, login: "admin", sname: "Сидоров");
                Assert.Equal(new[] { "Иванов Иван Иванович" }, App.Column(grid, 1));
            });
        }

        [Fact]
        public void EditedUser_ShowsChange_AndUnchangedPasswordStillSignsIn()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                CreateUser(app, grid);
                app.Pump(() => grid.dataGrid.Rows.Count == 2);
                App.Select(grid, 1, "Петров Петр Петрович");
                app.Click("Редактировать");
                app.WaitForm<UserCreateOrEdit>();
                Assert.Equal("petrov", app.Find<TextBox>("textBox_login").Text);
                // The password box shows a fixed mask, not the stored password. Saving without
                // touching it must keep the old password, which is checked by signing in with
                // "secret" below.
                Assert.Equal("******", app.Find<TextBox>("textBox_password").Text);
                // The form loads the user's current position, the same one index 0 selected on
                // creation.
                Assert.Equal("Инженер", app.Find<ComboBox>("comboBox_PositionName").Text);
                app.Type("textBox_sname", "Петровский");
                app.Find<Button>("button_Save").PerformClick();
                // Only the surname changes, so the full name becomes "Петровский Петр Петрович".
                app.Pump(() => App.Column(grid, 1).Contains("Петровский Петр Петрович"));

                app.Click("Выход");
                app.Pump(() => app.Main.GetRootControl() is frame_Authorization);
                app.SignIn("petrov", "secret");
                Assert.IsType<frame_globalpanel>(app.Main.GetRootControl());
            });
        }

        [Fact]
        public void UnchangedEditForm_ClosesWithoutSending()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                App.Select(grid, 1, "Иванов Иван Иванович");
                app.Click("Редактировать");
                UserCreateOrEdit form = app.WaitForm<UserCreateOrEdit>();
                // Saving a form with nothing changed must only close it; the grid still holds a
                // single row.
                app.Find<Button>("button_Save").PerformClick();
                app.Settle();
                Assert.False(form.Visible);
                Assert.Single(App.Column(grid, 1));
            });
        }

        [Fact]
        public void DeletedUser_LeavesGrid()
        {
            App.Run(app =>
            {
                DataGridCustom grid = UsersPage(app);
                CreateUser(app, grid);
                app.Pump(() => grid.dataGrid.Rows.Count == 2);
                App.Select(grid, 1, "Петров Петр Петрович");
                // The confirmation quotes the selected full name, and its text is recorded in
                // app.Messages. The row count then drops from 2 to 1.
                app.Click("Удалить пользователя");
                app.Pump(() => grid.dataGrid.Rows.Count == 1);
                Assert.Equal(new[] { "Иванов Иван Иванович" }, App.Column(grid, 1));
                Assert.Contains(app.Messages, m => m.Contains("Вы действительно хотите удалить пользователя 'Петров Петр Петрович'?"));
            });
        }
    }
}
