// Stands in for the Android phone's screen and touch: shows the visible Xamarin.Forms page as text
// lines (interactive views numbered) and acts on a numbered view as a finger would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using SignaturePad.Forms;
using Xamarin.Forms;

namespace Phone
{
    public static class Screen
    {
        private sealed class Line
        {
            public int Indent;
            public string Text;
            public object Target;
        }

        // A list row: the ListView's own cell, or a CollectionView item with the view made for it.
        private sealed class Row
        {
            public ListView List;
            public int Group;
            public int Index;
            public Cell Cell;
            public SelectableItemsView Items;
            public object Item;
        }

        public static Page CurrentPage(Application app)
        {
            var modals = app.MainPage?.Navigation.ModalStack;
            return Visible(modals != null && modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage);
        }

        private static Page Visible(Page page)
        {
            switch (page)
            {
                case FlyoutPage f: return Visible(f.IsPresented ? f.Flyout : f.Detail);
                case NavigationPage n: return Visible(n.CurrentPage);
                case TabbedPage t: return Visible(t.CurrentPage ?? t.Children.FirstOrDefault());
                default: return page;
            }
        }

        public static IList<string> Render(Page page)
        {
            var result = new List<string>();
            if (page == null)
            {
                result.Add("== (no page) ==");
                return result;
            }
            result.Add($"== {page.Title} ({page.GetType().Name}) ==".Replace("==  (", "== ("));
            var menu = Menu(page).Select(i => Name(i) + (i.IsEnabled ? "" : " (disabled)")).ToList();
            if (menu.Count > 0)
            {
                result.Add("menu: " + string.Join(" | ", menu));
            }
            var number = 0;
            foreach (var line in Lines(page))
            {
                var head = line.Target == null ? "  " : (++number).ToString(CultureInfo.InvariantCulture).PadLeft(2);
                result.Add(head + " " + new string(' ', 2 * line.Indent) + line.Text);
            }
            return result;
        }

        public static async Task<bool> ExecuteAsync(Page page, string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts.Length > 0 ? parts[0].ToLowerInvariant() : "";
            switch (verb)
            {
                case "back":
                    await BackAsync(page);
                    return true;
                case "menu":
                    var text = command.Trim().Substring(4).Trim();
                    var item = Menu(page).FirstOrDefault(i => string.Equals(Name(i), text, StringComparison.OrdinalIgnoreCase));
                    if (item == null || !item.IsEnabled)
                    {
                        Console.WriteLine(item == null ? $"no menu item \"{text}\"" : $"menu item \"{text}\" is disabled");
                    }
                    else
                    {
                        ((IMenuItemController)item).Activate();
                    }
                    return true;
                case "type":
                case "tap":
                case "pick":
                case "toggle":
                case "sign":
                    break;
                default:
                    return false;
            }

            var targets = Lines(page).Where(l => l.Target != null).Select(l => l.Target).ToList();
            if (parts.Length < 2 || !int.TryParse(parts[1], out var n) || n < 1 || n > targets.Count)
            {
                Console.WriteLine($"no view {(parts.Length > 1 ? parts[1] : "given")} on this screen");
                return true;
            }
            var target = targets[n - 1];
            var arg = parts.Length > 2 ? parts[2] : "";
            if (target is VisualElement ve && !ve.IsEnabled || target is Cell c && !c.IsEnabled || target is Row r && r.Cell?.IsEnabled == false)
            {
                Console.WriteLine($"{n} is disabled");
                return true;
            }
            if (!Act(verb, target, arg))
            {
                Console.WriteLine($"cannot {verb} {n}");
            }
            return true;
        }

