/*
 * Builds exam lists for three categories (Basic, Internet, Excel) from XML files under the
 * practice path and shows them in the shared LiViSpeciTrain list view. Each show method clears its
 * number and title lists, loads a separate records document, calls the matching add method to
 * refill the lists in file order, then adds one row per exam. A row holds a 1-based position, the
 * title, and any values found in that exam's record. Double-click handlers map the selected row
 * back through a number list, set shared PublicCls search state, and close the form with OK. In
 * simulation mode, later rows are marked red and exams numbered above 10 cannot be chosen.
 */
namespace GalneRa {
    
    
    public partial class FrmPelteTiaMain : System.Windows.Forms.Form {

        /// <summary>
        /// Appends to the Basic lists without clearing them, so a second call without clearing
        /// would duplicate every exam.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BasicaddItemToList(bool isSimulation) {
            // The file path is the practice folder plus a resource prefix plus the Basic list
            // name, and the exams are the children of an element two levels below the document.
            System.Xml.Linq.XContainer examList = (System.Xml.Linq.XContainer)GetXElement(GetXElement(LoadXDocument(CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.BasicExamListName)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(98466)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(86772));
            foreach (System.Xml.Linq.XElement exam in examList.Elements()) {
                // Number and title are appended together for each element, so index i in both
                // lists describes the same exam, which the show method relies on.
                BasicexamNumberList.Add(ParseInt(GetXAttributeValue(GetXAttribute(exam, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(101120)))));
                BasicexamTitleList.Add((string)GetXElementValue(exam));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BasicshowExamList() {
            // Clearing first keeps the lists from growing each time the Basic list is shown again.
            ClearIntList(BasicexamNumberList);
            ClearStringList(BasicexamTitleList);
            // Records come from a different file than the exam list and are looked up per exam
            // inside the loop.
            System.Xml.Linq.XElement records = (System.Xml.Linq.XElement)GetXElement(LoadXDocument(CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.BasicFileName)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(98466));
            BasicaddItemToList(isSimulation);
            int count = GetIntListCount(BasicexamNumberList);
            object items = GetListViewItems(LiViSpeciTrain);
            // The list view is shared by every category, so clearing here replaces whichever
            // category was shown before.
            ClearListViewItems(items);
            for (int i = 0; i < count; i++) {
                // The shown number is the row position, not the exam number from the file; an exam
                // numbered 7 in the first row still shows 1.
                int number = i + 1;
                AddListViewItem(items, ConcatObjects(number));
                // Index i matches the item just added, because the items were cleared and exactly
                // one item is added per pass.
                object item = GetListViewItemAt(items, i);
                AddListViewSubItem(GetListViewSubItems(item), BasicexamTitleList[i]);
                // The record element's name is a resource prefix joined with the exam number, so
                // exam 7 is looked up as that prefix followed by 7.
                System.Xml.Linq.XElement record = (System.Xml.Linq.XElement)GetXElement(records, (System.Xml.Linq.XName)(string)ConcatTwoObjects(Localization.Messages.e8Z2cyNK3(100324), BasicexamNumberList[i]));
                if (record != null) {
                    // Sub-items are appended in order, so when this element is absent the score
                    // takes the column this value would have used.
                    if (GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(59796)) != null) {
                        AddListViewSubItem(GetListViewSubItems(item), GetXElementValue(GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(59796))));
                    }
                    if (GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(105154)) != null) {
                        string score = (string)GetXElementValue(GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(105154)));
                        AddListViewSubItem(GetListViewSubItems(item), score);
                        // BasicshowText is given the row index and the raw score string.
                        BasicshowText(i, score);
                    }
                    // Any exam that has a record gets the lavender background, even when neither
                    // child element exists.
                    SetListViewItemBackColor(item, GetLavenderColor());
                }
                // Index 10 is the eleventh row, so in simulation mode rows 11 onward are marked.
                if (isSimulation && i >= 10) {
                    // Sub-item 1 is the title column, since sub-item 0 holds the row number text.
                    object subItem = GetListViewSubItemAt(GetListViewSubItems(item), 1);
                    SetSubItemText(subItem, GetSubItemText(subItem) + Localization.Messages.e8Z2cyNK3(105168));
                    SetListViewItemForeColor(item, GetRedColor());
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void I_examChoose_DoubleClick(object sender, System.EventArgs e) {
            int index = GetSelectedIndexAt(GetListViewSelectedIndices(LiViSpeciTrain), 0);
            PublicCls.SearQuestType = Localization.Messages.e8Z2cyNK3(98504);
            // The selected row index is mapped through InternetexamNumberList, so the exam number,
            // not the row position, becomes both the search number and the topic ID.
            PublicCls.SearQuestNumb = PublicCls.PublicTopicID = InternetexamNumberList[index];
            // The block tests the exam number; with exams numbered 1, 2, 3 and so on, exam 11 sits
            // in row 11, one of the rows drawn red.
            if (isSimulation && PublicCls.PublicTopicID > 10) {
                ShowSingleMessage(Localization.Messages.e8Z2cyNK3(105808));
                return;
            }
            // The OK result is set before the flag reset and setParameters, and nothing here
            // closes the form on the blocked path.
            SetFormDialogResult(this, System.Windows.Forms.DialogResult.OK);
            PublicCls.BoolMNLXNCRE = false;
            setParameters();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InternetaddItemToList(bool isSimulation) {
            // Same nested layout as the Basic list, read from the Internet list file.
            System.Xml.Linq.XContainer examList = (System.Xml.Linq.XContainer)GetXElement(GetXElement(LoadXDocument(CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.InternetExamListName)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(98466)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(86772));
            foreach (System.Xml.Linq.XElement exam in examList.Elements()) {
                InternetexamNumberList.Add(ParseInt(GetXAttributeValue(GetXAttribute(exam, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(101120)))));
                InternetexamTitleList.Add((string)GetXElementValue(exam));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InternetshowExamList() {
            // Clearing first keeps repeated calls from duplicating Internet exams.
            ClearIntList(InternetexamNumberList);
            ClearStringList(InternetexamTitleList);
            System.Xml.Linq.XElement records = (System.Xml.Linq.XElement)GetXElement(LoadXDocument(CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.InternetFileName)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(98466));
            InternetaddItemToList(isSimulation);
            int count = GetIntListCount(InternetexamNumberList);
            object items = GetListViewItems(LiViSpeciTrain);
            ClearListViewItems(items);
            for (int i = 0; i < count; i++) {
                int number = i + 1;
                AddListViewItem(items, ConcatObjects(number));
                object item = GetListViewItemAt(items, i);
                AddListViewSubItem(GetListViewSubItems(item), InternetexamTitleList[i]);
                // Records are keyed by the exam number from the file, not by the row position.
                System.Xml.Linq.XElement record = (System.Xml.Linq.XElement)GetXElement(records, (System.Xml.Linq.XName)(string)ConcatTwoObjects(Localization.Messages.e8Z2cyNK3(100324), InternetexamNumberList[i]));
                if (record != null) {
                    if (GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(59796)) != null) {
                        AddListViewSubItem(GetListViewSubItems(item), GetXElementValue(GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(59796))));
                    }
                    if (GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(105154)) != null) {
                        string score = (string)GetXElementValue(GetXElement(record, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(105154)));
                        AddListViewSubItem(GetListViewSubItems(item), score);
                        InternetshowText(i, score);
                    }
                    // Marks every Internet exam that has a record, whatever child elements it
                    // holds.
                    SetListViewItemBackColor(item, GetLavenderColor());
                }
                // Uses the row index, so marking depends on list order rather than on exam
                // numbers.
                if (isSimulation && i >= 10) {
                    object subItem = GetListViewSubItemAt(GetListViewSubItems(item), 1);
                    SetSubItemText(subItem, GetSubItemText(subItem) + Localization.Messages.e8Z2cyNK3(105168));
                    SetListViewItemForeColor(item, GetRedColor());
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void E_examChoose_DoubleClick(object sender, System.EventArgs e) {
            int index = GetSelectedIndexAt(GetListViewSelectedIndices(LiViSpeciTrain), 0);
            PublicCls.SearQuestType = Localization.Messages.e8Z2cyNK3(98530);
            // Here the row index is mapped through ExcelexamNumberList, so those lists must hold
            // the rows currently shown.
            PublicCls.SearQuestNumb = PublicCls.PublicTopicID = ExcelexamNumberList[index];
            if (isSimulation && PublicCls.PublicTopicID > 10) {
                ShowSingleMessage(Localization.Messages.e8Z2cyNK3(105808));
                return;
            }
            SetFormDialogResult(this, System.Windows.Forms.DialogResult.OK);
            PublicCls.BoolMNLXNCRE = false;
            // setParameters runs only after the simulation check passes.
            setParameters();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExceladdItemToList(bool isSimulation) {
            // Reads the Excel list file with the same nested layout as the other two categories.
            System.Xml.Linq.XContainer examList = (System.Xml.Linq.XContainer)GetXElement(GetXElement(LoadXDocument(CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.ExcelExamListName)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(98466)), (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(86772));
            foreach (System.Xml.Linq.XElement exam in examList.Elements()) {
                // The number and title stay paired by index in the same way as in the other add
                // methods.
                ExcelexamNumberList.Add(ParseInt(GetXAttributeValue(GetXAttribute(exam, (System.Xml.Linq.XName)Localization.Messages.e8Z2cyNK3(101120)))));
                ExcelexamTitleList.Add((string)GetXElementValue(exam));
            }
        }
    }
}
