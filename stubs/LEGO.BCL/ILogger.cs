// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
using System;

namespace LEGO.BCL
{
    public interface ILogger
    {
        void Debug(string message);
        void Error(string message);
        void Fatal(string message, Exception exception);
    }
}
