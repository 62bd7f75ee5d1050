/*
 * Its bound parts read Name, Steps and MenuItemText from whatever DataContext is set, so handing
 * it a TransitionSequence fills it and a new DataContext refreshes it. Its buttons and text boxes
 * are public fields: the panel wires no handlers itself, and outside code attaches the clicks and
 * reads the name box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace TransitionCommon
{
    /// <summary>
    /// The panel of the sequence in its DataContext: its name, its steps and its breadcrumb, with
    /// the buttons the presenter handles. Built in code so that other assemblies reach its parts;
    /// its background lets it be dragged.
    /// </summary>
    public class ItemProperties : UserControl
    {
        /// <summary>
        /// These readonly fields are created with the instance, so a handler attached once stays on
        /// the same button for the panel's whole life.
        /// </summary>
        public readonly Button ButtonSequenceTest = new Button();
        public readonly Button ButtonSequenceStop = new Button();
        public readonly Button ButtonSequenceAddBC = new Button();
        public readonly TextBox TextBoxItemName = new TextBox();
        public readonly TextBox ItemBreadCrumbText = new TextBox();

        public ItemProperties()
        {
            // No binding here names a Source, so each resolves against the inherited DataContext;
            // with no DataContext the title and list stay empty.
            TextBlock sequenceName = new TextBlock();
            sequenceName.FontWeight = FontWeights.Bold;
            sequenceName.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            ListBox steps = new ListBox();
            // Each TransitionStep shows through its ToString; for example, View "Ribbon" with Item
            // "Paste" reads "Ribbon > Paste".
            steps.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Steps"));
            Binding breadCrumb = new Binding("MenuItemText");
            // OneWay means text typed into the breadcrumb box never flows back to MenuItemText, so
            // a caller must read ItemBreadCrumbText.Text itself.
            breadCrumb.Mode = BindingMode.OneWay;
            ItemBreadCrumbText.SetBinding(TextBox.TextProperty, breadCrumb);

            ButtonSequenceTest.Content = "Test";
            ButtonSequenceStop.Content = "Stop";
            ButtonSequenceAddBC.Content = "Add breadcrumb";
            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.Children.Add(ButtonSequenceTest);
            buttons.Children.Add(ButtonSequenceStop);
            buttons.Children.Add(ButtonSequenceAddBC);

            StackPanel layout = new StackPanel();
            layout.Children.Add(sequenceName);
            layout.Children.Add(steps);
            layout.Children.Add(ItemBreadCrumbText);
            layout.Children.Add(buttons);
            layout.Children.Add(TextBoxItemName);
            Border border = new Border();
            border.Background = new SolidColorBrush(Colors.LightGray);
            border.BorderBrush = new SolidColorBrush(Colors.DarkGray);
            border.BorderThickness = new Thickness(1);
            border.Padding = new Thickness(6);
            border.Width = 260;
            border.Child = layout;
            Content = border;
        }
    }
}
