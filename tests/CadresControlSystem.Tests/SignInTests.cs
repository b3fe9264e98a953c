/*
 * Runs the sign-in screen end to end through the App harness, with each test inside App.Run. A
 * test signs in with a login and password, or switches straight to guest mode, and then checks
 * which root control the main form shows. It also checks which page buttons exist and how the
 * admin and guest flags are set. AllPages is the shared list of page captions that the
 * administrator and guest tests check against.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CadresControlSystem.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// These are the six page captions an administrator must see. The guest test filters this
        /// same list down to the captions that actually have buttons.
        /// </summary>
        static readonly string[] AllPages = { "Справочники", "Пользователи", "База вопросов", "Конфигуратор тестов", "Аттестация", "Результаты" };

        [Fact]
        public void WrongPassword_ShowsServerMessage_AndStaysOnSignInForm()
        {
            App.Run(app =>
            {
                app.SignIn("admin", "wrong");
                Assert.Contains(app.Messages, m => m.Contains("Неверное имя пользователя или ключ доступа"));
                // A rejected password must leave the authorization frame as the root, not switch
                // to the panel.
                Assert.IsType<frame_Authorization>(app.Main.GetRootControl());
            });
        }

        [Fact]
        public void Administrator_SeesAllSixPages_AndSignOutReturnsToSignIn()
        {
            App.Run(app =>
            {
                app.SignIn("admin", "admin");
                Assert.IsType<frame_globalpanel>(app.Main.GetRootControl());
                Assert.All(AllPages, page => Assert.NotNull(app.Button(page)));
                Assert.True(app.Main.IsAdmin());

                app.Click("Выход");
                // The switch back to the sign-in frame is not checked at once; Pump waits until
                // the root control becomes frame_Authorization.
                app.Pump(() => app.Main.GetRootControl() is frame_Authorization);
                Assert.False(app.Main.IsAdmin());
                // After sign-out, the authorization button must be the form's AcceptButton again,
                // so pressing Enter submits the sign-in.
                Assert.Same(app.Find<Button>("button_Authorization"), app.Main.AcceptButton);
            });
        }

        [Fact]
        public void NameTypedLast_StandsInNameField_AtNextStart()
        {
            App.Run(app =>
            {
                app.SignIn("admin", "admin");
                // Restart followed by reading textBox_UserName checks that the last login typed
                // survives a restart.
                app.Restart();
                Assert.Equal("admin", app.Find<TextBox>("textBox_UserName").Text);
            });
        }

        [Fact]
        public void Guest_SeesOnlyExamsResultsAndExit()
        {
            App.Run(app =>
            {
                app.Main.ShowGuestFrame();
                // Guest mode is entered without any sign-in call, so Settle lets the frame finish
                // building before the buttons are checked.
                app.Settle(200);
                Assert.True(app.Main.bIsGuest);
                // Where keeps the order of AllPages, so exactly these two captions must remain, in
                // this order.
                Assert.Equal(new[] { "Аттестация", "Результаты" }, AllPages.Where(p => app.Button(p) != null));
                Assert.NotNull(app.Button("Выход"));
            });
        }
    }
}
