// Stands in for the Windows Phone platform: the XAML reader behind Application.LoadComponent and the frame's uri-to-page lookup.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// Builds a view (an embedded .xaml) onto its component: an object per element, attributes converted to
    /// property values, property elements, children, x:Name, x:Key, events wired to the root's methods,
    /// {StaticResource}. No templates, bindings or attached properties (there is no drawing or layout).
    /// </summary>
    internal static class XamlLoader
    {
        private const string PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string[] DefaultNamespaces = { "System.Windows.Controls", "System.Windows", "System.Windows.Media", "System.Windows.Media.Imaging", "System.Windows.Shapes" };

        private static readonly Dictionary<string, Color> NamedColors = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
        {
            { "Transparent", Color.FromArgb(0, 255, 255, 255) },
            { "Black", Color.FromArgb(255, 0, 0, 0) },
            { "White", Color.FromArgb(255, 255, 255, 255) },
            { "Red", Color.FromArgb(255, 255, 0, 0) },
            { "Green", Color.FromArgb(255, 0, 128, 0) },
            { "Blue", Color.FromArgb(255, 0, 0, 255) },
            { "Yellow", Color.FromArgb(255, 255, 255, 0) },
            { "Orange", Color.FromArgb(255, 255, 165, 0) },
            { "Gray", Color.FromArgb(255, 128, 128, 128) },
            { "LightGray", Color.FromArgb(255, 211, 211, 211) },
            { "DarkGray", Color.FromArgb(255, 169, 169, 169) },
        };

        internal static void Load(object component, Uri resourceLocator)
        {
            string path = ViewPath(resourceLocator.OriginalString);
            XDocument view = ReadView(SearchOrder(component.GetType().Assembly), path);
            if (view == null)
            {
                throw new InvalidOperationException("No view (embedded .xaml) ends with '" + path + "' for " + component.GetType().FullName + ".");
            }
            new Builder(component).Build(view.Root);
        }

        /// <summary>The class (x:Class) of the view at this navigation path, or null when there is none.</summary>
        internal static Type FindViewClass(string uriPath)
        {
            IEnumerable<Assembly> assemblies = SearchOrder(null);
            XDocument view = ReadView(assemblies, ViewPath(uriPath));
            string className = view == null ? null : (string)view.Root.Attribute(XName.Get("Class", XamlNamespace));
            return className == null ? null : assemblies.Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
        }

        /// <summary>"/TheStockGame;component/Buy.xaml" and "/Buy.xaml" both give "Buy.xaml".</summary>
        private static string ViewPath(string uri)
        {
            int component = uri.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (component >= 0)
            {
                uri = uri.Substring(component + ";component/".Length);
            }
            return uri.TrimStart('/');
        }

        private static IEnumerable<Assembly> SearchOrder(Assembly first)
        {
            List<Assembly> order = new List<Assembly>();
            if (first != null)
            {
                order.Add(first);
            }
            if (Application.Current != null)
            {
                order.Add(Application.Current.GetType().Assembly);
            }
            order.Add(typeof(XamlLoader).Assembly);
            order.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
            return order.Distinct().ToList();
        }

        private static XDocument ReadView(IEnumerable<Assembly> assemblies, string path)
        {
            foreach (Assembly assembly in assemblies)
            {
                string[] names = assembly.GetManifestResourceNames();
                string name = names.FirstOrDefault(n => string.Equals(n, path, StringComparison.OrdinalIgnoreCase))
                    ?? names.FirstOrDefault(n => n.EndsWith("/" + path, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                {
                    using (Stream stream = assembly.GetManifestResourceStream(name))
                    {
                        return XDocument.Load(stream);
                    }
                }
            }
            return null;
        }

        private sealed class Builder
        {
            private readonly object root;
            private readonly Dictionary<string, object> names;
            private readonly List<object> ancestors = new List<object>();

            internal Builder(object root)
            {
                this.root = root;
                FrameworkElement element = root as FrameworkElement;
                this.names = element != null ? element.NameScope ?? (element.NameScope = new Dictionary<string, object>()) : new Dictionary<string, object>();
            }

            internal void Build(XElement view)
            {
                this.Apply(this.root, view);
            }

            private void Apply(object target, XElement element)
            {
                FrameworkElement framework = target as FrameworkElement;
                if (framework != null && framework.NameScope == null)
                {
                    framework.NameScope = this.names;
                }
                this.ancestors.Add(target);
                foreach (XAttribute attribute in element.Attributes())
                {
                    this.SetAttribute(target, attribute, element);
                }
                foreach (XNode node in element.Nodes())
                {
                    XElement child = node as XElement;
                    if (child != null && child.Name.LocalName.Contains('.'))
                    {
                        this.SetPropertyElement(target, child);
                    }
                    else if (child != null)
                    {
                        AddContent(target, this.Create(child));
                    }
                    else if (node is XText && ((XText)node).Value.Trim().Length > 0)
                    {
                        SetText(target, ((XText)node).Value.Trim());
                    }
                }
                this.ancestors.RemoveAt(this.ancestors.Count - 1);
            }

            private object Create(XElement element)
            {
                Type type = ResolveType(element.Name);
                if (type == null)
                {
                    throw new InvalidOperationException("The view uses an element the phone stand-in does not know: " + element.Name);
                }
                object created = Activator.CreateInstance(type);
                this.Apply(created, element);
                return created;
            }

            private void SetAttribute(object target, XAttribute attribute, XElement element)
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration)
                {
                    return;
                }
                if (attribute.Name.NamespaceName == XamlNamespace || (attribute.Name.Namespace == XNamespace.None && name == "Name"))
                {
                    if (name == "Name")
                    {
                        this.names[attribute.Value] = target;
                        FrameworkElement framework = target as FrameworkElement;
                        if (framework != null)
                        {
                            framework.Name = attribute.Value;
                        }
                    }
                    return;
                }
                if (attribute.Name.Namespace != XNamespace.None || name.Contains('.'))
                {
                    return; // attached properties and designer attributes
                }
                EventInfo evt = target.GetType().GetEvent(name);
                if (evt != null)
                {
                    this.Wire(target, evt, attribute.Value);
                    return;
                }
                PropertyInfo property = FindProperty(target.GetType(), name);
                if (property == null || property.GetSetMethod() == null)
                {
                    return;
                }
                object value;
                if (this.TryMarkup(attribute.Value, out value))
                {
                    property.SetValue(target, value);
                }
                else if (!attribute.Value.StartsWith("{", StringComparison.Ordinal))
                {
                    property.SetValue(target, ConvertText(attribute.Value.StartsWith("{}", StringComparison.Ordinal) ? attribute.Value.Substring(2) : attribute.Value, property.PropertyType, element));
                }
            }

            private void Wire(object target, EventInfo evt, string methodName)
            {
                int parameters = evt.EventHandlerType.GetMethod("Invoke").GetParameters().Length;
                for (Type type = this.root.GetType(); type != null; type = type.BaseType)
                {
                    MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == parameters);
                    if (method != null)
                    {
                        evt.AddEventHandler(target, Delegate.CreateDelegate(evt.EventHandlerType, this.root, method));
                        return;
                    }
                }
                throw new InvalidOperationException(this.root.GetType().FullName + " has no method " + methodName + " for the event " + evt.Name + ".");
            }

            private void SetPropertyElement(object target, XElement element)
            {
                string name = element.Name.LocalName.Substring(element.Name.LocalName.LastIndexOf('.') + 1);
                if (name.EndsWith("Template", StringComparison.Ordinal))
                {
                    return; // item templates only shape the drawing
                }
                if (name == "Resources")
                {
                    ResourceDictionary resources = target is Application ? ((Application)target).Resources : ((FrameworkElement)target).Resources;
                    foreach (XElement entry in element.Elements())
                    {
                        object value = this.Create(entry);
                        string key = (string)entry.Attribute(XName.Get("Key", XamlNamespace));
                        Style style = value as Style;
                        if (key == null && (style == null || style.TargetType == null))
                        {
                            throw new InvalidOperationException("A resource has no x:Key: " + entry.Name);
                        }
                        resources[key ?? (object)style.TargetType] = value;
                    }
                    return;
                }
                PropertyInfo property = FindProperty(target.GetType(), name);
                if (property == null)
                {
                    return;
                }
                List<object> values = element.Elements().Select(this.Create).ToList();
                if (values.Count == 0)
                {
                    if (property.GetSetMethod() != null && element.Value.Trim().Length > 0)
                    {
                        property.SetValue(target, ConvertText(element.Value.Trim(), property.PropertyType, element));
                    }
                    return;
                }
                IList list = property.GetValue(target) as IList;
                if (list != null && (property.GetSetMethod() == null || values.Count > 1 || !property.PropertyType.IsInstanceOfType(values[0])))
                {
                    foreach (object value in values)
                    {
                        list.Add(value);
                    }
                }
                else
                {
                    property.SetValue(target, values[0]);
                }
            }

            private static void AddContent(object target, object child)
            {
                if (target is Panel)
                {
                    ((Panel)target).Children.Add((UIElement)child);
                }
                else if (target is ItemsControl)
                {
                    ((ItemsControl)target).Items.Add(child);
                }
                else if (target is ContentControl)
                {
                    ((ContentControl)target).Content = child;
                }
                else
                {
                    throw new InvalidOperationException(target.GetType().Name + " cannot hold " + child.GetType().Name + " in a view.");
                }
            }

            private static void SetText(object target, string text)
            {
                PropertyInfo property = FindProperty(target.GetType(), "Text") ?? FindProperty(target.GetType(), "Content");
                if (property == null)
                {
                    throw new InvalidOperationException(target.GetType().Name + " cannot hold text in a view: " + text);
                }
                property.SetValue(target, text);
            }

            /// <summary>{StaticResource K} from the enclosing elements' resources, then the app's; other markup extensions give nothing.</summary>
            private bool TryMarkup(string text, out object value)
            {
                value = null;
                string[] parts = text.Trim('{', '}', ' ').Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (!text.StartsWith("{", StringComparison.Ordinal) || text.StartsWith("{}", StringComparison.Ordinal) || parts.Length != 2 || parts[0] != "StaticResource")
                {
                    return false;
                }
                string key = parts[1].Trim();
                if (key.StartsWith("ResourceKey=", StringComparison.Ordinal))
                {
                    key = key.Substring("ResourceKey=".Length);
                }
                for (int i = this.ancestors.Count - 1; i >= 0; i--)
                {
                    ResourceDictionary resources = this.ancestors[i] is Application ? ((Application)this.ancestors[i]).Resources : (this.ancestors[i] as FrameworkElement)?.ResourcesIfAny;
                    if (resources != null && resources.Contains(key))
                    {
                        value = resources[key];
                        return true;
                    }
                }
                if (Application.Current != null && Application.Current.Resources.Contains(key))
                {
                    value = Application.Current.Resources[key];
                    return true;
                }
                throw new InvalidOperationException("Cannot find a resource with the name '" + key + "'.");
            }

            private static PropertyInfo FindProperty(Type type, string name)
            {
                for (; type != null; type = type.BaseType)
                {
                    PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (property != null)
                    {
                        return property;
                    }
                }
                return null;
            }

            private static Type ResolveType(XName name)
            {
                string ns = name.NamespaceName;
                if (ns == PresentationNamespace)
                {
                    return DefaultNamespaces.Select(n => typeof(XamlLoader).Assembly.GetType(n + "." + name.LocalName)).FirstOrDefault(t => t != null);
                }
                if (!ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
                {
                    return null;
                }
                string clr = ns.Substring("clr-namespace:".Length).Split(';')[0];
                return SearchOrder(null).Select(a => a.GetType(clr + "." + name.LocalName)).FirstOrDefault(t => t != null);
            }

            private static object ConvertText(string text, Type type, XElement context)
            {
                type = Nullable.GetUnderlyingType(type) ?? type;
                if (type == typeof(string) || type == typeof(object))
                {
                    return text;
                }
                if (type == typeof(double))
                {
                    return text == "Auto" ? double.NaN : double.Parse(text, CultureInfo.InvariantCulture);
                }
                if (type.IsEnum)
                {
                    return Enum.Parse(type, text, true);
                }
                if (type.IsPrimitive)
                {
                    return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                }
                if (type == typeof(Thickness))
                {
                    double[] n = text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1], n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
                }
                if (type == typeof(Color))
                {
                    return ParseColor(text);
                }
                if (type.IsAssignableFrom(typeof(SolidColorBrush)))
                {
                    return new SolidColorBrush(ParseColor(text));
                }
                if (type == typeof(Uri))
                {
                    return new Uri(text, UriKind.RelativeOrAbsolute);
                }
                if (type.IsAssignableFrom(typeof(BitmapImage)))
                {
                    return new BitmapImage(new Uri(text, UriKind.RelativeOrAbsolute));
                }
                if (type == typeof(FontFamily))
                {
                    return new FontFamily(text);
                }
                if (type == typeof(FontWeight))
                {
                    return typeof(FontWeights).GetProperty(text).GetValue(null);
                }
                if (type == typeof(Type))
                {
                    int colon = text.IndexOf(':');
                    XNamespace ns = colon < 0 ? context.GetDefaultNamespace() : context.GetNamespaceOfPrefix(text.Substring(0, colon));
                    return ResolveType(ns + text.Substring(colon + 1));
                }
                throw new NotSupportedException("The phone stand-in cannot convert '" + text + "' to " + type.Name + ".");
            }

            private static Color ParseColor(string text)
            {
                Color named;
                if (NamedColors.TryGetValue(text, out named))
                {
                    return named;
                }
                if (!text.StartsWith("#", StringComparison.Ordinal) || (text.Length != 7 && text.Length != 9))
                {
                    throw new FormatException("Not a color: " + text);
                }
                uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (text.Length == 7)
                {
                    argb |= 0xFF000000;
                }
                return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
        }
    }
}
