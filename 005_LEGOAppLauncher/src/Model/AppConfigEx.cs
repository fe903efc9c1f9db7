using System;
using System.Diagnostics.CodeAnalysis;

namespace LEGO.App.Launcher.Model
{
    /// <summary>
    /// appconfig 파일 변경 기능을 제공합니다.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public abstract class AppConfigEx : IDisposable
    {
        public abstract void Dispose();

        #region ChangeForRestart

        private class ChangeAppConfig : AppConfigEx
        {
            readonly string _oldConfig;
            private bool _disposedValue;
        }

        #endregion
    }
}
