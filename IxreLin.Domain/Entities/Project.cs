/*
 * Maps the Projects table and lets type descriptors report strings as convertible to Project.
 */
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;


namespace IxreLin.Domain.Entities
{
    [TypeConverter(typeof(ProjectConverter))]
    [Table(Name = "Projects")]
	public class Project
	{
        /// <summary>
        /// The database assigns the key, and AutoSync copies it into ProjectID after insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated=true, AutoSync = AutoSync.OnInsert )]
        public int ProjectID { get; set; }
        
        [Column]
        public string ProjectDescription { 	get; set; }
	}


    public class ProjectConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            // Strings report as convertible; other types defer to the base check.
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }
    }

}
