/*
 * Starts the Windows Forms application: it sets up rendering and a UI-thread exception handler,
 * builds one FaceMainForm, and shows LoginForm first unless GetRegistry.regValue returns an empty
 * string. Three worker threads share that form. One calls checkNetHandle every 10 seconds. The
 * other two wait until the showDisplay setting is on, then call timer_msg and outputLog every 3
 * seconds. The workers start just before Application.Run and are interrupted once it returns.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace facetPlus
{
    static class Program
    {
        /// <summary>
        /// Shared stop flag read by all three worker loops and cleared only at the end of Main;
        /// volatile makes the write visible to those threads without locking.
        /// </summary>
        private static volatile bool running = true;

        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only exceptions raised on the UI message loop reach this handler; exceptions thrown
            // on the worker threads below are not routed here.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            FaceMainForm fForm = new FaceMainForm();

            // Every 10 seconds, cameras that could not log in or that dropped are logged in again.
            Thread loginRetryThread = new Thread(() =>
            {
                try
                {
                    while (running)
                    {
                        System.Threading.Thread.Sleep(10000);
                        fForm.checkNetHandle();
                    }
                }
                catch (ThreadInterruptedException e)
                {
                    Console.WriteLine("loginRetryThread checkNetHandle : " + e);
                }
                return;
            });

            // Reload is called on each pass so that a showDisplay value written to the saved
            // settings while the app runs is picked up. Once the value is seen true, the first
            // loop exits for good and the second loop begins.
            Thread checkThread = new Thread(() =>
            {

                while (running)
                {
                    try
                    {
                        System.Threading.Thread.Sleep(5000);
                        facetPlus.Properties.Settings.Default.Reload();
                        if (facetPlus.Properties.Settings.Default.showDisplay)
                        {
                            break;
                        }
                    }
                    catch (ThreadInterruptedException)
                    {
                        // An interrupt during the waiting phase ends the thread without ever
                        // calling timer_msg.
                        return;
                    }
                }
                while (running)
                {
                    try
                    {
                        System.Threading.Thread.Sleep(3000);
                        fForm.timer_msg();
                    }
                    catch (ThreadInterruptedException)
                    {
                        return;
                    }
                }

            });

            // Follows the same showDisplay gate as checkThread, but a single try covers both
            // loops, so an interrupt in either phase ends the thread.
            Thread logThread = new Thread(() =>
            {

                try
                {
                    while (running)
                    {
                        System.Threading.Thread.Sleep(5000);
                        facetPlus.Properties.Settings.Default.Reload();
                        if (facetPlus.Properties.Settings.Default.showDisplay)
                        {
                            break;
                        }
                    }
                    while (running)
                    {
                        System.Threading.Thread.Sleep(3000);
                        fForm.outputLog();
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
                return;
            });

            // Both branches start the same three threads. Only the non-empty registry value adds
            // the LoginForm step.
            if (GetRegistry.regValue() == "")
            {                     
                // Background threads cannot keep the process alive once Main returns, even if an
                // interrupt never reaches them.
                checkThread.IsBackground = true;
                checkThread.Start();                            

                logThread.IsBackground = true;
                logThread.Start();

                loginRetryThread.IsBackground = true;
                loginRetryThread.Start();

                Application.Run(fForm);

                // Interrupt throws ThreadInterruptedException inside a thread blocked in Sleep. If
                // the thread is busy inside a form call, the exception is raised at its next
                // Sleep.
                checkThread.Interrupt();                
                logThread.Interrupt();
                loginRetryThread.Interrupt();

            }
            else
            {                
                LoginForm lForm = new LoginForm();
                // Any result other than OK skips the threads and Application.Run, so Main falls
                // straight through to the end.
                if (lForm.ShowDialog() == DialogResult.OK)
                {
                    checkThread.IsBackground = true;
                    checkThread.Start();                            

                    logThread.IsBackground = true;
                    logThread.Start();

                    loginRetryThread.IsBackground = true;
                    loginRetryThread.Start();

                    Application.Run(fForm);

                    checkThread.Interrupt();
                    logThread.Interrupt();
                    loginRetryThread.Interrupt();
                }
            }
            running = false;
        }

        /// <summary>
        /// Writes only the exception message. Application.Restart is reached only if that write
        /// itself throws.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                System.Console.WriteLine("####Application_ThreadException異常" + e.Exception.Message);
            }
            catch
            {
                Console.WriteLine("アプリ再起動します");
                Application.Restart();
            }
        }

        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            try
            {                
                Console.WriteLine("UI異常 : " + "\n\n"
                    + t.Exception.Message + Environment.NewLine + t.Exception.StackTrace);                
            }
            catch
            {
                Console.WriteLine("アプリ停止します。");
            }
            finally
            {                
                Console.WriteLine("アプリ再起動します");
                Application.Restart();
            }
        }
    }
}
