/*
 * Sets the Windows system date and then the time from two command-line arguments by starting an
 * elevated cmd.exe that runs its built-in date and time commands. Main reads both arguments and
 * calls setTime only when setDate managed to start its process. Each value is checked against a
 * character whitelist before it is appended to the command line. A rejected value or a failed
 * launch shows a message box and ends the thread.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

namespace DateTimeChanger
{
  public class Program
    {
        /// <summary>
        /// Null passes, and so does any string made only of letters, digits, space and / - . : ,
        /// characters, so "10:30" passes while "1&amp;2" fails because &amp; is outside the set.
        /// </summary>
        private static bool IsSafeArgument(string value)
        {
            if (value == null)
                return true;
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c) && c != ' ' && c != '/' && c != '-' && c != '.' && c != ':' && c != ',')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true once the process has started; it neither waits for it nor reads its exit
        /// code, so a date the command rejects still returns true.
        /// </summary>
        private static bool setDate(string dateInYourSystemFormat) 
        {
            if (!IsSafeArgument(dateInYourSystemFormat))
            {
                MessageBox.Show("Error to change time of your system");
                Application.ExitThread();
                return false;
            }
            ProcessStartInfo psi = new ProcessStartInfo();
            // The runas verb only raises the elevation prompt when the shell starts the process.
            psi.UseShellExecute = true;
            psi.WorkingDirectory =@"C:\Windows\System32";
            psi.CreateNoWindow = true;
            psi.FileName = @"C:\Windows\System32\cmd.exe";
            psi.Verb = "runas";
            // /C runs the command and closes cmd, and the value goes in unchanged, so it must
            // match the system's date format.
            psi.Arguments = "/C date "+dateInYourSystemFormat;
             try
             {
                 Process.Start(psi);
             }
             catch
             {
                 MessageBox.Show("Error to change time of your system");
                 Application.ExitThread();
                 return false;
             }
             return true;
        }
        
           
        
        private static void setTime(string timeInYourSystemFormat)
        {
            if (!IsSafeArgument(timeInYourSystemFormat))
            {
                MessageBox.Show("Error to change time of your system");
                Application.ExitThread();
                return;
            }
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = true;
            psi.WorkingDirectory = @"C:\Windows\System32";
            psi.CreateNoWindow = true;
            psi.FileName = @"C:\Windows\System32\cmd.exe";
            psi.Verb = "runas";
            psi.Arguments = "/C time " + timeInYourSystemFormat;
            try
            {
                Process.Start(psi);
            }
            catch 
            {
                MessageBox.Show("Error to change time of your system");
                Application.ExitThread();

            }
        }
       
      [STAThread]
     static void Main(string[] args)
      {

            // Both arguments are required; with fewer than two, args[0] or args[1] throws
            // and the error box below shows it.
            try
            {
                string date = args[0];
                string time = args[1];
                // The time is set only after the date process was started.
                if (setDate(date))
                    setTime(time);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message,"Sample Author Contoso >> Error ",MessageBoxButtons.OK,MessageBoxIcon.Error);
                Application.ExitThread();
            }

        
            

        }
    }  
}
