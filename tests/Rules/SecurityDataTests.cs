using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Xunit;
using User = Renlaza.GALVARA.Business.Facade.User;
using UserRecord = Renlaza.Common.Entities.User;

namespace Tests.Rules
{
    /// <summary>
    /// User records, settings, catalogs, mail and the file store. Rows and files of ids 2000–2999
    /// are removed after each test.
    /// </summary>
    public class SecurityDataTests : IDisposable
    {
        public void Dispose()
        {
            SecuritySignInTests.Db.Execute("delete from users where username like 'security2%'; delete from catalog where name = 'SECURITY2000'; "
                + "delete from afs_server where url like '%:20__/'; delete from user_project where projectid = 2000; delete from user_company where companyid = 2000; "
                + "delete from user_ula where ulaid = 2000; update setting set value = '0' where id = 2301");
        }

        private static UserRecord NewUser(string userName, string password)
        {
            return new UserRecord { CodeUser = -1, Uname = "Name " + userName, UserName = userName, Password = SecuritySignInTests.Encrypt(password),
                State = 1, Role = 1, CodeDepto = 7, CodeProfile = 3, Email = userName + "@localhost", Photo = "sinfoto.jpg" };
        }

        [Fact]
        public void UsersAreAddedSearchedAndUpdated()
        {
            var users = new User();
            int id = users.Add(NewUser("security2002", "pw2002"));
            Assert.Equal(0, users.Add(NewUser("security2002", "other")));
            users.Add(NewUser("security2003", "pw2003"));
            var conditions = new List<SearchCondition> { new SearchCondition("LIKE", "UNAME", "ity20", "", "", "ity20"), new SearchCondition("=", "CODDEPTO", "7", "", "", "7") };
            Assert.Equal(new[] { "security2002", "security2003" }, users.ListSearch(conditions).Select(u => u.UserName));

            UserRecord user = users.GetObject(id);
            user.Password = null;
            user.ChargeId = 5;
            Assert.True(users.Update(user));
            Assert.Equal(5, users.GetObject(id).ChargeId);
            Assert.NotNull(new Authentication().AutenticateUserDB("security2002", "pw2002"));
            user.UserName = "security2009";
            user.Phone1 = "555";
            Assert.True(users.UpdateClient(user));
            Assert.Equal(new[] { "security2002", "555" }, new[] { users.GetObject(id).UserName, users.GetObject(id).Phone1 });
            Assert.Null(users.GetObject(-1));
            Assert.Equal("Departamento", users.GetSearchMapping("es-ES").Fields.Single(f => f.FieldName == "CODDEPTO").PropertyName);
            Assert.Equal("Department", users.SearchMapping("en-US").Fields.Single(f => f.FieldName == "CODDEPTO").PropertyName);
        }

        [Fact]
        public void UserRelationsListTheirUsers()
        {
            var users = new User();
            UserRecord user = users.GetObject(users.Add(NewUser("security2004", "pw2004")));
            user.ProjectId = 2000;
            Assert.Equal(1, users.AddUserProject(user));
            users.AddUserCompany(user.CodeUser, 2000);
            users.AddUserUla(2000, user.CodeUser);
            users.AddRelationUserCompany(user.CodeUser, 2000);
            Assert.Equal(user.CodeUser, users.ListUserByProject(2000).Single().CodeUser);
            Assert.Single(users.ListEspecialistas(2000, 3));
            Assert.Empty(users.ListEspecialistas(2000, 4));
            Assert.Single(users.ListSearchClient(new List<SearchCondition>(), 2000));
            Assert.Single(users.ListUserByCompany(2000));
            Assert.Single(users.ListUla(2000, 0));
            Assert.Equal(2000, users.GetObject(user.CodeUser).CompanyId);
            Assert.Contains(users.ListResponsablesGroup(1), u => u.CodeUser == user.CodeUser);
            Assert.DoesNotContain(users.ListResponsablesGroup(2), u => u.CodeUser == user.CodeUser);
            users.DeleteUserProject(user);
            users.DeleteUserCompany(user.CodeUser, 2000);
            users.DeleteUserUla(2000, user.CodeUser);
            users.DeleteRelationUserCompany(user.CodeUser);
            Assert.Empty(users.ListEspecialistasbyProjectId(2000).Concat(users.ListUserByCompany(2000)).Concat(users.ListUla(2000, 0)));
            Assert.Null(users.GetObject(user.CodeUser).CompanyId);
        }

        [Fact]
        public void PasswordRules()
        {
            var users = new User();
            int id = users.Add(NewUser("security2005", "pw2005"));
            Assert.Equal("PasswordTooShort", users.PasswCanbeChanged(id, "abc"));
            Assert.Equal("PasswordRepeated", users.PasswCanbeChanged(id, "pw2005"));
            Assert.Equal("", users.PasswCanbeChanged(id, "new2005"));
            Assert.Equal(0, users.PasswMustbeChanged(id));
            SecuritySignInTests.Db.Execute("update setting set value = '30' where id = 2301; update users set passwordchanged = now() - interval '31 days' where coduser = @p0", id);
            Assert.Equal(1, users.PasswMustbeChanged(id));
            new Authentication().UpdateUserPassword(id, "new2005", "pw2005");
            Assert.Equal(0, users.PasswMustbeChanged(id));
        }

        [Fact]
        public void SettingsAreReadAndUpdatedById()
        {
            var settings = new Settings();
            Assert.Equal(7027, settings.GetSettingTCP(1));
            Assert.Equal("60", settings.GetSettings(2121));
            Assert.StartsWith("http://127.0.0.1:", new Setting().Get(300).Value);
            string type = settings.GetTypeConexion();
            Assert.True(settings.UpdateTypeConexion("2"));
            Assert.Equal("2", new Setting().Get(1015).Value);
            settings.UpdateTypeConexion(type);
            Assert.Null(new Setting().Get(-1));
        }

