using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace InViewer_Helper.Tests
{
    /// <summary>
    /// Starts the built helper with mono, as a user would, with MONO_REGISTRY_PATH pointed at a
    /// fresh folder, and reads back the keys that Mono's registry keeps there as folders.
    /// </summary>
    public class AssociationTests
    {
        static readonly string Exe = typeof(frmMain).Assembly.Location;

        [Fact]
        public void OneTypeSwitchWritesOnlyTheLastSwitchsExtension()
        {
            Run(new[] { "-gif", "-png" }, ".gif", ".png");
        }

        [Fact]
        public void VidWritesTheVideoTypes()
        {
            Run(new[] { "-vid" }, null, ".mp4", ".wmv", ".avi", ".mpg", ".m4v", ".mov");
        }

        [Fact]
        public void AudWritesTheAudioTypes()
        {
            Run(new[] { "-aud" }, null, ".mp3", ".wma", ".wav", ".m4a");
        }

        [Fact]
        public void AllWritesImageAudioAndVideoTypesButNotWebm()
        {
            Run(new[] { "-all" }, ".webm", ".gif", ".png", ".jpg", ".jpeg", ".tif", ".bmp", ".ico",
                ".mp3", ".wma", ".wav", ".m4a", ".mp4", ".wmv", ".avi", ".mpg", ".m4v", ".mov");
        }

        /// <summary>
        /// Runs the helper until every extension and the command are written, ends it, checks them
        /// and that notWritten, where given, was not written.
        /// </summary>
        static void Run(string[] args, string notWritten, params string[] extensions)
        {
            string registry = Path.Combine(Path.GetTempPath(), "inviewer-reg-" + Guid.NewGuid().ToString("N"));
            string classesRoot = Path.Combine(registry, "ClassesRoot");
            string command = Path.Combine(classesRoot, "inviewer", "shell", "open", "command");
            var info = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args)) { UseShellExecute = false };
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            try
            {
                using (Process helper = Process.Start(info))
                {
                    try
                    {
                        var deadline = DateTime.UtcNow.AddSeconds(60);
                        while (DefaultValue(command) == null || extensions.Any(e => DefaultValue(Path.Combine(classesRoot, e)) == null))
                        {
                            Assert.False(helper.HasExited, "the helper ended before it wrote its keys");
                            Assert.True(DateTime.UtcNow < deadline, "the keys were not written within 60 seconds");
                            Thread.Sleep(200);
                        }
                    }
                    finally
                    {
                        if (!helper.HasExited)
                            helper.Kill();
                        helper.WaitForExit();
                    }
                }
                foreach (string e in extensions)
                    Assert.Equal("InViewer", DefaultValue(Path.Combine(classesRoot, e)));
                // Quoted, so a folder or file path with spaces stays one argument.
                Assert.Equal("\"" + Path.GetDirectoryName(Exe) + "\\inviewer.exe\" \"%1\"", DefaultValue(command));
                if (notWritten != null)
                    Assert.False(Directory.Exists(Path.Combine(classesRoot, notWritten)));
            }
            finally
            {
                if (Directory.Exists(registry))
                    Directory.Delete(registry, true);
            }
        }

        /// <summary>
        /// The default value of the key kept in folder, or null while it is not (fully) written.
        /// </summary>
        static string DefaultValue(string folder)
        {
            try
            {
                return XDocument.Load(Path.Combine(folder, "values.xml")).Root.Elements("value")
                    .Where(v => (string)v.Attribute("name") == "").Select(v => v.Value).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
