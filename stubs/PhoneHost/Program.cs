// The host's part of the phone stand-in: starts the app as the phone does and lets a person use it by typed commands.
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using TheStockGame;
using WindowsPhone;

static class Program
{
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

    static int Main()
    {
        App app = new App();
        Device.Launch();
        XDocument manifest = XDocument.Load(typeof(App).Assembly.GetManifestResourceStream("WMAppManifest.xml"));
        string start = manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
        app.GetRootFrame().Navigate(new Uri("/" + start.TrimStart('/'), UriKind.Relative));
        Run(() => { });
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                Device.Close();
                PrintLog();
                return 0;
            }
            if (!Run(() => Execute(words)))
            {
                return 0;
            }
        }
        return 0;
    }

    /// <summary>Runs a command on the UI thread, lets the dispatcher run until nothing is pending, prints what the phone showed, what the app left unhandled, and the page.</summary>
    static bool Run(Action command)
    {
        bool running = true;
        string error = null;
        try
        {
            command();
            if (!Device.RunUntilIdle(Timeout))
            {
                Console.WriteLine("(still waiting for the server after " + Timeout.TotalSeconds + " s)");
            }
        }
        catch (AppEndedException)
        {
            running = false;
        }
        catch (Exception ex)
        {
            error = "error: " + ex.GetType().Name + ": " + ex.Message;
        }
        PrintLog();
        if (error != null)
        {
            Console.WriteLine(error);
        }
        if (running)
        {
            PrintPage();
        }
        return running;
    }

    static void Execute(string[] words)
    {
        PhoneApplicationPage page = (PhoneApplicationPage)Device.RootFrame.Content;
        string arg = words.Length > 1 ? words[1] : null;
        string rest = words.Length > 2 ? words[2] : string.Empty;
        switch (words[0])
        {
            case "show":
                break;
            case "type":
                object box = Find(page, arg);
                if (box is PasswordBox)
                {
                    ((PasswordBox)box).Password = rest;
                }
                else
                {
                    ((TextBox)box).Text = rest;
                }
                break;
            case "click":
                Report(Device.Click((Button)Find(page, arg)));
                break;
            case "toggle":
                Report(Device.Toggle((ToggleSwitch)Find(page, arg)));
                break;
            case "tap":
                UIElement element = (UIElement)Find(page, arg);
                string[] numbers = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (numbers.Length > 0 && element is ListBox)
                {
                    Device.Select((ListBox)element, int.Parse(numbers[0]));
                }
                Device.Tap(element, numbers.Length > 1 ? double.Parse(numbers[1]) : 10);
                break;
            case "pivot":
                Device.Select((Pivot)Find(page, arg), int.Parse(rest));
                break;
            case "bar":
                Report(Device.Click((ApplicationBarIconButton)Bar(page).Buttons[int.Parse(arg) - 1]));
                break;
            case "menu":
                Report(Device.Click((ApplicationBarMenuItem)Bar(page).MenuItems[int.Parse(arg) - 1]));
                break;
            case "answer":
                if (arg == "ok" || arg == "cancel")
                {
                    Device.MessageBoxAnswers.Enqueue(arg == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel);
                }
                else
                {
                    Device.NotificationBoxAnswers.Enqueue(int.Parse(arg) - 1);
                }
                break;
            case "back":
                if (!Device.BackKey())
                {
                    throw new AppEndedException();
                }
                break;
            default:
                Console.WriteLine("commands: show, type NAME TEXT, click NAME, toggle NAME, tap NAME [INDEX] [X], pivot NAME INDEX, bar N, menu N, answer ok|cancel|N, back, quit");
                break;
        }
    }

    static object Find(PhoneApplicationPage page, string name)
    {
        return page.FindName(name) ?? throw new ArgumentException("no element named " + name);
    }

    static ApplicationBar Bar(PhoneApplicationPage page)
    {
        return page.ApplicationBar ?? throw new ArgumentException("this page has no application bar");
    }

    static void Report(bool done)
    {
        if (!done)
        {
            Console.WriteLine("(it is disabled)");
        }
    }

    static void PrintLog()
    {
        foreach (string line in Device.TakeLog())
        {
            Console.WriteLine("phone: " + line);
        }
    }

    static void PrintPage()
    {
        PhoneApplicationPage page = Device.RootFrame == null ? null : Device.RootFrame.Content as PhoneApplicationPage;
        if (page == null)
        {
            Console.WriteLine("(no page)");
            return;
        }
        Console.WriteLine("== " + page.GetType().Name + (page.IsHitTestVisible ? string.Empty : " (not answering taps)"));
        PrintElement(page.Content, "  ");
        ApplicationBar bar = page.ApplicationBar;
        if (bar != null && bar.IsVisible)
        {
            for (int i = 0; i < bar.Buttons.Count; i++)
            {
                ApplicationBarIconButton button = (ApplicationBarIconButton)bar.Buttons[i];
                Console.WriteLine("  bar " + (i + 1) + ": " + button.Text + (button.IsEnabled ? string.Empty : " (disabled)"));
            }
            for (int i = 0; bar.IsMenuEnabled && i < bar.MenuItems.Count; i++)
            {
                ApplicationBarMenuItem item = (ApplicationBarMenuItem)bar.MenuItems[i];
                Console.WriteLine("  menu " + (i + 1) + ": " + item.Text + (item.IsEnabled ? string.Empty : " (disabled)"));
            }
        }
        Console.WriteLine();
    }

    static void PrintElement(object content, string indent)
    {
        FrameworkElement element = content as FrameworkElement;
        if (element == null)
        {
            return;
        }
        if (element.Visibility == Visibility.Collapsed)
        {
            if (!string.IsNullOrEmpty(element.Name))
            {
                Console.WriteLine(indent + element.Name + " (collapsed)");
            }
            return;
        }
        string text = Describe(element);
        if (!string.IsNullOrEmpty(element.Name) || !string.IsNullOrEmpty(text))
        {
            Console.WriteLine(indent + (string.IsNullOrEmpty(element.Name) ? "-" : element.Name) + " [" + element.GetType().Name + "] " + text);
        }
        if (element is Pivot)
        {
            Pivot pivot = (Pivot)element;
            Console.WriteLine(indent + "  title: " + pivot.Title);
            for (int i = 0; i < pivot.Items.Count; i++)
            {
                PivotItem item = (PivotItem)pivot.Items[i];
                bool selected = i == pivot.SelectedIndex;
                Console.WriteLine(indent + "  " + (selected ? "> " : "  ") + i + " " + item.Header);
                if (selected)
                {
                    PrintElement(item.Content, indent + "    ");
                }
            }
        }
        else if (element is ListBox)
        {
            ListBox list = (ListBox)element;
            for (int i = 0; i < list.Items.Count; i++)
            {
                Console.WriteLine(indent + "  " + (i == list.SelectedIndex ? "> " : "  ") + i + ": " + Row(list.Items[i]));
            }
        }
        else if (element is Panel)
        {
            foreach (UIElement child in ((Panel)element).Children)
            {
                PrintElement(child, indent + "  ");
            }
        }
        else if (element is ContentControl)
        {
            PrintElement(((ContentControl)element).Content, indent + "  ");
        }
    }

    static string Describe(FrameworkElement element)
    {
        if (element is TextBlock)
        {
            return ((TextBlock)element).Text;
        }
        if (element is TextBox)
        {
            return "\"" + ((TextBox)element).Text + "\"";
        }
        if (element is PasswordBox)
        {
            return new string('*', ((PasswordBox)element).Password.Length);
        }
        if (element is ToggleSwitch)
        {
            ToggleSwitch toggle = (ToggleSwitch)element;
            return toggle.Header + ": " + (toggle.IsChecked == true ? "on" : "off") + (toggle.IsEnabled ? string.Empty : " (disabled)");
        }
        if (element is Button)
        {
            Button button = (Button)element;
            return "(" + button.Content + ")" + (button.IsEnabled ? string.Empty : " (disabled)");
        }
        if (element is Image)
        {
            return ((Image)element).Source == null ? string.Empty : "(image)";
        }
        return null;
    }

    /// <summary>A list item as its public string and number properties.</summary>
    static string Row(object item)
    {
        if (item is string || item is FrameworkElement)
        {
            return item is TextBlock ? ((TextBlock)item).Text : item.ToString();
        }
        List<string> parts = new List<string>();
        foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = property.PropertyType;
            if (property.GetIndexParameters().Length == 0 && (type == typeof(string) || type == typeof(double) || type == typeof(int) || type == typeof(long)))
            {
                parts.Add(property.Name + "=" + property.GetValue(item));
            }
        }
        return string.Join(", ", parts);
    }

    sealed class AppEndedException : Exception
    {
    }
}
