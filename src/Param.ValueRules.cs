/*
 * Static rules on Param that decide which setting values are permitted under the current device
 * flags (IsSlimFast, IsAccu, IsZenridor, IsModeSniffer), and step through those values. Each
 * GetNext/GetPrev pair moves one step at a time toward the Max or Min bound, asks the matching
 * _IsAllowed method about each candidate, and stops at the first permitted one; if none is found,
 * the input is returned unchanged. Mass helpers translate the raw mass value into an array index,
 * molar mass and display text, with separate tables depending on IsZenridor. Two private helpers
 * rebuild numbers from byte buffers in reverse byte order.
 */
using System;

namespace LDS3000RC
{
	public partial class Param
	{
		/// <summary>
		/// Candidates are checked with ZeroMode_IsAllowed. A value already at or below ZeroMode.Min
		/// comes back untouched, so the decrement can never wrap a byte below zero.
		/// </summary>
		public static byte ZeroMode_GetPrev( byte CurrentZeroMode )
		{
			if ( CurrentZeroMode <= ZeroMode.Min )
				return CurrentZeroMode;
				
			Byte NewValue = CurrentZeroMode;	
			Boolean found_new_value = false;			
			while ( ( NewValue > ZeroMode.Min ) && ( found_new_value == false ) )
			{
				NewValue--;					
				if ( ZeroMode_IsAllowed( NewValue ) )
					found_new_value = true;				
			}
			
			if ( found_new_value )
				return NewValue;		
			
			return CurrentZeroMode;
		}
		
