/*
 * Two scoring checks run against an Open XML presentation. Each returns the rule's score fltScor
 * when the check passes; on failure it writes strError through WriteError and returns 0. Both call
 * getruler(r) first, and every shared field they read afterwards (strSlider, strOld, strNew1 to
 * strNew3, strShape, txtl, fltScor) is read only after that call. The first check finds a slide
 * master by relationship id and compares its theme name. It then looks in one named layout, and
 * failing that in the master's title style, for level-1 default run properties whose markup
 * contains strNew3. The second check resolves shapes by their text and passes when they all share
 * one horizontal or vertical offset.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// 指定されたスライドマスターのスタイルレベルの設定を判定する
        /// </summary>
        /// <param name="pd">対象パッケージ</param>
        /// <param name="r">得点定義</param>
        /// <returns>獲得点数</returns>
        public float CheckAppointedSlideMasterPartThemeBySlidePartformatBold(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Pass flag read by the shared tail after the loop; several paths return directly and
            // never reach that tail.
            bool blnRunf = false;
            Drawing.ListStyle LevelStyle = null;
            string sPrintWord = null;
            Drawing.Level1ParagraphProperties Level1PProp = null;
            Drawing.DefaultRunProperties NewDRP = null;
            string[] sPHType = null;
            string sPHAlter = null;
            PlaceholderValues valuesSHType = default;
            Drawing.ListStyle LevelStyle2 = null;
            Drawing.Level1ParagraphProperties titlePPr = null;
            Drawing.DefaultRunProperties titelDRP = null;

            // Index into the list of accepted placeholder type names split from strShape.
            int j;

            // A do/while(false) block, so each break jumps straight to the shared pass/fail tail
            // instead of returning.
            do
            {
                try
                {
                    // A null rule is rejected before getruler runs, so none of the shared fields
                    // are read for it.
                    if (r == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    // Everything below depends on the fields read after this call, so it must stay
                    // first.
                    getruler(r);

                    // 指定スライドマスターパート
                    var SP = (SlideMasterPart)pd.PresentationPart.GetPartById(strSlider);

                    // The direct cast throws InvalidCastException when the id names a part that is
                    // not a slide master; the catch turns that into 0.
                    if (SP == null)
                        break;

                    // スライドマスター
                    var slideTitles = SP.SlideMaster;
                    var SlideCount = slideTitles.SlideLayoutIdList.Count();
                    // テーマパート
                    var ThemePartF = SP.ThemePart;
                    // With no theme part there is no name to compare, so control leaves through
                    // break to the failure tail.
                    if (ThemePartF == null)
                        break;
                    //テーマ（DML）
                    var themes = ThemePartF.Theme;
                    // A theme without a name attribute fails the same way.
                    if (themes == null || themes.Name == null)
                        break;
                    var strthemeName = themes.Name.Value.Replace('\u200B', ' ').Trim();

                    // 判断分岐
                    switch (int.Parse(strOld))
                    {
                        // プレゼンテーション全体
                        case 0:
                            {
                                // DMLと比較する場合
                                if (strNew1.ToString().ToLower().Replace(" ", "").Replace("‘", "").Replace(" ", "") == strthemeName.ToString().ToLower().Replace(" ", "").Replace("‘", "").Replace(" ", ""))
                                {
                                    // スライドレイアウトリストの中から検索する。
                                    using (var strMatchSP = SP.SlideLayoutParts.GetEnumerator())
                                    {
                                        // Reached in case 0 only when strNew1 and the theme name
                                        // match after both are lower-cased and stripped of spaces
                                        // and ‘ characters, e.g. "Office Theme" matches
                                        // "officetheme". Only the first layout whose name equals
                                        // strNew2 is examined, because of the break after its
                                        // shapes.
                                        while (strMatchSP.MoveNext())
                                        {
                                            // スライドレイアウト要素群内検索
                                            var TitleSlidePart = strMatchSP.Current.SlideLayout.Elements<CommonSlideData>().FirstOrDefault();
                                            // A layout lacking common slide data fails the whole
                                            // method at once, even if a later layout would match.
                                            if (TitleSlidePart == null)
                                            {
                                                WriteError(strBackError, strError);
                                                return 0;
                                            }
                                            // The name comparison is exact and case-sensitive; a
                                            // layout with no name attribute throws here and the
                                            // catch returns 0.
                                            if ((TitleSlidePart.Name).Value.ToString() == strNew2)
                                            {
                                                // The named layout must have a shape tree, or the
                                                // method returns 0 without trying the master
                                                // fallback.
                                                var TitleShapeTree = TitleSlidePart.Elements<ShapeTree>().FirstOrDefault();
                                                if (TitleShapeTree == null)
                                                {
                                                    WriteError(strBackError, strError);
                                                    return 0;
                                                }
                                                var slideTitle = TitleShapeTree.Elements<P.Shape>();
                                                // A shape tree with no shapes also returns 0
                                                // directly, skipping the fallback.
                                                if (slideTitle.FirstOrDefault() == null)
                                                {
                                                    WriteError(strBackError, strError);
                                                    return 0;
                                                }
                                                using (var titleEnumerator = slideTitle.GetEnumerator())
                                                {
                                                    // The first shape whose level-1 run defaults contain
                                                    // strNew3 returns the score at once; the remaining
                                                    // shapes are not examined.
                                                    while (titleEnumerator.MoveNext())
                                                    {
                                                        var CurrentTitle = titleEnumerator.Current;
                                                        // Placeholders that carry a type are filtered by
                                                        // that type. Placeholders with only an index go to
                                                        // the else branch, which applies no type filter.
                                                        if (CurrentTitle != null
                                                            && CurrentTitle.NonVisualShapeProperties != null
                                                            && CurrentTitle.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties != null
                                                            && CurrentTitle.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape != null
                                                            && CurrentTitle.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type != null)
                                                        {
                                                            // プレースホルダーの種類で判定
                                                            sPHType = strShape.Split('|');
                                                            // The shape's placeholder type, as text, is tried
                                                            // against each '|'-separated entry of strShape, e.g.
                                                            // "A|B" tries A and then B.
                                                            for (j = 0; j < sPHType.Length; j++)
                                                            {
                                                                sPHAlter = sPHType[j];
                                                                valuesSHType = CurrentTitle.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.Value;
                                                                if (valuesSHType.ToString() != sPHAlter)
                                                                {
                                                                    continue;
                                                                }

                                                                // タイトルスタイルリスト
                                                                LevelStyle2 = CurrentTitle.TextBody.Elements<Drawing.ListStyle>().FirstOrDefault();
                                                                if (LevelStyle2 == null)
                                                                {
                                                                    continue;
                                                                }

                                                                // Inside case 0, strOld already parses to 0, so this
                                                                // test skips only when its text differs from "0",
                                                                // e.g. "00" or " 0".
                                                                sPrintWord = strOld;
                                                                if (sPrintWord != "0")
                                                                {
                                                                    continue;
                                                                }

                                                                // Only the shape's own list style at level 1 is
                                                                // checked; deeper levels are ignored.
                                                                titlePPr = LevelStyle2.Elements<Drawing.Level1ParagraphProperties>().FirstOrDefault();
                                                                if (titlePPr == null)
                                                                {
                                                                    continue;
                                                                }

                                                                titelDRP = titlePPr.Elements<Drawing.DefaultRunProperties>().FirstOrDefault();
                                                                if (titelDRP == null)
                                                                {
                                                                    continue;
                                                                }

                                                                // The children's markup, with spaces removed and
                                                                // lower-cased, is searched for strNew3 as a
                                                                // substring. strNew3 therefore has to be lower-case
                                                                // and space-free to ever match.
                                                                if (titelDRP.InnerXml.ToString().Replace(" ", "").ToLower().Contains(strNew3))
                                                                {
                                                                    blnRunf = true;
                                                                    return fltScor;
                                                                }
                                                            }
                                                        }
                                                        else if (CurrentTitle?.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index != null)
                                                        {
                                                            // プレースホルダーの番号で判定
                                                            LevelStyle = CurrentTitle.TextBody.Elements<Drawing.ListStyle>().FirstOrDefault();
                                                            // Any index-only placeholder whose list style meets
                                                            // the same conditions passes, whatever its type.
                                                            if (LevelStyle == null)
                                                            {
                                                                continue;
                                                            }

                                                            sPrintWord = strOld;
                                                            if (sPrintWord != "0")
                                                            {
                                                                continue;
                                                            }

                                                            Level1PProp = LevelStyle.Elements<Drawing.Level1ParagraphProperties>().FirstOrDefault();
                                                            if (Level1PProp == null)
                                                            {
                                                                continue;
                                                            }

                                                            NewDRP = Level1PProp.Elements<Drawing.DefaultRunProperties>().FirstOrDefault();
                                                            if (NewDRP == null)
                                                            {
                                                                continue;
                                                            }

                                                            if (NewDRP.InnerXml.ToString().Replace(" ", "").ToLower().Contains(strNew3))
                                                            {
                                                                blnRunf = true;
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The named layout was found but none of its shapes
                                                // passed. The flag stays false, layout scanning
                                                // stops and the master fallback below runs.
                                                blnRunf = false;
                                                break;
                                            }
                                        }
                                    }

                                    // マスタースタイルリスト要素群よって判定
                                    if (blnRunf == false)
                                    {
                                        // The fallback also runs when no layout name matched
                                        // strNew2. It reads the master's own text styles instead
                                        // of a layout.
                                        var txtStyles = slideTitles.GetFirstChild<TextStyles>();
                                        if (txtStyles != null)
                                        {
                                            // The title style is consulted only when the whole
                                            // strShape string equals txtl, so a '|'-separated list
                                            // matches only if txtl holds that same list.
                                            sPrintWord = strShape;
                                            // タイトルスタイルの場合
                                            if (sPrintWord == txtl)
                                            {
                                                var titleStyles = txtStyles.GetFirstChild<TitleStyle>();
                                                if (titleStyles != null)
                                                {
                                                    // Only the first level-1 paragraph properties of the
                                                    // master title style are used.
                                                    var ppl = titleStyles.GetFirstChild<Drawing.Level1ParagraphProperties>();
                                                    if (ppl != null)
                                                    {
                                                        var defRunProps = ppl.Elements<Drawing.DefaultRunProperties>().FirstOrDefault();
                                                        // This is the same space-stripped, lower-cased
                                                        // substring test used for layout placeholders.
                                                        if (defRunProps != null && defRunProps.InnerXml.ToString().Replace(" ", "").ToLower().Contains(strNew3))
                                                        {
                                                            blnRunf = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // If the theme names differed, case 0 ends here with the flag
                                // false and falls to the failure tail.
                                break;
                            }

                        // Case 5 passes when the theme name differs from strNew1 in an ordinal,
                        // case-sensitive comparison. Any strOld with no matching case fails, and
                        // non-numeric strOld makes int.Parse throw into the catch.
                        case 5:
                            {
                                if (strNew1 != strthemeName)
                                {
                                    blnRunf = true;
                                }

                                break;
                            }
                    }
                }
                catch
                {
                    // Any exception in the check, including missing elements dereferenced along
                    // the way, yields 0 after logging.
                    WriteError(strBackError, strError);
                    return 0;
                }
            } while (false);

            // Reached after a break or a completed switch; only a set flag earns the score.
            if (blnRunf == true)
                return fltScor;

            WriteError(strBackError, strError);
            return 0;
        }

        //PowerPoint(OpenXML版)
        private float Huandengpian_ShapeWeiZhi(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Texts used to locate the shapes, taken from strNew1 separated by '|'.
            string[] checkshape;
            // Turns true only after a later shape agrees with the first one found, so a single
            // located shape never passes.
            bool boolJudge = false;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Must run before strNew1, strNew2, strSlider and fltScor are read below.
            getruler(r);

            try
            {
                // Holds the first found shape's offset as text; an empty string means no shape has
                // been measured yet.
                string shapePosition = "";
                checkshape = strNew1.Split('|');

                foreach (var str in checkshape)
                {
                    //指定スライドにある図形を取得
                    P.Shape shape = (P.Shape)ResolveShapeByText(pd, strSlider, str);
                    // Texts that resolve to no shape are skipped silently. With "A|B|C" and B
                    // missing, only A and C are compared. A result that is not a P.Shape makes the
                    // cast throw into the outer catch.
                    if (shape != null)
                    {
                        // Shapes without shape properties, a transform or an offset are skipped,
                        // just like unresolved ones.
                        ShapeProperties shapeProp = shape.ShapeProperties;
                        if (shapeProp != null)
                        {
                            Drawing.Transform2D transform2D = shapeProp.Transform2D;
                            if (transform2D != null)
                            {
                                Drawing.Offset offset = transform2D.Offset;
                                if (offset != null)
                                {
                                    // A failure while reading the offset clears the flag but keeps
                                    // the loop going, so a later agreeing shape can set it again.
                                    try
                                    {
                                        // 横位置を比較する場合
                                        if (strNew2 == "=")
                                        {
                                            // 図形の位置は1つ目
                                            if (shapePosition == "")
                                            {
                                                // strNew2 equal to "=" compares the X offset; any
                                                // other value compares Y. Offsets are compared as
                                                // their decimal text, which for these integer values
                                                // is the same as numeric equality.
                                                shapePosition = (offset.X).Value.ToString();
                                            }

                                            // 図形の位置が異なる場合
                                            else if (shapePosition != (offset.X).Value.ToString())
                                            {
                                                boolJudge = false;
                                                // One disagreement ends the loop and fails the
                                                // check, whatever came before. With X values 100,
                                                // 100 and 200 the result is 0.
                                                break;
                                            }
                                            else
                                            {
                                                // Each later shape at the same offset keeps the flag
                                                // true, e.g. 914400 and 914400.
                                                boolJudge = true;
                                            }
                                        }

                                        // 縦位置を比較する場合
                                        else
                                        {
                                            // 図形の位置は1つ目
                                            if (shapePosition == "")
                                            {
                                                // The vertical comparison follows the same rules as
                                                // the horizontal one above.
                                                shapePosition = (offset.Y).Value.ToString();
                                            }

                                            // 図形の位置が異なる場合
                                            else if (shapePosition != (offset.Y).Value.ToString())
                                            {
                                                boolJudge = false;
                                                // The vertical mismatch likewise stops the loop with
                                                // a failing result.
                                                break;
                                            }
                                            else
                                            {
                                                boolJudge = true;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        boolJudge = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // The score is returned only when the last comparison made left the flag true.
            if (boolJudge == true)
                return fltScor;

            WriteError(strBackError, strError);
            return 0;
        }
    }
}
