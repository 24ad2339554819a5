/*
 * Registers InViewer as the Windows program for opening certain media file extensions, chosen by a
 * command-line switch, and then shows a small confirmation window. When the form loads,
 * ExecuteParams stores the last argument in the tag field and calls verifyTags. verifyTags maps
 * that switch either to one extension or to a group marker kept in ext. For each extension in the
 * chosen set it writes a default value under HKEY_CLASSES_ROOT that points to the InViewer class,
 * rewrites that class's shell\Open\Command line, and may update label2. getFiles is a separate
 * helper that gathers files matching several wildcard patterns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace InViewer_Helper
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Last command-line argument seen by ExecuteParams, compared against switches such as
        /// "-jpg" or "-all" in verifyTags. It stays null when the program starts with no arguments.
        /// </summary>
        private string tag;
        /// <summary>
        /// Holds either a real extension with its leading dot, such as ".png", or one of the group
        /// markers "VID", "AUD" or "ALL" set by verifyTags. The group branches reassign it before
        /// each registry write, so afterwards it holds the last extension handled.
        /// </summary>
        private string ext;

        /// <summary>
        /// Only builds the designer controls. The registry work waits for the Load event, so label2
        /// already exists when verifyTags sets its text.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close button handler. All registration already happened during Load, so this only
        /// dismisses the confirmation window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects the files in SourceFolder that match any of several wildcard patterns joined by
        /// '|'. For Filter "*.jpg|*.png" it calls Directory.GetFiles twice, once with "*.jpg" and
        /// once with "*.png", and joins the results in pattern order. Only the top folder is
        /// searched, and a file that matches two patterns appears twice.
        /// </summary>
        public string[] getFiles(string SourceFolder, string Filter)

        {

            // Untyped list, so each array that GetFiles returns can be appended whole with
            // AddRange. The ToArray call at the end turns it back into a string array.
            ArrayList alFiles = new ArrayList();



            // An empty Filter yields a single empty pattern, and a trailing '|' adds an empty one.
            // Each pattern is passed to GetFiles as it stands.
            string[] MultipleFilters = Filter.Split('|');



            foreach (string FilterStr in MultipleFilters)

            {

                // Nothing here catches exceptions from GetFiles, so a missing folder or an invalid
                // pattern propagates to the caller, and files already gathered from earlier
                // patterns are not returned.
                alFiles.AddRange(Directory.GetFiles(SourceFolder, FilterStr));

            }



            // ToArray with typeof(string) returns an Array whose elements are strings, and the
            // cast turns it into string[]. An empty list gives an empty array, not null.
            return (string[])alFiles.ToArray(typeof(string));

        }//method
        /// <summary>
        /// Reads the process arguments and starts the registration. verifyTags runs even when no
        /// argument was given, with tag still null.
        /// </summary>
        public void ExecuteParams()
        {
            // GetCommandLineArgs puts the executable path at index 0, which is why the loop below
            // starts at 1.
            String[] args = System.Environment.GetCommandLineArgs();
            // The bound args.Length - 1 with <= covers index 1 through the last index. When only
            // the executable path is present, the loop body never runs.
            for (int i = 1; i <= args.Length - 1; i++)
            {
                // Each pass replaces tag, so only the last argument counts: for the arguments -vid
                // -aud, tag ends as "-aud".
                tag = args[i];
            }
            verifyTags();
        }
        /// <summary>
        /// Load handler wired in the designer. By this point InitializeComponent has run, so the
        /// label that the registration code updates is available.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ExecuteParams();
        }
        /// <summary>
        /// Turns tag into ext and writes the associations. The ifs are independent but compare
        /// against distinct literals, so at most one of them fires. The == comparison is exact and
        /// case-sensitive, so "-JPG" matches none and leaves ext null. The later branches then
        /// choose the extension set: one for a single-type switch or an unmatched tag, six for
        /// "VID", four for "AUD" and seventeen for "ALL".
        /// </summary>
        private void verifyTags()
        {
             // Single-type switches map to the extension with its dot, the form HKEY_CLASSES_ROOT
             // uses for extension keys.
             if  (tag == "-gif" )
        {
            ext = ".gif";
        }
        if   (tag == "-jpg")
        {
            ext = ".jpg";
        }
        if (tag == "-bmp")
        {
            ext = ".bmp";
        }
        if (tag == "-png")
        {
            ext = ".png";
        }
        // -webm is handled like the image switches: it takes the single-extension branch, and the
        // label names ".webm".
        if (tag == "-webm")
        {
            ext = ".webm";
        }
        // The three group switches store markers without a dot. These never equal one of the
        // dotted extension values above, and they select the group branches below.
        if   (tag == "-vid")
        {
            ext = "VID";
        }
        if   (tag == "-aud")
        {
            ext = "AUD";
        }
        // -all selects every extension listed in the final else branch.
        if   (tag == "-all")
        {
            ext = "ALL";
        }

        // Single-extension path. It also runs when no switch matched, because a null ext differs
        // from all three markers. In that case the registry calls receive null as the subkey name,
        // and any exception they raise is handled by the catch.
        if (ext != "ALL" && ext != "VID" && ext != "AUD")
        {
            // All registry steps for one extension share one try. If any step fails, the remaining
            // steps for that extension are skipped, and keys already created or values already
            // written stay in place.
            try
            {
                // Registry.ClassesRoot is the HKEY_CLASSES_ROOT view that file associations are
                // read from.
                RegistryKey classesRoot = Registry.ClassesRoot;
                // The extension key is created first so that the writable OpenSubKey below finds
                // it. CreateSubKey also opens a key that already exists, so running the helper
                // again only rewrites the same values.
                classesRoot.CreateSubKey(ext);
                // Reopened with writable set to true because its default value is changed next.
                // The key returned by CreateSubKey above is not kept.
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                // The empty value name addresses the key's default value. Setting it to "InViewer"
                // links the extension to the InViewer class key built below.
                extKey.SetValue("", "InViewer");
                // The class key and its shell\Open\Command chain are the same for every extension,
                // so each block rewrites identical data there. Only the default value written
                // above differs per extension.
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                // Command line the shell runs to open a file. The exe path is wrapped in quotes so
                // spaces in the install folder survive, and "%1" stands for the opened file's
                // path. With StartupPath C:\Program Files\InViewer the stored value is "C:\Program
                // Files\InViewer\inviewer.exe" "%1", so inviewer.exe is expected in the same
                // folder as this helper.
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                // Any exception from the block ends up here, including denied access to the
                // registry. The message names ext, which already holds the extension being
                // written.
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                // Close does not leave this method, so the label update below still runs after the
                // failure message.
                this.Close();
            }

            // Reached both on success and after the catch. With ".gif", the label says InViewer
            // now opens .gif files.
            label2.Text = "InViewer is now your standard program for opening " + ext + " files.";

        }

        else if (ext == "VID")
        {
            // Video group: registers .mp4, .wmv, .avi, .mpg, .m4v and .mov in that order. Each
            // extension has its own try, so one failing extension does not stop the rest. This
            // branch leaves label2 at its designer text about media files.
            try
            {
                // ext is assigned before the registry calls, so if one of them throws, the catch
                // message names this extension.
                ext = ".mp4";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                // After a failure the form is asked to close, but execution continues into the
                // next try. Every remaining video extension is still attempted and can show its
                // own message.
                this.Close();
            }

            try
            {
                ext = ".wmv";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".avi";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try

            {
                ext = ".mpg";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".m4v";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                // ext ends on ".mov", the last video extension in this branch.
                ext = ".mov";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }
        }
        else if (ext == "AUD")
        {
            // Audio group: .mp3, .wma, .wav and .m4a, registered with the same per-extension steps
            // as above. ext ends as ".m4a", and label2 keeps its designer text.
            try
            {
                ext = ".mp3";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".wma";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".wav";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".m4a";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }
        }
        else
        {
            // Reached only when ext is "ALL", since the first branch took every other value. It
            // registers seventeen extensions in sequence: seven image types, then the four audio
            // types and the six video types of the groups above, each in its own try.
            try
            {
                ext = ".gif";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".png";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".jpg";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                // JPEG files are registered under both .jpg and .jpeg, each as its own extension
                // key.
                ext = ".jpeg";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }
            try
            {
                // TIFF is registered only under the three-letter .tif spelling.
                ext = ".tif";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".bmp";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                // Last image type. The blocks after it repeat the audio extensions and then the
                // video extensions.
                ext = ".ico";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search inviewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            // The audio extensions follow, in the same order and with the same registry effect as
            // the AUD branch.
            try
            {
                ext = ".mp3";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".wma";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".wav";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".m4a";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            // The video extensions close the list. The final one, .m4v, is what ext holds when the
            // method returns.
            try
            {
                ext = ".mp4";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".wmv";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".avi";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try

            {
                ext = ".mpg";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".mov";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }

            try
            {
                ext = ".m4v";
                RegistryKey classesRoot = Registry.ClassesRoot;
                classesRoot.CreateSubKey(ext);
                RegistryKey extKey = classesRoot.OpenSubKey(ext, true);
                extKey.SetValue("", "InViewer");
                RegistryKey classpath = classesRoot.CreateSubKey("InViewer");
                RegistryKey shell = classpath.CreateSubKey("shell");
                RegistryKey open = shell.CreateSubKey("Open");
                RegistryKey command = open.CreateSubKey("Command");
                command.SetValue("", ("\"" + Application.StartupPath + "\\inviewer.exe\" \"%1\""));
            }
            catch
            {
                MessageBox.Show("InViewer could not be set as the standard viewer for " + ext + " files. Please set it manually by right-clicking on any " + ext + " file > Properties > Opens with.. Select > Search InViewer.exe in you install path. (normally C:\\Program Files\\InViewer)",
                                "InViewer");
                this.Close();
            }


            // Set after all seventeen attempts, however many of them failed. Unlike the
            // single-extension label, this text is fixed and not built from ext.
            label2.Text = "InViewer is now your standard program for opening image files.";
        }

        }
    }
}
