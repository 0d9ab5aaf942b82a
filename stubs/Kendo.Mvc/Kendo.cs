// Stand-in for the Kendo UI server wrappers (Kendo.Mvc.UI), which no registry here serves:
// only the members that the app's views call. Each builder writes the widget's client options
// and the widget renders its element and the script that starts Kendo UI's jQuery plug-in.
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    public static class HtmlHelperExtensions
    {
        public static WidgetFactory Kendo(this IHtmlHelper html) => new(html);
    }

    public class WidgetFactory
    {
        private readonly IHtmlHelper html;

        public WidgetFactory(IHtmlHelper html)
        {
            this.html = html;
        }

        public WizardBuilder Wizard() => new(html);

        public RadioGroupBuilder RadioGroup() => new(html);

        // Razor writes IHtmlContent when the page is flushed, after the deferred widgets have kept their scripts.
        public IHtmlContent DeferredScripts() => new HelperResult(writer =>
        {
            foreach (var script in Deferred(html))
            {
                writer.Write(script);
            }
            return Task.CompletedTask;
        });

        internal static List<string> Deferred(IHtmlHelper html) =>
            (List<string>)(html.ViewContext.HttpContext.Items[typeof(WidgetFactory)] ??= new List<string>());
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class OptionsBuilder<TBuilder> : Dictionary<string, object?> where TBuilder : OptionsBuilder<TBuilder>
    {
        protected TBuilder Set(string key, object? value)
        {
            this[key] = value;
            return (TBuilder)this;
        }

        protected static TFactory Build<TFactory>(Action<TFactory> configure) where TFactory : new()
        {
            var factory = new TFactory();
            configure(factory);
            return factory;
        }
    }

    public class ItemFactory<TItem> : List<TItem> where TItem : new()
    {
        public TItem Add()
        {
            var item = new TItem();
            Add(item);
            return item;
        }
    }

    public abstract class WidgetBuilder<TBuilder> : OptionsBuilder<TBuilder>, IHtmlContent where TBuilder : WidgetBuilder<TBuilder>
    {
        private readonly IHtmlHelper html;
        private readonly string tagName;
        private readonly string plugin;
        /// <summary>
        /// A widget that never gets a Name renders with an empty id, and its script selects "#".
        /// The Kendo wrappers instead throw when the name is blank.
        /// </summary>
        private string name = "";
        private object? htmlAttributes;
        private bool deferred;

        protected WidgetBuilder(IHtmlHelper html, string tagName, string plugin)
        {
            this.html = html;
            this.tagName = tagName;
            this.plugin = plugin;
        }

        public TBuilder Name(string value)
        {
            name = value;
            return (TBuilder)this;
        }

        public TBuilder HtmlAttributes(object value)
        {
            htmlAttributes = value;
            return (TBuilder)this;
        }

        public TBuilder Deferred(bool value)
        {
            deferred = value;
            return (TBuilder)this;
        }

        public void WriteTo(TextWriter writer, HtmlEncoder encoder)
        {
            var tag = new TagBuilder(tagName);
            tag.MergeAttributes(HtmlHelper.AnonymousObjectToHtmlAttributes(htmlAttributes));
            tag.MergeAttribute("id", name);
            tag.MergeAttribute("name", name);
            tag.WriteTo(writer, encoder);
            var options = JsonSerializer.Serialize<Dictionary<string, object?>>(this);
            var script = $"<script>kendo.syncReady(function(){{jQuery(\"#{name}\").{plugin}({options});}});</script>";
            if (deferred)
            {
                WidgetFactory.Deferred(html).Add(script);
            }
            else
            {
                writer.Write(script);
            }
        }
    }

    [JsonConverter(typeof(ClientHandlerConverter))]
    public record ClientHandler(string Name);

    public class ClientHandlerConverter : JsonConverter<ClientHandler>
    {
        public override ClientHandler Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
            throw new NotSupportedException();

        public override void Write(Utf8JsonWriter writer, ClientHandler value, JsonSerializerOptions options) =>
            writer.WriteRawValue(value.Name, skipInputValidation: true);
    }

    public class WizardBuilder : WidgetBuilder<WizardBuilder>
    {
        public WizardBuilder(IHtmlHelper html) : base(html, "div", "kendoWizard")
        {
        }

        public WizardBuilder Events(Action<WizardEventBuilder> configure)
        {
            configure(new WizardEventBuilder(this));
            return this;
        }

        public WizardBuilder ValidateForms(Action<ValidateFormsBuilder> configure) => Set("validateForms", Build(configure));

        public WizardBuilder LoadOnDemand(bool value) => Set("loadOnDemand", value);

        public WizardBuilder ReloadOnSelect(bool value) => Set("reloadOnSelect", value);

        public WizardBuilder Steps(Action<WizardStepFactory> configure) => Set("steps", Build(configure));
    }

    public class WizardEventBuilder
    {
        private readonly WizardBuilder wizard;

        public WizardEventBuilder(WizardBuilder wizard)
        {
            this.wizard = wizard;
        }

        public WizardEventBuilder Select(string handler)
        {
            wizard["select"] = new ClientHandler(handler);
            return this;
        }
    }

    public class ValidateFormsBuilder : OptionsBuilder<ValidateFormsBuilder>
    {
        public ValidateFormsBuilder ValidateOnPrevious(bool value) => Set("validateOnPrevious", value);
    }

    public class WizardStepFactory : List<object>
    {
        public WizardStepBuilder<object> Add() => Add<object>();

        public WizardStepBuilder<T> Add<T>()
        {
            var step = new WizardStepBuilder<T>();
            Add(step);
            return step;
        }
    }

    public class WizardStepBuilder<T> : OptionsBuilder<WizardStepBuilder<T>>
    {
        public WizardStepBuilder<T> Title(string value) => Set("title", value);

        public WizardStepBuilder<T> Content(string value) => Set("content", value);

        public WizardStepBuilder<T> ContentId(string value) => Set("contentId", value);

        public WizardStepBuilder<T> Form(Action<FormBuilder<T>> configure) => Set("form", Build(configure));

        public WizardStepBuilder<T> Buttons(Action<WizardButtonFactory> configure) => Set("buttons", Build(configure));
    }

    public class WizardButtonFactory : List<string>
    {
        public void Previous() => Add("previous");

        public void Next() => Add("next");
    }

    public class FormBuilder<T> : OptionsBuilder<FormBuilder<T>>
    {
        public FormBuilder<T> FormData(T data) => Set("formData", data);

        public FormBuilder<T> Items(Action<ItemFactory<FormItemBuilder<T>>> configure) => Set("items", Build(configure));
    }

    public class FormItemBuilder<T> : OptionsBuilder<FormItemBuilder<T>>
    {
        public FormItemBuilder<T> Field(string name) => Set("field", name);

        public FormItemBuilder<T> Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            // Only a plain member access body is accepted, and only the last member's name is
            // kept. So x => x.A.B gives the field "B", where the Kendo wrappers use the whole path
            // "A.B".
            var member = ((MemberExpression)expression.Body).Member;
            var item = Field(member.Name);
            return member.IsDefined(typeof(RequiredAttribute)) ? item.Set("validation", new { required = true }) : item;
        }

        public FormItemBuilder<T> Label(Action<FormItemLabelBuilder> configure) => Set("label", Build(configure));

        public FormItemBuilder<T> Editor(Action<FormItemEditorFactory> configure)
        {
            var editor = Build(configure);
            return Set("editor", editor.Name).Set("editorOptions", editor.Options);
        }

        public FormItemBuilder<T> InputHtmlAttributes(object attributes) =>
            Set("attributes", HtmlHelper.AnonymousObjectToHtmlAttributes(attributes));
    }

    public class FormItemLabelBuilder : OptionsBuilder<FormItemLabelBuilder>
    {
        public FormItemLabelBuilder Text(string value) => Set("text", value);

        public FormItemLabelBuilder Optional(bool value) => Set("optional", value);
    }

    public class FormItemEditorFactory
    {
        internal string? Name { get; private set; }

        internal object? Options { get; private set; }

        public RadioGroupOptionsBuilder RadioGroup() => Use("RadioGroup", new RadioGroupOptionsBuilder());

        public TextAreaOptionsBuilder TextArea() => Use("TextArea", new TextAreaOptionsBuilder());

        private TOptions Use<TOptions>(string name, TOptions options)
        {
            Name = name;
            Options = options;
            return options;
        }
    }

    public class TextAreaOptionsBuilder : OptionsBuilder<TextAreaOptionsBuilder>
    {
        public TextAreaOptionsBuilder MaxLength(int value) => Set("maxLength", value);

        public TextAreaOptionsBuilder Rows(int value) => Set("rows", value);
    }

    public class RadioGroupOptionsBuilder : OptionsBuilder<RadioGroupOptionsBuilder>
    {
        public RadioGroupOptionsBuilder Items(Action<ItemFactory<RadioGroupItemBuilder>> configure) => Set("items", Build(configure));
    }

    public class RadioGroupBuilder : WidgetBuilder<RadioGroupBuilder>
    {
        public RadioGroupBuilder(IHtmlHelper html) : base(html, "ul", "kendoRadioGroup")
        {
        }

        public RadioGroupBuilder Items(Action<ItemFactory<RadioGroupItemBuilder>> configure) => Set("items", Build(configure));
    }

    public class RadioGroupItemBuilder : OptionsBuilder<RadioGroupItemBuilder>
    {
        public RadioGroupItemBuilder Label(string value) => Set("label", value);

        public RadioGroupItemBuilder Value(string value) => Set("value", value);
    }
}