        private static bool Act(string verb, object target, string arg)
        {
            if (verb == "tap" && (target is Switch || target is CheckBox || target is SwitchCell))
            {
                verb = "toggle";
            }
            switch (verb, target)
            {
                case ("type", InputView input):
                    // Text is set all at once, with one change to the whole string, while typing
                    // on a phone's keyboard changes it a character at a time. IsReadOnly and
                    // Keyboard are ignored, so a read-only Entry still takes text and a numeric
                    // Entry takes letters, which a phone's keyboard would not let through.
                    input.Text = arg;
                    return true;
                case ("type", EntryCell cell):
                    cell.Text = arg;
                    return true;
                case ("tap", Button button):
                    // Only SendClicked runs, which gives Clicked and Command. The Pressed and
                    // Released events, which a finger on a phone's button also raises, are not
                    // raised here.
                    button.SendClicked();
                    return true;
                case ("tap", ImageButton button):
                    button.SendClicked();
                    return true;
                case ("tap", Row row):
                    if (row.List != null)
                    {
                        if (row.List.IsGroupingEnabled) row.List.NotifyRowTapped(row.Group, row.Index, row.Cell);
                        else row.List.NotifyRowTapped(row.Index, row.Cell);
                    }
                    else if (row.Items.SelectionMode != SelectionMode.None)
                    {
                        // Only SelectedItem is set, even with SelectionMode Multiple, where a tap
                        // on a phone adds the item to SelectedItems instead.
                        row.Items.SelectedItem = row.Item;
                    }
                    return true;
                case ("tap", Cell cell):
                    typeof(Cell).GetMethod("OnTapped", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell, null);
                    if (cell is TextCell textCell && textCell.Command?.CanExecute(textCell.CommandParameter) == true)
                    {
                        textCell.Command.Execute(textCell.CommandParameter);
                    }
                    return true;
                case ("tap", View view) when IsTappable(view):
                    Tap(view);
                    return true;
                case ("pick", Picker picker):
                    // An index of -1 clears the selection, which a picker's list on a phone offers
                    // no way to do.
                    if (!int.TryParse(arg, out var index) || index < -1 || index >= picker.Items.Count) return false;
                    picker.SelectedIndex = index;
                    return true;
                case ("pick", DatePicker datePicker):
                    if (!DateTime.TryParse(arg, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) return false;
                    datePicker.Date = date.Date;
                    return true;
                case ("toggle", Switch sw):
                    sw.IsToggled = !sw.IsToggled;
                    return true;
                case ("toggle", CheckBox box):
                    box.IsChecked = !box.IsChecked;
                    return true;
                case ("toggle", SwitchCell cell):
                    cell.On = !cell.On;
                    return true;
                case ("sign", SignaturePadView pad):
                    // A fixed wave is drawn instead of a finger's own path, so the strokes reflect
                    // nothing the user chose.
                    pad.AddStroke(Stroke(pad));
                    return true;
                default:
                    return false;
            }
        }

        // One stroke across the pad: a wave, each further stroke a little lower.
        private static IEnumerable<Point> Stroke(SignaturePadView pad)
        {
            // The stroke is sized by WidthRequest and HeightRequest, or else a fixed 240 by 120,
            // not by the size the pad is laid out at on screen.
            var width = pad.WidthRequest > 0 ? pad.WidthRequest : 240;
            var height = pad.HeightRequest > 0 ? pad.HeightRequest : 120;
            var y = height * (0.3 + 0.15 * (pad.Strokes.Count() % 4));
            for (var i = 0; i <= 20; i++)
            {
                yield return new Point(width * (0.1 + 0.04 * i), y + Math.Sin(i * 0.9) * height * 0.1);
            }
        }

        private static async Task BackAsync(Page page)
        {
            var app = Application.Current;
            var modals = app?.MainPage?.Navigation.ModalStack;
            if (modals != null && modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    await app.MainPage.Navigation.PopModalAsync();
                }
            }
            else
            {
                (app?.MainPage ?? page).SendBackButtonPressed();
            }
        }

        // Toolbar items of the page and of the pages holding it.
        private static IEnumerable<ToolbarItem> Menu(Page page)
        {
            for (Element e = page; e is Page p; e = e.Parent)
            {
                foreach (var item in p.ToolbarItems)
                {
                    yield return item;
                }
            }
        }

        private static string Name(ToolbarItem item) =>
            !string.IsNullOrEmpty(item.Text) ? item.Text : Source(item.IconImageSource);

        private static List<Line> Lines(Page page)
        {
            var lines = new List<Line>();
            if (page is ContentPage content)
            {
                Walk(content.Content, 0, lines);
            }
            return lines;
        }

        private static void Add(List<Line> lines, int indent, string text, object target = null) =>
            lines.Add(new Line { Indent = indent, Text = text, Target = target });

