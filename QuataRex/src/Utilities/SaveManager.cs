/*
 * Raises OnSave for auto-saving while its form is the active form, and keeps numbered backup
 * copies of a saved file. A timer calls OnTick repeatedly, and each tick rereads the AutoSave
 * settings. A save only happens when Move has not been called for more than three seconds and the
 * configured number of minutes has passed since the last save. SaveBackups is called separately by
 * the owner with the saved file's path, and Dispose stops the timer.
 */
using System;
using SolbeRia;
using SolbeRia.Languages;

namespace QuataRex.Utilities
{
    public class SaveManager
    {
        /// <summary>
        /// Starts at construction time, so the first auto-save comes no sooner than AutoSaveMinutes
        /// after the manager is created.
        /// </summary>
        private DateTime MyLastSave = DateTime.Now;
        private DateTime MyLastMove = DateTime.Now;
        private HCSafeTimer MyTimer;
        private HCBaseForm MyForm;
        public event VEmpty OnSave;

        public SaveManager(HCBaseForm NewForm)
        {
            MyForm = NewForm;
            MyTimer = new HCSafeTimer(new VObject(OnTick), 5000, 5000);
        }

        public void Dispose()
        {
            if (MyTimer != null)
            {
                MyTimer.Dispose();
                MyTimer = null;
            }
        }

        /// <summary>
        /// Marks recent activity. Any tick within three seconds of the last Move skips saving.
        /// </summary>
        public void Move()
        {
            MyLastMove = DateTime.Now;
        }

        /// <summary>
        /// For example, with AutoSaveMinutes at 5, a last save 6 minutes ago and a last Move 4
        /// seconds ago, both tests pass: MyLastSave is reset and OnSave is raised. Ticks while
        /// another form is active do nothing.
        /// </summary>
        private void OnTick(object State)
        {
            if (MyForm == System.Windows.Forms.Form.ActiveForm)
            {
                bool MyAutoSave = SoftwareSettings.GetBoolean("AutoSave", false);
                DateTime ZTime = DateTime.Now;

                if ((MyAutoSave) && ((ZTime - MyLastMove).TotalSeconds > 3))
                {
                    int MyMinute = SoftwareSettings.GetInteger("AutoSaveMinutes", 5);
                    if (MyAutoSave)
                    {
                        if ((ZTime - MyLastSave).TotalMinutes >= MyMinute)
                        {
                            MyLastSave = ZTime;
                            if (OnSave != null) OnSave();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps AutoBackupRevisions minus one copies named "Name Copy(n).ext", with "Copy" taken
        /// from the current language. The loop runs from the highest number down, so each copy
        /// moves up one slot before its own slot is overwritten. With 3 revisions, Copy(1) is
        /// copied to Copy(2), then Filename to Copy(1); with 1 or fewer, nothing is copied.
        /// </summary>
        public void SaveBackups(string Filename)
        {
            if (SoftwareSettings.GetBoolean("AutoBackup", false))
            {
                int MyInt = SoftwareSettings.GetInteger("AutoBackupRevisions", 3);
                bool MyIsMovie = SoftwareSettings.GetBoolean("AutoBackupMovieFolder", false);

                string MyFolder = SoftwareSettings.GetString("AutoBackupFolder",
                    SystemInformation.MyDocumentsFolder + System.IO.Path.DirectorySeparatorChar +
                    SoftwareSettings.FullSoftwareName + " Backup" + System.IO.Path.DirectorySeparatorChar);

                string MyCopyLanguage = Lang.Get("Copy");
                string MyName = System.IO.Path.GetFileNameWithoutExtension(Filename);

                // Strips an existing " Copy(n)" suffix, so backing up a backup does not nest
                // names: "Report Copy(2)" becomes "Report". The suffix is only stripped when the
                // name also ends with ")".
                int MyStart = MyName.IndexOf(" " + MyCopyLanguage + "(");
                if (MyStart > -1)
                {
                    if (MyName.EndsWith(")"))
                    {
                        MyName = MyName.Substring(0, MyStart);
                    }
                }

                string MyDirectory = System.IO.Path.GetDirectoryName(Filename) + System.IO.Path.DirectorySeparatorChar;
                // With AutoBackupMovieFolder set, the copies go beside the saved file instead of
                // into the backup folder.
                if (MyIsMovie) MyFolder = MyDirectory;

                string MyExt = System.IO.Path.GetExtension(Filename);

                if (!System.IO.Directory.Exists(MyFolder)) System.IO.Directory.CreateDirectory(MyFolder);

                for (int Loop = MyInt - 1; Loop > 0; Loop--)
                {
                    string To = MyFolder + MyName + " " + MyCopyLanguage + "(" + Loop + ")" + MyExt;

                    string From;
                    if (Loop == 1)
                        From = Filename;
                    else
                        From = MyFolder + MyName + " " + MyCopyLanguage + "(" + (Loop - 1) + ")" + MyExt;

                    // A failed copy is ignored, and the loop goes on to the next slot.
                    try
                    {
                        if (System.IO.File.Exists(From))
                        {
                            System.IO.File.Copy(From, To, true);
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
