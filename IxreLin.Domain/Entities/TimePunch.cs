/*
 * Maps the TimePunches table to TimePunch, with MVC attributes guiding how its form editors render
 * and validate.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;


namespace IxreLin.Domain.Entities
{
    [Table(Name = "TimePunches")]
	public class TimePunch
	{
        /// <summary>
        /// HiddenInput keeps the generated key as a hidden form field, not a visible input.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        [HiddenInput(DisplayValue = false)]
        public int TimePunchID { get; set; }
        
        [Column]
        public int EmployeeID { get; set; }
        
        [Column]
        public string PunchDate { get; set; }
        
        [Column]
        [UIHint("ProjectID")]
        [Required]
        public int ProjectID { get; set; }

        [Column]
		public string WorkDescription { get; set; }
        
        [Column]
		public decimal Hours { get; set; }

	}
}
