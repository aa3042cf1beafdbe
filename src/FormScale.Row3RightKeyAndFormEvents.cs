/*
 * Handles the release of the third row's right-hand button on a settings screen whose content
 * depends on FormVersion, along with the row highlight helpers, key forwarding, close cleanup and
 * the load-time assistant. For most settings the button either steps a value up by one within its
 * maximum, refreshes labelSubValue3 and calls CheckSetUserLevel, or selects the row's right-hand
 * option through HighlightButtonSubRight. Each button's Tag holds a bool marking the selected
 * side, and it is always set together with the matching normal or highlighted image. On load, the
 * Assistant variant chains modal dialogs, derives a recommended measurement time and starts
 * timerUpdate. Closing stops that timer and lowers FormMain.FormCounter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LDS3000RC
{
	public partial class FormScale : System.Windows.Forms.Form
	{
    private void buttonSub3Right_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Tag false with the normal image clears the pressed look; cases that select the right-hand
      // option set it again through HighlightButtonSubRight.
      buttonSub3Right.Tag = false;
      buttonSub3Right.Image = Program.MenuButton;

      switch (FormVersion)
      {
        case FormScaleSetting.LimitDSP:
          {
            // Steps up by one and stops at Settings.LowLimitDecade_Max, so at the maximum a press
            // changes nothing. The singular resource is used only for 1, so going from 1 to 2
            // shows "2 " followed by the plural text.
            if (LimitLowSav < Settings.LowLimitDecade_Max)
            {
              LimitLowSav++;
              labelSubValue3.Text = String.Format("{0:D} ", LimitLowSav) + (LimitLowSav == 1 ? StringRes.Get("Decade") : StringRes.Get("Decades"));
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.Messages:
          {
            labelSubValue3.Text = "On";
            HighlightButtonSubRight(ParaRow.ROW_3);
            break;
          }
        // These settings give this button no action, so only the Refresh at the end runs.
        case FormScaleSetting.Power:
        case FormScaleSetting.PeakHold:
        case FormScaleSetting.TimeBase:
        case FormScaleSetting.VolumeUnitDisp:
        case FormScaleSetting.ResetSetup:
          {
            break;
          }
        case FormScaleSetting.Recorder:
          {
            labelSubValue3.Text = "INT";
            HighlightButtonSubRight(ParaRow.ROW_3);
            break;
          }
        case FormScaleSetting.Scale:
          {
            labelSubValue3.Text = "On";
            HighlightButtonSubRight(ParaRow.ROW_3);
            break;
          }
        case FormScaleSetting.UnitsDisp:
          {
            // The bound is the last index of PressureUnitString, which keeps the lookup below in
            // range.
            if (PressureUnitSav < CalculateUnit.PressureUnitString.Length - 1)
            {
              PressureUnitSav++;
              labelSubValue3.Text = CalculateUnit.PressureUnitString[PressureUnitSav];
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.UnitsInterface:
          {
            // Writes the parameter's set value directly, while the UnitsDisp case edits the saved
            // copy PressureUnitSav.
            if (Param.PressureUnit.ValSet[0] < Param.PressureUnit.Max)
            {
              Param.PressureUnit.ValSet[0]++;
              labelSubValue3.Text = CalculateUnit.PressureUnitString[Param.PressureUnit.ValSet[0]];
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.Warnings:
          {
            if (ErrorInfoUser2Sav < Settings.ErrorInfoLevel2_Max)
            {
              ErrorInfoUser2Sav++;
              // The level number is cast to FormMain.ErrorInfoLevel, and that enum name serves as
              // the resource key for the label.
              labelSubValue3.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser2Sav).ToString());
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.ResetUser:
          {
            // Access settings are reset only after the user confirms with OK, and a second box
            // then reports completion.
            if (FormMsg.ShowBox("Message", StringRes.Get("MSG_Control_unit_access"), true) == DialogResult.OK)
            {
              Settings.ResetSettingsAccessToDefault();
              FormMsg.ShowBox("Message", StringRes.Get("MSG_Reset_done"), false);
            }
            break;
          }
        case FormScaleSetting.TMP:
          {
            Param.TMPFanOutput.ValSet[0] = 0;
            HighlightButtonSubRight(ParaRow.ROW_3);
            break;
          }
        case FormScaleSetting.AmplifierRange:
          {
            Param.AmplifierAlternatingMonitoring.ValSet[0] = 1;
            HighlightButtonSubRight(ParaRow.ROW_3);
            break;
          }
        case FormScaleSetting.AnodeVolt:
          {
            // If AnodeVoltageMassC is consistent, its value is edited in a FormTrigLev dialog and
            // the label is read back after the dialog closes. Otherwise AnodeVoltageM4 goes up one
            // volt and is shown with three digits, so 84 becomes "085V".
            if (Param.AnodeVoltageMassC.bConsistent == true)
            {
              FormTrigLev frmTrigLev = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.AnodeVoltageMassC);
              frmTrigLev.ShowDialog();
              frmTrigLev.Dispose();
              labelSubValue3.Text = Subroutines.FloatToString(Param.AnodeVoltageMassC.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
            }
            else
            {
              if (Param.AnodeVoltageM4.ValSet[0] < Param.AnodeVoltageM4.Max)
              {
                Param.AnodeVoltageM4.ValSet[0]++;
                labelSubValue3.Text = Param.AnodeVoltageM4.ValSet[0].ToString("000") + "V";
                CheckSetUserLevel();
              }
            }
            break;
          }
        case FormScaleSetting.DIConfig:
          {
            // PLCNumber is a zero-based index over inputs 0 to 9 and is shown one-based, so index
            // 3 displays "4".
            if (PLCNumber < 9)
            {
              PLCNumber++;

              // The sign of the stored entry encodes inversion and its absolute value is the
              // function code, so -3 means inverted function 3.
              if (Param.IOPLCInputConfig.ValSet[PLCNumber] < 0)
                PLCinv = true;
              else
                PLCinv = false;

              Param.IOPLCInputConfigValues IOPLCInputConfig =
                (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.ValSet[PLCNumber]);
              labelSubValue1.Text = Param.IOPLCInputConfig_GetName(IOPLCInputConfig);

              // Sets row 2's right-hand button directly so that row 2 shows the inversion state of
              // the channel just selected.
              if (PLCinv == true)
              {
                labelSubValue2.Text = StringRes.Get("Inverse");
                buttonSub2Right.Tag = true;
                buttonSub2Right.Image = Program.MenuButtonHL;
              }
              else
              {
                labelSubValue2.Text = StringRes.Get("Normal");
                buttonSub2Right.Tag = false;
                buttonSub2Right.Image = Program.MenuButton;
              }
              labelSubValue3.Text = String.Format("{0:d}", PLCNumber + 1);
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.DOConfig:
          {
            // Same stepping as DIConfig over outputs 0 to 7; the name comes from the enum's
            // ToString used as a resource key.
            if (PLCNumber < 7)
            {
              PLCNumber++;

              if (Param.IOPLCOutputConfig.ValSet[PLCNumber] < 0)
                PLCinv = true;
              else
                PLCinv = false;

              Param.IOPLCOutputConfigValues IOPLCOutputConfig =
                (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.ValSet[PLCNumber]);
              labelSubValue1.Text = StringRes.Get(IOPLCOutputConfig.ToString());

              if (PLCinv == true)
              {
                labelSubValue2.Text = StringRes.Get("Inverse");
                buttonSub2Right.Tag = true;
                buttonSub2Right.Image = Program.MenuButtonHL;
              }
              else
              {
                labelSubValue2.Text = StringRes.Get("Normal");
                buttonSub2Right.Tag = false;
                buttonSub2Right.Image = Program.MenuButton;
              }
              labelSubValue3.Text = String.Format("{0:d}", PLCNumber + 1);
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.DO16Config:
          {
            // Same stepping over the sixteen entries, 0 to 15, of IOPLC16OutputConfig.
            if (PLCNumber < 15)
            {
              PLCNumber++;

              if (Param.IOPLC16OutputConfig.ValSet[PLCNumber] < 0)
                PLCinv = true;
              else
                PLCinv = false;

              Param.IOPLCOutputConfigValues IOPLC16OutputConfig =
                (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.ValSet[PLCNumber]);
              labelSubValue1.Text = StringRes.Get(IOPLC16OutputConfig.ToString());

              if (PLCinv == true)
              {
                labelSubValue2.Text = StringRes.Get("Inverse");
                buttonSub2Right.Tag = true;
                buttonSub2Right.Image = Program.MenuButtonHL;
              }
              else
              {
                labelSubValue2.Text = StringRes.Get("Normal");
                buttonSub2Right.Tag = false;
                buttonSub2Right.Image = Program.MenuButton;
              }
              labelSubValue3.Text = String.Format("{0:d}", PLCNumber + 1);
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.IOAudio:
          {
            // Steps the audio alarm type up to its Max; the enum name of the new value is the
            // resource key for the label.
            if (Param.AudioAlarmType.ValSet[0] < Param.AudioAlarmType.Max)
            {
              Param.AudioAlarmType.ValSet[0]++;
              labelSubValue3.Text = StringRes.Get(((Param.AudioAlarmTypeValues)Param.AudioAlarmType.ValSet[0]).ToString());
              CheckSetUserLevel();
            }
            break;
          }
        case FormScaleSetting.Maintenance:
          {
            // After confirmation, stores MaintenanceType in SetMaintenance and queues its write
            // command in FAST mode.
            if (FormMsg.ShowBox("Message", StringRes.Get("MSG_MaintenanceWorkDone"), true) == DialogResult.OK)
            {
              Param.SetMaintenance.ValSet[0] = MaintenanceType;
              FormMain.WriteCommand2Queue(Param.SetMaintenance.CmdNo,FormMain.CmdCodes.WRITE_VALUE,FormMain.CmdModes.FAST);
            }
            break;
          }
      }
      // Redraws the button at once with whichever image the cases above left on it.
      buttonSub3Right.Refresh();
    }

		/// <summary>
		/// Marks the left button of the given row as selected and clears the right one, so only one
		/// side of a row shows as chosen; any other row value changes nothing.
		/// </summary>
		private void HighlightButtonSubLeft(ParaRow row)
		{
			switch (row)
			{
        case ParaRow.ROW_1:
          buttonSub1Left.Tag = true;
          buttonSub1Left.Image = Program.MenuButtonHL;
          buttonSub1Right.Tag = false;
          buttonSub1Right.Image = Program.MenuButton;
          break;
        case ParaRow.ROW_2:
          buttonSub2Left.Tag = true;
          buttonSub2Left.Image = Program.MenuButtonHL;
          buttonSub2Right.Tag = false;
          buttonSub2Right.Image = Program.MenuButton;
          break;
        case ParaRow.ROW_3:
          buttonSub3Left.Tag = true;
          buttonSub3Left.Image = Program.MenuButtonHL;
          buttonSub3Right.Tag = false;
          buttonSub3Right.Image = Program.MenuButton;
          break;
			}
		}

    /// <summary>
    /// Mirror of HighlightButtonSubLeft: selects the right-hand button of the row and clears the
    /// left one.
    /// </summary>
    private void HighlightButtonSubRight(ParaRow row)
    {
      switch (row)
      {
        case ParaRow.ROW_1:
          buttonSub1Right.Tag = true;
          buttonSub1Right.Image = Program.MenuButtonHL;
          buttonSub1Left.Tag = false;
          buttonSub1Left.Image = Program.MenuButton;
          break;
        case ParaRow.ROW_2:
          buttonSub2Right.Tag = true;
          buttonSub2Right.Image = Program.MenuButtonHL;
          buttonSub2Left.Tag = false;
          buttonSub2Left.Image = Program.MenuButton;
          break;
        case ParaRow.ROW_3:
          buttonSub3Right.Tag = true;
          buttonSub3Right.Image = Program.MenuButtonHL;
          buttonSub3Left.Tag = false;
          buttonSub3Left.Image = Program.MenuButton;
          break;
      }
    }

		/// <summary>
		/// Forwards keys to the main form's handler, so keys act as they do there while this form
		/// has focus.
		/// </summary>
		private void FormScale_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			frmMain.FormMain_KeyPress(sender, e);
		}

		private void FormScale_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			frmMain.FormMain_KeyUp(sender, e);
		}
		
		/// <summary>
		/// Stopping the timer prevents updates after closing; FormCounter is lowered only when it
		/// is positive, so it never drops below zero.
		/// </summary>
		private void FormScale_Closed(object sender, System.EventArgs e)
		{
			timerUpdate.Enabled = false;
      Program.AudioSettingsActive = false;
			if (FormMain.FormCounter > 0) FormMain.FormCounter--;
		}

    /// <summary>
    /// For Assistant, four modal steps run in order: chamber volume, trigger 1, mass selection in a
    /// nested FormScale, then the gas percentage for that mass. Any result other than OK ends the
    /// chain and sets bExit.
    /// </summary>
    private void FormScale_Load(object sender, System.EventArgs e)
    {
      FormTrigLev trigLevDialog;
      FormScale scaleDialog;
    	DialogResult dialogResult;
    	Boolean bExit = false;
    	float Volume;

      if (FormVersion == FormScaleSetting.Assistant)
      {
        trigLevDialog = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.ChamberVolume);
        dialogResult = trigLevDialog.ShowDialog();
        if (dialogResult == DialogResult.OK)
        {
        	trigLevDialog.Dispose();
          trigLevDialog = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.Trigger1);
        	dialogResult = trigLevDialog.ShowDialog();
        	if (dialogResult == DialogResult.OK)
        	{
        		trigLevDialog.Dispose();
            scaleDialog = new FormScale(frmMain, FormScaleSetting.Masse, FormMain.UserLevel.LEVEL3_INTEGRATOR);
	          dialogResult = scaleDialog.ShowDialog();
	          if (dialogResult == DialogResult.OK)
	          {
	          	// The setting is offset from GasPercentage_M2 by the mass array index, which opens
	          	// the gas percentage entry for the selected mass.
	          	trigLevDialog = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.GasPercentage_M2 + 
			           Param.GetMassArrayIndexFromValue(Param.Mass.ValSet[0]));
	          	dialogResult = trigLevDialog.ShowDialog();
	          	if (dialogResult == DialogResult.OK)
	          	{
			        	// The time is 100 times a mass factor, divided by the gas percentage,
			        	// times chamber volume, divided by the trigger value, times 1000. For
			        	// example, MASS_B with percentage 10, volume 1 and trigger 1e-6 gives
			        	// 100·5e-7/10·1/1e-6·1000 = 5000.
			        	Volume = 100f;
			          switch (Param.GetMassIndexFromValue(Param.Mass.ValSet[0]))
								{
									case Param.MassIndex.MASS_A :
									{
					        	Volume *= 2.5e-08f;
		        				Volume /= Param.GasPercentage.ValSet[0];
						        break;				
									}
									case Param.MassIndex.MASS_B :
									{
					        	Volume *= 5e-07f;
					        	Volume /= Param.GasPercentage.ValSet[1];
						        break;				
									}
									case Param.MassIndex.MASS_C :
									// Any mass index other than A or B uses the MASS_C factor and
									// the third percentage.
									default:
					        {
					        	Volume *= 5e-07f;
		        				Volume /= Param.GasPercentage.ValSet[2];
						        break;				
					        }

				        }
				        Volume *= Param.ChamberVolume.Val[0];
						    Volume /= Param.TriggerMBARLS.Val[0];
						    Volume *= 1000f;

			        	// Clamped first because Convert.ToUInt16 throws OverflowException above
			        	// 65535; the conversion also rounds to the nearest integer.
			        	if (Volume > UInt16.MaxValue)
			        		Volume = UInt16.MaxValue;

			        	RecommendedMeasurementTime = Convert.ToUInt16(Volume);	

			        	// Values below the minimum are raised to it. Above the maximum the label
			        	// shows ">max s" and buttonSub2Right is left unchanged; otherwise the time
			        	// is shown and that button is enabled.
			        	if (RecommendedMeasurementTime < Param.MeasurementTime.Min)
			        		RecommendedMeasurementTime = Param.MeasurementTime.Min;

			        	if (RecommendedMeasurementTime > Param.MeasurementTime.Max)
			        	{
			        		labelSubValue2.Text = String.Format(">{0:D}s", Param.MeasurementTime.Max);
			        	}
			        	else
			        	{
			        		labelSubValue2.Text = String.Format("{0:D}s", RecommendedMeasurementTime);
								  buttonSub2Right.Enabled = true;
			        	}		        			        		

			        	// The timer starts only when every dialog in the chain was confirmed.
			        	timerUpdate.Enabled = true;
	          	}
	          	else
	          		bExit = true;
        		}
        		else
        			bExit = true;
						// The nested scale dialog is disposed whatever its result, once the
						// trigger step has succeeded.
						scaleDialog.Dispose();
          }
          else
          	bExit = true;
        }
        else
        	bExit = true;
        // trigLevDialog always holds the last FormTrigLev created on whichever path was taken; the earlier
        // instances were disposed before trigLevDialog was reassigned.
        trigLevDialog.Dispose();
      }

      // An Abort result tells the caller that the assistant did not finish.
      if (bExit == true)
	      this.DialogResult = DialogResult.Abort;
    }
  }
}
