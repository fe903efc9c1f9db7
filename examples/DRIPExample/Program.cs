using System;
using System.Globalization;
using System.Linq;
using LEGO.App.DRIP.Interface;

using LEGO.BCL;

namespace DRIPExample
{
    /// <summary>
    /// The caller's part of DRIP, as the launcher does it.
    /// DRIPExample.exe apiUrl actionCode...: initializes DRIP, sends each action code, waits for the
    /// reports on exit and prints each return code.
    /// </summary>
    public static class Program
    {
        private class ConsoleLogger : ILogger
        {
            public void Debug(string message) => Console.WriteLine($"[DEBUG] {message}");
            public void Error(string message) => Console.WriteLine($"[ERROR] {message}");
            public void Fatal(string message, Exception exception) => Console.WriteLine($"[FATAL] {message} : {exception}");
        }

        public static void Main(string[] args)
        {
            var drip = new DRIP();
            uint result = drip.Initialize(new DRIPInitializeParam()
            {
                kafkaTopic = "launcher_log",
                mode = "example",
                serviceCode = "launcher",
                productCode = "example",
                GetMemberId = () => Environment.UserName,
                GetLanguage = () => CultureInfo.CurrentUICulture.Name,
                sequenceKey = Guid.NewGuid().ToString(),
                api = args[0],
                version = "1.0.0",
                implementClass = "DRIPImplement",
                logger = new ConsoleLogger()
            });
            Console.WriteLine($"Initialize = {result}");

            foreach (string actionCode in args.Skip(1))
            {
                Console.WriteLine($"Send {actionCode} = {drip.Send(actionCode, "success", "sent by the example", false)}");
            }

            drip.ExitApplication();
        }
    }
}
