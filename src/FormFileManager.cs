/*
 * Shows one form that works in one of five modes set by the constructor. It lists log files in the
 * application folder to copy to the USB stick or delete; log and settings files to export;
 * parameter files on the stick to load into the device; or device parameters to save to a new file
 * on the stick. FormFileManager_Load fills the list for the mode, and listView1_ItemActivate
 * toggles checks; in Load mode it also reads the chosen file's header to judge versions and
 * compatibility. pictureBoxRight_MouseUp then acts on the checked rows, using
 * WaitForRequestFinished to poll the device command queue, and closes the form. The XML written by
 * WriteStringToXML and WriteParameterToXML has the layout the loading code parses: info elements
 * in a Header, then PAR elements, with array parameters grouped in Array elements.
 */
using System;
using System.IO;
using System.Collections;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;
using System.Xml.XPath;

namespace LDS3000RC {
	public partial class FormFileManager : Form {
		/// <summary>
		/// Selects what the form lists and what the OK button does; the value is fixed by the
		/// constructor and read by Load, the OK handler, item activation and the help button.
		/// </summary>
		public enum FormFileManagerSettings {
			Copy = 0,
			Delete = 1,
			Load = 2,
			Save = 3,
			ExportLog = 4
		}

		private const int GWL_STYLE = -16;
		private const int LVS_SINGLESEL = 4;
		/// <summary>
		/// Number of parameter list entries; it bounds the loop that builds the Save list and, in
		/// the loading parser, marks that no array parameter has been identified yet.
		/// </summary>
		private const int ParaListLength = (int)Param.ParaListEntry.INDEXMAX;

		private FormMain frmMain;
		private FormFileManagerSettings FormVersion;
		/// <summary>
		/// 240x60 bitmap on which the activated file's version lines are drawn before being copied
		/// to the window through clientDC; each path that closes the form disposes it.
		/// </summary>
		private Bitmap offScreenBmp;
		private Graphics offScreenDC;
		private Graphics clientDC;
		/// <summary>
		/// Set by item activation in Load mode, true only when both the CU1000 and MSB versions in
		/// the file equal the running ones; when false, loading shows a warning but still proceeds.
		/// </summary>
		private bool bSameFileVersion;
		/// <summary>
		/// True when the file's PAR_Compatibility value equals the device's current compatibility
		/// mode; loading is refused while it is false unless one of the two Param flags tested
		/// there is set.
		/// </summary>
		private bool bSameCompatibilityMode;
		/// <summary>
		/// Compatibility byte read from the activated file, used only to name the mode in the
		/// refusal message; reset to unknown each time a file is activated.
		/// </summary>
		private byte ParameterFileCompatibilityModeValue = (byte)Param.CompatibilityModeValues.CompMode_UNKNOWN;

		/// <summary>
		/// These keys are written into the header of saved files and matched with StartsWith when a
		/// file is activated, so both sides must use the same text; the serial number key is
		/// rebuilt from Program.DeviceName on Load and, being static, the new text is shared by
		/// every instance.
		/// </summary>
		private static string SearchKeyLDSerialNo = "LDS3000 Ser.-No.";
		private static string SearchKeyCUVersion = "CU1000 Version";
		private static string SearchKeyMBVersion = "MSB Version";

		/// <summary>
		/// Replaces the designer images and fonts with the shared ones from Program and raises
		/// FormMain.FormCounter, which FormFileManager_Closed lowers again.
		/// </summary>
		public FormFileManager(FormMain f, FormFileManagerSettings i) {
			InitializeComponent();
			SuspendLayout();
			BackColor = Program.BackgroundColor;
			pictureBoxLeft.Image = Program.MeasButtonLeft;
			pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			pictureBoxRight.Image = Program.MeasButtonRight;
			buttonDeselectAll.Image = Program.MenuButton;
			buttonSelectAll.Image = Program.MenuButton;
			// Each button's Tag holds its pressed state as a bool that write_text_to_button casts;
			// the designer left two Tags as empty strings, so these assignments must follow
			// InitializeComponent and come before the first paint.
			buttonDeselectAll.Tag = false;
			buttonSelectAll.Tag = false;
			pictureBoxLeft.Tag = false;
			pictureBoxMiddle.Tag = false;
			pictureBoxRight.Tag = false;

			frmMain = f;
			FormMain.FormCounter++;
			FormVersion = i;
			labelCaption.ForeColor = Program.CaptionColor;
			labelCaption.Font = Program.drawFont_Reg[4];
			labelList.ForeColor = Program.CaptionColor;
			labelList.Font = Program.drawFont_Reg[1];
			ResumeLayout();
		}


