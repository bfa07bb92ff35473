/*
 * One multiple-choice question of the bank (Xml\ChooseQuestion.xml, a serialised List<ChooseQuestion>):
 * its chapter (1-7, numbered as FrmChapterChoose numbers its tiles), title, four options, the
 * correct letter with its explanation, and an optional picture shown with the explanation.
 */
using System.Xml.Serialization;

namespace GalneRa.Model
{
    public class ChooseQuestion
    {
        public int Chapter;
        public string QuestionTitle, A_Option, B_Option, C_Option, D_Option, Option_Description, descripPicPath;
        public bool isDescripHavePic;
        [XmlIgnore] public char Correct_option;

        /// <summary>Correct_option as its letter in the file (XmlSerializer would write a char as a number).</summary>
        [XmlElement("Correct_option")]
        public string Correct_optionText { get { return Correct_option.ToString(); } set { Correct_option = value[0]; } }
    }
}
