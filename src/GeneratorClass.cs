/*
 * Unpacks a topic package: a zip protected by the password the caller passes, read with SharpZipLib's
 * ZipInputStream as the start window's zip helpers do; every entry is written under the target folder.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace GalneRa
{
    public static class GeneratorClass
    {
        public static void DeCompressTopic(object source, object password, uint OperID, bool QuestionFlag, object target)
        {
            using (ZipInputStream zip = new ZipInputStream(File.OpenRead((string)source)))
            {
                zip.Password = (string)password;
                ZipEntry entry;
                while ((entry = zip.GetNextEntry()) != null)
                {
                    string path = Path.Combine((string)target, entry.Name);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.IsDirectory) continue;
                    using (FileStream output = File.Create(path)) zip.CopyTo(output);
                }
            }
        }
    }
}
