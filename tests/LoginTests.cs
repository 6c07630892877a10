/*
 * Checks sign-in with the seed accounts. A repeated admin login leaves one Users.xml entry, and a
 * saved account's password is not in the file as plain text, yet GetUserList returns it. A wrong
 * password, an unknown user and a disabled user each get their own refusal message.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using DalnoVo.Utils;
using Xunit;

namespace ODD.Tests
{
    public class LoginTests : ProgramTest
    {
        [Fact]
        public void SeedAccountLogsIn_WrongPasswordAndDisabledUserAreRefused_UsersXmlKeepsOneEntry()
        {
            LogIn("admin", "admin888");
            Assert.Equal(1, ConfigInfo.UserId);
            Assert.False(string.IsNullOrEmpty(ConfigInfo.Ticket));
            Users.UserLogOut();
            LogIn("admin", "admin888");

            var users = new XmlDocument();
            users.Load(Globals.AppPath + "/XmlFiles/Users.xml");
            Assert.Single(users.SelectNodes("XmlRoot/Users/UserName[@UserName='admin']").Cast<XmlNode>());

            ConfigInfo.UserName = "kefu";
            ConfigInfo.Password = "kefu888";
            // UserLogin(true) with these settings returns null, and afterwards the account is in
            // the saved user list.
            Assert.Null(new Login().UserLogin(true));
            Assert.DoesNotContain("kefu888", File.ReadAllText(Globals.AppPath + "/XmlFiles/Users.xml"));
            Assert.Equal("kefu888", new Login().GetUserList().Rows.Cast<DataRow>().Single(r => (string)r["UserName"] == "kefu")["Password"]);

            Assert.Equal("密码错误！", LogInMessage("kefu", "wrong"));
            Assert.Equal("用户名或密码错误！", LogInMessage("nobody", "wrong"));
            Assert.Equal("此用户暂未启用！", LogInMessage("test", "test888"));
        }
    }
}
