/*
 * Loading window that swaps its background to an image at a relative or absolute URI and then
 * shows itself; hiding runs the caller's callback afterwards.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using LEGO.App.Launcher.Interface;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class CommonLoadingWindow : ILoadingWindow
  {
    public CommonLoadingWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// 이 창에는 메시지를 표시할 곳이 없어 배경 이미지만 바꿉니다.
    /// </summary>
    public void ShowWindow(string imageUrl, string message)
    {
      BG.Source = new BitmapImage(new Uri(imageUrl, UriKind.RelativeOrAbsolute));
      Show();
    }

    public void HideWindow(Action onHide)
    {
      Hide();
      // The callback runs only after Hide returns, on the calling thread.
      onHide();
    }
  }
}
