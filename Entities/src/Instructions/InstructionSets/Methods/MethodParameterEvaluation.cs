/*
 * Switches a method's parameters on or off, and in or out of the grid, according to the connected
 * device's capabilities and the method's high-speed mode. It also puts numeric bounds on
 * interval-time and potential parameters and refreshes range-type choices from the device. Each
 * public method makes one pass over the parameter list, dispatches on ParameterID and writes
 * IsActiveParameter, ShowInGrid, bounds or choices in place, leaving unlisted IDs untouched. A
 * null DeviceInfo means no device is known: most capability checks then fall back to true so the
 * setting stays available, a few fall back to false, and the ordinal pass skips its updates
 * altogether. Several activeness rules read the current values of other parameters, so their
 * outcome depends on the values set before the call.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Info;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Method;
using Entities.NewInstructions.Parameters.SubListParameters;

namespace Entities.Instructions.InstructionSets.Methods
{
	/// <summary>
	/// Holds only static helpers, so all state read or written lives in the Method and DeviceInfo
	/// passed to each call.
	/// </summary>
	internal static class MethodParameterEvaluation
	{
		#region Device based parameters only revaluation

		/// <summary>
		/// Applies checks that depend only on the device, not on speed mode or on other parameters.
		/// A null Parameters list is treated as empty. In nearly every case ShowInGrid is copied
		/// from the new activeness, so a hidden parameter is also inactive.
		/// </summary>
		public static void ReevaluateDeviceBasedOnlyParameters(Method method, DeviceInfo? deviceInfo)
		{
			foreach (var parameter in method.Parameters ?? [])
			{
				switch (parameter.ParameterID)
				{
					case ParameterID.PID_Filter:
						parameter.IsActiveParameter = DeviceHasFilters(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Stability:
						parameter.IsActiveParameter = DeviceHasStability(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Aux:
						parameter.IsActiveParameter = DeviceHasAux(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Aux_NewDropsAtStart:
						parameter.IsActiveParameter = DeviceHasAuxNewDrops(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Mode:
						parameter.IsActiveParameter = DeviceHasMode(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Amplitude:
					case ParameterID.PID_Frequency:
					case ParameterID.PID_ContinuousAC:
					case ParameterID.PID_AcMeanCurrent:
						parameter.IsActiveParameter = DeviceHasAc(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_NoiseReduction:
						parameter.IsActiveParameter = DeviceHasNoiseReduction(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_CIAtLevel2:
						parameter.IsActiveParameter = DeviceHasCiAtLevel2(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_AcOutAtLevel1:
						parameter.IsActiveParameter = DeviceHasAcOutLevel1(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_DataOptions:
						parameter.IsActiveParameter = DeviceCanDataOptions(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_ConnectTo:
						// With no device, the null-coalescing fallback of true keeps ConnectTo
						// active and visible.
						parameter.IsActiveParameter = deviceInfo?.ConnectToHwSupported ?? true;
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_BiPotentioStat_Mode:
						// Inverted check: the parameter is active unless the device reports an
						// external bipotentiostat. With a null deviceInfo the expression yields
						// null, which is not true, so the parameter stays active.
						parameter.IsActiveParameter = deviceInfo?.ExternalBiStatActivated != true;
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_PotentialAtWe2:
						parameter.IsActiveParameter = DeviceHasEAtWe2(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Modules:
						parameter.IsActiveParameter = DeviceHasModules(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_AnalogOut2:
						parameter.IsActiveParameter = DeviceHasAnalogOutput2(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Alpha:
						parameter.IsActiveParameter = DeviceCanAlpha(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_DummyCell:
						parameter.IsActiveParameter = DeviceHasDummyCell(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_MeasureAllWe:
						parameter.IsActiveParameter = DeviceCanMeasureAllWe(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_LevelsFromProfile:
						// Only activeness and value change here; ShowInGrid keeps whatever it held
						// before.
						parameter.IsActiveParameter = DeviceHasProfiles(deviceInfo);
						if (!parameter.IsActiveParameter)
						{
							// if device does not have profiles, then the parameter is set to inactive and the value is set to false
							parameter.Value = false;
						}
						break;

					case ParameterID.PID_ApplywrtOcp:
						parameter.IsActiveParameter = DeviceCanApplyWrt(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_IrFeedback:
						parameter.IsActiveParameter = DeviceCanIrFeedBack(deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					default:
						break;
				}
			}
		}

		#endregion

		#region Activeness parameters revaluation

		/// <summary>
		/// Computes speed mode once and then applies rules that combine it with device support,
		/// method type and the values of related parameters. These rules read other parameters'
		/// Value, never their activeness, and nothing in this loop writes a Value, so the order of
		/// the list does not change the outcome.
		/// </summary>
		public static void ReevaluateActivenessParameters(Method method, DeviceInfo? deviceInfo)
		{
			bool speedMode = method.SpeedMode();

			foreach (var parameter in method.Parameters ?? [])
			{
				switch (parameter.ParameterID)
				{
					case ParameterID.PID_Cycles:
						parameter.IsActiveParameter = DeviceCycles(method, speedMode, deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_CyclesSeparate:
						parameter.IsActiveParameter = DeviceCyclesSep(method, speedMode, deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_Thresholds:
						parameter.IsActiveParameter = GetActivenessThreshold(method, speedMode);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_ModifyLastCycle:
						parameter.IsActiveParameter = !speedMode;
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_DataReduction:
						parameter.IsActiveParameter = GetActivenessDataReduction(method, speedMode);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_PotentialRange:
						parameter.IsActiveParameter = DeviceHasPotentialRange(speedMode, deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_AnalogInputs:
						parameter.IsActiveParameter = DeviceHasAnalogIn(method, speedMode, deviceInfo);
						// For differential pulse the two checks below can only switch analog
						// inputs off, never on: WE04 on the device with the WE04 parameter set, or
						// WE32 available with the We32AllChannels parameter set.
						if (method is Method.ElectroAnalysisDifferentialPulseMethod)
						{
							if (DeviceHasWe04(deviceInfo))
							{
								if (method.GetParameter(ParameterID.PID_WE04) is GarteniaBoolParameter we04 && we04.Value)
								{
									parameter.IsActiveParameter = false;
								}
							}

							if (MethodAndDeviceCanWe32(method, deviceInfo))
							{
								if (method.GetParameter(ParameterID.PID_We32AllChannels) is GarteniaSubListParameter we32 && we32.Value)
								{
									parameter.IsActiveParameter = false;
								}
							}
						}
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_DualCurrentRange:
						// Active only while the auto current range switch is on. If that parameter
						// is missing or has another type, the earlier activeness is kept and only
						// visibility is resynchronised to it.
						if (method.GetParameter(ParameterID.PID_AutoCurrentRange) is GarteniaSubListParameter autoCr)
						{
							parameter.IsActiveParameter = autoCr.Value;
						}
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_AutoCurrentRange:
						parameter.IsActiveParameter = DeviceHasAutoCR(method, speedMode, deviceInfo);
						// Under PROTECTED access the parameter is hidden, but its activeness is
						// still computed from device and speed mode, so it can stay active while
						// unseen.
						if (method.AccessMode == Entities.Enums.AccessMode.SERVICE)
						{
							parameter.ShowInGrid = false;
						}
						else
						{
							parameter.ShowInGrid = parameter.IsActiveParameter;
						}
						break;

					case ParameterID.PID_AutoCurrentRange_PreRanging:
						// Only ever switches the parameter off; when the method supports
						// pre-ranging, the existing activeness and visibility are left as they
						// were.
						if (!method.SupportsPreRangingForAutoCR)
						{
							parameter.IsActiveParameter = parameter.ShowInGrid = false;
						}
						break;

					case ParameterID.PID_CurrentRange:
						// Only visibility depends on the access mode here; activeness is not
						// touched.
						if (method.AccessMode == Entities.Enums.AccessMode.SERVICE)
						{
							parameter.ShowInGrid = false;
						}
						else
						{
							parameter.ShowInGrid = true;
						}
						break;

					case ParameterID.PID_BiPotentioStat:
						parameter.IsActiveParameter = DeviceHasBiStat(speedMode, deviceInfo);
						if (method.GetParameter(ParameterID.PID_DefinePotentialAc_RecordPotential) is GarteniaBoolParameter defPot)
						{
							parameter.IsActiveParameter = parameter.IsActiveParameter && !defPot.Value;
						}

						if (method.GetParameter(ParameterID.PID_DefineCurrentAc_RecordCurrent) is GarteniaBoolParameter defCur)
						{
							parameter.IsActiveParameter = parameter.IsActiveParameter && !defCur.Value;
						}

						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_BiPotentioStat_DevanathanMode:
						// Same pattern as pre-ranging: this case can disable and hide the
						// parameter but never enables it.
						if (!method.SupportsDevanathanModeBistat)
						{
							parameter.IsActiveParameter = parameter.ShowInGrid = false;
						}
						break;

					case ParameterID.PID_ApplywrtOcp_VtxEndWrtOCP:
						// Disables and hides the vertex-end option only when the method lacks
						// support; otherwise the earlier state is left as it was.
						if (!method.SupportsVertexEndWithReferenceToOpenCellPotential)
						{
							parameter.IsActiveParameter = parameter.ShowInGrid = false;
						}
						break;

					case ParameterID.PID_DefinePotentialAc_RecordPotential:
					case ParameterID.PID_DefineCurrentAc_RecordCurrent:
						// The record-potential and record-current options are active and shown
						// only while the bipotentiostat is off. If that parameter is absent or is
						// not a sub-list, they keep their earlier state.
						if (method.GetParameter(ParameterID.PID_BiPotentioStat) is GarteniaSubListParameter bistat && bistat != null)
						{
							parameter.IsActiveParameter = parameter.ShowInGrid = !bistat.Value;
						}
						break;

					case ParameterID.PID_EisPeripheral:
						// See DeviceCanEISperiperal for the access-mode rule that applies to the
						// CycliScan transient.
						parameter.IsActiveParameter = DeviceCanEISperiperal(method, deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_DynamicVertexes:
						// Off only for the two standard sweep methods in speed mode; see
						// DynanmicVertexesAvailable.
						parameter.IsActiveParameter = DynanmicVertexesAvailable(method, speedMode);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					case ParameterID.PID_We32Offsets:
					case ParameterID.PID_We32AllChannels:
						// Both WE32 parameters share one rule, so they are always active and
						// visible together.
						parameter.IsActiveParameter = MethodAndDeviceCanWe32(method, deviceInfo);
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;
					case ParameterID.PID_Aux_StirrerPretreatment:
					case ParameterID.PID_Aux_RdeSpeed:
						// An active analog trigger disables and hides the StirrerPretreatment and
						// RdeSpeed parameters. Without a bool trigger parameter both are left
						// unchanged.
						if (method.GetParameter(ParameterID.PID_Aux_ApplyAnalogTrigger) is GarteniaBoolParameter trigger)
						{
							parameter.IsActiveParameter = parameter.ShowInGrid = !trigger.Value;
						}
						break;

					case ParameterID.PID_DefinePotentialAc:
						// Requires device support first. Then, on a device with profiles, taking
						// levels from a profile turns it off. Example: support present, profiles
						// supported, LevelsFromProfile true gives inactive and hidden; with
						// profiles unsupported, the profile value is ignored.
						parameter.IsActiveParameter = DeviceCanDefineEAC(deviceInfo);
						if (parameter.IsActiveParameter)
						{
							if(method.GetParameter(ParameterID.PID_LevelsFromProfile) is GarteniaSubListParameter lvlProfile
								&& DeviceHasProfiles(deviceInfo))
							{
								parameter.IsActiveParameter = !lvlProfile.Value;
							}
						}
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;
					case ParameterID.PID_DefineCurrentAc:
						// Same two-step rule as the AC potential case, using the device's
						// AC-current flag.
						parameter.IsActiveParameter = DeviceCanDefineIAC(deviceInfo);
						if (parameter.IsActiveParameter)
						{
							if (method.GetParameter(ParameterID.PID_LevelsFromProfile) is GarteniaSubListParameter lvlProfile
								&& DeviceHasProfiles(deviceInfo))
							{
								parameter.IsActiveParameter = !lvlProfile.Value;
							}
						}
						parameter.ShowInGrid = parameter.IsActiveParameter;
						break;

					default:
						break;
				}
			}
		}

		#endregion

		#region Limit parameters revaluation

		/// <summary>
		/// Only top-level parameters receive bounds, so nested parameters with these IDs are not
		/// touched. A continue on a type mismatch simply moves on to the next parameter. Example: a
		/// CycliScan method with no device gets an interval range of 0.01 to 0.5.
		/// </summary>
		public static void ReevaluateLimitsParameters(Method method, DeviceInfo? deviceInfo)
		{
			foreach (var parameter in method.TopLevelParameters ?? [])
			{
				switch (parameter.ParameterID)
				{
					case ParameterID.PID_IntervalTime:
						if (parameter is not GarteniaFloatParameter ivInterval)
						{
							continue;
						}

						// The minimum may come from the device but the maximum depends only on the
						// method type.
						ivInterval.LowerBound = MethodScanRateMin(method, deviceInfo);
						ivInterval.UpperBound = MethodScanRateMax(method);
						break;

					case ParameterID.PID_DryPretreatment:
					case ParameterID.PID_ConditioningPotential:
					case ParameterID.PID_DepositionPotential:
					case ParameterID.PID_QuietPotential:
						if (parameter is not GarteniaFloatParameter potParameter)
						{
							continue;
						}

						// Bounds arrive as doubles and are narrowed to float. With no device they
						// fall back to -20.92267 and 20.92267.
						potParameter.LowerBound = (float)MethodPotentialMin(deviceInfo);
						potParameter.UpperBound = (float)MethodPotentialMax(deviceInfo);
						break;

					default:
						break;
				}
			}
		}

		#endregion

		#region Ordinal parameters revaulation

		/// <summary>
		/// Refreshes the selectable choices of range-type parameters. With a null device every case
		/// is skipped, so existing choices stay as they were. The ConnectTo, Stability,
		/// AnalogInputs and PotentialRange parameters receive the whole method and rebuild their
		/// own choices from it.
		/// </summary>
		public static void ReevaluateOrdinalParameters(Method method, DeviceInfo? deviceInfo)
		{
			foreach (var parameter in method.Parameters ?? [])
			{
				switch (parameter.ParameterID)
				{
					case ParameterID.PID_CurrentRange:
					case ParameterID.PID_AutoCurrentRange_MaxCurrentRange:
					case ParameterID.PID_AutoCurrentRange_MinCurrentRange:
						if (deviceInfo == null)
						{
							continue;
						}

						if (parameter is not CurrentRangeParameter crParameter)
						{
							continue;
						}

						// The fixed current range and both auto-range limits get the same device
						// bounds, CurrentRangeMinDirect to CurrentRangeMax.
						crParameter.UpdateCurrentRange(deviceInfo.CurrentRangeMinDirect, deviceInfo.CurrentRangeMax);

						break;

					case ParameterID.PID_ConnectTo:
						if (deviceInfo == null)
						{
							continue;
						}

						if (parameter is not ConnectToParameter connectTo)
						{
							continue;
						}

						connectTo.UpdateParameter(method);
						break;

					case ParameterID.PID_Stability:
						if (deviceInfo == null)
						{
							continue;
						}

						if (parameter is not StabilityParameter stability)
						{
							continue;
						}

						stability.UpdateParameter(method);
						break;

					case ParameterID.PID_AnalogInputs:
						if (deviceInfo == null)
						{
							continue;
						}

						if (parameter is not AnalogInputParameter analogInputs)
						{
							continue;
						}

						analogInputs.UpdateParameter(method);
						break;

					case ParameterID.PID_PotentialRange:
						if (deviceInfo == null)
						{
							continue;
						}

						if (parameter is not PotentialRangeParameter prParameter)
						{
							continue;
						}

						prParameter.UpdateParameter(method);
						break;

					case ParameterID.PID_AutoCurrentRange:
						break;

					default:
						break;
				}
			}
		}

		#endregion

		#region Helpers

		#region Ordinal parameters helpers

		/// <summary>
		/// Each capability helper below reads one device flag. Where the fallback is true, the
		/// setting remains offered when no device is known.
		/// </summary>
		private static bool DeviceHasFilters(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.FiltersHwSupported ?? true;
		}

		private static bool DeviceHasStability(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.StabilityHwSupported ?? true;
		}

		private static bool DeviceHasMode(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.ModeHwSupported ?? true;
		}

		private static bool DeviceHasAux(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AuxHwSupported ?? true;
		}

		/// <summary>
		/// Reads the same AnalogOutput2Supported flag as DeviceHasAnalogOutput2 but falls back to
		/// false, so with no device the new-drops option is inactive while the analog output 2
		/// option stays active.
		/// </summary>
		private static bool DeviceHasAuxNewDrops(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AnalogOutput2Supported ?? false;
		}

		private static bool DeviceHasAc(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AcHwSupported ?? true;
		}

		private static bool DeviceHasNoiseReduction(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.NoiseReductionHwSupported ?? true;
		}

		private static bool DeviceHasCiAtLevel2(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.CiAtLevel2HwSupported ?? true;
		}

		private static bool DeviceHasAcOutLevel1(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AcOutputLevel1Supported ?? true;
		}

		private static bool DeviceHasEAtWe2(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.EAtWE2Supported ?? true;
		}

		private static bool DeviceHasModules(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.ModulesSupported ?? true;
		}

		private static bool DeviceHasDummyCell(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.DummyCellHwSupported ?? true;
		}

		private static bool DeviceHasProfiles(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.ProfilesHwSupported ?? true;
		}

		private static bool DeviceCanDataOptions(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.DataOptionsHwSupported ?? true;
		}

		/// <summary>
		/// Falls back to false, so with no device the WE04 check in the differential pulse rule
		/// never fires.
		/// </summary>
		private static bool DeviceHasWe04(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.WE04Activated ?? false;
		}

		private static bool DeviceCanApplyWrt(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.ApplyWrtSupported ?? true;
		}

		private static bool DeviceCanIrFeedBack(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.IrFeedBackHwSupported ?? true;
		}

		private static bool DeviceCanAlpha(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AlphaHwSupported ?? true;
		}

		private static bool DeviceCanMeasureAllWe(DeviceInfo? deviceInfo)
		{
			// Falls back to false, so with no device measuring all working electrodes is not
			// offered.
			return deviceInfo?.DeviceCanMeasureAllWE ?? false;
		}

		private static bool MethodAndDeviceCanWe32(Method method, DeviceInfo? deviceInfo)
		{
			// Galvanostatic methods never offer WE32 options, whatever the device. Otherwise
			// WE32Activated decides, and it is false when no device is known.
			if (method.IsGalvanostaticMethod)
			{
				return false;
			}

			return deviceInfo?.WE32Activated ?? false;
		}

		private static bool DeviceCanEISperiperal(Method method, DeviceInfo? deviceInfo)
		{
			// With no device the EIS peripheral option stays available. The CycliScan transient
			// also requires SERVICE access on top of hardware support.
			if (deviceInfo == null)
			{
				return true;
			}

			if (method is Method.TransientsCycliScanMethod)
			{
				return deviceInfo.EISPeripheralHwSupported && method.AccessMode == Entities.Enums.AccessMode.SERVICE;
			}
			else
			{
				return deviceInfo.EISPeripheralHwSupported;
			}
		}

		private static bool DynanmicVertexesAvailable(Method method, bool speedMode)
		{
			// False only when the method is the standard linear sweep or the standard cyclic
			// voltammetry and speed mode is on; every other combination gives true.
			return (method is not (Method.LinearSweepStandardMethod or Method.CyclicVoltammetryStandardMethod)) || !speedMode;
		}

		private static bool DeviceHasAnalogOutput2(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.AnalogOutput2Supported ?? true;
		}

		private static bool DeviceCanDefineEAC(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.DefineEACHwSupported ?? true;
		}
		
		private static bool DeviceCanDefineIAC(DeviceInfo? deviceInfo)
		{
			return deviceInfo?.DefineIACHwSupported ?? true;
		}

		#endregion

		#region Activeness parameters helpers

		private static bool DeviceHasBiStat(bool speedMode, DeviceInfo? deviceInfo)
		{
			// Speed mode always rules out the bipotentiostat here; otherwise the device flag
			// decides, with a fallback of true.
			if (speedMode)
			{
				return false;
			}

			return deviceInfo?.BipotentiostatActivated ?? true;
		}

		private static bool DeviceHasAnalogIn(Method method, bool speedMode, DeviceInfo? deviceInfo)
		{
			if (speedMode)
			{
				return false;
			}

			// With an external bipotentiostat, chrono amperometry keeps analog inputs only outside
			// SERVICE access, and chrono potentiometry falls through to the device flag. Any other
			// TransientsMethod loses them. Example: chrono amperometry under SERVICE access gives
			// false.
			if (method is Method.TransientsMethod && deviceInfo?.ExternalBiStatActivated == true)
			{
				if (method is Method.TransientsChronoAmperometryMethod)
				{
					return !(method.AccessMode == Entities.Enums.AccessMode.SERVICE);
				}
				else if (method is not Method.TransientsChronoPotentiometryMethod)
				{
					return false;
				}
			}

			return deviceInfo?.AnalogInputSupported ?? true;
		}

		private static bool DeviceHasAutoCR(Method method, bool speedMode, DeviceInfo? deviceInfo)
		{
			// For chrono potentiometry all of the following must hold: LevelsFromProfile present
			// as a sub-list and switched off, profiles supported, an Atmel controller, and no
			// speed mode. A null device leaves ControllerType null, so isAtmel is false and auto
			// range is off.
			if (method is Method.TransientsChronoPotentiometryMethod)
			{
				bool isAtmel = (deviceInfo?.ControllerType == ControllerType.CT_Atmel);
				var useProfiles = method.GetParameter(ParameterID.PID_LevelsFromProfile, false);
				return (useProfiles is GarteniaSubListParameter subList) && DeviceHasProfiles(deviceInfo) && isAtmel && !subList.Value && !speedMode;
			}
			else
			{
				// Other methods offer auto range unless speed mode is on or the method is
				// galvanostatic; the device plays no part.
				return !speedMode && !method.IsGalvanostaticMethod;
			}
		}

		private static bool DeviceHasPotentialRange(bool speedMode, DeviceInfo? deviceInfo)
		{
			if (speedMode)
			{
				return false;
			}

			return deviceInfo?.PotentialRangeHwSupported ?? true;
		}

		private static bool GetActivenessThreshold(Method method, bool speedMode)
		{
			// False only for chrono potentiometry in speed mode.
			return (method is not Method.TransientsChronoPotentiometryMethod) || !speedMode;
		}

		private static bool GetActivenessDataReduction(Method method, bool speedMode)
		{
			// False only for chrono amperometry, chrono potentiometry or square wave in speed
			// mode.
			return (method is not (Method.TransientsChronoAmperometryMethod or Method.TransientsChronoPotentiometryMethod or Method.ElectroAnalysisSquareWaveMethod)) || !speedMode;
		}

		private static bool DeviceCycles(Method method, bool speedMode, DeviceInfo? deviceInfo)
		{
			// For chrono amperometry and potentiometry, speed mode defers to
			// CyclesHighSpeedHwSupported, which is false with no device. Square wave hides cycles
			// in speed mode, and every other method always shows them. Example: chrono
			// amperometry, speed mode, no device gives false.
			if (method is Method.TransientsChronoAmperometryMethod || method is Method.TransientsChronoPotentiometryMethod)
			{
				if (speedMode)
				{
					return deviceInfo?.CyclesHighSpeedHwSupported ?? false;
				}
				else
				{
					return true;
				}
			}
			else if (method is Method.ElectroAnalysisSquareWaveMethod)
			{
				return !speedMode;
			}
			else
			{
				return true;
			}
		}

		private static bool DeviceCyclesSep(Method method, bool speedMode, DeviceInfo? deviceInfo)
		{
			// Same as DeviceCycles except that square wave is not special-cased, so it always
			// keeps separate cycles.
			if (method is Method.TransientsChronoAmperometryMethod || method is Method.TransientsChronoPotentiometryMethod)
			{
				if (speedMode)
				{
					return deviceInfo?.CyclesHighSpeedHwSupported ?? false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

		#endregion

		#region Limit parameters helpers

		/// <summary>
		/// Retrieves the minimum potential allowed for the method.
		/// </summary>
		/// <returns> <c>Real potential applied minimum considering all platforms</c>.</returns>
		private static double MethodPotentialMin(DeviceInfo? deviceInfo)
		{
			// With no device, -20.92267 is returned; the float constant is widened to double and
			// later narrowed back to float by the caller.
			return deviceInfo?.PotentialAppliedMin ?? Constants.MIN_POTENTIAL;
		}

		/// <summary>
		/// Retrieves the maximum potential allowed for the method.
		/// </summary>
		/// <returns> <c>Real potential applied maximum considering all platforms</c>.</returns>
		private static double MethodPotentialMax(DeviceInfo? deviceInfo)
		{
			// With no device, 20.92267 is returned, mirroring the minimum.
			return deviceInfo?.PotentialAppliedMax ?? Constants.MAX_POTENTIAL;
		}

		/// <summary>
		/// Retrieves the minimum scan rate allowed for the method.
		/// </summary>
		/// <param name="method">The method instance whose scan rate minimum is being retrieved.</param>
		/// <param name="deviceInfo">The device information containing device-specific properties.</param>
		/// <returns>the minimum interval time in seconds.</returns>
		private static float MethodScanRateMin(Method method, DeviceInfo? deviceInfo)
		{
			// Only the CycliScan transient takes a device-specific minimum, falling back to 0.01
			// with no device. Every other method gets the fixed 0.00000005 regardless of device.
			if (method is Method.TransientsCycliScanMethod)
			{
				return deviceInfo?.DeviceMethodScanRateMin_CycliScan ?? 0.01f;
			}
			else
			{
				return 0.00000005f;
			}
		}

		/// <summary>
		/// Retrieves the maximum interval time for the specified method.
		/// </summary>
		/// <param name="method">The method for which to retrieve the maximum interval time.</param>
		/// <returns>the maximum interval time in seconds.</returns>
		private static float MethodScanRateMax(Method method)
		{
			// Fixed per method type: 0.5 for the CycliScan transient and 1000.1 for all others.
			if (method is Method.TransientsCycliScanMethod)
			{
				return 0.5f;
			}
			else
			{
				return 1000.1f;
			}
		}

		#endregion

		#endregion
	}
}
