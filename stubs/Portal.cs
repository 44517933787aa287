// Stands in for the GALREVAN portal, its framework and Weikio.PluginFramework, which no registry serves.
using System.Text.Json;
using GALREVAN.FileManagementService.Business;
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

// Starts an MVC app with one default-route action that renders the LibraryBreadcrumbs view
// component, passing the module query string through as its serialized model, and registers portal
// services as singletons.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews()
    .Services.AddSingleton<IPluginCatalog, PluginCatalog>()
    .AddSingleton<TenantSettings>()
    .AddSingleton<INodeService, NodeService>()
    .AddSingleton<IPortalSettingService, PortalSettingService>();
var app = builder.Build();
app.MapDefaultControllerRoute();
app.Run();

public class HomeController : Controller
{
    public IActionResult Index(string module) => ViewComponent("LibraryBreadcrumbs", new { moduleViewModel = module });
}

namespace Weikio.PluginFramework.Abstractions
{
    /// <summary>
    /// Declares no members here, unlike Weikio's IPluginCatalog, which declares members for
    /// initializing and listing plugins.
    /// </summary>
    public interface IPluginCatalog
    {
    }
    public class PluginCatalog : IPluginCatalog
    {
    }
}

namespace GALREVAN.FileManagementService.Business
{
    public interface INodeService
    {
    }
    public class NodeService : INodeService
    {
    }
}

namespace GALREVAN.Framework.Common
{
    public class TenantSettings
    {
    }
    public static class AutoMapperUtils
    {
        public static TDestination AutoMap<TSource, TDestination>(TSource source) => source.Adapt<TDestination>();
    }
}

namespace GALREVAN.PortalModules.Base.Business
{
    public class PortalSetting
    {
        public string HomePageUrl { get; set; }
    }
    public interface IPortalSettingService
    {
        Task<PortalSetting> GetPortalSetting();
    }
    public class PortalSettingService(IConfiguration configuration) : IPortalSettingService
    {
        public Task<PortalSetting> GetPortalSetting() => Task.FromResult(new PortalSetting() { HomePageUrl = configuration["HomePageUrl"] });
    }
}

namespace GALREVAN.Framework.MvcModules
{
    public class ModuleViewModel
    {
        public Dictionary<string, string> ModuleConfig { get; set; }
    }
    public abstract class BaseModuleComponent : ViewComponent
    {
        private readonly IPortalSettingService _portalSettingService;
        public BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService, TenantSettings tenantSettings)
        {
            _portalSettingService = portalSettingService;
        }
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);
        protected Task<PortalSetting> GetPortalSetting() => _portalSettingService.GetPortalSetting();
        protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel));
        protected string GetMetaFieldValue(Dictionary<string, string> config, string name, string defaultValue) => config?.GetValueOrDefault(name) ?? defaultValue;
        protected string GetViewPath<T>(T model, string folder, string viewName) => $"~/Views/{folder}/{viewName}";
    }
}
