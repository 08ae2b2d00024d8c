/*
 * Deletes a student by key in a short-lived context that is disposed after the call; an unknown
 * key removes nothing, and SaveChanges then writes nothing.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject2.Models
{
    public class AdminRepository: IAdminRepository
    {   
        public void delete(int id) 
        {
            using (Database1Entities3 cx=new Database1Entities3()) 
            { 
                student x = cx.students.Find(id);
                if (x != null)
                    cx.students.Remove(x);
                cx.SaveChanges();

            }
        }
    }
}
