// Stands in for the Windows Phone platform (Silverlight for Windows Phone): System.Windows.Controls, plain classes without drawing or layout.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        private bool isEnabled = true;

        public Brush Foreground { get; set; }

        public double FontSize { get; set; }

        public FontFamily FontFamily { get; set; }

        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set { this.isEnabled = value; }
        }
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get
            {
                return this.content;
            }
            set
            {
                Panel.Adopt(this, value);
                this.content = value;
            }
        }
    }

    public sealed class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            Panel.Adopt(this.owner, item);
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        private readonly UIElementCollection children;

        public Panel()
        {
            this.children = new UIElementCollection(this);
        }

        public UIElementCollection Children
        {
            get { return this.children; }
        }

        public Brush Background { get; set; }

        internal static void Adopt(FrameworkElement parent, object child)
        {
            FrameworkElement element = child as FrameworkElement;
            if (element != null)
            {
                element.Parent = parent;
            }
        }
    }

    public class Grid : Panel
    {
        private readonly List<RowDefinition> rowDefinitions = new List<RowDefinition>();
        private readonly List<ColumnDefinition> columnDefinitions = new List<ColumnDefinition>();

        public List<RowDefinition> RowDefinitions
        {
            get { return this.rowDefinitions; }
        }

        public List<ColumnDefinition> ColumnDefinitions
        {
            get { return this.columnDefinitions; }
        }
    }

    /// <summary>Accepted from views; there is no layout.</summary>
    public sealed class RowDefinition
    {
    }

    /// <summary>Accepted from views; there is no layout.</summary>
    public sealed class ColumnDefinition
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Canvas : Panel
    {
        public static void SetLeft(UIElement element, double length)
        {
            element.CanvasLeft = length;
        }

        public static void SetTop(UIElement element, double length)
        {
            element.CanvasTop = length;
        }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class TextBlock : FrameworkElement
    {
        private string text = string.Empty;

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; }
        }

        public Brush Foreground { get; set; }
    }

    public class TextBox : Control
    {
        private string text = string.Empty;

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; }
        }
    }

    public class PasswordBox : Control
    {
        private string password = string.Empty;

        public string Password
        {
            get { return this.password; }
            set { this.password = value ?? string.Empty; }
        }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (this.Click != null)
            {
                this.Click(this, new RoutedEventArgs());
            }
        }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ProgressBar : Control
    {
        public bool IsIndeterminate { get; set; }
    }

    /// <summary>The items of an ItemsControl: its own list, or a live view of ItemsSource.</summary>
    public sealed class ItemCollection : IEnumerable<object>
    {
        private readonly ItemsControl owner;
        private readonly List<object> own = new List<object>();

        internal ItemCollection(ItemsControl owner)
        {
            this.owner = owner;
        }

        private IList View
        {
            get
            {
                IEnumerable source = this.owner.ItemsSource;
                if (source == null)
                {
                    return this.own;
                }
                return source as IList ?? source.Cast<object>().ToList();
            }
        }

        public int Count
        {
            get { return this.View.Count; }
        }

        public object this[int index]
        {
            get { return this.View[index]; }
        }

        public void Add(object item)
        {
            this.CheckOwnItems();
            Panel.Adopt(this.owner, item);
            this.own.Add(item);
        }

        public bool Remove(object item)
        {
            this.CheckOwnItems();
            return this.own.Remove(item);
        }

        public void Clear()
        {
            this.CheckOwnItems();
            this.own.Clear();
        }

        public IEnumerator<object> GetEnumerator()
        {
            return this.View.Cast<object>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void CheckOwnItems()
        {
            if (this.owner.ItemsSource != null)
            {
                throw new InvalidOperationException("Operation not supported while ItemsSource is in use.");
            }
        }
    }

    public class ItemsControl : Control
    {
        private readonly ItemCollection items;
        private int selectedIndex = -1;

        public ItemsControl()
        {
            this.items = new ItemCollection(this);
        }

        public ItemCollection Items
        {
            get { return this.items; }
        }

        public IEnumerable ItemsSource { get; set; }

        /// <summary>The selection of ListBox and Pivot; a Pivot shows its first item when none is chosen.</summary>
        internal int CurrentIndex
        {
            get
            {
                int index = this.selectedIndex;
                if (index < 0 && this.DefaultsToFirst && this.items.Count > 0)
                {
                    index = 0;
                }
                return index < this.items.Count ? index : -1;
            }
        }

        internal virtual bool DefaultsToFirst
        {
            get { return false; }
        }

        internal object CurrentItem
        {
            get
            {
                int index = this.CurrentIndex;
                return index < 0 ? null : this.items[index];
            }
        }

        internal void Select(int index)
        {
            int old = this.CurrentIndex;
            if (index < -1 || index >= this.items.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            if (index == old)
            {
                return;
            }
            object removed = old < 0 ? null : this.items[old];
            this.selectedIndex = index;
            this.OnSelectionChanged(new SelectionChangedEventArgs(removed == null ? new List<object>() : new List<object> { removed }));
        }

        internal virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
        }
    }

    public class ListBox : ItemsControl
    {
        public int SelectedIndex
        {
            get { return this.CurrentIndex; }
            set { this.Select(value); }
        }

        public object SelectedItem
        {
            get { return this.CurrentItem; }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        internal override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, e);
            }
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems)
        {
            this.RemovedItems = removedItems;
        }

        public IList RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
