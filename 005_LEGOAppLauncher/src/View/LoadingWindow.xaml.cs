using System.Windows;
using LEGO.App.Launcher.Interface;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class CommonLoadingWindow : ILoadingWindow
  {
  }
}
