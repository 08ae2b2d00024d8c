/*
 * Holds data-annotation rules for properties named as on student: every listed string is required
 * with the message "Required Field", and email also carries an email data-type hint.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TermProject2.Models
{
    public class StudentMetaData
    {
        /// <summary>
        /// An int is never null, so Required accepts any bound Id, including 0.
        /// </summary>
        [Required(ErrorMessage="Id Cannot be Empty")]
        public int Id { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, so a first name of "   " fails
        /// with "Required Field".
        /// </summary>
        [Required(ErrorMessage = "Required Field")]
        public string fname { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string lname { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string father { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string cnic { get; set; }

        /// <summary>
        /// DataType only marks the field for email display and editing templates; this attribute
        /// does not check the address format.
        /// </summary>
        [Required(ErrorMessage = "Required Field")]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string mphone { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string qualification { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string cgpa { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string institute { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string dob { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string address { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string country { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string province { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string city { get; set; }

        [Required(ErrorMessage = "Required Field")]
        public string hphone { get; set; }


    }
}
