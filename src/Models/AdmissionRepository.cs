/*
 * Adds the given student in its own context and saves it at once; the context is disposed when the
 * call returns.
 */
using System.Web;

namespace TermProject2.Models
{
    public class AdmissionRepository:IAdmissionRepository
    {

        public void save(student s) 
        {
            using (Database1Entities3 cx = new Database1Entities3()) 
            {
                cx.students.Add(s);
                cx.SaveChanges();
            }
        }
    }
}
