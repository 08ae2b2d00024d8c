/*
 * Contract for deleting a student by integer key; NinjectWebCommon binds it to AdminRepository.
 */
using System.Web;

namespace TermProject2.Models
{
    public interface IAdminRepository
    {
        void delete(int s);
    }
}
