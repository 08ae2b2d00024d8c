/*
 * Holds one application record: an integer Id plus sixteen string fields for personal, contact,
 * schooling and location details and a status. The MetadataType attribute draws validation and
 * display metadata from StudentMetaData, a separate class.
 */
using System.ComponentModel.DataAnnotations;

namespace TermProject2.Models
{
    [MetadataType(typeof(StudentMetaData))]
    public partial class student
    {
        public int Id { get; set; }
        public string fname { get; set; }
        public string lname { get; set; }
        public string father { get; set; }
        public string cnic { get; set; }
        public string email { get; set; }
        public string mphone { get; set; }
        public string qualification { get; set; }
        /// <summary>
        /// Stored as text; the admin's mark writes the posted percent here, so a mark of 3.9 reads
        /// back as "3.9".
        /// </summary>
        public string cgpa { get; set; }
        public string institute { get; set; }
        public string dob { get; set; }
        public string address { get; set; }
        public string country { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string hphone { get; set; }
        /// <summary>
        /// Empty when a student applies; the admin's mark sets it, for example to "accepted".
        /// </summary>
        public string status { get; set; }
    }
}
