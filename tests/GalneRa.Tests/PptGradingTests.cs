// PowerPoint grading through ClassPPTXML.CheckPPT with presentations made here (Open XML SDK).
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa.Tests
{
    public class PptGradingTests
    {
        // One slide with a text box "Title" at 2 cm from the left and 3 cm from the top.
        internal static string MakePresentation(string dir)
        {
            string path = Path.Combine(dir, "student.pptx");
            using (PresentationDocument doc = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                PresentationPart part = doc.AddPresentationPart();
                SlidePart slidePart = part.AddNewPart<SlidePart>("rId2");
                slidePart.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(
                    new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 1, Name = "" }, new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                    new P.GroupShapeProperties(),
                    new P.Shape(
                        new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2, Name = "Box" }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                        new P.ShapeProperties(new D.Transform2D(new D.Offset { X = 720000, Y = 1080000 }, new D.Extents { Cx = 3600000, Cy = 720000 })),
                        new P.TextBody(new D.BodyProperties(), new D.Paragraph(new D.Run(new D.Text("Title"))))))));
                part.Presentation = new P.Presentation(new P.SlideIdList(new P.SlideId { Id = 256, RelationshipId = "rId2" }));
            }
            return path;
        }

        internal static PPT_ScorePoint Point(string left, string cm, string score, string hint)
        {
            PPT_ScorePoint p = new PPT_ScorePoint();
            string[] v = { "PPT_文本框左右映射", "1", "", "", "Title", left, cm, score, hint + " S932", cm + " cm" };
            for (int i = 0; i < 10; i++) p[i] = v[i];
            return p;
        }

        private static float Grade(string dir, params PPT_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            using (FileStream fs = File.Create(teacher))
                new XmlSerializer(typeof(List<ScorePoint>)).Serialize(fs, new List<ScorePoint>(points));
            return new ClassPPTXML().CheckPPT(MakePresentation(dir), teacher, Path.Combine(dir, "err.txt"));
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void MetPointCountsAndFailedPointWritesItsErrorLine()
        {
            string dir = NewDir();
            File.WriteAllText(Path.Combine(dir, "err.txt"), "old line\r\n");
            float score = Grade(dir, Point("x", "2", "5", "left"), Point("", "4", "3", "top"));
            Assert.Equal(5f, score);
            Assert.Equal(new[] { "top 4 cm" }, File.ReadAllLines(Path.Combine(dir, "err.txt")));
        }

        [Fact]
        public void FailedMemberOfAlgorithmGroupTakesBackTheGroupsPoints()
        {
            string dir = NewDir();
            float score = Grade(dir, Point("x", "2", "2【算法】", "a"), Point("", "9", "2【算法】", "b"), Point("", "3", "1", "c"));
            Assert.Equal(1f, score);
        }
    }
}
