/*
 * Holds paging numbers; TotalPages rounds up, so 7 items at 3 per page give 3 pages.
 */
namespace IxreLin.WebUI.Models
{
    public class PagingInfo
    {
        public int TotalItems { get; set; }
        public int ItemsPerPage { get; set; }
        public int CurrentPage { get; set; }

        public int TotalPages
        {
            get { return (TotalItems + ItemsPerPage - 1) / ItemsPerPage; }
        }
    }
}
