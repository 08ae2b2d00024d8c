/*
 * Serves the admin area. The check action stores the user name in session, and OnActionExecuting
 * redirects every other action to login until that value exists. Actions look up, show, edit and
 * delete student applications by a numeric Id read from the request, mostly through a context
 * owned by the controller. deleteapp3 deletes through the injected repository instead. The JSON
 * lookups return the student or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject2.Models;

namespace TermProject2.Controllers
{
    public class AdminController : Controller
    {
        private IAdminRepository repo;

        /// <summary>
        /// The context lives as long as this controller instance and is released in Dispose.
        /// </summary>
        Database1Entities3 cx = new Database1Entities3();
        public AdminController(IAdminRepository obj)
        { 
            repo = obj;
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Only login, check and logout run without a session; for example, an anonymous
            // request for markapp is redirected to login.
            if (Session["uname"] == null && !new[] { "login", "check", "logout" }.Contains(filterContext.ActionDescriptor.ActionName))
                filterContext.Result = RedirectToAction("login");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                cx.Dispose();
            base.Dispose(disposing);
        }


        public ActionResult checkapp() 
        {
            return View();
        }
        public ActionResult tryit()
        {

            return View();
        }

        public ActionResult markapp()
        {
            return View();
        }


        public JsonResult check2()
        {
            // int.Parse throws when "reg" is missing or not a number. Otherwise, reg=5 with a
            // matching row returns that student as JSON, and reg=99 with no row returns false;
            // Count and First run as two separate queries.
            int uid = int.Parse(Request["reg"]);
            student s = new student();

            int p = cx.students.Where(x => x.Id == uid).Count();
            if (p > 0)
            {
                s = cx.students.Where(x => x.Id == uid).First();
            }


            if (p > 0)
                return Json(s, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);

        }

        public JsonResult check3()
        {
            int uid = int.Parse(Request["reg"]);
            student s = new student();

            int p = cx.students.Where(x => x.Id == uid).Count();
            if (p > 0)
            {
                s = cx.students.Where(x => x.Id == uid).First();
            }


            if (p > 0)
                return Json(s, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);

        }

        public ActionResult Load() 
        {
            int id = int.Parse(Request["regid"]);
            // First throws when no student has this Id, so an unknown regid ends in an error
            // rather than an empty view.
            var s = cx.students.Where(x => x.Id == id).First();
            return View(s);
        }

        public ActionResult Load2()
        {
            int id = int.Parse(Request["regid"]);
            var s = cx.students.Where(x => x.Id == id).First();
            return View(s);
        }

        public ActionResult edit2(string regid) 
        {
            int id = int.Parse(regid);
            var s = cx.students.Where(x => x.Id == id).First();
            // Every field is overwritten from the form, so a field absent from the post becomes
            // null; the form's "percent" value goes into cgpa, and status is also set here.
            s.fname = Request["fname"];
            s.lname = Request["lname"];
            s.father = Request["father"];
            s.cnic = Request["cnic"];
            s.email = Request["email"];
            s.mphone = Request["mphone"];
            s.qualification = Request["qualification"];
            s.cgpa = Request["percent"];
            s.institute = Request["institute"];
            s.dob = Request["dob"];
            s.address = Request["address"];
            s.country = Request["country"];
            s.province = Request["province"];
            s.city = Request["city"];
            s.hphone = Request["hphone"];
            s.status = Request["status"];
            if (ModelState.IsValid)
                cx.SaveChanges();
           
            return RedirectToAction("admin");
        }

        public ActionResult deleteapp(student s) 
        {
            return View();
        }
        public ActionResult deleteapp3(string id) 
        {
            if (ModelState.IsValid) 
            {
                // The repository opens its own context, so this deletion does not go through the
                // controller's context.
                repo.delete(Int32.Parse(id));
            }
            
            return RedirectToAction("admin");
        }
        public ActionResult deleteapp2()
        {
            int uid = int.Parse(Request["id"]);
            // Find returns null for an unknown Id; then nothing is removed and SaveChanges has
            // nothing to write.
            student s = cx.students.Find(uid);

            if (s != null)
                cx.students.Remove(s);    
            cx.SaveChanges();
            return RedirectToAction("admin");
        }


        public ActionResult check()
        {

            string Username = Request["username"];
            string Password = Request["password"];
           
            // Both the database query and the in-memory check must match. The second uses ordinal,
            // case-sensitive comparison, so a row matched only by a case-insensitive database
            // comparison is still rejected and the login view is shown again.
            admin user = cx.admins.Where(x => x.uname.Equals(Username) && x.password.Equals(Password)).FirstOrDefault();
            

            if (user != null && user.uname.Equals(Username) && user.password.Equals(Password))
            {
                Session["uname"] = Username;    
                Session["pass"] = Password;
                return RedirectToAction("admin");
            }
            else
                return View("login");
        }

        public ActionResult logout() 
        {
            // Clearing the session removes uname, so later admin actions redirect to login again.
            Session.Clear();
            return Redirect("/Admission/Index");
        }


        public ActionResult login()
        {
            return View();
        }

        public ActionResult admin()
        {
            return View();
        }

    }
}
