/*
 * DF: one shared instance (DF.getInstance()) that finds the slide part of the slide numbered from 1
 * in show order.
 */
namespace GalneRa
{
    internal class DF
    {
        private static readonly DF instance = new DF();

        internal static DF getInstance()
        {
            return instance;
        }

        internal object pubGetPartById(object pd, object index)
        {
            return ClassPPTXML.GetSlidePart(pd, index);
        }
    }
}
