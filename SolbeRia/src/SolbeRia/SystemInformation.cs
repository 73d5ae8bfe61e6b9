/*
 * Supplies static screen geometry, interface metrics and writable folder locations. AppFolder,
 * GlobalAppFolder and TempFolder each try candidate directories in a fixed order, pass each one to
 * TestDir, and cache the first one that works in a static field. TempFolder starts from AppFolder,
 * so reading it also resolves AppFolder. When every candidate fails, the messages gathered along
 * the way go to Tools.TrackError and the last candidate is cached anyway.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using SolbeRia.Art;

namespace SolbeRia {

    public class SystemInformation {

        /// <summary>
        /// These hold the resolved folders; null or empty means the folder has not been resolved
        /// yet.
        /// </summary>
        static private string LocalDir;
        static private string GlobalDir;
        static private string TempDir;

        /// <summary>
        /// Used only by GetSharedDocsFolder to look up a shell folder by its numeric id.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags,
            [Out] StringBuilder pszPath);

        /// <summary>
        /// Because this is always true, GetFormBorder returns 0 only for maximized forms.
        /// </summary>
        public static bool CustomTitlebar {
            get { return true; }
        }

        public static int BoobySeconds {
            get { return 90; }
        }

        public static void Exit() {
            Application.Exit();
        }

        public static HCPoint CursorPosition {
            get { return new HCPoint(Cursor.Position); }
        }

        public static int TitleHeight {
            // The height is never below 20; with a PropertyMediumHeight of 24 it is 26.
            get { return Math.Max(ArtTools.PropertyMediumHeight + 2, 20); }
        }

        public static int GetFormBorder(bool IsMaximized, bool HasParent) {
            if (CustomTitlebar == false || IsMaximized) return 0;
            return 6;
        }

        public static int FormButtonWidth {
            get { return Tools.IsRunningOnMac ? 20 : 32; }
        }

        public static int VerticalScrollBarWidth {
            // The int cast truncates, so an InterfaceSize of 10 gives 12 + 8 = 20.
            get { return 12 + (int) (ArtTools.InterfaceSize * 0.8); }
        }

        public static int HorizontalScrollBarHeight {
            get { return 12 + (int) (ArtTools.InterfaceSize * 0.8); }
        }

        /// <summary>
        /// Picks the screen under the form's center and makes its working area relative to that
        /// screen's origin; for a monitor whose bounds and working area both start at X 1920, the
        /// result has X 0.
        /// </summary>
        public static HCRectangle GetWorkingArea(HCBaseForm CurrentForm) {
            Screen Os = GetScreen(new HCPoint(CurrentForm.Left + CurrentForm.Width/2,
                CurrentForm.Top + CurrentForm.Height/2));

            HCRectangle TheWorkingArea = new HCRectangle(Os.WorkingArea);
            HCRectangle TheBounds = new HCRectangle(Os.Bounds);
            TheWorkingArea.X -= TheBounds.X;
            TheWorkingArea.Y -= TheBounds.Y;
            return new HCRectangle(TheWorkingArea.X, TheWorkingArea.Y,
                TheWorkingArea.Width, TheWorkingArea.Height);
        }

        /// <summary>
        /// The screen containing the point comes first, then the primary screen, then the first
        /// screen in the list.
        /// </summary>
        private static Screen GetScreen(HCPoint CenterPoint) {
            System.Drawing.Point TestPoint = CenterPoint.ToWinPoint();
            Screen[] Screens = Screen.AllScreens;
            foreach (Screen O in Screens)
                if (O.Bounds.Contains(TestPoint)) return O;
            foreach (Screen O in Screens)
                if (O.Primary) return O;
            return Screens[0];
        }

        /// <summary>
        /// Unlike GetWorkingArea, these rectangles keep absolute desktop coordinates.
        /// </summary>
        public static HCRectangle[] GetAllWorkingAreas() {
            Screen[] Os = Screen.AllScreens;
            HCRectangle[] RectOs = new HCRectangle[Os.Length];

            for (int i = 0; i < Os.Length; i++) RectOs[i] = new HCRectangle(Os[i].WorkingArea);
            return RectOs;
        }

        public static void DoEvents() {
            Application.DoEvents();
        }

        public static string ExecutablePath {
            get { return Application.ExecutablePath; }
        }

        public static string DownloadFolder {
            // Every "Documents" in the path is replaced, matching case, and a separator is
            // appended, so ".../Documents" becomes ".../Downloads/".
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal).Replace("Documents", "Downloads") + Path.DirectorySeparatorChar; }
        }

        public static string MyDocumentsFolder {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        public static string AppFolder {
            get {
                if (string.IsNullOrEmpty(LocalDir) == false) return LocalDir;
                HCStringBuilder Error = new HCStringBuilder();

                // A local application data path ending in "\.config", in any letter case, is
                // rejected before TestDir runs, so no directory is created there.
                const string BadPath = "\\.config";
                string NewDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if ((NewDir.EndsWith(BadPath, StringComparison.OrdinalIgnoreCase) == false)
                && TestDir(NewDir, Error)) {
                    LocalDir = NewDir;
                    return LocalDir;
                }

                //Try MyDocuments/Local
                NewDir = MyDocumentsFolder + Path.DirectorySeparatorChar + "Local";
                if (TestDir(NewDir, Error)) {
                    LocalDir = NewDir;
                    return LocalDir;
                }

                //Try C:
                int Colon = MyDocumentsFolder.IndexOf(':');
                NewDir = MyDocumentsFolder.Substring(0, Colon + 1) + Path.DirectorySeparatorChar + "Local";
                if (TestDir(NewDir, Error)) {
                    LocalDir = NewDir;
                    return LocalDir;
                }

                // The failed path is still cached, so later reads neither retry nor log again.
                Tools.TrackError("App Folder - All folders failed. " + Error);
                LocalDir = NewDir;
                return LocalDir;
            }
        }

        public static string GlobalAppFolder {
            get {
                if (string.IsNullOrEmpty(GlobalDir) == false) return GlobalDir;
                HCStringBuilder Error = new HCStringBuilder();

                // The candidates are tried in order: common application data, shared documents
                // plus "Global", shared documents itself, then the drive root plus "Global".
                string NewDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (TestDir(NewDir, Error)) {
                    GlobalDir = NewDir;
                    return GlobalDir;
                }

                NewDir = GetSharedDocsFolder() + Path.DirectorySeparatorChar + "Global";
                if (TestDir(NewDir, Error)) {
                    GlobalDir = NewDir;
                    return GlobalDir;
                }

                NewDir = GetSharedDocsFolder();
                if (TestDir(NewDir, Error)) {
                    GlobalDir = NewDir;
                    return GlobalDir;
                }

                //Try C:
                int Colon = MyDocumentsFolder.IndexOf(':');
                NewDir = MyDocumentsFolder.Substring(0, Colon + 1) + Path.DirectorySeparatorChar + "Global";
                if (TestDir(NewDir, Error)) {
                    GlobalDir = NewDir;
                    return GlobalDir;
                }

                Tools.TrackError("Global App Folder - All folders failed. " + Error);
                GlobalDir = NewDir;
                return GlobalDir;
            }
        }

        static private string GetSharedDocsFolder() {
            StringBuilder Path = new StringBuilder(260); // MAX_PATH, the buffer size SHGetFolderPath requires
            const int WinFolder = 46; // = CSIDL_COMMON_DOCUMENTS;
            // The path returned is whatever the call wrote into the buffer; it is only accepted
            // after it passes through TestDir.
            SHGetFolderPath(IntPtr.Zero, WinFolder, IntPtr.Zero, 0, Path);
            return Path.ToString();
        }

        public static string TempFolder {
            get {
                if (string.IsNullOrEmpty(TempDir) == false) return TempDir;
                HCStringBuilder Error = new HCStringBuilder();

                // Reading AppFolder here resolves and caches it if that has not happened yet.
                string NewDir = AppFolder + Path.DirectorySeparatorChar + "Temp";
                if (TestDir(NewDir, Error)) {
                    TempDir = NewDir;
                    return TempDir;
                }

                //Try MyDocuments/Temp
                NewDir = MyDocumentsFolder + Path.DirectorySeparatorChar + "Temp";
                if (TestDir(NewDir, Error)) {
                    TempDir = NewDir;
                    return TempDir;
                }

                //Try C:
                int Colon = MyDocumentsFolder.IndexOf(':');
                NewDir = MyDocumentsFolder.Substring(0, Colon + 1) + Path.DirectorySeparatorChar + "Temp";
                if (TestDir(NewDir, Error)) {
                    TempDir = NewDir;
                    return TempDir;
                }

                Tools.TrackError("Temp Folder - All folders failed. " + Error);
                TempDir = NewDir;
                return TempDir;
            }
        }

        /// <summary>
        /// Returns true when the directory exists or can be created and a probe file can be written
        /// and deleted there; otherwise it appends the path and the exception message to Error.
        /// </summary>
        static private bool TestDir(string Dir, HCStringBuilder Error) {
            try {
                if (Directory.Exists(Dir) == false) {
                    DirectoryInfo Info = Directory.CreateDirectory(Dir);
                    try {
                        // A failure to hide the directory is ignored, so the directory still
                        // counts as usable.
                        Info.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
                    } catch { }
                }

                string TestFile = Dir + Path.DirectorySeparatorChar + "Temp.txt";
                // An existing Temp.txt is not rewritten, but the next step deletes it either way.
                if (File.Exists(TestFile) == false) HCIO.Save(TestFile, "TEMP");
                if (File.Exists(TestFile)) File.Delete(TestFile);
                return true;
            } catch (IOException Ex) {
                // The mask keeps the low 16 bits of the HRESULT; when they equal 32, the directory
                // is accepted and nothing is recorded.
                if ((Marshal.GetHRForException(Ex) & ((1 << 16) - 1)) == 32) return true;
                Error.Append(Dir + "\r\n" + Ex.Message + "\r\n");
            } catch (Exception Ex) {
                // Any other exception, such as denied access, records the directory and rejects
                // it.
                Error.Append(Dir + "\r\n" + Ex.Message + "\r\n");
            }

            return false;
        }

    }

}
