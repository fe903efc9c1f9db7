/*
 * Loading window contract: show an image and message, hide then call back.
 */
using System;

namespace LEGO.App.Launcher.Interface
{
  internal interface ILoadingWindow
  {
    void ShowWindow(string imageUrl, string message);
    void HideWindow(Action onHide);
  }
}
