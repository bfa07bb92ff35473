/*
 * Keeps a stream and an update object, both stored as plain objects by the constructor.
 */
namespace GalneRa
{
    class ZipArchive
    {
        private object fs, update;
        public ZipArchive(System.IO.Stream fs, object update)
        {
            this.fs = fs;
            this.update = update;
        }
    }
}
