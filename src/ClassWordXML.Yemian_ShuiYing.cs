/*
 * Scores one check on the section headers of a Word document: it looks for a header paragraph
 * holding a picture or drawing run whose text, with two literal substrings removed, contains the
 * configured text pieces. getruler(r) runs before any rule field is read. When strNew3 is zero
 * every section is searched, otherwise only the section it names, and strNew2 lists the header
 * kinds to try, split on '|'. A match returns fltScor at once, while no match or any exception
 * writes the error and returns zero.
 */
using System;
using System.IO.Packaging;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System.Runtime.CompilerServices;
using Vml = DocumentFormat.OpenXml.Vml;

namespace GalneRa
{
	internal partial class ClassWordXML
	{
		[MethodImpl(MethodImplOptions.NoInlining)]private float Yemian_ShuiYing(WordprocessingDocument doc,Word_ScorePoint r)
		{
			// Match flag for the run being examined; each condition below narrows it in turn.
			bool isfound = false;
			
			IEnumerable<Picture> pics;
			Picture pic;
			float scor;

			IEnumerable<Drawing> draws;
			Drawing dra;
			
			// Without a score point the error is logged and zero is scored without touching the
			// document.
			if(r == null)
			{
				WriteError(strBackError,strError);
				return 0.0F;
			}
			
			getruler(r);
			
			try
			{
				// The first two strings are stripped from paragraph text before matching,
				// starSeparator splits strStar into two alternatives, and oldFirst and oldSecond
				// pick the matching mode in the all-sections branch.
				string removeFirst = StringResources.Literals.e8Z2cyNK3(630);
				string removeSecond = StringResources.Literals.e8Z2cyNK3(11846);
				string starSeparator = StringResources.Literals.e8Z2cyNK3(608);
				string oldFirst = StringResources.Literals.e8Z2cyNK3(40330);
				string oldSecond = StringResources.Literals.e8Z2cyNK3(27122);
				
				// strNew3 is read as a section number; text that is not numeric throws here and is
				// caught below, scoring zero.
				if(Convert.ToInt32(strNew3) == 0)
				{
					List<SectionProperties> secs = GetSectionPropertiesCollectionInDoc(doc);
					
					// Sections are passed to FindSectionHeaderPart numbered from 1, so the loop
					// runs 1 to Count inclusive.
					for (int sec = 1; sec <= secs.Count; sec++) 
					{
						// For example "a|b" tries header kinds "a" and "b" for each section.
						foreach (string newfortmatX in strNew2.Split('|'))
						{
							HeaderPart hpr = (HeaderPart)FindSectionHeaderPart(doc,sec,newfortmatX);
							if(hpr != null)
							{
								IEnumerable<Paragraph> paras = hpr.Header.Elements<Paragraph>();
								if(paras != null)
								{ 
									foreach(Paragraph para2 in paras)
									{										
										if(para2 != null)
										{
											Run rx = new Run();
	
											List<OpenXmlElement> elements =new List<OpenXmlElement>();
											// Only paragraphs that yield at least one candidate
											// element are tested.
											GetAppointedSlidePartElementListpicsize(para2, ref elements, new Run());
											
											if(elements.Count > 0)
											{
												// The text is taken from the whole paragraph, so
												// every run in it is judged against the same string.
												string paraText = para2.InnerText.Replace(removeFirst,"").Replace(removeSecond,"");
												
												foreach (OpenXmlElement oL in elements) 
												{
													rx = oL as Run;
													
													pics = rx.Elements<Picture>();
													if(pics == null)
													{
														continue;
													}
													
													// A run is checked for a Picture first and falls
													// back to a Drawing; a run with neither is skipped.
													pic = pics.FirstOrDefault();
													if(pic != null)
													{
														if(pic.Elements<Vml.Shape>() == null)
														{
															continue;
														}
													}
													else
													{
														draws = rx.Elements<Drawing>();
														if(draws == null)
														{
															continue;
														}
														
														dra = draws.FirstOrDefault();
														if(dra == null)
														{
															continue;
														}
														
														if(dra.Elements<Vml.Shape>() == null)
														{
															continue;
														}
													}
													
													// Any strOld other than the two known values stops
													// examining this paragraph's runs.
													if(strOld == oldFirst)
													{
														if(strStar != "")
														{
															// With strStar "A" + separator + "B" and the
															// separator past position 0, either "A" or "B" in
															// the text matches; otherwise the whole strStar must
															// appear.
															int starPos = strStar.IndexOf(starSeparator);
															if(starPos > 0)
															{
																if(paraText.Contains(strStar.Substring(0,starPos)) || paraText.Contains(strStar.Substring(starPos + 1,strStar.Length - starPos - 1)))
																{
																	if(pic != null)
																	{
																		// A picture run whose text matches either half is
																		// scored at once, skipping the strNew1 and strEnd
																		// checks.
																		return fltScor;
																	}
																	isfound = true;
																}
																else
																{
																	isfound = false;
																}
															}
															else
															{
																isfound = paraText.Contains(strStar);
															}
														}
													}
													else if(strOld == oldSecond)
													{
														if(strStar != "")
														{
															isfound = paraText.Contains(strStar);
														}
													}
													else
													{
														break;
													}
													
													if(strNew1 != "")
													{
														// strNew1 must also appear; the earlier result only
														// counts when strStar was set.
														isfound = (strStar == "" || isfound) && paraText.Contains(strNew1);
													}
													
													if(strEnd != "")
													{
														// If strStar and strNew1 are both empty, only strEnd
														// decides the match.
														isfound = ((strStar == "" && strNew1 == "") || isfound) && paraText.Contains(strEnd);
													}
													
													if(isfound)
													{
														scor = fltScor;
														return scor;
													}
													
													// Only the first candidate run of each paragraph is
													// evaluated; the break moves on to the next
													// paragraph.
													isfound = false;
													break;
												}
											}
										}
									}
								}
							}
						}	
					}
				}
				else
				{
					foreach (string newfortmatX in strNew2.Split('|'))
					{
						// Only the section named by strNew3 is searched, using the same header
						// kinds.
						HeaderPart hpr = (HeaderPart)FindSectionHeaderPart(doc,Convert.ToInt32(strNew3),newfortmatX);
						if(hpr != null)
						{
							IEnumerable<Paragraph> paras = hpr.Header.Elements<Paragraph>();
							if(paras != null)
							{ 
								foreach(Paragraph para2 in paras)
								{										
									if(para2 != null)
									{
										Run rx = new Run();

										List<OpenXmlElement> elements =new List<OpenXmlElement>();
										GetAppointedSlidePartElementListpicsize(para2, ref elements, new Run());
										
										if(elements.Count > 0)
										{
											string paraText = para2.InnerText.Replace(removeFirst,"").Replace(removeSecond,"");
											
											foreach (OpenXmlElement oL in elements) 
											{
												rx = oL as Run;
												
												pics = rx.Elements<Picture>();
												if(pics == null)
												{
													continue;
												}
												
												pic = pics.FirstOrDefault();
												// Here the Drawing is consulted when the run has no
												// picture.
												if(pic == null || pic.Elements<Vml.Shape>() == null)
												{
													draws = rx.Elements<Drawing>();
													if(draws == null)
													{
														continue;
													}
													
													dra = draws.FirstOrDefault();
													if(dra == null || dra.Elements<Vml.Shape>() == null)
													{
														continue;
													}
												}
												
												// strOld is matched against the raw paragraph text,
												// before the removals, and failing runs are skipped
												// rather than ending the paragraph.
												if(!para2.InnerText.Contains(strOld))
												{
													continue;
												}
												
												if(strStar != "")
												{
													isfound = paraText.Contains(strStar);
												}
												
												if(strNew1 != "")
												{
													isfound = (strStar == "" || isfound) && paraText.Contains(strNew1);
												}
												
												if(strEnd != "")
												{
													isfound = ((strStar == "" && strNew1 == "") || isfound) && paraText.Contains(strEnd);
												}
												
												if(isfound)
												{
													scor = fltScor;
													return scor;
												}
												
												// Cleared so the next run starts without an earlier
												// result.
												isfound = false;
											}
										}
									}
								}
							}
						}
					}	
				}
			}
			catch 
			{
				// Any exception raised during the search is logged and scores zero.
				WriteError(strBackError,strError);
				
				return 0.0F;
			}

			// Reaching here without an early return logs the error and scores zero unless the flag
			// is still set.
			if(isfound)
			{
				return fltScor;
			}
			else
			{
				WriteError(strBackError,strError);
				return 0.0F;
			}
		}
	}
}
