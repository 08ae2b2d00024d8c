/*
 * Admin login row with a key, user name and password, read by AdminController.check.
 */
using System.Web;

namespace TermProject2.Models
{
    public class admin
    {
        public int Id { get; set; }
        public string uname { get; set; }
        public string password { get; set; }
    }
}