		/// <summary>
		/// Builds the columns and rows for the mode: file rows hold name, readable size and, in a
		/// zero-width third column, the raw byte count; Save rows hold the parameter name and its
		/// list index. In Load mode a missing stick closes the form before it is shown.
		/// </summary>
		private void FormFileManager_Load(object sender, EventArgs e) {
			string[] finf = new string[3] { "", "", "" };
			float fSize = 0.0f;
			string logFile = "";
			bool bSkipForm = false;

			// Must run before any header is written or searched, because the key text depends on
			// the device name.
			SearchKeyLDSerialNo = Program.DeviceName + " Ser.-No.";

			offScreenBmp = new Bitmap(240, 60);
			offScreenDC = Graphics.FromImage(offScreenBmp);

			// Graphics for the window itself; item activation uses it to copy the version lines
			// from offScreenBmp straight onto the form.
			clientDC = CreateGraphics();

			SuspendLayout();
			switch(FormVersion) {
				case FormFileManagerSettings.Copy:
				case FormFileManagerSettings.Delete:
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Name"), 120, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Size"), 90, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader("", 0, HorizontalAlignment.Left, true));
					listView1.Font = Program.drawFont_Reg[1];
					if(FormVersion==FormFileManagerSettings.Copy) {
						labelCaption.Text = StringRes.Get("Copy_files_caption");
					} else {
						labelCaption.Text = StringRes.Get("Delete_files_caption");
					}
					labelList.Text = StringRes.Get("Internal_memory");
					if(Program.RecordStream!=null) {
						// While a recording stream is open, its current file is kept out of the
						// list so it can be neither copied nor deleted; a FileNumber of 42 gives
						// L0000042, which fits the L??????? pattern below.
						logFile = "L" + Convert.ToInt32(Settings.FileNumber).ToString("0000000");
					}
					// Names are listed without extension, so the copy and delete code appends .txt
					// again.
					string[] AllFiles = Directory.GetFiles(Program.ApplicationPath, "L???????.txt");
					if(AllFiles.Length>0) {
						foreach(string lfile in AllFiles) {
							string lfn = Path.GetFileNameWithoutExtension(lfile);
							if(lfn==logFile)
								continue;
							finf[0] = lfn;
							fSize = 0.0f;
							// A file that vanishes or cannot be queried is still listed, with size
							// zero.
							try {
								FileInfo checkFile = new FileInfo(lfile);
								if(!checkFile.Exists)
									fSize = 0.0f;
								else
									fSize = (float)checkFile.Length;
							} 
							catch 
							{
								fSize = 0.0f;
							}
							// The hidden third column keeps the unformatted byte count next to the
							// readable size in the second.
							finf[2] = fSize.ToString();
							finf[1] = Program.GetFileSize(fSize);
							listView1.Items.Add(new ListViewItem(finf));
							// in case of waiting for finishing file write ...
							Application.DoEvents();
						}
					}
					break;
				case FormFileManagerSettings.ExportLog:
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Name"), 120, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Size"), 90, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader("", 0, HorizontalAlignment.Left, true));
					listView1.Font = Program.drawFont_Reg[1];
					labelCaption.Text = StringRes.Get("ExportLogFile_english");
					labelList.Text = StringRes.Get("Internal_memory");
					// Export rows keep their extension because log*.txt and Settings*.xml files
					// are mixed here; the copy code then uses the name as it stands.
					string[] LogFiles = Directory.GetFiles(Program.ApplicationPath, "log*.txt");
					if(LogFiles.Length>0) {
						foreach(string lfile in LogFiles) {
							string lfn = Path.GetFileName(lfile);
							finf[0] = lfn;
							fSize = 0.0f;
							try {
								FileInfo checkFile = new FileInfo(lfile);
								if(!checkFile.Exists)
									fSize = 0.0f;
								else
									fSize = (float)checkFile.Length;
							} 
							catch 
							{
								fSize = 0.0f;
							}
							finf[2] = fSize.ToString();
							finf[1] = Program.GetFileSize(fSize);
							listView1.Items.Add(new ListViewItem(finf));
							// in case of waiting for finishing file write ...
							Application.DoEvents();
						}
					}
					// Reuses the array declared in the Copy/Delete section; all switch sections
					// share one scope, and this assignment comes before any read.
					AllFiles = Directory.GetFiles(Program.ApplicationPath, "Settings*.xml");
					if(AllFiles.Length>0) {
						foreach(string lfile in AllFiles) {
							string lfn = Path.GetFileName(lfile);
							finf[0] = lfn;
							fSize = 0.0f;
							try {
								FileInfo checkFile = new FileInfo(lfile);
								if(!checkFile.Exists)
									fSize = 0.0f;
								else
									fSize = (float)checkFile.Length;
							} 
							catch 
							{
								fSize = 0.0f;
							}
							finf[2] = fSize.ToString();
							finf[1] = Program.GetFileSize(fSize);
							listView1.Items.Add(new ListViewItem(finf));
							// in case of waiting for finishing file write ...
							Application.DoEvents();
						}
					}
					break;
				case FormFileManagerSettings.Load:
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Name"), 140, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Size"), 70, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader("", 0, HorizontalAlignment.Left, true));
					listView1.Font = Program.drawFont_Reg[1];
					labelCaption.Text = StringRes.Get("Load_parameter_caption");
					labelList.Text = StringRes.Get("USB_memory");
					buttonSelectAll.Visible = false;
					buttonSelectAll.Enabled = false;
					buttonDeselectAll.Visible = false;
					buttonDeselectAll.Enabled = false;
					// The stick is expected at the fixed path \Hard Disk; without it the form is
					// flagged to close as soon as loading ends.
					if(!Directory.Exists(@"\Hard Disk")) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Stick_not_connected"), false, 0);
						bSkipForm = true;
					} else {
						// The pattern matches the names the Save branch creates: P, eight
						// characters of date, an underscore and six of time.
						string[] ParaFiles = Directory.GetFiles(@"\Hard Disk", "P????????_??????.xml");
						if(ParaFiles.Length>0) {
							foreach(string pfile in ParaFiles) {
								string pfn = Path.GetFileNameWithoutExtension(pfile);
								finf[0] = pfn;
								fSize = 0.0f;
								try {
									FileInfo checkFile = new FileInfo(pfile);
									if(!checkFile.Exists)
										fSize = 0.0f;
									else
										fSize = (float)checkFile.Length;
								} 
								catch 
								{
									fSize = 0.0f;
								}
								finf[2] = fSize.ToString();
								finf[1] = Program.GetFileSize(fSize);
								listView1.Items.Add(new ListViewItem(finf));
								// in case of waiting for finishing file write ...
								Application.DoEvents();
							}
							// Checkboxes are hidden in Load mode, but Checked is still used: item
							// activation sets it so that exactly one file is marked.
							listView1.CheckBoxes = false;
							SortListView1(0, true);
						}
						// OK stays disabled until an activated file is recognised as coming from
						// this device type, and the flags start false so nothing loads on stale
						// results.
						pictureBoxRight.Enabled = false;
						bSameFileVersion = false;
						bSameCompatibilityMode = false;
						ParameterFileCompatibilityModeValue = (byte)Param.CompatibilityModeValues.CompMode_UNKNOWN;
					}
					break;
				case FormFileManagerSettings.Save:
					listView1.Columns.Add(new SortWrapper.ColHeader(StringRes.Get("Parameter"), 210, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader("", 0, HorizontalAlignment.Left, true));
					listView1.Columns.Add(new SortWrapper.ColHeader("", 0, HorizontalAlignment.Left, true));
					listView1.Font = Program.drawFont_Reg[1];
					labelCaption.Text = StringRes.Get("Save_parameter_caption");
					labelList.Text = "";
					// Only parameters whose save-view access is below LEVEL5_PARTIALLY_SHOW are
					// offered; the second text holds the list index that the OK handler converts
					// back to request and write the value.
					for(int i = 0; i < ParaListLength; i++) {
						if(Param.GetParaAccess( i, Param.AccessLevelForView.PARAMETER_SAVE_VIEW ) >= FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW ) continue;
						finf[0] = Param.GetParaListName(i, true);
						finf[1] = i.ToString();
						finf[2] = "";
						listView1.Items.Add(new ListViewItem(finf));
					}
					// Every offered parameter starts checked, so saving without changes writes the
					// whole offered set.
					SortListView1(0, true);
					listView1.BeginUpdate();
					foreach(ListViewItem lvi in listView1.Items) {
						lvi.Checked = true;
					}
					listView1.EndUpdate();
					break;
			}
			// Closing inside Load keeps the form from being shown; the bitmap is released here
			// because no button handler will run.
			if(bSkipForm) {
				offScreenBmp.Dispose();
				Close();
				return;
			}
			ResumeLayout();
		}

		/// <summary>
		/// Keys go on to the main form so its key handling stays active while this form is in
		/// front; KeyPreview is on, so the form sees keys before its controls do.
		/// </summary>
		private void FormFileManager_KeyPress(object sender, KeyPressEventArgs e) {
			frmMain.FormMain_KeyPress(sender, e);
		}

		private void FormFileManager_KeyUp(object sender, KeyEventArgs e) {
			frmMain.FormMain_KeyUp(sender, e);
		}

		private void pictureBoxRight_Paint(object sender, PaintEventArgs e) {
			write_text_to_button(e, pictureBoxRight);
		}

		private void pictureBoxMiddle_Paint(object sender, PaintEventArgs e) {
			write_text_to_button(e, pictureBoxMiddle);
		}

		private void pictureBoxLeft_Paint(object sender, PaintEventArgs e) {
			write_text_to_button(e, pictureBoxLeft);
		}

		private void buttonSelectAll_Paint(object sender, PaintEventArgs e) {
			write_text_to_button(e, buttonSelectAll);
		}

		private void buttonAction_Paint(object sender, PaintEventArgs e) {
			write_text_to_button(e, buttonDeselectAll);
		}

		/// <summary>
		/// Draws a button's label centred in its picture box over a one-pixel shadow. A disabled
		/// button keeps the disabled brush; an enabled, pressed one (Tag true) gets red for cancel,
		/// green for OK or the highlight brush; an enabled, released one gets normal button text.
		/// The font size comes from Program.CalculateFontSize for the text and maxWidth, starting
		/// at 16 pt, one step larger while pressed.
		/// </summary>
		private void write_text_to_button(PaintEventArgs e, PictureBox p) {
			SuspendLayout();
			int width = p.Width/2;
			int height = p.Height/2;
			SolidBrush sbcol = Program.SB_Disabled;
			string sText = "";
			int maxWidth = 40;

			// The label is chosen by the control's Name, so a renamed control loses its text; the
			// two outer buttons are nudged 10 pixels toward the screen centre.
			switch(p.Name) {
				case "pictureBoxLeft":
					width += 10;
					sText = "?";
					maxWidth = 50;
					break;
				case "pictureBoxMiddle":
					sText = "X";
					maxWidth = 72;
					break;
				case "pictureBoxRight":
					width -= 10;
					sText = "OK";
					maxWidth = 50;
					break;
				case "buttonSelectAll":
					sText = StringRes.Get("Select_all");
					break;
				case "buttonDeselectAll":
					sText = StringRes.Get("Unselect_all");
					break;
			}
			if(p.Enabled) {
				if((bool)p.Tag) {
					switch(p.Name) {
						case "pictureBoxMiddle":
							sbcol = Program.SB_Red;
							break;
						case "pictureBoxRight":
							sbcol = Program.SB_Green;
							break;
						case "pictureBoxLeft":
						case "buttonSelectAll":
						case "buttonAction":
						default:
							sbcol = Program.SB_Highlight;
							break;
					}
				} else {
					sbcol = Program.SB_ButtonText;
				}
			}

			if(sText!="") {
				Program.fsize fsize = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, Program.fsize.pt16, sText, maxWidth);
				Font drawFont = Program.drawFont_Bold[(byte)fsize];
				if((bool)p.Tag) {
					// Adding one moves to the next Program.fsize entry, which indexes
					// drawFont_Bold.
					fsize = fsize + 1;
					drawFont = Program.drawFont_Bold[(byte)fsize];
				}
				e.Graphics.DrawString(sText, drawFont, Program.SB_ButtonTextShadow, (float)(width+1), (float)(height+1), Program.strFormatCenterCenter);
				e.Graphics.DrawString(sText, drawFont, sbcol, (float)(width), (float)(height), Program.strFormatCenterCenter);
			}
			ResumeLayout();
		}

		/// <summary>
		/// Press shows the highlighted image and repaints at once through Refresh; the release
		/// handler does the work.
		/// </summary>
		private void pictureBoxRight_MouseDown(object sender, MouseEventArgs e) {
			pictureBoxRight.Tag = true;
			pictureBoxRight.Image = Program.MeasButtonRightHL;
			pictureBoxRight.Refresh();
		}

		/// <summary>
		/// Runs the action for the checked rows, then disposes the bitmap and closes the form, also
		/// after errors or an empty selection.
		/// </summary>
		private void pictureBoxRight_MouseUp(object sender, MouseEventArgs e) {
			int cnt = 0;
			FormWait frmWait;
			string SourceFile = "";
			pictureBoxRight.Tag = false;
			pictureBoxRight.Image = Program.MeasButtonRight;

			foreach(ListViewItem lvi in listView1.Items) {
				if(lvi.Checked)
					cnt++;
			}
			// && binds tighter than ||, so the form closes with nothing checked in any mode, or
			// with more than one file checked in Load mode, where exactly one is needed.
			if(cnt==0 || cnt>1 && FormVersion==FormFileManagerSettings.Load) {
				offScreenBmp.Dispose();
				Close();
				return;
			}
			switch(FormVersion) {
				case FormFileManagerSettings.Copy:
				case FormFileManagerSettings.ExportLog:
					// Copy and export share this code; export rows already carry their extension,
					// copy rows need .txt added back.
					if(!Directory.Exists(@"\Hard Disk")) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Stick_not_connected"), false, 0);
						break;
					}
					frmWait = new FormWait(frmMain, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Copy_files"));
					frmWait.Show();
					Application.DoEvents();
					// Counts successful copies for the final message; a failing copy closes the
					// wait form, reports the exception type and leaves the loop, so the count
					// covers only files copied before it.
					int x = 0;
					foreach(ListViewItem lvi in listView1.Items) {
						if(lvi.Checked) {
							if(FormVersion==FormFileManagerSettings.ExportLog) {
								SourceFile = Program.ApplicationPath + @"\" + lvi.Text;
							} else {
								SourceFile = Program.ApplicationPath + @"\" + lvi.Text + ".txt";
							}
							try {
								// A file of the same name already on the stick is overwritten.
								File.Copy(SourceFile, @"\Hard Disk\"+Path.GetFileName(SourceFile), true);
							} 
							catch (Exception Ex) 
							{
								frmWait.Close();
								FormMsg.ShowBox(StringRes.Get("Error"), StringRes.Get("MSG_Could_not_copy_file") + " " + Path.GetFileName(SourceFile) + "\n" + Ex.GetType().Name, false, 0);
								break;
							}
							x++;
							// in case of waiting for finishing file write ...
							Application.DoEvents();
						}
					}
					frmWait.Close();
					frmWait.Dispose();
					if(FormVersion==FormFileManagerSettings.ExportLog) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Log_Files_copied"), false, 0);
					} else {
						FormMsg.ShowBox(StringRes.Get("Message"), String.Concat(x, " ", StringRes.Get("MSG_Files_copied")), false, 0);
					}
					break;
				case FormFileManagerSettings.Delete:
					// Nothing is deleted unless the confirmation box returns OK; a failed delete
					// ends the loop like a failed copy.
					if(FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Really_delete_files"), true, 0)==DialogResult.OK) {
						frmWait = new FormWait(frmMain, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Delete_files"));
						frmWait.Show();
						int y = 0;
						foreach(ListViewItem lvi in listView1.Items) {
							if(lvi.Checked) {
								SourceFile = Program.ApplicationPath + @"\" + lvi.Text + ".txt";
								try {
									File.Delete(SourceFile);
								} 
								catch(Exception Ex) 
								{
									frmWait.Close();
									FormMsg.ShowBox(StringRes.Get("Error"), StringRes.Get("MSG_Could_not_delete_file") + " " + Path.GetFileName(SourceFile) + "\n" + Ex.GetType().Name, false, 0);
									break;
								}
								y++;
								// in case of waiting for finishing file write ...
								Application.DoEvents();
							}
						}
						frmWait.Close();
						frmWait.Dispose();
						FormMsg.ShowBox(StringRes.Get("Message"), String.Concat(y, " ", StringRes.Get("MSG_Files_deleted")), false, 0);
					}
					break;
				case FormFileManagerSettings.Load:
					if(!Directory.Exists(@"\Hard Disk")) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Stick_not_connected"), false, 0);
						break;
					}
					// A compatibility mismatch blocks loading unless Param.IsSlimFast or
					// Param.IsZenridor is set; the message names the file's mode through the
					// format placeholder.
					if( !bSameCompatibilityMode &&
						!Param.IsSlimFast &&
						!Param.IsZenridor ) {
						string str = StringRes.Get("MSG_NotSameCompatibilityMode");
						string obj = Param.CompatibilityMode_GetName( (Param.CompatibilityModeValues)ParameterFileCompatibilityModeValue );
						str = string.Format( str, obj );
						FormMsg.ShowBox(StringRes.Get("Message"), str, false, 0);
						break;
					}
					// A version mismatch only warns; loading goes on.
					if(!bSameFileVersion) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_NotSameFileVersion"), false, 0);
					}
					frmWait = new FormWait(frmMain, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Write_Parameter"));
					frmWait.Show();
					int ValuesReadAll = 0;         				// Anzahl der veränderbaren Paras in der Datei gesamt
					int ValuesSuccessfulUpdated = 0;			// Anzahl Paras korrekt aktualisiert
					int ValuesReadOnlyAll = 0;					// Anzahl der Nur-Anzeige-Paras in der Datei gesamt
					int ValuesFailedUpdated = 0;                // Anzahl Paras nicht aktualisiert
					// Only the first checked row is used; the check above has ensured exactly one
					// is checked.
					string ReadFile = @"\Hard Disk";
					foreach(ListViewItem lvi in listView1.Items) {
						if(lvi.Checked) {
							ReadFile = ReadFile + @"\" + lvi.Text + ".xml";
							break;
						}
					}
					bool bUpdated = false;
					if(File.Exists(ReadFile)) {
						StreamReader SR = null;
						try {
							SR = new StreamReader(ReadFile);
							// Comments and whitespace are dropped; the loop below reacts only to
							// element nodes.
							XmlReaderSettings rs = new XmlReaderSettings();
							rs.IgnoreComments = true;
							rs.IgnoreWhitespace = true;
							rs.ConformanceLevel = ConformanceLevel.Document;
							XmlReader XRead = XmlReader.Create(SR, rs);
							// MoveToContent stops on the root element, so the first Read in the
							// loop goes to its first child.
							XRead.MoveToContent();
							// Parser state for an open Array: its depth, how many entries the
							// device took as array elements, which parameter it is (ParaListLength
							// until its first PAR), the level read for it, and which kinds of
							// result its entries returned.
							bool InArray = false;
							int ArrayIndex = 0;
							bool bSetByArray = false;
							bool bSetByNormal = false;
							bool bSetByParalist = false;
							int ParaIndex = ParaListLength;
							int iStartArrayDepth = 0;
							FormMain.UserLevel ParaUserLevel = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
							// Commits the parameter gathered inside an Array.
							void CommitArrayParameter() {
								// Sends the array value only when every entry was taken as an
								// array element; for a parameter with 8 entries ArrayIndex must
								// reach 8. Entries that returned a plain result are sent by index,
								// and a level from the first PAR is applied. This runs when the
								// next sibling element or the end of the file closes the Array.
								if (bSetByArray && Param.GetParaListArrayCount(ParaIndex) == ArrayIndex) {
									Param.UpdateParaListValue(ParaIndex);
									ValuesSuccessfulUpdated++;
								}
								if (bSetByNormal) {
									Param.UpdateParaListValue(ParaIndex);
									bUpdated = true;
									ValuesSuccessfulUpdated++;
								}
								if (bSetByParalist) {
									Param.SetParaAccess( ParaIndex, ParaUserLevel );
									bUpdated = true;
								}
							}
							// The reader walks every node flat, so the end of an Array is detected
							// when the next element appears at the Array's own depth; a trailing
							// Array at the end of the file is committed after the loop.
							while(XRead.Read()) {
								if (XRead.NodeType == XmlNodeType.Element) {
									// With Parameters at depth 0 and Items at 1, an Array sits at
									// depth 2 and its PAR entries at 3; the next element at depth
									// 2 ends the Array, so its contents are committed and the
									// state cleared before that element is examined.
									if (XRead.Depth == iStartArrayDepth && InArray) {
										CommitArrayParameter();
										ParaIndex = ParaListLength;
										bSetByArray = false;
										bSetByNormal = false;
										bSetByParalist = false;
									}
									// Outside an array iStartArrayDepth is 0, and since the
									// depth-0 root was passed before the loop, no later element
									// matches it.
									if (XRead.Depth == iStartArrayDepth) {
										InArray = false;
										iStartArrayDepth = 0;
									}
									// Checked after the close step so that an Array right after
									// another starts with fresh state.
									if (XRead.Name == "Array") {
										InArray = true;
										ArrayIndex = 0;
										iStartArrayDepth = XRead.Depth;
									}
									// Saved PAR elements carry five attributes (key, name, value,
									// info, level); at least four are needed for an element to
									// count as a parameter.
									if (XRead.Name == "PAR" && XRead.HasAttributes && XRead.AttributeCount >= 4 ) {
										string uKey = XRead.GetAttribute("key");
										string uKeyValue = XRead.GetAttribute("value");
										string uKeyLevel = XRead.GetAttribute("level");
										if (InArray) {
											// The first PAR of an array identifies the parameter
											// and may give its access level, kept only if it is at
											// most LEVEL4_SERVICE, not above the active user
											// level, and the user can already reach the parameter.
											if (ParaIndex == ParaListLength) {
												ParaIndex = Param.GetIndexFromParaListName( uKey );
												if (Program.TryParseByte(uKeyLevel)) {
													FormMain.UserLevel LvlRead = (FormMain.UserLevel)byte.Parse(uKeyLevel);
													if (LvlRead <= FormMain.UserLevel.LEVEL4_SERVICE &&
														FormMain.ActiveUserLevel >= Param.GetParaAccess(ParaIndex, Param.AccessLevelForView.NO_VIEW) &&
														FormMain.ActiveUserLevel >= LvlRead) {
														ParaUserLevel = LvlRead;
														bSetByParalist = true;
													}
												}
											}
											if (FormMain.ActiveUserLevel >= Param.GetParaAccess(ParaIndex, Param.AccessLevelForView.NO_VIEW)) {
												int i = Param.GetIndexFromParaListName( uKey );
												// The result is read here as 0 for a value not
												// taken, negative for a plain value and positive for
												// an array element; array elements are counted so
												// the commit can compare with the array size.
												int result = Param.SetParaListValue(i, uKeyValue);
												if (result != 0) {
													if (result < 0) {
														bSetByNormal = true;
													} else {
														bSetByArray = true;
														ArrayIndex++;
													}
												} else {
													ValuesFailedUpdated++;
												}
											}
										} else {
											// A single parameter needs the active user level to
											// reach its access level; otherwise it is counted as
											// read-only. An acceptable level from the file is
											// applied first, then the value; a taken value is sent
											// to the device at once, and a negative result also
											// marks the settings for saving.
											int i = Param.GetIndexFromParaListName( uKey );
											if (FormMain.ActiveUserLevel >= Param.GetParaAccess(i, Param.AccessLevelForView.NO_VIEW)) {
												if (Program.TryParseByte(uKeyLevel)) {
													FormMain.UserLevel LvlRead = (FormMain.UserLevel)byte.Parse(uKeyLevel);
													if (LvlRead <= FormMain.UserLevel.LEVEL4_SERVICE &&
														FormMain.ActiveUserLevel >= LvlRead) {
														Param.SetParaAccess(i, LvlRead);
														bUpdated = true;
													}
												}
												int result = Param.SetParaListValue(i, uKeyValue);
												if (result != 0) {
													if (result < 0) {
														Param.UpdateParaListValue(i);
														bUpdated = true;
													} else {
														Param.UpdateParaListValue(i);
													}
													ValuesReadAll++;
												} else {
													ValuesFailedUpdated++;
												}
											} else {
												ValuesReadOnlyAll++;
											}
										}
										// Returns the reader from any attribute to the element so
										// the next Read goes on from there.
										XRead.MoveToElement();
									}
								}
							}
							// An Array that is the last item in the file has no following sibling,
							// so it is committed here.
							if (InArray) {
								CommitArrayParameter();
							}
							SR.Close();
						} 
						catch 
						{
							if (SR != null) {
								SR.Close();
							}
							FormMsg.ShowBox("Error", "Could not load parameters.", false, 0);
						}
					} else {
						FormMsg.ShowBox("Error", "File not found.", false, 0);
					}
					// Settings are written back only when a level changed or a plain value was
					// taken.
					if (bUpdated) {
						Settings.WriteSettingsToXml();
					}

					// Waits until the device has worked through the queued writes; if the wait
					// reports failure, the counts are replaced by a failure message.
					bool bRequestFailed = WaitForRequestFinished(frmWait, FormMain.CmdModes.NORMAL);
					frmWait.Close();
					frmWait.Dispose();
					if (bRequestFailed) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Parameter_updated_failed"), false, 0);
					} else {
						// Updated adds committed array and plain entries to taken single values;
						// not updated adds values not taken to parameters the user may not change.
						FormMsg.ShowBox(StringRes.Get("Message"), String.Concat(ValuesSuccessfulUpdated + ValuesReadAll, " ", StringRes.Get("MSG_Parameter_updated"), " ", ValuesFailedUpdated + ValuesReadOnlyAll, " ", StringRes.Get("MSG_Parameter_not_updated")), false, 0);
					}
					break;
				case FormFileManagerSettings.Save:
					if(!Directory.Exists(@"\Hard Disk")) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Stick_not_connected"), false, 0);
						break;
					}
					frmWait = new FormWait(frmMain, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Read_Parameter"));
					frmWait.Show();
					// Each checked parameter's index is read back from its second text and its
					// value requested, so the file receives current values.
					foreach(ListViewItem si in listView1.Items) {
						if(si.Checked) {
							int idx = Convert.ToInt16(si.SubItems[1].Text);
							Param.RequestParaListValue(idx);
						}
					}
					// Die folgenden Parameter sind erforderlich für die Versionsnummern, die Seriennummern und 
					// die Angabe, was an Field-Bus-Module angeschlossen bzw. aktiv intralinked ist
					FormMain.WriteCommand2Queue(Param.SWVersionIO.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.SWVersionIOBootLoader.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.SWVersionBusModule.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.SWVersionMSB.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.SWVersionBootLoader.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.LDSerialNumber.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.MSBSerialNumber.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.IOSerialNumber.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.BusModuleFieldbusType.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					FormMain.WriteCommand2Queue(Param.SerialNumberPlugInModule.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
					// Waits until all requests above are processed; the file is written even if
					// this fails, and the failure only changes the final message.
					bool RequestFailed = WaitForRequestFinished(frmWait, FormMain.CmdModes.NORMAL);
					int ParasRead = 0;
					try {
						XmlWriterSettings ws = new XmlWriterSettings();
						ws.Indent = true;
						ws.IndentChars = ("    ");
						ws.OmitXmlDeclaration = true;
						DateTime dt = DateTime.Now;
						// Name is P, year, month, day, an underscore, hour, minute and second,
						// matching the P????????_??????.xml filter of Load mode.
						string file = @"\P" + dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00") + "_" + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + ".xml";
						XmlWriter XWrite = XmlWriter.Create(@"\Hard Disk\" + file, ws);
						XWrite.WriteStartDocument();
						XWrite.WriteStartElement("Parameters");
						XWrite.WriteStartElement("Header");
						// Header entries read back on load: the serial number key marks the file
						// as one for this device, and the CU1000 and MSB versions decide
						// bSameFileVersion.
						WriteStringToXML(XWrite, "Settings file", file);
						WriteStringToXML(XWrite, FormFileManager.SearchKeyCUVersion, Program.GetMyVersion());
						WriteStringToXML(XWrite, "CU1000 Ser.-No.", SMD.ByteArrayToString(SMD.SMDSerialNo));
						OperatingSystem osV = Environment.OSVersion;
						WriteStringToXML(XWrite, "CU1000 Operating system", osV.Platform.ToString() + " " + osV.Version.ToString());
						string osDate = "";
						if( Program.ImageBuild.Exists ) {
							osDate = Program.ImageBuild.Day.ToString("00") + "/" + Program.ImageBuild.Month.ToString("00") + "/20" + Program.ImageBuild.Year.ToString();
						} else {
							osDate = "Rev.2 or earlier";
						}
						WriteStringToXML(XWrite, "CU1000 OS Build", osDate);
						WriteStringToXML(XWrite, FormFileManager.SearchKeyLDSerialNo + " MS-Modul", Param.LDSerialNumber.Val);
						// Version text is major.minor.build with two-digit minor and build, then
						// the boot loader version in brackets, as in 3.01.07(1.00.02); item
						// activation uses only the part before the bracket.
						string versionString = Param.SWVersionMSB.Val[0].ToString() + "." + Param.SWVersionMSB.Val[1].ToString("00") + "." + Param.SWVersionMSB.Val[2].ToString("00") + "(" + Param.SWVersionBootLoader.Val[0].ToString() + "." + Param.SWVersionBootLoader.Val[1].ToString("00") + "." + Param.SWVersionBootLoader.Val[2].ToString("00") + ")";
						WriteStringToXML(XWrite, FormFileManager.SearchKeyMBVersion, versionString);
						WriteStringToXML(XWrite, "MSB Ser.-No.", Param.MSBSerialNumber.Val);
						versionString = Param.SWVersionIO.Val[0].ToString() + "." + Param.SWVersionIO.Val[1].ToString("00") + "." + Param.SWVersionIO.Val[2].ToString("00") + "(" + Param.SWVersionIOBootLoader.Val[0].ToString() + "." + Param.SWVersionIOBootLoader.Val[1].ToString("00") + "." + Param.SWVersionIOBootLoader.Val[2].ToString("00") + ")";
						WriteStringToXML(XWrite, "IO1000 Version", versionString);
						WriteStringToXML(XWrite, "IO1000 Ser.-No.", Param.IOSerialNumber.Val);
						versionString = Param.SWVersionBusModule.Val[0].ToString() + "." + Param.SWVersionBusModule.Val[1].ToString("00") + "." + Param.SWVersionBusModule.Val[2].ToString("00");
						WriteStringToXML(XWrite, "BM1000 Version", versionString);
						WriteStringToXML(XWrite, "BM1000 Type", Param.FieldBusName());
						// Bytes go from the highest index down as two hex digits each, so {0x78,
						// 0x56, 0x34, 0x12} becomes 12345678.
						versionString = Param.SerialNumberPlugInModule.Val[3].ToString("X2") + Param.SerialNumberPlugInModule.Val[2].ToString("X2") + Param.SerialNumberPlugInModule.Val[1].ToString("X2") + Param.SerialNumberPlugInModule.Val[0].ToString("X2");
						WriteStringToXML(XWrite, "BM1000 Ser.-No.", versionString);
						WriteStringToXML(XWrite, "Date/Time", dt.Day.ToString("00")+"."+dt.Month.ToString("00")+"."+dt.Year.ToString("00")+" "+dt.Hour.ToString("00")+":"+dt.Minute.ToString("00")+":"+dt.Second.ToString("00"));
						XWrite.WriteEndElement();
						XWrite.WriteStartElement("Items");
						// Each checked row becomes one PAR element or an Array of them; ParasRead
						// counts rows, not array entries.
						foreach(ListViewItem li in listView1.Items) {
							if(li.Checked) {
								int idx = Convert.ToInt16(li.SubItems[1].Text);
								WriteParameterToXML(XWrite, idx);
								ParasRead++;
							}
						}
						XWrite.WriteEndElement();
						XWrite.WriteEndElement();
						XWrite.Close();
					} 
					catch 
					{
						// Any failure while writing gives one general message; the wait form still
						// closes below.
						FormMsg.ShowBox("Error", "Could not save parameters.", false, 0);
					}
					frmWait.Close();
					frmWait.Dispose();
					if (RequestFailed) {
						FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Parameter_saved_failed"), false, 0);
					} else {
						FormMsg.ShowBox(StringRes.Get("Message"), String.Concat(ParasRead, " ", StringRes.Get("MSG_Parameter_saved")), false, 0);
					}
					break;
			}
			offScreenBmp.Dispose();
			Close();
		}

		/// <summary>
		/// Queues a NOP read behind the pending commands and polls until its reply arrives,
		/// updating the progress bar. Returns true when queuing fails, or when the queue has grown
		/// in total by more than twice its starting length.
		/// </summary>
		private bool WaitForRequestFinished(FormWait frmWait, FormMain.CmdModes CmdMode) {
			bool bRet = false;
			Param.NOP.InitNotification();
			// The result, taken as the queue length at the start, is the base for both progress
			// and the growth limit; a negative value means the NOP could not be queued.
			int cntAll = FormMain.WriteCommand2Queue(Param.NOP.CmdNo, FormMain.CmdCodes.READ_VALUE, CmdMode);
			if (cntAll < 0) {
				Param.NOP.ResetNotification();
				bRet = true;
				return bRet;
			}
			bool bLoopExit = false;
			int iCountExit = 0;
			int lastQueueCount = cntAll;
			int WriteCmdCount = 0;
			int percent = 0;
			while(bLoopExit==false) {
				if(CmdMode==FormMain.CmdModes.NORMAL)
					iCountExit = FormMain.CommandQueueNormal.Count;
				else
					iCountExit = FormMain.CommandQueueFast.Count;
				// Only increases are summed, so growth that is later worked off still counts
				// toward the limit.
				if(iCountExit>lastQueueCount)
					WriteCmdCount = WriteCmdCount + iCountExit - lastQueueCount;
				lastQueueCount = iCountExit;
				if(WriteCmdCount > 2 * cntAll) {
					bRet = true;
					bLoopExit = true;
				}
				// shrink to fit
				percent = (cntAll-(iCountExit-WriteCmdCount))*100/cntAll;
				if(percent<0)percent=0;
				if(percent>100)percent=100;
				frmWait.Balken(percent);
				// DoEvents lets the wait form repaint and other events run while polling.
				Application.DoEvents();
				if(Param.NOP.NewValueReceived()) {
					bLoopExit = true;
				}
			}
			return bRet;
		}

		private void pictureBoxMiddle_MouseDown(object sender, MouseEventArgs e) {
			pictureBoxMiddle.Tag = true;
			pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;
			pictureBoxMiddle.Refresh();
		}

		/// <summary>
		/// Cancel closes the form with no action.
		/// </summary>
		private void pictureBoxMiddle_MouseUp(object sender, MouseEventArgs e) {
			pictureBoxMiddle.Tag = false;
			pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			offScreenBmp.Dispose();
			Close();
		}

		private void pictureBoxLeft_MouseDown(object sender, MouseEventArgs e) {
			pictureBoxLeft.Tag = true;
			pictureBoxLeft.Image = Program.MeasButtonLeftHL;
			pictureBoxLeft.Refresh();
		}

		/// <summary>
		/// Opens the help page for the current mode as a modal dialog, then repaints the button,
		/// which the help form may have covered.
		/// </summary>
		private void pictureBoxLeft_MouseUp(object sender, MouseEventArgs e) {
			FormHelp frmHelp = null;
			pictureBoxLeft.Tag = false;
			pictureBoxLeft.Image = Program.MeasButtonLeft;
			switch(FormVersion) {
				case FormFileManagerSettings.Copy:
					frmHelp = new FormHelp(frmMain, "HELP_COPY");
					break;
				case FormFileManagerSettings.Delete:
					frmHelp = new FormHelp(frmMain, "HELP_DELETE");
					break;
				case FormFileManagerSettings.Load:
					frmHelp = new FormHelp(frmMain, "HELP_LOAD");
					break;
				case FormFileManagerSettings.Save:
					frmHelp = new FormHelp(frmMain, "HELP_SAVE");
					break;
				case FormFileManagerSettings.ExportLog:
					frmHelp = new FormHelp(frmMain, "HELP_EXPORT_LOG");
					break;
			}
			if(frmHelp!=null) {
				frmHelp.ShowDialog();
				frmHelp.Dispose();
			}
			pictureBoxLeft.Refresh();
		}

		private void buttonSelectAll_MouseDown(object sender, MouseEventArgs e) {
			buttonSelectAll.Tag = true;
			buttonSelectAll.Image = Program.MenuButtonHL;
			buttonSelectAll.Refresh();
		}

		/// <summary>
		/// Checks every row; in Load mode both select buttons are hidden and disabled, so the
		/// single choice there cannot be overridden this way.
		/// </summary>
		private void buttonSelectAll_MouseUp(object sender, MouseEventArgs e) {
			buttonSelectAll.Tag = false;
			buttonSelectAll.Image = Program.MenuButton;
			listView1.BeginUpdate();
			foreach(ListViewItem lvi in listView1.Items) {
				lvi.Checked = true;
			}
			listView1.EndUpdate();
			buttonSelectAll.Refresh();
		}

		private void buttonAction_MouseDown(object sender, MouseEventArgs e) {
			buttonDeselectAll.Tag = true;
			buttonDeselectAll.Image = Program.MenuButtonHL;
			buttonDeselectAll.Refresh();
		}

		private void buttonAction_MouseUp(object sender, MouseEventArgs e) {
			buttonDeselectAll.Tag = false;
			buttonDeselectAll.Image = Program.MenuButton;
			listView1.BeginUpdate();
			foreach(ListViewItem lvi in listView1.Items) {
				lvi.Checked = false;
			}
			listView1.EndUpdate();
			buttonDeselectAll.Refresh();
		}

		/// <summary>
		/// With one-click activation, tapping a row toggles its check. In Load mode, checking a row
		/// unchecks all others and reads that file's header to show version lines and set the flags
		/// the OK handler tests; a file without the device serial key is unchecked again and OK is
		/// disabled.
		/// </summary>
		private void listView1_ItemActivate(object sender, EventArgs e) {
			ListView.SelectedIndexCollection sic = listView1.SelectedIndices;
			int idx = -1;
			if(sic.Count == 1) {
				idx = sic[0];
				if(listView1.Items[idx].Checked) {
					listView1.Items[idx].Checked = false;
				} else {
					if(FormVersion==FormFileManagerSettings.Load) {
						foreach(ListViewItem si in listView1.Items) {
							si.Checked = false;
						}
						listView1.Items[idx].Checked = true;
						bool bSameCUVersion = false,
							bAllowUpdate = false;
						string currFileVersion = "",
							currVersion = "";
						bool bShowInfo = false;
						string considerStrLDS = @"\Hard Disk\" + listView1.Items[idx].Text + ".xml";
						bSameCompatibilityMode = false;
						ParameterFileCompatibilityModeValue = (byte)Param.CompatibilityModeValues.CompMode_UNKNOWN;
						if(File.Exists(considerStrLDS)) {
							StreamReader OPConsider = null;
							try {
								OPConsider = new StreamReader(considerStrLDS);
								XmlReaderSettings xset = new XmlReaderSettings();
								xset.IgnoreComments = true;
								xset.IgnoreWhitespace = true;
								xset.ConformanceLevel = ConformanceLevel.Document;
								XmlReader XConsider = XmlReader.Create(OPConsider, xset);
								XConsider.MoveToContent();
								while(XConsider.Read()) {
									if(XConsider.NodeType==XmlNodeType.Element) {
										if(XConsider.HasAttributes) {
											// Header entries are info elements with exactly two
											// attributes, read by position as key and value.
											if(XConsider.Name=="info" && XConsider.AttributeCount==2) {
												string key = XConsider[0];
												string val = XConsider[1];
												if (key.StartsWith(FormFileManager.SearchKeyLDSerialNo)) {
													bShowInfo = true;
												}
												if (key.StartsWith(FormFileManager.SearchKeyCUVersion)) {
													int pos1 = 0;
													int pos2 = 0;
													pos1 = val.IndexOf(".", 0);
													if (pos1 >= 0) {
														pos2 = pos1;
														pos1 = val.IndexOf(".", pos1+1);
														if (pos1 >= 0) {
															pos2 = pos1;
															pos1 = val.IndexOf(".", pos1 + 1);
															if (pos1 >= 0) {
																currFileVersion = val.Substring(0, pos1);
															} else {
																currFileVersion = val.Substring(0, pos2);
															}
														} else {
															currFileVersion = val.Substring(0, pos2);
														}
													} else {
														currFileVersion = "";
													}
												}
												// The MSB entry is cut before the bracket, dropping
												// the boot loader part.
												if (key.StartsWith(FormFileManager.SearchKeyMBVersion)) {
													int pos1 = 0;
													pos1 = val.IndexOf("(", 0);
													if(pos1>=0) {
														currVersion = val.Substring(0, pos1);
													} else {
														currVersion = val;
													}
												}
												XConsider.MoveToElement();
											}
											if(XConsider.Name=="PAR" && XConsider.HasAttributes && XConsider.AttributeCount>=4) {
												string uKey = XConsider.GetAttribute("key");
												string uKeyValue = XConsider.GetAttribute("value");
												// Compatibility comes from the PAR_Compatibility
												// parameter in the items, compared with the first
												// byte of the device's current mode.
												if (uKey == Param.ParaListEntry.PAR_Compatibility.ToString() && Program.TryParseByte(uKeyValue)) {
													ParameterFileCompatibilityModeValue = byte.Parse(uKeyValue);
													if (ParameterFileCompatibilityModeValue == Param.CompatibilityMode.Val[0]) {
														bSameCompatibilityMode = true;
													}
													else {
														bSameCompatibilityMode = false;
													}
												}
											}
										}
									}
								}
								OPConsider.Close();
							} 
							catch 
							{
								// Read errors are swallowed; the flags keep the values they had
								// reached before the error.
								if (OPConsider != null) {
									OPConsider.Close();
								}
							}
						}
							// Version lines are drawn off-screen, then copied to the window at y =
							// 205 (320 - 115), where the select buttons sit in the modes that show
							// them.
							if(offScreenBmp!=null) {
								int offScreenofs = 0;
								offScreenDC.Clear(Program.BackgroundColor);
								if(bShowInfo)
								{
									pictureBoxRight.Enabled = true;
									pictureBoxRight.Refresh();
									offScreenDC.DrawString(StringRes.Get("VersionInfoFromFile"), Program.drawFont_Reg[1], Program.SB_Caption, 5.0f, (float)offScreenofs);
									offScreenofs = offScreenofs + 20;
									offScreenDC.DrawString("CU1000: " + currFileVersion, Program.drawFont_Reg[1], Program.SB_Caption, 15, (float)offScreenofs);
									String[] splv1 = currFileVersion.Split(new char[1] {'.'});
									string sVers = "";
									SolidBrush sbCol = Program.SB_Red;
									if(splv1.Length==3) {
										try {
											int iMajor = int.Parse(splv1[0]);
											int iMinor = int.Parse(splv1[1]);
											int iBuild = int.Parse(splv1[2]);
											// CompareVersions returns 1 when the file is newer and
											// -1 when it is older; only an equal CU version counts
											// toward bSameFileVersion.
											sbyte Vrg1 = CompareVersions(iMajor, iMinor, iBuild, true);
											sVers = StringRes.Get("MSG_UpgradeVersion");
											if(Vrg1==0) {
												bSameCUVersion = true;
												sVers = StringRes.Get("MSG_SameVersion");
												sbCol = Program.SB_Caption;
											} else if(Vrg1<0) {
												sVers = StringRes.Get("MSG_DowngradeVersion");
											}
										} 
										catch 
										{
											sVers = StringRes.Get("MSG_InvalidVersion");
										}
									} else {
										sVers = StringRes.Get("MSG_InvalidVersion");
									}
									offScreenDC.DrawString(sVers, Program.drawFont_Reg[1], sbCol, 235.0f, (float)offScreenofs, Program.strFormatRightTop);
									offScreenofs = offScreenofs + 20;
									offScreenDC.DrawString("MSB: " + currVersion, Program.drawFont_Reg[1], Program.SB_Caption, 15, (float)offScreenofs);
									String[] splv2 = currVersion.Split(new char[1] {'.'});
									sbCol = Program.SB_Red;
									if(splv2.Length==3) {
										try {
											int iMajor = int.Parse(splv2[0]);
											int iMinor = int.Parse(splv2[1]);
											int iBuild = int.Parse(splv2[2]);
											sbyte Vrg2 = CompareVersions(iMajor, iMinor, iBuild, false);
											sVers = StringRes.Get("MSG_UpgradeVersion");
											if(Vrg2==0) {
												bAllowUpdate = true;
												sVers = StringRes.Get("MSG_SameVersion");
												sbCol = Program.SB_Caption;
											} else if(Vrg2<0) {
												sVers = StringRes.Get("MSG_DowngradeVersion");
											}
										} 
										catch 
										{
											sVers = StringRes.Get("MSG_InvalidVersion");
										}
									} else {
										sVers = StringRes.Get("MSG_InvalidVersion");
									}
									offScreenDC.DrawString(sVers, Program.drawFont_Reg[1], sbCol, 235.0f, (float)offScreenofs, Program.strFormatRightTop);
									offScreenofs = offScreenofs + 20;
								} else {
									listView1.Items[idx].Checked = false;
									pictureBoxRight.Enabled = false;
									pictureBoxRight.Refresh();
									offScreenDC.DrawString(StringRes.Get("MSG_InvalidDevice"), Program.drawFont_Reg[1], Program.SB_Caption, 5.0f, (float)offScreenofs);
									offScreenofs = offScreenofs + 20;
									// Three rows are always reserved, so the copied area is 60
									// pixels high and covers whatever the previous file drew.
									offScreenofs = offScreenofs + 20;
									offScreenofs = offScreenofs + 20;
								}
								Rectangle srcRect = new Rectangle(0, 0, 240, offScreenofs);
								clientDC.DrawImage(offScreenBmp, 0, 320-115, srcRect, GraphicsUnit.Pixel);
							}
							// bSameFileVersion becomes true only when both the CU and the MSB
							// versions match.
							if(bSameCUVersion) {
								if(bAllowUpdate) {
									bSameFileVersion = true;
									return;
								}
							}
						bSameFileVersion = false;
						return;
					}
					// In the other modes, activating an unchecked row simply checks it.
					listView1.Items[idx].Checked = true;
				}
			}
		}

		private void listView1_ItemCheck(object sender, ItemCheckEventArgs e) {
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Clicking a column header reverses that column's last sort direction, which is stored on
		/// the header object.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e) {
			SortWrapper.ColHeader ch = (SortWrapper.ColHeader)listView1.Columns[e.Column];
			SortListView1(e.Column, !ch.ascending);
		}

		/// <summary>
		/// Wraps each item with the column to compare, sorts the wrappers and re-adds the items in
		/// that order, all inside BeginUpdate/EndUpdate so the list redraws once.
		/// </summary>
		private void SortListView1(int iColumn, bool asc) {
			SortWrapper.ColHeader ch = (SortWrapper.ColHeader)listView1.Columns[iColumn];
			ch.ascending = asc;
			int itemCount = listView1.Items.Count; 
			listView1.BeginUpdate();
			ArrayList sortList = new ArrayList();
			for(int i = 0 ; i < itemCount ; i++){
				sortList.Add(new SortWrapper(listView1.Items[i], iColumn));
			}
			sortList.Sort(0, sortList.Count, new SortWrapper.SortComparer(asc));
			listView1.Items.Clear();
			for(int i = 0 ; i < itemCount; i++){
				listView1.Items.Add(((SortWrapper)sortList[i]).sortItem);
			}
			listView1.EndUpdate();
		}

		/// <summary>
		/// Writes one header entry as an info element with key and value attributes; both texts go
		/// in through WriteRaw without escaping, and item activation reads them back by position.
		/// </summary>
		private void WriteStringToXML(XmlWriter tw, string info, string value) {
			tw.WriteStartElement("info");
			tw.WriteStartAttribute("key", string.Empty);
			tw.WriteRaw(info);
			tw.WriteEndAttribute();
			tw.WriteStartAttribute("value", string.Empty);
			tw.WriteRaw(value);
			tw.WriteEndAttribute();
			tw.WriteEndElement();
		}

		/// <summary>
		/// A parameter whose array count is negative gives one PAR element; otherwise it expands to
		/// that many consecutive entries from Index, wrapped in an Array. The key is the enum name
		/// so loading can look it up, and name is escaped by WriteValue while the rest is written
		/// raw. For level-only parameters, value and info become - - - and only the level carries
		/// data.
		/// </summary>
		private void WriteParameterToXML(XmlWriter tw, int Index) {
			int entryCount = 0;
			bool isArray = false;
			bool UserLevelOnly = false;
			int arrayCount = 1;
			int arrayAll = Param.GetParaListArrayCount(Index);
			if(arrayAll<0) {
				arrayCount = 1;
				isArray = false;
			} else{
				arrayCount = arrayAll;
				isArray = true;
			}
			UserLevelOnly = Param.WriteUserLevelOnly(Index);
			if(isArray)
				tw.WriteStartElement("Array");
			for(entryCount=0; entryCount<arrayCount; entryCount++) {
				tw.WriteStartElement("PAR");
				tw.WriteStartAttribute("key", string.Empty);
				tw.WriteRaw(((Param.ParaListEntry)(Index + entryCount)).ToString());
				tw.WriteEndAttribute();
				tw.WriteStartAttribute("name", string.Empty);
				tw.WriteValue(Param.GetParaListName(Index + entryCount, UserLevelOnly));
				tw.WriteEndAttribute();
				tw.WriteStartAttribute("value", string.Empty);
				tw.WriteRaw(UserLevelOnly ? "- - -" : Param.GetParaListValue(Index + entryCount, true));
				tw.WriteEndAttribute();
				tw.WriteStartAttribute("info", string.Empty);
				tw.WriteRaw(UserLevelOnly ? "- - -" : Param.GetParaListValue(Index + entryCount, false));
				tw.WriteEndAttribute();
				tw.WriteStartAttribute("level", string.Empty);
				tw.WriteRaw(((byte)Param.GetParaAccess(Index + entryCount, Param.AccessLevelForView.NO_VIEW)).ToString());
				tw.WriteEndAttribute();
				tw.WriteEndElement();
			}
			if(isArray)
				tw.WriteEndElement();
		}

		/// <summary>
		/// Packs each version into one long as major*2^32 + minor*2^16 + build and compares it with
		/// the running CU1000 or the device's MSB version. It returns 0 when they are equal, -1
		/// when the running version is newer and 1 when the file's is newer; running 2.3.5 against
		/// file 2.4.0 gives 1. The order holds while minor and build stay below 65536.
		/// </summary>
		private sbyte CompareVersions(int Major, int Minor, int Build, bool bCU) {
			long CurrentVersion = 0;
			if (bCU) {
				CurrentVersion = (Program.myVersion.Major * 65536L * 65536L) + (Program.myVersion.Minor * 65536L) + Program.myVersion.Build;
			} else {
				CurrentVersion = (Param.SWVersionMSB.Val[0] * 65536L * 65536L) + (Param.SWVersionMSB.Val[1] * 65536L) + Param.SWVersionMSB.Val[2];
			}
			long FileVersion = (Major * 65536L * 65536L) + (Minor * 65536L) + Build;
			if (CurrentVersion == FileVersion) {
				return 0;
			} else if (CurrentVersion > FileVersion) {
				return -1;
			}
			return 1;
		}
		
		/// <summary>
		/// Lowers the counter raised in the constructor, never below zero.
		/// </summary>
		private void FormFileManager_Closed(object sender, EventArgs e) {
			if(FormMain.FormCounter>0U)FormMain.FormCounter--;
		}

	}
}
