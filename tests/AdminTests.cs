/*
 * Checks the admin side of a running site over HTTP, logging in as admin before each test so that
 * protected actions answer. The tests cover the password check, logout, looking up, marking and
 * deleting applications. They also check that, without a login, each protected action lands on the
 * login page and the record stays unchanged.
 */
using Xunit;

namespace TermProject2.Tests
{
    public class AdminTests : SiteTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with a fresh login held
        /// in that instance's HttpClient cookies.
        /// </summary>
        public AdminTests() => LogIn("admin");

        [Fact]
        public void LoginTakesOnlyAnAdminsPassword()
        {
            // A wrong password answers the login form again, recognized by its password input,
            // instead of redirecting.
            Assert.Contains("type=\"password\"", LogIn("wrong").Content.ReadAsStringAsync().Result);
            Assert.Equal("/Admin/admin", PathOf(LogIn("admin")));
        }

        [Fact]
        public void LogoutGoesToTheAdmissionIndex() => Assert.Equal("/Admission/Index", PathOf(Client.GetAsync("Admin/logout").Result.EnsureSuccessStatusCode()));

        [Fact]
        public void LookUpByRegistrationId()
        {
            var cnic = NewCnic();
            var id = Apply(cnic);
            Assert.Contains(cnic, Get("Admin/check2?reg=" + id));
            // check2 and check3 must answer identical text for the same registration id.
            Assert.Equal(Get("Admin/check2?reg=" + id), Get("Admin/check3?reg=" + id));
            Assert.Contains(cnic, Get("Admin/Load?regid=" + id));
        }

        [Fact]
        public void MarkChangesStatusAndCgpa()
        {
            var form = AcceptForm(NewCnic());
            var id = form["regid"];
            Assert.Contains("name=\"percent\"", Get("Admin/Load2?regid=" + id));
            Assert.Equal("/Admin/admin", PathOf(Post("Admin/edit2", form)));
            var json = Get("Admin/check2?reg=" + id);
            // AcceptForm posts percent 3.9 and status accepted; both must appear in the stored
            // record.
            Assert.Contains("\"cgpa\":\"3.9\"", json);
            Assert.Contains("\"status\":\"accepted\"", json);
        }

        [Fact]
        public void DeleteThroughTheRepositoryAndThroughTheContext()
        {
            foreach (var action in new[] { "deleteapp3", "deleteapp2" })
            {
                var id = Apply(NewCnic());
                Get("Admin/" + action + "?id=" + id);
                // Either delete action must remove the record, so check2 then answers false.
                Assert.Equal("false", Get("Admin/check2?reg=" + id));
            }
        }

        [Fact]
        public void WithoutALoginAdminActionsGoToLoginAndChangeNothing()
        {
            var cnic = NewCnic();
            var form = AcceptForm(cnic);
            // Logging out drops the session the constructor set up, so the requests below are made
            // without a login.
            Client.GetAsync("Admin/logout").Wait();
            Assert.Equal("/Admin/login", PathOf(Post("Admin/edit2", form)));
            foreach (var action in new[] { "deleteapp3?id=", "deleteapp2?id=", "check2?reg=" })
                Assert.Equal("/Admin/login", PathOf(Client.GetAsync("Admin/" + action + form["regid"]).Result));
            // A status that is still empty shows the edit2 post above changed nothing.
            Assert.Contains("\"status\":\"\"", Get("Admission/check?cnic=" + cnic));
        }

        [Fact]
        public void AdminPagesAnswer() => GetEach("Admin/login Admin/admin Admin/checkapp Admin/markapp Admin/tryit Admin/deleteapp");
    }
}
