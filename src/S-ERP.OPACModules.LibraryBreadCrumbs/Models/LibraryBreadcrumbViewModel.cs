/*
 * Adds to the base module view model the ordered breadcrumb list (home first) and the portal home
 * URL, which may be null.
 */
using GALREVAN.Framework.MvcModules;
using System.Collections.Generic;

namespace GALREVAN.OPACModules.LibraryBreadCrumbs.Models
{
    public class LibraryBreadcrumbViewModel : ModuleViewModel
    {
        public List<LibraryBreadcrumbInfo> Breadcrumbs { get; set; }
        public string HomePageUrl { get; set; }
    }
}
