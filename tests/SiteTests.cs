using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace TermProject2.Tests
{
    // Talks over HTTP to the site that ./test starts; SITE_URL says where it is.
    public abstract class SiteTests
    {
        protected readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8081/") };

        protected string Get(string path) => Client.GetStringAsync(path).Result;

        protected HttpResponseMessage Post(string path, Dictionary<string, string> form) => Client.PostAsync(path, new FormUrlEncodedContent(form)).Result;

        protected HttpResponseMessage LogIn(string password) =>
            Post("Admin/check", new Dictionary<string, string> { { "username", "admin" }, { "password", password } });

        protected static string PathOf(HttpResponseMessage response) => response.RequestMessage.RequestUri.AbsolutePath;

        protected static string NewCnic() => Guid.NewGuid().ToString("N");

        protected static Dictionary<string, string> Form(string cnic) =>
            "fname lname father cnic email mphone qualification cgpa institute dob address country province city hphone".Split(' ')
                .ToDictionary(f => f, f => f == "cnic" ? cnic : f + "1");

        // Applies with every field filled in and answers the registration id.
        protected string Apply(string cnic)
        {
            Post("Admission/insertdata", Form(cnic));
            return Regex.Match(Get("Admission/check?cnic=" + cnic), "\"Id\":(\\d+)").Groups[1].Value;
        }

        // Applies and answers the admin's form that marks the application accepted with a CGPA of 3.9.
        protected Dictionary<string, string> AcceptForm(string cnic)
        {
            var form = Form(cnic);
            form["regid"] = Apply(cnic);
            form["percent"] = "3.9";
            form["status"] = "accepted";
            return form;
        }

        protected void GetEach(string pages)
        {
            foreach (var page in pages.Split(' '))
                Get(page);
        }
    }
}
