/*
 * Builds a two-entry breadcrumb trail for a portal module and renders it. The first entry is a
 * fixed home link pointing at the portal's home page URL. The second entry's title and URL come
 * from the module's configured "Title" and "Url" fields. Portal settings, processing of the
 * serialized module input, config lookup and view-path resolution all come from the base
 * component.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.OPACModules.LibraryBreadCrumbs.Models;
using GALREVAN.PortalModules.Base.Business;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;
using GALREVAN.FileManagementService.Business;

namespace GALREVAN.OPACModules.LibraryBreadCrumbs.Components
{
    public class LibraryBreadcrumbsViewComponent : BaseModuleComponent
    {
        private readonly INodeService _nodeService;
        public LibraryBreadcrumbsViewComponent(IServiceProvider serviceProvider,
            IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService,
            TenantSettings tenantSetting,
            INodeService nodeService) : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
        {
            _nodeService = nodeService;
        }
        public async override Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var portalSettings = await GetPortalSetting();
            // Process turns the raw input into the module model whose ModuleConfig and base fields
            // the mapping and lookups below depend on.
            var model = await Process(moduleViewModel);
            var vm = AutoMapperUtils.AutoMap<ModuleViewModel, LibraryBreadcrumbViewModel>(model);
            vm.Breadcrumbs = new List<LibraryBreadcrumbInfo>();
            // Null home URL becomes "" here, so the home crumb always has a non-null Url.
            vm.Breadcrumbs.Add(new LibraryBreadcrumbInfo() { Title = "Trang chủ", IconClass = "fa-solid fa-house", Url = portalSettings.HomePageUrl ?? "" });
            // Missing config fields fall back to "", so the second crumb may render with an empty
            // title or link.
            var title = GetMetaFieldValue(model.ModuleConfig, "Title", "");
            var url = GetMetaFieldValue(model.ModuleConfig, "Url", "");
            vm.Breadcrumbs.Add(new LibraryBreadcrumbInfo() { Title = title, Url = url });
            // Copied unchanged, so this can be null even though the home crumb's Url is "".
            vm.HomePageUrl = portalSettings.HomePageUrl;
            string viewPath = GetViewPath(model, "LibraryBreadcrumb", "LibraryBreadcrumb.cshtml");
            return View(viewPath, vm);
        }
    }
}