		/// <summary>
		/// Only the EcoBoost value can ever pass, and only if none of the blocking flags is set.
		/// When IsZenridor is false, EcoBoost is also refused while the first stored mass,
		/// Mass.Val[0], maps to MASS_B. Any other value returns false.
		/// </summary>
		public static Boolean ZeroModeEcoBoost_IsAllowed( Byte ZeroModeValue )
		{
			ZeroModeValues myZeroModeValue = (ZeroModeValues)ZeroModeValue ;
			if ( myZeroModeValue == ZeroModeValues.ZEROMODE_EcoBoost )
			{
				if ( ( IsSlimFast ) || ( IsAccu ) || ( IsModeSniffer ) || ( !IsZenridor && GetMassIndexFromValue( Param.Mass.Val[0] ) == MassIndex.MASS_B ) )
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		public static Boolean ProtocolIO_IsAllowed( Byte ProtocolIOValue )
		{
			// Enum values not listed here fall through to the final false, so unknown protocol
			// numbers are never offered.
			switch( (ProtocolIOValues)ProtocolIOValue )
			{
				case ProtocolIOValues.ProtocolIO_LD:
				case ProtocolIOValues.ProtocolIO_ASCII:
				{
					return true;
				}
				case ProtocolIOValues.ProtocolIO_LDS2010binary:
				case ProtocolIOValues.ProtocolIO_LDS1000:
				{
					if ( IsSlimFast || IsZenridor )
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Example: if IsSlimFast is set and the values after the current one are the two binary
		/// protocols, both are skipped and the next LD or ASCII value is returned. If nothing
		/// permitted lies before ProtocolIO.Max, the current value is kept.
		/// </summary>
		public static byte ProtocolIO_GetNext( byte CurrentProtocolIO )
		{
			if ( CurrentProtocolIO >= ProtocolIO.Max)
				return CurrentProtocolIO;
				
			Byte NewValue = CurrentProtocolIO;	
			Boolean found_new_value = false;			
			while ( ( NewValue < ProtocolIO.Max ) && ( found_new_value == false ) )
			{
				NewValue++;					
				if ( ProtocolIO_IsAllowed( NewValue ) )
					found_new_value = true;				
			}
			
			if ( found_new_value )
				return NewValue;		
			
			return CurrentProtocolIO;
		}
		
		public static byte ProtocolIO_GetPrev( byte CurrentProtocolIO )
		{
			if ( CurrentProtocolIO <= ProtocolIO.Min)
				return CurrentProtocolIO;
				
			Byte NewValue = CurrentProtocolIO;	
			Boolean found_new_value = false;			
			while ( ( NewValue > ProtocolIO.Min ) && ( found_new_value == false ) )
			{
				NewValue--;					
				if ( ProtocolIO_IsAllowed( NewValue ) )
					found_new_value = true;				
			}
			
			if ( found_new_value )
				return NewValue;		
			
			return CurrentProtocolIO;
		}
		
		/// <summary>
		/// Only the three listed outputs are restricted, and only when IsSlimFast is set. Every
		/// other value, including ones with no enum name, is allowed.
		/// </summary>
		public static bool IOPLCOutputConfig_IsAllowed( Byte IOPLCOutputConfigValue )
		{
			switch( (IOPLCOutputConfigValues)IOPLCOutputConfigValue )
			{
				case IOPLCOutputConfigValues.DO_SNIF:
				case IOPLCOutputConfigValues.DO_GASBALLAST:
				case IOPLCOutputConfigValues.DO_STATUS_ZERO_STABLE:
				{
					if ( IsSlimFast ) { return false; } 
					return true;
				}
				default:
				{
					return true;
				}
			}
		}
		
		/// <summary>
		/// The sign of the setting encodes inversion and its magnitude is the configuration number.
		/// The search runs on the magnitude, and the result's sign comes from PLCinv rather than
		/// from the input, so stepping can also flip the inversion. Math.Abs throws
		/// OverflowException for an input of -128.
		/// </summary>
		public static sbyte IOPLCOutputConfig_GetNext( sbyte CurrentIOPLCOutputConfig, Boolean PLCinv )
		{
			if ( System.Math.Abs( CurrentIOPLCOutputConfig ) >= IOPLCOutputConfig.Max ) {
				return CurrentIOPLCOutputConfig; }
				
			sbyte NewValue = 0;
			Byte Absolute = (Byte)System.Math.Abs( CurrentIOPLCOutputConfig );
			Boolean found_new_value = false;			
			while ( ( Absolute < IOPLCOutputConfig.Max ) && ( found_new_value == false ) )
			{
				Absolute++;					
				if ( IOPLCOutputConfig_IsAllowed( Absolute ) ) { found_new_value = true; }				
			}
			
			// Example: with PLCinv true and magnitude 5 found, the result is -5.
			if ( found_new_value ) {
				if ( PLCinv ) { NewValue = (sbyte)( -1 * Absolute ); } 
				else { NewValue = (sbyte)Absolute; } }
			
			else { return CurrentIOPLCOutputConfig; }
			return NewValue;
		}
		
		/// <summary>
		/// Stepping stops at magnitude 0, which is accepted whenever IOPLCOutputConfig_IsAllowed
		/// permits it. With the default case returning true, the search usually stops right after
		/// one step.
		/// </summary>
		public static sbyte IOPLCOutputConfig_GetPrev( sbyte CurrentIOPLCOutputConfig, Boolean PLCinv )
		{
			if ( System.Math.Abs( CurrentIOPLCOutputConfig ) <= 0 ) {
				return CurrentIOPLCOutputConfig; }
				
			sbyte NewValue = 0;
			Byte Absolute = (Byte)System.Math.Abs( CurrentIOPLCOutputConfig );
			Boolean found_new_value = false;			
			while ( ( Absolute > 0 ) && ( found_new_value == false ) )
			{
				Absolute--;					
				if ( IOPLCOutputConfig_IsAllowed( Absolute ) ) { found_new_value = true; }				
			}
			
			if ( found_new_value ) {
				if ( PLCinv ) { NewValue = (sbyte)( -1 * Absolute ); } 
				else { NewValue = (sbyte)Absolute; } }
			
			else { return CurrentIOPLCOutputConfig; }
			return NewValue;
		}
		
		/// <summary>
		/// IsZenridor blocks the calibration and machine-mode inputs. IsSlimFast or IsZenridor
		/// blocks the sniffing, flow, peak-finding and photointerrupter inputs. Gas ballast is
		/// blocked only by IsSlimFast.
		/// </summary>
		public static bool IOPLCInputConfig_IsAllowed( Byte IOPLCInputConfigValue )
		{
			switch( (IOPLCInputConfigValues)IOPLCInputConfigValue )
			{
				case IOPLCInputConfigValues.DI_CAL_DYN:
				case IOPLCInputConfigValues.DI_MACHINE_FAC:
				case IOPLCInputConfigValues.DI_SELECT_DYN_NORMAL:
				{
					if ( IsZenridor ) { return false; } 
					return true;
				}
				case IOPLCInputConfigValues.DI_SNIF_VAC:
				case IOPLCInputConfigValues.DI_FLOW:
				case IOPLCInputConfigValues.DI_PEAKFIND:
				case IOPLCInputConfigValues.DI_PHOTOINTERRUPTER:
				{
					if ( ( IsSlimFast ) || ( IsZenridor ) ) { return false; } 
					return true;
				}
				case IOPLCInputConfigValues.DI_GASBALLAST_IO:
				{
					if ( IsSlimFast )
					{
						return false;
					}
					return true;
				}
				default:
				{
					return true;
				}
			}
		}
		
		/// <summary>
		/// Same sign-for-inversion scheme as IOPLCOutputConfig_GetNext, bounded by
		/// IOPLCInputConfig.Max.
		/// </summary>
		public static sbyte IOPLCInputConfig_GetNext( sbyte CurrentIOPLCInputConfig, Boolean PLCinv )
		{
			if ( System.Math.Abs( CurrentIOPLCInputConfig ) >= IOPLCInputConfig.Max ) {
				return CurrentIOPLCInputConfig; }
				
			sbyte NewValue = 0;
			Byte Absolute = (Byte)System.Math.Abs( CurrentIOPLCInputConfig );
			Boolean found_new_value = false;			
			while ( ( Absolute < IOPLCInputConfig.Max ) && ( found_new_value == false ) )
			{
				Absolute++;					
				if ( IOPLCInputConfig_IsAllowed( Absolute ) ) { found_new_value = true; }				
			}
			
			if ( found_new_value ) {
				if ( PLCinv ) { NewValue = (sbyte)( -1 * Absolute ); } 
				else { NewValue = (sbyte)Absolute; } }
			
			else { return CurrentIOPLCInputConfig; }
			return NewValue;
		}
		
		/// <summary>
		/// Mirrors IOPLCOutputConfig_GetPrev, but uses the input rules.
		/// </summary>
		public static sbyte IOPLCInputConfig_GetPrev( sbyte CurrentIOPLCInputConfig, Boolean PLCinv )
		{
			if ( System.Math.Abs( CurrentIOPLCInputConfig ) <= 0 ) {
				return CurrentIOPLCInputConfig; }
				
			sbyte NewValue = 0;
			Byte Absolute = (Byte)System.Math.Abs( CurrentIOPLCInputConfig );
			Boolean found_new_value = false;			
			while ( ( Absolute > 0 ) && ( found_new_value == false ) )
			{
				Absolute--;					
				if ( IOPLCInputConfig_IsAllowed( Absolute ) ) { found_new_value = true; }				
			}
			
			if ( found_new_value ) {
				if ( PLCinv ) { NewValue = (sbyte)( -1 * Absolute ); } 
				else { NewValue = (sbyte)Absolute; } }
			
			else { return CurrentIOPLCInputConfig; }
			return NewValue;
		}

		/// <summary>
		/// The resource key is the enum member's name, produced by string concatenation. Only
		/// DI_MASS2_4 under IsZenridor is redirected to a different key.
		/// </summary>
		public static String IOPLCInputConfig_GetName( IOPLCInputConfigValues PLCConfigVal )
		{
			if ( IsZenridor )
			{
			if ( PLCConfigVal == IOPLCInputConfigValues.DI_MASS2_4  )
			{
				return StringRes.Get( "DI_MASS_IDX1_3"); 
			}
			
			return StringRes.Get(""+PLCConfigVal) ;
			}
			else //NOT ARNOVA!!!
			return StringRes.Get(""+PLCConfigVal);
		}
		
			
		/// <summary>
		/// With IsZenridor, mass values 0 and 2 are allowed, and 1 only when the running assembly's
		/// build number is nonzero. Otherwise the values 2 and 4 are allowed, and 3 unless IsAccu
		/// is set. Everything else is refused.
		/// </summary>
		public static Boolean Mass_IsAllowed( Byte MassValue )
		{
			//arnova
			if ( IsZenridor )
			{
			switch( MassValue )
			{
				case 0: 
				case 2: 
				{
					return true;
				} 	
				case 1: 
				{
					if ( Program.myVersion.Build != 0 )
					{
						return true;
					}
					return false;
				} 
			}
			return false;
			}
			else //NOT ARNOVA!!!
			switch(MassValue)
			{
				//hydrogen
				case 2: 
				{
					return true;
				}
				//mass3
				case 3:
				{
					//not allowed with accu
					if ( IsAccu )
					{
						return false;
					}
					return true;
				}
				//helium
				case 4: 
				{
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Example without IsZenridor, with IsAccu set and a current value of 2: 3 is rejected and
		/// 4 is returned, provided Mass.Max is at least 4.
		/// </summary>
		public static byte Mass_GetNext( byte CurrentMassValue )
		{
			if ( CurrentMassValue >= Mass.Max )
				return CurrentMassValue;
				
			Byte NewValue = CurrentMassValue;	
			Boolean found_new_value = false;			
			while ( ( NewValue < Mass.Max ) && ( found_new_value == false ) )
			{
				NewValue++;					
				if ( Mass_IsAllowed( NewValue ) )
					found_new_value = true;				
			}
			
			if ( found_new_value )
				return NewValue;		
			
			return CurrentMassValue;
		}
		
		/// <summary>
		/// With IsZenridor and build number 0, stepping down from 2 skips 1 and lands on 0, if
		/// Mass.Min allows it.
		/// </summary>
		public static byte Mass_GetPrev( byte CurrentMassValue )
		{
			if ( CurrentMassValue <= Mass.Min )
				return CurrentMassValue;
				
			Byte NewValue = CurrentMassValue;	
			Boolean found_new_value = false;			
			while ( ( NewValue > Mass.Min ) && ( found_new_value == false ) )
			{
				NewValue--;					
				if ( Mass_IsAllowed( NewValue ) )
					found_new_value = true;				
			}
			
			if ( found_new_value )
				return NewValue;		
			
			return CurrentMassValue;
		}
		
		// MassIndex is array index
		// MassValue is the actual mass value communicated with the main uC

		public static MassIndex GetMassIndexFromValue( Byte MassValue )
		{
			// Values outside each table map to INDEXMAX, which callers treat as having no array
			// slot.
			if ( IsZenridor )
			{
			switch( MassValue )
			{
				case 0: return MassIndex.MASS_A; 
				case 1: return MassIndex.MASS_B; 
				case 2: return MassIndex.MASS_C; 
			}
			return MassIndex.INDEXMAX;
			}
			
			else //NOT ARNOVA!!!!!
			switch( MassValue )
			{
				case 2: return MassIndex.MASS_A; // hydrogen
				case 3: return MassIndex.MASS_B; // mass3
				case 4: return MassIndex.MASS_C; // helium
			}
			return MassIndex.INDEXMAX;
		}
		
		/// <summary>
		/// Any index whose integer value is 3 or more, such as one coming from INDEXMAX, falls back
		/// to slot 0, so an unknown mass reads the first entry.
		/// </summary>
		public static int GetMassArrayIndexFromValue( Byte MassValue )
		{
			int index = 0;
			MassIndex myIndex = GetMassIndexFromValue( MassValue );
			if ( (int)myIndex < 3 )
			{
				index = (int)myIndex;
			}
			return index;
		}
		
		/// <summary>
		/// Unknown values fall back to 29 under IsZenridor and to 4 otherwise.
		/// </summary>
		public static float GetMolMassFromValue( Byte MassValue )	
		{
			//arnova
			if ( IsZenridor )
			{
			switch( MassValue )
			{
				case 0: return 29f; 
				case 1: return 29f; 
				case 2: return 40f; 
			}
			return 29f;
			}
			
			//not arnova!!!!
			switch( MassValue )
			{
				case 2: return 2f; // hydrogen
				case 3: return 3f; // mass3
				case 4: return 4f; // helium
			}
			return 4f;
		}	
		
		/// <summary>
		/// getShort only changes the result outside IsZenridor. An unlisted value returns its
		/// decimal digits, so 7 gives "7".
		/// </summary>
		public static String GetMassNameFromValue( Byte MassValue, Boolean getShort )	
		{
		
			//arnova
			if ( IsZenridor )
			{
			switch( MassValue )
			{
				case 0: 
					if ( getShort ) { return "Air"; }
					return "Air"; 
				case 1: 
					if ( getShort ) { return "N/A"; }
					return "N/A"; 
				case 2: 
					if ( getShort ) { return "Argon"; }
					return "Argon"; 
			}
				return ""+MassValue;
			}
			
			//NOT ARNOVA!!!
			switch( MassValue )
			{
				case 2: // hydrogen
					if ( getShort ) { return "2"; }
					return "Hydrogen"; 
				case 3: // mass3
					if ( getShort ) { return "3"; }
					return "Mass 3"; 
				case 4: // helium
					if ( getShort ) { return "4"; }
					return "Helium"; 
			}
			return ""+MassValue;
		}
		
		
		/// <summary>
		/// An unlisted index is shown as its integer value.
		/// </summary>
		public static String GetMassNameFromIndex( MassIndex index )	
		
		{
		
		
			//arnova
			if ( IsZenridor )
			{
			switch( index )
			{
				case MassIndex.MASS_A:
					return "Air"; 
				case MassIndex.MASS_B:
					return "N/A"; 
				case MassIndex.MASS_C:
					return "Argon"; 
			}
			return ((int)(index)).ToString();
			}
			
			//NOT ARNOVA!!!
			switch( index )
			{
				case MassIndex.MASS_A: return "H2";
				case MassIndex.MASS_B: return "M3";
				case MassIndex.MASS_C: return "He";
			}
			return ((int)(index)).ToString();
		}
		
		
		/// <summary>
		/// Only the three known resource keys are translated; any other text is returned as passed
		/// in.
		/// </summary>
		public static String GetMassButtonText(String oldText)
		{
			
			switch(oldText)
			{
				case "Mass2": if ( IsZenridor ) { return "Air"; } return StringRes.Get( "Mass2" );
				case "Mass3": if ( IsZenridor ) { return "N/A"; } return StringRes.Get( "Mass3" );
				case "Mass4": if ( IsZenridor ) { return "Argon"; } return StringRes.Get( "Mass4" );
			}
			
			
			return oldText;
		}
		
		
		/// <summary>
		/// The bytes at Offset and Offset+1 are swapped into the shared scratch array ArrayData2
		/// before BitConverter reads it in host byte order. On a little-endian host this reads a
		/// big-endian value: bytes 0x12, 0x34 give 0x1234. The buffer must hold at least Offset+2
		/// bytes.
		/// </summary>
		static private ushort ConvertBufferToUInt16( byte[] Buffer, int Offset )
		{
			ArrayData2[1] = Buffer[Offset];
			ArrayData2[0] = Buffer[Offset+1];
			return BitConverter.ToUInt16( ArrayData2, 0 );
		}
		/// <summary>
		/// The same reversal for four bytes at Offset, using the shared ArrayData4, read as an IEEE
		/// single-precision float.
		/// </summary>
		static private float ConvertBufferToFloat( byte[] Buffer, int Offset )
		{
			ArrayData4[3] = Buffer[Offset];
			ArrayData4[2] = Buffer[Offset+1];
			ArrayData4[1] = Buffer[Offset+2];
			ArrayData4[0] = Buffer[Offset+3];
			return BitConverter.ToSingle( ArrayData4, 0 );
		}
		
	}

}
