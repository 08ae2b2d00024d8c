/*
 * Handles the applicant side. A new application is validated and saved through the injected
 * repository with an empty status. Later requests find the applicant's record by its CNIC string,
 * through a context owned by the controller, to show it, edit it or report as JSON whether it
 * exists. Uploaded files are written to the server's Files folder.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject2.Models;

namespace TermProject2.Controllers
{
    public class AdmissionController : Controller
    {
        private IAdmissionRepository repo;

        Database1Entities3 cx = new Database1Entities3();

        public AdmissionController(IAdmissionRepository obj) 
        { 
            repo = obj;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                cx.Dispose();
            base.Dispose(disposing);
        }

        // GET: Admission
        public ActionResult Index()
        {   
            return View();
        }
        public JsonResult check()
        {
            string uid = Request["cnic"];
            student s = null;
            // Count and First run as two queries; a match returns the student as JSON and no match
            // returns false.
            int p = cx.students.Where(x => x.cnic.Equals(uid)).Count();
            if (p > 0)
            {
                s = cx.students.Where(x => x.cnic.Equals(uid)).First();   
            }


            if (p > 0)
                return Json(s, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);

        }

        public ActionResult Load()
        {
            string cnic = Request["cnic"];
            // First throws when no student has this CNIC.
            var s = cx.students.Where(x => x.cnic.Equals(cnic)).First();
            return View(s);
        }

        public ActionResult Load2()
        {
            string cnic = Request["cnic"];
            var s = cx.students.Where(x => x.cnic.Equals(cnic)).First();
            return View(s);
        }

        public ActionResult insertdata(student st)
        {
            // New applications start with an empty status, which the admin edit sets later.
            st.status = "";
            // When binding and validation pass, the record is saved and the student view is shown;
            // otherwise a redirect sends the browser back to register as a new request.
            if (ModelState.IsValid) 
            { 
                repo.save(st);
                return View("student");
            }
            return RedirectToAction("register");
        }
    
        public ActionResult upload2() 
        {
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i];
                if (file == null || file.ContentLength == 0)
                    continue;
                // Only the file-name part of the client path is kept, after a 32-hex-digit GUID
                // and an underscore. For example, C:\docs\cv.pdf becomes a GUID followed by
                // _cv.pdf, so two uploads with the same name don't overwrite each other.
                string path = System.IO.Path.Combine(Server.MapPath("~/Files"), Guid.NewGuid().ToString("N") + "_" + System.IO.Path.GetFileName(file.FileName));
                file.SaveAs(path);
            }

            return RedirectToAction("register");
        }
        public ActionResult register() 
        {
            return View();
        }

        public ActionResult student()
        {
            return View();
        }

        public ActionResult edit2(string cnic)
        {
            // The record is found by the cnic argument, and then every field, including cnic, is
            // replaced from the form. Unlike the admin edit, status is left unchanged and cgpa
            // comes from the "cgpa" field.
            student s = cx.students.Where(x => x.cnic.Equals(cnic)).First();
            s.fname = Request["fname"];
            s.lname = Request["lname"];
            s.father = Request["father"];
            s.cnic = Request["cnic"];
            s.email = Request["email"];
            s.mphone = Request["mphone"];
            s.qualification = Request["qualification"];
            s.cgpa = Request["cgpa"];
            s.institute = Request["institute"];
            s.dob = Request["dob"];
            s.address = Request["address"];
            s.country = Request["country"];
            s.province = Request["province"];
            s.city = Request["city"];
            s.hphone = Request["hphone"];
            if (ModelState.IsValid)
            cx.SaveChanges();
            return RedirectToAction("student");
        }

        public ActionResult checkcnic(string cnic)
        {

            // Returns only true or false, never the record itself.
            int p = cx.students.Where(x => x.cnic.Equals(cnic)).Count();
            if (p > 0)
                return Json(true, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);

        }

        public ActionResult rid() 
        {
            return View();
        }

        public ActionResult edit() 
        {
            return View();
        }

        public ActionResult upload() 
        {
            return View();
        }

        public ActionResult checkstat() 
        {
            return View();
        }

        public ActionResult checkstat2()
        {
            return View();
        }
    }
}
