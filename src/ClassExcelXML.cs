/*
 * Scores one pivot table style check in a spreadsheet answer. The method splits a pipe-separated
 * list of sheet names and keeps the first one that IndexOf finds in the document. It then walks
 * from that sheet's worksheet part to its first pivot table definition and that definition's style
 * element. strNew1 selects which style flag is read, and the flag's text form is compared with
 * strNew2. Any missing part, unknown option, mismatch or exception leaves the flag false, which
 * logs the error pair and gives zero; success returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        //Pivot Tablonun Stil Seçeneklerini Denetleyen Metod        
        private float CheckAppointedPivotTableTableStyleOptions(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // A null rule stops the check before getruler runs, with the error logged and no
            // score.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            //Denetim başarılı mı kontrolü Değişkeni
            bool b = false;

            // Nothing thrown in this block escapes; the empty catch leaves b false, so any failure
            // here ends with a zero score.
            try
            {
                //Pivot tablonun bulunduğu sayfa adı
                string strSheetRange = "";
                //Sheetleri dizi elamanı olarak tutan dizi
                string[] strSheetArray = strSheet.ToString().Split(Convert.ToChar("|"));
                //For içerisinde Sheet adını tutan değişken
                string strSheetId;
                //Worksheet Part Tanımı
                WorksheetPart si;
                //Çalışma sayfasındaki pivot tablo bölümleri
                IEnumerable<PivotTablePart> pptpq;
                //Pivot tablo tanım
                PivotTablePart p;
                //Pivot tablo xml elementlerini tutan tanım
                PivotTableDefinition ptd;
                //Denetlenecek stil seçeneğinin adı
                string strOption;
                //Stil seçeneğinin dosyadaki değeri
                bool booStyle;
                //For içerisinde kullanılacak index tanımı
                int i;

                //Gönderilen sayfalardan dosyada bulunan ilki alınıyor
                for (i = 0; i < strSheetArray.Length; i++)
                {
                    strSheetId = strSheetArray[i];
                    if (GetAppointedOpenXmlPartBySheetName(sd, strSheetId) != null)
                    {
                        strSheetRange = strSheetId;
                        break;
                    }
                }

                // The lookup runs even when no listed sheet was found, but every level below is
                // null-checked, so an absent sheet, pivot part or style element fails the check.
                si = GetWorksheetPartByName(sd, strSheetRange);
                if (si != null)
                {
                    //Seçili sayfadaki pivot tablolar alınıyor
                    pptpq = si.PivotTableParts;
                    if (pptpq != null)
                    {
                        //Direk ilk Pivot Table Alınır
                        p = pptpq.FirstOrDefault();
                        if (p != null)
                        {
                            ptd = p.PivotTableDefinition;
                            if (ptd != null && ptd.PivotTableStyle != null)
                            {
                                // strOption must equal one of the four table strings exactly; any
                                // other value matches no branch and the check fails.
                                strOption = strNew1;
                                //İstenen stil seçeneği beklenen değerle karşılaştırılıyor
                                if (Equals(strOption, StringTable.Strings.Get(3626)))
                                {
                                    // The attribute is optional, so if it is absent the property
                                    // is null, .Value throws, and the catch turns that into a
                                    // failed check.
                                    booStyle = ptd.PivotTableStyle.ShowRowHeaders.Value;
                                    // bool.ToString gives "True" or "False", and the string
                                    // comparison is case-sensitive, so an expected value of "true"
                                    // never matches.
                                    if (Equals(booStyle.ToString(), strNew2))
                                    {
                                        b = true;
                                    }
                                }
                                else if (Equals(strOption, StringTable.Strings.Get(3636)))
                                {
                                    // The same missing-attribute rule applies to the column header
                                    // flag.
                                    booStyle = ptd.PivotTableStyle.ShowColumnHeaders.Value;
                                    if (Equals(booStyle.ToString(), strNew2))
                                    {
                                        b = true;
                                    }
                                }
                                else if (Equals(strOption, StringTable.Strings.Get(3646)))
                                {
                                    // ShowRowStripes is the banded rows flag, handled like the
                                    // header flags.
                                    booStyle = ptd.PivotTableStyle.ShowRowStripes.Value;
                                    if (Equals(booStyle.ToString(), strNew2))
                                    {
                                        b = true;
                                    }
                                }
                                else if (Equals(strOption, StringTable.Strings.Get(3656)))
                                {
                                    // ShowColumnStripes is the banded columns flag, handled like
                                    // the others.
                                    booStyle = ptd.PivotTableStyle.ShowColumnStripes.Value;
                                    if (Equals(booStyle.ToString(), strNew2))
                                    {
                                        b = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            //Denetim başarısız ise hata yazılıp puan verilmiyor
            if (b == false)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // This is reached only when one branch set b, which returns the criterion's full
            // score.
            return fltScor;
        }

    }

}
