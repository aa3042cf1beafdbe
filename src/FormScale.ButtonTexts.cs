/*
 * Paints the caption or icon of one of the form's on-screen keys, which are PictureBox controls,
 * from inside a paint handler. Colours come from the control's Enabled state and its Tag, which is
 * read as a highlight flag. The label or glyph comes from the control's Name combined with the
 * form's current FormVersion. Glyph cases draw at once through Program helpers and leave the text
 * empty. Text cases reach a final step that fits a bold font and draws a shadow and then the text,
 * both centred on the anchor point. Tag must hold a bool on every control handled here, because
 * the direct cast throws on null or on any other type.
 */
namespace LDS3000RC {
	using System.Drawing;
	using System.Windows.Forms;

	public partial class FormScale : System.Windows.Forms.Form {
		/// <summary>
		/// Takes the paint arguments and the control being painted, and draws onto e.Graphics. It
		/// returns nothing; every path runs to the single ResumeLayout at the end, since there is
		/// no early return.
		/// </summary>
		private void write_text_to_button(PaintEventArgs e, PictureBox p) {
			this.SuspendLayout();

			int   x;
			int   y;
			int   y_off;

			// Text starts empty, so any Name and FormVersion pair that no case below sets leaves
			// the final drawing block skipped.
			string text = "";

			// The anchor point is the control's centre; a 120x80 control gives x=60, y=40. The
			// three main keys later shift x by 10 pixels.
			x = p.Width  / 2;
			y = p.Height / 2;

			// These are the disabled-look defaults, kept whenever p.Enabled is false.
			Color   myColor  = Color.DarkGray;
			Pen     myPen    = Program.Pen_Disabled;
			SolidBrush myBrush  = Program.SB_Disabled;

			// y_off is the size limit passed to CalculateFontSize. The Sub buttons never change it
			// and keep 40, while the left and right keys use 50 and the middle key uses 72.
			y_off = 40;

			// Disabled controls skip colour selection entirely but still get their label or glyph
			// below, drawn in the gray pen and brush.
			if (p.Enabled == true) {
				// Only the three main keys get distinct highlight colours: the default highlight
				// for left, red for middle, green for right. Any other highlighted control falls
				// to the default highlight.
				if ((bool) p.Tag == true) {
					// highlighted
					switch (p.Name) {
					case "pictureBoxLeft":
						myColor = Program.HighlightColor;
						myBrush = Program.SB_Highlight;
						myPen   = Program.Pen_Highlight;
						break;
					case "pictureBoxMiddle":
						myColor = Color.Red;
						myBrush = Program.SB_Red;
						myPen   = Program.Pen_Red;
						break;
					case "pictureBoxRight":
						myColor = Color.LightGreen;
						myBrush = Program.SB_Green;
						myPen   = Program.Pen_Green;
						break;
					default:
						myColor = Program.HighlightColor;
						myBrush = Program.SB_Highlight;
						myPen   = Program.Pen_Highlight;
						break;
					}
				} else {
					// not highlighted
					myColor = Program.ButtonTextColor;
					// All enabled controls that are not highlighted share the button-text brush
					// and pen, whatever their name.
					myBrush = Program.SB_ButtonText;
					myPen   = Program.Pen_ButtonText;
				}
			}

			// Selects content by control name, and within each name by the form's FormVersion. A
			// name that matches no case leaves text empty, so nothing is drawn.
			switch (p.Name) {
			case "pictureBoxLeft":
				// The left key's anchor moves 10 pixels right of centre, so a 120-wide control
				// draws at x=70.
				x = x + 10;
				switch (this.FormVersion) {
				case FormScaleSetting.Audio:
				case FormScaleSetting.Power:
				case FormScaleSetting.Recorder:
				case FormScaleSetting.Scale:
				case FormScaleSetting.TimeBase:
				case FormScaleSetting.Assistant:
				case FormScaleSetting.AOConfig:
				case FormScaleSetting.AOScale:
				case FormScaleSetting.AutoStandby:
				case FormScaleSetting.Calibration:
				case FormScaleSetting.CalMate:
				case FormScaleSetting.Compatibility:
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
				case FormScaleSetting.FieldBusProfile:
				case FormScaleSetting.Filter:
				case FormScaleSetting.FlowControl:
				case FormScaleSetting.IOProtocol:
				case FormScaleSetting.LRCorrection:
				case FormScaleSetting.SnifferLED:
				case FormScaleSetting.StartStop:
				case FormScaleSetting.TMP:
				case FormScaleSetting.VAC_SNIF:
				case FormScaleSetting.Valves:
				case FormScaleSetting.WarningToError:
				case FormScaleSetting.ZeroSettings:
				case FormScaleSetting.ZeroTime:
					// text
					text = "?";
					break;
				// On this setting the "?" key is shown only when Param.IsZenridor is false.
				case FormScaleSetting.Masse:
					// text
					if (Param.IsZenridor == false) text = "?";
					else text = "";
					break;
				default:
					text = "";
					break;
				}
				y_off = 50;
				break;
			case "pictureBoxMiddle":
				// The middle key shows "X" for every setting. Its larger y_off of 72 is passed as
				// the fitting limit.
				text = "X";
				y_off = 72;
				break;
			case "pictureBoxRight":
				// The right key's anchor moves 10 pixels left of centre. It shows the localized
				// edit label only for EquiGasListConfig and "OK" for every other setting.
				x = x - 10;
				if (this.FormVersion == FormScaleSetting.EquiGasListConfig) {
					text = StringRes.Get("SUBbtnEdit");
					y_off = 50;
				} else {
					// OK 
					text = "OK";
					y_off = 50;
				}
				break;
			case "buttonSub1Left":
				// Each setting either yields a localized label, a fixed literal such as "Clear" or
				// "HMS", or a glyph drawn directly. Settings not listed stay blank.
				switch (this.FormVersion) {
				case FormScaleSetting.Messages:
				case FormScaleSetting.PeakHold:
				case FormScaleSetting.Recorder:
				case FormScaleSetting.AmplifierTest:
				case FormScaleSetting.Calibration:
				case FormScaleSetting.EcoBoost:
				case FormScaleSetting.Emission:
				case FormScaleSetting.LRCorrection:
				case FormScaleSetting.SearchMode:
				case FormScaleSetting.SnifferBeep:
				case FormScaleSetting.SnifferKey:
				case FormScaleSetting.SnifferMessages:
				case FormScaleSetting.TMP:
				case FormScaleSetting.Zero:
				case FormScaleSetting.ZeroSettings:
					text = StringRes.Get("Off");
					break;
				case FormScaleSetting.ActiveTrigger:
				case FormScaleSetting.Audio:
				case FormScaleSetting.Brightness:
				case FormScaleSetting.Language:
				case FormScaleSetting.LimitDSP:
				case FormScaleSetting.Power:
				case FormScaleSetting.TimeBase:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.VolumeUnitDisp:
				case FormScaleSetting.MassTune:
				case FormScaleSetting.Assistant:
				case FormScaleSetting.ActiveEquiGas:
				case FormScaleSetting.EquiGasListConfig:
				case FormScaleSetting.MeasuringGasMass:
				case FormScaleSetting.AmplifierRangeTime:
				case FormScaleSetting.AnodeVolt:
				case FormScaleSetting.AOConfig:
				case FormScaleSetting.AOScale:
				case FormScaleSetting.AutoStandby:
				case FormScaleSetting.CalMate:
				case FormScaleSetting.Cathode:
				case FormScaleSetting.Compatibility:
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
				case FormScaleSetting.Filter:
				case FormScaleSetting.IOAudio:
				case FormScaleSetting.IOProtocol:
				case FormScaleSetting.Maintenance:
				case FormScaleSetting.Masse:
				case FormScaleSetting.MeasurementTime:
				case FormScaleSetting.SnifferLED:
				case FormScaleSetting.UnitsInterface:
				case FormScaleSetting.WarningToError:
				case FormScaleSetting.ZeroTime:
					text = "";
					// The arrow is drawn immediately at the anchor with the current brush and
					// highlight flag. Text is cleared so the shared DrawString block does not also
					// print over the glyph.
					Program.ArrowDown(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.Graph_view:
					text = "";
					// In the graph view this slot draws a pen-based icon through DrawQt instead of
					// text.
					Program.DrawQt(e,x,y,myPen);
					break;
				case FormScaleSetting.AmplifierService:
				case FormScaleSetting.AmplifierRange:
					text = StringRes.Get("Input");
					break;
				case FormScaleSetting.DeviceSelection:
					text = StringRes.Get("IO");
					break;
				case FormScaleSetting.SLXLBit:
					text = "Clear";
					break;
				case FormScaleSetting.FieldBusProfile:
					text = "HMS";
					break;
				case FormScaleSetting.FlowControl:
					text = StringRes.Get("Flow_Low");
					break;
				case FormScaleSetting.Scale:
				case FormScaleSetting.P3mode:
				case FormScaleSetting.P4mode:
					text = StringRes.Get("Lin");
					break;
				case FormScaleSetting.StartStop:
					text = StringRes.Get("Start");
					break;
				case FormScaleSetting.VAC_SNIF:
					text = StringRes.Get("VAC");
					break;
				case FormScaleSetting.Valves:
					text = StringRes.Get("Auto");
					break;
				default:
					text = "";
					break;
				}
				break;
			case "buttonSub1Right":
				// This largely mirrors buttonSub1Left: an up arrow where that key shows a down
				// arrow, and "On" where it shows "Off". Exceptions include Valves, which shows
				// "Auto" there and "On" here, and SnifferBeep, which shows "Off" there and a
				// trigger label here.
				switch (this.FormVersion) {
				case FormScaleSetting.ActiveTrigger:
				case FormScaleSetting.Audio:
				case FormScaleSetting.Brightness:
				case FormScaleSetting.Language:
				case FormScaleSetting.LimitDSP:
				case FormScaleSetting.Power:
				case FormScaleSetting.TimeBase:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.VolumeUnitDisp:
				case FormScaleSetting.MassTune:
				case FormScaleSetting.Assistant:
				case FormScaleSetting.ActiveEquiGas:
				case FormScaleSetting.EquiGasListConfig:
				case FormScaleSetting.MeasuringGasMass:
				case FormScaleSetting.AmplifierRangeTime:
				case FormScaleSetting.AOConfig:
				case FormScaleSetting.AOScale:
				case FormScaleSetting.AutoStandby:
				case FormScaleSetting.CalMate:
				case FormScaleSetting.Cathode:
				case FormScaleSetting.Compatibility:
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
				case FormScaleSetting.Filter:
				case FormScaleSetting.IOAudio:
				case FormScaleSetting.IOProtocol:
				case FormScaleSetting.Maintenance:
				case FormScaleSetting.Masse:
				case FormScaleSetting.MeasurementTime:
				case FormScaleSetting.SnifferLED:
				case FormScaleSetting.UnitsInterface:
				case FormScaleSetting.WarningToError:
				case FormScaleSetting.ZeroTime:
					text = "";
					Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.AmplifierService:
				case FormScaleSetting.AmplifierRange:
					text = StringRes.Get("Auto");
					break;
				case FormScaleSetting.DeviceSelection:
					text = StringRes.Get("Bus");
					break;
				case FormScaleSetting.FieldBusProfile:
					text = "NORTADEX";
					break;
				case FormScaleSetting.FlowControl:
					text = StringRes.Get("Flow_High");
					break;
				case FormScaleSetting.Scale:
				case FormScaleSetting.P3mode:
				case FormScaleSetting.P4mode:
					text = StringRes.Get("Log");
					break;
				case FormScaleSetting.StartStop:
					text = StringRes.Get("Stop");
					break;
				case FormScaleSetting.VAC_SNIF:
					text = StringRes.Get("SNIF");
					break;
				case FormScaleSetting.SnifferBeep:
					text = StringRes.Get("Trigger_btn");
					break;
				case FormScaleSetting.Messages:
				case FormScaleSetting.PeakHold:
				case FormScaleSetting.Recorder:
				case FormScaleSetting.AmplifierTest:
				case FormScaleSetting.Calibration:
				case FormScaleSetting.EcoBoost:
				case FormScaleSetting.Emission:
				case FormScaleSetting.LRCorrection:
				case FormScaleSetting.SearchMode:
				case FormScaleSetting.SnifferKey:
				case FormScaleSetting.SnifferMessages:
				case FormScaleSetting.TMP:
				case FormScaleSetting.Valves:
				case FormScaleSetting.Zero:
				case FormScaleSetting.ZeroSettings:
					text = StringRes.Get("On");
					break;
				case FormScaleSetting.AnodeVolt:
					// AnodeVolt switches this key between an edit label and an up arrow, based on
					// the consistency flag of AnodeVoltageMassA. The matching cases on
					// buttonSub2Right and buttonSub3Right use MassB and MassC.
					if (Param.AnodeVoltageMassA.bConsistent==true) text = StringRes.Get("Edit");
					else {
						text = "";
						Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					}
					break;
				case FormScaleSetting.Graph_view:
					text = "";
					// The graph view's second icon needs both pen and brush, unlike DrawQt on the
					// left key.
					Program.DrawBargraph(e,x,y,myPen,myBrush);
					break;
				case FormScaleSetting.ResetSetup:
				case FormScaleSetting.ResetHistory:
				case FormScaleSetting.ResetOpHours:
				case FormScaleSetting.ResetGlobal:
					// The four listed reset settings share one localized label here, and ResetUser
					// uses a different resource key.
					text = StringRes.Get("Reset_english");
					break;
				case FormScaleSetting.ResetUser:
					text = StringRes.Get("Reset_SUBbtn");
					break;
				case FormScaleSetting.SetAQmodeID:
				case FormScaleSetting.SLXLBit:
					text = "Set";
					break;
				default:
					text = "";
					break;
				}
				break;
			case "buttonSub2Left":
				// The arrow cases here pair with up arrows on buttonSub2Right for the same
				// settings. AnodeVolt is the exception: its right-hand partner may show an edit
				// label instead.
				switch (this.FormVersion) {
				case FormScaleSetting.Audio:
				case FormScaleSetting.PeakHold:
				case FormScaleSetting.Recorder:
				case FormScaleSetting.Scale:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.AmplifierService:
				case FormScaleSetting.MassTune:
				case FormScaleSetting.AmplifierRange:
				case FormScaleSetting.AnodeVolt:
				case FormScaleSetting.AOConfig:
				case FormScaleSetting.AOScale:
				case FormScaleSetting.Maintenance:
				case FormScaleSetting.MeasurementTime:
				case FormScaleSetting.SnifferLED:
				case FormScaleSetting.UnitsInterface:
				case FormScaleSetting.Valves:
				case FormScaleSetting.ZeroSettings:
					text = "";
					Program.ArrowDown(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.WarningToError:
					text = "";
					// WarningToError differs from the other down-arrow cases only by the extra
					// true argument. The matching up arrow on buttonSub2Right passes it too.
					Program.ArrowDown(e,x,y,myBrush,(bool) p.Tag,true);
					break;
				case FormScaleSetting.Graph_view:
				case FormScaleSetting.Messages:
				case FormScaleSetting.Calibration:
				case FormScaleSetting.SnifferKey:
					text = StringRes.Get("Off");
					break;
				case FormScaleSetting.TMP:
					// TMP shows one of two fixed numeric labels chosen by Param.IsAccu; the paired
					// buttonSub2Right shows a fixed "1000".
					if (Param.IsAccu == true) text = "1250";
					else text = "1500";
					break;
				default:
					text = "";
					break;
				}
				break;
			case "buttonSub2Right":
				switch (this.FormVersion) {
				case FormScaleSetting.Audio:
				case FormScaleSetting.PeakHold:
				case FormScaleSetting.Recorder:
				case FormScaleSetting.Scale:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.AmplifierService:
				case FormScaleSetting.MassTune:
				case FormScaleSetting.AmplifierRange:
				case FormScaleSetting.AOConfig:
				case FormScaleSetting.AOScale:
				case FormScaleSetting.Maintenance:
				case FormScaleSetting.MeasurementTime:
				case FormScaleSetting.SnifferLED:
				case FormScaleSetting.UnitsInterface:
				case FormScaleSetting.Valves:
				case FormScaleSetting.ZeroSettings:
					text = "";
					Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.WarningToError:
					text = "";
					Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag,true);
					break;
				case FormScaleSetting.Graph_view:
				case FormScaleSetting.Messages:
				case FormScaleSetting.Calibration:
				case FormScaleSetting.SnifferKey:
					text = StringRes.Get("On");
					break;
				case FormScaleSetting.AnodeVolt:
					if (Param.AnodeVoltageMassB.bConsistent==true) text = StringRes.Get("Edit");
					else {
						text = "";
						Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					}
					break;
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
					// The three I/O configuration settings show a localized INV label here but
					// arrows on the Sub1 and Sub3 keys.
					text = StringRes.Get("INV");
					break;
				case FormScaleSetting.IOAudio:
					text = StringRes.Get("SUBbtnTest");
					break;
				case FormScaleSetting.TMP:
					text = "1000";
					break;
				case FormScaleSetting.EcoBoost:
					text = StringRes.Get("Edit");
					break;
				case FormScaleSetting.ResetHistory:
					text = StringRes.Get("Reset_english");
					break;
				case FormScaleSetting.ResetUser:
					text = StringRes.Get("Reset_SUBbtn");
					break;
				case FormScaleSetting.Assistant:
					text = StringRes.Get("Accept_btn");
					break;
				default:
					text = "";
					break;
				}
				break;
			case "buttonSub3Left":
				// The third row is used by fewer settings. Arrow cases here pair with up arrows on
				// buttonSub3Right, except AnodeVolt, whose right-hand key depends on MassC
				// consistency.
				switch (this.FormVersion) {
				case FormScaleSetting.Scale:
				case FormScaleSetting.Messages:
				case FormScaleSetting.AmplifierRange:
					text = StringRes.Get("Off");
					break;
				case FormScaleSetting.LimitDSP:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.AnodeVolt:
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
				case FormScaleSetting.IOAudio:
				case FormScaleSetting.UnitsInterface:
					text = "";
					Program.ArrowDown(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.Recorder:
					text = StringRes.Get("USB");
					break;
				case FormScaleSetting.TMP:
					text = StringRes.Get("Temp");
					break;
				default:
					text = "";
					break;
				}
				break;
			case "buttonSub3Right":
				switch (this.FormVersion) {
				case FormScaleSetting.LimitDSP:
				case FormScaleSetting.UnitsDisp:
				case FormScaleSetting.Warnings:
				case FormScaleSetting.DIConfig:
				case FormScaleSetting.DOConfig:
				case FormScaleSetting.DO16Config:
				case FormScaleSetting.IOAudio:
				case FormScaleSetting.UnitsInterface:
					text = "";
					Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					break;
				case FormScaleSetting.Scale:
				case FormScaleSetting.Messages:
				case FormScaleSetting.AmplifierRange:
				case FormScaleSetting.TMP:
					text = StringRes.Get("On");
					break;
				case FormScaleSetting.Recorder:
					text = StringRes.Get("Internal");
					break;
				case FormScaleSetting.AnodeVolt:
					// This follows the same rule as the MassA and MassB cases: an edit label when
					// consistent, otherwise an up arrow.
					if (Param.AnodeVoltageMassC.bConsistent==true) text = StringRes.Get("Edit");
					else {
						text = "";
						Program.ArrowUp(e,x,y,myBrush,(bool) p.Tag);
					}
					break;
				case FormScaleSetting.Maintenance:
					text = StringRes.Get("Done");
					break;
				case FormScaleSetting.ResetUser:
					text = StringRes.Get("Reset_SUBbtn");
					break;
				default:
					text = "";
					break;
				}
				break;
			}

			// An empty text means either a glyph was already drawn or the control has no caption
			// for this setting.
			if (text != "") {
				// Calculate Sizes
				Program.fsize FontSize = Program.CalculateFontSize(e.Graphics,Program.drawFont_Bold,Program.fsize.pt16,text,y_off);
				Font myFont = Program.drawFont_Bold[(int) FontSize];
				// A highlighted control gets the next font size up by incrementing the enum. This
				// relies on drawFont_Bold having an entry one step above the size just chosen.
				if ((bool) p.Tag == true) { FontSize++; myFont = Program.drawFont_Bold[(int) FontSize]; };

				// The shadow is drawn first, 1 pixel right and down, so the coloured text drawn
				// second lands on top; swapping the two calls would bury the text under its
				// shadow.
				e.Graphics.DrawString(text,myFont,Program.SB_ButtonTextShadow,x+1,y+1,Program.strFormatCenterCenter);
				e.Graphics.DrawString(text,myFont,myBrush,x,y,Program.strFormatCenterCenter);
			}
			// This closes the SuspendLayout made at the start of the method.
			this.ResumeLayout();
		}
	}
}
