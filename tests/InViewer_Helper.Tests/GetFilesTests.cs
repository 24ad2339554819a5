/*
 * Checks frmMain.getFiles against a throwaway temp folder: only top-level files matching one of
 * the bar-separated patterns come back, a.jpg before b.png, and a missing folder raises
 * DirectoryNotFoundException.
 */
using System;
using System.IO;
using Xunit;

namespace InViewer_Helper.Tests
{
    public class GetFilesTests
    {
        [Fact]
        public void GetFilesListsTopFolderFilesMatchingAnyPattern()
        {
            string folder = Path.Combine(Path.GetTempPath(), "inviewer-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // c.txt matches no pattern and sub/d.jpg lies below the top folder, so neither may
            // appear in the result.
            foreach (string name in new[] { "a.jpg", "b.png", "c.txt", Path.Combine("sub", "d.jpg") })
                File.WriteAllText(Path.Combine(folder, name), "");
            try
            {
                using (var form = new frmMain())
                {
                    Assert.Equal(new[] { Path.Combine(folder, "a.jpg"), Path.Combine(folder, "b.png") },
                                 form.getFiles(folder, "*.jpg|*.png"));
                    Assert.Throws<DirectoryNotFoundException>(() => form.getFiles(Path.Combine(folder, "missing"), "*.jpg"));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no temp folder is left behind.
                Directory.Delete(folder, true);
            }
        }
    }
}
