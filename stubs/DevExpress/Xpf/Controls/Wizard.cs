// Stand-in for DevExpress WPF (DevExpress.Xpf.Controls): the real library is not available here. Only the members this module calls.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace DevExpress.Xpf.Controls
{
    /// <summary>
    /// A wizard: its items are the pages (WizardPage), one shown at a time (SelectedIndex), with Back, Next, Finish
    /// and Cancel buttons whose captions come from WizardLocalizer.Active.
    /// Next raises the Next event; unless a handler cancels it the wizard moves on one page, or stays on the page a
    /// handler chose by setting SelectedIndex itself; a cancelled Next goes back to the page it started from.
    /// Back returns to the page Next came from. Finish and Cancel raise their events and, unless a handler cancels,
    /// close the window that holds the wizard.
    /// </summary>
    public class Wizard : Selector
    {
        private const string BackButtonName = "PART_BackButton";
        private const string NextButtonName = "PART_NextButton";
        private const string FinishButtonName = "PART_FinishButton";
        private const string CancelButtonName = "PART_CancelButton";

        private static readonly ControlTemplate DefaultTemplate = CreateTemplate();
        private static readonly ItemsPanelTemplate DefaultItemsPanel = CreateItemsPanel();

        private readonly Stack<int> visited = new Stack<int>();
        private Button backButton;
        private Button nextButton;
        private Button finishButton;
        private Button cancelButton;

        public Wizard()
        {
            // The look is built in code and set as a local value, which outranks any style's
            // Template, so unlike the themed DevExpress Wizard this one cannot be restyled.
            Template = DefaultTemplate;
            ItemsPanel = DefaultItemsPanel;
            Loaded += delegate { UpdateButtons(); };
        }

        public event NextEventHandler Next;

        public event FinishEventHandler Finish;

        public event CancelEventHandler Cancel;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            HookButton(ref backButton, BackButtonName, OnBackClick);
            HookButton(ref nextButton, NextButtonName, OnNextClick);
            HookButton(ref finishButton, FinishButtonName, OnFinishClick);
            HookButton(ref cancelButton, CancelButtonName, OnCancelClick);
            UpdateButtons();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is WizardPage;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new WizardPage();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            UIElement page = element as UIElement;
            if (page != null)
            {
                page.Visibility = Items.IndexOf(item) == SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (SelectedIndex < 0 && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
            ShowSelectedPage();
            UpdateButtons();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            ShowSelectedPage();
            UpdateButtons();
        }

        private void HookButton(ref Button button, string name, RoutedEventHandler handler)
        {
            if (button != null)
            {
                button.Click -= handler;
            }
            button = GetTemplateChild(name) as Button;
            if (button != null)
            {
                button.Click += handler;
            }
        }

        private void ShowSelectedPage()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                UIElement page = ItemContainerGenerator.ContainerFromIndex(i) as UIElement;
                if (page != null)
                {
                    page.Visibility = i == SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        private void UpdateButtons()
        {
            WizardLocalizer localizer = WizardLocalizer.Active;
            int index = SelectedIndex;
            int last = Items.Count - 1;
            if (backButton != null)
            {
                backButton.Content = localizer.GetLocalizedString(WizardStringId.PreviousButton);
                backButton.IsEnabled = index > 0;
            }
            if (nextButton != null)
            {
                nextButton.Content = localizer.GetLocalizedString(WizardStringId.NextButton);
                // Back, Next and Finish are enabled from the page position alone here, while the
                // DevExpress Wizard also lets each WizardPage allow or hide its buttons.
                nextButton.IsEnabled = index >= 0 && index < last;
            }
            if (finishButton != null)
            {
                finishButton.Content = localizer.GetLocalizedString(WizardStringId.FinishButton);
                finishButton.IsEnabled = index >= 0 && index == last;
            }
            if (cancelButton != null)
            {
                cancelButton.Content = localizer.GetLocalizedString(WizardStringId.CancelButton);
            }
        }

        private void OnBackClick(object sender, RoutedEventArgs e)
        {
            int index = SelectedIndex;
            while (visited.Count > 0)
            {
                int previous = visited.Pop();
                if (previous >= 0 && previous < index)
                {
                    SelectedIndex = previous;
                    return;
                }
            }
            if (index > 0)
            {
                SelectedIndex = index - 1;
            }
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            int from = SelectedIndex;
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
            NextEventHandler handler = Next;
            if (handler != null)
            {
                handler(this, args);
            }
            if (args.Cancel)
            {
                if (SelectedIndex != from)
                {
                    SelectedIndex = from;
                }
                return;
            }
            if (SelectedIndex == from && from < Items.Count - 1)
            {
                SelectedIndex = from + 1;
            }
            if (SelectedIndex != from)
            {
                visited.Push(from);
            }
        }

        private void OnFinishClick(object sender, RoutedEventArgs e)
        {
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
            FinishEventHandler handler = Finish;
            if (handler != null)
            {
                handler(this, args);
            }
            if (!args.Cancel)
            {
                CloseWindow();
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
            CancelEventHandler handler = Cancel;
            if (handler != null)
            {
                handler(this, args);
            }
            if (!args.Cancel)
            {
                CloseWindow();
            }
        }

        private void CloseWindow()
        {
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.Close();
            }
        }

        private static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory root = new FrameworkElementFactory(typeof(Border));
            root.SetBinding(Border.BackgroundProperty, FromWizard(BackgroundProperty));
            root.SetBinding(Border.BorderBrushProperty, FromWizard(BorderBrushProperty));
            root.SetBinding(Border.BorderThicknessProperty, FromWizard(BorderThicknessProperty));

            FrameworkElementFactory dock = new FrameworkElementFactory(typeof(DockPanel));
            dock.SetValue(DockPanel.LastChildFillProperty, true);
            root.AppendChild(dock);

            FrameworkElementFactory bar = new FrameworkElementFactory(typeof(Border));
            bar.SetValue(DockPanel.DockProperty, Dock.Bottom);
            bar.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            bar.SetValue(Border.BorderThicknessProperty, new Thickness(0, 1, 0, 0));
            bar.SetValue(Border.PaddingProperty, new Thickness(8));
            dock.AppendChild(bar);

            FrameworkElementFactory buttons = new FrameworkElementFactory(typeof(StackPanel));
            buttons.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            buttons.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Right);
            bar.AppendChild(buttons);

            buttons.AppendChild(CreateButton(BackButtonName, false));
            buttons.AppendChild(CreateButton(NextButtonName, false));
            buttons.AppendChild(CreateButton(FinishButtonName, false));
            buttons.AppendChild(CreateButton(CancelButtonName, true));

            FrameworkElementFactory pages = new FrameworkElementFactory(typeof(ItemsPresenter));
            pages.SetBinding(MarginProperty, FromWizard(PaddingProperty));
            dock.AppendChild(pages);

            ControlTemplate template = new ControlTemplate(typeof(Wizard));
            template.VisualTree = root;
            template.Seal();
            return template;
        }

        private static ItemsPanelTemplate CreateItemsPanel()
        {
            // The pages lie on top of one another; only the selected one is visible.
            ItemsPanelTemplate panel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(System.Windows.Controls.Grid)));
            panel.Seal();
            return panel;
        }

        private static Binding FromWizard(DependencyProperty property)
        {
            Binding binding = new Binding();
            binding.RelativeSource = RelativeSource.TemplatedParent;
            binding.Path = new PropertyPath(property);
            return binding;
        }

        private static FrameworkElementFactory CreateButton(string name, bool isCancel)
        {
            FrameworkElementFactory button = new FrameworkElementFactory(typeof(Button), name);
            button.SetValue(MinWidthProperty, 80.0);
            button.SetValue(MarginProperty, new Thickness(4, 0, 0, 0));
            button.SetValue(PaddingProperty, new Thickness(8, 2, 8, 2));
            button.SetValue(Button.IsCancelProperty, isCancel);
            return button;
        }
    }
}
