/*
 * Contract for storing a new student; NinjectWebCommon binds it to AdmissionRepository.
 */
using System.Web;

namespace TermProject2.Models
{
    public interface IAdmissionRepository
    {
        void save(student s);
    }
}
