/*
 * Entry point: enables visual styles, installs handlers that show UI-thread and unhandled
 * exceptions in message boxes, and then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace UniversalLauncher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Добавляем обработчики ошибок для отладки
            Application.ThreadException += Application_ThreadException;
            // ThreadException catches exceptions thrown in UI-thread event handlers.
            // UnhandledException reports exceptions from other threads, but the process still
            // terminates after this handler runs.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            try
            {
                // Because UI-thread exceptions go to ThreadException, this catch sees only
                // exceptions that escape Application.Run itself.
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Критическая ошибка: {ex.Message}", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show($"Необработанное исключение: {e.Exception.Message}", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show($"Критическая ошибка: {((Exception)e.ExceptionObject).Message}", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
