// PowerPoint grading through ClassPPTXML.CheckPPT with presentations made here (Open XML SDK).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        // A point of the given kind on slide 1 with strNew1 = content and the given score.
        private static PPT_ScorePoint Rule(string name, string content, string score)
        {
            PPT_ScorePoint p = new PPT_ScorePoint();
            string[] v = { name, "1", "", "", content, "", "", score, "hint", "" };
            for (int i = 0; i < 10; i++) p[i] = v[i];
            return p;
        }

        private static float Grade(string dir, params PPT_ScorePoint[] points)
        {
            return Grade(dir, null, points);
        }

        // change, when given, edits the presentation before it is graded.
        private static float Grade(string dir, Action<PresentationPart> change, params PPT_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            using (FileStream fs = File.Create(teacher))
                new XmlSerializer(typeof(List<ScorePoint>)).Serialize(fs, new List<ScorePoint>(points));
            string student = MakePresentation(dir);
            if (change != null)
                using (PresentationDocument doc = PresentationDocument.Open(student, true))
                    change(doc.PresentationPart);
            return new ClassPPTXML().CheckPPT(student, teacher, Path.Combine(dir, "err.txt"));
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
            // A failed group at the end of the list gives its points back too.
            Assert.Equal(1f, Grade(NewDir(), Point("", "3", "1", "c"), Point("x", "2", "2【算法】", "a"), Point("", "9", "2【算法】", "b")));
        }

        [Fact]
        public void AnimationCheckPassesWhenTheNamedShapeIsAnimatedAmongOthers()
        {
            // Box (id 2) and a second shape (id 3) are both animated; the rule names Box only.
            float score = Grade(NewDir(), part =>
            {
                P.Slide slide = part.SlideParts.First().Slide;
                slide.CommonSlideData.ShapeTree.Append(new P.Shape(
                    new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 3, Name = "Other" }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                    new P.ShapeProperties()));
                slide.Append(new P.Timing(new P.TimeNodeList(new P.ParallelTimeNode(new P.CommonTimeNode(new P.ChildTimeNodeList(
                    new P.SetBehavior(new P.CommonBehavior(new P.CommonTimeNode { Id = 2 }, new P.TargetElement(new P.ShapeTarget { ShapeId = "2" }))),
                    new P.SetBehavior(new P.CommonBehavior(new P.CommonTimeNode { Id = 3 }, new P.TargetElement(new P.ShapeTarget { ShapeId = "3" }))))) { Id = 1 }))));
                slide.Save();
            }, Rule("PPT_文本框的高度", "Box", "4"));
            Assert.Equal(4f, score);
        }

        [Fact]
        public void TableStyleCheckFindsTheTableBehindAnotherGraphicFrame()
        {
            // The slide holds a chart frame first and then a table in the named style.
            float score = Grade(NewDir(), part =>
            {
                const string styleId = "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}";
                TableStylesPart styles = part.AddNewPart<TableStylesPart>();
                styles.TableStyleList = new D.TableStyleList(new D.TableStyleEntry { StyleId = styleId, StyleName = "Medium Style 2 - Accent 1" }) { Default = styleId };
                D.Table table = new D.Table(new D.TableProperties(new D.TableStyleId(styleId)), new D.TableGrid(new D.GridColumn { Width = 3600000 }),
                    new D.TableRow(new D.TableCell(new D.TextBody(new D.BodyProperties(), new D.Paragraph()))) { Height = 370840 });
                P.Slide slide = part.SlideParts.First().Slide;
                slide.CommonSlideData.ShapeTree.Append(
                    Frame(3, new D.GraphicData { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }),
                    Frame(4, new D.GraphicData(table) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/table" }));
                slide.Save();
            }, Rule("PPT_TableYangShi", "Medium Style 2 - Accent 1", "3"));
            Assert.Equal(3f, score);
        }

        private static P.GraphicFrame Frame(uint id, D.GraphicData data)
        {
            return new P.GraphicFrame(
                new P.NonVisualGraphicFrameProperties(new P.NonVisualDrawingProperties { Id = id, Name = "Frame " + id }, new P.NonVisualGraphicFrameDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                new P.Transform(new D.Offset { X = 0, Y = 0 }, new D.Extents { Cx = 3600000, Cy = 720000 }),
                new D.Graphic(data));
        }
    }
}
