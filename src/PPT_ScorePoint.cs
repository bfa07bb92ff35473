/*
 * Holds the ten text fields of one scoring point as plain auto-properties and lets callers reach
 * each of them by a fixed position from 0 to 9. The indexer gives loop-based or column-based code
 * the same storage as the named properties.
 */
using System;
using System.Management;
namespace GalneRa
{
    public class PPT_ScorePoint : ScorePoint
    {
        /// <summary>A point's Content_3 equal to this marker turns a shape-text check into its negation.</summary>
        public static string pubShapeIsNotTrans = "pubShapeIsNotTrans";

        public string Name { get; set; }

        /// <summary>
        /// The positions are kept as raw text; nothing here parses or checks them.
        /// </summary>
        public string PPTPosition { get; set; }

        public string FramePosition { get; set; }

        public string Command { get; set; }

        public string Content_1 { get; set; }

        public string Content_2 { get; set; }

        public string Content_3 { get; set; }

        /// <summary>
        /// The score is kept as a string, and this class never converts or validates it.
        /// </summary>
        public string ScoreValue { get; set; }

        public string ErrorHint { get; set; }

        public string ErrorDescription { get; set; }

        /// <summary>
        /// Both accessors use the same position map, so a change to one switch must be made to the
        /// other as well. For example, index 4 reads and writes Content_1, and index 7 reads and
        /// writes ScoreValue.
        /// </summary>
        public override string this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Name;
                    case 1:
                        return PPTPosition;
                    case 2:
                        return FramePosition;
                    case 3:
                        return Command;
                    case 4:
                        return Content_1;
                    case 5:
                        return Content_2;
                    case 6:
                        return Content_3;
                    case 7:
                        return ScoreValue;
                    case 8:
                        return ErrorHint;
                    case 9:
                        return ErrorDescription;
                    default:
                        // Any index outside 0 to 9, negative ones included, throws instead of
                        // returning null.
                        throw new ArgumentOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        Name = value;
                        break;
                    case 1:
                        PPTPosition = value;
                        break;
                    case 2:
                        FramePosition = value;
                        break;
                    case 3:
                        Command = value;
                        break;
                    case 4:
                        Content_1 = value;
                        break;
                    case 5:
                        Content_2 = value;
                        break;
                    case 6:
                        Content_3 = value;
                        break;
                    case 7:
                        ScoreValue = value;
                        break;
                    case 8:
                        ErrorHint = value;
                        break;
                    case 9:
                        ErrorDescription = value;
                        break;
                    default:
                        // An invalid index throws before any assignment, so the record is left
                        // unchanged.
                        throw new ArgumentOutOfRangeException();
                }
            }

        }
    }
}
