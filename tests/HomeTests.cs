/*
 * Runs the app in memory through WebApplicationFactory and checks the HTML it returns. For the
 * index page it checks the wizard's step titles, the required validation, the script order and
 * that the /lib assets can be reached. For the Load_Step partial it compares the Choose and Upload
 * types.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace TelerikAspNetCoreApp394.Tests
{
    public class HomeTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client;

        public HomeTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        [Fact]
        public async Task IndexRendersTheWizardWithItsScripts()
        {
            var html = await client.GetStringAsync("/");

            foreach (var title in new[] { "File Type", "Choose Route", "File Details", "Choose Method", "Upload File" })
            {
                Assert.Contains($"\"title\":\"{title}\"", html);
            }
            Assert.Contains("\"field\":\"FileDescription\",\"validation\":{\"required\":true}", html);
            Assert.Contains("\"field\":\"BusinessReason\",\"validation\":{\"required\":true}", html);
            Assert.Contains("\"field\":\"FileVersion\",\"label\"", html);
            // Expects the select handler unquoted, as a raw identifier, and first in the wizard's
            // options object.
            Assert.Contains("jQuery(\"#uploadWizard\").kendoWizard({\"select\":onFormSelect,", html);
            var radioGroup = html.IndexOf("jQuery(\"#uploadType\").kendoRadioGroup(");
            // IndexOf gives -1 for a missing string, so this fails when the radio-group script is
            // absent, because -1 is never greater than an index of at least -1.
            Assert.True(radioGroup > html.IndexOf("function onFormSelect(e)"));
            // Each /lib URL in a src or href attribute must be served with a 2xx status, or
            // EnsureSuccessStatusCode throws. With no such URLs the loop checks nothing.
            foreach (Match asset in Regex.Matches(html, "(?:src|href)=\"(/lib/[^\"]+)\""))
            {
                (await client.GetAsync(asset.Groups[1].Value)).EnsureSuccessStatusCode();
            }
        }

        [Fact]
        public async Task LoadStepAsksForARouteOnlyWhenChoosing()
        {
            var choose = await client.GetStringAsync("/Home/Load_Step?type=Choose");
            var upload = await client.GetStringAsync("/Home/Load_Step?type=Upload");

            Assert.Contains("id=\"route-summary\"", choose);
            Assert.Matches("<input id=\"Route\"[^>]* required", choose);
            Assert.DoesNotContain("route-summary", upload);
            // Scans the whole Upload partial, so the word "required" anywhere in it fails the
            // test, not only in an attribute.
            Assert.DoesNotContain("required", upload);
        }
    }
}
