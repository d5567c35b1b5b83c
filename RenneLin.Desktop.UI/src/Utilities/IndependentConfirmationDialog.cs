using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using RenneLin.Desktop.I18n.Labels;
using Windows.Graphics;

namespace RenneLin.Desktop.UI.Utilities;

/// <summary>
/// A warning in a small window of its own, kept on top of other programs, so it is seen even when
/// the app's window is hidden or minimized; unlike a ContentDialog it needs no XamlRoot.
/// </summary>
public sealed class IndependentConfirmationDialog
{
    /// <summary>
    /// Returns the text of the button the user chose (the cancel text also when the window was
    /// closed) and whether the acknowledgement box was ticked.
    /// </summary>
    public Task<(string result, bool acknowledged)> ShowWarningAsync(string title, string message, string cancelText, string acknowledgeText)
    {
        var completion = new TaskCompletionSource<(string result, bool acknowledged)>();
        var window = new Window { Title = title };
        var acknowledgeBox = new CheckBox { Content = Labels.AlertAcknowledgeCheckbox };
        var cancelButton = new Button { Content = cancelText };
        var acknowledgeButton = new Button { Content = acknowledgeText, Style = (Style)Application.Current.Resources["AccentButtonStyle"] };

        // TrySetResult keeps the first answer: a button click closes the window, whose Closed then
        // finds the task already done.
        void Finish(string result)
        {
            completion.TrySetResult((result, acknowledgeBox.IsChecked == true));
            window.Close();
        }

        cancelButton.Click += (_, _) => Finish(cancelText);
        acknowledgeButton.Click += (_, _) => Finish(acknowledgeText);
        window.Closed += (_, _) => completion.TrySetResult((cancelText, acknowledgeBox.IsChecked == true));

        window.Content = new StackPanel
        {
            Padding = new Thickness(24),
            Spacing = 16,
            Children =
            {
                new TextBlock { Text = title, Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"] },
                new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
                acknowledgeBox,
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Spacing = 8,
                    Children = { cancelButton, acknowledgeButton },
                },
            },
        };

        window.AppWindow.Resize(new SizeInt32(520, 320));
        if (window.AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.IsAlwaysOnTop = true;
            presenter.IsMaximizable = false;
            presenter.IsMinimizable = false;
        }

        window.Activate();
        return completion.Task;
    }
}
