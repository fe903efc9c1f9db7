// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
using System;

namespace LEGO.BCL
{
    public static class LOG
    {
        public static void INFO(string message)
        {
            Console.WriteLine($"[INFO] {message}");
        }
    }
}