        [Fact]
        public void CatalogsByName()
        {
            var catalogs = new Catalogs();
            int id = catalogs.Add("SECURITY2000", new CatalogInfo { Additional = "North", Description = "d" });
            catalogs.Add("SECURITY2000", new CatalogInfo { Value = "X9", Additional = "South" });
            Assert.Equal(new[] { id.ToString(), "X9" }, catalogs.List("SECURITY2000").Select(c => c.Value));
            CatalogInfo item = catalogs.GetObject("SECURITY2000", id);
            item.Additional = "East";
            Assert.True(catalogs.Update("SECURITY2000", item));
            Assert.Equal("East", catalogs.GetObject("SECURITY2000", id).Additional);
            Assert.True(catalogs.Delete("SECURITY2000", "X9"));
            Assert.Single(catalogs.List("SECURITY2000"));
            SecuritySignInTests.Db.Execute("insert into catalog (name, id, value, additional) values ('COUNTRY', 2000, '2000', 'Security')");
            try
            {
                Assert.Contains(new Settings().ListCountries(), i => i.ItemId == 2000 && i.ItemName == "Security");
            }
            finally
            {
                SecuritySignInTests.Db.Execute("delete from catalog where name = 'COUNTRY' and id = 2000");
            }
        }

        [Fact]
        public async Task MailGoesToTheServerThatTheDatabaseNames()
        {
            var mail = new Mail();
            MailTemplate template = mail.ListTemplatesByApplicationProject((int)eMailTemplate.Sistema, 0).First();
            MailServer server = mail.GetServer(template.ServerId);
            int seededPort = server.Port;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            server.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            mail.UpdateServer(server);
            try
            {
                Task<string> received = ReceiveOneMail(listener);
                Assert.True(mail.SendMail(new MailInfo { Server = server.Host, Port = server.Port, Sender = template.Sender,
                    SenderName = template.SenderName, Receiver = "security2000@localhost", Subject = "Alarm 2000", Body = "body 2000" }));
                Assert.Contains("Subject: Alarm 2000", await received);

                new User().Add(NewUser("security2006", "pw2006"));
                received = ReceiveOneMail(listener);
                Assert.True(new Authentication().RememberPassword("security2006"));
                Assert.Contains("RCPT TO:<security2006@localhost>", await received);
                Assert.Contains("pw2006", await received);
                Assert.False(new Authentication().RememberPassword("security2999"));
            }
            finally
            {
                listener.Stop();
                server.Port = seededPort;
                mail.UpdateServer(server);
            }
            Assert.False(mail.SendMail(new MailInfo { Server = "127.0.0.1", Port = 1, Sender = "a@localhost", Receiver = "b@localhost" }));
        }

        /// <summary>
        /// Speaks just enough SMTP to take one mail; gives the commands and the data it got.
        /// </summary>
        internal static Task<string> ReceiveOneMail(TcpListener listener)
        {
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    var text = new StringBuilder();
                    writer.WriteLine("220 test");
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                    {
                        text.AppendLine(line);
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go");
                            while ((line = reader.ReadLine()) != ".")
                            {
                                text.AppendLine(line);
                            }
                        }
                        writer.WriteLine("250 ok");
                    }
                    writer.WriteLine("221 bye");
                    return text.ToString();
                }
            });
        }

        [Fact]
        public void FilesGoToTheStoreThatTheSettingNames()
        {
            var afs = new AFS();
            AFSInfo store = afs.List().Single(s => s.IsDefault);
            Assert.Equal(afs.GetDefaultServer(), store.Url);
            string local = Path.Combine(Path.GetTempPath(), "security2000.txt");
            File.WriteAllText(local, "2000");
            Assert.True(afs.UploadFile(local, "Security2000/Photos"));
            Assert.True(afs.UploadFile(store.Url, local.Replace('/', '\\'), "Security2000"));
            Assert.Equal("2000", File.ReadAllText(Path.Combine(store.Path, "Security2000/Photos/security2000.txt")));
            Assert.Equal(new[] { "security2000.txt" }, afs.ListFiles("Security2000"));
            Assert.Equal(4, afs.ListFilesInfo(store.Url, "Security2000/Photos").Single().Size);
            Assert.True(afs.DeleteFile("Security2000/Photos/security2000.txt"));
            Assert.False(afs.DeleteFile(store.Url, "Security2000/Photos/security2000.txt"));
            Assert.Empty(afs.ListFiles("Security2000/Photos"));
            Directory.Delete(Path.Combine(store.Path, "Security2000"), true);
            Assert.True(afs.ValidateAFSFileSize(afs.GetMaxSixe()));
            Assert.False(afs.ValidateAFSFileSize(afs.GetMaxSixe() + 1));
            Assert.Throws<ArgumentException>(() => afs.UploadFile("http://127.0.0.1:1/none/", local, ""));

            afs.Add(new AFSInfo { Url = "http://127.0.0.1:2000/", Path = store.Path });
            AFSInfo added = afs.List().Single(s => s.Url == "http://127.0.0.1:2000/");
            added.Url = "http://127.0.0.1:2001/";
            Assert.True(afs.Update(added));
            Assert.True(afs.DefaultServer(added.Url));
            Assert.True(afs.Get(added.Id).IsDefault);
            Assert.True(afs.DefaultServer(store.Url));
            Assert.False(afs.DefaultServer("http://127.0.0.1:2999/"));
            Assert.True(afs.Delete(added.Id));
        }
    }
}
