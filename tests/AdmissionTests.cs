/*
 * Drives the student side of the site over HTTP. It covers applying, checking by CNIC, editing,
 * viewing the status the admin set, uploading marks files and loading each page. Each test makes a
 * fresh CNIC, so records left by other tests or runs don't collide.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace TermProject2.Tests
{
    public class AdmissionTests : SiteTests
    {
        [Fact]
        public void ApplySavesWithAnEmptyStatus()
        {
            var cnic = NewCnic();
            var response = Post("Admission/insertdata", Form(cnic));
            // On success insertdata answers a page containing "saved" rather than redirecting.
            Assert.Contains("saved", response.Content.ReadAsStringAsync().Result);
            var json = Get("Admission/check?cnic=" + cnic);
            Assert.Contains("\"fname\":\"fname1\"", json);
            // A new application starts with an empty status until an admin marks it.
            Assert.Contains("\"status\":\"\"", json);
        }

        [Fact]
        public void ApplyWithAnEmptyFieldGoesBackToRegisterAndSavesNothing()
        {
            var cnic = NewCnic();
            var form = Form(cnic);
            // Blanking one field, here email, must send the student back to register and store
            // nothing, so check then answers false for that CNIC.
            form["email"] = "";
            Assert.Equal("/Admission/register", PathOf(Post("Admission/insertdata", form)));
            Assert.Equal("false", Get("Admission/check?cnic=" + cnic));
        }

        [Fact]
        public void CheckcnicAnswersWhetherTheCnicApplied()
        {
            var cnic = NewCnic();
            Apply(cnic);
            Assert.Equal("true", Get("Admission/checkcnic?cnic=" + cnic));
            Assert.Equal("false", Get("Admission/checkcnic?cnic=" + NewCnic()));
        }

        [Fact]
        public void EditShowsAndChangesTheApplication()
        {
            var cnic = NewCnic();
            Apply(cnic);
            Assert.Contains("value=\"city1\"", Get("Admission/Load?cnic=" + cnic));
            var form = Form(cnic);
            form["city"] = "Lahore";
            // After saving, edit2 redirects to the student page, and the stored city must now be
            // the new one.
            Assert.Equal("/Admission/student", PathOf(Post("Admission/edit2", form)));
            Assert.Contains("\"city\":\"Lahore\"", Get("Admission/check?cnic=" + cnic));
        }

        [Fact]
        public void StatusPageShowsTheNameAndTheStatusThatTheAdminMarked()
        {
            var cnic = NewCnic();
            LogIn("admin");
            Post("Admin/edit2", AcceptForm(cnic));
            // Load2 shows the name and status as "fname lname: status", which with Form's defaults
            // gives "fname1 lname1: accepted".
            Assert.Contains("fname1 lname1: accepted", Get("Admission/Load2?cnic=" + cnic));
        }

        [Fact]
        public void UploadKeepsEachFileInFilesEvenUnderTheSameName()
        {
            // A GUID-based name keeps this test's files apart from any others in the folder, and
            // the "*" + name pattern finds just these.
            var name = NewCnic() + ".txt";
            foreach (var marks in new[] { "marks1", "marks2" })
            {
                var content = new MultipartFormDataContent { { new StringContent(marks), "file", name } };
                Assert.Equal("/Admission/register", PathOf(Client.PostAsync("Admission/upload2", content).Result));
            }
            // The upload folder is found relative to the test binaries, four directories up and
            // then into src/Files.
            var files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Files"), "*" + name);
            // Two uploads under one name must leave two files with their own contents. Sorting
            // makes the comparison independent of the order the files are listed in.
            Assert.Equal(new[] { "marks1", "marks2" }, files.Select(File.ReadAllText).OrderBy(x => x));
            // Removing the files afterwards stops the folder from growing from run to run.
            foreach (var file in files)
                File.Delete(file);
        }

        [Fact]
        public void StudentPagesAnswer() =>
            GetEach("Admission/Index Admission/register Admission/student Admission/upload Admission/edit Admission/checkstat Admission/rid Admission/checkstat2 Home/about Home/contact");
    }
}
