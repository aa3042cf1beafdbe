/*
 * Repeats the nudge buttons' action while one is held down, at a fixed rate. Each timer tick
 * checks the form's current mode (FormVersion) and reads the matching left/right buttons' Tag as a
 * bool pressed flag. For each flag that is true, it moves the related value one coarse step toward
 * its bound, stores it and refreshes the display. Values live in Param or in the form's
 * anode-voltage fields, so the next tick continues from where this one stopped.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LDS3000RC
{
	public partial class FormScale : Form
	{
        private void timerLongPress_Tick(object sender, EventArgs e)
        {
            // Reset on every tick, so from this tick on the repeats fire every 200 ms, whatever
            // interval the timer was started with.
            timerLongPress.Interval = 200;
            // Modes without a case here do nothing on a tick apart from the interval reset.
            switch (FormVersion)
            {
                case FormScaleSetting.MassTune:
                    // Left and right are tested independently, so if both Tags are true, one tick
                    // applies a step down and then a step up.
                    if ((bool)buttonSub2Left.Tag)
                    {
                        // Zenridor units keep a separate float voltage shown with one decimal;
                        // other units use the integer fields.
                        if (Param.IsZenridor)
                        {
                            // Steps of 10 never pass the minimum: with a Min of 0, a value of 15
                            // becomes 5, and a value of 8 is set straight to 0. Once at the
                            // minimum, nothing is sent or redrawn.
                            if (AnodeVoltageFloatValue > AnodeVoltageFloatValueMin)
                            {
                                if (AnodeVoltageFloatValue > AnodeVoltageFloatValueMin + 10)
                                {
                                    AnodeVoltageFloatValue -= 10;
                                }
                                else
                                {
                                    AnodeVoltageFloatValue = AnodeVoltageFloatValueMin;
                                }
                                // Sends the new voltage together with the current mass setpoint,
                                // ValSet[0].
                                AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageFloatValue);
                                labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";
                            }
                        }
                        else
                        {
                            // Same clamped step of 10 as the float branch, but on the integer
                            // fields, displayed as three whole digits.
                            if (AnodeVoltageValue > AnodeVoltageValueMin)
                            {
                                if (AnodeVoltageValue > AnodeVoltageValueMin + 10)
                                {
                                    AnodeVoltageValue -= 10;
                                }
                                else
                                {
                                    AnodeVoltageValue = AnodeVoltageValueMin;
                                }
                                AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageValue);
                                labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";
                            }
                        }
                    }
                    if ((bool)buttonSub2Right.Tag)
                    {
                        if (Param.IsZenridor)
                        {
                            // Mirror of the decrease: a value within 10 of the max is pinned to
                            // the max rather than overshooting.
                            if (AnodeVoltageFloatValue < AnodeVoltageFloatValueMax)
                            {
                                if (AnodeVoltageFloatValue < AnodeVoltageFloatValueMax - 10)
                                {
                                    AnodeVoltageFloatValue += 10;
                                }
                                else
                                {
                                    AnodeVoltageFloatValue = AnodeVoltageFloatValueMax;
                                }
                                AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageFloatValue);
                                labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";
                            }
                        }
                        else
                        {
                            if (AnodeVoltageValue < AnodeVoltageValueMax)
                            {
                                if (AnodeVoltageValue < AnodeVoltageValueMax - 10)
                                {
                                    AnodeVoltageValue += 10;
                                }
                                else
                                {
                                    AnodeVoltageValue = AnodeVoltageValueMax;
                                }
                                AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageValue);
                                labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";
                            }
                        }
                    }
                    break;
                // Assistant falls through and adjusts measurement time exactly like the
                // MeasurementTime mode.
                case FormScaleSetting.Assistant:
                case FormScaleSetting.MeasurementTime:
                    // Measurement time uses the first sub-row buttons, not the second, unlike the
                    // voltage case.
                    if ((bool)buttonSub1Left.Tag)
                    {
                        if (Param.MeasurementTime.ValSet[0] > Param.MeasurementTime.Min)
                        {
                            if (Param.MeasurementTime.ValSet[0] > Param.MeasurementTime.Min + 10)
                            {
                                Param.MeasurementTime.ValSet[0] -= 10;
                            }
                            else
                            {
                                Param.MeasurementTime.ValSet[0] = Param.MeasurementTime.Min;
                            }
                            // The "D" format specifier accepts only integral types, so ValSet
                            // elements here must be integers or formatting throws.
                            labelSubValue1.Text = string.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                        }
                    }
                    if ((bool)buttonSub1Right.Tag)
                    {
                        if (Param.MeasurementTime.ValSet[0] < Param.MeasurementTime.Max)
                        {
                            if (Param.MeasurementTime.ValSet[0] < Param.MeasurementTime.Max - 10)
                            {
                                Param.MeasurementTime.ValSet[0] += 10;
                            }
                            else
                            {
                                Param.MeasurementTime.ValSet[0] = Param.MeasurementTime.Max;
                            }
                            labelSubValue1.Text = string.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                        }
                    }
                    break;

                // Same clamped step of 10 applied to the 500 GOhm range-down delay.
                case FormScaleSetting.AmplifierRangeTime:
                    if ((bool)buttonSub1Left.Tag)
                    {
                        if (Param.RangeDownDelay500GOhm.ValSet[0] > Param.RangeDownDelay500GOhm.Min)
                        {
                            if (Param.RangeDownDelay500GOhm.ValSet[0] > Param.RangeDownDelay500GOhm.Min + 10)
                            {
                                Param.RangeDownDelay500GOhm.ValSet[0] -= 10;
                            }
                            else
                            {
                                Param.RangeDownDelay500GOhm.ValSet[0] = Param.RangeDownDelay500GOhm.Min;
                            }

                            // The label is refreshed through the helper, only when the value could
                            // still move.
                            UpdateRangeDownDelay500GOhm();
                        }
                    }
                    if ((bool)buttonSub1Right.Tag)
                    {
                        if (Param.RangeDownDelay500GOhm.ValSet[0] < Param.RangeDownDelay500GOhm.Max)
                        {
                            if (Param.RangeDownDelay500GOhm.ValSet[0] < Param.RangeDownDelay500GOhm.Max - 10)
                            {
                                Param.RangeDownDelay500GOhm.ValSet[0] += 10;
                            }
                            else
                            {
                                Param.RangeDownDelay500GOhm.ValSet[0] = Param.RangeDownDelay500GOhm.Max;
                            }

                            UpdateRangeDownDelay500GOhm();
                        }
                    }
                    break;

                case FormScaleSetting.WarningToError:
                    // Warning numbers are not stepped by 10. The previous value comes from
                    // WarningToError_GetPrev, for the entry selected by IndexNumber.
                    if ((bool)buttonSub2Left.Tag)
                    {
                        // The Min/Max checks only decide whether to ask for a neighbour. The
                        // returned value is stored without a further bound check here.
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > Param.WarningsShownAsErrors.Min)
                        {
                            Param.WarningsShownAsErrors.ValSet[IndexNumber] = WarningToError_GetPrev(true);
                            UpdateWarningToErrorNumber();
                        }
                    }
                    if ((bool)buttonSub2Right.Tag)
                    {
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < Param.WarningsShownAsErrors.Max)
                        {
                            // The next value comes from WarningToError_GetNext, and the label is
                            // updated after the store.
                            Param.WarningsShownAsErrors.ValSet[IndexNumber] = WarningToError_GetNext(true);
                            UpdateWarningToErrorNumber();
                        }
                    }
                    break;
            }
        }
    }
}
