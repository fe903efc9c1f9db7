using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    public partial class ViewController : IViewController
    {
        // 메인 윈도우
        private readonly MainWindow _mainWnd;
        // 옵션 윈도우
        private readonly OptionWindow _optionWindow;
        // 메시지 박스.
        private readonly MessageBox _messageBox;
        // 점검중 윈도우
        private MaintenanceWindow _maintenanceWindow;
        // 게임을 종료시킬 때 쓰이는 핸들러
        private Action _onExit;
        // 복구 핸들러
        private Action _onRecover;
        // 즉시실행 핸들러
        private Action<bool> _onLaunchImmediately;
        // 현재 언어를 반환합니다.
        private Func<string> _onGetLanguageCode;
        // 언어가 변경되었을 때 호출 됩니다.
        private Action<string> _onLanguageChanged;
        // 로딩중, 일반, 오류시를 나타냅니다.
        private State _currentState;
        // 현재 메시지
        private string _currentMessage;
        /// <summary>
        /// Windows registered here are notified when the language changes; the list is created in
        /// the constructor.
        /// </summary>
        private readonly List<ILanguageChangedListener> _languageChangedListeners;
    }
}
