#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Diagnostics;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    #nullable restore
    #line 1 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/_ViewImports.cshtml"
    using TelerikAspNetCoreApp394;

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 2 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/_ViewImports.cshtml"
    using TelerikAspNetCoreApp394.Models;

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 3 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 4 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Home/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Home_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<TelerikAspNetCoreApp394.Models.TransactionViewModel>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 1 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/Home/Index.cshtml"
  
    ViewData["Title"] = "Home Page";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n\r\n");
#nullable restore
#line 7 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/Home/Index.cshtml"
Write(Html.Kendo().Wizard()
            .Name("uploadWizard")
            .Events(events => events.Select("onFormSelect"))
            .ValidateForms(v => v.ValidateOnPrevious(false))
            .LoadOnDemand(true)
            .ReloadOnSelect(true)
            .Steps(s =>
            {
                s.Add().Title("File Type")
                    .Form(f => f.Items(items =>
                {
                    items.Add().Field("Type").Label(l => l.Text("Is Individual:"))
                        .Editor(e => e.RadioGroup().Items(b =>
                        {
                            b.Add().Label("Choose").Value("Choose");
                            b.Add().Label("Upload").Value("Upload");
                        }));
                }))
                .Buttons(b =>
                {
                    b.Next();
                });
                s.Add().Title("Choose Route")
                    .Content(" ")
                    .Buttons(b => {
                        b.Next();
                    });
                s.Add<TransactionViewModel>().Title("File Details").Form(form =>
                {
                    form.FormData(Model);
                    form.Items(items =>
                    {
                        items.Add().Field(f => f.FileVersion).Label(label => label.Text("Version of file (if applicable) e.g. 1.00:").Optional(true)).InputHtmlAttributes(new{maxlength="50"});
                        items.Add().Field(f => f.FileDescription).Label(label => label.Text("Description of file use/content:")).Editor(e => e.TextArea().MaxLength(256).Rows(2));
                        items.Add().Field(f => f.BusinessReason).Label(label => label.Text("Business reason for the transfer:")).Editor(e => e.TextArea().MaxLength(256).Rows(2));
                        items.Add().Field(f => f.SourceUri).Label(label => label.Text("Source URI (if from an identifiable source):").Optional(true));
                    });
                }).Buttons(b =>
                {
                    b.Previous();
                    b.Next();
                });
                s.Add().Title("Choose Method")
                    .ContentId("chooseMethod")
                    .Buttons(b => {
                        b.Next();
                    });
                s.Add().Title("Upload File")
                    .Content("Upload a file");
            }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n<script id=\"chooseMethod\" type=\"text/kendo-template\">\r\n    <div id=\"method-summary\">\r\n    </div>\r\n    <span class=\"k-invalid-msg\" data-for=\"uploadType\">My message</span><br/>\r\n    ");
#nullable restore
#line 65 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/Home/Index.cshtml"
Write(Html.Kendo().RadioGroup()
              .Name("uploadType")
              .Items(i =>
              {
                  i.Add().Label("I want to upload a file")
                      .Value("1");
                  i.Add().Label("I want to choose from files in the Source Folder")
                      .Value("2");
              })
              .HtmlAttributes(new { required = "required", validationMessage = "Select movie" })
              .Deferred(true)
    );

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n</script>\r\n<script>\r\n    function onFormSelect(e) {\r\n        // Get the current step\'s index\r\n        var stepIndex = e.step.options.index;\r\n        // Get the current step\'s container element\r\n        var container = e.sender.currentStep.element;\r\n        if (stepIndex == 1){\r\n            var selectedType = $(\"#Type\").data(\"kendoRadioGroup\").value();\r\n            e.sender._steps[1].options.contentUrl = \"");
#nullable restore
#line 79 "/Users/developer/Projects/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/TelerikAspNetCoreApp394/Views/Home/Index.cshtml"
                                               Write(Url.Action("Load_Step","Home"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""" + ""?type="" + selectedType;
        }
        if (stepIndex == 2) {
            var selectedType = $(""#Type"").data(""kendoRadioGroup"").value();
            if(selectedType == ""Choose""){
                 // Instantiate a validator for the container element
                 $(container).kendoValidator({
                    validationSummary: {
                        container: ""#route-summary""
                    }
                 });
            
                 // Get the validator's reference
                 var validator = $(container).data(""kendoValidator"");
                 // Validate given input elements
                 console.log(validator);
                 if (!validator.validate()) {
                     // Prevent the wizard's navigation
                     e.preventDefault();
                 }
            }
        }
        if (stepIndex == 4) {
            var methodValidator = $(container).kendoValidator({
                validationSummary: { container: ""#method-");
            WriteLiteral(@"summary"" },
                rules: {
                    required: function (input) {
                        if (input.filter(""[type=radio]"") && input.attr(""required"")) {
                            return $(container).find(""[type=radio][name="" + input.attr(""name"") + ""]"").is("":checked"");
                        }
                        return true;
                    }
                },
                messages: {
                    required: function (input) {
                        return ""MyMessage"";
                    }

                }
            }).getKendoValidator();

            if (!methodValidator.validate()) {
                $($('[data-field=""uploadType""]').parent()).hide();
                $($('[data-field=""uploadType""]')[0]).parent().show()
                //$(""span[data-valmsg-for='uploadType']"", ""Product Name should start with a capital letter"");
                // Prevent the wizard's navigation
                e.preventDefault();
            }
        }
  ");
            WriteLiteral("  }\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<TelerikAspNetCoreApp394.Models.TransactionViewModel> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
