/*
 * Reads one barcode by running the zbarcam program and taking the first line it prints as the
 * code, then stopping the program. A sound marks success or failure. The result is also kept in
 * last_scanned_code, and a failed start gives an empty string.
 */
using System;
using System.Diagnostics;
using System.Media;

namespace pmsDataGridView
{
    public class BarCodeScanner
    {
        string last_scanned_code;
        public BarCodeScanner()
        {
            Console.WriteLine("Init Scanner");
            last_scanned_code = "";
        }
        public string Scan()
        {

            Process proc = new Process();

            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.EnableRaisingEvents = false;
            proc.StartInfo.FileName = "/usr/bin/zbarcam";
            proc.StartInfo.Arguments = "";

            Console.WriteLine("Starting app");
            bool ScannerWorking = proc.Start();
            if (ScannerWorking)
            {
                string code;

                // Blocks until the program prints a line; gives null if its output ends first.
                code = proc.StandardOutput.ReadLine();

                Console.WriteLine(code + " was returned");
                last_scanned_code = code;

                SystemSounds.Exclamation.Play();

                // If the program is still running after the first line, it is killed and awaited
                // so that it has ended before Dispose.
                if (!proc.HasExited)
                {
                    proc.Kill();
                    proc.WaitForExit();
                }
            }
            else
            {
                Console.WriteLine("Unable to access WebCam");
                last_scanned_code = "";
                SystemSounds.Beep.Play();
            }
            proc.Dispose();
            return last_scanned_code;
        }


    }
}
