using System.Windows.Forms;
using Xunit;

namespace WeltaTra.Tests
{
    public class LoginTests
    {
        private static Login LogIn(string username, string password)
        {
            Login login = new Login();
            login.Username.Text = username;
            login.Password.Text = password;
            using (new Answer(form => { Answer.Press(form, "OK"); return true; }))
            {
                Handler.Run(login, "LoginButton_Click");
            }
            return login;
        }

        [Fact]
        public void LoginDownloadsEveryStage()
        {
            Fresh.Database();
            using (new Service())
            {
                Login login = LogIn("operative", "hygiene1");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Operative"));
            Assert.Equal(2, Fresh.Scalar("SELECT COUNT(*) FROM Property"));
            Assert.Equal(2, Fresh.Scalar("SELECT COUNT(*) FROM Task WHERE Status = 'Pending'"));
            Assert.Equal(17, Fresh.Scalar("SELECT COUNT(*) FROM TaskTemplateParameter"));
            Assert.NotNull(Fresh.Scalar("SELECT LastSynchronisationDate FROM Synchronisation WHERE Type = 'Receive'"));
        }
    }
}
