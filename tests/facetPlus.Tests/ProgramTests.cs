using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using facetPlus.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace facetPlus.Tests
{
    /// <summary>
    /// The program as Program.Main builds it: settings at their defaults, a fresh database.
    /// </summary>
    public abstract class ProgramTestBase : IDisposable
    {
        protected FaceMainForm form;

        public ProgramTestBase()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Every setting back to its default (Mono's Reset keeps what an earlier test saved).
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                value.SerializedValue = property.DefaultValue;
                Settings.Default[property.Name] = value.PropertyValue;
            }
            File.Delete(Settings.Default.DataSource);
            EmptyTerminals();
            // Mono's file dialog opens the folder it showed last, which an earlier run may have deleted.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            form = new FaceMainForm();
        }

        public void Dispose()
        {
            // closed as the user closes it, so it logs out of its terminals
            form.Close();
            form.m_Sql.Close();
            form.Dispose();
        }

        /// <summary>
        /// The simulated terminals keep their state in their folders: none starts with an earlier run's.
        /// </summary>
        internal static void EmptyTerminals()
        {
            if (Directory.Exists("terminal"))
            {
                Directory.Delete("terminal", true);
            }
        }

        /// <summary>
        /// A private field of o (or of one of its base classes).
        /// </summary>
        protected static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                t = t.BaseType;
            }
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Pumps the window's messages until cond holds (at most a few seconds).
        /// </summary>
        protected static bool Wait(Func<bool> cond)
        {
            for (int i = 0; i < 100 && !cond(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return cond();
        }

    }

    public class ProgramTests : ProgramTestBase
    {
        [Fact]
        public void MainWindowOpensEachScreen()
        {
            form.Show();
            Assert.True(Wait(() => Settings.Default.showDisplay));
            Control[] screens = { form.m_ctrlMultiCam, form.m_ctrlDashBoard, form.m_ctrlLog, form.m_ctrlRegist, form.m_ctrlSettings };
            foreach (FaceMainForm.ControlItems item in new[] { FaceMainForm.ControlItems.DASHBOARD, FaceMainForm.ControlItems.LOG,
                FaceMainForm.ControlItems.REGIST, FaceMainForm.ControlItems.SETTING, FaceMainForm.ControlItems.MULTICAM })
            {
                form.ShowControl(item, 0);
                Application.DoEvents();
                for (int i = 0; i < screens.Length; i++)
                {
                    Assert.Equal(i == (int)item, screens[i].Visible);
                }
            }
        }
    }
}
