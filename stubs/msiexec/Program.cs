// STAND-IN: Windows Installer (msiexec.exe) is not on this machine. This plain stand-in installs a
// package served by the store's service stand-in: "/i package" writes the package's uninstall key
// (HKLM\SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{code}) and puts the
// program in a folder under ProgramFiles beside this stand-in (a copy of this stand-in under the
// package's ExeName); "/x{code}" removes both. Started with no arguments, as the installed
// program, it writes one line to run.log in its folder.
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PelvoNor.Stubs.Msiexec
{
    class Program
    {
        const string UninstallKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        static int Main(string[] args)
        {
            string self = Assembly.GetExecutingAssembly().Location;
            if (args.Length == 0)
            {
                File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "run.log"), DateTime.Now.ToString("s") + " " + Path.GetFileName(self) + " started" + Environment.NewLine);
                return 0;
            }
            string option = args[0].ToLowerInvariant();
            if (option == "/i" && args.Length > 1)
            {
                Dictionary<string, string> package = File.ReadAllLines(args[1]).Where(l => l.Contains("="))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
                string folder = Path.Combine(Path.GetDirectoryName(self), "ProgramFiles", package["Name"]);
                Directory.CreateDirectory(folder);
                File.Copy(self, Path.Combine(folder, package["ExeName"]), true);
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallKey + package["ProductCode"]))
                {
                    key.SetValue("DisplayName", package["Name"]);
                    key.SetValue("DisplayVersion", package["Version"]);
                    key.SetValue("InstallLocation", folder);
                    key.SetValue("UninstallString", "MsiExec.exe /X" + package["ProductCode"]);
                    key.Flush();
                }
                Console.WriteLine("Installed " + package["Name"] + " " + package["Version"] + " in " + folder);
                return 0;
            }
            if (option.StartsWith("/x"))
            {
                string code = option.Length > 2 ? args[0].Substring(2) : args[1];
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKey + code))
                {
                    if (key == null)
                    {
                        Console.Error.WriteLine("Product " + code + " is not installed");
                        return 1605;
                    }
                    string folder = key.GetValue("InstallLocation") as string;
                    if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                        Directory.Delete(folder, true);
                }
                Registry.LocalMachine.DeleteSubKeyTree(UninstallKey + code);
                Registry.LocalMachine.Flush();
                Console.WriteLine("Removed " + code);
                return 0;
            }
            Console.Error.WriteLine("usage: msiexec /i package [/qn] | /x{ProductCode}");
            return 1639;
        }
    }
}