        private static string Caption(string kind, string caption) =>
            string.IsNullOrEmpty(caption) ? kind : $"{kind} \"{caption}\"";

        private static string State(VisualElement view) => view.IsEnabled ? "" : " (disabled)";

        // The colour behind a label, its own or that of the ContentView holding it; none when clear.
        private static string Tint(Label label)
        {
            // Only the label's own colour or that of a ContentView directly holding it is shown.
            // On a phone the colour of any view further up behind a clear label would show
            // through.
            var c = label.BackgroundColor.A > 0 || !(label.Parent is ContentView box) ? label.BackgroundColor : box.BackgroundColor;
            return c.A > 0 ? $" [#{(int)Math.Round(c.R * 255):x2}{(int)Math.Round(c.G * 255):x2}{(int)Math.Round(c.B * 255):x2}]" : "";
        }

        private static void Walk(Element element, int indent, List<Line> lines)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            switch (element)
            {
                case SignaturePadView pad:
                    var strokes = pad.Strokes.Count();
                    Add(lines, indent, Caption("SignaturePad", pad.CaptionText) + (strokes == 0 ? ": blank" : $": {strokes} stroke(s)") + State(pad), pad);
                    break;
                case InputView input:
                    var value = input is Entry entry && entry.IsPassword ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    Add(lines, indent, $"{Caption(input is Editor ? "Editor" : "Entry", input.Placeholder)}: {value}".TrimEnd() + State(input), input);
                    break;
                case Button button:
                    var chosen = button.GetType().GetProperty("IsSelected")?.GetValue(button) is true ? " (selected)" : "";
                    Add(lines, indent, Caption("Button", button.Text) + chosen + State(button), button);
                    break;
                case ImageButton imageButton:
                    Add(lines, indent, Caption("ImageButton", Source(imageButton.Source)) + State(imageButton), imageButton);
                    break;
                case Picker picker:
                    var items = picker.Items.Select((item, i) => $"{i} {item}");
                    var selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-";
                    Add(lines, indent, $"{Caption("Picker", picker.Title)}: {selected} ({picker.Items.Count} items: {string.Join(", ", items)})" + State(picker), picker);
                    break;
                case DatePicker datePicker:
                    Add(lines, indent, $"DatePicker: {datePicker.Date.ToString(datePicker.Format, CultureInfo.CurrentCulture)}" + State(datePicker), datePicker);
                    break;
                case Switch sw:
                    Add(lines, indent, $"Switch: {(sw.IsToggled ? "on" : "off")}" + State(sw), sw);
                    break;
                case CheckBox box:
                    Add(lines, indent, $"CheckBox: {(box.IsChecked ? "on" : "off")}" + State(box), box);
                    break;
                case ListView list:
                    Walk(list.HeaderElement, indent, lines);
                    Rows(list, indent, lines);
                    Walk(list.FooterElement, indent, lines);
                    break;
                case SelectableItemsView itemsView:
                    foreach (var item in itemsView.ItemsSource ?? new object[0])
                    {
                        // A fresh view is made from the template on each render and kept by
                        // nothing, so no state of it lasts between screens. On a phone the
                        // CollectionView keeps the views it shows between draws.
                        var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, itemsView) : itemsView.ItemTemplate;
                        var view = template?.CreateContent() as View;
                        Add(lines, indent, view == null ? $"Row \"{item}\"" : "Row", new Row { Items = itemsView, Item = item });
                        if (view != null)
                        {
                            view.Parent = itemsView;
                            view.BindingContext = item;
                            Walk(view, indent + 1, lines);
                        }
                    }
                    break;
                case TableView table:
                    foreach (var section in table.Root ?? new TableRoot())
                    {
                        Add(lines, indent, Caption("Section", section.Title));
                        foreach (var cell in section)
                        {
                            CellLines(cell, cell, indent + 1, lines);
                        }
                    }
                    break;
                case Label label:
                    var text = label.Text ?? label.FormattedText?.ToString();
                    if (label.TextType == TextType.Html || label.GetType().Name.Contains("Html"))
                    {
                        text = WebUtility.HtmlDecode(Regex.Replace(text ?? "", "<[^>]*>", " ")).Trim();
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        Add(lines, indent, $"Label \"{text}\"" + Tint(label) + State(label), IsTappable(label) ? label : null);
                    }
                    break;
                case Image image when image.Source != null:
                    Add(lines, indent, Caption("Image", Source(image.Source)));
                    break;
                case ProgressBar bar:
                    Add(lines, indent, $"ProgressBar {Math.Round(bar.Progress * 100)}%");
                    break;
                case ActivityIndicator indicator when indicator.IsRunning:
                    Add(lines, indent, "ActivityIndicator running");
                    break;
                case View view when IsTappable(view):
                    Add(lines, indent, view.GetType().Name + State(view), view);
                    Children(view, indent + 1, lines);
                    break;
                default:
                    Children(element, indent, lines);
                    break;
            }
        }

        private static void Children(Element element, int indent, List<Line> lines)
        {
            switch (element)
            {
                // Every visible view is listed and can be acted on, whether or not it would fit on
                // screen. A phone shows and takes touches only on the part scrolled into view, and
                // the same holds for ListView rows below.
                case ScrollView scroll:
                    Walk(scroll.Content, indent, lines);
                    break;
                case ContentView content:
                    Walk(content.Content, indent, lines);
                    break;
                case Layout<View> layout:
                    foreach (var child in layout.Children)
                    {
                        Walk(child, indent, lines);
                    }
                    break;
            }
        }

        private static void Rows(ListView list, int indent, List<Line> lines)
        {
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (var i = 0; i < templated.Count; i++)
                {
                    CellLines(templated[i], new Row { List = list, Index = i, Cell = templated[i] }, indent, lines);
                }
                return;
            }
            for (var g = 0; g < templated.Count; g++)
            {
                var group = templated.GetGroup(g);
                CellLines(group.HeaderContent, null, indent, lines, "Group");
                for (var i = 0; i < group.Count; i++)
                {
                    CellLines(group[i], new Row { List = list, Group = g, Index = i, Cell = group[i] }, indent + 1, lines);
                }
            }
        }

        // A cell as one line (numbered when it can be tapped), its view's lines indented below.
        private static void CellLines(Cell cell, object target, int indent, List<Line> lines, string kind = "Row")
        {
            var state = cell.IsEnabled ? "" : " (disabled)";
            switch (cell)
            {
                case SwitchCell sw:
                    Add(lines, indent, $"{Caption("Switch", sw.Text)}: {(sw.On ? "on" : "off")}{state}", sw);
                    break;
                case EntryCell entry:
                    Add(lines, indent, $"{Caption("Entry", entry.Label ?? entry.Placeholder)}: {entry.Text}".TrimEnd() + state, entry);
                    break;
                case TextCell text:
                    var detail = string.IsNullOrEmpty(text.Detail) ? "" : $" - {text.Detail}";
                    Add(lines, indent, Caption(kind, text.Text) + detail + state, target);
                    break;
                case ViewCell view:
                    Add(lines, indent, kind + state, target);
                    Walk(view.View, indent + 1, lines);
                    break;
            }
        }

        private static bool IsTappable(View view) =>
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()
            || view.GetType().GetProperty("Command") != null || view.GetType().GetEvent("Clicked") != null;

        // A tap recognizer when there is one, else the control's own Command and Clicked.
        private static void Tap(View view)
        {
            // Only the first TapGestureRecognizer fires, whatever its NumberOfTapsRequired. On a
            // phone one tap fires each recognizer that needs a single tap and none that need more.
            var recognizer = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (recognizer != null)
            {
                recognizer.SendTapped(view);
                return;
            }
            var type = view.GetType();
            var parameter = type.GetProperty("CommandParameter")?.GetValue(view);
            if (type.GetProperty("Command")?.GetValue(view) is ICommand command && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
            for (var t = type; t != null; t = t.BaseType)
            {
                if (t.GetField("Clicked", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(view) is Delegate clicked)
                {
                    clicked.DynamicInvoke(view, EventArgs.Empty);
                    break;
                }
            }
        }

        private static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return font.Glyph;
                case null: return "";
                default: return source.GetType().Name;
            }
        }
    }
}
