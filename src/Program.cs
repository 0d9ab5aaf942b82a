/*
 * Registers MVC controllers and views, serves static files from the content root's node_modules
 * folder under /lib, and maps the default route to Home/Index.
 */
using Microsoft.Extensions.FileProviders;

[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Home_Index), "mvc.1.0.view", "/Views/Home/Index.cshtml")]

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();

var app = builder.Build();
// This is the only file provider given to the static files middleware, so a request such as
// /lib/x/y.js reads node_modules/x/y.js.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.MapControllerRoute("default", "{controller=Home}/{action=Index}/{id?}");
app.Run();

public partial class Program
{
}
