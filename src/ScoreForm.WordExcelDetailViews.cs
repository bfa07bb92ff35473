/*
 * Fills the result view for a graded word-processing task (WordScore) or spreadsheet task
 * (ExcelScore), and both methods follow the same path. Each method first loads two per-question
 * text files into richTextBox1 and richTextBox2 and applies the same three-step text substitution
 * to both. It then clears TrViewErr and reads two line files from the startup folder, appending
 * every line to richTextBox3 and splitting it into a heading node with one child detail node. The
 * index of the first file's last line, kept in lastIndex, places the second file's nodes after the
 * first file's. Each method ends by swapping which controls are visible.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        /// <summary>
        /// Word-processing scoring: it differs from ExcelScore only in its resource keys and in how
        /// the richTextBox3 heading is chosen. The NoInlining attribute keeps it as its own call
        /// frame rather than merged into callers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void WordScore()
        {
            // When this check fails, the method returns before touching any control, so whatever
            // the form showed before stays on screen.
            if (!StringResources.Texts.IsEnabled(624))
            {
                return;
            }
            // Holds the index of the last line of the first listing and stays -1 when that file is
            // absent; the second listing's node positions are computed from it.
            int lastIndex = -1;

            // The path is built from four parts: the startup path, operationFilePath, a folder
            // named by a prefix joined to PublicTopicID, and a file named by prefix, topic ID and
            // suffix. Each question therefore reads its own files.
            SetRichText(
                richTextBox1,
                ReadFileText(
                    CombinePaths(
                        GetStartupPath(),
                        operationFilePath,
                        JoinTwoObjects(StringResources.Texts.GetString(75110), PublicCls.PublicTopicID),
                        JoinThreeObjects(
                            StringResources.Texts.GetString(91832),
                            PublicCls.PublicTopicID,
                            StringResources.Texts.GetString(75122)
                        )
                    )
                )
            );
            // Reads back the text just loaded and rewrites it in three passes: a replacement, the
            // removal of a second string, then the same replacement again. The repeat catches
            // occurrences that only form once the removed text is gone.
            SetRichText(
                richTextBox1,
                ReplaceText(
                    ReplaceText(
                        ReplaceText(
                            GetRichText(
                                richTextBox1
                            ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                        ), StringResources.Texts.GetString(92236), ""
                    ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                )
            );
            // Uses the same path pattern as richTextBox1, with a different file-name prefix.
            SetRichText(
                richTextBox2,
                ReadFileText(
                    CombinePaths(
                        GetStartupPath(),
                        operationFilePath,
                        JoinTwoObjects(StringResources.Texts.GetString(75110), PublicCls.PublicTopicID),
                        JoinThreeObjects(
                            StringResources.Texts.GetString(75168),
                            PublicCls.PublicTopicID,
                            StringResources.Texts.GetString(75122)
                        )
                    )
                )
            );
            // Applies the same three-pass substitution as richTextBox1, in the same order.
            SetRichText(
                richTextBox2,
                ReplaceText(
                    ReplaceText(
                        ReplaceText(
                            GetRichText(
                                richTextBox2
                            ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                        ), StringResources.Texts.GetString(92236), ""
                    ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                )
            );
            // The tree is emptied before any insertion, so the positions computed from loop
            // indexes count from an empty tree rather than being offset by nodes from an earlier
            // call.
            ClearTreeNodes(
                GetTreeNodes(TrViewErr)
            );
            // Picks the heading that opens the richTextBox3 listing: one text when
            // StrWordPathCount is exactly 1, another for every other value, including 0.
            if (PublicCls.StrWordPathCount == 1)
            {
                SetControlText(richTextBox3, StringResources.Texts.GetString(99208));
            }
            else
            {
                SetControlText(richTextBox3, StringResources.Texts.GetString(99230));
            }

            // The listing path is the resource text concatenated directly onto the startup path
            // rather than combined as path segments. If the file is missing, the whole block is
            // skipped and lastIndex stays -1.
            if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97168))))
            {
                string[] firstLines = (string[])ReadFileLines(
                    JoinTwoStrings(
                        GetStartupPath(),
                        StringResources.Texts.GetString(97168)
                    )
                );
                // A string[] is zero-based, so this runs from 0 to Length-1. An empty file gives
                // an upper bound of -1, and the loop body never runs.
                for (int firstIndex = GetArrayLowerBound(firstLines, 0); firstIndex <= GetArrayUpperBound(firstLines, 0); firstIndex++)
                {
                    // Each line is added after a newline, so the listing reads as the heading
                    // followed by one item per line.
                    SetControlText(
                        richTextBox3,
                        JoinThreeStrings(
                            GetControlText(richTextBox3),
                            GetNewLine(),
                            firstLines[firstIndex]
                        )
                    );
                    // The heading label is the text before the first occurrence of the separator
                    // from resource 608. It is inserted at position firstIndex+1, which is 1 for
                    // the first line.
                    InsertTreeNode(
                        GetTreeNodes(TrViewErr),
                        firstIndex + 1,
                        ConvertToText(SubstringObject(firstLines[firstIndex], 0, FindTextIndex(firstLines[firstIndex], StringResources.Texts.GetString(608))))
                    );
                    // The detail is the text after the separator. For a 10-character line with a
                    // one-character separator at 4, the label is characters 0–3 and the detail
                    // starts at 5 with length 10-4-1=5, covering characters 5–9.
                    // The detail is attached to the node read back at firstIndex, which is this
                    // pass's heading when each heading lands at the end of the list.
                    InsertTreeNode(
                        GetChildNodes(
                            GetTreeNodeAt(GetTreeNodes(TrViewErr), firstIndex)
                        ),
                        1,
                        ConvertToText(
                            SubstringObject(firstLines[firstIndex],
                            FindTextIndex(firstLines[firstIndex], StringResources.Texts.GetString(608)) + GetStringLength(StringResources.Texts.GetString(608)),
                            GetStringLength(firstLines[firstIndex]) -
                            FindTextIndex(firstLines[firstIndex], StringResources.Texts.GetString(608)) - GetStringLength(StringResources.Texts.GetString(608)))
                        )
                    );
                    // After the loop this holds the last index, for example 2 for a three-line
                    // file.
                    lastIndex = firstIndex;
                }
            }

            // The second listing is handled like the first, but its text and nodes continue after
            // the first listing's.
            if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97216))))
            {
                string[] secondLines = (string[])ReadFileLines(
                    JoinTwoStrings(
                        GetStartupPath(),
                        StringResources.Texts.GetString(97216)
                    )
                );
                for (int secondIndex = GetArrayLowerBound(secondLines, 0); secondIndex <= GetArrayUpperBound(secondLines, 0); secondIndex++)
                {
                    // Only the first line of the second listing is preceded by a subheading with a
                    // newline on each side, so the two listings are separated in richTextBox3.
                    if (secondIndex == 0)
                    {
                        SetControlText(
                            richTextBox3,
                            JoinStrings(
                                new string[]
                                {
                                    (string)GetControlText(richTextBox3),
                                    (string)GetNewLine(),
                                    StringResources.Texts.GetString(99254),
                                    (string)GetNewLine(),
                                    secondLines[secondIndex]
                                }
                            )
                        );
                    }
                    else
                    {
                        SetControlText(
                            richTextBox3,
                            JoinThreeStrings(
                                GetControlText(richTextBox3),
                                GetNewLine(),
                                secondLines[secondIndex]
                            )
                        );
                    }

                    InsertTreeNode(
                        GetTreeNodes(TrViewErr),
                        lastIndex + secondIndex + 1,
                        ConvertToText(
                            SubstringObject(
                                secondLines[secondIndex],
                                0,
                                FindTextIndex(secondLines[secondIndex], StringResources.Texts.GetString(608))
                            )
                        )
                    );
                    // Chooses the parent for the detail node. With lastIndex 2 and secondIndex 0
                    // it is 2+0+1=3, the heading just placed there. When the first file was
                    // absent, lastIndex is -1 and secondIndex 0 gives node 0, the first heading in
                    // a tree that then holds only this listing.
                    int childTarget = lastIndex + secondIndex + 1;
                    InsertTreeNode(
                        GetChildNodes(
                            GetTreeNodeAt(GetTreeNodes(TrViewErr), childTarget)
                        ),
                        1,
                        ConvertToText(
                            SubstringObject(
                                secondLines[secondIndex],
                                FindTextIndex(
                                    secondLines[secondIndex],
                                    StringResources.Texts.GetString(608)
                                ) + GetStringLength(StringResources.Texts.GetString(608)),
                                GetStringLength(secondLines[secondIndex])
                                -
                                FindTextIndex(
                                    secondLines[secondIndex],
                                    StringResources.Texts.GetString(608)
                                )
                                -
                                GetStringLength(StringResources.Texts.GetString(608))
                            )
                        )
                    );
                }
            }

            // The final swap hides the richTextBox3 listing and the analysis box and shows
            // richTextBox2 and the tree. It is reached only when the opening check passed.
            SetControlVisible(richTextBox3, false);
            SetControlVisible(richTextBox2, true);
            SetControlVisible(RicTBAnlsis, false);
            SetControlVisible(TrViewErr, true);
        }

        /// <summary>
        /// Spreadsheet scoring: the same steps as WordScore with its own resource keys, and a
        /// single fixed heading in richTextBox3.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ExcelScore()
        {
            // Same early exit as WordScore under a different key; on failure, no control changes.
            if (!StringResources.Texts.IsEnabled(628))
            {
                return;
            }
            // Positions the second listing's nodes, exactly as in WordScore; it stays -1 if the
            // first listing file is missing.
            int lastIndex = -1;

            // Same four-part path as WordScore, with a spreadsheet-specific file-name prefix.
            SetRichText(
                richTextBox1,
                ReadFileText(
                    CombinePaths(
                        GetStartupPath(),
                        operationFilePath,
                        JoinTwoObjects(StringResources.Texts.GetString(75110), PublicCls.PublicTopicID),
                        JoinThreeObjects(
                            StringResources.Texts.GetString(91844),
                            PublicCls.PublicTopicID,
                            StringResources.Texts.GetString(75122)
                        )
                    )
                )
            );
            // Same three passes as in WordScore; the repeated replacement picks up matches that
            // only exist after the removal.
            SetRichText(
                richTextBox1,
                ReplaceText(
                    ReplaceText(
                        ReplaceText(
                            GetRichText(
                                richTextBox1
                            ),
                            StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                        ), StringResources.Texts.GetString(92236), ""
                    ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                )
            );
            // Second per-question file for richTextBox2, built with the same pattern and its own
            // prefix.
            SetRichText(
                richTextBox2,
                ReadFileText(
                    CombinePaths(
                        GetStartupPath(),
                        operationFilePath,
                        JoinTwoObjects(StringResources.Texts.GetString(75110), PublicCls.PublicTopicID),
                        JoinThreeObjects(
                            StringResources.Texts.GetString(75196),
                            PublicCls.PublicTopicID,
                            StringResources.Texts.GetString(75122)
                        )
                    )
                )
            );
            SetRichText(
                richTextBox2,
                ReplaceText(
                    ReplaceText(
                        ReplaceText(
                            GetRichText(
                                richTextBox2
                            ),
                            StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                        ), StringResources.Texts.GetString(92236), ""
                    ), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)
                )
            );
            // Here the heading is fixed, with no StrWordPathCount choice, and it is set before the
            // tree is cleared; the two steps do not depend on each other.
            SetControlText(richTextBox3, StringResources.Texts.GetString(99278));
            ClearTreeNodes(
                GetTreeNodes(TrViewErr)
            );

            // If the first listing file is absent, no nodes are added here and lastIndex remains
            // -1.
            if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97264))))
            {
                string[] firstLines = (string[])ReadFileLines(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97264)));
                // Runs from 0 to Length-1 of a zero-based array; an empty file leaves the tree and
                // listing untouched.
                for (int firstIndex = GetArrayLowerBound(firstLines, 0); firstIndex <= GetArrayUpperBound(firstLines, 0); firstIndex++)
                {
                    SetControlText(
                        richTextBox3,
                        JoinThreeStrings(
                            GetControlText(richTextBox3),
                            GetNewLine(),
                            firstLines[firstIndex]
                        )
                    );
                    // The label is the text before the first separator, inserted at position
                    // firstIndex+1.
                    InsertTreeNode(
                        GetTreeNodes(TrViewErr),
                        firstIndex + 1,
                        ConvertToText(
                            SubstringObject(
                                firstLines[firstIndex],
                                0,
                                FindTextIndex(
                                    firstLines[firstIndex],
                                    StringResources.Texts.GetString(608)
                                )
                            )
                        )
                    );
                    // The detail is the text from the end of the separator to the end of the
                    // line, attached under the heading read back at firstIndex.
                    InsertTreeNode(
                        GetChildNodes(
                            GetTreeNodeAt(GetTreeNodes(TrViewErr), firstIndex)
                        ),
                        1,
                        ConvertToText(
                            SubstringObject(
                                firstLines[firstIndex],
                                FindTextIndex(
                                    firstLines[firstIndex],
                                    StringResources.Texts.GetString(608)) + GetStringLength(StringResources.Texts.GetString(608)),
                                GetStringLength(
                                    firstLines[firstIndex]
                                ) - FindTextIndex(
                                    firstLines[firstIndex],
                                    StringResources.Texts.GetString(608)
                                ) - GetStringLength(StringResources.Texts.GetString(608))
                            )
                        )
                    );
                    // Keeps the last line's index so the second listing starts after it.
                    lastIndex = firstIndex;
                }
            }

            if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97314))))
            {
                // Lines of the second listing, read from a path concatenated onto the startup
                // path.
                string[] secondLines = (string[])ReadFileLines(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(97314)));
                for (int secondIndex = GetArrayLowerBound(secondLines, 0); secondIndex <= GetArrayUpperBound(secondLines, 0); secondIndex++)
                {
                    // A subheading goes before the first line of the second listing only.
                    if (secondIndex == 0)
                    {
                        SetControlText(
                            richTextBox3,
                            JoinStrings(
                                new string[]
                                {
                                 (string)GetControlText(richTextBox3),
                                 (string)GetNewLine(),
                                 StringResources.Texts.GetString(99302),
                                 (string)GetNewLine(),
                                 secondLines[secondIndex]
                                }
                            )
                        );
                    }
                    else
                    {
                        SetControlText(
                            richTextBox3,
                            JoinThreeStrings(
                                GetControlText(richTextBox3),
                                GetNewLine(),
                                secondLines[secondIndex]
                            )
                        );
                    }

                    // Continues numbering after the first listing, at lastIndex+secondIndex+1.
                    InsertTreeNode(
                        GetTreeNodes(TrViewErr),
                        lastIndex + secondIndex + 1,
                        ConvertToText(
                            SubstringObject(
                                secondLines[secondIndex],
                                0,
                                FindTextIndex(
                                    secondLines[secondIndex],
                                    StringResources.Texts.GetString(608)
                                )
                            )
                        )
                    );
                    // Same parent choice as WordScore: lastIndex+secondIndex+1, the heading just
                    // placed there.
                    int childTarget = lastIndex + secondIndex + 1;
                    InsertTreeNode(
                        GetChildNodes(
                            GetTreeNodeAt(GetTreeNodes(TrViewErr), childTarget)
                        ),
                        1,
                        ConvertToText(
                            SubstringObject(
                                secondLines[secondIndex],
                                FindTextIndex(
                                    secondLines[secondIndex],
                                    StringResources.Texts.GetString(608)) + GetStringLength(StringResources.Texts.GetString(608)),
                                GetStringLength(
                                    secondLines[secondIndex]
                                ) - FindTextIndex(
                                    secondLines[secondIndex],
                                    StringResources.Texts.GetString(608)
                                ) - GetStringLength(StringResources.Texts.GetString(608))
                            )
                        )
                    );
                }
            }

            // Shows richTextBox2 and the tree in place of the listing box and the analysis box.
            SetControlVisible(richTextBox3, false);
            SetControlVisible(richTextBox2, true);
            SetControlVisible(RicTBAnlsis, false);
            SetControlVisible(TrViewErr, true);
        }
    }
}
