/*
 * Loads one exam-list XML file per topic from the practice folder and fills that topic's title and
 * number lists on the form. Each loader walks every child of the root ExamList element and tests
 * its number attribute against 3. The isSimulation flag picks which side of 3 is kept. Kept items
 * are added in file order, and both lists of a topic grow together, so the same index always
 * refers to the same question.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace GalneRa
{
    public partial class TrainingForm : Form
    {
        /// <summary>
        /// The path is practiceFilePath and the topic's list file name joined by a backslash.
        /// XDocument.Load throws if the file is missing or is not well-formed XML. The loop also
        /// fails if there is no ExamList element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BasicaddItemToList(Boolean isSimulation)
        {
            //コンピュータ
            foreach (XElement xele in XDocument.Load(PublicCls.practiceFilePath + @"\" + PublicCls.BasicExamListName).Element("ExamList").Elements())
            {

                // When isSimulation is true, only numbers of 3 or less are kept, so number="3" is
                // added and number="4" is skipped. When it is false, the split is reversed. A
                // missing or non-numeric number attribute throws, and items already added stay in
                // the lists.
                if (isSimulation)
                {
                    if (3 < int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                else
                {
                    if (3 >= int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                // The string cast returns the element's whole text content, which becomes the
                // question's title.
                BasicexamTitleList.Add((String)xele);
                // Parsing again gives the same value the filter checked. The title and number are
                // added back to back, so index i in both lists describes one question.
                BasicexamNumberList.Add(int.Parse(xele.Attribute("number").Value));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InternetaddItemToList(Boolean isSimulation)
        {

            //インターネット
            foreach (XElement xele in XDocument.Load(PublicCls.practiceFilePath + @"\" + PublicCls.InternetExamListName).Element("ExamList").Elements())
            {
                if (isSimulation)
                {
                    if (3 < int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                else
                {
                    if (3 >= int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                InternetexamTitleList.Add((String)xele);
                InternetexamNumberList.Add(int.Parse(xele.Attribute("number").Value));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExceladdItemToList(Boolean isSimulation)
        {
            //Excel
            foreach (XElement xele in XDocument.Load(PublicCls.practiceFilePath + @"\" + PublicCls.ExcelExamListName).Element("ExamList").Elements())
            {
                if (isSimulation)
                {
                    if (3 < int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                else
                {
                    if (3 >= int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                ExcelexamTitleList.Add((String)xele);
                ExcelexamNumberList.Add(int.Parse(xele.Attribute("number").Value));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PPTaddItemToList(Boolean isSimulation)
        {
            //PPT
            foreach (XElement xele in XDocument.Load(PublicCls.practiceFilePath + @"\" + PublicCls.PPTExamListName).Element("ExamList").Elements())
            {
                if (isSimulation)
                {
                    if (3 < int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                else
                {
                    if (3 >= int.Parse(xele.Attribute("number").Value))
                    {
                        continue;
                    }
                }
                // The number is added before the title here, unlike in the other loaders. Each
                // kept element still adds exactly one entry to each list, so the indexes stay
                // paired.
                PPTexamNumberList.Add(int.Parse(xele.Attribute("number").Value));
                PPTexamTitleList.Add((String)xele);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonSyt2_Click_1(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonXyt2_Click_1(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void label2_Click_1(object sender, EventArgs e)
        {

        }
    }
}
