/*
 * Swaps the current AppDomain's configuration file path for the span of a using block. Change
 * reads the value stored under the APP_CONFIG_FILE key, writes the new path, and returns an object
 * whose Dispose writes the old value back once.
 */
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
        private const string ConfigFileKey = "APP_CONFIG_FILE";

        public abstract void Dispose();

        /// <summary>
        /// AppDomain의 config 파일을 path로 바꿉니다. Dispose하면 이전 파일로 되돌립니다.
        /// </summary>
        public static AppConfigEx Change(string path)
        {
            return new ChangeAppConfig(path);
        }

        #region ChangeForRestart

        private class ChangeAppConfig : AppConfigEx
        {
            readonly string _oldConfig;
            private bool _disposedValue;

            public ChangeAppConfig(string path)
            {
                // Null when no path was stored, and that null is written back on Dispose.
                _oldConfig = AppDomain.CurrentDomain.GetData(ConfigFileKey)?.ToString();
                AppDomain.CurrentDomain.SetData(ConfigFileKey, path);
            }

            public override void Dispose()
            {
                // The flag makes later Dispose calls do nothing, so a path set after the first
                // Dispose is not overwritten.
                if (!_disposedValue)
                {
                    AppDomain.CurrentDomain.SetData(ConfigFileKey, _oldConfig);
                    _disposedValue = true;
                }
            }
        }

        #endregion
    }
}
