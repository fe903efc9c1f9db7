/*
 * A modeless loading window. ShowWindow sets the background image and text, then shows the window
 * without blocking. HideWindow hides the window and then runs the callback.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using LEGO.App.Launcher.Interface;
using static System.Console;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class ROMGoldenAgeLoadingWindow : ILoadingWindow
  {
    public ROMGoldenAgeLoadingWindow()
    {
      InitializeComponent();
    }

    public void ShowWindow(string imageUrl, string message)
    {
      // RelativeOrAbsolute accepts both relative paths and full URIs; a malformed string makes the
      // Uri constructor throw before the window shows.
      BG.Source = new BitmapImage(new Uri(imageUrl, UriKind.RelativeOrAbsolute));
      LoadingText.Text = message;
      Show();
    }

    public void HideWindow(Action onHide)
    {
      // Hide keeps the window alive, so ShowWindow can show it again.
      Hide();
      onHide();
    }
  }
}
