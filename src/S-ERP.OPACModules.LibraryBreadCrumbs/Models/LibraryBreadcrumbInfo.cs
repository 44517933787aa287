/*
 * One breadcrumb entry: display text, link target and an icon CSS class, which the component sets
 * only for the home entry.
 */
namespace GALREVAN.OPACModules.LibraryBreadCrumbs.Models
{
    public class LibraryBreadcrumbInfo
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public string IconClass { get; set; }
    }
}
