/*
 * One grading point of a teacher file. The teacher file is the XML of a List<ScorePoint>; each item
 * names its own type (xsi:type) so that one XmlSerializer reads the points of every grader, and the
 * graders reach a point's text fields by position through the indexer.
 */
using System;
using System.Xml.Serialization;

namespace GalneRa
{
    [XmlInclude(typeof(Word_ScorePoint)), XmlInclude(typeof(Excel_ScorePoint)), XmlInclude(typeof(PPT_ScorePoint))]
    [XmlInclude(typeof(Internet_ScorePoint)), XmlInclude(typeof(Outlook_ScorePoint))]
    public abstract class ScorePoint
    {
        public abstract string this[int index] { get; set; }
    }

    /// <summary>
    /// Word point: [0] key, [1] start, [2] end, [3] old value, [4-6] new values 1-3, [7] score,
    /// [8] error hint, [9] error description, as ClassWordXML.getruler reads them.
    /// </summary>
    public class Word_ScorePoint : ScorePoint
    {
        public string Name { get; set; }
        public string StartPosition { get; set; }
        public string EndPosition { get; set; }
        public string Command { get; set; }
        public string Content_1 { get; set; }
        public string Content_2 { get; set; }
        public string Content_3 { get; set; }
        public string ScoreValue { get; set; }
        public string ErrorHint { get; set; }
        public string ErrorDescription { get; set; }

        public override string this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Name;
                    case 1: return StartPosition;
                    case 2: return EndPosition;
                    case 3: return Command;
                    case 4: return Content_1;
                    case 5: return Content_2;
                    case 6: return Content_3;
                    case 7: return ScoreValue;
                    case 8: return ErrorHint;
                    case 9: return ErrorDescription;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: Name = value; break;
                    case 1: StartPosition = value; break;
                    case 2: EndPosition = value; break;
                    case 3: Command = value; break;
                    case 4: Content_1 = value; break;
                    case 5: Content_2 = value; break;
                    case 6: Content_3 = value; break;
                    case 7: ScoreValue = value; break;
                    case 8: ErrorHint = value; break;
                    case 9: ErrorDescription = value; break;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }
    }

    /// <summary>
    /// Internet point: [0] the point's key (WebAddress), [1-2] expected values, [3] score, [4] error hint.
    /// </summary>
    public class Internet_ScorePoint : ScorePoint
    {
        public string WebAddress { get; set; }
        public string Content_1 { get; set; }
        public string Content_2 { get; set; }
        public string ScoreValue { get; set; }
        public string ErrorHint { get; set; }

        public override string this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return WebAddress;
                    case 1: return Content_1;
                    case 2: return Content_2;
                    case 3: return ScoreValue;
                    case 4: return ErrorHint;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: WebAddress = value; break;
                    case 1: Content_1 = value; break;
                    case 2: Content_2 = value; break;
                    case 3: ScoreValue = value; break;
                    case 4: ErrorHint = value; break;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }
    }

    /// <summary>E-mail point: the same slots as an Internet point.</summary>
    public class Outlook_ScorePoint : Internet_ScorePoint
    {
    }
}
