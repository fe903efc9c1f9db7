// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
// It reads what this machine reports: Linux's /proc and /sys, the registry where there is one, and
// the runtime. What the machine doesn't have (DirectX, a graphics card) comes back empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace LEGO.BCL
{
    public static class SystemEnv
    {
        public static string ProcessorName => ReadField("/proc/cpuinfo", "model name") ?? string.Empty;

        public static string DirectXVersion => Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\DirectX", "Version", null) as string ?? string.Empty;

        public static string OS => Environment.OSVersion.VersionString;

        /// <summary>
        /// MemTotal of /proc/meminfo, which is given in kB; 0 where there is no such file.
        /// </summary>
        public static long PhysicalMemoryBytes => long.Parse((ReadField("/proc/meminfo", "MemTotal") ?? "0").Split(' ')[0]) * 1024;

        /// <summary>
        /// Each display card that the kernel lists under /sys/class/drm, as its driver and PCI id.
        /// </summary>
        public static List<string> GraphicsCardName
        {
            get
            {
                if (!Directory.Exists("/sys/class/drm"))
                {
                    return new List<string>();
                }

                // card0-HDMI-A-1 and the like are a card's connectors, not cards.
                return Directory.GetDirectories("/sys/class/drm", "card*")
                    .Where(card => !Path.GetFileName(card).Contains("-"))
                    .Select(card => Path.Combine(card, "device", "uevent"))
                    .Where(File.Exists)
                    .Select(uevent => $"{ReadField(uevent, "DRIVER", '=')} ({ReadField(uevent, "PCI_ID", '=')})")
                    .ToList();
            }
        }

        public static string HighestDotNetVersion => Environment.Version.ToString();

        public static long FreeSpaceBytes(string drive)
        {
            return new DriveInfo(drive).AvailableFreeSpace;
        }

        /// <summary>
        /// The value of the first "key: value" line of a file, or null.
        /// </summary>
        private static string ReadField(string file, string key, char separator = ':')
        {
            if (!File.Exists(file))
            {
                return null;
            }

            return File.ReadLines(file)
                .Select(line => line.Split(new[] { separator }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim() == key)
                .Select(pair => pair[1].Trim())
                .FirstOrDefault();
        }
    }
}
