/*
 * Handles the three bottom picture-box keys and the six sub buttons of the scale form. Every Paint
 * event is passed to write_text_to_button along with its own control, and each MouseDown stores
 * true in the control's Tag, swaps in the highlighted image and repaints at once. Releasing the
 * left key restores its plain image and opens a modal help dialog. The help text key depends on
 * FormVersion and on Param.IsSlimFast or Param.IsZenridor. Releasing the middle key undoes live
 * changes for some settings by restoring saved values and queuing write commands through
 * FormMain.WriteCommand2Queue, and then cancels the form by setting DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LDS3000RC
{
	public partial class FormScale : System.Windows.Forms.Form
	{
		//****************************************************************************
		private void pictureBoxLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Each Paint handler draws its caption through the shared write_text_to_button,
			// passing its control explicitly so that one routine serves all nine keys.
			write_text_to_button(e,pictureBoxLeft);
		}
		//****************************************************************************
		private void pictureBoxMiddle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,pictureBoxMiddle);
		}
		//****************************************************************************
		private void pictureBoxRight_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,pictureBoxRight);
		}
		//****************************************************************************
		private void buttonSub1Left_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub1Left);
		}
		//****************************************************************************
		private void buttonSub1Right_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub1Right);
		}
		//****************************************************************************
		private void buttonSub2Left_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub2Left);
		}
		//****************************************************************************
		private void buttonSub2Right_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub2Right);
		}
		//****************************************************************************
		private void buttonSub3Left_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub3Left);
		}
		//****************************************************************************
		private void buttonSub3Right_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			write_text_to_button(e,buttonSub3Right);
		}
		//****************************************************************************
		private void pictureBoxLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Tag holds a bool pressed flag for the key; it is set true here and set back to false
			// in the matching MouseUp.
			pictureBoxLeft.Tag   = true;
			pictureBoxLeft.Image = Program.MeasButtonLeftHL;
			// Refresh repaints synchronously, so the highlighted image appears while the key is
			// held instead of at the next idle paint.
			pictureBoxLeft.Refresh();
		}

		/// <summary>
		/// Chooses a help text key from FormVersion, and for several settings Param.IsSlimFast
		/// selects the _LDS800 variant. Example: FormVersion Filter with IsSlimFast true opens
		/// HELP_FILTER_LDS800, and with it false opens HELP_FILTER.
		/// </summary>
		private void pictureBoxLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pictureBoxLeft.Tag   = false;
			pictureBoxLeft.Image = Program.MeasButtonLeft;
			// Stays null for every setting without help text, so no dialog opens for them. This
			// covers the empty cases at the end of the switch and any FormVersion the switch does
			// not list.
			FormHelp frmHelp     = null;
			
			switch ( FormVersion )
			{
			   case FormScaleSetting.Audio:
                  frmHelp = new FormHelp(frmMain, "HELP_VOLUME");
				  break;
			   case FormScaleSetting.Power:
				  frmHelp = new FormHelp(frmMain, "HELP_POWER");
				  break;
			   case FormScaleSetting.Recorder:
				  frmHelp = new FormHelp(frmMain, "HELP_RECORDER");
				  break;
				case FormScaleSetting.Scale:
					frmHelp = new FormHelp(frmMain, "HELP_SCALE");
					break;
				case FormScaleSetting.TimeBase:
					frmHelp = new FormHelp(frmMain, "HELP_TIME_AXIS");
					break;
				case FormScaleSetting.Filter:
					if (Param.IsSlimFast)
					  frmHelp = new FormHelp(frmMain, "HELP_FILTER_LDS800");
					else
					  frmHelp = new FormHelp(frmMain, "HELP_FILTER");
					break;
				case FormScaleSetting.Calibration:
					frmHelp = new FormHelp(frmMain, "HELP_CAL_REQUEST");
					break;
				case FormScaleSetting.Masse:
					// When Param.IsZenridor is set, no mass help is shown, so frmHelp stays null and
					// no dialog opens.
					if (!Param.IsZenridor)
					  frmHelp = new FormHelp(frmMain, "HELP_MASS");
					break;
				case FormScaleSetting.IOProtocol:
					if (Param.IsSlimFast)
					  frmHelp = new FormHelp(frmMain, "HELP_PROTOCOL_LDS800");
					else
					  frmHelp = new FormHelp(frmMain, "HELP_PROTOCOL");
					break;
				case FormScaleSetting.AOConfig:
					frmHelp = new FormHelp(frmMain, "HELP_AO_CONFIG");
					break;
				case FormScaleSetting.AOScale:
					frmHelp = new FormHelp(frmMain, "HELP_AO_SCALE");
					break;
				case FormScaleSetting.AutoStandby:
					frmHelp = new FormHelp(frmMain, "HELP_AUTO_STANDBY");
					break;
				case FormScaleSetting.CalMate:
					frmHelp = new FormHelp(frmMain, "HELP_CALMATE_MODE");
					break;
				case FormScaleSetting.DIConfig:
					// The IsSlimFast check comes before IsZenridor, so if both flags are set, the
					// LDS800 text is the one shown.
					if (Param.IsSlimFast)
					   frmHelp = new FormHelp(frmMain, "HELP_DI_CONFIG_LDS800");
					else if ( Param.IsZenridor )
					   frmHelp = new FormHelp( frmMain, "HELP_DI_CONFIG_ARNOVA" );
					else
					   frmHelp = new FormHelp(frmMain, "HELP_DI_CONFIG");
					break;
				case FormScaleSetting.DOConfig:
					if (Param.IsSlimFast)
					   frmHelp = new FormHelp(frmMain, "HELP_DO_CONFIG_LDS800");
					else
					   frmHelp = new FormHelp(frmMain, "HELP_DO_CONFIG");
					break;
				// DO16Config reuses the same help keys as DOConfig.
				case FormScaleSetting.DO16Config:
					if (Param.IsSlimFast)
					   frmHelp = new FormHelp(frmMain, "HELP_DO_CONFIG_LDS800");
					else
					   frmHelp = new FormHelp(frmMain, "HELP_DO_CONFIG");
					break;
				case FormScaleSetting.Compatibility:
					frmHelp = new FormHelp(frmMain, "HELP_COMPATIBILITY");
					break;
				case FormScaleSetting.FlowControl:
					frmHelp = new FormHelp(frmMain, "HELP_FLOW");
					break;
				case FormScaleSetting.LRCorrection:
					if (Param.IsSlimFast)
					   frmHelp = new FormHelp(frmMain, "HELP_LR_CORRECTION_LDS800");
					else
					   frmHelp = new FormHelp(frmMain, "HELP_LR_CORRECTION");
					break;
				case FormScaleSetting.TMP:
					if (Param.IsSlimFast)
					   frmHelp = new FormHelp(frmMain, "HELP_TMP_LDS800");
					else
					   frmHelp = new FormHelp(frmMain, "HELP_TMP");
					break;
				case FormScaleSetting.SnifferLED:
					frmHelp = new FormHelp(frmMain, "HELP_SNIFFER_LED");
					break;
				case FormScaleSetting.StartStop:
					if (Param.IsSlimFast)
					  frmHelp = new FormHelp(frmMain, "HELP_START_STOP_LDS800");
					else
					  frmHelp = new FormHelp(frmMain, "HELP_START_STOP");
					break;
				case FormScaleSetting.VAC_SNIF:
					frmHelp = new FormHelp(frmMain, "HELP_OP_MODE");
					break;
				case FormScaleSetting.Valves:
					if (Param.IsSlimFast)
					  frmHelp = new FormHelp(frmMain, "HELP_VALVES_LDS800");
					else
					  frmHelp = new FormHelp(frmMain, "HELP_VALVES");
					break;
				case FormScaleSetting.WarningToError:
					frmHelp = new FormHelp(frmMain, "HELP_WARNING_TO_ERROR");
					break;
				case FormScaleSetting.ZeroSettings:
					if (Param.IsSlimFast)
					  frmHelp = new FormHelp(frmMain, "HELP_ZERO_SETTINGS_LDS800");
					else
					  frmHelp = new FormHelp(frmMain, "HELP_ZERO_SETTINGS");
					break;
				case FormScaleSetting.ZeroTime:
					frmHelp = new FormHelp(frmMain, "HELP_ZERO_TIME");
					break;
                case FormScaleSetting.FieldBusProfile:
                    frmHelp = new FormHelp(frmMain, "HELP_FIELD_BUS_PROFILE");
                    break;
                case FormScaleSetting.Assistant:
					frmHelp = new FormHelp(frmMain, "HELP_ASSISTANT_AQ");
					break;
				// FormScale special forms
				case FormScaleSetting.ActiveEquiGas:
					// These settings have no help text; each case only breaks and leaves frmHelp
					// null.
					break;
				case FormScaleSetting.EquiGasListConfig:
					break;
				case FormScaleSetting.MeasuringGasMass:
					break;
				case FormScaleSetting.AmplifierRange:
					break;
				case FormScaleSetting.AmplifierRangeTime:
					break;
				case FormScaleSetting.AmplifierTest:
					break;
				case FormScaleSetting.AnodeVolt:
					break;
				case FormScaleSetting.Cathode:
					break;
				case FormScaleSetting.DeviceSelection:
					break;
				case FormScaleSetting.EcoBoost:
					break;
				case FormScaleSetting.Emission:
					break;
				case FormScaleSetting.IOAudio:
					break;
				case FormScaleSetting.Maintenance:
					break;
				case FormScaleSetting.MeasurementTime:
					break;
				case FormScaleSetting.P3mode:
					break;
				case FormScaleSetting.P4mode:
					break;
                case FormScaleSetting.SearchMode:
                    break;
				case FormScaleSetting.SnifferBeep:
					break;
				case FormScaleSetting.SnifferKey:
					break;
				case FormScaleSetting.SnifferMessages:
					break;
				case FormScaleSetting.UnitsInterface:
					break;
				case FormScaleSetting.Zero:
					break;
			}
			
			if (frmHelp != null) 
			{
				// Help formular anzeigen
				frmHelp.ShowDialog();
				// ShowDialog blocks until the help form closes, and a form shown modally is not
				// disposed on close, so it is released here explicitly.
				frmHelp.Dispose();
			}

			// Repaints with the plain image assigned at the top of the handler, after any help
			// dialog has closed.
			pictureBoxLeft.Refresh();
		}

		private void pictureBoxMiddle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pictureBoxMiddle.Tag   = true;
			pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;
			pictureBoxMiddle.Refresh();
		}

		/// <summary>
		/// Acts as the cancel key. Some settings are written to the device while they are being
		/// edited. For those, the value saved earlier in a *Sav field is put back and a fast write
		/// is queued, so the device returns to its prior state before the form is cancelled.
		/// </summary>
		private void pictureBoxMiddle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pictureBoxMiddle.Tag   = false;
			pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			
			switch ( FormVersion )
			{
			   case FormScaleSetting.Audio:
				   // Reapplies the stored Settings.VolumeRC as the current volume, which discards
				   // any level tried out on this form.
				   AudioAlarm.setVolume_0_15( Settings.VolumeRC );
                   break;
			   case FormScaleSetting.Brightness:
				   // Reapplies the stored Settings.BackLightLevel to the backlight.
				   Program.SetBacklightLevel( Settings.BackLightLevel );
                   break;
			   case FormScaleSetting.LimitDSP:
				   // Only the update timer is stopped for this setting; no value is restored.
				   timerUpdate.Enabled = false;
				   break;
			   case FormScaleSetting.AmplifierService:
				   // The timer is stopped first so that its Tick handler no longer runs while the
				   // saved values are written back.
				   timerUpdate.Enabled = false;
                   Param.AmplifierControlLocation.ValSet[0] = AmplifierControlLocationSav;
				   FormMain.WriteCommand2Queue(Param.AmplifierControlLocation.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST );
				   // The range is restored only when the saved control location is 0, and its
				   // write is queued after the location write. Example: with
				   // AmplifierControlLocationSav 0, two writes are queued; with any other value,
				   // only the location write is queued.
				   if ( AmplifierControlLocationSav == (byte) 0 )
				   {
					   Param.AmplifierRange.ValSet[0] = AmplifierRangeSav;
					   FormMain.WriteCommand2Queue( Param.AmplifierRange.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST );
				   }
				   break;
			   case FormScaleSetting.MassTune:
				   timerUpdate.Enabled = false;
				   // The anode voltage reset runs before the saved mass value is put back and
				   // queued.
				   AnodeVoltageResetOnEsc();
				   Param.Mass.ValSet[0] = MassValueSav;
				   FormMain.WriteCommand2Queue( Param.Mass.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST );
				   break;
			   case FormScaleSetting.Assistant:
				   timerUpdate.Enabled = false;
				   break;
		      case FormScaleSetting.SnifferLED:
                   // LED brightness is restored without stopping the timer, unlike the cases
                   // above.
                   Param.SnifferLEDBrightness.ValSet[0] = SnifferLEDBrightnessSav;
				   FormMain.WriteCommand2Queue(Param.SnifferLEDBrightness.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST );
				   break;
				// Graph_view and Language need nothing restored; the form is simply cancelled.
				case FormScaleSetting.Graph_view:
					break;
				case FormScaleSetting.Language:
					break;
			}
			
			// Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog then
			// returns Cancel to its caller.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void pictureBoxRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same press handling as the other two keys: pressed flag in Tag, highlighted image,
			// and an immediate repaint.
			pictureBoxRight.Tag   = true;
			pictureBoxRight.Image = Program.MeasButtonRightHL;
			pictureBoxRight.Refresh();
		}
	
	}
}
